/*
 * Option bits for MoveFileEx. Each value is a distinct power of two, and [Flags] lets them combine
 * with bitwise OR.
 */
using System;

namespace BRIRITOR.WinApi.Structures
{
    [Flags]
    public enum WinApi_EMoveFileFlags : int
    {
        MOVEFILE_REPLACE_EXISTING = 0x00000001,
        MOVEFILE_COPY_ALLOWED = 0x00000002,
        MOVEFILE_DELAY_UNTIL_REBOOT = 0x00000004,
        MOVEFILE_WRITE_THROUGH = 0x00000008,
        MOVEFILE_CREATE_HARDLINK = 0x00000010,
        MOVEFILE_FAIL_IF_NOT_TRACKABLE = 0x00000020,
    }
}
