using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ScreenParts.Tests {
    public class CaptureTests {
        /// <summary>
        /// The counts below rely on the capture folder being empty when each test begins.
        /// </summary>
        static string[] Captures() {
            return Directory.GetFiles(Ui.CaptureDir);
        }

        [Fact]
        public void EnterCapturesWhatLiesUnderTheFrameToFileAndClipboard() {
            // The frame's own process can't repaint under the hidden frame: another one shows the picture.
            Color BLUE = Color.FromArgb(51, 102, 204);
            // The picture spans 100..500 by 100..400 on screen, so the frame at 150,150 sized
            // 200x100 lies wholly inside it.
            string PICTURE = Path.Combine(Path.GetTempPath(), "screenparts-picture.png");
            using (Bitmap PIC = new Bitmap(400, 300)) {
                using (Graphics G = Graphics.FromImage(PIC)) {
                    G.Clear(BLUE);
                }
                PIC.Save(PICTURE);
            }
            Process DISPLAY = Process.Start("display", "-geometry +100+100 " + PICTURE);
            try {
                // Two seconds lets the viewer map its window before the capture; otherwise the
                // frame would lie over something else.
                System.Threading.Thread.Sleep(2000);
                Ui.Run(form => {
                    form.Bounds = new Rectangle(150, 150, 200, 100);
                    // Text goes in first, so an image found later must come from this capture.
                    Clipboard.SetText("before");
                    Ui.Key(form, Keys.Return);
                    string[] FILES = Captures();
                    Assert.Single(FILES);
                    using (Bitmap SAVED = new Bitmap(FILES[0])) {
                        Assert.Equal(new Size(200, 100), SAVED.Size);
                        // 0,0 and 199,99 are the first and last pixels of a 200x100 image. Blue at
                        // both means no frame border or offset got into the capture.
                        Assert.Equal(BLUE.ToArgb(), SAVED.GetPixel(0, 0).ToArgb());
                        Assert.Equal(BLUE.ToArgb(), SAVED.GetPixel(199, 99).ToArgb());
                    }
                    // Mono's X clipboard can't hand an image back (GetImage gives null): its presence is what can be seen.
                    Assert.True(Clipboard.ContainsImage());
                    // The counter goes from 0 to 1 with this first capture.
                    Assert.Equal(1, form.CAPTURENUMBER);
                    // HIDEAFTERCAPTURE is not set, so the frame is visible again after capturing.
                    Assert.True(form.Visible);
                }, "CAPTURETOFILE", "True", "CAPTURETOCLIPBOARD", "True");
            }
            finally {
                // The kill sits in finally, so a failed assertion doesn't leave the viewer open
                // for later tests.
                DISPLAY.Kill();
            }
        }

        [Fact]
        public void FileNamesFollowTheNamingSettings() {
            const string DATE = @"\d{4}-\d{2}-\d{2}_\d{2}\.\d{2}\.\d{2}";
            Ui.Run(form => {
                Ui.Key(form, Keys.Return);
                Assert.Matches("^ScreenPart_" + DATE + @"\.png$", Path.GetFileName(Captures()[0]));

                priromex.ScreenParts.ConfigHelper.WriteValue("USECUSTOMNAMING", "True");
                priromex.ScreenParts.ConfigHelper.WriteValue("BASEFILENAME", "shot");
                priromex.ScreenParts.ConfigHelper.WriteValue("ADDCAPTURENUMBER", "True");
                // The program reads through the cached copy, so the written settings count only
                // after it is cleared.
                priromex.ScreenParts.ConfigHelper.ClearConfigFromMemory();
                Ui.Key(form, Keys.Return);
                // The first, unnumbered capture still counted, so this one is 002. The number is
                // padded to three digits.
                Assert.True(File.Exists(Path.Combine(Ui.CaptureDir, "shot_002.png")));

                priromex.ScreenParts.ConfigHelper.WriteValue("ADDCAPTURENUMBER", "False");
                priromex.ScreenParts.ConfigHelper.WriteValue("ADDTIMEDATE", "True");
                priromex.ScreenParts.ConfigHelper.ClearConfigFromMemory();
                Ui.Key(form, Keys.Return);
                // Three files: the first capture, shot_002, and this one.
                Assert.Equal(3, Captures().Length);
                Assert.Contains(Captures(), f => Regex.IsMatch(Path.GetFileName(f), "^shot_" + DATE + @"\.png$"));
            }, "CAPTURETOFILE", "True", "CAPTURETOCLIPBOARD", "False");
        }

        [Fact]
        public void CtrlEnterCapturesTheWholeScreenAndHideAfterCaptureKeepsTheFrameHidden() {
            Ui.Run(form => {
                Ui.Key(form, Keys.Return | Keys.Control);
                using (Bitmap SAVED = new Bitmap(Captures()[0])) {
                    // Ctrl+Enter ignores the frame's bounds and takes the whole virtual screen,
                    // all monitors together.
                    Assert.Equal(SystemInformation.VirtualScreen.Size, SAVED.Size);
                }
                Assert.False(form.Visible);
            }, "CAPTURETOFILE", "True", "HIDEAFTERCAPTURE", "True");
        }
    }
}
