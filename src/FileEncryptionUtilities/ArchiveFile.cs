using System;
using System.Collections.Generic;
using System.Xml;
using System.Security.Cryptography;

namespace FileEncryptionUtilities
{
    /// <summary>
    /// Metadata for one archived file, kept as string name/value pairs so that every entry maps to
    /// one XML element and back.
    /// </summary>
    public class ArchiveFile
    {
        /// <summary>
        /// Public.  This instance contains a dictionary of strings for the meta-data about
        /// an archive file.  This routine is an helper method that loads the Properties object
        /// from an XML document. 
        /// </summary>
        /// <param name="doc">The XmlDocument that contains the properties to load</param>
        public void FromXml(XmlDocument doc)
        {
            try
            {
                foreach( XmlNode node in doc.DocumentElement.ChildNodes )
                {
                    // Add throws on a key that is already present, whether from a repeated element
                    // name or from an earlier load into this instance. The catch then ends the
                    // loop, so entries before the duplicate stay and the rest are dropped.
                    this.Properties.Add(node.Name, node.InnerText);
                }
            }
            catch(Exception)
            {
                
            }
        }

        /// <summary>
        /// Public.  This instance contains a dictionary of strings, that is a collection of metadata.
        /// This helper method exports that meta data to an XML document.
        /// </summary>
        /// <returns>NULL if the document could not be created, otherwise an XML document that contains the serialized contents
        /// of the properties instance of this instance.</returns>
        public XmlDocument ToXml()
        {
            XmlDocument doc = null;

            try
            {
                doc = new XmlDocument();
                // FromXml reads back only the children of the document element, so the root name
                // itself carries no data.
                doc.LoadXml("<root></root>");

                foreach( KeyValuePair<string, string> kv in Properties )
                {
                    // Each key becomes an element name, so keys must be valid XML names.
                    // CreateElement throws otherwise, and the partly filled document is returned
                    // because doc is already assigned.
                    XmlNode valueNode = doc.CreateElement(kv.Key);

                    valueNode.InnerText = kv.Value;
                    doc.DocumentElement.AppendChild(valueNode);
                }

            }
            catch (Exception)
            {
                
            }

            return doc;

        }

        /// <summary>
        /// Public.  This routine will automatically generate a key and IV pair using the Aes class.  This is a strong
        /// AES based encryption key.  The IV always gets 16 bytes, but the key generati on is variable by parm.  One might used
        /// a 32 byte key, for example for AES encryption with a strong 256-bitkey.  That's mostly overkill, however.
        /// This routine places the data in the properties instance as Base64 strings.  The values will be Properties["Key"] and Properties["IV"].
        /// </summary>
        /// <param name="keySizeBytes">The number of BYTES that will comprise the key.  A 24 key size, for example, uses a 24 byte key.</param>
        public void GenerateKey(int keySizeBytes)
        {
            try
            {
                Aes keyGen = Aes.Create();

                // KeySize is in bits, so 16, 24 or 32 bytes give 128, 192 or 256. Any other count
                // throws, and the catch leaves existing "Key" and "IV" entries unchanged.
                keyGen.KeySize = keySizeBytes * 8;

                keyGen.GenerateKey();

                keyGen.GenerateIV();

                Properties["Key"] = Convert.ToBase64String(keyGen.Key);
                // The IV is always one 16-byte AES block whatever the key size, so its Base64 form
                // is 24 characters; a 32-byte key encodes to 44.
                Properties["IV"] = Convert.ToBase64String(keyGen.IV);

                keyGen.Dispose();

            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Public.  This routine will generate a unique GUID for a file.  The GUID is stored in the Properties object and
        /// can be accessed as Properties["GUID"].
        /// </summary>
        public void GenerateGuid()
        {
            try
            {
                // The indexer overwrites an earlier GUID instead of throwing as Add would.
                Properties["GUID"] = (System.Guid.NewGuid()).ToString();
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Public.  An instance of a dictionary of strings.  When inside an archive (or its indeterminate "out-of-archive" state)
        /// this class represents all the file system metadata about an encrypted file. That's everything you'd normally
        /// find with a file that's not encrypted - last modified date, access date,, file size, etc.  It also has extra data about
        /// the GUID of the file (when it has been assigned as part of an archive) as well as the decryption keys...  NOTE:
        /// This class is handled through an XML serialization, so you should avoid using values that are not serializable
        /// into a string, such as date objects.
        /// </summary>
        public Dictionary<string, string> Properties = new Dictionary<string, string>();


    }
}
