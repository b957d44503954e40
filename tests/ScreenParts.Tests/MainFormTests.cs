using System.Drawing;
using System.Windows.Forms;
using priromex.ScreenParts;
using Xunit;

namespace ScreenParts.Tests {
    public class MainFormTests {
        [Fact]
        public void StartsCentredAndPaintsFromTheSettings() {
            Ui.Run(form => {
                Assert.True(form.Visible);
                Assert.Equal(new Size(300, 300), form.Size);
                Rectangle SCREEN = Screen.PrimaryScreen.WorkingArea;
                // For example, a 1920x1040 working area at 0,0 puts the frame at 810,370.
                Assert.Equal(new Point(SCREEN.X + (SCREEN.Width - 300) / 2, SCREEN.Y + (SCREEN.Height - 300) / 2), form.Location);
                // Startup opens no window besides the frame.
                Assert.Single(Application.OpenForms);
                Assert.Equal(0.9, form.Opacity, 3);
                Assert.Equal(Color.DimGray.ToArgb(), form.BackColor.ToArgb());

                // A changed setting reaches the frame at its next paint.
                ConfigHelper.WriteValue("BACKGROUNDCOLOR", Color.Navy.ToArgb().ToString());
                // OPACITY is stored as a percent, so 40 gives 0.4.
                ConfigHelper.WriteValue("OPACITY", "40");
                ConfigHelper.ClearConfigFromMemory();
                // Refresh paints at once, so the assertions see the new settings.
                form.Refresh();
                Assert.Equal(Color.Navy.ToArgb(), form.BackColor.ToArgb());
                Assert.Equal(0.4, form.Opacity, 3);
            });
        }

        [Fact]
        public void KeysMoveAndResizeTheFrame() {
            Ui.Run(form => {
                Point START = form.Location;
                Ui.Key(form, Keys.Right);
                Ui.Key(form, Keys.Down | Keys.Alt);
                // Right moves 1 px and Alt+Down moves 10 px.
                Assert.Equal(new Point(START.X + 1, START.Y + 10), form.Location);
                Ui.Key(form, Keys.Right | Keys.Control);
                Ui.Key(form, Keys.Up | Keys.Control | Keys.Alt);
                // Ctrl+Right widens to 301 and Ctrl+Alt+Up shortens by 10 to 290. Resizing leaves
                // the location where it was.
                Assert.Equal(new Size(301, 290), form.Size);
                Assert.Equal(new Point(START.X + 1, START.Y + 10), form.Location);
            });
        }

        [Fact]
        public void WheelResizesDownToTheSixteenPixelFloor() {
            Ui.Run(form => {
                // A delta of 240 is two notches of 120, so the frame grows 1 px per notch to 302 x
                // 302.
                Ui.Call(form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 240));
                Assert.Equal(new Size(302, 302), form.Size);
                form.Size = new Size(20, 40);
                // Ten 1 px steps from 20 would reach 10, but the width stops at 16 and the height
                // stays untouched.
                for (int i = 0; i < 10; i++) {
                    Ui.Key(form, Keys.Left | Keys.Control);
                }
                Assert.Equal(new Size(16, 40), form.Size);
            });
        }

        [Fact]
        public void CaptureCounterResetsAndTakesANewValue() {
            Ui.Run(form => {
                form.CAPTURENUMBER = 12;
                Ui.Field<ToolStripMenuItem>(form, "resetToolStripMenuItem").PerformClick();
                Assert.Equal(0, form.CAPTURENUMBER);

                Ui.OnDialog<frmChangeCaptureCount>(dialog => {
                    Ui.Field<NumericUpDown>(dialog, "numCaptureCount").Value = 42;
                    Ui.Field<Button>(dialog, "btnSetValue").PerformClick();
                });
                // The menu item's name ends in 1 and is used as it stands.
                Ui.Field<ToolStripMenuItem>(form, "changeValueToolStripMenuItem1").PerformClick();
                Assert.Equal(42, form.CAPTURENUMBER);
            });
        }

        [Fact]
        public void EscHidesTheFrame() {
            Ui.Run(form => {
                Ui.Key(form, Keys.Escape);
                Assert.False(form.Visible);
            });
        }
    }
}
