using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WelbeZo
{
    /// <summary>
    /// System-wide hot keys through user32
    /// </summary>
    public class HotKey
    {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [Flags]
        public enum KeyModifiers
        {
            None = 0,
            Alt = 1,
            Ctrl = 2,
            Shift = 4
        }

        public enum WindowMessages
        {
            WM_HOTKEY = 0x0312
        }
    }
}
