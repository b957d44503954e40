namespace priromex.ScreenParts {
    partial class frmMain {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mnuMainNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openCaptureDirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualSizeLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureCounterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetCounterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeValueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.captureTimerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMain_Item_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.mnuMainForm = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuMainForm_Item_OpenCaptureDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.setSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetCaptureCounterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureTimerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrCapture = new System.Windows.Forms.Timer(this.components);
            this.mnuMainNotifyIcon.SuspendLayout();
            this.mnuMainForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMainNotifyIcon
            // 
            this.mnuMainNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openCaptureDirToolStripMenuItem,
            this.manualSizeLocationToolStripMenuItem,
            this.captureCounterToolStripMenuItem,
            this.captureTimerToolStripMenuItem1,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem1,
            this.mnuMain_Item_Exit});
            this.mnuMainNotifyIcon.Name = "mnuMain";
            this.mnuMainNotifyIcon.Size = new System.Drawing.Size(201, 158);
            // 
            // openCaptureDirToolStripMenuItem
            // 
            this.openCaptureDirToolStripMenuItem.Image = global::priromex.ScreenParts.Properties.Resources.mnuCapturedirectory;
            this.openCaptureDirToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.openCaptureDirToolStripMenuItem.Name = "openCaptureDirToolStripMenuItem";
            this.openCaptureDirToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.openCaptureDirToolStripMenuItem.Text = "Open Capture Directory";
            this.openCaptureDirToolStripMenuItem.Click += new System.EventHandler(this.openCaptureDirToolStripMenuItem_Click);
            // 
            // manualSizeLocationToolStripMenuItem
            // 
            this.manualSizeLocationToolStripMenuItem.Image = global::priromex.ScreenParts.Properties.Resources.mnuSize;
            this.manualSizeLocationToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.manualSizeLocationToolStripMenuItem.Name = "manualSizeLocationToolStripMenuItem";
            this.manualSizeLocationToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.manualSizeLocationToolStripMenuItem.Text = "Set Size / Location";
            this.manualSizeLocationToolStripMenuItem.Click += new System.EventHandler(this.manualSizeLocationToolStripMenuItem_Click);
            // 
            // captureCounterToolStripMenuItem
            // 
            this.captureCounterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetCounterToolStripMenuItem,
            this.changeValueToolStripMenuItem1});
            this.captureCounterToolStripMenuItem.Image = global::priromex.ScreenParts.Properties.Resources.mnuCaptureCounter;
            this.captureCounterToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.captureCounterToolStripMenuItem.Name = "captureCounterToolStripMenuItem";
            this.captureCounterToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.captureCounterToolStripMenuItem.Text = "Capture Counter";
            // 
            // resetCounterToolStripMenuItem
            // 
            this.resetCounterToolStripMenuItem.Name = "resetCounterToolStripMenuItem";
            this.resetCounterToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.resetCounterToolStripMenuItem.Text = "Reset Counter";
            this.resetCounterToolStripMenuItem.Click += new System.EventHandler(this.resetCounterToolStripMenuItem_Click);
            // 
            // changeValueToolStripMenuItem1
            // 
            this.changeValueToolStripMenuItem1.Name = "changeValueToolStripMenuItem1";
            this.changeValueToolStripMenuItem1.Size = new System.Drawing.Size(155, 22);
            this.changeValueToolStripMenuItem1.Text = "Change Value";
            this.changeValueToolStripMenuItem1.Click += new System.EventHandler(this.changeValueToolStripMenuItem1_Click);
            // 
            // captureTimerToolStripMenuItem1
            // 
            this.captureTimerToolStripMenuItem1.Image = global::priromex.ScreenParts.Properties.Resources.mnuTimer;
            this.captureTimerToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.captureTimerToolStripMenuItem1.Name = "captureTimerToolStripMenuItem1";
            this.captureTimerToolStripMenuItem1.Size = new System.Drawing.Size(200, 22);
            this.captureTimerToolStripMenuItem1.Text = "Capture Timer";
            this.captureTimerToolStripMenuItem1.Click += new System.EventHandler(this.captureTimerToolStripMenuItem1_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Image = global::priromex.ScreenParts.Properties.Resources.mnuSettings;
            this.settingsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Image = global::priromex.ScreenParts.Properties.Resources.mnuHelp;
            this.helpToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(200, 22);
            this.helpToolStripMenuItem1.Text = "Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // mnuMain_Item_Exit
            // 
            this.mnuMain_Item_Exit.Image = global::priromex.ScreenParts.Properties.Resources.mnuExit;
            this.mnuMain_Item_Exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuMain_Item_Exit.Name = "mnuMain_Item_Exit";
            this.mnuMain_Item_Exit.Size = new System.Drawing.Size(200, 22);
            this.mnuMain_Item_Exit.Text = "Quit";
            this.mnuMain_Item_Exit.Click += new System.EventHandler(this.mnuMain_Item_Exit_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.mnuMainNotifyIcon;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "priromex ScreenParts";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // mnuMainForm
            // 
            this.mnuMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMainForm_Item_OpenCaptureDirectory,
            this.setSizeToolStripMenuItem,
            this.resetCaptureCounterToolStripMenuItem,
            this.captureTimerToolStripMenuItem,
            this.settingsToolStripMenuItem1,
            this.helpToolStripMenuItem,
            this.hideToolStripMenuItem});
            this.mnuMainForm.Name = "mnuMainForm";
            this.mnuMainForm.Size = new System.Drawing.Size(201, 158);
            // 
            // mnuMainForm_Item_OpenCaptureDirectory
            // 
            this.mnuMainForm_Item_OpenCaptureDirectory.Image = global::priromex.ScreenParts.Properties.Resources.mnuCapturedirectory;
            this.mnuMainForm_Item_OpenCaptureDirectory.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mnuMainForm_Item_OpenCaptureDirectory.Name = "mnuMainForm_Item_OpenCaptureDirectory";
            this.mnuMainForm_Item_OpenCaptureDirectory.Size = new System.Drawing.Size(200, 22);
            this.mnuMainForm_Item_OpenCaptureDirectory.Text = "Open Capture Directory";
            this.mnuMainForm_Item_OpenCaptureDirectory.Click += new System.EventHandler(this.mnuMainForm_Item_OpenCaptureDirectory_Click);
            // 
            // setSizeToolStripMenuItem
            // 
            this.setSizeToolStripMenuItem.Image = global::priromex.ScreenParts.Properties.Resources.mnuSize;
            this.setSizeToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.setSizeToolStripMenuItem.Name = "setSizeToolStripMenuItem";
            this.setSizeToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.setSizeToolStripMenuItem.Text = "Set Size / Location";
            this.setSizeToolStripMenuItem.Click += new System.EventHandler(this.setSizeToolStripMenuItem_Click);
            // 
            // resetCaptureCounterToolStripMenuItem
            // 
            this.resetCaptureCounterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetToolStripMenuItem,
            this.changeValueToolStripMenuItem});
            this.resetCaptureCounterToolStripMenuItem.Image = global::priromex.ScreenParts.Properties.Resources.mnuCaptureCounter;
            this.resetCaptureCounterToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.resetCaptureCounterToolStripMenuItem.Name = "resetCaptureCounterToolStripMenuItem";
            this.resetCaptureCounterToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.resetCaptureCounterToolStripMenuItem.Text = "Capture Counter";
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            this.resetToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.resetToolStripMenuItem.Text = "Reset Counter";
            this.resetToolStripMenuItem.Click += new System.EventHandler(this.resetToolStripMenuItem_Click);
            // 
            // changeValueToolStripMenuItem
            // 
            this.changeValueToolStripMenuItem.Name = "changeValueToolStripMenuItem";
            this.changeValueToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.changeValueToolStripMenuItem.Text = "Change Value";
            this.changeValueToolStripMenuItem.Click += new System.EventHandler(this.changeValueToolStripMenuItem_Click);
            // 
            // captureTimerToolStripMenuItem
            // 
            this.captureTimerToolStripMenuItem.Image = global::priromex.ScreenParts.Properties.Resources.mnuTimer;
            this.captureTimerToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.captureTimerToolStripMenuItem.Name = "captureTimerToolStripMenuItem";
            this.captureTimerToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.captureTimerToolStripMenuItem.Text = "Capture Timer";
            this.captureTimerToolStripMenuItem.Click += new System.EventHandler(this.captureTimerToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem1
            // 
            this.settingsToolStripMenuItem1.Image = global::priromex.ScreenParts.Properties.Resources.mnuSettings;
            this.settingsToolStripMenuItem1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.settingsToolStripMenuItem1.Name = "settingsToolStripMenuItem1";
            this.settingsToolStripMenuItem1.Size = new System.Drawing.Size(200, 22);
            this.settingsToolStripMenuItem1.Text = "Settings";
            this.settingsToolStripMenuItem1.Click += new System.EventHandler(this.settingsToolStripMenuItem1_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Image = global::priromex.ScreenParts.Properties.Resources.mnuHelp;
            this.helpToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Image = global::priromex.ScreenParts.Properties.Resources.mnuHide;
            this.hideToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);
            // 
            // tmrCapture
            // 
            this.tmrCapture.Interval = 1000;
            this.tmrCapture.Tick += new System.EventHandler(this.tmrCapture_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.ContextMenuStrip = this.mnuMainForm;
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(15, 15);
            this.Name = "frmMain";
            this.Opacity = 0.9;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseUp);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseDoubleClick);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmMain_Paint);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseDown);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseMove);
            this.mnuMainNotifyIcon.ResumeLayout(false);
            this.mnuMainForm.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip mnuMainNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem mnuMain_Item_Exit;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ToolStripMenuItem openCaptureDirToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mnuMainForm;
        private System.Windows.Forms.ToolStripMenuItem mnuMainForm_Item_OpenCaptureDirectory;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureTimerToolStripMenuItem;
        private System.Windows.Forms.Timer tmrCapture;
        private System.Windows.Forms.ToolStripMenuItem setSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualSizeLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureTimerToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem resetCaptureCounterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureCounterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetCounterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeValueToolStripMenuItem1;
    }
}
