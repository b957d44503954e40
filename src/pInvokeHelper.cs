using System;
using System.Runtime.InteropServices;

namespace priromex.ScreenParts {
    /// <summary>
    /// The Windows calls frmMain makes for the screen capture and the global hotkey.
    /// </summary>
    public class pInvokeHelper {
        /// <summary>
        /// The atom that identifies the registered hotkey; 0 while none is registered.
        /// </summary>
        public static int hotkeyID;

        /// <summary>
        /// A DC from GetDC or GetWindowDC must be given back with ReleaseDC. One from
        /// CreateCompatibleDC goes to DeleteDC instead.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();
        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
        /// <summary>
        /// RegisterHotKey and UnregisterHotKey return nonzero on success. After a zero,
        /// Marshal.GetLastWin32Error gives the reason.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// A bitmap must be deselected from its DC before DeleteObject can free it. SelectObject
        /// returns the object it replaced, which can be put back for that purpose.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hDC, int nWidth, int nHeight);
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hDC, IntPtr hObject);
        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hDC);
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// GlobalAddAtom returns 0 on failure, the same value hotkeyID uses for "none registered".
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern ushort GlobalAddAtom(string lpString);
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern ushort GlobalDeleteAtom(int nAtom);
    }
}
