// Stand-in for PresentationCore's System.Windows.Input.Keyboard (PresentationCore is absent under Mono). IsKeyDown
// reads the real key state: the X server's keymap under X11 (where Mono's WinForms draws), GetAsyncKeyState on
// Windows; without a display no key can be down. Key itself comes from WindowsBase.
using System.Runtime.InteropServices;

namespace System.Windows.Input
{
    public static class Keyboard
    {
        private static readonly object _Lock = new object();
        private static IntPtr _Display;

        public static bool IsKeyDown(Key xKey)
        {
            int tVirtualKey = VirtualKey(xKey);
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                return (GetAsyncKeyState(tVirtualKey) & 0x8000) != 0;
            lock (_Lock)
            {
                if (_Display == IntPtr.Zero && Environment.GetEnvironmentVariable("DISPLAY") != null)
                    _Display = XOpenDisplay(IntPtr.Zero);
                if (_Display == IntPtr.Zero)
                    return false;
                int tKeycode = XKeysymToKeycode(_Display, KeySym(tVirtualKey));
                var tKeymap = new byte[32];
                XQueryKeymap(_Display, tKeymap);
                return tKeycode != 0 && (tKeymap[tKeycode >> 3] & (1 << (tKeycode & 7))) != 0;
            }
        }

        /// <summary>Windows virtual key of a key (Mono's KeyInterop does not implement this).</summary>
        private static int VirtualKey(Key xKey)
        {
            if (xKey >= Key.D0 && xKey <= Key.D9) return '0' + (xKey - Key.D0);
            if (xKey >= Key.A && xKey <= Key.Z) return 'A' + (xKey - Key.A);
            if (xKey >= Key.NumPad0 && xKey <= Key.NumPad9) return 0x60 + (xKey - Key.NumPad0);
            if (xKey >= Key.F1 && xKey <= Key.F24) return 0x70 + (xKey - Key.F1);
            switch (xKey)
            {
                case Key.LeftShift: return 0xA0;
                case Key.RightShift: return 0xA1;
                case Key.LeftCtrl: return 0xA2;
                case Key.RightCtrl: return 0xA3;
                case Key.LeftAlt: return 0xA4;
                case Key.RightAlt: return 0xA5;
                case Key.Space: return 0x20;
                case Key.Return: return 0x0D;
                case Key.Escape: return 0x1B;
                case Key.Tab: return 0x09;
            }
            throw new ArgumentOutOfRangeException(nameof(xKey), xKey, "Taste ohne Zuordnung");
        }

        /// <summary>X11 keysym of a virtual key: digits and letters are their Latin-1 code, the others sit in the 0xFFxx page.</summary>
        private static IntPtr KeySym(int xVirtualKey)
        {
            if (xVirtualKey >= '0' && xVirtualKey <= '9' || xVirtualKey >= 'A' && xVirtualKey <= 'Z')
                return (IntPtr)char.ToLowerInvariant((char)xVirtualKey);
            if (xVirtualKey >= 0x60 && xVirtualKey <= 0x69)   // NumPad0-9 -> XK_KP_0-9
                return (IntPtr)(0xFFB0 + xVirtualKey - 0x60);
            if (xVirtualKey >= 0x70 && xVirtualKey <= 0x87)   // F1-F24 -> XK_F1-F24
                return (IntPtr)(0xFFBE + xVirtualKey - 0x70);
            switch (xVirtualKey)
            {
                case 0xA0: return (IntPtr)0xFFE1;   // Shift_L
                case 0xA1: return (IntPtr)0xFFE2;   // Shift_R
                case 0xA2: return (IntPtr)0xFFE3;   // Control_L
                case 0xA3: return (IntPtr)0xFFE4;   // Control_R
                case 0xA4: return (IntPtr)0xFFE9;   // Alt_L
                case 0xA5: return (IntPtr)0xFFEA;   // Alt_R
                case 0x0D: return (IntPtr)0xFF0D;   // Return
                case 0x1B: return (IntPtr)0xFF1B;   // Escape
                case 0x09: return (IntPtr)0xFF09;   // Tab
                default: return (IntPtr)xVirtualKey;   // space
            }
        }

        [DllImport("user32")]
        private static extern short GetAsyncKeyState(int xVirtualKey);

        [DllImport("libX11")]
        private static extern IntPtr XOpenDisplay(IntPtr xName);

        [DllImport("libX11")]
        private static extern byte XKeysymToKeycode(IntPtr xDisplay, IntPtr xKeysym);

        [DllImport("libX11")]
        private static extern int XQueryKeymap(IntPtr xDisplay, byte[] xKeys);
    }
}
