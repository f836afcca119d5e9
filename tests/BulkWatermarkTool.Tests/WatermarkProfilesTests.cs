/*
 * Checks that WatermarkProfiles writes profiles, the default profile and its settings to a file in
 * a folder and reads them back. It also checks that Form1 keeps each profile's own values when the
 * user switches between profiles. WatermarkProfilesTests saves through one instance and reads
 * through a fresh one from Load, so only values that reached the file can pass.
 * ProfileSelectionTests reaches Form1's private fields and handlers by reflection: it fills
 * controls, fires the save and selection handlers, then reads back both the controls and the
 * stored profiles. Each instance works in its own temporary folder, which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BulkWatermarkTool;
using Xunit;

public class WatermarkProfilesTests : IDisposable
{
    /// <summary>
    /// The GUID is new for each instance, and xUnit builds a new instance for each test, so tests
    /// never share a profile file.
    /// </summary>
    readonly string _dir = Path.Combine(Path.GetTempPath(), "profiles" + Guid.NewGuid().ToString("N"));

    public WatermarkProfilesTests()
    {
        Directory.CreateDirectory(_dir);
    }

    public void Dispose()
    {
        // The delete is recursive because the folder holds the profile file the test wrote.
        Directory.Delete(_dir, true);
    }

    // as Form1 loads them at start
    WatermarkProfiles Load(bool nagFlag = false)
    {
        WatermarkProfiles profiles = new WatermarkProfiles { AppFolder = _dir };
        profiles.LoadSettings();
        // NagFlag is set before the profiles are read, because NagFlagTurnsMetaDataOffOnLoad needs
        // it in place while they load.
        profiles.NagFlag = nagFlag;
        profiles.LoadDefaultProfile();
        profiles.LoadAllProfiles();
        return profiles;
    }

    static WatermarkInfo Profile(string name)
    {
        // Starts from defaults, then gives each field that the round-trip test compares a
        // distinctive value.
        WatermarkInfo info = new WatermarkProfiles().CreateDefaultProfile();
        info.ProfileName = name;
        info.WatermarkText = "(c) Tester";
        info.MarkType = WatermarkType.Image;
        info.WatermarkPath = "/tmp/logo.png";
        info.InputPath = "/tmp/in";
        info.OutputPath = "/tmp/out";
        info.TextColor = Color.Red;
        info.BackColor = Color.Blue;
        info.WatermarkFont = new Font("Arial", 18, FontStyle.Bold);
        // A fractional modifier and left margin catch any loss of the fraction between save and
        // load.
        info.FontSizeModifier = 40.5f;
        info.AutoCalcMargin = false;
        info.AutoSizeFont = false;
        info.Margins.Left = 1.5f;
        info.Margins.Right = 2;
        info.Margins.Top = 3;
        info.Margins.Bottom = 4;
        info.Margins.Unit = WatermarkUnits.Pixel;
        info.TransparencyPercent = 7;
        info.ImageSizePercent = 25;
        info.ShowBackground = true;
        info.SubFolders = true;
        info.OverwriteFiles = true;
        info.ForceAspectRatio = false;
        info.SetMetaData = true;
        info.Copyright = "Copyright";
        info.Author = "Author";
        info.Comments = "Comments";
        info.FileTypes = new List<string> { "PNG", "TIFF" };
        info.Location = WatermarkLocation.Center;
        return info;
    }

    [Fact]
    public void SavedProfileComesBackWithEveryField()
    {
        WatermarkInfo saved = Profile("Mine");
        // Saving and reading go through separate instances, so the values can only come from the
        // file.
        Load().SaveProfileEntry(saved);

        WatermarkInfo back = Load().FindProfile("Mine");

        Assert.Equal(saved.WatermarkText, back.WatermarkText);
        Assert.Equal(saved.MarkType, back.MarkType);
        Assert.Equal(new[] { saved.WatermarkPath, saved.InputPath, saved.OutputPath },
            new[] { back.WatermarkPath, back.InputPath, back.OutputPath });
        // Colours are compared by ARGB because Color equality also compares names, so Color.Red
        // would not equal the same colour read back from numbers.
        Assert.Equal(saved.TextColor.ToArgb(), back.TextColor.ToArgb());
        Assert.Equal(saved.BackColor.ToArgb(), back.BackColor.ToArgb());
        Assert.Equal(saved.WatermarkFont.Name, back.WatermarkFont.Name);
        Assert.Equal(18, back.WatermarkFont.Size);
        Assert.True(back.WatermarkFont.Bold);
        Assert.Equal(saved.Margins.Left, back.Margins.Left);
        Assert.Equal(new[] { 2f, 3f, 4f }, new[] { back.Margins.Right, back.Margins.Top, back.Margins.Bottom });
        Assert.Equal(WatermarkUnits.Pixel, back.Margins.Unit);
        Assert.Equal(new[] { 7, 25, 40.5f }, new[] { back.TransparencyPercent, back.ImageSizePercent, back.FontSizeModifier });
        Assert.Equal(new[] { false, false, true, true, true, false, true },
            new[] { back.AutoCalcMargin, back.AutoSizeFont, back.ShowBackground, back.SubFolders,
                back.OverwriteFiles, back.ForceAspectRatio, back.SetMetaData });
        Assert.Equal(new[] { "Copyright", "Author", "Comments" }, new[] { back.Copyright, back.Author, back.Comments });
        // FileTypes must come back with the same entries in the same order.
        Assert.Equal(saved.FileTypes, back.FileTypes);
        Assert.Equal(WatermarkLocation.Center, back.Location);
    }

    [Fact]
    public void SavingUnderAnExistingNameReplacesIt()
    {
        Load().SaveProfileEntry(Profile("Mine"));
        WatermarkInfo changed = Profile("Mine");
        changed.WatermarkText = "changed";

        Load().SaveProfileEntry(changed);

        WatermarkProfiles profiles = Load();
        // Saving under the same name must replace the entry, leaving one profile that carries the
        // new text.
        Assert.Single(profiles.Profiles);
        Assert.Equal("changed", profiles.FindProfile("Mine").WatermarkText);
    }

    [Fact]
    public void DeletesReachTheFile()
    {
        WatermarkProfiles profiles = Load();
        profiles.SaveProfileEntry(Profile("One"));
        profiles.SaveProfileEntry(Profile("Two"));

        profiles = Load();
        // DeleteProfile is followed by SaveProfiles before the reload, while DeleteAllProfiles
        // below is read straight from the file with no save of its own.
        profiles.DeleteProfile("One");
        profiles.SaveProfiles();
        Assert.Equal(new[] { "Two" }, Load().Profiles.ConvertAll(p => p.ProfileName));

        Load().DeleteAllProfiles();
        XmlDocument doc = new XmlDocument();
        // The XML file itself is read: no profile elements should remain, but exactly one
        // default_profile element should.
        doc.Load(Load().ProfileFilePath());
        Assert.Empty(doc.DocumentElement.SelectNodes("profile"));
        Assert.Single(doc.DocumentElement.SelectNodes("default_profile"));
    }

    [Fact]
    public void DefaultProfileAndLicenceKeySurviveAReload()
    {
        WatermarkProfiles profiles = Load();
        // The licence key and the default profile are set in memory and must both come back after
        // SaveProfiles and a reload.
        profiles.Settings.LicenseKey = "KEY-1234";
        profiles.DefaultProfile = Profile("Default");
        profiles.SaveProfiles();

        WatermarkProfiles back = Load();

        Assert.Equal("KEY-1234", back.Settings.LicenseKey);
        Assert.Equal("(c) Tester", back.DefaultProfile.WatermarkText);
        Assert.Equal(WatermarkLocation.Center, back.DefaultProfile.Location);
    }

    [Fact]
    public void ProfilesTableListsDefaultThenTheNames()
    {
        WatermarkProfiles profiles = Load();
        profiles.SaveProfileEntry(Profile("One"));
        profiles.SaveProfileEntry(Profile("Two"));

        // With true, the table is expected to start with a [Default] row, followed by the names in
        // the order they were saved.
        var table = Load().ProfilesTable(true);

        Assert.Equal(new object[] { "[Default]", "One", "Two" },
            new[] { table.Rows[0]["Profile Name"], table.Rows[1]["Profile Name"], table.Rows[2]["Profile Name"] });
    }

    [Fact]
    public void NagFlagTurnsMetaDataOffOnLoad()
    {
        Load().SaveProfileEntry(Profile("Mine"));

        // SetMetaData was saved as true, but it reads back false when the nag flag is on during
        // loading.
        Assert.False(Load(nagFlag: true).FindProfile("Mine").SetMetaData);
    }
}

public class ProfileSelectionTests : IDisposable
{
    /// <summary>
    /// Form1's state and handlers are private instance members, reached through these flags.
    /// </summary>
    const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;
    readonly string _dir = Path.Combine(Path.GetTempPath(), "selection" + Guid.NewGuid().ToString("N"));
    readonly Form1 _form = new Form1();
    readonly WatermarkProfiles _profiles;

    // Form1 as it stands once loaded, keeping its profiles in a folder of its own
    public ProfileSelectionTests()
    {
        Directory.CreateDirectory(_dir);
        // This is the form's own instance, so pointing AppFolder at the temporary folder makes the
        // form save there too.
        _profiles = (WatermarkProfiles)typeof(Form1).GetField("_profiles", Flags).GetValue(_form);
        _profiles.AppFolder = _dir;
        _profiles.LoadDefaultProfile();
        typeof(Form1).GetField("_watermarkFont", Flags).SetValue(_form, _profiles.DefaultProfile.WatermarkFont);
        // The empty type list selects the ShowForm overload that takes no parameters.
        typeof(Form1).GetMethod("ShowForm", Flags, null, Type.EmptyTypes, null).Invoke(_form, null);
        // _init is set only after ShowForm has run, matching a form that has finished loading.
        typeof(Form1).GetField("_init", Flags).SetValue(_form, true);
    }

    public void Dispose()
    {
        _form.Dispose();
        Directory.Delete(_dir, true);
    }

    T Control<T>(string name) where T : Control
    {
        return (T)_form.Controls.Find(name, true)[0];
    }

    void Handle(string handler)
    {
        // The handlers are called directly, so they get a null sender and EventArgs.Empty.
        typeof(Form1).GetMethod(handler, Flags).Invoke(_form, new object[] { null, EventArgs.Empty });
    }

    void Save(string name, WatermarkLocation location, bool subFolders, string leftMargin, params string[] types)
    {
        CheckedListBox list = Control<CheckedListBox>("fileTypesCheckListBox");
        for (int i = 0; i < list.Items.Count; i++)
        {
            // Checks exactly the listed types and clears the rest, so each saved profile has its
            // own set.
            list.SetItemChecked(i, Array.IndexOf(types, list.Items[i]) >= 0);
        }
        // The combo index comes from the enum value, so the combo items must follow the order of
        // WatermarkLocation.
        Control<ComboBox>("locationCombo").SelectedIndex = (int)location;
        Control<CheckBox>("subFoldersCheckBox").Checked = subFolders;
        Control<TextBox>("marginLeftTextBox").Text = leftMargin;
        Control<TextBox>("profileSaveTextBox").Text = name;
        Handle("profile_save_Click");
    }

    [Fact]
    public void SelectingAProfileShowsAndKeepsItsOwnFileTypesAndMargins()
    {
        // Alpha and Beta differ in location, subfolders, left margin and file types, so any of
        // Beta's values carried over after selecting Alpha fails an assert.
        Save("Alpha", WatermarkLocation.LowerRight, true, "1", "PNG");
        Save("Beta", WatermarkLocation.UpperLeft, false, "5", "JPG", "JPEG", "PNG", "GIF", "BMP", "TIFF");

        Control<ComboBox>("profileComboBox").Text = "Alpha";
        Handle("profileComboBox_SelectedIndexChanged");

        Assert.Equal(new[] { "PNG" }, Control<CheckedListBox>("fileTypesCheckListBox").CheckedItems.Cast<string>());
        // Selecting Alpha should copy its file types into DefaultProfile and leave the stored
        // Alpha unchanged.
        Assert.Equal(new[] { "PNG" }, _profiles.DefaultProfile.FileTypes);
        Assert.Equal(new[] { "PNG" }, _profiles.FindProfile("Alpha").FileTypes);
        Assert.True(Control<CheckBox>("subFoldersCheckBox").Checked);
        Assert.Equal("1", Control<TextBox>("marginLeftTextBox").Text);
        Assert.Equal(1, _profiles.FindProfile("Alpha").Margins.Left);
    }

    [Fact]
    public void ScanningAFolderPreviewsItsFirstImageFromTheFormsThread()
    {
        PhotoUtilsTests.Black().Save(Path.Combine(_dir, "a.png"), System.Drawing.Imaging.ImageFormat.Png);
        // Reading Handle creates the form's window, so work finished on another thread can be
        // marshalled back to it.
        IntPtr window = _form.Handle;
        typeof(Form1).GetMethod("ShowPreviewForm", Flags).Invoke(_form, null);
        Control<TextBox>("inputFolderText").Text = _dir;
        PreviewForm preview = (PreviewForm)typeof(Form1).GetField("_previewForm", Flags).GetValue(_form);
        PictureBox picture = (PictureBox)preview.Controls.Find("previewPictureBox", true)[0];
        ToolStripItem scanning = (ToolStripItem)typeof(Form1).GetField("toolStripStatusLabel1", Flags).GetValue(_form);
        // Errors logged before the scan are skipped, so only errors from the scan count.
        int errors = _form.Errors.Count;
        int hiddenOn = 0;
        // Records the thread that hides the status label. 0 means not hidden yet, since managed
        // thread ids are positive.
        scanning.VisibleChanged += (sender, e) => hiddenOn = scanning.Available ? 0 : System.Threading.Thread.CurrentThread.ManagedThreadId;

        typeof(Form1).GetMethod("ScanForPreview", Flags).Invoke(_form, new object[] { true });
        // Pumps messages for up to 10 seconds so work posted back to this thread runs, and stops
        // once the image is shown and the label hidden.
        for (DateTime end = DateTime.Now.AddSeconds(10); (picture.Image == null || hiddenOn == 0) && DateTime.Now < end; )
        {
            Application.DoEvents();
        }

        Assert.Empty(_form.Errors.Skip(errors));
        Assert.Equal(new Size(400, 300), picture.Image.Size);
        // The label must be hidden on the test's own thread, which owns the form.
        Assert.Equal(System.Threading.Thread.CurrentThread.ManagedThreadId, hiddenOn);
        preview.Dispose();
    }
}
