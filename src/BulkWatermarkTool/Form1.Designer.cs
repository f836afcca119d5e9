namespace BulkWatermarkTool
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.inputFolderText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.watermarkText = new System.Windows.Forms.TextBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fileTypesCheckListBox = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.locationCombo = new System.Windows.Forms.ComboBox();
            this.mainTabs = new System.Windows.Forms.TabControl();
            this.profilesTabPage = new System.Windows.Forms.TabPage();
            this.deleteAllProfButton = new System.Windows.Forms.Button();
            this.delSelectedProfButton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.profileSaveTextBox = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.profileComboBox = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.metadataTabPage = new System.Windows.Forms.TabPage();
            this.commentsTextBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.authorTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.copyrightTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.setMetaCheckBox = new System.Windows.Forms.CheckBox();
            this.fileLocationsTabPage = new System.Windows.Forms.TabPage();
            this.outputFolderButton = new System.Windows.Forms.Button();
            this.overwriteFilesCheckbox = new System.Windows.Forms.CheckBox();
            this.statusLabel = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.outputFolderText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.inputFolderButton = new System.Windows.Forms.Button();
            this.subFoldersCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.watermarkTabPage = new System.Windows.Forms.TabPage();
            this.watermarkTextLabel = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.imageGroupBox = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.imageSizeTrackBar = new System.Windows.Forms.TrackBar();
            this.label17 = new System.Windows.Forms.Label();
            this.watermarkImageFileButton = new System.Windows.Forms.Button();
            this.watermarkTypeCombo = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.transparencyPercent = new System.Windows.Forms.TrackBar();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.bkTransparentButton = new System.Windows.Forms.RadioButton();
            this.backgroundColorBox = new System.Windows.Forms.PictureBox();
            this.bkColorButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.aspectGroupBox = new System.Windows.Forms.GroupBox();
            this.forceAspectCheck = new System.Windows.Forms.CheckBox();
            this.currentColorBox = new System.Windows.Forms.PictureBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.baseFontSize = new System.Windows.Forms.TrackBar();
            this.autoSizeFontCheckbox = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.fontButton = new System.Windows.Forms.Button();
            this.fontNameLabel = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.autoCalcMarginsCheckbox = new System.Windows.Forms.CheckBox();
            this.marginBottomTextBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.marginTopTextBox = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.marginRightTextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.unitsCombo = new System.Windows.Forms.ComboBox();
            this.marginLeftTextBox = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.messagesTabPage = new System.Windows.Forms.TabPage();
            this.noMessLabel = new System.Windows.Forms.Label();
            this.messagesGridView = new System.Windows.Forms.DataGridView();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.label22 = new System.Windows.Forms.Label();
            this.upgradeButton = new System.Windows.Forms.Button();
            this.checkUpdatesButton = new System.Windows.Forms.Button();
            this.activateLicenseButton = new System.Windows.Forms.Button();
            this.techBlogButton = new System.Windows.Forms.Button();
            this.donateButton = new System.Windows.Forms.Button();
            this.visitWebSiteButton = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.runButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.resetFormButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.showPreviewButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainTabs.SuspendLayout();
            this.profilesTabPage.SuspendLayout();
            this.metadataTabPage.SuspendLayout();
            this.fileLocationsTabPage.SuspendLayout();
            this.watermarkTabPage.SuspendLayout();
            this.imageGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageSizeTrackBar)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.transparencyPercent)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColorBox)).BeginInit();
            this.aspectGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currentColorBox)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseFontSize)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.messagesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messagesGridView)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // inputFolderText
            // 
            this.inputFolderText.Location = new System.Drawing.Point(122, 16);
            this.inputFolderText.Name = "inputFolderText";
            this.inputFolderText.Size = new System.Drawing.Size(362, 20);
            this.inputFolderText.TabIndex = 0;
            this.inputFolderText.Leave += new System.EventHandler(this.inputFolderText_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Input Folder";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 31);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Watermark";
            // 
            // watermarkText
            // 
            this.watermarkText.Location = new System.Drawing.Point(259, 31);
            this.watermarkText.Name = "watermarkText";
            this.watermarkText.Size = new System.Drawing.Size(421, 20);
            this.watermarkText.TabIndex = 6;
            this.watermarkText.Leave += new System.EventHandler(this.watermarkText_Leave);
            this.watermarkText.MouseLeave += new System.EventHandler(this.watermarkText_MouseLeave);
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            this.colorDialog1.Color = System.Drawing.Color.Maroon;
            // 
            // fileTypesCheckListBox
            // 
            this.fileTypesCheckListBox.CheckOnClick = true;
            this.fileTypesCheckListBox.FormattingEnabled = true;
            this.fileTypesCheckListBox.Items.AddRange(new object[] {
            "JPG",
            "JPEG",
            "PNG",
            "GIF",
            "BMP",
            "TIFF"});
            this.fileTypesCheckListBox.Location = new System.Drawing.Point(122, 77);
            this.fileTypesCheckListBox.MultiColumn = true;
            this.fileTypesCheckListBox.Name = "fileTypesCheckListBox";
            this.fileTypesCheckListBox.Size = new System.Drawing.Size(400, 34);
            this.fileTypesCheckListBox.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Image File Types";
            // 
            // locationCombo
            // 
            this.locationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.locationCombo.FormattingEnabled = true;
            this.locationCombo.Items.AddRange(new object[] {
            "Upper Left",
            "Upper Right",
            "Lower Left",
            "Lower Right",
            "Center"});
            this.locationCombo.Location = new System.Drawing.Point(73, 30);
            this.locationCombo.Name = "locationCombo";
            this.locationCombo.Size = new System.Drawing.Size(106, 21);
            this.locationCombo.TabIndex = 14;
            this.locationCombo.SelectedIndexChanged += new System.EventHandler(this.locationCombo_SelectedIndexChanged);
            // 
            // mainTabs
            // 
            this.mainTabs.Controls.Add(this.profilesTabPage);
            this.mainTabs.Controls.Add(this.metadataTabPage);
            this.mainTabs.Controls.Add(this.fileLocationsTabPage);
            this.mainTabs.Controls.Add(this.watermarkTabPage);
            this.mainTabs.Controls.Add(this.tabPage3);
            this.mainTabs.Controls.Add(this.tabPage6);
            this.mainTabs.Controls.Add(this.messagesTabPage);
            this.mainTabs.Controls.Add(this.tabPage4);
            this.mainTabs.Location = new System.Drawing.Point(12, 41);
            this.mainTabs.Name = "mainTabs";
            this.mainTabs.Padding = new System.Drawing.Point(6, 8);
            this.mainTabs.SelectedIndex = 0;
            this.mainTabs.Size = new System.Drawing.Size(768, 289);
            this.mainTabs.TabIndex = 19;
            // 
            // profilesTabPage
            // 
            this.profilesTabPage.Controls.Add(this.deleteAllProfButton);
            this.profilesTabPage.Controls.Add(this.delSelectedProfButton);
            this.profilesTabPage.Controls.Add(this.button1);
            this.profilesTabPage.Controls.Add(this.profileSaveTextBox);
            this.profilesTabPage.Controls.Add(this.label21);
            this.profilesTabPage.Controls.Add(this.profileComboBox);
            this.profilesTabPage.Controls.Add(this.label20);
            this.profilesTabPage.Location = new System.Drawing.Point(4, 32);
            this.profilesTabPage.Name = "profilesTabPage";
            this.profilesTabPage.Size = new System.Drawing.Size(760, 253);
            this.profilesTabPage.TabIndex = 8;
            this.profilesTabPage.Text = "Profiles";
            this.profilesTabPage.UseVisualStyleBackColor = true;
            // 
            // deleteAllProfButton
            // 
            this.deleteAllProfButton.Location = new System.Drawing.Point(383, 73);
            this.deleteAllProfButton.Name = "deleteAllProfButton";
            this.deleteAllProfButton.Size = new System.Drawing.Size(107, 23);
            this.deleteAllProfButton.TabIndex = 6;
            this.deleteAllProfButton.Text = "Delete All";
            this.deleteAllProfButton.UseVisualStyleBackColor = true;
            this.deleteAllProfButton.Click += new System.EventHandler(this.deleteAllProfButton_Click);
            // 
            // delSelectedProfButton
            // 
            this.delSelectedProfButton.Enabled = false;
            this.delSelectedProfButton.Location = new System.Drawing.Point(496, 73);
            this.delSelectedProfButton.Name = "delSelectedProfButton";
            this.delSelectedProfButton.Size = new System.Drawing.Size(107, 23);
            this.delSelectedProfButton.TabIndex = 5;
            this.delSelectedProfButton.Text = "Delete Selected";
            this.delSelectedProfButton.UseVisualStyleBackColor = true;
            this.delSelectedProfButton.Click += new System.EventHandler(this.delSelectedProfButton_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(609, 73);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "Save";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.profile_save_Click);
            // 
            // profileSaveTextBox
            // 
            this.profileSaveTextBox.Location = new System.Drawing.Point(104, 47);
            this.profileSaveTextBox.Name = "profileSaveTextBox";
            this.profileSaveTextBox.Size = new System.Drawing.Size(580, 20);
            this.profileSaveTextBox.TabIndex = 3;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(16, 46);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(67, 13);
            this.label21.TabIndex = 2;
            this.label21.Text = "Profile Name";
            // 
            // profileComboBox
            // 
            this.profileComboBox.DisplayMember = "Profile Name";
            this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileComboBox.FormattingEnabled = true;
            this.profileComboBox.Location = new System.Drawing.Point(104, 19);
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.Size = new System.Drawing.Size(580, 21);
            this.profileComboBox.TabIndex = 1;
            this.profileComboBox.SelectedIndexChanged += new System.EventHandler(this.profileComboBox_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(16, 22);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(73, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Current Profile";
            // 
            // metadataTabPage
            // 
            this.metadataTabPage.Controls.Add(this.commentsTextBox);
            this.metadataTabPage.Controls.Add(this.label15);
            this.metadataTabPage.Controls.Add(this.authorTextBox);
            this.metadataTabPage.Controls.Add(this.label7);
            this.metadataTabPage.Controls.Add(this.copyrightTextBox);
            this.metadataTabPage.Controls.Add(this.label6);
            this.metadataTabPage.Controls.Add(this.setMetaCheckBox);
            this.metadataTabPage.Location = new System.Drawing.Point(4, 32);
            this.metadataTabPage.Name = "metadataTabPage";
            this.metadataTabPage.Size = new System.Drawing.Size(760, 253);
            this.metadataTabPage.TabIndex = 7;
            this.metadataTabPage.Text = "Metadata";
            this.metadataTabPage.UseVisualStyleBackColor = true;
            // 
            // commentsTextBox
            // 
            this.commentsTextBox.Location = new System.Drawing.Point(135, 106);
            this.commentsTextBox.Multiline = true;
            this.commentsTextBox.Name = "commentsTextBox";
            this.commentsTextBox.Size = new System.Drawing.Size(362, 83);
            this.commentsTextBox.TabIndex = 6;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(37, 106);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 13);
            this.label15.TabIndex = 7;
            this.label15.Text = "Comments";
            // 
            // authorTextBox
            // 
            this.authorTextBox.Location = new System.Drawing.Point(135, 80);
            this.authorTextBox.Name = "authorTextBox";
            this.authorTextBox.Size = new System.Drawing.Size(362, 20);
            this.authorTextBox.TabIndex = 4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(37, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Author";
            // 
            // copyrightTextBox
            // 
            this.copyrightTextBox.Location = new System.Drawing.Point(135, 54);
            this.copyrightTextBox.Name = "copyrightTextBox";
            this.copyrightTextBox.Size = new System.Drawing.Size(362, 20);
            this.copyrightTextBox.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Copyright";
            // 
            // setMetaCheckBox
            // 
            this.setMetaCheckBox.AutoSize = true;
            this.setMetaCheckBox.Location = new System.Drawing.Point(39, 21);
            this.setMetaCheckBox.Name = "setMetaCheckBox";
            this.setMetaCheckBox.Size = new System.Drawing.Size(122, 17);
            this.setMetaCheckBox.TabIndex = 0;
            this.setMetaCheckBox.Text = "Set Image Metadata";
            this.setMetaCheckBox.UseVisualStyleBackColor = true;
            this.setMetaCheckBox.CheckedChanged += new System.EventHandler(this.setMetaCheckBox_CheckedChanged);
            // 
            // fileLocationsTabPage
            // 
            this.fileLocationsTabPage.Controls.Add(this.outputFolderButton);
            this.fileLocationsTabPage.Controls.Add(this.overwriteFilesCheckbox);
            this.fileLocationsTabPage.Controls.Add(this.statusLabel);
            this.fileLocationsTabPage.Controls.Add(this.groupBox4);
            this.fileLocationsTabPage.Controls.Add(this.outputFolderText);
            this.fileLocationsTabPage.Controls.Add(this.label2);
            this.fileLocationsTabPage.Controls.Add(this.groupBox7);
            this.fileLocationsTabPage.Controls.Add(this.inputFolderButton);
            this.fileLocationsTabPage.Controls.Add(this.subFoldersCheckBox);
            this.fileLocationsTabPage.Controls.Add(this.groupBox3);
            this.fileLocationsTabPage.Controls.Add(this.inputFolderText);
            this.fileLocationsTabPage.Controls.Add(this.label1);
            this.fileLocationsTabPage.Controls.Add(this.fileTypesCheckListBox);
            this.fileLocationsTabPage.Controls.Add(this.label4);
            this.fileLocationsTabPage.Location = new System.Drawing.Point(4, 32);
            this.fileLocationsTabPage.Name = "fileLocationsTabPage";
            this.fileLocationsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.fileLocationsTabPage.Size = new System.Drawing.Size(760, 253);
            this.fileLocationsTabPage.TabIndex = 0;
            this.fileLocationsTabPage.Text = "File Locations";
            this.fileLocationsTabPage.UseVisualStyleBackColor = true;
            // 
            // outputFolderButton
            // 
            this.outputFolderButton.Image = global::BulkWatermarkTool.Properties.Resources.folder_16;
            this.outputFolderButton.Location = new System.Drawing.Point(490, 137);
            this.outputFolderButton.Name = "outputFolderButton";
            this.outputFolderButton.Size = new System.Drawing.Size(32, 23);
            this.outputFolderButton.TabIndex = 31;
            this.outputFolderButton.UseVisualStyleBackColor = true;
            this.outputFolderButton.Click += new System.EventHandler(this.outputFolderButton_Click_1);
            // 
            // overwriteFilesCheckbox
            // 
            this.overwriteFilesCheckbox.AutoSize = true;
            this.overwriteFilesCheckbox.Location = new System.Drawing.Point(125, 164);
            this.overwriteFilesCheckbox.Name = "overwriteFilesCheckbox";
            this.overwriteFilesCheckbox.Size = new System.Drawing.Size(134, 17);
            this.overwriteFilesCheckbox.TabIndex = 30;
            this.overwriteFilesCheckbox.Text = "Overwrite Existing Files";
            this.overwriteFilesCheckbox.UseVisualStyleBackColor = true;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.ForeColor = System.Drawing.Color.Blue;
            this.statusLabel.Location = new System.Drawing.Point(27, 223);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 13);
            this.statusLabel.TabIndex = 29;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(8, 187);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(741, 10);
            this.groupBox4.TabIndex = 28;
            this.groupBox4.TabStop = false;
            // 
            // outputFolderText
            // 
            this.outputFolderText.Location = new System.Drawing.Point(125, 138);
            this.outputFolderText.Name = "outputFolderText";
            this.outputFolderText.Size = new System.Drawing.Size(359, 20);
            this.outputFolderText.TabIndex = 26;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Output Folder";
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(8, 117);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(741, 10);
            this.groupBox7.TabIndex = 23;
            this.groupBox7.TabStop = false;
            // 
            // inputFolderButton
            // 
            this.inputFolderButton.Image = global::BulkWatermarkTool.Properties.Resources.folder_16;
            this.inputFolderButton.Location = new System.Drawing.Point(490, 15);
            this.inputFolderButton.Name = "inputFolderButton";
            this.inputFolderButton.Size = new System.Drawing.Size(32, 23);
            this.inputFolderButton.TabIndex = 24;
            this.inputFolderButton.UseVisualStyleBackColor = true;
            this.inputFolderButton.Click += new System.EventHandler(this.inputFolderButton_Click);
            // 
            // subFoldersCheckBox
            // 
            this.subFoldersCheckBox.AutoSize = true;
            this.subFoldersCheckBox.Location = new System.Drawing.Point(122, 43);
            this.subFoldersCheckBox.Name = "subFoldersCheckBox";
            this.subFoldersCheckBox.Size = new System.Drawing.Size(120, 17);
            this.subFoldersCheckBox.TabIndex = 23;
            this.subFoldersCheckBox.Text = "Include Sub-Folders";
            this.subFoldersCheckBox.UseVisualStyleBackColor = true;
            this.subFoldersCheckBox.CheckedChanged += new System.EventHandler(this.subFoldersCheckBox_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(8, 59);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(741, 10);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            // 
            // watermarkTabPage
            // 
            this.watermarkTabPage.Controls.Add(this.aspectGroupBox);
            this.watermarkTabPage.Controls.Add(this.watermarkTextLabel);
            this.watermarkTabPage.Controls.Add(this.label19);
            this.watermarkTabPage.Controls.Add(this.label18);
            this.watermarkTabPage.Controls.Add(this.imageGroupBox);
            this.watermarkTabPage.Controls.Add(this.watermarkImageFileButton);
            this.watermarkTabPage.Controls.Add(this.watermarkTypeCombo);
            this.watermarkTabPage.Controls.Add(this.groupBox6);
            this.watermarkTabPage.Controls.Add(this.groupBox5);
            this.watermarkTabPage.Controls.Add(this.groupBox1);
            this.watermarkTabPage.Controls.Add(this.watermarkText);
            this.watermarkTabPage.Controls.Add(this.label3);
            this.watermarkTabPage.Controls.Add(this.locationCombo);
            this.watermarkTabPage.Controls.Add(this.currentColorBox);
            this.watermarkTabPage.Location = new System.Drawing.Point(4, 32);
            this.watermarkTabPage.Name = "watermarkTabPage";
            this.watermarkTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.watermarkTabPage.Size = new System.Drawing.Size(760, 253);
            this.watermarkTabPage.TabIndex = 1;
            this.watermarkTabPage.Text = "Watermark";
            this.watermarkTabPage.UseVisualStyleBackColor = true;
            // 
            // watermarkTextLabel
            // 
            this.watermarkTextLabel.AutoSize = true;
            this.watermarkTextLabel.Location = new System.Drawing.Point(256, 14);
            this.watermarkTextLabel.Name = "watermarkTextLabel";
            this.watermarkTextLabel.Size = new System.Drawing.Size(28, 13);
            this.watermarkTextLabel.TabIndex = 30;
            this.watermarkTextLabel.Text = "Text";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(183, 14);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(31, 13);
            this.label19.TabIndex = 29;
            this.label19.Text = "Type";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(70, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(48, 13);
            this.label18.TabIndex = 28;
            this.label18.Text = "Location";
            // 
            // imageGroupBox
            // 
            this.imageGroupBox.Controls.Add(this.label16);
            this.imageGroupBox.Controls.Add(this.imageSizeTrackBar);
            this.imageGroupBox.Controls.Add(this.label17);
            this.imageGroupBox.Location = new System.Drawing.Point(8, 141);
            this.imageGroupBox.Name = "imageGroupBox";
            this.imageGroupBox.Size = new System.Drawing.Size(381, 67);
            this.imageGroupBox.TabIndex = 27;
            this.imageGroupBox.TabStop = false;
            this.imageGroupBox.Text = "Image Size";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(328, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(37, 13);
            this.label16.TabIndex = 35;
            this.label16.Text = "Larger";
            // 
            // imageSizeTrackBar
            // 
            this.imageSizeTrackBar.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.imageSizeTrackBar.Location = new System.Drawing.Point(65, 19);
            this.imageSizeTrackBar.Maximum = 50;
            this.imageSizeTrackBar.Minimum = 1;
            this.imageSizeTrackBar.Name = "imageSizeTrackBar";
            this.imageSizeTrackBar.Size = new System.Drawing.Size(260, 45);
            this.imageSizeTrackBar.TabIndex = 33;
            this.imageSizeTrackBar.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.imageSizeTrackBar.Value = 1;
            this.imageSizeTrackBar.Scroll += new System.EventHandler(this.imageSizeTrackBar_Scroll);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(20, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 13);
            this.label17.TabIndex = 34;
            this.label17.Text = "Smaller";
            // 
            // watermarkImageFileButton
            // 
            this.watermarkImageFileButton.Image = global::BulkWatermarkTool.Properties.Resources.folder_16;
            this.watermarkImageFileButton.Location = new System.Drawing.Point(686, 28);
            this.watermarkImageFileButton.Name = "watermarkImageFileButton";
            this.watermarkImageFileButton.Size = new System.Drawing.Size(32, 23);
            this.watermarkImageFileButton.TabIndex = 26;
            this.watermarkImageFileButton.UseVisualStyleBackColor = true;
            this.watermarkImageFileButton.Click += new System.EventHandler(this.watermarkImageFileButton_Click);
            // 
            // watermarkTypeCombo
            // 
            this.watermarkTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.watermarkTypeCombo.FormattingEnabled = true;
            this.watermarkTypeCombo.Items.AddRange(new object[] {
            "Text",
            "Image"});
            this.watermarkTypeCombo.Location = new System.Drawing.Point(186, 30);
            this.watermarkTypeCombo.Name = "watermarkTypeCombo";
            this.watermarkTypeCombo.Size = new System.Drawing.Size(67, 21);
            this.watermarkTypeCombo.TabIndex = 25;
            this.watermarkTypeCombo.SelectedIndexChanged += new System.EventHandler(this.watermarkTypeCombo_SelectedIndexChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.transparencyPercent);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Location = new System.Drawing.Point(8, 71);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(381, 64);
            this.groupBox6.TabIndex = 24;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Foreground";
            // 
            // transparencyPercent
            // 
            this.transparencyPercent.BackColor = System.Drawing.Color.White;
            this.transparencyPercent.Location = new System.Drawing.Point(117, 13);
            this.transparencyPercent.Minimum = 1;
            this.transparencyPercent.Name = "transparencyPercent";
            this.transparencyPercent.Size = new System.Drawing.Size(255, 45);
            this.transparencyPercent.TabIndex = 23;
            this.transparencyPercent.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.transparencyPercent.Value = 1;
            this.transparencyPercent.Scroll += new System.EventHandler(this.transparencyPercent_Scroll);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 22;
            this.label5.Text = "Transparency";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.bkTransparentButton);
            this.groupBox5.Controls.Add(this.backgroundColorBox);
            this.groupBox5.Controls.Add(this.bkColorButton);
            this.groupBox5.Location = new System.Drawing.Point(395, 71);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(335, 64);
            this.groupBox5.TabIndex = 21;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Background";
            // 
            // bkTransparentButton
            // 
            this.bkTransparentButton.AutoSize = true;
            this.bkTransparentButton.Location = new System.Drawing.Point(16, 28);
            this.bkTransparentButton.Name = "bkTransparentButton";
            this.bkTransparentButton.Size = new System.Drawing.Size(51, 17);
            this.bkTransparentButton.TabIndex = 20;
            this.bkTransparentButton.Text = "None";
            this.bkTransparentButton.UseVisualStyleBackColor = true;
            this.bkTransparentButton.Click += new System.EventHandler(this.bkTransparentButton_Click);
            // 
            // backgroundColorBox
            // 
            this.backgroundColorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.backgroundColorBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.backgroundColorBox.Location = new System.Drawing.Point(152, 28);
            this.backgroundColorBox.Name = "backgroundColorBox";
            this.backgroundColorBox.Size = new System.Drawing.Size(28, 20);
            this.backgroundColorBox.TabIndex = 17;
            this.backgroundColorBox.TabStop = false;
            this.backgroundColorBox.Click += new System.EventHandler(this.backgroundColorBox_Click);
            // 
            // bkColorButton
            // 
            this.bkColorButton.AutoSize = true;
            this.bkColorButton.Checked = true;
            this.bkColorButton.Location = new System.Drawing.Point(85, 28);
            this.bkColorButton.Name = "bkColorButton";
            this.bkColorButton.Size = new System.Drawing.Size(64, 17);
            this.bkColorButton.TabIndex = 19;
            this.bkColorButton.TabStop = true;
            this.bkColorButton.Text = "Fill Color";
            this.bkColorButton.UseVisualStyleBackColor = true;
            this.bkColorButton.Click += new System.EventHandler(this.bkColorButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 55);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(722, 10);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // aspectGroupBox
            // 
            this.aspectGroupBox.Controls.Add(this.forceAspectCheck);
            this.aspectGroupBox.Location = new System.Drawing.Point(395, 141);
            this.aspectGroupBox.Name = "aspectGroupBox";
            this.aspectGroupBox.Size = new System.Drawing.Size(335, 67);
            this.aspectGroupBox.TabIndex = 22;
            this.aspectGroupBox.TabStop = false;
            this.aspectGroupBox.Text = "Watermark Aspect Ratio";
            // 
            // forceAspectCheck
            // 
            this.forceAspectCheck.AutoSize = true;
            this.forceAspectCheck.Location = new System.Drawing.Point(16, 26);
            this.forceAspectCheck.Name = "forceAspectCheck";
            this.forceAspectCheck.Size = new System.Drawing.Size(204, 17);
            this.forceAspectCheck.TabIndex = 0;
            this.forceAspectCheck.Text = "Force Watermark Image Aspect Ratio";
            this.forceAspectCheck.UseVisualStyleBackColor = true;
            this.forceAspectCheck.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // currentColorBox
            // 
            this.currentColorBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.currentColorBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.currentColorBox.Location = new System.Drawing.Point(686, 30);
            this.currentColorBox.Name = "currentColorBox";
            this.currentColorBox.Size = new System.Drawing.Size(28, 20);
            this.currentColorBox.TabIndex = 10;
            this.currentColorBox.TabStop = false;
            this.currentColorBox.Click += new System.EventHandler(this.currentColorBox_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.label8);
            this.tabPage3.Controls.Add(this.baseFontSize);
            this.tabPage3.Controls.Add(this.autoSizeFontCheckbox);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.fontButton);
            this.tabPage3.Controls.Add(this.fontNameLabel);
            this.tabPage3.Location = new System.Drawing.Point(4, 32);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(760, 253);
            this.tabPage3.TabIndex = 5;
            this.tabPage3.Text = "Font";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(710, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(37, 13);
            this.label9.TabIndex = 32;
            this.label9.Text = "Larger";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(141, 86);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "Smaller";
            // 
            // baseFontSize
            // 
            this.baseFontSize.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.baseFontSize.Location = new System.Drawing.Point(186, 79);
            this.baseFontSize.Maximum = 100;
            this.baseFontSize.Minimum = 1;
            this.baseFontSize.Name = "baseFontSize";
            this.baseFontSize.Size = new System.Drawing.Size(518, 45);
            this.baseFontSize.TabIndex = 30;
            this.baseFontSize.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.baseFontSize.Value = 1;
            this.baseFontSize.Scroll += new System.EventHandler(this.baseFontSize_Scroll);
            // 
            // autoSizeFontCheckbox
            // 
            this.autoSizeFontCheckbox.AutoSize = true;
            this.autoSizeFontCheckbox.Location = new System.Drawing.Point(30, 84);
            this.autoSizeFontCheckbox.Name = "autoSizeFontCheckbox";
            this.autoSizeFontCheckbox.Size = new System.Drawing.Size(95, 17);
            this.autoSizeFontCheckbox.TabIndex = 29;
            this.autoSizeFontCheckbox.Text = "Auto Size Font";
            this.autoSizeFontCheckbox.UseVisualStyleBackColor = true;
            this.autoSizeFontCheckbox.Click += new System.EventHandler(this.autoSizeFontCheckbox_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(29, 63);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(722, 10);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            // 
            // fontButton
            // 
            this.fontButton.Location = new System.Drawing.Point(29, 11);
            this.fontButton.Name = "fontButton";
            this.fontButton.Size = new System.Drawing.Size(65, 23);
            this.fontButton.TabIndex = 28;
            this.fontButton.Text = "Font";
            this.fontButton.UseVisualStyleBackColor = true;
            this.fontButton.Click += new System.EventHandler(this.fontButton_Click);
            // 
            // fontNameLabel
            // 
            this.fontNameLabel.AutoSize = true;
            this.fontNameLabel.Location = new System.Drawing.Point(115, 16);
            this.fontNameLabel.Name = "fontNameLabel";
            this.fontNameLabel.Size = new System.Drawing.Size(27, 13);
            this.fontNameLabel.TabIndex = 27;
            this.fontNameLabel.Text = "Arial";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.autoCalcMarginsCheckbox);
            this.tabPage6.Controls.Add(this.marginBottomTextBox);
            this.tabPage6.Controls.Add(this.label14);
            this.tabPage6.Controls.Add(this.marginTopTextBox);
            this.tabPage6.Controls.Add(this.label13);
            this.tabPage6.Controls.Add(this.marginRightTextBox);
            this.tabPage6.Controls.Add(this.label12);
            this.tabPage6.Controls.Add(this.label11);
            this.tabPage6.Controls.Add(this.unitsCombo);
            this.tabPage6.Controls.Add(this.marginLeftTextBox);
            this.tabPage6.Controls.Add(this.label10);
            this.tabPage6.Location = new System.Drawing.Point(4, 32);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(760, 253);
            this.tabPage6.TabIndex = 6;
            this.tabPage6.Text = "Margins";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // autoCalcMarginsCheckbox
            // 
            this.autoCalcMarginsCheckbox.AutoSize = true;
            this.autoCalcMarginsCheckbox.Location = new System.Drawing.Point(31, 25);
            this.autoCalcMarginsCheckbox.Name = "autoCalcMarginsCheckbox";
            this.autoCalcMarginsCheckbox.Size = new System.Drawing.Size(135, 17);
            this.autoCalcMarginsCheckbox.TabIndex = 10;
            this.autoCalcMarginsCheckbox.Text = "Auto Calculate Margins";
            this.autoCalcMarginsCheckbox.UseVisualStyleBackColor = true;
            this.autoCalcMarginsCheckbox.Click += new System.EventHandler(this.autoCalcMarginsCheckbox_Click);
            // 
            // marginBottomTextBox
            // 
            this.marginBottomTextBox.Location = new System.Drawing.Point(369, 70);
            this.marginBottomTextBox.Name = "marginBottomTextBox";
            this.marginBottomTextBox.Size = new System.Drawing.Size(36, 20);
            this.marginBottomTextBox.TabIndex = 9;
            this.marginBottomTextBox.Leave += new System.EventHandler(this.marginBottomTextBox_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(323, 70);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(40, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Bottom";
            // 
            // marginTopTextBox
            // 
            this.marginTopTextBox.Location = new System.Drawing.Point(264, 70);
            this.marginTopTextBox.Name = "marginTopTextBox";
            this.marginTopTextBox.Size = new System.Drawing.Size(36, 20);
            this.marginTopTextBox.TabIndex = 7;
            this.marginTopTextBox.Leave += new System.EventHandler(this.marginTopTextBox_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(233, 70);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(26, 13);
            this.label13.TabIndex = 6;
            this.label13.Text = "Top";
            // 
            // marginRightTextBox
            // 
            this.marginRightTextBox.Location = new System.Drawing.Point(168, 70);
            this.marginRightTextBox.Name = "marginRightTextBox";
            this.marginRightTextBox.Size = new System.Drawing.Size(36, 20);
            this.marginRightTextBox.TabIndex = 5;
            this.marginRightTextBox.Leave += new System.EventHandler(this.marginRightTextBox_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(130, 70);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 13);
            this.label12.TabIndex = 4;
            this.label12.Text = "Right";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(30, 107);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 13);
            this.label11.TabIndex = 3;
            this.label11.Text = "Display Units";
            // 
            // unitsCombo
            // 
            this.unitsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitsCombo.FormattingEnabled = true;
            this.unitsCombo.Items.AddRange(new object[] {
            "Percent",
            "Pixels"});
            this.unitsCombo.Location = new System.Drawing.Point(104, 107);
            this.unitsCombo.Name = "unitsCombo";
            this.unitsCombo.Size = new System.Drawing.Size(84, 21);
            this.unitsCombo.TabIndex = 2;
            this.unitsCombo.SelectedIndexChanged += new System.EventHandler(this.unitsCombo_SelectedIndexChanged);
            this.unitsCombo.Leave += new System.EventHandler(this.unitsCombo_Leave);
            // 
            // marginLeftTextBox
            // 
            this.marginLeftTextBox.Location = new System.Drawing.Point(68, 70);
            this.marginLeftTextBox.Name = "marginLeftTextBox";
            this.marginLeftTextBox.Size = new System.Drawing.Size(36, 20);
            this.marginLeftTextBox.TabIndex = 1;
            this.marginLeftTextBox.Leave += new System.EventHandler(this.marginLeftTextBox_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 70);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(25, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Left";
            // 
            // messagesTabPage
            // 
            this.messagesTabPage.Controls.Add(this.noMessLabel);
            this.messagesTabPage.Controls.Add(this.messagesGridView);
            this.messagesTabPage.Location = new System.Drawing.Point(4, 32);
            this.messagesTabPage.Name = "messagesTabPage";
            this.messagesTabPage.Size = new System.Drawing.Size(760, 253);
            this.messagesTabPage.TabIndex = 9;
            this.messagesTabPage.Text = "Messages";
            this.messagesTabPage.UseVisualStyleBackColor = true;
            // 
            // noMessLabel
            // 
            this.noMessLabel.AutoSize = true;
            this.noMessLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noMessLabel.ForeColor = System.Drawing.Color.Blue;
            this.noMessLabel.Location = new System.Drawing.Point(22, 13);
            this.noMessLabel.Name = "noMessLabel";
            this.noMessLabel.Size = new System.Drawing.Size(117, 20);
            this.noMessLabel.TabIndex = 1;
            this.noMessLabel.Text = "No Messages";
            // 
            // messagesGridView
            // 
            this.messagesGridView.AllowUserToAddRows = false;
            this.messagesGridView.AllowUserToDeleteRows = false;
            this.messagesGridView.AllowUserToResizeColumns = false;
            this.messagesGridView.AllowUserToResizeRows = false;
            this.messagesGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.messagesGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.messagesGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messagesGridView.Location = new System.Drawing.Point(0, 0);
            this.messagesGridView.MultiSelect = false;
            this.messagesGridView.Name = "messagesGridView";
            this.messagesGridView.ReadOnly = true;
            this.messagesGridView.Size = new System.Drawing.Size(760, 253);
            this.messagesGridView.TabIndex = 0;
            this.messagesGridView.Visible = false;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.upgradeButton);
            this.tabPage4.Controls.Add(this.checkUpdatesButton);
            this.tabPage4.Controls.Add(this.activateLicenseButton);
            this.tabPage4.Controls.Add(this.techBlogButton);
            this.tabPage4.Controls.Add(this.donateButton);
            this.tabPage4.Controls.Add(this.visitWebSiteButton);
            this.tabPage4.Controls.Add(this.webBrowser1);
            this.tabPage4.Location = new System.Drawing.Point(4, 32);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(760, 253);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "About";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(617, 229);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(113, 13);
            this.label22.TabIndex = 7;
            this.label22.Text = "Created by Alex Carter";
            // 
            // upgradeButton
            // 
            this.upgradeButton.Location = new System.Drawing.Point(584, 164);
            this.upgradeButton.Name = "upgradeButton";
            this.upgradeButton.Size = new System.Drawing.Size(146, 23);
            this.upgradeButton.TabIndex = 6;
            this.upgradeButton.Text = "Upgrade";
            this.upgradeButton.UseVisualStyleBackColor = true;
            this.upgradeButton.Click += new System.EventHandler(this.upgradeButton_Click);
            // 
            // checkUpdatesButton
            // 
            this.checkUpdatesButton.Location = new System.Drawing.Point(584, 19);
            this.checkUpdatesButton.Name = "checkUpdatesButton";
            this.checkUpdatesButton.Size = new System.Drawing.Size(146, 23);
            this.checkUpdatesButton.TabIndex = 5;
            this.checkUpdatesButton.Text = "Check For Updates";
            this.checkUpdatesButton.UseVisualStyleBackColor = true;
            this.checkUpdatesButton.Click += new System.EventHandler(this.checkUpdatesButton_Click);
            // 
            // activateLicenseButton
            // 
            this.activateLicenseButton.Location = new System.Drawing.Point(584, 106);
            this.activateLicenseButton.Name = "activateLicenseButton";
            this.activateLicenseButton.Size = new System.Drawing.Size(146, 23);
            this.activateLicenseButton.TabIndex = 4;
            this.activateLicenseButton.Text = "Activate License Key";
            this.activateLicenseButton.UseVisualStyleBackColor = true;
            this.activateLicenseButton.Click += new System.EventHandler(this.activate_button_click);
            // 
            // techBlogButton
            // 
            this.techBlogButton.Location = new System.Drawing.Point(584, 77);
            this.techBlogButton.Name = "techBlogButton";
            this.techBlogButton.Size = new System.Drawing.Size(146, 23);
            this.techBlogButton.TabIndex = 3;
            this.techBlogButton.Text = "Visit My Tech Blog";
            this.techBlogButton.UseVisualStyleBackColor = true;
            this.techBlogButton.Click += new System.EventHandler(this.techBlogButton_Click);
            // 
            // donateButton
            // 
            this.donateButton.Location = new System.Drawing.Point(584, 135);
            this.donateButton.Name = "donateButton";
            this.donateButton.Size = new System.Drawing.Size(146, 23);
            this.donateButton.TabIndex = 2;
            this.donateButton.Text = "Create New License";
            this.donateButton.UseVisualStyleBackColor = true;
            this.donateButton.Click += new System.EventHandler(this.donateButton_Click);
            // 
            // visitWebSiteButton
            // 
            this.visitWebSiteButton.Location = new System.Drawing.Point(584, 48);
            this.visitWebSiteButton.Name = "visitWebSiteButton";
            this.visitWebSiteButton.Size = new System.Drawing.Size(146, 23);
            this.visitWebSiteButton.TabIndex = 1;
            this.visitWebSiteButton.Text = "Visit Web Site";
            this.visitWebSiteButton.UseVisualStyleBackColor = true;
            this.visitWebSiteButton.Click += new System.EventHandler(this.visitWebSiteButton_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.Location = new System.Drawing.Point(-4, 3);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(582, 250);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.TabStop = false;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.runButton,
            this.toolStripSeparator1,
            this.helpButton,
            this.toolStripSeparator3,
            this.refreshButton,
            this.toolStripSeparator5,
            this.resetFormButton,
            this.toolStripSeparator4,
            this.showPreviewButton,
            this.toolStripSeparator6});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 15);
            this.toolStrip1.Size = new System.Drawing.Size(792, 38);
            this.toolStrip1.TabIndex = 20;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // runButton
            // 
            this.runButton.Image = ((System.Drawing.Image)(resources.GetObject("runButton.Image")));
            this.runButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.runButton.Name = "runButton";
            this.runButton.Size = new System.Drawing.Size(48, 20);
            this.runButton.Text = "Run";
            this.runButton.ToolTipText = "Run The Batch";
            this.runButton.Click += new System.EventHandler(this.runButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // helpButton
            // 
            this.helpButton.Image = ((System.Drawing.Image)(resources.GetObject("helpButton.Image")));
            this.helpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(52, 20);
            this.helpButton.Text = "Help";
            this.helpButton.ToolTipText = "Browse Help File";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 23);
            // 
            // refreshButton
            // 
            this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshButton.Image")));
            this.refreshButton.ImageTransparentColor = System.Drawing.Color.White;
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(66, 20);
            this.refreshButton.Text = "Refresh";
            this.refreshButton.ToolTipText = "Refresh File Scan";
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 23);
            // 
            // resetFormButton
            // 
            this.resetFormButton.Image = ((System.Drawing.Image)(resources.GetObject("resetFormButton.Image")));
            this.resetFormButton.ImageTransparentColor = System.Drawing.Color.White;
            this.resetFormButton.Name = "resetFormButton";
            this.resetFormButton.Size = new System.Drawing.Size(86, 20);
            this.resetFormButton.Text = "Reset Form";
            this.resetFormButton.Click += new System.EventHandler(this.resetFormButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 23);
            // 
            // showPreviewButton
            // 
            this.showPreviewButton.Checked = true;
            this.showPreviewButton.CheckOnClick = true;
            this.showPreviewButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showPreviewButton.Image = ((System.Drawing.Image)(resources.GetObject("showPreviewButton.Image")));
            this.showPreviewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showPreviewButton.Name = "showPreviewButton";
            this.showPreviewButton.Size = new System.Drawing.Size(100, 20);
            this.showPreviewButton.Text = "Show Preview";
            this.showPreviewButton.ToolTipText = "Show / Hide Preview Window";
            this.showPreviewButton.Click += new System.EventHandler(this.showPreviewButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 23);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Location = new System.Drawing.Point(0, 333);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(792, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 21;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Image = global::BulkWatermarkTool.Properties.Resources.pleasewait;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(113, 17);
            this.toolStripStatusLabel1.Text = "Scanning Images";
            this.toolStripStatusLabel1.Visible = false;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(0, 17);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 355);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.mainTabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = _product_name;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.mainTabs.ResumeLayout(false);
            this.profilesTabPage.ResumeLayout(false);
            this.profilesTabPage.PerformLayout();
            this.metadataTabPage.ResumeLayout(false);
            this.metadataTabPage.PerformLayout();
            this.fileLocationsTabPage.ResumeLayout(false);
            this.fileLocationsTabPage.PerformLayout();
            this.watermarkTabPage.ResumeLayout(false);
            this.watermarkTabPage.PerformLayout();
            this.imageGroupBox.ResumeLayout(false);
            this.imageGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageSizeTrackBar)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.transparencyPercent)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColorBox)).EndInit();
            this.aspectGroupBox.ResumeLayout(false);
            this.aspectGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currentColorBox)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseFontSize)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.messagesTabPage.ResumeLayout(false);
            this.messagesTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messagesGridView)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox inputFolderText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox watermarkText;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.PictureBox currentColorBox;
        protected System.Windows.Forms.CheckedListBox fileTypesCheckListBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox locationCombo;
        private System.Windows.Forms.PictureBox backgroundColorBox;
        private System.Windows.Forms.TabControl mainTabs;
        private System.Windows.Forms.TabPage fileLocationsTabPage;
        private System.Windows.Forms.TabPage watermarkTabPage;
        private System.Windows.Forms.RadioButton bkTransparentButton;
        private System.Windows.Forms.RadioButton bkColorButton;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox subFoldersCheckBox;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Button donateButton;
        private System.Windows.Forms.Button visitWebSiteButton;
        private System.Windows.Forms.Button techBlogButton;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TrackBar baseFontSize;
        private System.Windows.Forms.CheckBox autoSizeFontCheckbox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button fontButton;
        private System.Windows.Forms.Label fontNameLabel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.ComboBox unitsCombo;
        private System.Windows.Forms.TextBox marginLeftTextBox;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox autoCalcMarginsCheckbox;
        private System.Windows.Forms.TextBox marginBottomTextBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox marginTopTextBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox marginRightTextBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton runButton;
        private System.Windows.Forms.ToolStripButton helpButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button inputFolderButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton resetFormButton;
        private System.Windows.Forms.TrackBar transparencyPercent;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton showPreviewButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripButton refreshButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.TabPage metadataTabPage;
        private System.Windows.Forms.CheckBox setMetaCheckBox;
        private System.Windows.Forms.TextBox authorTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox copyrightTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox commentsTextBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox watermarkTypeCombo;
        private System.Windows.Forms.Button watermarkImageFileButton;
        private System.Windows.Forms.GroupBox imageGroupBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TrackBar imageSizeTrackBar;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label watermarkTextLabel;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage profilesTabPage;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox profileSaveTextBox;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox profileComboBox;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button deleteAllProfButton;
        private System.Windows.Forms.Button delSelectedProfButton;
        private System.Windows.Forms.Button activateLicenseButton;
        private System.Windows.Forms.TabPage messagesTabPage;
        private System.Windows.Forms.DataGridView messagesGridView;
        private System.Windows.Forms.Button checkUpdatesButton;
        private System.Windows.Forms.Label noMessLabel;
        private System.Windows.Forms.Button outputFolderButton;
        private System.Windows.Forms.CheckBox overwriteFilesCheckbox;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox outputFolderText;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button upgradeButton;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox aspectGroupBox;
        private System.Windows.Forms.CheckBox forceAspectCheck;
    }
}
