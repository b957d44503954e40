using System;
using System.Windows.Forms;

namespace priromex.ScreenParts {
    static class Program {
        [STAThread]
        static void Main() {
            // The loop runs without the form: frmMain shows itself and its Shown handler decides
            // whether it stays visible, which Application.Run(form) would undo.
            frmMain FORM = new frmMain();
            FORM.FormClosed += delegate { Application.ExitThread(); };
            Application.Run();
        }
    }
}
