using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using priromex.ScreenParts;
using Xunit;

namespace ScreenParts.Tests {
    public class StartTests {
        [Fact]
        public void StartWithWindowsStartsWithTheFrameHidden() {
            // StartWithWindows set to "True" must leave the frame hidden, and "False" must show
            // it.
            Assert.False(StartsVisible("True"));
            Assert.True(StartsVisible("False"));
        }

        /// <summary>
        /// Runs the program through its entry point on an STA thread and closes the frame from
        /// within its message loop; the program must then end. Each run has its own AppDomain:
        /// Mono ends a message loop without a main form through the first window of the
        /// domain's first Windows Forms thread.
        /// </summary>
        static bool StartsVisible(string startWithWindows) {
            AppDomainSetup SETUP = AppDomain.CurrentDomain.SetupInformation;
            // Each run reads start.config as its configuration, so Settings overwrites that file
            // and leaves the test domain's own configuration untouched.
            SETUP.ConfigurationFile = Path.Combine(SETUP.ApplicationBase, "start.config");
            AppDomain DOMAIN = AppDomain.CreateDomain("start", null, SETUP);
            // RunMain runs inside DOMAIN, so the setting goes in and the result comes out through
            // domain data rather than captured variables.
            DOMAIN.SetData("STARTWITHWINDOWS", startWithWindows);
            Ui.OnSta(() => DOMAIN.DoCallBack(RunMain), "the program did not end when its frame closed");
            return (bool)DOMAIN.GetData("VISIBLE");
        }

        static void RunMain() {
            Ui.Settings("STARTWITHWINDOWS", (string)AppDomain.CurrentDomain.GetData("STARTWITHWINDOWS"));
            // This timer ticks only once the program's message loop is pumping, about half a
            // second after the start.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 500;
            timer.Tick += (s, e) => {
                timer.Stop();
                frmMain form = Application.OpenForms.OfType<frmMain>().Single();
                // Visible is recorded before Close, which would hide the frame.
                AppDomain.CurrentDomain.SetData("VISIBLE", form.Visible);
                form.Close();
            };
            timer.Start();
            // This blocks until the program's message loop ends; if closing the frame does not end
            // it, OnSta fails after a minute.
            typeof(frmMain).Assembly.EntryPoint.Invoke(null, null);
        }

        [Fact]
        public void ASecondStartShowsTheMessageAndEndsWhileTheFirstRunsOn() {
            // Both start as the README starts the program, through the runtime's copy that
            // carries the program's name, from the defaults.
            string HERE = AppDomain.CurrentDomain.BaseDirectory;
            // Both processes start from the defaults, not from settings an earlier test left
            // behind.
            File.Copy(Path.Combine(HERE, "defaults.config"), Path.Combine(HERE, "ScreenParts.exe.config"), true);
            ProcessStartInfo START = new ProcessStartInfo(Path.Combine(HERE, "../../../../../stubs/ScreenParts"), Path.Combine(HERE, "ScreenParts.exe"));
            START.UseShellExecute = false;
            // Windows already visible are excluded, so only a window that appears after this start
            // counts as the first frame.
            string[] BEFORE = Windows("--onlyvisible --name ^");
            Process FIRST = Process.Start(START);
            Process SECOND = null;
            try {
                Assert.True(Wait(() => Windows("--onlyvisible --name ^").Except(BEFORE).Any()), "the first frame did not show");
                SECOND = Process.Start(START);
                string[] OK = null;
                // The second start's message is the visible window named exactly OK.
                Assert.True(Wait(() => (OK = Windows("--onlyvisible --name ^OK$")).Length > 0), "no message");
                XDoTool("mousemove --window " + OK[0] + " 5 5 click 1");
                // The second process gets 30 seconds to end after the click.
                Assert.True(SECOND.WaitForExit(30000));
                Assert.Equal(0, SECOND.ExitCode);
                Assert.False(FIRST.HasExited);
            }
            finally {
                // Processes still running are killed, so a failed run leaves no windows behind for
                // the next test.
                foreach (Process started in new[] { FIRST, SECOND }) {
                    if (started != null && !started.HasExited) {
                        started.Kill();
                    }
                }
            }
        }

        static bool Wait(Func<bool> condition) {
            // This tries up to 150 times, 200 ms apart, which is about 30 seconds, then checks
            // once more after the last sleep.
            for (int i = 0; i < 150 && !condition(); i++) {
                Thread.Sleep(200);
            }
            return condition();
        }

        static string[] Windows(string search) {
            // xdotool prints one window id per line, and empty output gives an empty array.
            return XDoTool("search " + search).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        static string XDoTool(string args) {
            Process tool = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = tool.StandardOutput.ReadToEnd();
            tool.WaitForExit();
            return output;
        }
    }
}
