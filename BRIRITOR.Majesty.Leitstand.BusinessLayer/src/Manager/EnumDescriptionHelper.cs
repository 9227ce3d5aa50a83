using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    /// <summary>
    /// Eigene Bezeichnungen für Enum-Werte aus lanveNiaEnumDescriptions.xml (die Kopie im
    /// Anwendungsdatenordner, die StartupHelper.CopyEnumDesc2Local anlegt). Sie gehen den
    /// Description-Attributen in EnumDescriptionManager vor.
    /// </summary>
    public static class EnumDescriptionHelper
    {
        public class EnumDescription
        {
            public string Enum { get; set; }
            public string Wert { get; set; }
            public string Beschreibung { get; set; }
        }

        private static Dictionary<string, string> _Beschreibungen = new Dictionary<string, string>();

        public static string DateiPfad => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet") + "\\lanveNiaEnumDescriptions.xml";

        /// <summary>Liest die Datei neu ein; fehlt sie, gelten nur die Description-Attribute.</summary>
        public static void LoadEnumDescriptionsFromXML()
        {
            // A fresh map is filled and swapped in at the end, so a failing read throws and leaves
            // the previous descriptions in place.
            var xNeu = new Dictionary<string, string>();
            if (File.Exists(DateiPfad))
            {
                using (var xReader = new StreamReader(DateiPfad))
                    foreach (var xEintrag in (List<EnumDescription>)new XmlSerializer(typeof(List<EnumDescription>)).Deserialize(xReader))
                        xNeu[xEintrag.Enum + "." + xEintrag.Wert] = xEintrag.Beschreibung;
            }
            _Beschreibungen = xNeu;
        }

        public static bool TryGetDescription(Enum xWert, out string xBeschreibung)
        {
            xBeschreibung = null;
            // Only the enum's short type name is used, so enums of the same name in different
            // namespaces share entries.
            return xWert != null && _Beschreibungen.TryGetValue(xWert.GetType().Name + "." + xWert, out xBeschreibung);
        }
    }
}
