using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using priromex.ScreenParts;
using Xunit;

namespace ScreenParts.Tests {
    public class SettingsTests {
        /// <summary>
        /// A value under the current user's Run key starts the program at sign-in.
        /// </summary>
        const string RUN = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";

        /// <summary>
        /// Opens the settings as frmMain does (Ctrl+S), lets CHANGE set the controls, then OK.
        /// </summary>
        static void ChangeSettings(frmMain form, Action<frmSettings> CHANGE) {
            // The handler is set up before Ctrl+S opens the dialog. It changes the controls, then
            // presses OK.
            Ui.OnDialog<frmSettings>(dialog => {
                CHANGE(dialog);
                Ui.Field<Button>(dialog, "btnSettingsOK").PerformClick();
            });
            Ui.Key(form, Keys.S | Keys.Control);
        }

        [Fact]
        public void SettingsOkWritesTheFileAndTheFrameRepaintsWithIt() {
            Ui.Run(form => {
                ChangeSettings(form, dialog => {
                    // OK stores the panel's color, so setting the panel stands in for picking a
                    // color.
                    Ui.Field<Panel>(dialog, "pnlBackgroundColor").BackColor = Color.Maroon;
                    Ui.Field<NumericUpDown>(dialog, "numTransparency").Value = 50;
                    Ui.Field<ComboBox>(dialog, "lbxImageFormat").SelectedItem = "Jpeg";
                    Ui.Field<CheckBox>(dialog, "chkUseCustomNaming").Checked = true;
                    Ui.Field<TextBox>(dialog, "tbxCustomNamingBaseName").Text = "shot";
                    Ui.Field<CheckBox>(dialog, "chkCustomNamingUseSequenceNumber").Checked = true;
                });
                Assert.Equal(Color.Maroon.ToArgb().ToString(), ConfigHelper.ReadValue("BACKGROUNDCOLOR"));
                // CAPTURETOFILE is True though not set here, because turning on custom naming also
                // checks capture to file.
                Assert.Equal("True", ConfigHelper.ReadValue("CAPTURETOFILE"));
                Assert.Equal(Color.Maroon.ToArgb(), form.BackColor.ToArgb());
                Assert.Equal(0.5, form.Opacity, 3);

                Ui.Key(form, Keys.Return);
                // Custom naming with a sequence number and Jpeg gives shot_001.jpg on the first
                // capture.
                Assert.True(File.Exists(Path.Combine(Ui.CaptureDir, "shot_001.jpg")));
            });
        }

        [Fact]
        public void EachImageFormatGetsItsSuffix() {
            Ui.Run(form => {
                // Exif and Tiff get .xif and .tif, not suffixes spelled from the format name.
                string[,] SUFFIXES = { { "Bmp", ".bmp" }, { "Emf", ".emf" }, { "Exif", ".xif" }, { "Gif", ".gif" },
                                       { "Jpeg", ".jpg" }, { "Png", ".png" }, { "Tiff", ".tif" }, { "Wmf", ".wmf" } };
                for (int i = 0; i < SUFFIXES.GetLength(0); i++) {
                    // The lambda reads i while the dialog is open inside this pass, so each pass
                    // uses its own row.
                    ChangeSettings(form, dialog => Ui.Field<ComboBox>(dialog, "lbxImageFormat").SelectedItem = SUFFIXES[i, 0]);
                    Assert.Equal(SUFFIXES[i, 0], ConfigHelper.ReadValue("OUTPUTFORMAT"));
                    Assert.Equal(SUFFIXES[i, 1], ConfigHelper.ReadValue("OUTPUTSUFFIX"));
                }
            }, "CAPTURETOFILE", "True");
        }

        [Fact]
        public void AStoredFormatOutsideTheListIsKeptAndTheOtherSettingsAreSaved() {
            Ui.Run(form => {
                ChangeSettings(form, dialog => Ui.Field<CheckBox>(dialog, "chkUseCustomNaming").Checked = true);
                Assert.Equal("True", ConfigHelper.ReadValue("USECUSTOMNAMING"));
                // The list spells it Png, so "png" can't be selected. OK keeps the stored value
                // instead of overwriting it.
                Assert.Equal("png", ConfigHelper.ReadValue("OUTPUTFORMAT"));
            }, "OUTPUTFORMAT", "png");
        }

        [Fact]
        public void BaseNameIsCleanedAndAnEmptyOneGetsTheDefault() {
            Ui.Run(form => {
                ChangeSettings(form, dialog => {
                    Ui.Field<CheckBox>(dialog, "chkUseCustomNaming").Checked = true;
                    // The characters < > " : * ? | / \ are removed, leaving myshots.
                    Ui.Field<TextBox>(dialog, "tbxCustomNamingBaseName").Text = "my<sh\"ot>:*?|/\\s";
                });
                Assert.Equal("myshots", ConfigHelper.ReadValue("BASEFILENAME"));

                // A name made only of removed characters cleans to empty and falls back to
                // ScreenPart.
                ChangeSettings(form, dialog => Ui.Field<TextBox>(dialog, "tbxCustomNamingBaseName").Text = "?");
                Assert.Equal("ScreenPart", ConfigHelper.ReadValue("BASEFILENAME"));
            });
        }

        [Fact]
        public void DependentOptionsFollowCustomNamingCaptureToFileAndHotkeys() {
            Ui.Run(form => {
                ChangeSettings(form, dialog => {
                    CheckBox PROMPT = Ui.Field<CheckBox>(dialog, "chkAlwaysPromptFilename");
                    PROMPT.Checked = true;
                    // Custom naming turns capture to file on and forces the prompt off and
                    // disabled.
                    Ui.Field<CheckBox>(dialog, "chkUseCustomNaming").Checked = true;
                    Assert.True(Ui.Field<CheckBox>(dialog, "chkCaptureToFile").Checked);
                    Assert.False(PROMPT.Checked);
                    Assert.False(PROMPT.Enabled);

                    // Turning capture to file off also turns custom naming off and disables the
                    // folder box.
                    Ui.Field<CheckBox>(dialog, "chkCaptureToFile").Checked = false;
                    Assert.False(Ui.Field<CheckBox>(dialog, "chkUseCustomNaming").Checked);
                    Assert.False(Ui.Field<TextBox>(dialog, "tbxCaptureDir").Enabled);

                    // Changing the hotkey option asks for a restart; changing it back does not.
                    CheckBox HOTKEYS = Ui.Field<CheckBox>(dialog, "chkUseGlobalHotkeys");
                    HOTKEYS.Checked = true;
                    Assert.True(GlobalVariables.SP_REQUIRERESTART);
                    HOTKEYS.Checked = false;
                    Assert.False(GlobalVariables.SP_REQUIRERESTART);
                });
                // OK stored the last state of the checkbox, which is off.
                Assert.Equal("False", ConfigHelper.ReadValue("CAPTURETOFILE"));
            }, "CAPTURETOFILE", "True");
        }

        [Fact]
        public void StartWithWindowsWritesAndRemovesTheRunValueAndStartsHidden() {
            Ui.Run(form => {
                ChangeSettings(form, dialog => Ui.Field<CheckBox>(dialog, "chkStartWithWindows").Checked = true);
                string PATH = typeof(frmMain).Assembly.Location;
                // The path is quoted, so a path with spaces stays one argument.
                Assert.Equal("\"" + PATH + "\"", Registry.CurrentUser.OpenSubKey(RUN).GetValue("priromex.ScreenParts"));
                // Closing ends this run. The next one starts with STARTWITHWINDOWS set.
                form.Close();
            });
            Ui.Run(form => {
                // The Shown handler hides the frame (README: under Mono, Application.Run shows it again).
                Assert.False(form.Visible);
                ChangeSettings(form, dialog => Ui.Field<CheckBox>(dialog, "chkStartWithWindows").Checked = false);
                // Unchecking deletes the value; GetValue gives null for a missing name.
                Assert.Null(Registry.CurrentUser.OpenSubKey(RUN).GetValue("priromex.ScreenParts"));
            }, "STARTWITHWINDOWS", "True");
        }

        [Fact]
        public void OpenCaptureDirectoryStartsExplorerWithTheFolder() {
            // The program looks for explorer.exe under WINDIR, so a script of that name in a temp
            // folder records the argument it gets.
            string WINDIR = Environment.GetEnvironmentVariable("WINDIR");
            string FAKE = Path.Combine(Path.GetTempPath(), "screenparts-windir");
            Directory.CreateDirectory(FAKE);
            string SEEN = Path.Combine(FAKE, "seen");
            // A file left by an earlier run would end the wait at once.
            File.Delete(SEEN);
            File.WriteAllText(Path.Combine(FAKE, "explorer.exe"), "#!/bin/sh\necho \"$1\" > " + SEEN + "\n");
            // Process.Start can run the script only once it is executable.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(FAKE, "explorer.exe")).WaitForExit();
            Environment.SetEnvironmentVariable("WINDIR", FAKE);
            try {
                Ui.Run(form => {
                    Ui.Key(form, Keys.D | Keys.Control);
                    // Up to 50 waits of 100 ms, five seconds in all, because the started process
                    // isn't waited on.
                    for (int i = 0; i < 50 && !File.Exists(SEEN); i++) {
                        System.Threading.Thread.Sleep(100);
                    }
                    Assert.Equal(Ui.CaptureDir, File.ReadAllText(SEEN).Trim());
                });
            }
            finally {
                // WINDIR is restored even after a failure, so later tests find the real folder.
                Environment.SetEnvironmentVariable("WINDIR", WINDIR);
            }
        }
    }
}
