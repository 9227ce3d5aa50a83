/*
 * Builds a machine identifier from WMI: the ProcessorID of Win32_Processor followed by the
 * SerialNumber of Win32_BaseBoard. Each private reader runs one WMI query and keeps the value from
 * the last object returned. GetHardwareID joins the two values and turns any exception into an
 * empty string.
 */
using System.Management;

namespace BRIRITOR.Utilities.Hardware
{
    /// <summary>
    /// https://www.visualbasic.de/kb/TreeView.aspx?catid=29&id=ID00000044#sel
    /// </summary>
    public static class IDHardware
    {
        public static string GetHardwareID()
        {
            try
            {
                return GetIDCpu() + GetIDMotherBoard();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// CPU Log-ID (Zumindest bei i5 und i7; eine 2 davor zur Sicherheit)
        /// </summary>
        private static string GetIDCpu()
        {
            ManagementObjectSearcher tCpu = new ManagementObjectSearcher("Select ProcessorID From Win32_processor");

            ManagementObjectCollection tCpuCol = tCpu.Get();

            string tCpuID = "";

            // With several processors the last non-null ProcessorID wins, and an empty string
            // remains if no processor reports one.
            foreach (ManagementObject tObject in tCpuCol)
            {
                object tCpuobj = tObject["ProcessorID"];
                if (tCpuobj != null)
                {
                    tCpuID = tCpuobj.ToString();
                }

            }

            return tCpuID;
        }

        /// <summary>
        /// Mainboard-ID auslesen.
        /// </summary>
        private static string GetIDMotherBoard()
        {
            ManagementObjectSearcher tSerial = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");
            ManagementObjectCollection tSerialCol = tSerial.Get();
            string tMainboard = string.Empty;

            foreach (ManagementObject tObject in tSerialCol)
            {
                // A null serial is kept as null and then adds nothing to the concatenation in
                // GetHardwareID.
                tMainboard = (string)tObject["SerialNumber"];
            }

            return tMainboard;
        }
    }
}
