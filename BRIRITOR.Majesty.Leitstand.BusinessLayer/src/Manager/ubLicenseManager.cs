using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
using BRIRITOR.Utilities.Cryptography;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    /// <summary>
    /// Prüft die Lizenz des Leitstands. Die Lizenzdatei Leitstand.lic liegt im gemeinsamen
    /// Einstellungsordner (LeitstandDotNetSettings neben den Mandantendaten) oder in
    /// %AppData%/LeitstandDotNet und hat den Aufbau
    /// <code>
    /// [Lizenz]
    /// Kunde=Muster GmbH
    /// Ablaufdatum=2030-12-31
    /// Arbeitsplaetze=3
    /// Schichtplanung=J
    /// Signatur=...
    /// </code>
    /// Signiert ist "Kunde;Ablaufdatum;Arbeitsplaetze;Schichtplanung" (Werte wie in der Datei) mit
    /// dem privaten Schlüssel zu BRIRITORCryptography.DsaPublicKey. Ohne gültige Signatur ist nichts
    /// lizenziert und alle Lizenzwerte bleiben leer.
    /// </summary>
    public static class ubLicenseManager
    {
        public const string LIZENZDATEI = "Leitstand.lic";

        /// <summary>
        /// Ein Arbeitsplatz gilt als belegt, wenn seine Anmeldedatei jünger ist.
        /// </summary>
        private static readonly TimeSpan ArbeitsplatzAktivZeitraum = TimeSpan.FromMinutes(10);

        private static bool _Schichtplanung;

        public static bool IsLicensed { get; private set; }

        public static string CustormerName { get; private set; }

        /// <summary>
        /// DateTime.MinValue bei einer Lizenz ohne Ablaufdatum.
        /// </summary>
        public static DateTime ExpireDate { get; private set; }

        /// <summary>
        /// Anzahl gleichzeitiger Arbeitsplätze, 0 = unbegrenzt.
        /// </summary>
        public static int LicenseSlots { get; private set; }

        public static bool LeitstandSchichtplanungAktiviert() => IsLicensed && _Schichtplanung;

        /// <summary>
        /// Liest und prüft die erste gefundene Lizenzdatei.
        /// </summary>
        public static void LoadLicense()
        {
            var lDatei = LizenzOrdner().Select(xOrdner => Path.Combine(xOrdner, LIZENZDATEI)).FirstOrDefault(File.Exists);
            PruefeLizenz(lDatei == null ? string.Empty : File.ReadAllText(lDatei));
        }

        /// <summary>
        /// Übernimmt die Lizenzwerte nur, wenn die Signatur zum Lizenztext passt und die Lizenz nicht abgelaufen ist.
        /// </summary>
        public static void PruefeLizenz(string xLizenzText)
        {
            IsLicensed = false;
            CustormerName = null;
            ExpireDate = DateTime.MinValue;
            LicenseSlots = 0;
            _Schichtplanung = false;

            var lIni = new IniReader(xLizenzText ?? string.Empty);
            string Wert(string xSchluessel) => lIni.GetValue(xSchluessel, "Lizenz").Trim();
            var lSignierterText = string.Join(";", Wert("Kunde"), Wert("Ablaufdatum"), Wert("Arbeitsplaetze"), Wert("Schichtplanung"));

            bool lSignaturGueltig;
            try
            {
                lSignaturGueltig = Wert("Signatur") != string.Empty &&
                                   BRIRITORCryptography.DsaVerify(lSignierterText, BRIRITORCryptography.DsaPublicKey, Wert("Signatur"));
            }
            catch (Exception)
            {
                // Eine Signatur, die kein Base64 ist, gilt als ungültig.
                lSignaturGueltig = false;
            }

            if (!lSignaturGueltig) return;

            var lAblauf = DateTime.MinValue;
            if (Wert("Ablaufdatum") != string.Empty &&
                !DateTime.TryParseExact(Wert("Ablaufdatum"), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out lAblauf))
                return;
            if (lAblauf != DateTime.MinValue && lAblauf < DateTime.Today) return;

            int.TryParse(Wert("Arbeitsplaetze"), out var lArbeitsplaetze);
            CustormerName = Wert("Kunde");
            ExpireDate = lAblauf;
            LicenseSlots = lArbeitsplaetze;
            _Schichtplanung = Wert("Schichtplanung").ToUpper() == "J";
            IsLicensed = true;
        }

        /// <summary>
        /// Zählt die anderen angemeldeten Arbeitsplätze: jede Anmeldedatei &lt;Profil&gt;.ini in
        /// LeitstandDotNetSettings, die der Leitstand beim Start und dann im Takt mit DateTime.Now.Ticks
        /// schreibt und die jünger als der Aktivzeitraum ist. Die eigene Datei zählt nicht.
        /// </summary>
        public static int LoadActiveUserSlots()
        {
            var lOrdner = GemeinsamerOrdner();
            if (lOrdner == null || !Directory.Exists(lOrdner)) return 0;

            return Directory.GetFiles(lOrdner, "*.ini").Count(xDatei =>
            {
                if (string.Equals(Path.GetFileNameWithoutExtension(xDatei), SettingsHelper.ActualUserName, StringComparison.OrdinalIgnoreCase))
                    return false;
                try
                {
                    return long.TryParse(File.ReadAllText(xDatei).Trim(), out var lTicks) &&
                           DateTime.Now - new DateTime(lTicks) < ArbeitsplatzAktivZeitraum;
                }
                catch (IOException)
                {
                    // Eine gerade geschriebene Datei ist belegt und gehört zu einem aktiven Arbeitsplatz.
                    return true;
                }
            });
        }

        /// <summary>
        /// Der Kundenname aus den Kundenparametern des VFP-ERP (KDPARAM, Schlüssel KUNDENNAME).
        /// </summary>
        public static string GetVfpKundennameFromParamet() => FirmParaManager.GetFirmParaWert2("KUNDENNAME").Trim();

        private static string GemeinsamerOrdner()
        {
            var lMain = SettingsHelper.MainSetting;
            if (string.IsNullOrEmpty(lMain?.CurrentDataSourcePath)) return null;
            return Path.Combine(string.IsNullOrEmpty(lMain.CurrentDBFSID) ? lMain.CurrentDataSourcePath : lMain.CurrentDataSourcePath.Replace(lMain.CurrentDBFSID, ""), "LeitstandDotNetSettings");
        }

        private static IEnumerable<string> LizenzOrdner()
        {
            var lGemeinsam = GemeinsamerOrdner();
            if (lGemeinsam != null) yield return lGemeinsam;
            yield return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet");
        }
    }
}
