/*
 * Runs BatchWatermark end to end on a new temp folder of small black images. Also covers two UI
 * paths: Form1's output-folder checks, reached by reflection, and ProgressDialog running a batch
 * to its end. xUnit creates a new instance for each test, so the constructor builds the input tree
 * and Dispose deletes the whole folder. Run reinitialises the same BatchWatermark each time;
 * Written returns the output files relative to the output root, sorted, so they can be compared
 * exactly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using BulkWatermarkTool;
using Xunit;

public class BatchWatermarkTests : IDisposable
{
    /// <summary>
    /// A GUID in "N" format is 32 hex digits with no dashes, so each test instance gets its own
    /// folder name.
    /// </summary>
    readonly string _dir = Path.Combine(Path.GetTempPath(), "batch" + Guid.NewGuid().ToString("N"));
    readonly string _in;
    readonly string _out;
    /// <summary>
    /// Each instance gets its own profile, so the metadata test's changes stay within that test.
    /// </summary>
    readonly WatermarkInfo _profile = PhotoUtilsTests.TextMark(WatermarkLocation.UpperLeft);
    readonly BatchWatermark _batch = new BatchWatermark();

    // in: a.jpg, b.png, c.bmp (not a chosen type), sub/d.jpg
    public BatchWatermarkTests()
    {
        _in = Path.Combine(_dir, "in");
        _out = Path.Combine(_dir, "out");
        Directory.CreateDirectory(Path.Combine(_in, "sub"));
        Save("a.jpg", ImageFormat.Jpeg);
        Save("b.png", ImageFormat.Png);
        Save("c.bmp", ImageFormat.Bmp);
        Save(Path.Combine("sub", "d.jpg"), ImageFormat.Jpeg);
    }

    public void Dispose()
    {
        Directory.Delete(_dir, true);
    }

    void Save(string name, ImageFormat format)
    {
        using (Bitmap image = PhotoUtilsTests.Black())
        {
            image.Save(Path.Combine(_in, name), format);
        }
    }

    void Run(bool subFolders, bool overwrite, params string[] types)
    {
        // An empty types list falls back to JPG and PNG. This skips c.bmp unless "BMP" is passed.
        _batch.Initialize(_in, new List<string>(types.Length > 0 ? types : new[] { "JPG", "PNG" }), _out, _profile, subFolders, overwrite);
        _batch.Run();
    }

    string[] Written()
    {
        List<string> files = new List<string>();
        foreach (string file in Directory.GetFiles(_out, "*", SearchOption.AllDirectories))
        {
            // The +1 drops the separator after the output root, so ".../out/sub/d.jpg" becomes
            // "sub/d.jpg".
            files.Add(file.Substring(_out.Length + 1));
        }
        files.Sort();
        return files.ToArray();
    }

    [Fact]
    public void ImagesOfTheChosenTypesAreWatermarkedAtTheirRelativePaths()
    {
        Run(true, false);

        // Three files: a.jpg, b.png and sub/d.jpg. c.bmp is not among the chosen types.
        Assert.Equal(3, _batch.FileCounter);
        Assert.Equal(new[] { "a.jpg", "b.png", Path.Combine("sub", "d.jpg") }, Written());
        using (Image written = Image.FromFile(Path.Combine(_out, "sub", "d.jpg")))
        {
            Assert.Equal(ImageFormat.Jpeg, written.RawFormat);
            Rectangle mark = PhotoUtilsTests.Bounds(written, PhotoUtilsTests.Marked);
            // JPEG is lossy, so the position of the mark's corner is checked within a range rather
            // than at one exact pixel.
            Assert.InRange(mark.Left, 18, 22);
            Assert.InRange(mark.Top, 18, 22);
        }
        Assert.Empty(_batch.Errors);
    }

    [Fact]
    public void WithoutSubFoldersOnlyTheTopLevelIsWritten()
    {
        Run(false, false);

        // With subfolders off, sub/d.jpg is not visited, leaving 2 files.
        Assert.Equal(2, _batch.FileCounter);
        Assert.Equal(new[] { "a.jpg", "b.png" }, Written());
    }

    [Fact]
    public void ExistingFilesAreRewrittenOnlyWithOverwrite()
    {
        Run(true, false);
        string file = Path.Combine(_out, "b.png");
        File.WriteAllText(file, "kept");

        // Every target already exists, so without overwrite nothing is written. The count is 0 and
        // the text placed in b.png stays.
        Run(true, false);
        Assert.Equal(0, _batch.FileCounter);
        Assert.Equal("kept", File.ReadAllText(file));

        // With overwrite, all three files are written again, and b.png becomes an image once more.
        Run(true, true);
        Assert.Equal(3, _batch.FileCounter);
        Assert.NotEqual("kept", File.ReadAllText(file));
    }

    [Fact]
    public void UnreadableImageIsLoggedAndTheRestAreWritten()
    {
        File.WriteAllText(Path.Combine(_in, "broken.jpg"), "not an image");

        Run(true, false);

        // The unreadable file is recorded in Errors by name and produces no output. The three good
        // files are still counted.
        Assert.Equal(3, _batch.FileCounter);
        Assert.Contains(_batch.Errors, e => e.Contains("broken.jpg"));
        Assert.False(File.Exists(Path.Combine(_out, "broken.jpg")));
    }

    [Fact]
    public void TiffWrittenWithMetaDataReadsBackItsCopyright()
    {
        // a TIFF with the tags other programs write (white point, chromaticities)
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "photo.tif"), Path.Combine(_in, "e.tif"));
        _profile.SetMetaData = true;
        _profile.Copyright = "(c) Tester";

        Run(false, false, "TIF");

        Assert.Equal(1, _batch.FileCounter);
        using (Image written = Image.FromFile(Path.Combine(_out, "e.tif")))
        {
            Assert.Equal("(c) Tester\0", Encoding.ASCII.GetString(written.GetPropertyItem(0x8298).Value));
        }
    }

    [Fact]
    public void RunButtonRefusesAnOutputFolderItCannotUse()
    {
        Form1 form = new Form1();
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        // Reads Form1's private _profiles field so the test profile becomes the default that
        // validation checks.
        WatermarkProfiles profiles = (WatermarkProfiles)typeof(Form1).GetField("_profiles", flags).GetValue(form);
        profiles.DefaultProfile = _profile;
        Func<string, string> validate = output =>
        {
            _profile.InputPath = _in;
            _profile.OutputPath = output;
            // ValidateForm returns its message through a ref or out parameter. Invoke copies the
            // new value back into args[0].
            object[] args = { "" };
            typeof(Form1).GetMethod("ValidateForm", flags).Invoke(form, args);
            return (string)args[0];
        };

        Assert.Equal("Please provide an output folder where the watermarked files will be written to", validate(""));
        Assert.Equal("Input and output folders cannot be the same", validate(_in));
        Assert.Equal("Output folder cannot be contained within input folder structure", validate(Path.Combine(_in, "out")));
        // A usable output folder gives an empty message. The next assert shows that validation
        // created the folder, since nothing had created it before.
        Assert.Equal("", validate(_out));
        Assert.True(Directory.Exists(_out));
        form.Dispose();
    }

    [Fact]
    public void ProgressDialogRunsTheBatchToItsEndAndCloses()
    {
        _batch.Initialize(_in, new List<string> { "JPG", "PNG" }, _out, _profile, true, false);
        ProgressDialog dialog = new ProgressDialog { WatermarkTool = _batch };

        // ShowDialog returns only after the dialog closes itself at the end of the batch, so the
        // count checked next is final.
        dialog.ShowDialog();

        Assert.Equal(3, _batch.FileCounter);
        Assert.False(dialog.Visible);
    }
}
