/*
 * Shows a borderless, topmost, semi-transparent frame that the user places over part of the screen
 * and then captures. CaptureWithExternalAPI copies every monitor into one virtual-screen bitmap,
 * and CaptureSelection crops it to the frame and sends it to a file, the clipboard or both, as set
 * by values read through ConfigHelper. Paint lays out a three-by-three grid of edge, corner and
 * middle zones, and the mouse handlers use the latest layout to move or resize the frame;
 * keyboard, wheel, menu and tray-icon commands work alongside them. The size dialogs, the capture
 * counter and the countdown pass values to and from other windows through GlobalVariables fields,
 * and the countdown timer redraws a digit each second before it captures. A global hotkey is
 * registered on load and removed on close, with its atom ID kept in pInvokeHelper.hotkeyID.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Reflection;
using System.Configuration;
using System.Media;
using System.Windows.Forms;

namespace priromex.ScreenParts {
    public partial class frmMain : Form {
        #region Declarations
        /// <summary>
        /// Thickness in pixels of the edge and corner zones R1 to R9 that Paint lays out; these
        /// zones decide whether a left press resizes the frame or moves it.
        /// </summary>
        private int VIRTUALBORDER = 5; //Virtual border size in pixels
        private bool SHOWVIRTUALBORDERS = true; //Virtual border visible or not

        /// <summary>
        /// Both are taken from the last save dialog that returned OK and fed back into the next
        /// one; they start as null, so the first dialog opens with no suggested name or folder.
        /// </summary>
        string  LASTFILENAME;
        string  LASTDIRECTORY;
        /// <summary>
        /// Capture counter shown in the frame and used in file names. CaptureSelection raises it by
        /// one per attempt and refuses to run once it reaches 999, and the counter dialogs set or
        /// reset it.
        /// </summary>
        public  int CAPTURENUMBER;
        /// <summary>
        /// Static slots shared by the capture and countdown code: BMP holds the image made by the
        /// latest capture, and GFX holds the window graphics the countdown draws its digit with.
        /// </summary>
        static  Bitmap BMP;
        static  Graphics GFX;

        /// <summary>
        /// Kept so that a second request can find an open instance through CheckIfOpen; both stay
        /// null until first shown.
        /// </summary>
        frmSettings _frmSettings;
        frmHelp _frmHelp;

        #region Forms Size/Location...
        /// <summary>
        /// Top-left of the frame relative to the virtual screen origin, set by
        /// CaptureWithExternalAPI so the crop rectangle lines up with the full-desktop bitmap.
        /// Example: a frame at screen (100, 50) with the virtual screen starting at (-1920, 0)
        /// gives (2020, 50).
        /// </summary>
        public int FORM_VIRTUAL_X;
        public int FORM_VIRTUAL_Y;
        Rectangle VIRTUALFORM;
        /// <summary>
        /// Cursor position at capture time, in the same virtual-screen coordinates, used to paint
        /// the pointer onto the bitmap.
        /// </summary>
        Point MOUSEPOSWHENCAPTURE;

        /// <summary>
        /// Both are screen points. Each mouse move applies their difference to the bounds and then
        /// moves the start up to the destination, so the change is applied step by step.
        /// </summary>
        Point RESIZESTART;
        Point RESIZEDESTINATION;
        /// <summary>
        /// Client point of the mouse. While no button is held it tracks the hover position used for
        /// cursor shapes and hit tests; after a press in the middle zone it holds the grab offset
        /// used for moving.
        /// </summary>
        Point MOUSEPOS;
        /// <summary>
        /// R0 is a snapshot of Bounds taken on each mouse move. R1 to R9 form a three-by-three grid
        /// over the client area, read left to right and top to bottom: corners R1, R3, R7, R9,
        /// edges R2, R4, R6, R8 and the middle R5.
        /// </summary>
        Rectangle R0;
        Rectangle R1;
        Rectangle R2;
        Rectangle R3;
        Rectangle R4;
        Rectangle R5;
        Rectangle R6;
        Rectangle R7;
        Rectangle R8;
        Rectangle R9;

        /// <summary>
        /// Limits enforced by frmMain_Resize, which clamps each dimension back into range after any
        /// size change.
        /// </summary>
        private int MINHEIGHT = 16;
        private int MAXHEIGHT = 999999999;
        private int MINWIDTH = 16;
        private int MAXWIDTH = 999999999;

        /// <summary>
        /// Drag state set by frmMain_MouseDown, read by frmMain_MouseMove and cleared all together
        /// by frmMain_MouseUp; ISRESIZING marks that one of the edge or corner flags is set.
        /// </summary>
        private bool ISMOVING = false;
        private bool ISRESIZING = false;
        private bool ISRESIZINGLEFT = false;
        private bool ISRESIZINGRIGHT = false;
        private bool ISRESIZINGTOP = false;
        private bool ISRESIZINGBOTTOM = false;
        private bool ISRESIZINGTOPRIGHT = false;
        private bool ISRESIZINGTOPLEFT = false;
        private bool ISRESIZINGBOTTOMRIGHT = false;
        private bool ISRESIZINGBOTTOMLEFT = false;
        #endregion
        #endregion Declarations

        #region Main Code
        /// <summary>
        /// InitializeComponent must run first because it creates the menus, timer and notify icon.
        /// The output directory setting is filled in before anything reads it, and the wheel
        /// handler is attached here in code.
        /// </summary>
        public frmMain() {
            InitializeComponent();

            CheckCaptureDirectory();
            ShowApplication();

            MouseWheel += new MouseEventHandler(frmMain_MouseWheelEventHandler);
        }

        #region Methods
        /// <summary>
        /// Creates a GDI bitmap the size of the virtual screen. For each screen it selects that
        /// bitmap into a memory DC and blits the monitor's area from the desktop window DC to the
        /// matching offset. It then wraps the result as a Bitmap and deletes the GDI handle. The
        /// cursor and frame positions are recorded in the same coordinates for CaptureSelection.
        /// </summary>
        public Bitmap CaptureWithExternalAPI() {
            //Get Mouse position when capturing
            MOUSEPOSWHENCAPTURE = new Point(
                Cursor.Position.X - SystemInformation.VirtualScreen.X,
                Cursor.Position.Y - SystemInformation.VirtualScreen.Y
                );

            // Initialize the Bitmap Size
            Screen[] sc;
            // Screens are enumerated so that each monitor is copied separately into its own place
            // in the bitmap.
            sc = System.Windows.Forms.Screen.AllScreens;

            // Create a bitmap of the appropriate size to receive the full-screen screenshot.
            IntPtr hDesk = pInvokeHelper.GetDC(pInvokeHelper.GetDesktopWindow());
            // The bitmap spans the whole virtual screen, covering all monitors and any gaps
            // between them. The desktop DC is released right after, since only its format was
            // needed.
            IntPtr hSrce = pInvokeHelper.CreateCompatibleBitmap(hDesk, SystemInformation.VirtualScreen.Width, SystemInformation.VirtualScreen.Height);
            pInvokeHelper.ReleaseDC(pInvokeHelper.GetDesktopWindow(), hDesk);

            // hdcDest is the desktop window DC to read from and hdcTemp is a memory DC holding
            // hSrce; both are made fresh for each screen and released at the end of the iteration.
            foreach (Screen screen in sc) {
                // Copy from the screen to the bitmap using the Windows API.
                IntPtr hdcDest = pInvokeHelper.GetWindowDC(pInvokeHelper.GetDesktopWindow());
                IntPtr hdcTemp = pInvokeHelper.CreateCompatibleDC(hdcDest);
                // hOld keeps the memory DC's original bitmap so it can be selected back before the
                // DC is deleted.
                IntPtr hOld = pInvokeHelper.SelectObject(hdcTemp, hSrce);

                // Destination offset inside the bitmap is the screen bounds minus the
                // virtual-screen origin. Example: with the virtual screen starting at (-1920, 0),
                // a monitor at (-1920, 0) lands at (0, 0) and the primary monitor at (0, 0) lands
                // at (1920, 0).
                int x1 = screen.Bounds.X - SystemInformation.VirtualScreen.X;
                int y1 = screen.Bounds.Y - SystemInformation.VirtualScreen.Y;
                // SRCCOPY | CAPTUREBLT   Copy source rectangle into destination rectangle.
                try {
                    pInvokeHelper.BitBlt(hdcTemp, x1, y1, screen.Bounds.Width, screen.Bounds.Height, hdcDest, screen.Bounds.X, screen.Bounds.Y, 0x40CC0020);
                }
                catch (Exception ex) {
                    // A failure is reported and the loop carries on with the next screen, so a
                    // bitmap is still returned with whatever was copied.
                    System.Windows.Forms.MessageBox.Show("There was an Error when Capturing the Screen(s)!" + Environment.NewLine + Environment.NewLine + ex.Message, "ERROR!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

                // Release things
                pInvokeHelper.ReleaseDC(pInvokeHelper.GetDesktopWindow(), hdcDest);
                // Restoring the old bitmap before DeleteDC leaves hSrce deselected, so it can then
                // be turned into a Bitmap and deleted.
                pInvokeHelper.SelectObject(hdcTemp, hOld);
                pInvokeHelper.DeleteDC(hdcTemp);
            }

            // The managed Bitmap is created first, and only then is the GDI handle deleted.
            Bitmap bitmap = Image.FromHbitmap(hSrce);
            pInvokeHelper.DeleteObject(hSrce);

            //Set Form Virtual
            FORM_VIRTUAL_X = Bounds.X - SystemInformation.VirtualScreen.X;
            // Frame position in virtual-screen coordinates, the same space as the bitmap, read by
            // CaptureSelection to build its crop rectangle.
            FORM_VIRTUAL_Y = Bounds.Y - SystemInformation.VirtualScreen.Y;

            GC.Collect();
            Application.DoEvents();

            // Return the bitmap.
            return bitmap;
        }

        /// <summary>
        /// Runs one capture. It checks and raises the counter, waits DELAY seconds, hides the frame
        /// and grabs all screens. It then draws the pointer if set, crops to the frame when CROPPED
        /// is true, and writes to a file, the clipboard or both as config says. Finally it shows
        /// the frame again unless HIDEAFTERCAPTURE is set. Enter, Ctrl+Enter, double-click and the
        /// countdown all call it with DELAY 0.
        /// </summary>
        private void CaptureSelection(int DELAY, bool CROPPED) {
            // File names pad the counter to three digits, so 999 is the last value allowed; at 999
            // nothing is captured and the counter is left as it is.
            if (CAPTURENUMBER >= 999) {
                //Capture number limit reached!
                System.Windows.Forms.MessageBox.Show("You have reached the limit (999) of the Capture Counter." + Environment.NewLine + "Please Reset or Modify the value of the Capture Counter!", "WARNING!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }

            #region Setting up and Hiding...
            // The counter rises before the capture, so a capture that later fails or is cancelled
            // still uses up a number.
            CAPTURENUMBER++;
            //Sleep for x seconds
            if (DELAY > 0) {
                // Thread.Sleep blocks the UI thread for the whole delay; DELAY 2 waits 2000 ms
                // with the frame still visible.
                Thread.Sleep(DELAY * 1000);
            }
            // Hiding comes before the grab so the frame itself is left out of the image.
            Hide();

            //Play Capture Sound effect
            if (Convert.ToBoolean(ConfigHelper.ReadValue("USECAPTURESOUND"))) {
                PlayCaptureSound();
            }
            #endregion

            Bitmap BMPRAW;
            BMPRAW = CaptureWithExternalAPI();
            // A null grab stops the method here with the frame still hidden, skipping saving, the
            // clipboard and ShowApplication.
            if (BMPRAW == null) {
                System.Windows.Forms.MessageBox.Show("Capture Failed! [Selection is NULL]", "ERROR!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }

            // The pointer is drawn at the recorded position, shifted up and left by a quarter of
            // its size. A 32 by 32 cursor at (500, 300) is drawn in the rectangle (492, 292, 32,
            // 32).
            if (Convert.ToBoolean(ConfigHelper.ReadValue("CAPTUREMOUSEPOINTER"))) {
                Graphics gfx = Graphics.FromImage(BMPRAW);
                Cursor.Draw(gfx, new System.Drawing.Rectangle(
                    MOUSEPOSWHENCAPTURE.X - Cursor.Size.Width / 4,
                    MOUSEPOSWHENCAPTURE.Y - Cursor.Size.Height / 4,
                    Cursor.Size.Width,
                    Cursor.Size.Height)
                    );
                gfx.Dispose();
            }

            // The crop rectangle is the frame position in bitmap coordinates with the frame's full
            // outer size. Example: a frame at virtual (2020, 50) sized 300 by 200 copies bitmap
            // pixels x 2020 to 2319 and y 50 to 249.
            VIRTUALFORM = new Rectangle(FORM_VIRTUAL_X, FORM_VIRTUAL_Y, Bounds.Width, Bounds.Height);
            if (CROPPED) {
                // CropToSelection disposes its input. The uncropped branch builds a new Bitmap
                // from BMPRAW instead, so in both cases BMP holds an image separate from BMPRAW.
                BMP = CropToSelection(BMPRAW, VIRTUALFORM);
            }
            else {
                BMP = new Bitmap(BMPRAW);
            }
            BMPRAW.Dispose();

            // Resets the shared countdown value once a capture has been taken.
            GlobalVariables.SP_TIMERDELAY = 0;

            // Files are written only when CAPTURETOFILE is true. A missing directory aborts the
            // whole method, so the clipboard step and showing the frame again are skipped as well.
            if (Convert.ToBoolean(ConfigHelper.ReadValue("CAPTURETOFILE"))) {
                if (Directory.Exists(ConfigHelper.ReadValue("OUTPUTDIRECTORY")) == false) {
                    #region CaptureCheckDir
                    MessageBox.Show(
                        "The Directory '" + ConfigHelper.ReadValue("OUTPUTDIRECTORY") + "' does not exist!"
                        + Environment.NewLine
                        + "Choose another directory from the Settings menu or create the directory manually.",
                        "Error Saving to File!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                    #endregion
                }

                // OUTPUTFORMAT picks the encoder by exact, case-sensitive name (Bmp, Emf, Exif,
                // Gif, Jpeg, Png, Tiff, Wmf). OUTPUTSUFFIX is appended exactly as stored, so it
                // needs its leading dot, for example ".png".
                string STRFMT = ConfigHelper.ReadValue("OUTPUTFORMAT");
                string STRSFX = ConfigHelper.ReadValue("OUTPUTSUFFIX");
                string STRDIR = ConfigHelper.ReadValue("OUTPUTDIRECTORY");
                //Check whether a directory separator is missing and add it if necessary
                if (STRDIR.EndsWith(Path.DirectorySeparatorChar.ToString()) == false) {
                    // A folder value without a trailing separator gets one, so STRDIR and FILENAME
                    // can be joined directly.
                    STRDIR += Path.DirectorySeparatorChar;
                }

                //Should you be propted for a filename or not
                bool PROMPT = Convert.ToBoolean(ConfigHelper.ReadValue("ALWAYSPROMPTFORFILENAME"));
                // With prompting on, the user picks the path in a save dialog; otherwise a name is
                // built from config and saved straight into STRDIR.
                if (PROMPT) {
                    SaveFileDialog SAVEDIALOG = new SaveFileDialog();
                    // The filter pairs a display name with a pattern taken straight from config:
                    // OUTPUTFORMAT for the label, "*" + OUTPUTSUFFIX as the pattern and
                    // OUTPUTSUFFIX as the default extension.
                    SAVEDIALOG.Filter = STRFMT + " Image|*" + STRSFX;
                    SAVEDIALOG.AddExtension = true;
                    SAVEDIALOG.DefaultExt = STRSFX;
                    SAVEDIALOG.FileName = LASTFILENAME;
                    SAVEDIALOG.InitialDirectory = LASTDIRECTORY;
                    SAVEDIALOG.SupportMultiDottedExtensions = true;

                    SAVEDIALOG.Title = "Save ScreenPart As...";
                    SAVEDIALOG.OverwritePrompt = true;
                    SAVEDIALOG.ValidateNames = true;

                    DialogResult SAVERESULT = SAVEDIALOG.ShowDialog();
                    // Cancelling, or an empty name, skips saving and leaves LASTFILENAME and
                    // LASTDIRECTORY unchanged.
                    if (SAVERESULT == DialogResult.OK && SAVEDIALOG.FileName != "") {
                        #region Save()
                        try {
                            // A format string other than the eight listed writes no file and shows
                            // no message, in both the prompt and the no-prompt branch.
                            if (STRFMT == "Bmp") {
                                BMP.Save(SAVEDIALOG.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                            }
                            else if (STRFMT == "Emf") {
                                BMP.Save(SAVEDIALOG.FileName, System.Drawing.Imaging.ImageFormat.Emf);
                            }
                            else if (STRFMT == "Exif") {
                                BMP.Save(SAVEDIALOG.FileName, System.Drawing.Imaging.ImageFormat.Exif);
                            }
                            else if (STRFMT == "Gif") {
                                BMP.Save(SAVEDIALOG.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                            }
                            else if (STRFMT == "Jpeg") {
                                BMP.Save(SAVEDIALOG.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            }
                            else if (STRFMT == "Png") {
                                BMP.Save(SAVEDIALOG.FileName, System.Drawing.Imaging.ImageFormat.Png);
                            }
                            else if (STRFMT == "Tiff") {
                                BMP.Save(SAVEDIALOG.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
                            }
                            else if (STRFMT == "Wmf") {
                                BMP.Save(SAVEDIALOG.FileName, System.Drawing.Imaging.ImageFormat.Wmf);
                            }
                        }
                        catch (Exception ex) {
                            System.Windows.Forms.MessageBox.Show("There was an Error Saving the file." + Environment.NewLine + Environment.NewLine + ex.Message, "ERROR!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                        #endregion

                        // The remembered name and folder are updated after OK even when Save
                        // threw, so the next dialog starts from the chosen path.
                        LASTFILENAME = SAVEDIALOG.FileName;
                        LASTDIRECTORY = Path.GetDirectoryName(SAVEDIALOG.FileName);
                    }
                }
                else if (PROMPT == false) {
                    //Get filename to Save As...
                    string FILENAME = "";
                    // A custom name is BASEFILENAME, optionally followed by "_" and the
                    // three-digit counter and then by "_" and a timestamp. Example: base "shot",
                    // counter 7, both options on and suffix ".png" give "shot_007_", then the time
                    // in yyyy-MM-dd_HH.mm.ss form, then ".png".
                    if (Convert.ToBoolean(ConfigHelper.ReadValue("USECUSTOMNAMING"))) {
                        FILENAME = ConfigHelper.ReadValue("BASEFILENAME");

                        if (Convert.ToBoolean(ConfigHelper.ReadValue("ADDCAPTURENUMBER"))) {
                            FILENAME = FILENAME + "_" + CaptureNumberAddZeroes(CAPTURENUMBER);
                        }
                        if (Convert.ToBoolean(ConfigHelper.ReadValue("ADDTIMEDATE"))) {
                            FILENAME = FILENAME + "_" + DateTime.Now.ToString("yyyy-MM-dd_HH.mm.ss");
                        }
                    }
                    else {
                        // Without custom naming, the name depends only on the time to the second,
                        // so two captures within the same second produce the same path.
                        FILENAME = "ScreenPart_" + DateTime.Now.ToString("yyyy-MM-dd_HH.mm.ss");
                    }

                    #region Save()
                    try {
                        if (STRFMT == "Bmp") {
                            // The full path is STRDIR + FILENAME + STRSFX, with no further checks
                            // on the result.
                            BMP.Save(STRDIR + FILENAME + STRSFX, System.Drawing.Imaging.ImageFormat.Bmp);
                        }
                        else if (STRFMT == "Emf") {
                            BMP.Save(STRDIR + FILENAME + STRSFX, System.Drawing.Imaging.ImageFormat.Emf);
                        }
                        else if (STRFMT == "Exif") {
                            BMP.Save(STRDIR + FILENAME + STRSFX, System.Drawing.Imaging.ImageFormat.Exif);
                        }
                        else if (STRFMT == "Gif") {
                            BMP.Save(STRDIR + FILENAME + STRSFX, System.Drawing.Imaging.ImageFormat.Gif);
                        }
                        else if (STRFMT == "Jpeg") {
                            BMP.Save(STRDIR + FILENAME + STRSFX, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }
                        else if (STRFMT == "Png") {
                            BMP.Save(STRDIR + FILENAME + STRSFX, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        else if (STRFMT == "Tiff") {
                            BMP.Save(STRDIR + FILENAME + STRSFX, System.Drawing.Imaging.ImageFormat.Tiff);
                        }
                        else if (STRFMT == "Wmf") {
                            BMP.Save(STRDIR + FILENAME + STRSFX, System.Drawing.Imaging.ImageFormat.Wmf);
                        }
                    }
                    catch (Exception ex) {
                        System.Windows.Forms.MessageBox.Show("There was an Error Saving the file." + Environment.NewLine + Environment.NewLine + ex.Message, "ERROR!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    #endregion
                }
            }

            // The clipboard copy does not depend on file saving, so one capture can go to both, to
            // either or to neither.
            if (Convert.ToBoolean(ConfigHelper.ReadValue("CAPTURETOCLIPBOARD"))) {
                #region CaptureToClipboard()
                try {
                    Clipboard.SetImage(BMP);
                }
                catch (Exception ex) {
                    System.Windows.Forms.MessageBox.Show("There was an Error writing to the Clipboard." + Environment.NewLine + Environment.NewLine + ex.Message, "ERROR!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                #endregion
            }

            // ShowApplication restores the frame that was hidden before the grab; with
            // HIDEAFTERCAPTURE true, the frame stays hidden in the tray.
            if (Convert.ToBoolean(ConfigHelper.ReadValue("HIDEAFTERCAPTURE")) == false) {
                ShowApplication();
            }

            GC.Collect();
        }
        /// <summary>
        /// Returns a new bitmap the size of SELECTION holding that area of BMPRAW, drawn at (0, 0).
        /// It disposes BMPRAW, so callers must not use it afterwards.
        /// </summary>
        public static Bitmap CropToSelection(Bitmap BMPRAW, Rectangle SELECTION) {
            Bitmap CROPSCREEN = new Bitmap(SELECTION.Width, SELECTION.Height);
            Graphics GFX = Graphics.FromImage(CROPSCREEN);

            // This DrawImage overload copies the SELECTION part of the source, in pixel units, to
            // the point (0, 0) of the new bitmap; this copy is what performs the crop.
            GFX.DrawImage(BMPRAW, 0, 0, SELECTION, GraphicsUnit.Pixel);

            GFX.Dispose();
            BMPRAW.Dispose();

            return CROPSCREEN;
        }

        /// <summary>
        /// Called once from the constructor, before the frame is first shown.
        /// </summary>
        private void CheckCaptureDirectory() {
            // An empty setting is replaced by the executable's folder with a trailing separator.
            // The cache is then cleared so later reads pick up the stored value.
            if (ConfigHelper.ReadValue("OUTPUTDIRECTORY") == "") {
                #region CaptureCheckDir
                string CAPTURECHECKDIR = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + Path.DirectorySeparatorChar;
                ConfigHelper.WriteValue("OUTPUTDIRECTORY", CAPTURECHECKDIR);
                ConfigHelper.ClearConfigFromMemory();
                #endregion
            }
        }
        /// <summary>
        /// Plays the embedded capture sound through a SoundPlayer fed from the resource stream.
        /// Play returns without waiting, and a failure is shown in a message box without stopping
        /// the capture.
        /// </summary>
        private void PlayCaptureSound() {
            try {
                SoundPlayer PLAYER = new SoundPlayer();
                PLAYER.Stream = Properties.Resources.sndCapture;
                PLAYER.Play();
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show("There was an Error playing the Capturing Sound effect."
                    + Environment.NewLine + "Try restarting the application or disable the Capturing Sound" +
                    " effect from the settings menu" + Environment.NewLine + Environment.NewLine
                    + "The Error Was: " + Environment.NewLine + ex.Message, "ERROR!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

            }
        }
        /// <summary>
        /// Launches explorer.exe from the WINDIR folder with the configured capture directory as a
        /// quoted argument; a null setting becomes an empty string. Start failures are reported in
        /// a message box.
        /// </summary>
        private void OpenCaptureDirectory() {
            string WINDIR = Environment.GetEnvironmentVariable("WINDIR");
            ProcessStartInfo OPEN = new ProcessStartInfo();
            Process PROCESS = new Process();

            OPEN.FileName = WINDIR + "\\explorer.exe";
            // Trailing backslashes and quotes are stripped, so the path never ends in a backslash
            // right before the closing quote; Windows command-line parsing would read that pair as
            // an escaped quote.
            string CAPTUREDIR = (ConfigHelper.ReadValue("OUTPUTDIRECTORY") ?? "").TrimEnd('\\', '"');
            OPEN.Arguments = "\"" + CAPTUREDIR + "\"";
            PROCESS.StartInfo = OPEN;

            try {
                PROCESS.Start();
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show("There was an Error opening the Capture Directory." + Environment.NewLine + Environment.NewLine + "The Error Was: " + Environment.NewLine + ex.Message, "ERROR!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// Returns true when FORM is the same object as one in Application.OpenForms. A null FORM
        /// matches nothing, so the first call for each child window returns false.
        /// </summary>
        private bool CheckIfOpen(Form FORM) {
            bool ISOPEN = false;
            FormCollection COLLECTION = Application.OpenForms;
            foreach (Form F in COLLECTION) {
                if (F.Equals(FORM)) {
                    ISOPEN = true;
                    break;
                }
            }
            return ISOPEN;
        }
        /// <summary>
        /// Counts processes with this process's name. The list includes the current process, so a
        /// count above one means another copy is running; that case is reported before returning
        /// true.
        /// </summary>
        private bool CheckIfApplicationIsStarted() {
            string CURRENTNAME = Process.GetCurrentProcess().ProcessName;
            Process[] PROCESSES = Process.GetProcessesByName(CURRENTNAME);
            if (PROCESSES.Length > 1) {
                MessageBox.Show("Another Instance of this application is already running!", "Error Starting Application!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reuses an open settings window, or else shows a new one modally. After OK, if
        /// GlobalVariables.SP_REQUIRERESTART is set, the user is asked to restart: Yes sets the
        /// restart flags and restarts, and No leaves the restart pending. The frame is then
        /// repainted, and Paint rereads colours and opacity from config.
        /// </summary>
        private void ShowSettings() {
            if (CheckIfOpen(_frmSettings)) {
                _frmSettings.Activate();
                _frmSettings.WindowState = FormWindowState.Normal;
                _frmSettings.TopMost = true;
            }
            else {
                _frmSettings = new frmSettings();
                _frmSettings.ShowDialog();
                if (_frmSettings.DialogResult == DialogResult.OK) {
                    //Check whether an Application Restart is required
                    if (GlobalVariables.SP_REQUIRERESTART) {
                        DialogResult RESTART = MessageBox.Show("The changes you have made requires the application to be restarted. \nRestart now?", "Application Restart Required...", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (RESTART == DialogResult.Yes) {
                            GlobalVariables.SP_RESTARTED = true;
                            GlobalVariables.SP_REQUIRERESTART = false;
                            try {
                                Application.DoEvents();
                                GC.Collect();
                                // ExitThread runs inside try, so Application.Restart in the
                                // finally block still runs if it throws.
                                Application.ExitThread();
                            }
                            finally {
                                Application.Restart();
                            }
                        }
                        else if (RESTART == DialogResult.No) {
                            GlobalVariables.SP_RESTARTED = false;
                            GlobalVariables.SP_REQUIRERESTART = true;
                        }
                    }
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// Like ShowSettings, but the help window is modeless, so the frame stays usable while it
        /// is open and a second request brings the existing window forward.
        /// </summary>
        private void ShowHelp() {
            if (CheckIfOpen(_frmHelp)) {
                _frmHelp.Activate();
                _frmHelp.WindowState = FormWindowState.Normal;
                _frmHelp.TopMost = true;
            }
            else {
                _frmHelp = new frmHelp();
                _frmHelp.Show();
            }
        }

        /// <summary>
        /// Shows the window, restores it to Normal and activates it; used whenever the frame comes
        /// back from the tray and after a capture.
        /// </summary>
        private void ShowApplication() {
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }
        /// <summary>
        /// Hides only from the Normal or Maximized state; a minimized window is left as it is.
        /// </summary>
        private void HideApplication() {
            if (WindowState == FormWindowState.Normal) {
                Hide();
            }
            if (WindowState == FormWindowState.Maximized) {
                Hide();
            }
        }
        
        /// <summary>
        /// Hides the frame, then shows the tray hint with No as the default button; Yes exits the
        /// application and any other answer brings the frame back.
        /// </summary>
        private void ExitApplicationDialog() {
            HideApplication();
            DialogResult EXIT;
            EXIT = MessageBox.Show(
                "You can minimize the applicateion by pressing the 'ESC' key." + Environment.NewLine +
                Environment.NewLine +
                "This will allow the application to silently run in the notification tray." + Environment.NewLine +
                "When minimized, the application can easely be accessed with the" + Environment.NewLine +
                "'CTRL + ALT + S' HotKey or by clicking on it's icon in the notification tray." + Environment.NewLine +
                Environment.NewLine +
                "- Really Close the application?",
                "HINT!",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button2
                );
            if (EXIT == DialogResult.Yes) {
                //Close the application
                Application.Exit();
            }
            else {
                ShowApplication();
            }
        }

        /// <summary>
        /// Opens the countdown dialog modally. On OK the dialog is disposed and tmrCapture is
        /// started, which drives UpdateTimerText once per second until the capture.
        /// </summary>
        private void CaptureTimer() {
            frmTimer TIMER = new frmTimer();
            TIMER.ShowDialog();
            if (TIMER.DialogResult == DialogResult.OK) {
                TIMER.Dispose();
                StartCaptureTimer();
            }
            else {
                TIMER.Dispose();
            }
        }
        /// <summary>
        /// Sets the counter to 0 and repaints, so the counter in the top-right corner updates.
        /// </summary>
        private void ResetCaptureCounter() {
            CAPTURENUMBER = 0;
            this.Invalidate();
        }
        /// <summary>
        /// Passes the current count to the dialog through GlobalVariables.SP_CAPTURECOUNT and
        /// copies it back only on OK; the dialog is disposed either way.
        /// </summary>
        private void CaptureCounterChangeValue() {
            GlobalVariables.SP_CAPTURECOUNT = CAPTURENUMBER;
            frmChangeCaptureCount CHANGECOUNT = new frmChangeCaptureCount();
            CHANGECOUNT.ShowDialog();
            if (CHANGECOUNT.DialogResult == DialogResult.OK) {
                CAPTURENUMBER = GlobalVariables.SP_CAPTURECOUNT;
                this.Invalidate();
            }
            CHANGECOUNT.Dispose();
        }

        /// <summary>
        /// Pads to at least three digits with the "000" custom format: 7 becomes "007", 42 becomes
        /// "042", and 1000 stays "1000".
        /// </summary>
        private string CaptureNumberAddZeroes(int ORIGINALCAPTURENUMBER) {
            return String.Format("{0:000}", ORIGINALCAPTURENUMBER);
        }

        /// <summary>
        /// Publishes location and size through GlobalVariables for the size dialog. On OK it
        /// applies the values the dialog left there, width and height before location, and the
        /// Resize handler then clamps them to the size limits.
        /// </summary>
        private void SetSize() {
            GlobalVariables.SP_LOCATIONX = Location.X;
            GlobalVariables.SP_LOCATIONY = Location.Y;
            GlobalVariables.SP_SIZEX = this.Width;
            GlobalVariables.SP_SIZEY = this.Height;

            frmSetSize FRMSIZE = new frmSetSize();
            FRMSIZE.ShowDialog();
            if (FRMSIZE.DialogResult == DialogResult.OK) {
                FRMSIZE.Dispose();
                this.Width = GlobalVariables.SP_SIZEX;
                this.Height = GlobalVariables.SP_SIZEY;
                this.Location = new Point(GlobalVariables.SP_LOCATIONX, GlobalVariables.SP_LOCATIONY);
                ShowApplication();
                this.Invalidate();
            }
            else {
                FRMSIZE.Dispose();
            }

        }
        #endregion Methods

        #region Event Handling Methods
        /// <summary>
        /// Each menu has its own copy of every item, so each action has two click handlers that
        /// call the same method.
        /// </summary>
        private void captureTimerToolStripMenuItem_Click(object sender, EventArgs e) {
            CaptureTimer();
        }
        private void captureTimerToolStripMenuItem1_Click(object sender, EventArgs e) {
            CaptureTimer();
        }

        private void manualSizeLocationToolStripMenuItem_Click(object sender, EventArgs e) {
            SetSize();
        }
        private void setSizeToolStripMenuItem_Click(object sender, EventArgs e) {
            SetSize();
        }

        private void mnuMain_Item_Exit_Click(object sender, EventArgs e) {
            ExitApplicationDialog();
        }
        private void notifyIcon_DoubleClick(object sender, EventArgs e) {
            ShowApplication();
        }
        
        private void helpToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowHelp();
        }
        private void helpToolStripMenuItem1_Click(object sender, EventArgs e) {
            ShowHelp();
        }

        private void mnuMainForm_Item_OpenCaptureDirectory_Click(object sender, EventArgs e) {
            OpenCaptureDirectory();
        }

        private void hideToolStripMenuItem_Click(object sender, EventArgs e) {
            HideApplication();
        }
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e) {
            ShowSettings();
        }
        private void settingsToolStripMenuItem1_Click(object sender, EventArgs e) {
            ShowSettings();
        }

        private void openCaptureDirToolStripMenuItem_Click(object sender, EventArgs e) {
            OpenCaptureDirectory();
        }

        private void resetToolStripMenuItem_Click(object sender, EventArgs e) {
            ResetCaptureCounter();
        }
        private void changeValueToolStripMenuItem_Click(object sender, EventArgs e) {
            CaptureCounterChangeValue();
        }

        private void resetCounterToolStripMenuItem_Click(object sender, EventArgs e) {
            ResetCaptureCounter();
        }
        private void changeValueToolStripMenuItem1_Click(object sender, EventArgs e) {
            CaptureCounterChangeValue();
        }

        /// <summary>
        /// KeyData carries the modifier flags, so each case matches one exact combination. Plain
        /// arrows move by 1 pixel, Alt+arrows move by 10, Ctrl+arrows resize by 1 and
        /// Ctrl+Alt+arrows resize by 10; combinations that include Shift match no case.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs KEYPRESS) {
            switch (KEYPRESS.KeyData) {
                //Move Right
                case Keys.Right:
                    Location = new Point(Location.X + 1, Location.Y);
                    break;
                //Move Left
                case Keys.Left:
                    Location = new Point(Location.X - 1, Location.Y);
                    break;
                //Move Up
                case Keys.Up:
                    Location = new Point(Location.X, Location.Y - 1);
                    break;
                //Move Down
                case Keys.Down:
                    Location = new Point(Location.X, Location.Y + 1);
                    break;
                //Move Fast Right
                case Keys.Right | Keys.Alt:
                    Location = new Point(Location.X + 10, Location.Y);
                    break;
                //Move Fast Left
                case Keys.Left | Keys.Alt:
                    Location = new Point(Location.X - 10, Location.Y);
                    break;
                //Move Fast Up
                case Keys.Up | Keys.Alt:
                    Location = new Point(Location.X, Location.Y - 10);
                    break;
                //Move Fast Down
                case Keys.Down | Keys.Alt:
                    Location = new Point(Location.X, Location.Y + 10);
                    break;
                //Resize Wider
                case Keys.Right | Keys.Control:
                    Width = Width + 1;
                    break;
                //Resize Narrower
                case Keys.Left | Keys.Control:
                    Width = Width - 1;
                    break;
                //Resize Shorter
                case Keys.Up | Keys.Control:
                    Height = Height - 1;
                    break;
                //Resize Taller
                case Keys.Down | Keys.Control:
                    Height = Height + 1;
                    break;
                //Resize Much Wider
                case Keys.Right | Keys.Control | Keys.Alt:
                    Width = Width + 10;
                    break;
                //Resize Much Narrower
                case Keys.Left | Keys.Control | Keys.Alt:
                    Width = Width - 10;
                    break;
                //Resize Much Shorter
                case Keys.Up | Keys.Control | Keys.Alt:
                    Height = Height - 10;
                    break;
                //Resize Much Taller
                case Keys.Down | Keys.Control | Keys.Alt:
                    Height = Height + 10;
                    break;
                //Capture Screen With Cropping
                case Keys.Return:
                    CaptureSelection(0, true);
                    break;
                //Capture Screen Without Cropping
                case Keys.Return | Keys.Control:
                    CaptureSelection(0, false);
                    break;
                //Show ScreenParts Help Guide
                case Keys.F1:
                    ShowHelp();
                    break;
                //Minimize ScreenParts
                case Keys.Escape:
                    // Escape only hides the frame; the tray icon or, if it was registered, the
                    // global hotkey brings it back.
                    HideApplication();
                    break;
                //Show ScreenParts Settings Menu
                case Keys.S | Keys.Control:
                    ShowSettings();
                    break;
                //Open ScreenParts Capture Directory
                case Keys.D | Keys.Control:
                    OpenCaptureDirectory();
                    break;
            }
        }
        
        /// <summary>
        /// With Ctrl held, each notch changes both sides by Delta/120 plus 9: a notch up of 120
        /// adds 10 pixels and a notch down of -120 takes off 8. Without Ctrl, each notch adds or
        /// removes 1 pixel. The Resize handler clamps the result.
        /// </summary>
        private void frmMain_MouseWheelEventHandler(object sender, MouseEventArgs e) {
            if ((ModifierKeys & Keys.Control) > 0) {
                if (e.Delta < 0) {
                    Height -= (e.Delta / 120) + 9;
                    Width -= (e.Delta / 120) + 9;
                }
                else {
                    Height += (e.Delta / 120) + 9;
                    Width += (e.Delta / 120) + 9;
                }
            }
            else {
                Height += (e.Delta / 120);
                Width += (e.Delta / 120);
            }
        }

        /// <summary>
        /// A double-click captures cropped to the frame straight away, with no delay.
        /// </summary>
        private void frmMain_MouseDoubleClick(object sender, MouseEventArgs e) {
            CaptureSelection(0, true);
        }
        /// <summary>
        /// A left click toggles the frame between hidden and shown.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                if (Visible) {
                    HideApplication();
                }
                else {
                    ShowApplication();
                }
            }
            //Right mouseclick shows contextmenustrip automatically
        }
        
        /// <summary>
        /// A second running copy makes this one exit before anything else. Otherwise, when
        /// USEGLOBALHOTKEYS is true, Ctrl+Alt+S is registered against this window's handle.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e) {
            //Check whether ScreenParts is allready started
            if (CheckIfApplicationIsStarted()) {
                Application.Exit();
            }
            else if (Convert.ToBoolean(ConfigHelper.ReadValue("USEGLOBALHOTKEYS"))) {
                //3 = ALT + CTRL
                RegisterGlobalHotKey(Keys.S, 3);
            }
        }
        /// <summary>
        /// When STARTWITHWINDOWS reads "true" in any letter case, the frame is hidden as soon as it
        /// first appears; otherwise it is shown.
        /// </summary>
        private void frmMain_Shown(object sender, EventArgs e) {
            //Check if ScreenParts should start minimized
            if (ConfigHelper.ReadValue("STARTWITHWINDOWS").ToLower() == "true") {
                HideApplication();
            }
            else {
                ShowApplication();
            }
        }

        /// <summary>
        /// Frees the hotkey and its atom when the frame closes.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e) {
            UnregisterGlobalHotKey();
        }
        /// <summary>
        /// Clamps height and width to the MIN and MAX fields. Whenever a limit is hit, mouse
        /// capture is released, which stops frmMain_MouseMove from applying further drag steps,
        /// because it only acts while Capture is true.
        /// </summary>
        private void frmMain_Resize(object sender, EventArgs e) {
            if (this.Height > MAXHEIGHT) {
                this.Capture = false;
                this.Height = MAXHEIGHT;
            }
            if (this.Height < MINHEIGHT) {
                this.Capture = false;
                this.Height = MINHEIGHT;
            }
            if (this.Width > MAXWIDTH) {
                this.Capture = false;
                this.Width = MAXWIDTH;
            }
            if (this.Width < MINWIDTH) {
                this.Capture = false;
                this.Width = MINWIDTH;
            }
        }
        #endregion Event Handling Methods

        #region Drawing
        /// <summary>
        /// Applies colours and opacity from config, rebuilds the R1 to R9 zones from the current
        /// client size, then draws the border and the size, version and counter texts. The zones
        /// are set only here, so mouse hit tests use the layout from the latest paint.
        /// </summary>
        private void frmMain_Paint(object sender, PaintEventArgs e) {
            //Print out Colors...
            this.BackColor = Color.FromArgb(Convert.ToInt32(ConfigHelper.ReadValue("BACKGROUNDCOLOR"))); //Set Backcolor from Config...
            // OPACITY is stored as a percentage, so 90 becomes 0.9.
            Opacity = Convert.ToDouble(ConfigHelper.ReadValue("OPACITY")) / 100; //Set Opacity from Config...

            // Zone layout for a 300 by 300 client with a 5-pixel border: R1 (0,0,5,5), R2
            // (5,0,290,5), R3 (295,0,5,5), R4 (0,5,5,290), R5 (5,5,290,290) and R6 (295,5,5,290),
            // with the bottom row R7, R8, R9 at y 295 mirroring the top.
            R1 = new Rectangle(new Point(ClientRectangle.X, ClientRectangle.Y), new Size(VIRTUALBORDER, VIRTUALBORDER));
            R2 = new Rectangle(new Point(ClientRectangle.X + R1.Width, ClientRectangle.Y), new Size(ClientRectangle.Width - (R1.Width * 2), R1.Height));
            R3 = new Rectangle(new Point(ClientRectangle.X + R1.Width + R2.Width, ClientRectangle.Y), new Size(VIRTUALBORDER, VIRTUALBORDER));
            R4 = new Rectangle(new Point(ClientRectangle.X, ClientRectangle.Y + R1.Height), new Size(R1.Width, ClientRectangle.Height - (R1.Width * 2)));
            R5 = new Rectangle(new Point(ClientRectangle.X + R4.Width, ClientRectangle.Y + R1.Height), new Size(R2.Width, R4.Height));
            R6 = new Rectangle(new Point(ClientRectangle.X + R4.Width + R5.Width, ClientRectangle.Y + R1.Height), new Size(R3.Width, R4.Height));
            R7 = new Rectangle(new Point(ClientRectangle.X, ClientRectangle.Y + R1.Height + R4.Height), new Size(VIRTUALBORDER, VIRTUALBORDER));
            R8 = new Rectangle(new Point(ClientRectangle.X + R7.Width, ClientRectangle.Y + R1.Height + R4.Height), new Size(ClientRectangle.Width - (R7.Width * 2), R7.Height));
            R9 = new Rectangle(new Point(ClientRectangle.X + R7.Width + R8.Width, ClientRectangle.Y + R1.Height + R4.Height), new Size(VIRTUALBORDER, VIRTUALBORDER));

            Rectangle BORDER = ClientRectangle;
            BORDER.Inflate(0, 0);
            // Colours are stored as ARGB integers and converted with Color.FromArgb.
            ControlPaint.DrawBorder(e.Graphics, BORDER, Color.FromArgb(Convert.ToInt32(ConfigHelper.ReadValue("BORDERCOLOR"))), ButtonBorderStyle.Solid);

            Color FORECOLOR = Color.FromArgb(Convert.ToInt32(ConfigHelper.ReadValue("FOREGROUNDCOLOR")));
            SolidBrush FORECOLORBRUSH = new SolidBrush(FORECOLOR);

            FontFamily FAMILY = new FontFamily("Lucida Console");
            Font PRINTFONT = new Font(FAMILY, 8, FontStyle.Regular, GraphicsUnit.Point);

            StringFormat VERTEXT = new StringFormat();
            VERTEXT.FormatFlags = StringFormatFlags.DirectionVertical;
            StringFormat HORZTEXT = new StringFormat();

            //Writing Text...
            string STRHEIGHTTEXT = this.Height.ToString() + " px";
            // The height label runs vertically down the left edge and the width label horizontally
            // along the top.
            PointF STRHEIGHTLOC = new PointF(1, 15);

            string STRWIDTHTEXT = this.Width.ToString() + " px";
            PointF STRWIDTHLOC = new PointF(15, 5);

            // Shows only the Major and Minor parts of the assembly version.
            string STRVERSION = "ScreenParts " + Convert.ToString(Assembly.GetExecutingAssembly().GetName().Version.Major) + "." + Convert.ToString(Assembly.GetExecutingAssembly().GetName().Version.Minor) + " © 2008 priromex Coding";
            PointF COPYRIGHT = new PointF(15, Bounds.Height - 15);

            string STRCAPTURENUMBER = Convert.ToString(CAPTURENUMBER);
            // x is measured from the right using the unpadded digit count: a width of 300 and
            // counter 7 put the text at x 274, where the padded "007" is drawn.
            PointF STRCAPTURELOCATION = new PointF(Bounds.Width - (25 + STRCAPTURENUMBER.Length), 5);

            e.Graphics.DrawString(STRHEIGHTTEXT, PRINTFONT, FORECOLORBRUSH, STRHEIGHTLOC, VERTEXT);
            e.Graphics.DrawString(STRWIDTHTEXT, PRINTFONT, FORECOLORBRUSH, STRWIDTHLOC, HORZTEXT);
            // The version line needs more than 300 by 200 and the counter more than 100 by 100, so
            // small frames show only the size labels.
            if (Width > 300 && Height > 200) {e.Graphics.DrawString(STRVERSION, PRINTFONT, FORECOLORBRUSH, COPYRIGHT, HORZTEXT); }
            if (Width > 100 && Height > 100) {e.Graphics.DrawString(CaptureNumberAddZeroes(CAPTURENUMBER), PRINTFONT, FORECOLORBRUSH, STRCAPTURELOCATION, HORZTEXT); }

            // The brush, font, font family and string formats are created on every paint and
            // disposed at its end.
            FORECOLORBRUSH.Dispose();
            PRINTFONT.Dispose();
            FAMILY.Dispose();
            VERTEXT.Dispose();
            HORZTEXT.Dispose();
        }
        #endregion Drawing

        #region Capture countdown...
        /// <summary>
        /// Starts the one-second timer; the countdown value itself lives in
        /// GlobalVariables.SP_TIMERDELAY.
        /// </summary>
        private void StartCaptureTimer() {
            tmrCapture.Start();
        }
        
        /// <summary>
        /// Every 1000 ms, lowers the shared countdown by one and redraws it.
        /// </summary>
        private void tmrCapture_Tick(object sender, EventArgs e) {
            GlobalVariables.SP_TIMERDELAY--;
            UpdateTimerText();
        }
        /// <summary>
        /// Shows the frame if needed and repaints it synchronously, which erases the last digit.
        /// While the value is above zero, it draws the value centred in a font half the smaller
        /// frame side. At zero or below, it stops the timer and takes a cropped capture. Example:
        /// starting at 3, the ticks draw "2" and "1", and the third tick captures.
        /// </summary>
        private void UpdateTimerText() {
            if (Visible == false) {
                ShowApplication();
            }
            this.Refresh();
            if (GlobalVariables.SP_TIMERDELAY > 0) {
                // Drawing goes straight onto the window, not through Paint, so the next repaint
                // wipes the digit. Each tick disposes the previous GFX before replacing it.
                if (GFX != null) {
                    GFX.Dispose();
                }
                GFX = Graphics.FromHwndInternal(this.Handle);

                int FONTSIZE = 0;
                // Example: a 300 by 200 frame gets a 100-pixel font.
                if (Bounds.Width > Bounds.Height) {
                    FONTSIZE = (Bounds.Height / 2);
                }
                else {
                    FONTSIZE = (Bounds.Width / 2);
                }

                StringFormat STRFMT = new StringFormat();
                STRFMT.Alignment = StringAlignment.Center;
                STRFMT.LineAlignment = StringAlignment.Center;

                Font COUNTFONT = new Font("Lucida Console", FONTSIZE, FontStyle.Regular, GraphicsUnit.Pixel);
                PointF COUNTPOINT = new PointF((Width / 2), (Height / 2));
                SolidBrush COUNTSB = new SolidBrush(Color.FromArgb(Convert.ToInt32(ConfigHelper.ReadValue("FOREGROUNDCOLOR"))));

                GFX.DrawString(GlobalVariables.SP_TIMERDELAY.ToString(), COUNTFONT, COUNTSB, COUNTPOINT, STRFMT);
                COUNTSB.Dispose();
                COUNTFONT.Dispose();
                STRFMT.Dispose();
            }
            else {
                tmrCapture.Stop();
                if (GFX != null) {
                    GFX.Dispose();
                }
                // CaptureSelection also resets SP_TIMERDELAY to 0.
                CaptureSelection(0, true);
            }
        }
        #endregion

        #region Form Moving and Resizing...
        /// <summary>
        /// A left press sets the drag mode from the zone that holds MOUSEPOS, the hover point
        /// stored by the last move. Edge and corner zones set ISRESIZING plus one direction flag
        /// and record the screen start point. The middle zone starts a move on a single click only,
        /// so a double-click there captures instead of dragging.
        /// </summary>
        private void frmMain_MouseDown(object sender, MouseEventArgs e) {
            switch (e.Button) {
                case MouseButtons.Left:
                    if (R1.Contains(MOUSEPOS)) {
                        ISRESIZING = true;
                        ISRESIZINGTOPLEFT = true;
                        this.RESIZESTART = PointToScreen(new Point(e.X, e.Y));
                    }
                    if (R2.Contains(MOUSEPOS)) {
                        ISRESIZING = true;
                        ISRESIZINGTOP = true;
                        this.RESIZESTART = PointToScreen(new Point(e.X, e.Y));
                    }
                    if (R3.Contains(MOUSEPOS)) {
                        ISRESIZING = true;
                        ISRESIZINGTOPRIGHT = true;
                        this.RESIZESTART = PointToScreen(new Point(e.X, e.Y));
                    }
                    if (R4.Contains(MOUSEPOS)) {
                        ISRESIZING = true;
                        ISRESIZINGLEFT = true;
                        this.RESIZESTART = PointToScreen(new Point(e.X, e.Y));
                    }
                    if (R5.Contains(MOUSEPOS) && e.Clicks == 1) {
                        ISMOVING = true;
                        ISRESIZING = false;
                        // Stores the grab offset inside the client area so the same point stays
                        // under the cursor while moving.
                        MOUSEPOS = new Point(e.X, e.Y);
                        Cursor = Cursors.SizeAll;
                    }
                    if (R6.Contains(MOUSEPOS)) {
                        ISRESIZING = true;
                        ISRESIZINGRIGHT = true;
                        this.RESIZESTART = PointToScreen(new Point(e.X, e.Y));
                    }
                    if (R7.Contains(MOUSEPOS)) {
                        ISRESIZING = true;
                        ISRESIZINGBOTTOMLEFT = true;
                        this.RESIZESTART = PointToScreen(new Point(e.X, e.Y));
                    }
                    if (R8.Contains(MOUSEPOS)) {
                        ISRESIZING = true;
                        ISRESIZINGBOTTOM = true;
                        this.RESIZESTART = PointToScreen(new Point(e.X, e.Y));
                    }
                    if (R9.Contains(MOUSEPOS)) {
                        ISRESIZING = true;
                        ISRESIZINGBOTTOMRIGHT = true;
                        this.RESIZESTART = PointToScreen(new Point(e.X, e.Y));
                    }
                    break;
            }
        }
        
        /// <summary>
        /// While the mouse is captured (a button held since a press), applies a move or a resize
        /// step; otherwise it updates MOUSEPOS and the cursor shape for the zone under the pointer.
        /// </summary>
        private void frmMain_MouseMove(object sender, MouseEventArgs e) {
            RESIZEDESTINATION = this.PointToScreen(new Point(e.X, e.Y));
            R0 = Bounds;
            if (this.Capture) {
                if (ISMOVING) {
                    ISRESIZING = false;
                    // The form has no border, so client and window origins coincide, and
                    // subtracting the grab offset from the cursor position gives the new location.
                    Location = new Point((Control.MousePosition.X - MOUSEPOS.X), (Control.MousePosition.Y - MOUSEPOS.Y));
                }
                
                if (ISRESIZING) {
                    ISMOVING = false;
                    // Each branch shifts edges by the mouse step since the last move. Example:
                    // dragging the top-left corner from screen (500, 300) to (503, 301) on bounds
                    // (100, 100, 300, 300) gives (103, 101, 297, 299).
                    if (ISRESIZINGTOPLEFT) {
                        Bounds = new Rectangle(
                            R0.X + RESIZEDESTINATION.X - RESIZESTART.X,
                            R0.Y + RESIZEDESTINATION.Y - RESIZESTART.Y,
                            R0.Width - RESIZEDESTINATION.X + RESIZESTART.X,
                            R0.Height - RESIZEDESTINATION.Y + RESIZESTART.Y);
                    }
                    if (ISRESIZINGTOP) {
                        Bounds = new Rectangle(
                            R0.X,
                            R0.Y + RESIZEDESTINATION.Y - RESIZESTART.Y,
                            R0.Width,
                             R0.Height - RESIZEDESTINATION.Y + RESIZESTART.Y);
                    }
                    if (ISRESIZINGTOPRIGHT) {
                        Bounds = new Rectangle(
                            R0.X,
                            R0.Y + RESIZEDESTINATION.Y - RESIZESTART.Y,
                            R0.Width + RESIZEDESTINATION.X - RESIZESTART.X,
                             R0.Height - RESIZEDESTINATION.Y + RESIZESTART.Y);
                    }
                    if (ISRESIZINGLEFT) {
                        Bounds = new Rectangle(
                            R0.X + RESIZEDESTINATION.X - RESIZESTART.X,
                            R0.Y,
                            R0.Width - RESIZEDESTINATION.X + RESIZESTART.X,
                             R0.Height);
                    }
                    if (ISRESIZINGRIGHT) {
                        Bounds = new Rectangle(
                            R0.X,
                            R0.Y,
                            R0.Width + RESIZEDESTINATION.X - RESIZESTART.X,
                             R0.Height);
                    }
                    if (ISRESIZINGBOTTOMLEFT) {
                        Bounds = new Rectangle(
                            R0.X + RESIZEDESTINATION.X - RESIZESTART.X,
                            R0.Y,
                            R0.Width - RESIZEDESTINATION.X + RESIZESTART.X,
                             R0.Height + RESIZEDESTINATION.Y - RESIZESTART.Y);
                    }
                    if (ISRESIZINGBOTTOM) {
                        Bounds = new Rectangle(
                            R0.X,
                            R0.Y,
                            R0.Width,
                             R0.Height + RESIZEDESTINATION.Y - RESIZESTART.Y);
                    }
                    if (ISRESIZINGBOTTOMRIGHT) {
                        Bounds = new Rectangle(
                            R0.X,
                            R0.Y,
                            R0.Width + RESIZEDESTINATION.X - RESIZESTART.X,
                             R0.Height + RESIZEDESTINATION.Y - RESIZESTART.Y);
                    }
                    // Moving the start up to the current point makes the next event apply only the
                    // new step, not the total movement since the press.
                    this.RESIZESTART = this.RESIZEDESTINATION;
                    Invalidate();
                }
            }
            else {
                // MOUSEPOS is refreshed only here, while no drag is in progress, so during a move
                // it keeps the grab offset.
                MOUSEPOS = new Point(e.X, e.Y);
                if (R1.Contains(MOUSEPOS)) {
                    Cursor = Cursors.SizeNWSE;
                }
                if (R2.Contains(MOUSEPOS)) {
                    Cursor = Cursors.SizeNS;
                }
                if (R3.Contains(MOUSEPOS)) {
                    Cursor = Cursors.SizeNESW;
                }
                if (R4.Contains(MOUSEPOS)) {
                    Cursor = Cursors.SizeWE;
                }
                if (R5.Contains(MOUSEPOS)) {
                    Cursor = Cursors.Default;
                }
                if (R6.Contains(MOUSEPOS)) {
                    Cursor = Cursors.SizeWE;
                }
                if (R7.Contains(MOUSEPOS)) {
                    Cursor = Cursors.SizeNESW;
                }
                if (R8.Contains(MOUSEPOS)) {
                    Cursor = Cursors.SizeNS;
                }
                if (R9.Contains(MOUSEPOS)) {
                    Cursor = Cursors.SizeNWSE;
                }
            }
        }
        
        /// <summary>
        /// Releasing any button ends moves and resizes by clearing every flag, then repaints so the
        /// zones match the new size.
        /// </summary>
        private void frmMain_MouseUp(object sender, MouseEventArgs e) {
            ISMOVING = false;
            ISRESIZING = false;
            ISRESIZINGLEFT = false;
            ISRESIZINGRIGHT = false;
            ISRESIZINGTOP = false;
            ISRESIZINGBOTTOM = false;
            ISRESIZINGTOPRIGHT = false;
            ISRESIZINGTOPLEFT = false;
            ISRESIZINGBOTTOMRIGHT = false;
            ISRESIZINGBOTTOMLEFT = false;
            Invalidate();
        }
        #endregion
        #endregion Main Code

        #region Global Hotkeys
        /// <summary>
        /// Creates a global atom from the thread ID, written as eight hex digits, plus the form
        /// name (for example "00000001frmMain"), and keeps its value in pInvokeHelper.hotkeyID as
        /// the hotkey ID. It then registers HOTKEY with MODIFIERS for this window. A zero result
        /// from either call becomes an exception, and any exception is shown and followed by
        /// UnregisterGlobalHotKey.
        /// </summary>
        private void RegisterGlobalHotKey(Keys HOTKEY, int MODIFIERS) {
            try {
                //Get ThreadId and Form Name to get a unique ID for Atom Class
                string HOTKEYSTRING = System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X8") + this.Name;
                pInvokeHelper.hotkeyID = pInvokeHelper.GlobalAddAtom(HOTKEYSTRING);
                
                if (pInvokeHelper.hotkeyID == 0) {
                    throw new Exception("Error Generating ID for Hotkey(s) (001)" + Environment.NewLine + "Error code: " + Marshal.GetLastWin32Error().ToString());
                }

                //Register Global HotKey
                if (pInvokeHelper.RegisterHotKey(this.Handle,
                                                 pInvokeHelper.hotkeyID,
                                                 MODIFIERS,
                                                 (int)HOTKEY) == 0) {
                    throw new Exception("Error Registering Hotkey(s) (002)" + Environment.NewLine + "Error code: " + Marshal.GetLastWin32Error().ToString());
                }
            }
            catch(Exception e1) {
                MessageBox.Show("Error Registering Hotkey(s)" + Environment.NewLine + "The Error Was: " + Environment.NewLine + e1.Message, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                UnregisterGlobalHotKey();
            }
        }
        /// <summary>
        /// Does nothing while hotkeyID is 0. Otherwise it unregisters the hotkey, deletes the atom
        /// and resets the ID to 0, so a second call does nothing.
        /// </summary>
        private void UnregisterGlobalHotKey() {
            if (pInvokeHelper.hotkeyID != 0) {
                //Unregister HotKey
                pInvokeHelper.UnregisterHotKey(this.Handle, pInvokeHelper.hotkeyID);
                pInvokeHelper.GlobalDeleteAtom(pInvokeHelper.hotkeyID);
                pInvokeHelper.hotkeyID = 0;
            }
        }

        /// <summary>
        /// Every message goes to the base handler first; a message numbered 0x0312 then brings the
        /// frame back through ShowApplication.
        /// </summary>
        protected override void WndProc(ref Message HKEY_MESSAGE) {
            base.WndProc(ref HKEY_MESSAGE);
            if (HKEY_MESSAGE.Msg == 0x0312) {
                ShowApplication();
            }
        }
        #endregion Global Hotkeys
    }
}
