using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using priromex.ScreenParts;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScreenParts.Tests {
    /// <summary>
    /// Runs a test on an STA thread with a fresh copy of the program's default settings, and
    /// reaches the forms' private members as the program's own events do.
    /// </summary>
    static class Ui {
        public static readonly string CaptureDir = Path.Combine(Path.GetTempPath(), "screenparts-tests");

        public static void Run(Action<frmMain> test, params string[] settings) {
            // A dialog left open would wait for a click forever.
            OnSta(() => {
                frmMain form = null;
                try {
                    Settings(settings);
                    form = new frmMain();
                    Pump();
                    test(form);
                }
                finally {
                    foreach (Form open in new System.Collections.ArrayList(Application.OpenForms)) {
                        open.Dispose();
                    }
                    if (form != null) {
                        form.Close();
                    }
                }
            }, "the test left a dialog open");
        }

        /// <summary>
        /// Runs BODY on its own STA thread and throws what it threw; fails with HANG when it
        /// has not ended within a minute.
        /// </summary>
        public static void OnSta(Action body, string hang) {
            Exception failure = null;
            Thread thread = new Thread(() => {
                try {
                    body();
                }
                catch (Exception e) {
                    failure = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(60000), hang);
            if (failure != null) {
                throw new Exception(failure.Message, failure);
            }
        }

        /// <summary>
        /// Starts the settings from the program's defaults, with an empty capture folder and
        /// SETTINGS given as key, value pairs.
        /// </summary>
        public static void Settings(params string[] settings) {
            string config = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            File.Copy(Path.Combine(Path.GetDirectoryName(config), "defaults.config"), config, true);
            if (Directory.Exists(CaptureDir)) {
                Directory.Delete(CaptureDir, true);
            }
            Directory.CreateDirectory(CaptureDir);
            ConfigHelper.WriteValue("OUTPUTDIRECTORY", CaptureDir);
            for (int i = 0; i < settings.Length; i += 2) {
                ConfigHelper.WriteValue(settings[i], settings[i + 1]);
            }
            ConfigHelper.ClearConfigFromMemory();
        }

        public static void Pump() {
            for (int i = 0; i < 10; i++) {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static object Call(object target, string name, params object[] args) {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Field<T>(object target, string name) {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static void Key(frmMain form, Keys key) {
            Call(form, "OnKeyDown", new KeyEventArgs(key));
            Pump();
        }

        /// <summary>
        /// Lets the next dialog of type T that opens be handled by HANDLE, from within its own
        /// modal loop.
        /// </summary>
        public static void OnDialog<T>(Action<T> handle) where T : Form {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) => {
                foreach (Form open in Application.OpenForms) {
                    if (open is T && open.Visible) {
                        timer.Stop();
                        handle((T)open);
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
