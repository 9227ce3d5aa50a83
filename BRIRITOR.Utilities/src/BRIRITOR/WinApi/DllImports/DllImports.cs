using System;
using System.Runtime.InteropServices;
using BRIRITOR.WinApi.Structures;

namespace BRIRITOR.WinApi.DllImports
{
    /// <summary>
    /// Network share functions of netapi32.dll (Windows only: elsewhere a call throws
    /// DllNotFoundException or EntryPointNotFoundException).
    /// </summary>
    public static class NetApi32
    {
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int NetUseAdd(string xUncServerName, uint xLevel, ref WinApi_Use_Info_2 xBuf, out int xParmError);

        [DllImport("netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int NetUseAdd(string xUncServerName, uint xLevel, ref WinApi_Use_Info_1 xBuf, out int xParmError);

        /// <summary>Allocates the entry buffer itself; free it with <see cref="NetApiBufferFree"/>.</summary>
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int NetUseEnum(string xUncServerName, int xLevel, ref IntPtr xBuf, uint xPreferedMaximumSize,
            out int xEntriesRead, out int xTotalEntries, IntPtr xResumeHandle);

        [DllImport("netapi32.dll")]
        public static extern int NetApiBufferFree(IntPtr xBuffer);
    }

    /// <summary>File functions of kernel32.dll (Windows only).</summary>
    public static class Kernel32
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool MoveFileEx(string xExistingFileName, string xNewFileName, WinApi_EMoveFileFlags xFlags);
    }
}
