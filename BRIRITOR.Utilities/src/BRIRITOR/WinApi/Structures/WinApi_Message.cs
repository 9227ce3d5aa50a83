/*
 * Sequential struct matching the native MSG layout. The IntPtr fields keep pointer width correct
 * in both 32-bit and 64-bit processes.
 */
using System;
using System.Runtime.InteropServices;

namespace BRIRITOR.WinApi.Structures
{
    [StructLayout(LayoutKind.Sequential)]
    public struct WinApi_Message
    {
        public IntPtr hwnd;
        public uint message;
        public IntPtr wParam;
        public IntPtr lParam;
        public uint time;
        public WinApi_Point pt;
    }
}
