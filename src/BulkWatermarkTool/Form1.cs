using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Linq;
using ProductManagement;
using System.ServiceModel;

namespace BulkWatermarkTool
{
    public partial class Form1 : Form
    {
        //App Name
        public const string _product_name = "Bulk Watermark Tool";

        //Default Tab Indexes
        public const int _profiles_tab_index = 0;
        /// <summary>
        /// Tab indexes used when the Pro tabs are put back. Profiles must be inserted before
        /// Metadata for these positions to hold.
        /// </summary>
        public const int _metadata_tab_index = 1;

        //Nag Infrequency
        public int NagChance = 5;

        //WatermarkFont
        private Font _watermarkFont = new Font("Arial", 24);

        //Current Folder scans for Previews do not redo file scanning
        private string _currentFolder = String.Empty;

        //Profile instance
        private WatermarkProfiles _profiles = new WatermarkProfiles();

        //Nag Flag
        public bool NagFlag = false;

        //Application Status and Error Messages
        public List<String> Errors = new List<String>();
        public List<String> Status = new List<String>();

        /// <summary>
        /// Stays false until Form1_Load finishes, so combo handlers do not react to values set
        /// during loading.
        /// </summary>
        private bool _init = false;

        //secondary preview form
        private PreviewForm _previewForm = null;

        //batch processing utility
        private BatchWatermark _batch = new BatchWatermark();

        //product manager utility
        private ProductManagerClient _product;
        
        //build form
        public Form1()
        {
            InitializeComponent();
            // The product manager supplies the application folder, which the profiles need before
            // settings are loaded.
            _product = new ProductManagerClient(GetProductVersion(), GetProductName());
            _profiles.AppFolder = _product.AppFolder();

        }
        //
        // record an error message
        //
        void NewError(string val)
        {
            Errors.Add(val);
        }
        //
        // record a status message
        //
        void NewStatus(string val)
        {
            Status.Add(val);
        }
        //
        //display static code color stored in profile
        //
        void ShowColor()
        {
            try
            {
                currentColorBox.BackColor = _profiles.DefaultProfile.TextColor;
                backgroundColorBox.BackColor = _profiles.DefaultProfile.BackColor;
            }
            catch (Exception ex)
            {
                NewError("Exception in ShowColor():"+ex.Message);
            }
        }
        //
        // Set Form Title
        //
        void WindowTitle()
        {
            try
            {
                this.Text = string.Format("{0} {1} [{2} Version{3}]",
                    GetProductName(),
                    GetProductVersion(),
                    _product.License.LicenseType,
                    _product.License.Trial ? " Trial" : "");
            }
            catch (Exception ex)
            {
                NewError("Exception in WindowTitle():" + ex.Message);
            }
        }
        //
        //retrieve product name
        //
        string GetProductName()
        {
            return _product_name;
        }
        //
        // assembly version number
        //
        string GetProductVersion()
        {
            try
            {
                Assembly assembly = Assembly.GetExecutingAssembly();
                FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
                string version = fvi.ProductVersion;
                string[] parts = version.Split('.');
                if (parts.Length > 1)
                {
                    version = parts[0] + "." + parts[parts.Length - 1];
                }
                return version;
            }
            catch (Exception ex)
            {
                NewError("Exception in GetProductVersion():" + ex.Message);
            }

            return "";
        }
        //
        // control access by license role
        //
        void SetLicenseRole()
        {
            try
            {
                // The upgrade button is shown only for a Pro license that is not a trial.
                upgradeButton.Visible = (_product.IsProVersion() 
                    && !_product.License.Trial);
                if (_product.IsProVersion())
                {
                    //pro version controls
                    _profiles.LoadAllProfiles();
                    // Profiles are loaded before binding, because binding the combo raises its
                    // selection change.
                    DataBindProfilesCombo();

                    //display any hidden tabs
                    if (!HasTab(profilesTabPage)) 
                        mainTabs.TabPages.Insert(_profiles_tab_index, profilesTabPage);

                    if (!HasTab(metadataTabPage))
                        mainTabs.TabPages.Insert(_metadata_tab_index, metadataTabPage);

                    watermarkTypeCombo.Enabled = true;
                }
                else
                {
                    //hide any pro tab pages
                    if (HasTab(profilesTabPage)) mainTabs.TabPages.Remove(profilesTabPage);
                    
                    if (HasTab(metadataTabPage)) mainTabs.TabPages.Remove(metadataTabPage);
                    
                    watermarkTypeCombo.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in SetLicenseRole():" + ex.Message);
            }
        }
        //
        // conditionally Show Nag Popup about running Pro version
        //
        void NagPopup()
        {
            try
            {
                if (NagFlag)
                {
                    //random number between 0-NagChance
                    Random random = new Random();
                    // Next(NagChance) returns 0 to NagChance-1, so with NagChance = 5 the popup
                    // shows only on a 4, about one start in five. A NagFlag of false skips the
                    // roll entirely.
                    int randomNumber = random.Next(NagChance);

                    //show popup
                    if (randomNumber == NagChance - 1)
                    {
                        ShowNagPopup();
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in NagPopup():" + ex.Message);
            }

        }

        void ShowNagPopup()
        {
            try
            {
                NagPopup popup = new NagPopup();
                popup.Manager = _product;
                popup.ShowDialog();
            }
            catch (Exception ex)
            {
                NewError("Exception in ShowNagPopup():" + ex.Message);
            }

        }
        //
        // about HTML
        //
        void LoadAboutHtml()
        {
            try
            {
                StreamReader aboutReader = new StreamReader("about.html");
                string html = aboutReader.ReadToEnd();
                aboutReader.Close();
                aboutReader.Dispose();
                aboutReader = null;

                string expiration = "Never";
                try
                {
                    // An expiration date on or before 1/1/1900 counts as none and shows "Never". A
                    // failure while reading the date also leaves "Never".
                    if(_product.License.ExpirationDate > DateTime.Parse("1/1/1900"))
                    {
                        expiration = _product.License.ExpirationDate.ToShortDateString();
                    }
                }
                catch (Exception)
                {
                }
                //bitness of app
                bool is64Bit = IntPtr.Size == 8; 

                // IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one.
                string bitness = "(" + (is64Bit ? "64" : "32") + " bit)";
                //logo
                string logoPath = string.Format("file://{0}/logo.png",_product.ProgFolder().Replace('\\', '/'));
                html = html.Replace("##logo##", logoPath);

                //product name
                html = html.Replace("##Product##", 
                    _product.License.ProductName + " " + _product.License.ProductVersion + " "+bitness);

                //licensee name 
                html = html.Replace("##LicensedTo##", _product.License.UserName);
                //licensee email
                html = html.Replace("##Email##", _product.License.UserEmail);

                //license type
                html = html.Replace("##Type##",
                    _product.License.LicenseType + " Version" + (_product.License.Trial ? " Trial" : ""));

                //license installation date
                html = html.Replace("##Installed##",
                    _product.License.InstallDate.ToShortDateString());

                //license expiration date
                html = html.Replace("##Expires##", expiration);


                //license key
                html = html.Replace("##Key##", _profiles.Settings.LicenseKey);

                //cahnges left
                html = html.Replace("##Left##", _product.License.RemainingActivations.ToString());

                //is this license file actuvated
                html = html.Replace("##Status##", _product.License.Activated ? "<font color='green'><b>Activated</b></font>" : "<font color='red'><b>Not Activated</b></font>");

                
 
                //
                //License Flags
                //
                try
                {
                    //compose flags
                    string flags = "";
                    // Flags are joined with " |" after each entry and the last two characters are
                    // cut off, so ["A","B"] gives "A |B |" and then "A |B". An empty list makes
                    // Substring(0, -2) throw, and the catch below clears the placeholder instead.
                    foreach(string flag in _product.License.Flags)
                    {
                        flags += flag + " |";
                    }
                    //fix last character
                    flags = flags.Substring(0, flags.Length - 2);

                    //show flags
                    html = html.Replace("##Flags##", "<b>"+flags+"</b>");
                }
                catch (Exception)
                {
                    html = html.Replace("##Flags##", "");
                }

                //clear web browser
                if (webBrowser1.DocumentText.Length > 0)
                {
                    // A page that is already loaded is cleared first, so reloading after
                    // activation replaces the old About content.
                    webBrowser1.Navigate("about:blank");
                    webBrowser1.Document.Write(string.Empty);
                }

                //show about page
                webBrowser1.DocumentText = html;
            }
            catch (Exception ex)
            {
                NewError("Exception in LoadAboutHtml():" + ex.Message);
            }
        }
        //
        //form loading
        //
        void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                //form loading indicator
                InLoadForm(true);

                //load settings file
                _profiles.LoadSettings();

                //load license
                GetLicense();

                //set profile trial flag
                _profiles.NagFlag = this.NagFlag;

                //store assembly version number in profiles 
                _profiles.Version = GetProductVersion();

                //show nag popup
                NagPopup();

                //show hidden preview window
                ShowPreviewForm();

                //bind about information (requires _profiles.NagFlag set to display :Use Pro message
                LoadAboutHtml();

                //load last used default profile

                _profiles.LoadDefaultProfile();

                //watermark Font
                _watermarkFont = _profiles.DefaultProfile.WatermarkFont;
                
                //set Form Title
                WindowTitle();

                //display form color
                ShowColor();

                //display current font
                SetFontControl();

                //show watermark type
                ShowWatermarkType();

                //show loaded profile
                ShowForm();

                //scan for previews
                ScanForPreview(false);

                //check for errors, status
                CollectMessages();

                
                
            }
            catch (Exception ex)
            {
                NewError("Exception in Form Load():"+ex.Message);
            }

            //form loading complete.
            _init = true;
            InLoadForm(false);
        }
        //
        // Activation/NewLicense from About Tab
        //
        bool ShowActivationDialog(string message)
        {
            try
            {
                NewLicense newLicense = new NewLicense();
                newLicense.Profiles = _profiles;
                newLicense.Manager = _product;
                newLicense.Message = message;
                newLicense.LicenseKey = _profiles.Settings.LicenseKey;
                newLicense.ShowDialog();

                // get dialog message if any
                NewStatus("Activation Status: " + newLicense.Message);

                // Returns the dialog's own result. It returns false when the dialog cannot be
                // shown, and GetLicense treats false as a request to close.
                return newLicense.ReturnStatus;
            }
            catch (Exception ex)
            {
                NewError("Exception in ShowActivationDialog():"+ex.Message);
            }

            return false;
        }
        //
        // load licensing, show activation
        // if invalid response
        //
        void GetLicense()
        {
            try
            {
                //d/l license, validate license
                string msg = "";

                //get license
                while (_product.GetLicense(_profiles.Settings.LicenseKey, ref msg) == null)
                {
                    if(msg != "License file does not exist")
                    {
                        MessageBox.Show(msg,"Invalid License");
                    }
                    
                    //show incremental dialog, load again if changed
                    if (!ShowActivationDialog(msg))
                    {
                        //window requested... close
                        Close();
                        return;
                    }
                }

                //product run mode nag or pro 
                NagFlag = (_product.License.LicenseType == ProductLicenseType.Free ||
                            _product.License.Trial);

                //set control access
                SetLicenseRole();

            }
            catch (Exception ex)
            {
                NewError("Exception in GetLicense():"+ex.Message);
            }
        }

        void inputFolderText_Leave(object sender, EventArgs e)
        {
            try
            {
                if (inputFolderText.Text.Length > 0)
                {
                    UpdateForm();
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in inputFolderText_Leave():"+ex.Message);
            }
        }
        //
        // thread callback to film preview
        //
        void DoScanForPreview()
        {
            ImageSearch search;

            try
            {
                //load images in background thread
                lock (_previewForm) 
                {
                    //the folder ScanForPreview saved, as the text box belongs to the form's thread
                    if (_currentFolder.Length > 0)
                    {
                        //empty preview
                        search = new ImageSearch();
                        //search fills search class, which is passed to preview
                        search.FindImage(_currentFolder,
                            GetFileTypes(),
                            _profiles.DefaultProfile.SubFolders);

                        //prepare display
                        if (_previewForm != null)
                        {
                            // A new image list always restarts at the first image, so an index
                            // left over from the previous folder cannot point past the new list.
                            _previewForm.FoundImages = search.Images;
                            _previewForm.PreviewImageIndex = 0;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in DoScanForPreview():"+ex.Message);
            }

            try
            {
                //on the form's thread, show current image
                Invoke((MethodInvoker)delegate
                {
                    PreviewWatermark();

                    // Hides the scanning indicator that ScanForPreview made visible before starting the
                    // thread.
                    toolStripStatusLabel1.Visible = false;
                });
            }
            catch (Exception ex)
            {
                NewError("Exception in DoScanForPreview():"+ex.Message);
            }

        }
        //
        // validate current form input for preview
        //
        bool ValidateInputFolder(out string message)
        {
            message = "";
            try
            {
                // Returns false with a user-facing message for an empty or missing folder. An
                // exception returns false with an empty message.
                if (string.IsNullOrEmpty(inputFolderText.Text))
                {
                    //error
                    message = "Please supply an input folder where your photos are located";
                    return false;
                }

                if (!Directory.Exists(inputFolderText.Text))
                {
                    //error
                    message = "Input folder does not exist";
                    return false;
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in ValidateInputFolder():"+ex.Message);
                return false;
            }

            return true;
        }
        //
        // find new preview images
        // using _currentFolder to skip re-finds
        // but validate may state some new condition
        // in the view such as watermark type
        //
        void ScanForPreview(bool forceScan)
        {
            try
            {
                String message = "";

                //prepare status message
                toolStripStatusLabel2.Text = "";

                if (ValidateInputFolder(out message))
                {
                    //if folder is different or user wants files re-searched
                    if (forceScan || inputFolderText.Text != _currentFolder)
                    {
                        //save path for future if same
                        _currentFolder = inputFolderText.Text;

                        //show some activity
                        toolStripStatusLabel1.Visible = true;

                        //show files on background thread
                        Thread t = new Thread(DoScanForPreview);
                        t.Start();

                    }
                    else //same input folder, don't search for files
                    {
                        //just preview current image with setting
                        _previewForm.PreviewCurrentImage(BuildWatermarkInfo());
                    }
                }
                else
                {
                    //other reason to show preview such as watermark location
                    _previewForm.PreviewCurrentImage(BuildWatermarkInfo());
                }

                //show user error
                toolStripStatusLabel2.Text = message;
            
            }
            catch (Exception ex)
            {
                NewError("Exception in ScanForPreview():"+ex.Message);
            }

        }
        //
        // current form config
        //
        WatermarkInfo BuildWatermarkInfo()
        {
            try
            {
                WatermarkInfo info = new WatermarkInfo();

                //margins if automatic, and selected checklistbox items, both kept in the profile,
                //unless ShowForm has yet to show the profile's own
                if (!IsInShowForm())
                {
                    CalcMargins();
                    CaptureCheckedListBox();
                }

                //set values from form
                info.AutoSizeFont = autoSizeFontCheckbox.Checked;
                info.BackColor = backgroundColorBox.BackColor;
                info.FontSizeModifier = baseFontSize.Value;
                // These casts rely on the combo item order matching the enum order: locations,
                // types (0 Text, 1 Image) and units (0 Percent, 1 Pixels).
                info.Location = (WatermarkLocation)locationCombo.SelectedIndex;
                info.Margins = _profiles.DefaultProfile.Margins;
                info.AutoCalcMargin = _profiles.DefaultProfile.AutoCalcMargin;
                info.ShowBackground = !bkTransparentButton.Checked;
                info.TextColor = currentColorBox.BackColor;
                info.WatermarkFont = _watermarkFont;
                info.TransparencyPercent = transparencyPercent.Value;
                info.ImageSizePercent = imageSizeTrackBar.Value;
                info.ForceAspectRatio = forceAspectCheck.Checked;
                info.MarkType = (WatermarkType)watermarkTypeCombo.SelectedIndex;
                info.ProgramName = GetProductName();
                info.Version = GetProductVersion();

                //based on watermark type, collection watermark text/image
                if (info.MarkType == WatermarkType.Image)
                {
                    //image watermark
                    info.WatermarkPath = watermarkText.Text;
                    // Only the field matching the current type comes from the text box. The other
                    // field keeps the profile's value, so switching type back and forth does not
                    // lose the other entry.
                    info.WatermarkText = _profiles.DefaultProfile.WatermarkText;
                }
                else
                {
                    //text watermak
                    info.WatermarkText = watermarkText.Text;
                    info.WatermarkPath = _profiles.DefaultProfile.WatermarkPath;
                }

                //set meta tags
                info.Copyright = copyrightTextBox.Text.Trim();
                info.Author = authorTextBox.Text.Trim();
                info.Comments = commentsTextBox.Text.Trim();
                info.SetMetaData = setMetaCheckBox.Checked;

                //set paths
                info.InputPath = inputFolderText.Text;
                info.OutputPath = outputFolderText.Text;
                
                //set processing
                info.SubFolders = subFoldersCheckBox.Checked;
                info.OverwriteFiles = overwriteFilesCheckbox.Checked;
                info.FileTypes = _profiles.DefaultProfile.FileTypes;
                
                return info;
            }
            catch (Exception ex)
            {
                NewError("Exception in BuildWatermarkInfo():"+ex.Message);
            }
            // Returns null when building fails. Callers pass this straight on to the preview or
            // into DefaultProfile.
            return null;
        }
        //
        // trigger preview of current image with wataermark profile
        //
        void PreviewWatermark()
        {
            try
            {
                //clear status
                toolStripStatusLabel2.Text = "";

                //show current background image
                //with watermark
                _previewForm.PreviewCurrentImage(BuildWatermarkInfo());
            }
            catch (Exception ex)
            {
                NewError("Exception in PreviewWatermark():"+ex.Message);
            }
        }
        //
        // clear preview window
        //
        void ClearPreview()
        {
            try
            {
                if (_previewForm != null)
                {
                    _previewForm.ClearPreview();
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in ClearPreview1():"+ex.Message);
            }
        }

        void ClearPreview(bool clearFiles)
        {
            try
            {
                //if clearing files also
                if (clearFiles)
                {
                    if (_previewForm != null)
                    {
                        // The index is reset before the list is dropped, so the preview never
                        // holds an index into a removed list.
                        _previewForm.PreviewImageIndex = 0;
                        _previewForm.FoundImages = null;
                    }
                }

                //no file to display
                ClearPreview();
            }
            catch (Exception ex)
            {
                NewError("Exception in ClearPreview2():" + ex.Message);
            }
        }
        //
        // not used
        //
        void backgroundColorButton_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog dlg = new ColorDialog();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    backgroundColorBox.BackColor = dlg.Color;

                    UpdateForm();
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in backgroundColorButton_Click():"+ex.Message);
            }

        }
        //
        // User Preference for file types to look for when finding
        //
        void ShowCheckListBox()
        {
            try
            {
                //clear all check
                int i;
                for (i = 0; i < fileTypesCheckListBox.Items.Count; i++)
                {
                    // Every box is unchecked first, so file types absent from the profile end up
                    // unchecked.
                    fileTypesCheckListBox.SetItemChecked(i, false);
                }
                //check user settings
                foreach (string type in _profiles.DefaultProfile.FileTypes)
                {
                    for (i = 0; i < fileTypesCheckListBox.Items.Count; i++)
                    {
                        // Names must match the list items exactly, including case. Profile types
                        // not in the list are ignored.
                        if (type == (string)fileTypesCheckListBox.Items[i])
                        {
                            fileTypesCheckListBox.SetItemChecked(i, true);

                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in ShowCheckListBox():"+ex.Message);
            }
        }
        //
        // triggered when watermark text box is to be set
        // just displays right text box based on type of mark
        // not the user entered value
        //
        void SetWaterMarkTextBox()
        {
            try
            {
                if (watermarkTypeCombo.SelectedIndex >= 0)
                {
                    //a value is selected
                    if (watermarkTypeCombo.SelectedIndex == (int)WatermarkType.Image)
                    {
                        //image path
                        watermarkText.Text = _profiles.DefaultProfile.WatermarkPath;
                    }
                    else
                    {
                        //text string
                        watermarkText.Text = _profiles.DefaultProfile.WatermarkText;
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in SetWaterMarkTextBox():"+ex.Message);
            }
        }

        void ShowForm()
        {
            ShowForm(_profiles.DefaultProfile);
        }
        //
        // show form with WatermarkInfo values instead of user settings
        // used for preview, user manipulation of form
        //
        bool _inShowForm = false;
        bool IsInShowForm()
        {
            return _inShowForm;
        }
        void InShowForm(bool inForm)
        {
            _inShowForm = inForm;
        }
        /// <summary>
        /// display WatermarkInfo data on form
        /// </summary>
        void ShowForm(WatermarkInfo profile)
        {
            try
            {
                //busy indicator
                InShowForm(true);

                //watermark type
                watermarkTypeCombo.SelectedIndex = (int)profile.MarkType;

                //build text box
                SetWaterMarkTextBox();

                //set paths
                inputFolderText.Text = profile.InputPath;
                outputFolderText.Text = profile.OutputPath;


                //set checkbox and dropdowns            
                locationCombo.SelectedIndex = (int)profile.Location;
                bkTransparentButton.Checked = !profile.ShowBackground;
                subFoldersCheckBox.Checked = profile.SubFolders;
                autoSizeFontCheckbox.Checked = profile.AutoSizeFont;
                // TrackBar.Value throws outside Minimum..Maximum: 1–100 for font size, 1–10 for
                // transparency and 1–50 for image size. A stored value outside its range ends the
                // method at the outer catch, leaving the later controls unchanged.
                baseFontSize.Value = (int)profile.FontSizeModifier;
                autoCalcMarginsCheckbox.Checked = profile.AutoCalcMargin;
                unitsCombo.SelectedIndex = (int)profile.Margins.Unit;
                overwriteFilesCheckbox.Checked = profile.OverwriteFiles;
                transparencyPercent.Value = profile.TransparencyPercent;
                imageSizeTrackBar.Value = profile.ImageSizePercent;
                forceAspectCheck.Checked = profile.ForceAspectRatio;

                //metadata
                authorTextBox.Text = profile.Author;
                copyrightTextBox.Text = profile.Copyright;
                setMetaCheckBox.Checked = profile.SetMetaData;
                commentsTextBox.Text = profile.Comments;

                try
                {
                    //set user entered margins.
                    marginTopTextBox.Text = ((int)profile.Margins.Top).ToString();
                    marginLeftTextBox.Text = ((int)profile.Margins.Left).ToString();
                    marginBottomTextBox.Text = ((int)profile.Margins.Bottom).ToString();
                    marginRightTextBox.Text = ((int)profile.Margins.Right).ToString();
                }
                catch (Exception)
                { }

                //set user entered file types
                ShowCheckListBox();
            }
            catch (Exception ex)
            {
                NewError("Exception in ShowForm():"+ex.Message);
            }

            //done with load indicator
            InShowForm(false);
        }
        //
        // capture form in current profile
        //
        void CaptureForm()
        {
            try
            {
                //grab current form and store for preview
                _profiles.DefaultProfile = BuildWatermarkInfo();
            }
            catch (Exception ex)
            {
                NewError("Exception in CaptureForm():"+ex.Message);
            }
        }
        //
        // capture checked list box
        //
        void CaptureCheckedListBox()
        {
            try
            {
                // A new list is built each time. With nothing checked the profile gets an empty
                // list.
                _profiles.DefaultProfile.FileTypes = new List<string>();
                foreach (string item in fileTypesCheckListBox.CheckedItems)
                {
                    _profiles.DefaultProfile.FileTypes.Add(item);
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in CaptureCheckedListBox():"+ex.Message);
            }
        }

        void button1_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateForm();
            }
            catch (Exception)
            {}

        }

        void watermarkText_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                UpdateForm();
            }
            catch (Exception)
            {}

        }

        void bkColorButton_Click(object sender, EventArgs e)
        {
            ScanForPreview(false);
        }

        void bkTransparentButton_Click(object sender, EventArgs e)
        {
            ScanForPreview(false);
        }

        void locationCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored until loading finishes, because ShowForm sets the index while filling the
            // form.
            if (_init)
            {
                ScanForPreview(false);
            }
        }

        void fontButton_Click(object sender, EventArgs e)
        {
            try
            {
                FontDialog dlg = new FontDialog();
                dlg.Font = _watermarkFont;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The old font is disposed before being replaced by the dialog's font.
                    if (_watermarkFont != null) _watermarkFont.Dispose();

                    _watermarkFont = dlg.Font;

                    SetFontControl();
                }

                UpdateForm();

            }
            catch (Exception ex)
            {
                NewError("Exception in fontButton_Click():"+ex.Message);
            }
        }
        //
        // refresh approproate structures after any form controls change
        //
        void UpdateForm()
        {
            //update new controls and re-enact preview
            CaptureForm();
            // The form is captured before previewing, so the preview uses the latest control
            // values. Messages are collected last to include anything either step recorded.
            ScanForPreview(false);

            //check for new errors, status 
            CollectMessages();
        }

        void backgroundColorBox_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog dlg = new ColorDialog();
                dlg.FullOpen = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    backgroundColorBox.BackColor = dlg.Color;

                    UpdateForm();
                }
            }
            catch (Exception)
            {
            	throw;
            }
        }

        void currentColorBox_Click(object sender, EventArgs e)
        {
            try
            {
                ColorDialog dlg = new ColorDialog();
                dlg.SolidColorOnly = false;
                dlg.AnyColor = true;
                dlg.FullOpen = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    currentColorBox.BackColor = dlg.Color;

                    UpdateForm();
                }
            }
            catch (Exception)
            {
            	throw;
            }
        }

        void SetFontControl()
        {
            fontNameLabel.Text = _watermarkFont.Name + " "
                + _watermarkFont.Style + " "
                + _watermarkFont.SizeInPoints;
            // The label previews the family and style at a fixed 18 points. The chosen size
            // appears only in the text.
            fontNameLabel.Font = new Font(_watermarkFont.FontFamily, 18, _watermarkFont.Style);
        }

        void RunBatch()
        {
            try
            {
                string message = "";

                //make sure preview isnt visible..causes edit conflicts there and here
                //may have been set visible by user during pro use.
                bool visible = _previewForm.Visible;

                //save any form entries
                CaptureForm();

                //only run if form entries and profile settings ok
                if (ValidateForm(ref message))
                {
                    ProgressDialog dialog = new ProgressDialog();

                    //hide preview window out of courtesy
                    if (visible) _previewForm.Visible = false;

                    //clear any current image
                    ClearPreview();

                    //initilize batch watermark object
                    _batch.Initialize(_profiles.DefaultProfile.InputPath,
                        GetFileTypes(),
                        _profiles.DefaultProfile.OutputPath,
                        _profiles.DefaultProfile,
                        _profiles.DefaultProfile.SubFolders,
                        _profiles.DefaultProfile.OverwriteFiles);

                    //capture watermark file processor
                    dialog.WatermarkTool = _batch;

                    //batch run
                    dialog.ShowDialog();

                    //same some status
                    if (_batch.FileCounter == 0)
                    {
                        NewStatus("No Files Watermarked");
                        MessageBox.Show("No files were watermarked", "Batch Status");
                    }
                    else
                    {
                        // The zero case is handled above, so this always has a count of at least
                        // 1. For example, 1234 is formatted as "1,234 Files Watermarked".
                        NewStatus(string.Format("{0:##,###,###} File{1} Watermarked",
                            _batch.FileCounter, _batch.FileCounter == 1 ? "" : "s"));
                    }

                    //rescan for preview 
                    ScanForPreview(false);

                    //show preview again
                    if (visible) _previewForm.Visible = true;

                    //check for errors, status
                    CollectMessages();
                    
                }
                else
                {
                    // user needs to correct a setting not matching profile
                    MessageBox.Show(message);
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in RunBatch():"+ex.Message);
            }

        }
        //
        // go to product website provided in Web Site button
        //
        void visitWebSiteButton_Click(object sender, EventArgs e)
        {
            try
            {
                GoProductLink("Web Site");
            }
            catch (Exception)
            { }

        }
        //
        // load and launch link from name
        //
        void GoProductLink(string linkName)
        {
            try
            {

                //retrieve links
                _product.GetServerLinks();

                //retrieve named link for product
                string link = _product.Links.ProductLinks[_product.License.ProductName][linkName];
                if (!string.IsNullOrEmpty(link))
                {
                    PhotoUtils.LaunchBrowser(link);
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in GoProductLink(): " + ex.Message);
            }

        }


        void donateButton_Click(object sender, EventArgs e)
        {
            try
            {
                GoProductLink("Create License");
            }
            catch (Exception)
            {
                throw;
            }
        }
        //
        // go to blog url provded in Tech Blog button
        //
        void techBlogButton_Click(object sender, EventArgs e)
        {
            try
            {
                GoProductLink("Visit Blog");
            }
            catch (Exception)
            { }

        }
        /// <summary>
        /// return list of file types for operations (not defined in single license
        /// </summary>
        List<string> GetFileTypes()
        {
            try
            {
                // Returns null when no default profile is available.
                return _profiles.DefaultProfile.FileTypes;
            }
            catch (Exception)
            { }
            return null;
        }
        //
        // live form update
        //
        void autoSizeFontCheckbox_Click(object sender, EventArgs e)
        {
            UpdateForm();
        }
        //
        // update preview font size
        //
        void baseFontSize_Scroll(object sender, EventArgs e)
        {
            try
            {
                ScanForPreview(false);
            }
            catch (Exception ex)
            {
                NewError("Exception in baseFontSize_Scroll(): " + ex.Message);
            }
        }
        //
        // apply margin setting to form output
        //
        void CalcMargins()
        {
            try
            {
                //store check results
                _profiles.DefaultProfile.Margins.AutoCalculate = autoCalcMarginsCheckbox.Checked;
                // The flag is stored both on the margins and on the profile, and
                // BuildWatermarkInfo copies both.
                _profiles.DefaultProfile.AutoCalcMargin = autoCalcMarginsCheckbox.Checked;

                //store user text box entries of margins.
                float val;
                // TryParse sets val to 0 on failure, so a blank or non-numeric margin box stores 0
                // rather than keeping the previous value.
                float.TryParse(marginLeftTextBox.Text, out val);
                _profiles.DefaultProfile.Margins.Left = val;

                float.TryParse(marginRightTextBox.Text, out val);
                _profiles.DefaultProfile.Margins.Right = val;

                float.TryParse(marginTopTextBox.Text, out val);
                _profiles.DefaultProfile.Margins.Top = val;

                float.TryParse(marginBottomTextBox.Text, out val);
                _profiles.DefaultProfile.Margins.Bottom = val;

                //captire units, without when auto calcualte is checked
                _profiles.DefaultProfile.Margins.Unit =
                    (WatermarkUnits)(_profiles.DefaultProfile.Margins.AutoCalculate ?
                        (int)WatermarkUnits.Percent
                        : unitsCombo.SelectedIndex);

                //if cacluation has problems, default to 2% margin from any edge
                _profiles.DefaultProfile.Margins.DefaultMargin = 2f;
            }
            catch (Exception ex)
            {
                NewError("Exception in CalcMargins(): " + ex.Message);
            }
        }

        void UpdateMargins()
        {
            CalcMargins();
            UpdateForm();
        }

        void autoCalcMarginsCheckbox_Click(object sender, EventArgs e)
        {
           UpdateMargins();
        }

        void marginLeftTextBox_Leave(object sender, EventArgs e)
        {
            UpdateMargins();
        }

        void marginRightTextBox_Leave(object sender, EventArgs e)
        {
            UpdateMargins();
        }

        void marginTopTextBox_Leave(object sender, EventArgs e)
        {
            UpdateMargins();
        }

        void marginBottomTextBox_Leave(object sender, EventArgs e)
        {
            UpdateMargins();
        }

        void unitsCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored until loading finishes. Later changes capture the form and refresh the
            // preview.
            if (_init)
            {
                UpdateForm();
            }
        }

        void unitsCombo_Leave(object sender, EventArgs e)
        {
            UpdateMargins();
        }
        //
        // run watermark batch
        //
        void runButton_Click(object sender, EventArgs e)
        {
            RunBatch();
        }
        //
        // Final read of selected watermark text before saving profile
        //
        void watermarkText_Leave(object sender, EventArgs e)
        {
            UpdateForm();
        }
        //
        // display online help
        //
        void helpButton_Click(object sender, EventArgs e)
        {
            GoProductLink("Online Help");
        }
        //
        // get input folder thru file browse dialog
        //
        void inputFolderButton_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folder = new FolderBrowserDialog();
                folder.SelectedPath = inputFolderText.Text;
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    // UpdateForm runs even when the dialog is cancelled, so typed edits are still
                    // captured.
                    inputFolderText.Text = folder.SelectedPath;
                }

                UpdateForm();
            }
            catch (Exception ex)
            {
                NewError("Exception in inputFolderButton_Click(): " + ex.Message);
            }
        }
        //
        // clear form using default profile
        //
        void resetFormButton_Click(object sender, EventArgs e)
        {
            try
            {
                //clear file search/preview
                this.ClearPreview(true);
                
                //start with blank _previewForm.profile
                _profiles.DefaultProfile = _profiles.CreateDefaultProfile();

                //display it, as a selected profile is
                _watermarkFont = _profiles.DefaultProfile.WatermarkFont;
                ShowColor();
                ShowForm();
                SetFontControl();

                //update data and display
                UpdateForm();

            }
            catch (Exception ex)
            {
                NewError("Exception in resetFormButton_Click(): " + ex.Message);
            }
        }
        //
        // validate input/ouput etc.
        //
        bool ValidateForm(ref string message)
        {
            message = "";
            try
            {
                if (_profiles.DefaultProfile.OutputPath == null ||
                    string.IsNullOrEmpty(_profiles.DefaultProfile.OutputPath))
                {
                    message = "Please provide an output folder where the watermarked files will be written to";
                    // Moves the user to the File Locations tab so the setting can be corrected.
                    mainTabs.SelectTab(fileLocationsTabPage);
                    return false;
                }
                //no using same folder as input
                if (string.Compare(_profiles.DefaultProfile.InputPath, _profiles.DefaultProfile.OutputPath) == 0)
                {
                    //error
                    message = "Input and output folders cannot be the same";
                    mainTabs.SelectTab(fileLocationsTabPage);
                    return false;
                }

                //dont create out folder above input folder
                if (_profiles.DefaultProfile.OutputPath.ToLower().Contains(_profiles.DefaultProfile.InputPath.ToLower() + Path.DirectorySeparatorChar))
                {
                    //error
                    message = "Output folder cannot be contained within input folder structure";
                    mainTabs.SelectTab(fileLocationsTabPage);
                    return false;
                }

                //if not there create out folder
                if (!Directory.Exists(_profiles.DefaultProfile.OutputPath))
                {
                    try
                    {
                        Directory.CreateDirectory(_profiles.DefaultProfile.OutputPath);
                    }
                    catch (Exception)
                    {
                        message = "Could not create output folder";
                        mainTabs.SelectTab(fileLocationsTabPage);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in ValidateForm(): " + ex.Message);
                return false;
            }

            return true;
        }

        void outputFolderButton_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folder = new FolderBrowserDialog();
                folder.SelectedPath = outputFolderText.Text;
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    outputFolderText.Text = folder.SelectedPath;
                }

                UpdateForm();
            }
            catch (Exception)
            {
            }
        }

        void transparencyPercent_Scroll(object sender, EventArgs e)
        {
            UpdateForm();
        }

        void showPreviewButton_Click(object sender, EventArgs e)
        {
            try
            {
                //toggle visibility
                if (_previewForm.Visible)
                {
                    _previewForm.Hide();
                }
                else
                {
                    _previewForm.Show();
                }
            }
            catch (Exception)
            {
                //need to create new copy
                ClearPreview();
                // Reaching here means the preview window could not be shown or hidden, so a new
                // one is built and its file list is rescanned.
                ShowPreviewForm();
                ScanForPreview(true);
            }
        }
        //
        // show hidden 
        //
        private void ShowPreviewForm()
        {
            try
            {
                if (_previewForm != null)
                {
                    _previewForm.Dispose();
                }
                _previewForm = new PreviewForm();
                _previewForm.OnPreviewClosed += this.OnPreviewWindowClosed;
                _previewForm.OnPreviewError += this.OnPreviewError;
                _previewForm.Show();
                showPreviewButton.Checked = true;
            }
            catch (Exception)
            { 
            }
        }

        private void OnPreviewError(string errorMessage)
        {
            try
            {
                this.toolStripStatusLabel2.Text = errorMessage;

            }
            catch (Exception)
            { 
            }
        }
        //
        // preview window was closed by the user
        //
        private void OnPreviewWindowClosed()
        {
            try
            {

                showPreviewButton.Checked = false;

            }
            catch (Exception)
            { 
            }
        }

        void refreshButton_Click(object sender, EventArgs e)
        {
            try
            {
                // A forced rescan only happens while the preview is visible.
                if (_previewForm != null && _previewForm.Visible)
                {
                    ScanForPreview(true);

                }
            }
            catch (Exception)
            {
            }
        }

        void setMetaCheckBox_CheckedChanged(object sender, EventArgs e)
        {

        }
        //
        // key type change
        //
        void watermarkTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Free or trial runs may not pick the image type. Resetting the index to 0 raises
                // this handler again with the text type, and that second pass shows the text
                // layout, which is why this pass can return early.
                if (NagFlag && watermarkTypeCombo.SelectedIndex == 1)
                {
                    MessageBox.Show("Upgrade to the Pro version to enable this feature!");
                    watermarkTypeCombo.SelectedIndex = 0;
                    return;
                }
                else
                {
                    // While ShowForm is filling controls, the combo change must not capture the
                    // half-loaded form back into the profile, so only the layout is refreshed.
                    if (!IsInShowForm())
                    {
                        //force ard for image
                        if (watermarkTypeCombo.SelectedIndex == 1)
                        {
                            // Choosing the image type turns on forced aspect ratio. Switching back
                            // to text leaves the box as it is.
                            forceAspectCheck.Checked = true;
                        }

                        //change TextBox watermark to go with type
                        SetWaterMarkTextBox();
                        UpdateForm();
                    }
                }

                //show appropriate fields for selected type
                ShowWatermarkType();
            }
            catch (Exception ex)
            {
                NewError("Exception in watermarkTypeCombo_SelectedIndexChanged(): " + ex.Message);
            }

        }
        //
        // enable proper form controls and label names
        //
        void ShowWatermarkType()
        {
            // Index 0 shows the text layout. Any other index, including no selection, shows the
            // image layout.
            if (watermarkTypeCombo.SelectedIndex == (int)WatermarkType.Text)
            {
                //text watermark
                currentColorBox.Visible = true;
                watermarkImageFileButton.Visible = false;
                imageGroupBox.Visible = false;
                aspectGroupBox.Visible = false;

                watermarkTextLabel.Text = "Watermark Text";
            }
            else
            {
                currentColorBox.Visible = false;
                watermarkImageFileButton.Visible = true;
                imageGroupBox.Visible = true;
                aspectGroupBox.Visible = true;

                watermarkTextLabel.Text = "Image Location";

            }

        }

        void watermarkImageFileButton_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    watermarkText.Text = dialog.FileName;
                }

                UpdateForm();
            }
            catch (Exception)
            {
            }
        }

        void imageSizeTrackBar_Scroll(object sender, EventArgs e)
        {
            UpdateForm();
        }
        //
        // save watermark form to named/new profile
        //
        void profile_save_Click(object sender, EventArgs e)
        {
            try
            {
                string text = this.profileSaveTextBox.Text;
                if (!String.IsNullOrEmpty(text))
                {
                    // Profile names containing square brackets are rejected before anything is
                    // saved.
                    if (text.Contains('[') || text.Contains(']'))
                    {
                        MessageBox.Show("Profile name contains invalid characters");
                        return;
                    }
                    //capture values
                    WatermarkInfo inf = BuildWatermarkInfo();
                    // The profile name is set on a freshly built copy of the form values before
                    // saving.
                    inf.ProfileName = profileSaveTextBox.Text;
                    
                    //save
                    _profiles.SaveProfileEntry(inf);

                    //refresh selection box
                    DataBindProfilesCombo();

                    //report saved profile
                    NewStatus("Saved " + text + " profile");
                
                    //check for errors, status
                    CollectMessages();

                }
                else
                {
                    MessageBox.Show("Please enter a profile name to save under");
                }

            }
            catch (Exception ex)
            {
                NewError("Exception in profile_save_Click(): "+ex.Message);
            }
        }
        //
        // delete all profiles for users
        //
        void deleteAllProfButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Delete all profiles, are you sure?", "Confirm Profile Delete",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _profiles.DeleteAllProfiles();

                    //refresh selection box
                    DataBindProfilesCombo();
                }

            }
            catch (Exception)
            { 
            }
        }
        //
        // databind with dataTable for addl features
        //
        void DataBindProfilesCombo()
        {
            try
            {
                // The combo's DisplayMember is "Profile Name", so the table must have a column
                // with that exact name.
                profileComboBox.DataSource = _profiles.ProfilesTable(true);
            }
            catch (Exception ex)
            {
                NewError("Exception in DataBindProfilesCombo(): "+ex.Message);
            }

        }
        //
        // save profiles/settings upon exit
        //
        void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //grab profile values
                CaptureForm();

                //save all profiles
                _profiles.SaveProfiles();

            }
            catch (Exception ex)
            {
                NewError("Exception in Form1_FormClosing(): "+ex.Message);
            }
        }
        bool _inLoadForm = false;
        //
        // determine if form is built/loaded yet
        //
        bool IsInLoadForm()
        {
            return _inLoadForm;
        }
        //
        // set flag to indicate form is done building
        //
        void InLoadForm(bool val)
        {
            _inLoadForm = val;
        }
        //
        // user selects a new profile name
        //
        void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Selection changes raised while the form is loading, such as from data binding,
                // are ignored.
                if (!IsInLoadForm())
                {
                    string profileName = profileComboBox.Text;
                    WatermarkInfo info = _profiles.FindProfile(profileName);
                    if (info != null)
                    {
                        //set default to user selected profile
                        _profiles.DefaultProfile = info;
                  
                        //set watermark font
                        _watermarkFont = info.WatermarkFont;
                        
                        //display colors from profile
                        ShowColor();

                        //load user profile to form
                        ShowForm();

                        //load user file types into checklistbox
                        ShowCheckListBox();

                        //show selected font in box
                        SetFontControl();

                        //display profile name in save box
                        profileSaveTextBox.Text = profileName;

                        //display preview
                        ScanForPreview(false);

                        //check for errors, status
                        CollectMessages();

                        delSelectedProfButton.Enabled = true;
                    }
                    else
                    {
                        // The delete button is enabled only while the combo text names a profile
                        // that exists.
                        delSelectedProfButton.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in profileComboBox_SelectedIndexChanged(): "+ex.Message);
            }
        }
        //
        // user wants to delete selected profile, not all of them
        //
        void delSelectedProfButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Delete selected profile, are you sure?", "Confirm Profile Delete",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    string deleteProfileName = profileComboBox.Text;

                    // A single delete is saved to disk at once, unlike Delete All, which relies on
                    // the save at closing.
                    _profiles.DeleteProfile(deleteProfileName);

                    //save current profiles
                    _profiles.SaveProfiles();

                    //refresh selection box
                    DataBindProfilesCombo();
                }
            }
            catch (Exception ex)
            {
                NewError("Exception in delSelectedProfButton_Click(): " + ex.Message);
            }
        }
        /// <summary>
        /// Activate new license f/rom about tab
        /// </summary>
        void activate_button_click(object sender, EventArgs e)
        {
            try
            {
                //make sure and new license-ready key in a file
                ShowActivationDialog("Activate a New License");

                //validate activation key
                GetLicense();

                //ste form access based on new license status
                SetLicenseRole();

                //reset about HTML
                LoadAboutHtml();

                //reset window title
                WindowTitle();

                //check for errors, status
                CollectMessages();
            }
            catch (Exception ex)
            {
                NewError("Exception in activate_button_click(): " + ex.Message);
            }

        }
        //
        // see if tab is already created
        //
        bool HasTab(TabPage page)
        {
            try
            {
                //look for the page among the displayed tabs
                foreach (TabPage otherPage in mainTabs.TabPages)
                {
                    // Pages are compared by reference, so only this exact page instance counts as
                    // present.
                    if (otherPage == page)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                NewError("HasTab(): " + ex.Message);
            }
            return false;
        }

        //
        // display new errors/statuses from operations
        //
        void CollectMessages()
        {
            //get a new table each time
            System.Data.DataTable messageTable = new System.Data.DataTable();

            try
            {
                //add columns to table
                messageTable.Columns.Add("Severity");
                messageTable.Columns.Add("Entity");
                messageTable.Columns.Add("Message");

                //add errors and issues from each major component

                FillErrors(ref messageTable, this.Errors, "Main Program", "Error");
                // The source lists are never cleared, so each call rebuilds the table from every
                // message recorded so far.
                FillErrors(ref messageTable, this.Status, "Main Program", "Status");
                // This reads the preview form's Utils, so the preview form must exist before
                // messages are collected.
                FillErrors(ref messageTable, _previewForm.Utils.Errors, "Photo", "Error");
                FillErrors(ref messageTable, _batch.Utils.Errors, "Batch", "Error");
                FillErrors(ref messageTable, _profiles.Errors, "Profile", "Error");
                FillErrors(ref messageTable, _product.Errors, "Product", "Error");
                FillErrors(ref messageTable, _batch.Errors, "Batch", "Error");

                //only show if there was something to show
                if (messageTable.Rows.Count > 0)
                {
                    noMessLabel.Visible = false;
                    messagesGridView.Visible = true;
                    //messages display
                    messagesGridView.AutoGenerateColumns = true;
                    messagesGridView.DataSource = messageTable;


                    //display any hidden tabs
                    if (!HasTab(messagesTabPage))
                        mainTabs.TabPages.Insert(mainTabs.TabPages.Count - 1, messagesTabPage);
                }
                else
                {
                    noMessLabel.Visible = true;
                    messagesGridView.Visible = false;

                    //hide messages tab as no records are there
                    if (HasTab(messagesTabPage))
                        mainTabs.TabPages.Remove(messagesTabPage);
                }
            }
            catch(Exception ex)
            {
                NewError("Exception in CollectMessages(): " + ex.Message);
            }
        }
        //
        // add new rows to display of messages
        //
        void FillErrors(ref System.Data.DataTable tbl, List<string> list, string entity, string severity)
        {
            try
            {
                foreach (string message in list)
                {
                    //display errors
                    System.Data.DataRow row = tbl.NewRow();
                    // The row is added before its cells are set. The column names must match the
                    // three added in CollectMessages.
                    tbl.Rows.Add(row);
                    row["Entity"] = entity;
                    row["Message"] = message;
                    row["Severity"] = severity;
                }

            }
            catch (Exception ex)
            {
                NewError("Exception in FillErrors(): " + ex.Message);
            }
        }
        //
        // check current assmbly to latest online
        //
        void checkUpdatesButton_Click(object sender, EventArgs e)
        {
            try
            {
                //get latest ave
                string latestVersionText = _product.CheckForUpdates();

                //convert to compariable values 1.3.1 from x.x.x
                Version latestVersion = new Version(latestVersionText);
                // Both versions are compared part by part, so the server must return the same
                // short "major.last" form that GetProductVersion builds. For example, "1.10" is
                // newer than "1.9".
                Version currentVersion = new Version(GetProductVersion());

                //compare
                if(latestVersion > currentVersion)
                {
                    if (MessageBox.Show("There is a newer version " + latestVersionText + " available for download. Do you wish to visit the download page?",
                        "Newer Version Found", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        //show onlin "Download Page" link from Product Links
                        GoProductLink("Current Version Landing");
                    }
                }
                else
                {
                    MessageBox.Show("Your software is up to date", "No Update Needed");
                }
                
            }
            catch (Exception ex)
            {
                NewError("Exception in checkUpdatesButton_Click(): " + ex.Message);
            }
            
            //check for errors, status
            CollectMessages();
        }

        private void outputFolderButton_Click_1(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folder = new FolderBrowserDialog();
                folder.SelectedPath = outputFolderText.Text;
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    outputFolderText.Text = folder.SelectedPath;
                }

                UpdateForm();
            }
            catch (Exception)
            {
            }

        }

        private void upgradeButton_Click(object sender, EventArgs e)
        {
            ShowNagPopup();
        }

        private void subFoldersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!IsInLoadForm())
                {
                    //update profile
                    _profiles.DefaultProfile.SubFolders = subFoldersCheckBox.Checked;
                    
                    
                    //refresh may have changed across levels
                    ScanForPreview(true);
                }
            }
            catch (Exception)
            {
            }
        }

         private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Suppressed while the form is loading so filling the profile does not trigger a
                // capture.
                if (!IsInLoadForm())
                {
                    UpdateForm();
                }
            }
            catch (Exception)
            {
            }

        }

 

    }
}
