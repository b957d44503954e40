using System;
using System.Windows.Forms;

namespace priromex.ScreenParts {
    static class Program {
        [STAThread]
        static void Main() {
            Application.Run(new frmMain());
        }
    }
}
