using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Quersprünge zwischen Leitstand und ERP-Client. Ein Sprung in den Client startet das Clientprogramm
    /// (majesty2.exe vor majesty.exe im Clientpfad) mit dem Mandanten und dem Sprungauftrag "MASKE(Parameter)";
    /// die Parameter sind VFP-Literale ('Text', Zahlen, .T./.F.). Sprünge aus dem Client kommen als Datei
    /// "Feld;Wert" im Ordner Quersprung2Leitstand an.
    /// </summary>
    public static class QuersprungManager
    {
        /// <summary>Maske und Parameter je Quersprung aus dem Funktionen/Optionen-Menü.</summary>
        private static readonly Dictionary<ubEnumFuncQuersprung, Func<Sprungdaten, string[]>> Sprungziele =
            new Dictionary<ubEnumFuncQuersprung, Func<Sprungdaten, string[]>>
            {
                [ubEnumFuncQuersprung.Artikelstamm] = d => new[] { "ARTST", Text(d.Artnr) },
                [ubEnumFuncQuersprung.StammArbeitsplan] = d => new[] { "ARBPLAPO", Text(d.Artnr) },
                [ubEnumFuncQuersprung.Betriebsauftrag] = d => new[] { "BETAUF", $"{d.Betaufnr}" },
                [ubEnumFuncQuersprung.BAArbeitsplan] = d => new[] { "BETAPLA", $"{d.Betaufnr}, {d.Arbposnr}" },
                [ubEnumFuncQuersprung.SachbearbeiterAuskunft] = d => new[] { "ARTAUSK", Text(d.Artnr) },
                [ubEnumFuncQuersprung.BDEBuchung] = d => new[] { "BEMELD", $"{d.Betaufnr}, {d.Arbposnr}" },
                [ubEnumFuncQuersprung.PapiereDrucken] = d => new[] { "BETDRU", $"{d.Betaufnr}, {d.Betaufnr}, 3, .F." },
                [ubEnumFuncQuersprung.PapiereDruckenSchnelldruck] = d => new[] { "BETDRU", $"{d.Betaufnr}, {d.Betaufnr}, 3, .T." },
                [ubEnumFuncQuersprung.Fertigungsfortschritt] = d => new[] { "BETFORT", $"{d.Betaufnr}" },
                [ubEnumFuncQuersprung.UnterBAListe] = d => new[] { "BETUNTER", $"{d.Betaufnr}" },
                [ubEnumFuncQuersprung.BetriebsauftragNeuanlage] = d => new[] { "BETNEU", Text(d.Artnr) },
                [ubEnumFuncQuersprung.ZeiterfassungsprotokollProduktionszeiten] = d => new[] { "ZEITPROT", $"{d.Betaufnr}, {d.Arbposnr}" },
                [ubEnumFuncQuersprung.ArbeitsgangSplitten] = d => new[] { "AGSPLIT", $"{d.Betaufnr}, {d.Arbposnr}" },
                [ubEnumFuncQuersprung.ArbeitsgangInfo] = d => new[] { "AGINFO", $"{d.Betaufnr}, {d.Arbposnr}" },
                [ubEnumFuncQuersprung.TerminVorschau] = d => new[] { "TERMVOR", $"{d.Betaufnr}" },
                [ubEnumFuncQuersprung.Kalender] = d => new[] { "KALEND", Text(d.KoststID) },
                [ubEnumFuncQuersprung.StartMaterialumbuchung] = d => new[] { "BETSTART", $"{d.Betaufnr}, '', 0, 0, 0, '', '', .F." },
                [ubEnumFuncQuersprung.AuftragsliefervorschauMitArbeitsgang] = d => new[] { "AUFLIEF", $"{d.Betaufnr}, {d.Arbposnr}" },
                [ubEnumFuncQuersprung.MajestySachkonto] = d => new[] { "SACHKTO", Text(d.Artnr) },
                [ubEnumFuncQuersprung.ManuelleZeiterfassung] = d => new[] { "ZEITERF", $"{d.Betaufnr}, {d.Arbposnr}" },
                [ubEnumFuncQuersprung.ArtikelSachmerkmale] = d => new[] { "ARTSUCH", Text(d.Artnr) },
                [ubEnumFuncQuersprung.SammelBAArbeitsgangErzeugen] = d => new[] { "SAMMELBA", $"{d.Betaufnr}, {d.Arbposnr}" },
                [ubEnumFuncQuersprung.BADruckNurFreigegebeneArbeitsgaenge] = d => new[] { "BETDRU", $"{d.Betaufnr}, {d.Betaufnr}, 3, .F., .T." },
                [ubEnumFuncQuersprung.BereitstellungsEtikettenFreigegebeneDruck] = d => new[] { "AUFETI", "0, 99999999, 3, .T., 0 ,9999, 0, .T., 0, '', 0, 0, '', .T., .T." }
            };

        /// <summary>Die Werte, aus denen ein Sprungauftrag gebildet wird.</summary>
        public class Sprungdaten
        {
            public long Betaufnr { get; set; }
            public int Arbposnr { get; set; }
            public string Artnr { get; set; }
            public string KoststID { get; set; }
        }

        /// <summary>
        /// Wraps the value as a quoted literal and strips inner single quotes so the value cannot
        /// end the literal early. Null becomes ''. For example, " O'Neil " becomes 'ONeil'.
        /// </summary>
        private static string Text(string xWert) => "'" + (xWert ?? string.Empty).Trim().Replace("'", "") + "'";

        /// <summary>Das Clientprogramm im aktuellen Clientpfad; majesty2.exe hat wie beim Start Vorrang.</summary>
        public static string ClientProgramm
        {
            get
            {
                var xPfad = SettingsHelper.MainSetting.CurrentClientPath ?? string.Empty;
                // The MAJESTY2.EXE path wins when that file exists. Otherwise the majesty.exe path
                // is returned even if it is missing too, and DoQuersprung checks for that.
                return File.Exists(Path.Combine(xPfad, "MAJESTY2.EXE")) ? Path.Combine(xPfad, "MAJESTY2.EXE") : Path.Combine(xPfad, "majesty.exe");
            }
        }

        /// <summary>Der Sprungauftrag, mit dem der Client gestartet wird.</summary>
        public static string Sprungauftrag(string xMaske, string xParameter) =>
            $"-mandant \"{SettingsHelper.MainSetting.CurrentDBFSID}\" -quersprung \"{xMaske}({(xParameter ?? string.Empty).Replace("\"", "'")})\"";

        /// <summary>
        /// Startet den ERP-Client mit der Maske und ihren Parametern. Im Hintergrund (Druckaufträge) läuft er ohne
        /// sichtbares Fenster.
        /// </summary>
        public static bool DoQuersprung(string xMaske, string xParameter, bool xHintergrund = false)
        {
            // An empty mask returns false and shows no notice.
            if (string.IsNullOrEmpty(xMaske)) return false;
            var xProgramm = ClientProgramm;
            // The fallback path can also be missing, so this check catches a client path that
            // holds neither program.
            if (!File.Exists(xProgramm))
            {
                NotificationManager.ShowNotification($"Der ERP-Client wurde nicht gefunden: {xProgramm}", ubEnumHinweisArt.Plausibilitaetsverstoss, false);
                return false;
            }
            try
            {
                // The arguments take the form -mandant "…" -quersprung "MASK(params)". Double
                // quotes inside the parameters become single quotes so they cannot end the quoted
                // argument. CreateNoWindow only takes effect because UseShellExecute is false.
                Process.Start(new ProcessStartInfo(xProgramm, Sprungauftrag(xMaske, xParameter))
                {
                    UseShellExecute = false,
                    WorkingDirectory = SettingsHelper.MainSetting.CurrentClientPath,
                    WindowStyle = xHintergrund ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal,
                    CreateNoWindow = xHintergrund
                });
                // The client is not waited for, so true only means the process was started.
                return true;
            }
            catch (Exception xEx)
            {
                // Start failures are shown as a notice and reported as false instead of being
                // thrown.
                NotificationManager.ShowNotification($"Der Quersprung {xMaske} konnte nicht ausgeführt werden: {xEx.Message}", ubEnumHinweisArt.Plausibilitaetsverstoss, false);
                return false;
            }
        }

        /// <summary>Maske und Parameter eines Quersprungs aus dem Funktionen/Optionen-Menü, null ohne Sprungziel.</summary>
        public static string[] GetSprungauftrag(ubEnumFuncQuersprung xFunktion, Sprungdaten xDaten) =>
            Sprungziele.TryGetValue(xFunktion, out var xZiel) ? xZiel(xDaten) : null;

        /// <summary>Ein Quersprung aus dem Funktionen/Optionen-Menü auf Auftrag, Arbeitsgang und Artikel.</summary>
        public static bool DoQuersprung(ubEnumFuncQuersprung xFunktion, Sprungdaten xDaten)
        {
            // Returns null for any function that has no entry in Sprungziele.
            var xAuftrag = GetSprungauftrag(xFunktion, xDaten);
            if (xAuftrag == null) return false;
            // Only the fast print runs hidden. The other print jumps open a visible client window.
            return DoQuersprung(xAuftrag[0], xAuftrag[1], xFunktion == ubEnumFuncQuersprung.PapiereDruckenSchnelldruck);
        }

        /// <summary>
        /// Sprung aus dem ERP-Client: das aktive Leitstandfenster übernimmt den Wert in sein F12-Feld zu diesem
        /// Feld; sonst springt die Grafik zum Betriebsauftrag ("4711", "4711/20" mit Arbeitsgang).
        /// </summary>
        public static void HandleQuersprung2Leitstand(string xFeld, string xWert)
        {
            // The handler can run off the UI thread.
            var xHaupt = SchedMainManager.HandleForm;
            // When the main form is missing or already disposed, the jump is dropped without a
            // notice.
            if (xHaupt == null || xHaupt.IsDisposed) return;
            if (xHaupt.InvokeRequired)
            {
                // Posts itself to the UI thread and returns at once, so the work happens later,
                // not during this call.
                xHaupt.BeginInvoke(new Action(() => HandleQuersprung2Leitstand(xFeld, xWert)));
                return;
            }
            xFeld = (xFeld ?? string.Empty).Trim();
            xWert = (xWert ?? string.Empty).Trim();

            // A visible owned form that holds the focus is preferred. Otherwise the last visible
            // owned form is used.
            var xAktiv = xHaupt.OwnedForms.LastOrDefault(xF => xF.Visible && xF.ContainsFocus) ?? xHaupt.OwnedForms.LastOrDefault(xF => xF.Visible);
            // The field name is matched to an F12 box by its ControlBOProperty, ignoring case.
            var xBox = xAktiv == null ? null : lanveNiaBrowseGrid.FindControlByType<lanveNiaF12Textbox>(xAktiv, true).FirstOrDefault(xF => string.Equals(xF.ControlBOProperty, xFeld, StringComparison.OrdinalIgnoreCase));
            if (xBox != null)
            {
                (xAktiv as lanveNiaMetroForm)?.HandleQuersprung(xBox.ControlBOProperty, xWert);
                (xAktiv as lanveNiaForm)?.HandleQuersprung(xBox.ControlBOProperty, xWert);
                return;
            }

            // Only the Betaufnr field falls through to the chart jump. Any other field that has no
            // matching box is ignored.
            if (!string.Equals(xFeld, "Betaufnr", StringComparison.OrdinalIgnoreCase)) return;
            // "4711/20" gives order 4711 and position 20. "4711" alone picks the open step with
            // the lowest position, skipping FertigenBeendet steps.
            var xTeile = xWert.Split('/');
            // A value whose order part is not a number is ignored.
            if (!long.TryParse(xTeile[0], out var xBetaufnr)) return;
            var xPos = 0;
            // When the position text is not a number, TryParse leaves xPos at 0, and the open-step
            // search is used instead.
            var xArbgang = xTeile.Length > 1 && int.TryParse(xTeile[1], out xPos)
                ? DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.BetaufItem.Betaufnr == xBetaufnr && xF.Arbposnr == xPos)
                : DataStoreManager.ArbeitsgangList.Where(xF => xF.BetaufItem.Betaufnr == xBetaufnr && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.Arbposnr).FirstOrDefault();
            xHaupt.Activate();
            // When no step is found, the parsed position, or 0, is passed on to the search.
            SearchTimeBarItem.SearchForArbgang(xBetaufnr.ToString(), xArbgang?.Arbposnr ?? xPos, true);
        }
    }
}
