using System;
using System.Runtime.InteropServices;

namespace WelbeZo
{
    /// <summary>
    /// Types a string into the window that has the keyboard focus
    /// </summary>
    public class KeyHook
    {
        private const byte VK_SHIFT = 0x10;
        private const uint KEYEVENTF_KEYUP = 0x0002;

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern short VkKeyScan(char ch);

        public static void PressString(string str)
        {
            foreach (char ch in str.Replace("\r\n", "\r"))
            {
                short scan = VkKeyScan(ch);
                if (scan == -1)
                {
                    continue;
                }
                byte vk = (byte)(scan & 0xff);
                bool shift = (scan & 0x100) != 0;
                if (shift) keybd_event(VK_SHIFT, 0, 0, UIntPtr.Zero);
                keybd_event(vk, 0, 0, UIntPtr.Zero);
                keybd_event(vk, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
                if (shift) keybd_event(VK_SHIFT, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
            }
        }
    }
}
