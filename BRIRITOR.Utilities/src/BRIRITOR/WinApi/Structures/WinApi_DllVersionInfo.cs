/*
 * Sequential layout keeps the five int fields in declared order, mirroring the native
 * DLLVERSIONINFO structure for interop marshalling.
 */
using System.Runtime.InteropServices;

namespace BRIRITOR.WinApi.Structures
{
    [StructLayout(LayoutKind.Sequential)]
    public struct WinApi_DllVersionInfo
    {
        /// <summary>
        /// The native side reads cbSize first, so it must hold the struct's byte size (five ints,
        /// 20) before the call.
        /// </summary>
        public int cbSize;
        public int dwMajorVersion;
        public int dwMinorVersion;
        public int dwBuildNumber;
        public int dwPlatformID;
    }
}
