using System.Runtime.InteropServices;

namespace BRIRITOR.WinApi.Structures
{
    /// <summary>USE_INFO_1 of NetUseAdd/NetUseEnum (level 1); field order is the native layout.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct WinApi_Use_Info_1
    {
        public string ui1_local;
        public string ui1_remote;
        public string ui1_password;
        public uint ui1_status;
        public uint ui1_asg_type;
        public uint ui1_refcount;
        public uint ui1_usecount;
    }

    /// <summary>USE_INFO_2 (level 2): level 1 plus user name and domain.</summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct WinApi_Use_Info_2
    {
        public string ui2_local;
        public string ui2_remote;
        public string ui2_password;
        public uint ui2_status;
        public uint ui2_asg_type;
        public uint ui2_refcount;
        public uint ui2_usecount;
        public string ui2_username;
        public string ui2_domainname;
    }

    /// <summary>POINT: screen coordinates in pixels.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WinApi_Point
    {
        public int x;
        public int y;
    }
}
