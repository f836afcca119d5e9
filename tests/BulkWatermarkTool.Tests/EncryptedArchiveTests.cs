/*
 * Checks that EncryptedArchive round-trips files stored in one archive file inside a new temp
 * folder. The operations covered are adding, listing properties, extracting, reading XML,
 * deleting, exporting metadata and building a table. The other tests flip stored bytes or change
 * the password, and expect null or false rather than an exception. The byte positions to flip are
 * computed from the FileOffset and EncryptedSize properties that ListFiles reports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using FileEncryptionUtilities;
using Xunit;

// Forms, the licence file in the temp folder and the stand-in server are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EncryptedArchiveTests : IDisposable
{
    readonly string _dir = Path.Combine(Path.GetTempPath(), "archive" + Guid.NewGuid().ToString("N"));
    readonly string _in;
    readonly EncryptedArchive _archive;

    public EncryptedArchiveTests()
    {
        _in = Path.Combine(_dir, "in");
        Directory.CreateDirectory(_in);
        // Every test adds and reads with this password; WrongPasswordListsNothing changes it only
        // after adding.
        _archive = new EncryptedArchive { ArchiveFile = Path.Combine(_dir, "files.dat"), Password = "secret" };
    }

    public void Dispose()
    {
        Directory.Delete(_dir, true);
    }

    string Add(string name, string text)
    {
        string path = Path.Combine(_in, name);
        File.WriteAllText(path, text);
        // The add is asserted here, and the source path is returned for byte comparisons after
        // extraction.
        Assert.True(_archive.AddFileToArchive(path));
        return path;
    }

    const string Xml = "<license><UserName>Someone</UserName><Note>a stored document of several blocks</Note></license>";

    [Fact]
    public void AddedFilesAreListedWithNamesAndSizes()
    {
        Add("a.txt", "hello");
        Add("b.xml", Xml);

        List<ArchiveFile> files = _archive.ListFiles();

        Assert.Equal(new[] { "a.txt", "b.xml" }, files.ConvertAll(f => f.Properties["Name"]));
        // Sizes are those of the plain content: "hello" is 5 bytes. Xml.Length equals its byte
        // count because the text is all ASCII.
        Assert.Equal(new[] { "5", Xml.Length.ToString() }, files.ConvertAll(f => f.Properties["Size"]));
    }

    [Fact]
    public void ExtractedFileIsByteEqualWithAndWithoutItsArchiveFolder()
    {
        string source = Add("a.txt", "hello archive");
        string guid = _archive.ListFiles()[0].Properties["GUID"];
        string flat = Path.Combine(_dir, "flat");
        string nested = Path.Combine(_dir, "nested");

        Assert.True(_archive.ExtractFile(guid, flat, false));
        Assert.True(_archive.ExtractFile(guid, nested, true));

        Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(flat, "a.txt")));
        // With its archive folder, the file lands under the source's full path. TrimStart('/')
        // makes that path relative; otherwise Path.Combine would discard "nested" in favour of the
        // rooted path.
        Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(nested, _in.TrimStart('/'), "a.txt")));
    }

    [Fact]
    public void StoredXmlReadsBackWithLoadXmlDocument()
    {
        Add("b.xml", Xml);

        XmlDocument doc = _archive.LoadXmlDocument(_archive.ListFiles()[0].Properties["GUID"]);

        Assert.Equal("Someone", doc.DocumentElement["UserName"].InnerText);
    }

    [Fact]
    public void DeletedFileIsGoneAndTheRestStillExtract()
    {
        Add("a.txt", "first");
        Add("b.txt", "second");
        List<ArchiveFile> files = _archive.ListFiles();

        Assert.True(_archive.DeleteFilesFromArchive(new List<string> { files[0].Properties["GUID"] }));

        List<ArchiveFile> left = _archive.ListFiles();
        Assert.Single(left);
        Assert.Equal("b.txt", left[0].Properties["Name"]);
        string outDir = Path.Combine(_dir, "out");
        Assert.True(_archive.ExtractFile(left[0].Properties["GUID"], outDir, false));
        Assert.Equal("second", File.ReadAllText(Path.Combine(outDir, "b.txt")));
    }

    [Fact]
    public void UnreadableMetadataBeforeTheEndIsAnErrorAndDeleteKeepsTheArchive()
    {
        Add("a.txt", "first");
        Add("b.txt", "second");
        List<ArchiveFile> files = _archive.ListFiles();
        byte[] data = File.ReadAllBytes(_archive.ArchiveFile);
        // This offset is just past the first file's encrypted bytes, where the test expects the
        // next entry's record. One byte further in is flipped.
        long second = long.Parse(files[0].Properties["FileOffset"]) + long.Parse(files[0].Properties["EncryptedSize"]);
        data[second + 16] ^= 0xFF;
        File.WriteAllBytes(_archive.ArchiveFile, data);

        // A damaged record stops the whole listing, which returns null. Delete then refuses and
        // leaves the archive byte-for-byte as it was.
        Assert.Null(_archive.ListFiles());
        Assert.False(_archive.DeleteFilesFromArchive(new List<string> { files[0].Properties["GUID"] }));
        Assert.Equal(data, File.ReadAllBytes(_archive.ArchiveFile));
    }

    [Fact]
    public void MetaDataExportsOneEntryAFile()
    {
        Add("a.txt", "first");
        Add("b.txt", "second");
        string xmlFile = Path.Combine(_dir, "meta.xml");

        _archive.ExtractMetaData(xmlFile);

        XmlDocument doc = new XmlDocument();
        doc.Load(xmlFile);
        XmlNodeList entries = doc.DocumentElement.SelectNodes("File");
        Assert.Equal(2, entries.Count);
        // Entries follow archive order, so the second one is b.txt.
        Assert.Equal("b.txt", entries[1]["Name"].InnerText);
    }

    [Fact]
    public void TableHasARowAFileWithItsFolder()
    {
        Add("a.txt", "first");
        Add("b.txt", "second");

        var table = _archive.ConvertListToTable(_archive.ListFiles());

        Assert.Equal(2, table.Rows.Count);
        Assert.Equal("b.txt", table.Rows[1]["Name"]);
        // The table stores Size as an int; "second" is 6 bytes.
        Assert.Equal(6, table.Rows[1]["Size"]);
        // Folder holds the source file's directory, which here is the "in" folder.
        Assert.EndsWith("in", (string)table.Rows[1]["Folder"]);
    }

    [Fact]
    public void WrongPasswordListsNothing()
    {
        Add("a.txt", "hello");

        _archive.Password = "wrong";

        // A wrong password produces null, not an exception.
        Assert.Null(_archive.ListFiles());
    }

    [Fact]
    public void ChangedStoredBytesFailTheHashCheck()
    {
        Add("b.xml", Xml);
        ArchiveFile file = _archive.ListFiles()[0];
        byte[] data = File.ReadAllBytes(_archive.ArchiveFile);
        // FileOffset is the first stored byte of the file. Flipping it spoils the content, so both
        // extraction and XML loading fail the hash check.
        data[int.Parse(file.Properties["FileOffset"])] ^= 0xFF;
        File.WriteAllBytes(_archive.ArchiveFile, data);

        Assert.False(_archive.ExtractFile(file.Properties["GUID"], Path.Combine(_dir, "out"), false));
        Assert.Null(_archive.LoadXmlDocument(file.Properties["GUID"]));
    }
}
