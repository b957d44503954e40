using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using priromex.ScreenParts;
using Xunit;

namespace ScreenParts.Tests {
    public class DialogTests {
        [Fact]
        public void CaptureTimerCountsDownTheChosenSecondsThenCaptures() {
            Ui.Run(form => {
                // The handler is set up before the menu click that opens the dialog.
                Ui.OnDialog<frmTimer>(dialog => {
                    Ui.Field<NumericUpDown>(dialog, "numTimerDelay").Value = 2;
                    Ui.Field<Button>(dialog, "btnStartTimer").PerformClick();
                });
                Ui.Field<ToolStripMenuItem>(form, "captureTimerToolStripMenuItem").PerformClick();
                Timer TIMER = Ui.Field<Timer>(form, "tmrCapture");
                Assert.True(TIMER.Enabled);
                // Stopping the timer keeps its own ticks from mixing with the ones called by hand
                // below.
                TIMER.Stop();
                Assert.Equal(2, GlobalVariables.SP_TIMERDELAY);

                // Each tick takes one second off. 2 becomes 1 with no capture, and the next tick
                // captures.
                Ui.Call(form, "tmrCapture_Tick", null, EventArgs.Empty);
                Assert.Equal(1, GlobalVariables.SP_TIMERDELAY);
                Assert.Empty(Directory.GetFiles(Ui.CaptureDir));
                Ui.Call(form, "tmrCapture_Tick", null, EventArgs.Empty);
                Assert.Single(Directory.GetFiles(Ui.CaptureDir));
            }, "CAPTURETOFILE", "True");
        }

        [Fact]
        public void SetSizeShowsTheFrameAndMovesItToTheValuesEntered() {
            Ui.Run(form => {
                Point SHOWN = Point.Empty;
                Ui.OnDialog<frmSetSize>(dialog => {
                    // This records what the dialog opened with: the frame's X in numLocationX and
                    // its height in numSizeY.
                    SHOWN = new Point((int)Ui.Field<NumericUpDown>(dialog, "numLocationX").Value, (int)Ui.Field<NumericUpDown>(dialog, "numSizeY").Value);
                    Ui.Field<NumericUpDown>(dialog, "numLocationX").Value = 100;
                    Ui.Field<NumericUpDown>(dialog, "numLocationY").Value = 120;
                    Ui.Field<NumericUpDown>(dialog, "numSizeX").Value = 400;
                    Ui.Field<NumericUpDown>(dialog, "numSizeY").Value = 250;
                    Ui.Field<Button>(dialog, "btnSetValue").PerformClick();
                });
                Point START = form.Location;
                Ui.Field<ToolStripMenuItem>(form, "setSizeToolStripMenuItem").PerformClick();
                // The dialog opened with the frame's own X and 300 px height, so it showed the
                // frame's current values.
                Assert.Equal(new Point(START.X, 300), SHOWN);
                Assert.Equal(new Rectangle(100, 120, 400, 250), form.Bounds);
            });
        }

        [Fact]
        public void F1OpensOneHelpWindow() {
            Ui.Run(form => {
                Ui.Key(form, Keys.F1);
                // A second F1 must show the same window again, not open another.
                Ui.Key(form, Keys.F1);
                Form[] HELP = Application.OpenForms.Cast<Form>().Where(f => f is frmHelp).ToArray();
                Assert.Single(HELP);
                Assert.True(HELP[0].Visible);
                // Controls[0] is tbxHelp, the form's only control.
                Assert.Contains("CTRL + ENTER", HELP[0].Controls[0].Text);
            });
        }
    }
}
