using System;
using System.Diagnostics;
using System.Windows.Forms;
using priromex.ScreenParts;
using Xunit;

namespace ScreenParts.Tests {
    public class HotkeyTests {
        static void PressCtrlAltS(frmMain form) {
            // The key goes through the X server, so it reaches the program as a global hotkey, not
            // as a key on the form.
            Process.Start("xdotool", "key ctrl+alt+s").WaitForExit();
            // Up to ten pumps let the hotkey message arrive. The loop stops as soon as the frame
            // shows.
            for (int i = 0; i < 10 && !form.Visible; i++) {
                Ui.Pump();
            }
        }

        [Fact]
        public void CtrlAltSShowsTheHiddenFrameAndIsFreedOnClose() {
            Ui.Run(form => {
                Assert.NotEqual(0, pInvokeHelper.hotkeyID);
                Ui.Key(form, Keys.Escape);
                Assert.False(form.Visible);
                PressCtrlAltS(form);
                Assert.True(form.Visible);

                form.Close();
                // Closing unregisters the hotkey and sets hotkeyID back to 0.
                Assert.Equal(0, pInvokeHelper.hotkeyID);
                // Another X client can take the key once the frame has let it go.
                using (Form OTHER = new Form()) {
                    // Modifiers 3 are MOD_ALT | MOD_CONTROL, the same Ctrl+Alt+S the frame held.
                    // Id 7 is only this window's choice.
                    Assert.Equal(1, pInvokeHelper.RegisterHotKey(OTHER.Handle, 7, 3, (int)Keys.S));
                    Assert.Equal(1, pInvokeHelper.UnregisterHotKey(OTHER.Handle, 7));
                }
            }, "USEGLOBALHOTKEYS", "True");
        }

        [Fact]
        public void WithTheSettingOffNoHotkeyIsRegistered() {
            Ui.Run(form => {
                Assert.Equal(0, pInvokeHelper.hotkeyID);
                Ui.Key(form, Keys.Escape);
                // With no hotkey, the ten pumps run out and the frame stays hidden.
                PressCtrlAltS(form);
                Assert.False(form.Visible);
            });
        }
    }
}
