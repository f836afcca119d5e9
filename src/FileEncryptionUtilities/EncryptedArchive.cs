using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Security.Cryptography;
using System.Xml;

namespace FileEncryptionUtilities
{
    /// <summary>
    /// This class is a derivative of the Archive.cs class.  While the architecture is nearly identical,
    /// the file format is different.  This class is responsible for extracting and adding encrypted files.  In its
    /// current "uncompressed" form, the input files and archive files are bit-for-bit the same size.  This reflects
    /// the fact that the buffers are padded to match the block size of the encryption method.  In this class,
    /// I also included the ability to store associated meta-data for the file that is being added to the archive.  This
    /// data is quite simple and stored as name / value pairs in XML for serialization.  For example, each file
    /// has a name so the name is the element name and the file name is the element data.  There is also an element
    /// with the size of the file and a date, etc.  I also included the ability to store an MD5 hash so that
    /// when the file is later retrieved, the hash can be checked.
    /// </summary>
    public class EncryptedArchive
    {
        /// <summary>
        /// Public.  The encryption key used by EncryptBuffer.
        /// </summary>
        public byte[] Key;

        /// <summary>
        /// Public.  The initialization vector used by EncryptBuffer.
        /// </summary>
        public byte[] InitVector;

        /// <summary>
        /// Private.  The stream of the opened archive file.
        /// </summary>
        private FileStream _stream;

        /// <summary>
        /// Public.  User-supplied salt value.  The idea here for added
        /// security is to avoid using pre-computed rainbow tables.  Add some randomness
        /// and the standard tables won't work anymore
        /// </summary>
        public byte[] Salt = new byte[]
            {
                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
            };
        
        /// <summary>
        /// Public.  The size of the encryption key, should be 16, 32, etc.  The default in this class is 32 bytes
        /// </summary>
        public int KeySize = 32;

        /// <summary>
        /// Public.  The size of the initialization vector.  This should be 16 for AES encryption.  This should
        /// not be less than 16 as the AES algorithm uses 16 byte blocking.
        /// </summary>
        public int IVSize = 16;

        /// <summary>
        /// Public.  The user supplied password that will be used to generate the encryption key.
        /// </summary>
        public string Password = "";

        /// <summary>
        /// Public.  A string to hold notes about the archive file.
        /// </summary>
        public string Notes = "";

        /// <summary>
        /// Public.  The archive file specified by the user.  This is the name of the input or output archive file.
        /// This should be set after the instance is instantiated.  This is the full file specification path.  This should not
        /// be a directory.
        /// </summary>
        public string ArchiveFile = "";

        /// <summary>
        /// Public.  A List of strings.  If any routine errors, it will call Errors.Add to add the string to your list.  The
        /// list must be fully instantiated at instance creation.
        /// </summary>
        public List<string> Errors = new List<string>();

        /// <summary>
        /// Public method.  The archive file is opened in READ mode.  The instance of
        /// the FileStream object is stored in _stream.  If you use this method, you should also use the Close method
        /// to ensure the file gets closed.  
        /// NOTE:  The file is opened with Read access and Read sharing.
        /// </summary>
        /// <returns>True if the file got opened; False if it couldn't be opened.</returns>
        public bool OpenForReading()
        {
            bool retVal = false;

            try
            {
                // Read sharing lets other readers open the archive at the same time. Any writer,
                // including OpenForWriting on another instance, fails until Close.
                _stream = new FileStream(ArchiveFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                retVal=true;
                
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            return retVal;
        }

        /// <summary>
        /// Public method.  The archive file is opened in WRITE mode.  The instance of
        /// the FileStream object is stored in _stream.  If you use this method, you should also use the Close method
        /// to ensure the file gets closed.  The file is opened in WRITE and APPEND mode, and it is created
        /// if it does not exist.
        /// NOTE:  The file is opened with Write access and Read sharing.
        /// </summary>
        /// <returns></returns>
        public bool OpenForWriting()
        {
            bool retVal = false;

            try
            {
                _stream = new FileStream(ArchiveFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
                // OpenOrCreate starts at position 0, so without this seek a new record would
                // overwrite the first record instead of being appended.
                _stream.Seek(0, System.IO.SeekOrigin.End);
                retVal = true;
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);
            }

            return retVal;
        }

        /// <summary>
        /// Public.  Will cleanup the instance of the file stream and if _stream is not null, will close it and
        /// dispos of it.  
        /// </summary>
        public void Close()
        {
            try
            {
                if (_stream != null)
                {
                    _stream.Close();
                    _stream.Dispose();
                    // Clearing the field makes a repeated Close do nothing.
                    _stream = null;
                }

            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);
            }
        }

        /// <summary>
        /// Public.  Takes a string representing the file name of a file, and pulls it into memory.  The byte
        /// array is returned if successful.
        /// </summary>
        /// <param name="fileName">Full path to the file to load</param>
        /// <returns>Returns null if ther was an error (and Errors will contain the error string) or the byte array
        /// if successful.</returns>
        public byte[] LoadInputFile(string fileName)
        {
            try
            {
                byte[] buffer = null;

                FileStream sourceForRead = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                // Length is a long, and above Int32.MaxValue this cast does not keep the value.
                // Between 2 and 4 GiB it turns negative, so the allocation throws and null is
                // returned.
                int len = (int)sourceForRead.Length;

                buffer = new byte[len];

                sourceForRead.Read(buffer, 0, len);

                sourceForRead.Close();
                sourceForRead.Dispose();

                return buffer;
            }

            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            return null;
        }

        /// <summary>
        /// Public.  Encrypts a file buffer with the key and IV of the given archive file record.
        /// 
        /// </summary>
        /// <param name="fileName">Full path to file to encrypt</param>
        /// <param name="repoFile">RepositoryFile instance for the file to encrypt</param>
        /// <param name="newBuffer">The buffer of the file that will be encrypted</param>
        /// <returns>Encrypted version of the data in newBuffer which includes the padding, or the unchanged newBuffer
        /// if there was an error</returns>
        public byte[] EncryptFile(string fileName, ArchiveFile repoFile, byte[] newBuffer)
        {
            try
            {
                // set key and init vector, then encrypt the newBuffer
                Key = Convert.FromBase64String(repoFile.Properties["Key"]);
                InitVector = Convert.FromBase64String(repoFile.Properties["IV"]);

                return EncryptBuffer(newBuffer, false);
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            return newBuffer;
        }

        /// <summary>
        /// Public.  This routine uses Key, and IV which must be set prior to calling this routine.
        /// </summary>
        /// <param name="inBuffer">Input buffer</param>
        /// <param name="decrypt">TRUE if decrypting the buffer,
        /// FALSE if encrypting the buffer</param>
        /// <returns>Encrypted or decrypted buffer if successful, or null if there was an error</returns>
        public byte[] EncryptBuffer(byte[] inBuffer, bool decrypt)
        {
            try
            {
                // setup the encryption
                Aes strongEncryption = Aes.Create();
                // Key must be 16, 24 or 32 bytes and InitVector 16. Other lengths make these
                // setters throw, and null is returned.
                strongEncryption.Key = Key;
                strongEncryption.IV = InitVector;

                // create output stream
                MemoryStream dataStream = new MemoryStream();

                // setup CryptoStream - encrypt or decrypt
                CryptoStream cs = null;

                if (decrypt)
                {
                    // Both directions push data through a write-mode CryptoStream, so the result
                    // always collects in dataStream.
                    cs = new CryptoStream(dataStream, strongEncryption.CreateDecryptor(), CryptoStreamMode.Write);
                }
                else
                {
                    cs = new CryptoStream(dataStream, strongEncryption.CreateEncryptor(), CryptoStreamMode.Write);
                }

                // write all the data - in this case, the input buffer is encrypted or decrypted depending on the flag
                cs.Write(inBuffer, 0, inBuffer.Length);
                // Closing flushes the final block. Encrypting adds PKCS7 padding, so 100 bytes
                // become 112 and an exact 32 become 48. Decrypting checks and strips that padding;
                // a wrong Key or IV usually throws here, and null is returned. This also closes
                // dataStream, whose ToArray still works after closing.
                cs.Close();
                cs.Dispose();

                // get the data from the memory stream back as a byte array
                byte[] outBuffer = dataStream.ToArray();

                dataStream.Close();
                dataStream.Dispose();

                return outBuffer;

            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            return null;


        }

        /// <summary>
        /// Public.  This routine will automatically calculate a key based on the salt, the password, the keysize, and the IVSize.
        /// No input data is needed.  The buffer to work on is passed in.  If decrypt is true, the buffer will be decrypted and returned
        /// as an uncrypted buffer.
        /// </summary>
        /// <param name="inBuffer">A byte buffer to encrypt or decrypt</param>
        /// <param name="decrypt">True to decrypt the buffer, false to encrypt the buffer</param>
        /// <returns>Null if there is an error, otherwise a byte [] in the decrypted or encrypted form</returns>
        public byte[] EncryptBufferWithPassword(byte[] inBuffer, bool decrypt)
        {
            try
            {
                // DeriveKey replaces Key and InitVector, so a per-file key set earlier on this
                // instance is gone after this call. The same Password, Salt, KeySize and IVSize
                // always derive the same pair, which is what lets metadata written earlier be read
                // back.
                DeriveKey();

                return EncryptBuffer(inBuffer, decrypt);
            }

            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            return null;
        }

        /// <summary>
        /// Public.  This routine will compute an MD5 hash of the byte buffer inBuffer and return the hash result as a byte [] to the caller
        /// </summary>
        /// <param name="buffer">A byte buffer</param>
        /// <returns>Null if error, otherwise the byte [] of the hash value.  Usually converted to BASE64 before storing/comparing.</returns>
        public byte[] ComputeHash(byte[] buffer)
        {
            try
            {
                MD5 md5 = MD5.Create();

                // The 16-byte digest becomes a 24-character Base64 string, the form kept under
                // "Hash" and compared on extraction.
                return md5.ComputeHash(buffer);
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            return null;
        }

        /// <summary>
        /// Public.  Generate a random salt for encryptions.  Store this in the archvie file (not encrypted...) so that the
        /// decryption routines can retrieve the salt.
        /// </summary>
        /// <returns>If returns a byte[], use this as the Salt value.  If returns null, there was an error.</returns>
        public byte[] GimmeSomeSalt()
        {
            try
            {
                // generate a random key;
                RNGCryptoServiceProvider rngProvider = new RNGCryptoServiceProvider();
                // The salt length follows KeySize, 32 bytes by default, rather than the length of
                // the current Salt array.
                byte[] saltBytes = new byte[KeySize];

                // generate a random salt bytes.  Someone set up us the salt! We are all saved!
                rngProvider.GetBytes(saltBytes);

                return saltBytes;
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            return null;
        }

        /// <summary>
        /// Public.  Creates a derived key given a user supplied password, a KeySize, an IVSize, and a salt.  All of these API values must be set
        /// before calling this routine.
        /// </summary>
        public void DeriveKey()
        {
            try
            {
                // build secret password from string that was passed in and the salt
                PasswordDeriveBytes secret = new PasswordDeriveBytes(Password, Salt);

                // generate Key and IV
                Key = secret.GetBytes(KeySize);
                // The IV is taken from the same derivation after the key bytes, so it depends on
                // KeySize as well as on Password and Salt.
                InitVector = secret.GetBytes(IVSize);

            }
            catch (Exception ex)
            {
                
                // On failure Key and InitVector keep whatever they held before this call.
                Errors.Add( ex.Message);

            }
        }

        /// <summary>
        /// Public.  Add a file to an archive.  Set the ArchiveFile property, and all of the cryptographic parms before using the archive and calling this routine.  
        /// The encrypted block gets appended to the archive.
        /// Call once per file to add the file; the archive is opened and closed by this method.
        /// </summary>
        /// <param name="fileToAdd">Full path to file to add</param>
        /// <returns>TRUE is successful, FALSE if not successful</returns>
        public bool AddFileToArchive(string fileToAdd)
        {
            bool retVal = false;

            try
            {
                // get file info for destinatin repo file record
                ArchiveFile destRepoFile = BuildFileInfo(fileToAdd);

                // BuildFileInfo returns null when the file does not exist or its attributes cannot
                // be read, and then nothing is written.
                if (destRepoFile != null)
                {

                    // Load the input file
                    byte[] newBuffer = LoadInputFile(fileToAdd);

                    // stop if there was an error loading the file
                    if (newBuffer == null)
                    {
                        return false;
                    }

                    // calculate MD5 hash for the file and store it in the RepositoryFile
                    destRepoFile.Properties.Add("Hash", Convert.ToBase64String(ComputeHash(newBuffer)));

                    // create XML document for destination file - encrypt it w/ the general password
                    // key/IV are stored in the clear within the XML
                    XmlDocument theXml = destRepoFile.ToXml();
                    // The metadata, including the file's own Key, IV and Hash, is encrypted with
                    // the password-derived pair as UTF-16 bytes, and LoadFileMetaData decodes it
                    // with the same encoding. This must run before EncryptFile, which overwrites
                    // Key and InitVector with the per-file pair.
                    byte[] encryptedXml = this.EncryptBufferWithPassword(System.Text.UnicodeEncoding.Unicode.GetBytes(theXml.InnerXml), false);

                    // write the header to the file - the header includes a seralized RepositoryFile class and some encryption parms
                    if (OpenForWriting())
                    {
                        
                        BinaryWriter bw = new BinaryWriter(_stream);

                        // The body is encrypted with the random per-file key from BuildFileInfo.
                        // Its "Hash" is the digest of the plain bytes, which is what extraction
                        // recomputes after decrypting.
                        byte[] encryptedBuffer = EncryptFile(fileToAdd, destRepoFile, newBuffer);

                        // EncryptFile returns null when the cipher fails, and then no record is
                        // written for this file.
                        if (encryptedBuffer != null)
                        {
                            // Record layout, each integer a little-endian Int32: encrypted
                            // metadata length, metadata length in characters, encrypted body
                            // length, original size, then the metadata bytes and the body bytes.
                            // LoadFileMetaData reads this 16-byte header in the same order, and
                            // DeleteFilesFromArchive rewrites it the same way.
                            bw.Write(encryptedXml.Length);
                            // InnerXml.Length counts UTF-16 characters, half the number of bytes
                            // that were encrypted; readers skip this field.
                            bw.Write(theXml.InnerXml.Length);
                            bw.Write(encryptedBuffer.Length);
                            // "Size" holds FileInfo.Length, and int.Parse throws for files of 2
                            // GiB or more.
                            bw.Write(int.Parse(destRepoFile.Properties["Size"]));

                            bw.Write(encryptedXml);
                            bw.Write(encryptedBuffer);

                            retVal = true;
                        }
                        Close();
                    }

                }
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            return retVal;

        }

        /// <summary>
        /// Creates the information that gets encrypted with the filename - this data will subsequently get serialized into meta data.  It contains
        /// information that can be viewed by the archive utility.  It is encrypted to protect archive secrets.  Contains such info as the original
        /// file name (the name that will get dumped when the file is extracted), the sizes (encrypted vs original) the date, etc.
        /// </summary>
        /// <param name="fileName">File to file info for</param>
        /// <returns></returns>
        public ArchiveFile BuildFileInfo(string fileName)
        {
            ArchiveFile repFile = null;

            try
            {
                if (File.Exists(fileName))
                {
                    FileInfo fileInfo = new FileInfo(fileName);

                    repFile = new ArchiveFile();

                    repFile.Properties.Add("Name", fileInfo.Name);
                    repFile.Properties.Add("Size", fileInfo.Length.ToString());
                    // Dates are written in the current culture's format, and ConvertListToTable
                    // reads "DateCreated" back with DateTime.Parse. Both sides therefore need a
                    // culture that formats dates the same way.
                    repFile.Properties.Add("DateCreated", fileInfo.CreationTime.ToString());
                    repFile.Properties.Add("DateAccessed", fileInfo.LastAccessTime.ToString());
                    repFile.Properties.Add("DateModified", fileInfo.LastWriteTime.ToString());
                    repFile.Properties.Add("Extension", fileInfo.Extension.TrimStart('.'));


                    // The per-file key size is the archive KeySize in bytes, so it has to be 16,
                    // 24 or 32; any other value leaves no "Key" or "IV" entry.
                    repFile.GenerateKey(KeySize);
                    repFile.GenerateGuid();

                    // store the file's folder, without any drive, as "Folder"
                    string[] subfolders = fileInfo.DirectoryName.Split(':');
                    // Keeps the text after the last colon, so a folder C:\Data\In is stored as
                    // \Data\In, while a path with no colon, such as a UNC share, is stored whole.
                    repFile.Properties.Add("Folder", subfolders[subfolders.Length - 1]);

                }

            }
            catch (Exception ex)
            {

                Errors.Add(ex.Message);
            }

            return repFile;

        }

        /// <summary>
        /// Public.  Iterates through an archvie and builds a list of RepositoryFile classes
        /// </summary>
        /// <returns>Null if error, else a list of the RepositoryFiles (metadata)</returns>
        public List<ArchiveFile> ListFiles()
        {
            try
            {
                ContainerListCommand cmd = new ContainerListCommand();

                // A failed iteration returns null, which this cast passes through, so ListFiles
                // returns null too.
                return (List<ArchiveFile>) IterateThroughArchive(cmd, "");
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            return null;

        }

        /// <summary>
        /// Private.  This routine assumes the _stream is already opened and use properly.  LoadFileMetaData
        /// does not call Open or Close, and reads from the current position.  This
        /// routine will read meta-data about a file from the encryptedArchive.  Metadata is everything
        /// that preceeds each file's encrypted block.  It contains the sizes, original file name, hash, key, etc.
        /// It is encrypted using a standard password / salt.
        /// </summary>
        /// <returns>Null if error, otherwise the RepositoryFile with the file's meta data.</returns>
        private ArchiveFile LoadFileMetaData()
        {
            try
            {
                // load metadata
                BinaryReader reader = new BinaryReader(_stream);

                ArchiveFile repFile = new ArchiveFile();

                // These fields are in the order AddFileToArchive writes them, and only the first
                // and third are used. At the end of the archive ReadInt32 throws
                // EndOfStreamException and null is returned, which IterateThroughArchive takes as
                // the end of the files.
                int len = reader.ReadInt32();
                int lenActual = reader.ReadInt32();
                int encryptedSize = reader.ReadInt32();
                int size = reader.ReadInt32();

                // At the end of the stream ReadBytes returns fewer bytes instead of throwing, and
                // the short block then fails to decrypt.
                byte[] buf = reader.ReadBytes(len);

                // decrypt the metadata
                byte[] outBuffer = this.EncryptBufferWithPassword(buf, true);
                // A wrong Password, Salt, KeySize or IVSize makes decryption return null.
                // GetString then throws, and the record counts as unreadable.
                string xmlString = System.Text.UnicodeEncoding.Unicode.GetString(outBuffer);

                // deserialze the metadata into the instance
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlString);
                repFile.FromXml(doc);

                // update the file info
                if (repFile.Properties.ContainsKey("EncryptedSize") == false)
                {
                    // AddFileToArchive stores no "EncryptedSize" in the XML, so the header value
                    // fills it; records rewritten by DeleteFilesFromArchive already carry it.
                    repFile.Properties.Add("EncryptedSize", encryptedSize.ToString());
                }

        	    return repFile;


            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            return null;
        }

        /// <summary>
        /// Public.  Converts a list of RepositoryFile instances into a datatable.  This method assumes the list contains complete
        /// metadata for all files in an archive, such as the size, date attributes, name of original file, hash, etc.
        /// Useful when displaying data in a datagrid view.
        /// </summary>
        /// <param name="fileList">List of files to convert to a datatable</param>
        /// <returns>A filled datatable that can be bound to a grid view; on error, the rows filled so far</returns>
        public DataTable ConvertListToTable(List<ArchiveFile> fileList)
        {
            DataTable repositoryTable = new DataTable();

            try
            {
                // this table is for display only
                repositoryTable.Columns.Add("Name");
                repositoryTable.Columns.Add("Folder");
                // Size is parsed as Int32, so a file of 2 GiB or more throws in the loop below.
                repositoryTable.Columns.Add("Size", System.Type.GetType("System.Int32"));
                repositoryTable.Columns.Add("Date", System.Type.GetType("System.DateTime"));
                repositoryTable.Columns.Add("Hash");
                repositoryTable.Columns.Add("GUID");


                // loop through the file list and put the values into the table, create new row / add new row to table
                foreach( ArchiveFile repoFile in fileList )
                {
                    DataRow newRow = repositoryTable.NewRow();

                    // A missing property throws KeyNotFoundException, and the catch returns the
                    // table with the rows added so far.
                    newRow["Name"] = repoFile.Properties["Name"];
                    newRow["Folder"] = repoFile.Properties["Folder"];
                    newRow["Size"] = int.Parse(repoFile.Properties["Size"]);
                    newRow["Date"] = DateTime.Parse(repoFile.Properties["DateCreated"]);
                    newRow["Hash"] = repoFile.Properties["Hash"];
                    newRow["GUID"] = repoFile.Properties["GUID"];
                    repositoryTable.Rows.Add(newRow);
                }

            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }
            
            return repositoryTable;
        }

        /// <summary>
        /// Public.  This routine returns an XML document for an XML type file that was stored as a file within the archive.  Typically
        /// images are not stored as XML.
        /// </summary>
        /// <param name="fileId">The GUID of the file to retrieve.  The file must have been added to the archive prior to being extracted.  Uuses
        /// the Hash and key values during the process to ensure the correctness of the contents.</param>
        /// <returns>An XML document with the XML contents of the XML document stored in the specified archive file.</returns>
        public XmlDocument LoadXmlDocument(string fileId)
        {
            XmlDocument doc = new XmlDocument();

            try
            {
                // seek to the desired file
                ArchiveFile ourRepoFile = SeekToFile(fileId);

                // SeekToFile gives null when no record has this GUID or the archive cannot be
                // read, and the empty document created above is then returned.
                if (ourRepoFile != null)
                {
                    // read the file into memory
                    byte[] buffer = this.LoadFileFromArchive(ourRepoFile);

                    if (buffer != null)
                    {
                        // set the encryption parms to compare hash and  decrypt the data
                        Key = Convert.FromBase64String(ourRepoFile.Properties["Key"]);
                        InitVector = Convert.FromBase64String(ourRepoFile.Properties["IV"]);

                        byte[] outBuffer = EncryptBuffer(buffer, true);

                        if (outBuffer != null)
                        {
                            // verify hash
                            string hash = Convert.ToBase64String(ComputeHash(outBuffer));

                            // A hash mismatch returns null while other failures return the empty
                            // document, so callers check for both.
                            if (hash != ourRepoFile.Properties["Hash"])
                            {
                                return null;
                            }

                            // decrypt file into stream
                            string fileContents = System.Text.UTF8Encoding.UTF8.GetString(outBuffer);

                            // convert raw XML into XML Document
                            doc.LoadXml(fileContents);
                        }

                        
                    }


                }

            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);
            }

            return doc;
        }

        /// <summary>
        /// Public.  Extract a file from an archive, given an archvie file name, output file name,
        /// key, IV and the MD5 hash.
        /// 
        /// </summary>
        /// <param name="fileId">The GUID of the archvie file to extract.</param>
        /// <param name="outputFolder">The folder into whch the extracted file will be written.</param>
        /// <param name="keepArchiveFolder">TRUE to keep the folder structure from the archive, FALSE to extract the
        /// file into the root of the output folder</param>
        /// <returns>TRUE if successfully extracted, FALSE if unsuccessful</returns>
        public bool ExtractFile(string fileId, string outputFolder, bool keepArchiveFolder)
        {
            bool retVal = false;

            try
            {
                ArchiveFile ourRepoFile = SeekToFile(fileId);

                if (ourRepoFile != null)
                {
                    byte[] buffer = LoadFileFromArchive(ourRepoFile);

                    if (buffer != null)
                    {
                        // set the encryption parms to compare hash and  decrypt the data
                        Key = Convert.FromBase64String(ourRepoFile.Properties["Key"]);
                        InitVector = Convert.FromBase64String(ourRepoFile.Properties["IV"]);

                        byte[] outBuffer = EncryptBuffer(buffer, true);

                        if (outBuffer != null)
                        {
                            // verify hash
                            string hash = Convert.ToBase64String(ComputeHash(outBuffer));

                            if (hash != ourRepoFile.Properties["Hash"])
                            {
                                // On a mismatch nothing is written and nothing is added to Errors.
                                return false;
                            }

                            // dump file - use the name in the RepositoryFile instance
                            string outputFileName = "";
                            string outputPath = "";

                            // the Folder property already starts with a path separator
                            if (keepArchiveFolder)
                            {
                                // With an output folder C:\Out and a Folder of \Data\In, the file
                                // lands in C:\Out\Data\In under its stored Name.
                                outputFileName = string.Format("{0}{1}\\{2}", outputFolder, ourRepoFile.Properties["Folder"], ourRepoFile.Properties["Name"]);
                                outputPath = string.Format("{0}{1}", outputFolder, ourRepoFile.Properties["Folder"]);
                            }
                            else
                            {
                                outputFileName = string.Format("{0}\\{1}", outputFolder, ourRepoFile.Properties["Name"]);
                                outputPath = outputFolder;
                            }

                            // the extracted file has to end up below the output folder
                            string baseFolder = Path.GetFullPath(outputFolder + "\\");
                            // GetFullPath resolves any ".." taken from the archived Name or Folder
                            // before the comparison. The trailing separator on baseFolder stops a
                            // sibling such as C:\Out2 from passing as inside C:\Out.
                            string fullOutputFileName = Path.GetFullPath(outputFileName);

                            // The length check rejects a target that resolves to the output folder
                            // itself, and the prefix test ignores case.
                            if (!fullOutputFileName.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase) ||
                                fullOutputFileName.Length <= baseFolder.Length)
                            {
                                Errors.Add("The archived file path lies outside the output folder.");
                                return false;
                            }

                            // make sure the folder is existing - create it if it is not there
                            try
                            {
                                // CreateDirectory creates every missing level and does nothing for
                                // a folder that already exists.
                                Directory.CreateDirectory(outputPath);
                            }
                            catch (Exception)
                            {
                                // folder isn't accessible, so the file will fail to write anyways
                            }

                            // FileMode.Create replaces an existing file of the same name.
                            FileStream outSource = new FileStream(outputFileName, FileMode.Create, FileAccess.Write);
                            BinaryWriter outWriter = new BinaryWriter(outSource);

                            outWriter.Write(outBuffer);

                            // clean up
                            outSource.Close();
                            outWriter.Dispose();
                            outSource.Dispose();

                            retVal = true;
                        }                            
                        
                    }


                }
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            return retVal;
        }

        /// <summary>
        /// Loads the encrypted file buffer from a file in an archive.  The repoFile is used to identify the file within the archvie.  This is used internally, as
        /// this routine only sends back the encrypted version of the file.
        /// </summary>
        /// <param name="repoFile">File to load.  Uses the FileOffset property of the RepositoryFile to locate the data within the archvie</param>
        /// <returns>An encrypted version of the archvie file, otherwise null if unsuccessful</returns>
        public byte[] LoadFileFromArchive(ArchiveFile repoFile)
        {
            try
            {
                if (OpenForReading())
                {
                    // FileOffset is the absolute position that IterateThroughArchive set for this
                    // archive. Records must therefore come from a listing of the current file, not
                    // one taken before a delete.
                    _stream.Seek(long.Parse(repoFile.Properties["FileOffset"]), SeekOrigin.Begin);

                    BinaryReader bw = new BinaryReader(_stream);

                    // ReadBytes returns fewer bytes if the archive ends early, and decryption then
                    // fails.
                    byte[] buffer = bw.ReadBytes(int.Parse(repoFile.Properties["EncryptedSize"]));

                    bw.Dispose();

                    this.Close();

                    return buffer;


                }

                return null;
            }
            catch (Exception ex)
            {
                this.Errors.Add(ex.Message);

            }
            return null;
        }

        /// <summary>
        /// Public.  Using an IFileContainerCommand object, this routine browses the underlying ArchiveFile and passes along
        /// data on a file-by-file basis.  The object can build additional useful information for the user, and the user can cancel (somewhat) if necessary.  
        /// You can use this routine to extract all metadata, iterate through files, etc.
        /// </summary>
        /// <param name="command">Instance of an IFileContainerCommand object to pass to the callers (seamless) for various operations</param>
        /// <param name="param1">Parameter to pass along, sometimes used as a file GUID</param>
        /// <returns>An object (built from each of the command's methods internally).  Cast the return to the proper type, 
        /// depending on the command type and what you expect as a return.</returns>
        public object IterateThroughArchive(IFileContainerCommand command, string param1)
        {
            
            try
            {
                // Every path after this, including a false Begin or an exception, reaches Close
                // before returning.
                if (OpenForReading())
                {

                    // pass along the parameter from the caller to the container
                    command.Param1(param1);

                    // allow the container to do any initialization if it uses any member vars, etc.
                    if (command.Begin( ref _stream ))
                    {
                        // can't assume the object is opened...
                        ArchiveFile oRepoFile = null;
                        long metaDataStart = 0;

                        // repeating...
                        do
                        {
                            // load metadata for the file
                            metaDataStart = _stream.Position;
                            // The record's start was kept above so that an unreadable record can
                            // be reported by its offset.
                            oRepoFile = this.LoadFileMetaData();

                            // did it load?
                            if (oRepoFile != null)
                            {
                                
                                // assign the file offset in here, not in some other class...
                                if (oRepoFile.Properties.ContainsKey("FileOffset"))
                                {
                                    // Rewritten metadata may carry the FileOffset of the archive
                                    // it was listed from, so the value is always replaced with the
                                    // current position.
                                    oRepoFile.Properties.Remove("FileOffset");
                                }

                                // The position right after the metadata block is where the
                                // encrypted body starts.
                                oRepoFile.Properties.Add("FileOffset", _stream.Position.ToString());

                                // pass file information to the container.  If CANCEL is returned, stop browsing
                                if (command.ProcessFile(oRepoFile) == false)
                                {
                                    // A false from ProcessFile stops early with oRepoFile still
                                    // set, so the end check below does not count it as an error.
                                    // Otherwise the seek that follows skips the body and lands on
                                    // the next header.
                                    break;
                                }

                                // move stream to the next file in the archive
                                _stream.Seek(long.Parse(oRepoFile.Properties["EncryptedSize"]), SeekOrigin.Current);
                            }

                            // stop if metadata didn't load - error or EOF
                        } while (oRepoFile != null);

                        // metadata that fails to load before the end of the archive is an error, not the end of its files
                        if (oRepoFile == null && metaDataStart < _stream.Length)
                        {
                            // The loop ends on the first null record. Null exactly at the end of
                            // the stream is the normal end, including an empty archive at position
                            // 0. Null earlier means unreadable data or a wrong password, and it is
                            // reported instead of passing a short list to End.
                            throw new InvalidDataException("The file metadata at offset " + metaDataStart + " could not be read.");
                        }

                        this.Close();

                        return command.End();
                    }

                }
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            // This is also reached when opening fails or Begin returns false; Close ignores a null
            // stream.
            this.Close();

            return null;
        }

        /// <summary>
        /// Public.  Finds the ArchiveFile record in an ArchiveFile based on the GUID of the file.
        /// </summary>
        /// <param name="fileId">The fileId (GUID) to search for</param>
        /// <returns>If error or not found, null.  If found, returns the ArchiveFile instance for the requested file.</returns>
        public ArchiveFile SeekToFile(string fileId)
        {

            try
            {

                ContainerSeekToFile cmd = new ContainerSeekToFile();

                return (ArchiveFile) IterateThroughArchive(cmd, fileId);
                
            }
            catch (Exception ex)
            {
                this.Errors.Add(ex.Message);

            }

            return null;

        }

        /// <summary>
        /// Public.  Extracts all meta-data from an archive and dumps it into an XML document.  This XML document contains
        /// all meatdata in a "serialized" format native to XML.  Most of the routines within this class don't deal with serialized
        /// XML, the metadata is built and managed as a string dictionary (generic HashTable), so this routine does the work
        /// of serializing the meta-data and then saving it as a file on disk.
        /// </summary>
        /// <param name="outputXmlFile">A file to output as an XML file.</param>
        public void ExtractMetaData(string outputXmlFile)
        {
            try
            {
                ExtractAllMetaData eam = new ExtractAllMetaData();

                // A failed iteration gives null, Save then throws, and the message goes to Errors.
                XmlDocument theXml = (XmlDocument) IterateThroughArchive( eam,"");

                theXml.Save(outputXmlFile);
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);
            }

        }

        /// <summary>
        /// Public.  This routine will remove files from an archive.  It will open the existing archive, create a new
        /// file (archivename.copy_of), and then copy over all of the original file contents except for those files specified in the
        /// fileIds parameter.  After the operation is done, it will delete the original archive, and rename the "copy_of" file to the
        /// original archive name.  Make sure that all the crypto parms (password, salt, key size, etc) are set so that this is
        /// a properly configured instance for the archive.
        /// </summary>
        /// <param name="fileIds">A generic collection of the ARCHIVED FILES that will get deleted from this archive.  This is a simple string, and it uses the
        /// GUID of the archived file from within the RepositoryFile instance for the arhived file.  ListFiles returns RepositoryFile instances
        /// that list these files (amongst others) so you can get this GUID from the List of RepositoryFiles and put it in the deleteList, and then this
        /// routine will delete files from the archive</param>
        public bool DeleteFilesFromArchive(List<string> fileIds)
        {

            bool retVal = false;

            try
            {
                // get list of all files
                List<ArchiveFile> fileList = ListFiles();

                // Nothing is changed and false is returned when listing fails or fileIds is empty.
                if (fileList != null && fileIds.Count > 0)
                {
                    string copyName = this.ArchiveFile + ".copy_of";

                    // FileMode.Create truncates a ".copy_of" file left from an earlier run.
                    FileStream outCopy = new FileStream(copyName, FileMode.Create, FileAccess.Write, FileShare.Read);

                    BinaryWriter outCopyWriter = new BinaryWriter(outCopy);

                    bool copied = false;

                    if (OpenForReading())
                    {
                        BinaryReader reader = new BinaryReader(_stream);

                        // iterate through list
                        foreach (ArchiveFile oFile in fileList)
                        {
                            
                            // Kept records get their metadata re-encrypted with the current
                            // Password, Salt, KeySize and IVSize. That metadata now also holds the
                            // listed "FileOffset" and "EncryptedSize", which later readers replace
                            // or reuse. GUIDs in fileIds that match no record are simply never
                            // hit.
                            if (!fileIds.Contains(oFile.Properties["GUID"]))
                            {
                                // redo the metadata section
                                XmlDocument theXml = oFile.ToXml();

                                // encrypt it
                                byte[] encryptedXml = this.EncryptBufferWithPassword(
                                        System.Text.UnicodeEncoding.Unicode.GetBytes(theXml.InnerXml), false);


                                // write metadata
                                outCopyWriter.Write(encryptedXml.Length);
                                outCopyWriter.Write(theXml.InnerXml.Length);
                                // The header order matches AddFileToArchive: encrypted metadata
                                // length, character count, body length, original size.
                                outCopyWriter.Write(int.Parse(oFile.Properties["EncryptedSize"]));
                                outCopyWriter.Write(int.Parse(oFile.Properties["Size"]));

                                // Seeking by absolute FileOffset copies the body unchanged, still
                                // encrypted with its own per-file key.
                                _stream.Seek(long.Parse(oFile.Properties["FileOffset"]), SeekOrigin.Begin);

                                byte[] buffer = reader.ReadBytes(int.Parse(oFile.Properties["EncryptedSize"]));

                                outCopyWriter.Write(encryptedXml);
                                outCopyWriter.Write(buffer);

                            }

                        }

                        reader.Dispose();

                        // This is set only after every kept record was copied. An exception skips
                        // straight to the catch, and the original archive is left in place.
                        copied = true;
                    }

                    this.Close();

                    outCopy.Close();

                    // the original is replaced only by a complete copy
                    if (copied)
                    {
                        // File.Move fails when the target exists, so the original is deleted
                        // first; between the two calls only the copy exists.
                        System.IO.File.Delete(this.ArchiveFile);

                        System.IO.File.Move(copyName, this.ArchiveFile);

                        retVal = true;
                    }
                }
                
            }
            catch (Exception ex)
            {
                Errors.Add(ex.Message);

            }

            return retVal;
        }
    }
}
