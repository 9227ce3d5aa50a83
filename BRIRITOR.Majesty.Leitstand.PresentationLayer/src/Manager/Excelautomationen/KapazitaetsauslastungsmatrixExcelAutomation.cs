using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Utilities.Export;
using static BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.lanveNiaKapazauslastungDruck;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.Excelautomationen
{
    /// <summary>
    /// Kapazitätsauslastungsmatrix als Excel-Arbeitsmappe (SpreadsheetML): eine Zeile je Maschine oder Gruppe, eine
    /// Spalte je Tag mit der Auslastung in Prozent; Tage ohne Kapazität bleiben leer. Welche Tage Spalten bekommen,
    /// sagen die Einstellungen "inkl. Wochentage", "inkl. Samstag" und "inkl. Sonntag". Die Mappe wird im
    /// Temp-Ordner gespeichert und mit dem zugeordneten Programm geöffnet.
    /// </summary>
    public class KapazitaetsauslastungsmatrixExcelAutomation
    {
        /// <summary>
        /// Builds one header row and one row per entry of xAuslastung, in list order. Returns the
        /// file path even when opening the file fails.
        /// </summary>
        public string StartExcelAutomation(List<ubKWAuslastungsListItem> xAuslastung)
        {
            var xMappe = new ExcelWorkbook();
            var xBlatt = xMappe.AddWorksheet("Auslastungsmatrix");
            // Columns are the distinct calendar dates across all rows, sorted ascending. Dates
            // equal to MinValue count as unset and get no column. Days excluded by the weekday
            // settings get no column either.
            var xTage = xAuslastung.SelectMany(xF => xF.KWauslastungsListe).SelectMany(Tage).Select(xF => xF.Datum.Date)
                .Where(xF => xF != DateTime.MinValue && MitTag(xF)).Distinct().OrderBy(xF => xF).ToList();

            xBlatt.AddCell(1, 1, "Maschine");
            // Column 1 holds the row labels, so day i goes to column i + 2. The day name is
            // formatted in the current culture.
            for (var i = 0; i < xTage.Count; i++)
                xBlatt.AddCell(i + 2, 1, xTage[i].ToString("ddd dd.MM.yyyy"));

            var xZeile = 2;
            foreach (var xMaschine in xAuslastung)
            {
                // A row with neither Kostst nor Kostgru set is labelled with a single space.
                xBlatt.AddCell(1, xZeile, xMaschine.Kostst != null ? $"{xMaschine.Kostst.KoststID} {xMaschine.Kostst.Bezeichnung1}" : $"{xMaschine.Kostgru?.KostgruID} {xMaschine.Kostgru?.Bezeichnung}");
                // Uses the same date and weekday filter as the header, so IndexOf always finds a
                // column here. Days with NullKapazitaet get no cell and stay empty.
                foreach (var xTag in xMaschine.KWauslastungsListe.SelectMany(Tage).Where(xF => xF.Datum != DateTime.MinValue && MitTag(xF.Datum) && !xF.NullKapazitaet))
                    xBlatt.AddCell(xTage.IndexOf(xTag.Datum.Date) + 2, xZeile, Math.Round(xTag.Kapazitaetsauslastung, 1).ToString(System.Globalization.CultureInfo.InvariantCulture), typeof(double));
                xZeile++;
            }

            // The name carries the time to the second, so two exports within the same second get
            // the same path.
            var xDatei = Path.Combine(Path.GetTempPath(), $"Auslastungsmatrix_{DateTime.Now:yyyyMMdd_HHmmss}.xml");
            xMappe.Save(xDatei);
            // When no program can open the file, the path is shown in a notification instead.
            try { Process.Start(new ProcessStartInfo(xDatei) { UseShellExecute = true }); }
            catch (Exception) { NotificationManager.ShowNotification("Die Auslastungsmatrix wurde gespeichert: " + xDatei, BusinessLayer.ubEnumerations.ubEnumHinweisArt.AllgemeinerHinweis, false); }
            return xDatei;
        }

        /// <summary>
        /// Saturday and Sunday each have their own setting. Every other day follows the weekday
        /// setting.
        /// </summary>
        private static bool MitTag(DateTime xTag) =>
            xTag.DayOfWeek == DayOfWeek.Saturday ? SettingsHelper.ExtSetting.ExcelmatrixInklSamstag
            : xTag.DayOfWeek == DayOfWeek.Sunday ? SettingsHelper.ExtSetting.ExcelmatrixInklSonntag
            : SettingsHelper.ExtSetting.ExcelmatrixInklMontagBisFreitag;

        /// <summary>
        /// Days are yielded Monday to Sunday, and days that are null are skipped.
        /// </summary>
        private static IEnumerable<ubKapazItem> Tage(ubKWAuslastung xWoche) =>
            new[] { xWoche.Monday, xWoche.Tuesday, xWoche.Wednesday, xWoche.Thursday, xWoche.Friday, xWoche.Saturday, xWoche.Sunday }.Where(xF => xF != null);
    }
}
