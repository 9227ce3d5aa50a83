using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.Excelautomationen
{
    /// <summary>
    /// Konfliktentwicklung: jede Auswertung hängt eine Zeile mit Zeitpunkt und Konfliktzahlen an die CSV-Datei des
    /// Mandanten (im Benutzerordner LeitstandDotNet) an, die danach mit dem zugeordneten Programm geöffnet wird.
    /// </summary>
    public class KonfliktAuswertungExcelAutomation
    {
        public static readonly string[] Spalten =
        {
            "Zeitpunkt", "Zu späte IST-Arbeitsgänge", "Gefährdete Kundenaufträge", "Gefährdete Betriebsaufträge",
            "Überlappende Fremd-Arbeitsgänge", "Betriebsauftragsinterne Inkonsistenzen", "Überlappende Betriebsaufträge", "Summe"
        };

        public string Dateiname { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet",
            $"Konfliktentwicklung{SettingsHelper.MainSetting?.CurrentDBFSID}.csv");

        /// <summary>Hängt jede Zeile von xAnzahlen an und öffnet die Datei; liefert ihren Namen.</summary>
        public string StartExcelAutomation(int[,] xAnzahlen)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Dateiname));
            var xText = new StringBuilder();
            if (!File.Exists(Dateiname))
                xText.AppendLine(string.Join(";", Spalten));
            for (var i = 0; i < xAnzahlen.GetLength(0); i++)
                xText.AppendLine(DateTime.Now.ToString("g") + ";" + string.Join(";", Enumerable.Range(0, xAnzahlen.GetLength(1)).Select(j => xAnzahlen[i, j])));
            File.AppendAllText(Dateiname, xText.ToString(), Encoding.Default);

            try { Process.Start(new ProcessStartInfo(Dateiname) { UseShellExecute = true }); }
            catch (Exception) { GrafManager.SchedMainManager.HandleForm.BeginInvoke(new Action(() => NotificationManager.ShowNotification("Die Konfliktentwicklung wurde gespeichert: " + Dateiname, BusinessLayer.ubEnumerations.ubEnumHinweisArt.AllgemeinerHinweis, false))); }
            return Dateiname;
        }
    }
}
