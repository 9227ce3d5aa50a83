/*
 * Native keyboard-event flag values: KEYEVENTF_KEYUP marks a key release, and
 * KEYEVENTF_EXTENDEDKEY marks an extended key.
 */
namespace BRIRITOR.WinApi.Structures
{
    public enum WinApi_EKeyEventFFlags : int
    {
        KEYEVENTF_EXTENDEDKEY = 1,
        KEYEVENTF_KEYUP = 0x0002,
    }
}
