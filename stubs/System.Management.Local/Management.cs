// Stand-in for System.Management (WMI: ManagementObjectSearcher, ManagementObjectCollection, ManagementObject); Mono's
// build throws NotImplementedException. It answers "SELECT <properties> FROM <class>" for the classes the code asks
// for from the machine's own identity: Win32_Processor.ProcessorId from /proc/cpuinfo (x86: CPUID feature bits and
// signature as WMI shows them; ARM: the MIDR register), Win32_BaseBoard.SerialNumber from the DMI board serial, the
// device tree's serial number or else /etc/machine-id.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string _Query;

        public ManagementObjectSearcher(string xQuery) => _Query = xQuery;

        public ManagementObjectCollection Get()
        {
            // Only a bare SELECT ... FROM class matches; a WHERE clause throws ManagementException
            // here, while WMI accepts it.
            var tMatch = Regex.Match(_Query, @"^\s*select\s+(.+?)\s+from\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!tMatch.Success)
                throw new ManagementException("Ungültige Abfrage: " + _Query);
            var tSelected = tMatch.Groups[1].Value.Split(',').Select(x => x.Trim()).ToList();
            List<Dictionary<string, object>> tObjects;
            switch (tMatch.Groups[2].Value.ToLowerInvariant())
            {
                case "win32_processor": tObjects = Processors(); break;
                case "win32_baseboard": tObjects = new List<Dictionary<string, object>> { new Dictionary<string, object> { ["SerialNumber"] = BoardSerial() } }; break;
                default: throw new ManagementException("Ungültige Klasse: " + tMatch.Groups[2].Value);
            }
            return new ManagementObjectCollection(tObjects.Select(x => new ManagementObject(
                x.Where(p => tSelected.Contains("*") || tSelected.Contains(p.Key, StringComparer.OrdinalIgnoreCase)))).ToList());
        }

        private static readonly string[] EdxFlags = ("fpu vme de pse tsc msr pae mce cx8 apic - sep mtrr pge mca cmov pat pse36 pn clflush - dts " +
                                                     "acpi mmx fxsr sse sse2 ss ht tm ia64 pbe").Split(' ');

        private static List<Dictionary<string, object>> Processors()
        {
            var tResult = new List<Dictionary<string, object>>();
            if (!File.Exists("/proc/cpuinfo"))
                return tResult;
            foreach (var tBlock in Regex.Split(File.ReadAllText("/proc/cpuinfo").Trim(), @"\n\s*\n"))
            {
                var tFields = tBlock.Split('\n').Select(x => x.Split(new[] { ':' }, 2)).Where(x => x.Length == 2)
                                    .GroupBy(x => x[0].Trim()).ToDictionary(x => x.Key, x => x.First()[1].Trim());
                long Field(string xName) => tFields.TryGetValue(xName, out var tValue) ? Convert.ToInt64(tValue, tValue.StartsWith("0x") ? 16 : 10) : 0;
                string tId;
                if (tFields.ContainsKey("cpu family"))
                {
                    long tFamily = Field("cpu family"), tModel = Field("model");
                    long tSignature = Field("stepping") | (tModel & 0xF) << 4 | Math.Min(tFamily, 0xF) << 8 | (tModel >> 4) << 16 | Math.Max(tFamily - 0xF, 0) << 20;
                    var tFlags = tFields.TryGetValue("flags", out var tFlagText) ? tFlagText.Split(' ') : new string[0];
                    long tEdx = Enumerable.Range(0, 32).Where(i => tFlags.Contains(EdxFlags[i])).Sum(i => 1L << i);
                    tId = tEdx.ToString("X8") + tSignature.ToString("X8");
                }
                else if (tFields.ContainsKey("CPU implementer"))
                    tId = (Field("CPU implementer") << 24 | Field("CPU variant") << 20 | (Field("CPU architecture") >= 7 ? 0xFL : Field("CPU architecture")) << 16 |
                           Field("CPU part") << 4 | Field("CPU revision")).ToString("X16");
                else
                    continue;
                // ProcessorId is the only property given; any other Win32_Processor property, such
                // as Name, throws on access, though WMI provides it.
                tResult.Add(new Dictionary<string, object> { ["ProcessorId"] = tId });
            }
            return tResult;
        }

        private static string BoardSerial() =>
            new[] { "/sys/class/dmi/id/board_serial", "/sys/firmware/devicetree/base/serial-number", "/etc/machine-id" }
                .Select(ReadOrNull).FirstOrDefault(x => !string.IsNullOrEmpty(x));

        private static string ReadOrNull(string xPath)
        {
            try { return File.ReadAllText(xPath).Trim('\0', ' ', '\n'); }
            catch (Exception) { return null; }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> _Objects;

        internal ManagementObjectCollection(List<ManagementObject> xObjects) => _Objects = xObjects;

        public int Count => _Objects.Count;

        public IEnumerator GetEnumerator() => _Objects.GetEnumerator();
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> _Properties;

        internal ManagementBaseObject(IEnumerable<KeyValuePair<string, object>> xProperties) =>
            _Properties = xProperties.ToDictionary(x => x.Key, x => x.Value, StringComparer.OrdinalIgnoreCase);

        public object this[string xPropertyName] => _Properties.TryGetValue(xPropertyName, out var tValue) ? tValue : throw new ManagementException("Nicht gefunden: " + xPropertyName);
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(IEnumerable<KeyValuePair<string, object>> xProperties) : base(xProperties) { }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string xMessage) : base(xMessage) { }
    }
}
