namespace priromex.ScreenParts
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// <para>
    /// Form to generate the Settings User Interface
    /// </para>
    /// </summary>
    public class frmSettings : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabCTRLSettings;

        private System.Windows.Forms.TabPage tabSettingsGeneral;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserCaptureDir;
        private System.Windows.Forms.Button btnSettingsOK;
        private System.Windows.Forms.Button btnSettingsCancel;
        private System.Windows.Forms.ColorDialog colorDialogBackgroundColor;
        private System.Windows.Forms.ColorDialog colorDialogForegroundColor;
        private System.Windows.Forms.ColorDialog colorDialogBorderColor;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkStartWithWindows;
        private System.Windows.Forms.GroupBox grpBoxSelectionSettings;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBorderColor;
        private System.Windows.Forms.Label lblForegroundColor;
        private System.Windows.Forms.Label lblBackgroundColor;
        private System.Windows.Forms.Button btnBackgroundColor;
        private System.Windows.Forms.Button btnForegroundColor;
        private System.Windows.Forms.Label lblOpacity;
        private System.Windows.Forms.NumericUpDown numTransparency;
        private System.Windows.Forms.Panel pnlBorderColor;
        private System.Windows.Forms.Panel pnlBackgroundColor;
        private System.Windows.Forms.Label lblForegroundColorExample;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox chkUseCaptureSound;
        private System.Windows.Forms.CheckBox chkHideAfterCapture;
        private System.Windows.Forms.CheckBox chkAlwaysPromptFilename;
        private System.Windows.Forms.Label lblCaptureDirectory;
        private System.Windows.Forms.ComboBox lbxImageFormat;
        private System.Windows.Forms.Label lblImageFormat;
        private System.Windows.Forms.CheckBox chkCaptureToFile;
        private System.Windows.Forms.CheckBox chkCaptureToClipboard;
        private System.Windows.Forms.Button btnCaptureDir;
        private System.Windows.Forms.TextBox tbxCaptureDir;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkCaptureMousePointer;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkCustomNamingTimeAndDate;
        private System.Windows.Forms.TextBox tbxCustomNamingBaseName;
        private System.Windows.Forms.CheckBox chkUseCustomNaming;
        private System.Windows.Forms.CheckBox chkCustomNamingUseSequenceNumber;
        private System.Windows.Forms.CheckBox chkUseGlobalHotkeys;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblHotkeyInfo;

        /// <summary>
        /// Value of GlobalHotkeys when Form was first opened.
        /// </summary>
        private bool USE_HOTKEYS_VALUE_BEFORE_RESTART = false;

        /// <summary>
        /// Set to true when Form has been loaded.
        /// </summary>
        private bool FORMPOPULATED = false;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.tabCTRLSettings = new System.Windows.Forms.TabControl();
            this.tabSettingsGeneral = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblHotkeyInfo = new System.Windows.Forms.Label();
            this.chkUseGlobalHotkeys = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkStartWithWindows = new System.Windows.Forms.CheckBox();
            this.grpBoxSelectionSettings = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBorderColor = new System.Windows.Forms.Button();
            this.lblForegroundColor = new System.Windows.Forms.Label();
            this.lblBackgroundColor = new System.Windows.Forms.Label();
            this.btnBackgroundColor = new System.Windows.Forms.Button();
            this.btnForegroundColor = new System.Windows.Forms.Button();
            this.lblOpacity = new System.Windows.Forms.Label();
            this.numTransparency = new System.Windows.Forms.NumericUpDown();
            this.pnlBorderColor = new System.Windows.Forms.Panel();
            this.pnlBackgroundColor = new System.Windows.Forms.Panel();
            this.lblForegroundColorExample = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkCaptureToClipboard = new System.Windows.Forms.CheckBox();
            this.btnCaptureDir = new System.Windows.Forms.Button();
            this.chkAlwaysPromptFilename = new System.Windows.Forms.CheckBox();
            this.lblImageFormat = new System.Windows.Forms.Label();
            this.lblCaptureDirectory = new System.Windows.Forms.Label();
            this.tbxCaptureDir = new System.Windows.Forms.TextBox();
            this.chkCaptureToFile = new System.Windows.Forms.CheckBox();
            this.lbxImageFormat = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkCaptureMousePointer = new System.Windows.Forms.CheckBox();
            this.chkUseCaptureSound = new System.Windows.Forms.CheckBox();
            this.chkHideAfterCapture = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkCustomNamingTimeAndDate = new System.Windows.Forms.CheckBox();
            this.tbxCustomNamingBaseName = new System.Windows.Forms.TextBox();
            this.chkUseCustomNaming = new System.Windows.Forms.CheckBox();
            this.chkCustomNamingUseSequenceNumber = new System.Windows.Forms.CheckBox();
            this.folderBrowserCaptureDir = new System.Windows.Forms.FolderBrowserDialog();
            this.btnSettingsOK = new System.Windows.Forms.Button();
            this.btnSettingsCancel = new System.Windows.Forms.Button();
            this.colorDialogBackgroundColor = new System.Windows.Forms.ColorDialog();
            this.colorDialogForegroundColor = new System.Windows.Forms.ColorDialog();
            this.colorDialogBorderColor = new System.Windows.Forms.ColorDialog();
            this.tabCTRLSettings.SuspendLayout();
            this.tabSettingsGeneral.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpBoxSelectionSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTransparency)).BeginInit();
            this.pnlBorderColor.SuspendLayout();
            this.pnlBackgroundColor.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabCTRLSettings
            // 
            this.tabCTRLSettings.Controls.Add(this.tabSettingsGeneral);
            this.tabCTRLSettings.Controls.Add(this.tabPage1);
            this.tabCTRLSettings.Location = new System.Drawing.Point(12, 12);
            this.tabCTRLSettings.Name = "tabCTRLSettings";
            this.tabCTRLSettings.SelectedIndex = 0;
            this.tabCTRLSettings.Size = new System.Drawing.Size(364, 425);
            this.tabCTRLSettings.TabIndex = 0;
            // 
            // tabSettingsGeneral
            // 
            this.tabSettingsGeneral.Controls.Add(this.groupBox5);
            this.tabSettingsGeneral.Controls.Add(this.groupBox1);
            this.tabSettingsGeneral.Controls.Add(this.grpBoxSelectionSettings);
            this.tabSettingsGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabSettingsGeneral.Name = "tabSettingsGeneral";
            this.tabSettingsGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettingsGeneral.Size = new System.Drawing.Size(356, 399);
            this.tabSettingsGeneral.TabIndex = 0;
            this.tabSettingsGeneral.Text = "General Settings";
            this.tabSettingsGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblHotkeyInfo);
            this.groupBox5.Controls.Add(this.chkUseGlobalHotkeys);
            this.groupBox5.Location = new System.Drawing.Point(6, 208);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(344, 96);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "HotKeys";
            // 
            // lblHotkeyInfo
            // 
            this.lblHotkeyInfo.AutoSize = true;
            this.lblHotkeyInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHotkeyInfo.ForeColor = System.Drawing.Color.Red;
            this.lblHotkeyInfo.Location = new System.Drawing.Point(23, 52);
            this.lblHotkeyInfo.Name = "lblHotkeyInfo";
            this.lblHotkeyInfo.Size = new System.Drawing.Size(167, 13);
            this.lblHotkeyInfo.TabIndex = 0;
            this.lblHotkeyInfo.Text = "RESTART INFORMATION TEXT";
            this.lblHotkeyInfo.Visible = false;
            // 
            // chkUseGlobalHotkeys
            // 
            this.chkUseGlobalHotkeys.AutoSize = true;
            this.chkUseGlobalHotkeys.Location = new System.Drawing.Point(23, 32);
            this.chkUseGlobalHotkeys.Name = "chkUseGlobalHotkeys";
            this.chkUseGlobalHotkeys.Size = new System.Drawing.Size(209, 17);
            this.chkUseGlobalHotkeys.TabIndex = 7;
            this.chkUseGlobalHotkeys.Text = "Use Global HotKeys (CTRL + ALT + S)";
            this.chkUseGlobalHotkeys.UseVisualStyleBackColor = true;
            this.chkUseGlobalHotkeys.CheckedChanged += new System.EventHandler(this.chkUseGlobalHotkeys_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkStartWithWindows);
            this.groupBox1.Location = new System.Drawing.Point(6, 310);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 83);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Startup";
            // 
            // chkStartWithWindows
            // 
            this.chkStartWithWindows.AutoSize = true;
            this.chkStartWithWindows.Location = new System.Drawing.Point(23, 32);
            this.chkStartWithWindows.Name = "chkStartWithWindows";
            this.chkStartWithWindows.Size = new System.Drawing.Size(120, 17);
            this.chkStartWithWindows.TabIndex = 0;
            this.chkStartWithWindows.Text = "Start With Windows";
            this.chkStartWithWindows.UseVisualStyleBackColor = true;
            // 
            // grpBoxSelectionSettings
            // 
            this.grpBoxSelectionSettings.Controls.Add(this.label1);
            this.grpBoxSelectionSettings.Controls.Add(this.btnBorderColor);
            this.grpBoxSelectionSettings.Controls.Add(this.lblForegroundColor);
            this.grpBoxSelectionSettings.Controls.Add(this.lblBackgroundColor);
            this.grpBoxSelectionSettings.Controls.Add(this.btnBackgroundColor);
            this.grpBoxSelectionSettings.Controls.Add(this.btnForegroundColor);
            this.grpBoxSelectionSettings.Controls.Add(this.lblOpacity);
            this.grpBoxSelectionSettings.Controls.Add(this.numTransparency);
            this.grpBoxSelectionSettings.Controls.Add(this.pnlBorderColor);
            this.grpBoxSelectionSettings.Location = new System.Drawing.Point(6, 6);
            this.grpBoxSelectionSettings.Name = "grpBoxSelectionSettings";
            this.grpBoxSelectionSettings.Size = new System.Drawing.Size(344, 196);
            this.grpBoxSelectionSettings.TabIndex = 6;
            this.grpBoxSelectionSettings.TabStop = false;
            this.grpBoxSelectionSettings.Text = "Selection";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(186, 85);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Border Color";
            // 
            // btnBorderColor
            // 
            this.btnBorderColor.Location = new System.Drawing.Point(257, 80);
            this.btnBorderColor.Name = "btnBorderColor";
            this.btnBorderColor.Size = new System.Drawing.Size(75, 23);
            this.btnBorderColor.TabIndex = 7;
            this.btnBorderColor.Text = "Select";
            this.btnBorderColor.UseVisualStyleBackColor = true;
            this.btnBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
            // 
            // lblForegroundColor
            // 
            this.lblForegroundColor.AutoSize = true;
            this.lblForegroundColor.Location = new System.Drawing.Point(163, 56);
            this.lblForegroundColor.Name = "lblForegroundColor";
            this.lblForegroundColor.Size = new System.Drawing.Size(88, 13);
            this.lblForegroundColor.TabIndex = 6;
            this.lblForegroundColor.Text = "Foreground Color";
            // 
            // lblBackgroundColor
            // 
            this.lblBackgroundColor.AutoSize = true;
            this.lblBackgroundColor.Location = new System.Drawing.Point(159, 27);
            this.lblBackgroundColor.Name = "lblBackgroundColor";
            this.lblBackgroundColor.Size = new System.Drawing.Size(92, 13);
            this.lblBackgroundColor.TabIndex = 6;
            this.lblBackgroundColor.Text = "Background Color";
            // 
            // btnBackgroundColor
            // 
            this.btnBackgroundColor.Location = new System.Drawing.Point(257, 22);
            this.btnBackgroundColor.Name = "btnBackgroundColor";
            this.btnBackgroundColor.Size = new System.Drawing.Size(75, 23);
            this.btnBackgroundColor.TabIndex = 5;
            this.btnBackgroundColor.Text = "Select";
            this.btnBackgroundColor.UseVisualStyleBackColor = true;
            this.btnBackgroundColor.Click += new System.EventHandler(this.btnBackgroundColor_Click);
            // 
            // btnForegroundColor
            // 
            this.btnForegroundColor.Location = new System.Drawing.Point(257, 51);
            this.btnForegroundColor.Name = "btnForegroundColor";
            this.btnForegroundColor.Size = new System.Drawing.Size(75, 23);
            this.btnForegroundColor.TabIndex = 5;
            this.btnForegroundColor.Text = "Select";
            this.btnForegroundColor.UseVisualStyleBackColor = true;
            this.btnForegroundColor.Click += new System.EventHandler(this.btnForegroundColor_Click);
            // 
            // lblOpacity
            // 
            this.lblOpacity.AutoSize = true;
            this.lblOpacity.Location = new System.Drawing.Point(208, 141);
            this.lblOpacity.Name = "lblOpacity";
            this.lblOpacity.Size = new System.Drawing.Size(43, 13);
            this.lblOpacity.TabIndex = 4;
            this.lblOpacity.Text = "Opacity";
            // 
            // numTransparency
            // 
            this.numTransparency.BackColor = System.Drawing.Color.White;
            this.numTransparency.Location = new System.Drawing.Point(257, 139);
            this.numTransparency.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTransparency.Name = "numTransparency";
            this.numTransparency.Size = new System.Drawing.Size(61, 20);
            this.numTransparency.TabIndex = 3;
            this.numTransparency.Value = new decimal(new int[] {
            51,
            0,
            0,
            0});
            // 
            // pnlBorderColor
            // 
            this.pnlBorderColor.Controls.Add(this.pnlBackgroundColor);
            this.pnlBorderColor.Location = new System.Drawing.Point(23, 22);
            this.pnlBorderColor.Name = "pnlBorderColor";
            this.pnlBorderColor.Size = new System.Drawing.Size(106, 106);
            this.pnlBorderColor.TabIndex = 9;
            // 
            // pnlBackgroundColor
            // 
            this.pnlBackgroundColor.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBackgroundColor.Controls.Add(this.lblForegroundColorExample);
            this.pnlBackgroundColor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlBackgroundColor.Location = new System.Drawing.Point(3, 3);
            this.pnlBackgroundColor.Name = "pnlBackgroundColor";
            this.pnlBackgroundColor.Size = new System.Drawing.Size(100, 100);
            this.pnlBackgroundColor.TabIndex = 0;
            // 
            // lblForegroundColorExample
            // 
            this.lblForegroundColorExample.AutoSize = true;
            this.lblForegroundColorExample.Font = new System.Drawing.Font("Lucida Console", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblForegroundColorExample.Location = new System.Drawing.Point(3, 34);
            this.lblForegroundColorExample.Name = "lblForegroundColorExample";
            this.lblForegroundColorExample.Size = new System.Drawing.Size(92, 27);
            this.lblForegroundColorExample.TabIndex = 0;
            this.lblForegroundColorExample.Text = "A B C";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(356, 399);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "Capture Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkCaptureToClipboard);
            this.groupBox2.Controls.Add(this.btnCaptureDir);
            this.groupBox2.Controls.Add(this.chkAlwaysPromptFilename);
            this.groupBox2.Controls.Add(this.lblImageFormat);
            this.groupBox2.Controls.Add(this.lblCaptureDirectory);
            this.groupBox2.Controls.Add(this.tbxCaptureDir);
            this.groupBox2.Controls.Add(this.chkCaptureToFile);
            this.groupBox2.Controls.Add(this.lbxImageFormat);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(344, 166);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Destination";
            // 
            // chkCaptureToClipboard
            // 
            this.chkCaptureToClipboard.AutoSize = true;
            this.chkCaptureToClipboard.Checked = true;
            this.chkCaptureToClipboard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCaptureToClipboard.Location = new System.Drawing.Point(6, 19);
            this.chkCaptureToClipboard.Name = "chkCaptureToClipboard";
            this.chkCaptureToClipboard.Size = new System.Drawing.Size(122, 17);
            this.chkCaptureToClipboard.TabIndex = 5;
            this.chkCaptureToClipboard.Text = "Capture to Clipboard";
            this.chkCaptureToClipboard.UseVisualStyleBackColor = true;
            this.chkCaptureToClipboard.CheckedChanged += new System.EventHandler(this.chkCaptureToClipboard_CheckedChanged);
            // 
            // btnCaptureDir
            // 
            this.btnCaptureDir.Location = new System.Drawing.Point(262, 83);
            this.btnCaptureDir.Name = "btnCaptureDir";
            this.btnCaptureDir.Size = new System.Drawing.Size(75, 23);
            this.btnCaptureDir.TabIndex = 1;
            this.btnCaptureDir.Text = "Browse";
            this.btnCaptureDir.UseVisualStyleBackColor = true;
            this.btnCaptureDir.Click += new System.EventHandler(this.btnCaptureDir_Click);
            // 
            // chkAlwaysPromptFilename
            // 
            this.chkAlwaysPromptFilename.AutoSize = true;
            this.chkAlwaysPromptFilename.Location = new System.Drawing.Point(23, 143);
            this.chkAlwaysPromptFilename.Name = "chkAlwaysPromptFilename";
            this.chkAlwaysPromptFilename.Size = new System.Drawing.Size(155, 17);
            this.chkAlwaysPromptFilename.TabIndex = 7;
            this.chkAlwaysPromptFilename.Text = "Always Prompt for Filename";
            this.chkAlwaysPromptFilename.UseVisualStyleBackColor = true;
            this.chkAlwaysPromptFilename.CheckedChanged += new System.EventHandler(this.chkAlwaysPromptFilename_CheckedChanged);
            // 
            // lblImageFormat
            // 
            this.lblImageFormat.AutoSize = true;
            this.lblImageFormat.Location = new System.Drawing.Point(21, 112);
            this.lblImageFormat.Name = "lblImageFormat";
            this.lblImageFormat.Size = new System.Drawing.Size(71, 13);
            this.lblImageFormat.TabIndex = 1;
            this.lblImageFormat.Text = "Image Format";
            // 
            // lblCaptureDirectory
            // 
            this.lblCaptureDirectory.AutoSize = true;
            this.lblCaptureDirectory.Location = new System.Drawing.Point(21, 67);
            this.lblCaptureDirectory.Name = "lblCaptureDirectory";
            this.lblCaptureDirectory.Size = new System.Drawing.Size(89, 13);
            this.lblCaptureDirectory.TabIndex = 6;
            this.lblCaptureDirectory.Text = "Capture Directory";
            // 
            // tbxCaptureDir
            // 
            this.tbxCaptureDir.BackColor = System.Drawing.Color.White;
            this.tbxCaptureDir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbxCaptureDir.Location = new System.Drawing.Point(23, 83);
            this.tbxCaptureDir.Name = "tbxCaptureDir";
            this.tbxCaptureDir.ReadOnly = true;
            this.tbxCaptureDir.Size = new System.Drawing.Size(233, 20);
            this.tbxCaptureDir.TabIndex = 0;
            this.tbxCaptureDir.Text = "C:\\";
            // 
            // chkCaptureToFile
            // 
            this.chkCaptureToFile.AutoSize = true;
            this.chkCaptureToFile.Location = new System.Drawing.Point(6, 42);
            this.chkCaptureToFile.Name = "chkCaptureToFile";
            this.chkCaptureToFile.Size = new System.Drawing.Size(94, 17);
            this.chkCaptureToFile.TabIndex = 4;
            this.chkCaptureToFile.Text = "Capture to File";
            this.chkCaptureToFile.UseVisualStyleBackColor = true;
            this.chkCaptureToFile.CheckedChanged += new System.EventHandler(this.chkCaptureToFile_CheckedChanged);
            // 
            // lbxImageFormat
            // 
            this.lbxImageFormat.BackColor = System.Drawing.Color.White;
            this.lbxImageFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lbxImageFormat.FormattingEnabled = true;
            this.lbxImageFormat.Items.AddRange(new object[] {
            "Bmp",
            "Emf",
            "Exif",
            "Gif",
            "Jpeg",
            "Png",
            "Tiff",
            "Wmf"});
            this.lbxImageFormat.Location = new System.Drawing.Point(98, 109);
            this.lbxImageFormat.Name = "lbxImageFormat";
            this.lbxImageFormat.Size = new System.Drawing.Size(83, 21);
            this.lbxImageFormat.Sorted = true;
            this.lbxImageFormat.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkCaptureMousePointer);
            this.groupBox3.Controls.Add(this.chkUseCaptureSound);
            this.groupBox3.Controls.Add(this.chkHideAfterCapture);
            this.groupBox3.Location = new System.Drawing.Point(6, 301);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(344, 92);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Misc";
            // 
            // chkCaptureMousePointer
            // 
            this.chkCaptureMousePointer.AutoSize = true;
            this.chkCaptureMousePointer.Location = new System.Drawing.Point(6, 65);
            this.chkCaptureMousePointer.Name = "chkCaptureMousePointer";
            this.chkCaptureMousePointer.Size = new System.Drawing.Size(134, 17);
            this.chkCaptureMousePointer.TabIndex = 9;
            this.chkCaptureMousePointer.Text = "Capture Mouse Pointer";
            this.chkCaptureMousePointer.UseVisualStyleBackColor = true;
            // 
            // chkUseCaptureSound
            // 
            this.chkUseCaptureSound.AutoSize = true;
            this.chkUseCaptureSound.Location = new System.Drawing.Point(6, 42);
            this.chkUseCaptureSound.Name = "chkUseCaptureSound";
            this.chkUseCaptureSound.Size = new System.Drawing.Size(119, 17);
            this.chkUseCaptureSound.TabIndex = 9;
            this.chkUseCaptureSound.Text = "Use Capture Sound";
            this.chkUseCaptureSound.UseVisualStyleBackColor = true;
            // 
            // chkHideAfterCapture
            // 
            this.chkHideAfterCapture.AutoSize = true;
            this.chkHideAfterCapture.Location = new System.Drawing.Point(6, 19);
            this.chkHideAfterCapture.Name = "chkHideAfterCapture";
            this.chkHideAfterCapture.Size = new System.Drawing.Size(135, 17);
            this.chkHideAfterCapture.TabIndex = 8;
            this.chkHideAfterCapture.Text = "Hide form after Capture";
            this.chkHideAfterCapture.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.chkCustomNamingTimeAndDate);
            this.groupBox4.Controls.Add(this.tbxCustomNamingBaseName);
            this.groupBox4.Controls.Add(this.chkUseCustomNaming);
            this.groupBox4.Controls.Add(this.chkCustomNamingUseSequenceNumber);
            this.groupBox4.Location = new System.Drawing.Point(6, 178);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(344, 117);
            this.groupBox4.TabIndex = 17;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Custom file Naming";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Base Name";
            // 
            // chkCustomNamingTimeAndDate
            // 
            this.chkCustomNamingTimeAndDate.AutoSize = true;
            this.chkCustomNamingTimeAndDate.Enabled = false;
            this.chkCustomNamingTimeAndDate.Location = new System.Drawing.Point(24, 91);
            this.chkCustomNamingTimeAndDate.Name = "chkCustomNamingTimeAndDate";
            this.chkCustomNamingTimeAndDate.Size = new System.Drawing.Size(118, 17);
            this.chkCustomNamingTimeAndDate.TabIndex = 14;
            this.chkCustomNamingTimeAndDate.Text = "Add Time and Date";
            this.chkCustomNamingTimeAndDate.UseVisualStyleBackColor = true;
            // 
            // tbxCustomNamingBaseName
            // 
            this.tbxCustomNamingBaseName.BackColor = System.Drawing.Color.White;
            this.tbxCustomNamingBaseName.Enabled = false;
            this.tbxCustomNamingBaseName.Location = new System.Drawing.Point(89, 42);
            this.tbxCustomNamingBaseName.Name = "tbxCustomNamingBaseName";
            this.tbxCustomNamingBaseName.Size = new System.Drawing.Size(237, 20);
            this.tbxCustomNamingBaseName.TabIndex = 15;
            this.tbxCustomNamingBaseName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbxCustomNamingBaseName_KeyUp);
            // 
            // chkUseCustomNaming
            // 
            this.chkUseCustomNaming.AutoSize = true;
            this.chkUseCustomNaming.Location = new System.Drawing.Point(6, 19);
            this.chkUseCustomNaming.Name = "chkUseCustomNaming";
            this.chkUseCustomNaming.Size = new System.Drawing.Size(122, 17);
            this.chkUseCustomNaming.TabIndex = 12;
            this.chkUseCustomNaming.Text = "Use Custom Naming";
            this.chkUseCustomNaming.UseVisualStyleBackColor = true;
            this.chkUseCustomNaming.CheckedChanged += new System.EventHandler(this.chkUseCustomNaming_CheckedChanged);
            // 
            // chkCustomNamingUseSequenceNumber
            // 
            this.chkCustomNamingUseSequenceNumber.AutoSize = true;
            this.chkCustomNamingUseSequenceNumber.Enabled = false;
            this.chkCustomNamingUseSequenceNumber.Location = new System.Drawing.Point(24, 68);
            this.chkCustomNamingUseSequenceNumber.Name = "chkCustomNamingUseSequenceNumber";
            this.chkCustomNamingUseSequenceNumber.Size = new System.Drawing.Size(177, 17);
            this.chkCustomNamingUseSequenceNumber.TabIndex = 13;
            this.chkCustomNamingUseSequenceNumber.Text = "Add Capture Sequence Number";
            this.chkCustomNamingUseSequenceNumber.UseVisualStyleBackColor = true;
            // 
            // folderBrowserCaptureDir
            // 
            this.folderBrowserCaptureDir.RootFolder = System.Environment.SpecialFolder.MyComputer;
            // 
            // btnSettingsOK
            // 
            this.btnSettingsOK.Location = new System.Drawing.Point(219, 443);
            this.btnSettingsOK.Name = "btnSettingsOK";
            this.btnSettingsOK.Size = new System.Drawing.Size(75, 23);
            this.btnSettingsOK.TabIndex = 1;
            this.btnSettingsOK.Text = "OK";
            this.btnSettingsOK.UseVisualStyleBackColor = true;
            this.btnSettingsOK.Click += new System.EventHandler(this.btnSettingsOK_Click);
            // 
            // btnSettingsCancel
            // 
            this.btnSettingsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSettingsCancel.Location = new System.Drawing.Point(300, 443);
            this.btnSettingsCancel.Name = "btnSettingsCancel";
            this.btnSettingsCancel.Size = new System.Drawing.Size(75, 23);
            this.btnSettingsCancel.TabIndex = 2;
            this.btnSettingsCancel.Text = "Cancel";
            this.btnSettingsCancel.UseVisualStyleBackColor = true;
            this.btnSettingsCancel.Click += new System.EventHandler(this.btnSettingsCancel_Click);
            // 
            // colorDialogBackgroundColor
            // 
            this.colorDialogBackgroundColor.AnyColor = true;
            this.colorDialogBackgroundColor.FullOpen = true;
            this.colorDialogBackgroundColor.SolidColorOnly = true;
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnSettingsOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnSettingsCancel;
            this.ClientSize = new System.Drawing.Size(387, 478);
            this.Controls.Add(this.btnSettingsCancel);
            this.Controls.Add(this.btnSettingsOK);
            this.Controls.Add(this.tabCTRLSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmSettings";
            this.Text = "Settings - priromex ScreenParts";
            this.TopMost = true;
            this.tabCTRLSettings.ResumeLayout(false);
            this.tabSettingsGeneral.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpBoxSelectionSettings.ResumeLayout(false);
            this.grpBoxSelectionSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTransparency)).EndInit();
            this.pnlBorderColor.ResumeLayout(false);
            this.pnlBackgroundColor.ResumeLayout(false);
            this.pnlBackgroundColor.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// <para>
        /// Constructor
        /// </para>
        /// </summary>
        public frmSettings()
        {
            InitializeComponent();

            lblHotkeyInfo.Text = "The Application needs to be restarted" + System.Environment.NewLine +
                "before this setting will have any effect.";

            PopulateForm();
        }

        /// <summary>
        /// <para>
        /// Populate the Form with values from the <see cref="ConfigHelper"/> class.<br></br>
        /// Also calls methods that need to be run once on Startup.
        /// <list type="bullet">
        /// <item>
        /// <description><see cref="CheckRestartRequirements"/></description></item>
        /// <item>
        /// <description><see cref="CheckCaptureToFileSettings"/></description></item>
        /// <item>
        /// <description><see cref="CheckCustomNamingSettings"/></description></item>
        /// </list>
        /// </para>
        /// </summary>
        private void PopulateForm()
        {
            try
            {
                // populate the form
                chkCaptureMousePointer.Checked = Convert.ToBoolean(ConfigHelper.ReadValue("CAPTUREMOUSEPOINTER"));
                chkCaptureToClipboard.Checked = Convert.ToBoolean(ConfigHelper.ReadValue("CAPTURETOCLIPBOARD"));
                chkCaptureToFile.Checked = Convert.ToBoolean(ConfigHelper.ReadValue("CAPTURETOFILE"));
                chkAlwaysPromptFilename.Checked = Convert.ToBoolean(ConfigHelper.ReadValue("ALWAYSPROMPTFORFILENAME"));
                chkUseCaptureSound.Checked = Convert.ToBoolean(ConfigHelper.ReadValue("USECAPTURESOUND"));
                chkHideAfterCapture.Checked = Convert.ToBoolean(ConfigHelper.ReadValue("HIDEAFTERCAPTURE"));
                chkStartWithWindows.Checked = Convert.ToBoolean(ConfigHelper.ReadValue("STARTWITHWINDOWS"));
                chkUseGlobalHotkeys.Checked = Convert.ToBoolean(ConfigHelper.ReadValue("USEGLOBALHOTKEYS"));

                tbxCaptureDir.Text = ConfigHelper.ReadValue("OUTPUTDIRECTORY");
                lbxImageFormat.SelectedItem = ConfigHelper.ReadValue("OUTPUTFORMAT");

                chkUseCustomNaming.Checked = Convert.ToBoolean(ConfigHelper.ReadValue("USECUSTOMNAMING"));
                tbxCustomNamingBaseName.Text = ConfigHelper.ReadValue("BASEFILENAME");
                chkCustomNamingUseSequenceNumber.Checked = Convert.ToBoolean(ConfigHelper.ReadValue("ADDCAPTURENUMBER"));
                chkCustomNamingTimeAndDate.Checked = Convert.ToBoolean(ConfigHelper.ReadValue("ADDTIMEDATE"));

                pnlBackgroundColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(ConfigHelper.ReadValue("BACKGROUNDCOLOR")));
                pnlBorderColor.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(ConfigHelper.ReadValue("BORDERCOLOR")));
                lblForegroundColorExample.ForeColor = System.Drawing.Color.FromArgb(Convert.ToInt32(ConfigHelper.ReadValue("FOREGROUNDCOLOR")));
                numTransparency.Value = Convert.ToDecimal(ConfigHelper.ReadValue("OPACITY"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("There was an Error loading values from the Config File!" + System.Environment.NewLine +
                    System.Environment.NewLine + ex.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            FORMPOPULATED = true;

            CheckRestartRequirements();
            CheckCaptureToFileSettings();
            CheckCustomNamingSettings();
        }

        /// <summary>
        /// <para>
        /// Checks dependent settings
        /// </para>
        /// </summary>
        private void CheckCaptureToFileSettings()
        {
            if (chkCaptureToFile.Checked)
            {
                tbxCaptureDir.Enabled = true;
                lbxImageFormat.Enabled = true;
                btnCaptureDir.Enabled = true;
                chkAlwaysPromptFilename.Enabled = true;
            }
            else
            {
                chkUseCustomNaming.Checked = false;
                chkAlwaysPromptFilename.Enabled = false;
                tbxCaptureDir.Enabled = false;
                lbxImageFormat.Enabled = false;
                btnCaptureDir.Enabled = false;
            }
        }

        /// <summary>
        /// <para>
        /// Checks dependent settings
        /// </para>
        /// </summary>
        private void CheckCustomNamingSettings()
        {
            if (chkUseCustomNaming.Checked)
            {
                chkCustomNamingTimeAndDate.Enabled = true;
                chkCustomNamingUseSequenceNumber.Enabled = true;
                tbxCustomNamingBaseName.Enabled = true;

                chkCaptureToFile.Checked = true;
                chkAlwaysPromptFilename.Checked = false;
                chkAlwaysPromptFilename.Enabled = false;
            }
            else
            {
                chkCustomNamingTimeAndDate.Enabled = false;
                chkCustomNamingUseSequenceNumber.Enabled = false;
                tbxCustomNamingBaseName.Enabled = false;
                chkAlwaysPromptFilename.Enabled = chkCaptureToFile.Checked;
            }
        }

        /// <summary>
        /// <para>
        /// Folder Browser Dialog
        /// </para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCaptureDir_Click(object sender, EventArgs e)
        {
            DialogResult result = folderBrowserCaptureDir.ShowDialog();
            if (result == DialogResult.OK)
            {
                tbxCaptureDir.Text = folderBrowserCaptureDir.SelectedPath;
            }
        }

        /// <summary>
        /// <para>
        /// Color Dialog
        /// </para>
        /// </summary>
        /// <param name="sender">The object that send the Event.</param>
        /// <param name="e">The event as <see cref="EventArgs"/></param>
        private void btnBackgroundColor_Click(object sender, EventArgs e)
        {
            if (colorDialogBackgroundColor.ShowDialog() == DialogResult.OK)
                pnlBackgroundColor.BackColor = System.Drawing.Color.FromArgb(colorDialogBackgroundColor.Color.ToArgb());
        }

        /// <summary>
        /// <para>
        /// Color Dialog
        /// </para>
        /// </summary>
        /// <param name="sender">The object that send the Event.</param>
        /// <param name="e">The event as <see cref="EventArgs"/></param>
        private void btnForegroundColor_Click(object sender, EventArgs e)
        {
            if (colorDialogForegroundColor.ShowDialog() == DialogResult.OK)
                lblForegroundColorExample.ForeColor = System.Drawing.Color.FromArgb(colorDialogForegroundColor.Color.ToArgb());
        }

        /// <summary>
        /// <para>
        /// Color Dialog
        /// </para>
        /// </summary>
        /// <param name="sender">The object that send the Event.</param>
        /// <param name="e">The event as <see cref="EventArgs"/></param>
        private void btnBorderColor_Click(object sender, EventArgs e)
        {
            if (colorDialogBorderColor.ShowDialog() == DialogResult.OK)
                pnlBorderColor.BackColor = System.Drawing.Color.FromArgb(colorDialogBorderColor.Color.ToArgb());
        }

        /// <summary>
        /// <para>
        /// Cancel button / Close derived Form
        /// </para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSettingsCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// <para>
        /// Verify that one of the two main destinations for capturing is checked
        /// </para>
        /// </summary>
        private void CheckCaptureDestination()
        {
            if (!chkCaptureToClipboard.Checked && !chkCaptureToFile.Checked)
                MessageBox.Show("You have not selected any Capture destination!" + System.Environment.NewLine +
                    "Without a Capture destination, this program will not function as intended.", "HINT!", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// <para>
        /// Checks the Textbox for inalid input
        /// </para>
        /// </summary>
        private void VerifyTextboxCharacters()
        {
            tbxCustomNamingBaseName.Text = CleanInput(tbxCustomNamingBaseName.Text);
        }

        /// <summary>
        /// <para>
        /// Cleans illegal filenames/characters from input
        /// </para>
        /// </summary>
        /// <param name="INPUTSTRING">The Input string to be cleaned</param>
        /// <returns>Cleaned input string</returns>
        private string CleanInput(string INPUTSTRING)
        {
            string output = System.Text.RegularExpressions.Regex.Replace(INPUTSTRING, @"[\""\\/:*?<>|]", "");

            if (INPUTSTRING.Length != output.Length)
                System.Media.SystemSounds.Asterisk.Play();

            return output;
        }

        /// <summary>
        /// <para>
        /// Checks restart requirements
        /// </para>
        /// </summary>
        private void CheckRestartRequirements()
        {
            if (GlobalVariables.SP_REQUIRERESTART == false)
                USE_HOTKEYS_VALUE_BEFORE_RESTART = Convert.ToBoolean(ConfigHelper.ReadValue("USEGLOBALHOTKEYS"));

            if (GlobalVariables.SP_REQUIRERESTART && GlobalVariables.SP_RESTARTED == false)
                lblHotkeyInfo.Visible = true;
        }

        /// <summary>
        /// <para>
        /// Called when the OK button is pressed<br></br>
        /// Writes configuration values through <see cref="ConfigHelper"/>.<br></br>
        /// Also clears configuration from memory in <see cref="ConfigHelper"/> so it will be forced to read it again
        /// </para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSettingsOK_Click(object sender, EventArgs e)
        {
            if (chkUseCustomNaming.Checked)
            {
                VerifyTextboxCharacters();
                if (tbxCustomNamingBaseName.Text.Length < 1)
                    tbxCustomNamingBaseName.Text = "ScreenPart";
            }

            try
            {
                // write form back to file
                ConfigHelper.WriteValue("OUTPUTDIRECTORY", tbxCaptureDir.Text);
                ConfigHelper.WriteValue("CAPTURETOCLIPBOARD", chkCaptureToClipboard.Checked.ToString());
                ConfigHelper.WriteValue("CAPTURETOFILE", chkCaptureToFile.Checked.ToString());
                ConfigHelper.WriteValue("ALWAYSPROMPTFORFILENAME", chkAlwaysPromptFilename.Checked.ToString());

                ConfigHelper.WriteValue("BACKGROUNDCOLOR", pnlBackgroundColor.BackColor.ToArgb().ToString());
                ConfigHelper.WriteValue("FOREGROUNDCOLOR", lblForegroundColorExample.ForeColor.ToArgb().ToString());
                ConfigHelper.WriteValue("BORDERCOLOR", pnlBorderColor.BackColor.ToArgb().ToString());
                ConfigHelper.WriteValue("OPACITY", numTransparency.Value.ToString());

                if (lbxImageFormat.SelectedItem != null)
                {
                    ConfigHelper.WriteValue("OUTPUTFORMAT", lbxImageFormat.SelectedItem.ToString());
                    if (lbxImageFormat.SelectedItem.ToString() == "Bmp")
                        ConfigHelper.WriteValue("OUTPUTSUFFIX", ".bmp");
                    else if (lbxImageFormat.SelectedItem.ToString() == "Emf")
                        ConfigHelper.WriteValue("OUTPUTSUFFIX", ".emf");
                    else if (lbxImageFormat.SelectedItem.ToString() == "Exif")
                        ConfigHelper.WriteValue("OUTPUTSUFFIX", ".xif");
                    else if (lbxImageFormat.SelectedItem.ToString() == "Gif")
                        ConfigHelper.WriteValue("OUTPUTSUFFIX", ".gif");
                    else if (lbxImageFormat.SelectedItem.ToString() == "Jpeg")
                        ConfigHelper.WriteValue("OUTPUTSUFFIX", ".jpg");
                    else if (lbxImageFormat.SelectedItem.ToString() == "Png")
                        ConfigHelper.WriteValue("OUTPUTSUFFIX", ".png");
                    else if (lbxImageFormat.SelectedItem.ToString() == "Tiff")
                        ConfigHelper.WriteValue("OUTPUTSUFFIX", ".tif");
                    else if (lbxImageFormat.SelectedItem.ToString() == "Wmf")
                        ConfigHelper.WriteValue("OUTPUTSUFFIX", ".wmf");
                }

                ConfigHelper.WriteValue("USECUSTOMNAMING", chkUseCustomNaming.Checked.ToString());
                ConfigHelper.WriteValue("BASEFILENAME", tbxCustomNamingBaseName.Text);
                ConfigHelper.WriteValue("ADDCAPTURENUMBER", chkCustomNamingUseSequenceNumber.Checked.ToString());
                ConfigHelper.WriteValue("ADDTIMEDATE", chkCustomNamingTimeAndDate.Checked.ToString());

                ConfigHelper.WriteValue("HIDEAFTERCAPTURE", chkHideAfterCapture.Checked.ToString());
                ConfigHelper.WriteValue("USECAPTURESOUND", chkUseCaptureSound.Checked.ToString());
                ConfigHelper.WriteValue("CAPTUREMOUSEPOINTER", chkCaptureMousePointer.Checked.ToString());

                ConfigHelper.WriteValue("STARTWITHWINDOWS", chkStartWithWindows.Checked.ToString());

                ConfigHelper.WriteValue("USEGLOBALHOTKEYS", chkUseGlobalHotkeys.Checked.ToString());

                string assemblyPath;
                Microsoft.Win32.RegistryKey reg;

                //write to registry
                try
                {
                    assemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);

                    if (chkStartWithWindows.Checked)
                        reg.SetValue("priromex.ScreenParts", "\"" + assemblyPath + "\"");

                    if (chkStartWithWindows.Checked == false && reg.GetValue("priromex.ScreenParts") != null)
                        reg.DeleteValue("priromex.ScreenParts");

                    reg.Flush();
                    reg.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("There was an Error Writing to the Registry." + System.Environment.NewLine +
                        System.Environment.NewLine + ex.Message, "ERROR!", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("There was an Error Writing to the Config File" + System.Environment.NewLine +
                    System.Environment.NewLine + ex.Message, "ERROR!", MessageBoxButtons.OK,
                    MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                try
                {
                    ConfigHelper.ClearConfigFromMemory();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("There was an Error Clearing current Configuration from memory! \n" +
                        "Try Restarting the Application to solve this problem." +
                        System.Environment.NewLine + System.Environment.NewLine + ex.Message, "ERROR!", MessageBoxButtons.OK,
                        MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                finally
                {
                    this.DialogResult = DialogResult.OK;
                    GC.Collect();
                    this.Close();
                }
            }
        }

        /// <summary>
        /// <para>
        /// Checks dependent settings
        /// </para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCaptureToFile_CheckedChanged(object sender, EventArgs e)
        {
            CheckCaptureToFileSettings();
            CheckCaptureDestination();
        }

        /// <summary>
        /// <para>
        /// Checks dependent settings
        /// </para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCaptureToClipboard_CheckedChanged(object sender, EventArgs e)
        {
            CheckCaptureDestination();
        }

        /// <summary>
        /// <para>
        /// Checks dependent settings
        /// </para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUseCustomNaming_CheckedChanged(object sender, EventArgs e)
        {
            CheckCustomNamingSettings();
        }

        /// <summary>
        /// <para>
        /// Verify that Custom Basename doesent start with a space and holds no illegal characters
        /// </para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbxCustomNamingBaseName_KeyUp(object sender, KeyEventArgs e)
        {
            if (tbxCustomNamingBaseName.Text.StartsWith(" "))
                tbxCustomNamingBaseName.Text = tbxCustomNamingBaseName.Text.TrimStart();

            string beforeText = tbxCustomNamingBaseName.Text;
            VerifyTextboxCharacters();
            string afterText = tbxCustomNamingBaseName.Text;

            // check the length of textbox contents
            // to prevent the cursor/keypointer from changing postion
            // in the underlying textbox when using several special characters
            if (beforeText.Length != afterText.Length)
                tbxCustomNamingBaseName.SelectionStart = afterText.Length;
        }

        /// <summary>
        /// <para>
        /// Checks dependent settings
        /// </para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAlwaysPromptFilename_CheckedChanged(object sender, EventArgs e)
        {
            CheckCustomNamingSettings();
        }

        /// <summary>
        /// <para>
        /// Handles the CheckedChanged Event.<br></br>
        /// Checks restart requirements
        /// </para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUseGlobalHotkeys_CheckedChanged(object sender, EventArgs e)
        {
            if (FORMPOPULATED)
            {
                if (GlobalVariables.SP_REQUIRERESTART)
                {
                    GlobalVariables.SP_REQUIRERESTART = false;
                    lblHotkeyInfo.Visible = false;
                }
                else
                {
                    GlobalVariables.SP_REQUIRERESTART = true;
                    lblHotkeyInfo.Visible = true;
                }
            }
        }
    }
}
