using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Terminierung;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung
{
    /// <summary>
    /// Terminiert einen Arbeitsgang des Leitstands über seinen Kalender (eigener Kalender, sonst der
    /// seiner Kostenstelle, sonst der Standardkalender) mit der Terminierung aus
    /// BRIRITOR.Majesty.Terminierung: vorwärts ab StartTermin oder rückwärts ab EndeTermin. Rüst- und
    /// Fertigungszeit werden dabei nur in den Schichten des Kalenders verbraucht. Ergebnis sind der
    /// neue Start, das neue Ende und die Terminierungsdetails am Arbeitsgang.
    /// </summary>
    public class TerminierungsManagerLeitstand
    {
        private readonly ubBoArbeitsgang _Arbeitsgang;

        public TerminierungsManagerLeitstand(ubBoArbeitsgang xArbeitsgang)
        {
            _Arbeitsgang = xArbeitsgang;
        }

        public ubEnumTerminierungsart TerminierungsArt { get; set; } = ubEnumTerminierungsart.Vorwaerts;

        /// <summary>
        /// Bei Anschluss = true wird der Arbeitsgang vor einer Vorwärtsterminierung an das von
        /// AnschlussTerminierungsManagerLeitstand ermittelte Anschlussdatum gelegt.
        /// </summary>
        public ubBoAnschlussvariante AnschlussVariante { get; set; } = new ubBoAnschlussvariante();

        /// <summary>
        /// Zu terminierende Menge anstelle der Restmenge des Arbeitsgangs.
        /// </summary>
        public double? Restmenge { get; set; }

        /// <summary>
        /// Für einen laufenden Arbeitsgang, der hinter einen anderen laufenden gekettet wurde: sein
        /// neuer StartTermin gilt, nicht das Datum seiner letzten BDE-Abmeldung (End2datum).
        /// </summary>
        public bool ConcurrentArbeitsgangTerminierung { get; set; }

        /// <summary>Die Startzeitfenster (Arbeitsgangstartszenario) der Kostenstelle gelten für diesen Lauf nicht.</summary>
        public bool ArbeitsgangStartszenarioIgnorieren { get; set; }

        /// <summary>
        /// Gesetzt, wenn der letzte Lauf mangels Kalender nicht terminieren konnte und der Fehler gemeldet werden sollte.
        /// </summary>
        public KalenderFehlerException LeitstandMissingCalendarException { get; private set; }

        /// <summary>
        /// Betriebsauftrag und Position der Arbeitsgänge ohne gültige Vorgabezeiten oder Mengen.
        /// </summary>
        public List<Tuple<long, int>> VorgabeZeitenFehler { get; } = new List<Tuple<long, int>>();

        /// <summary>
        /// Terminiert den Arbeitsgang und schreibt Start, Ende und Terminierungsdetails zurück.
        /// </summary>
        /// <param name="blnAllgemeinSenden">Fehlt der Kalender, wird das in LeitstandMissingCalendarException gemeldet; sonst bleibt der Arbeitsgang still unverändert.</param>
        /// <param name="blnAgPlanblattbildung">Die folgenden offenen Arbeitsgänge des Arbeitsplans (rückwärts: die vorherigen) werden mit ihren Liege- und Wartezeiten angehängt und ebenso terminiert.</param>
        /// <param name="xMenge">Zu terminierende Menge, Vorrang vor Restmenge.</param>
        /// <returns>false, wenn nicht terminiert werden konnte</returns>
        public bool StartTerminierung(bool blnAllgemeinSenden = true, bool blnAgPlanblattbildung = false, double? xMenge = null)
        {
            LeitstandMissingCalendarException = null;
            if (_Arbeitsgang == null) return false;

            var lVorwaerts = TerminierungsArt == ubEnumTerminierungsart.Vorwaerts;
            if (lVorwaerts && AnschlussVariante.Anschluss)
                _Arbeitsgang.StartTermin = AnschlussTerminierungsManagerLeitstand.AnschlussManager(AnschlussVariante, _Arbeitsgang);

            var lKalender = _Arbeitsgang.Kalender;
            var lArbeitsgang = new BOTerminierungArbeitsgang
            {
                ID = _Arbeitsgang.ID,
                Arbposnr = _Arbeitsgang.Arbposnr,
                Betauf = new BOTerminierungBetriebsauftrag { Betaufnr = _Arbeitsgang.BetaufItem?.Betaufnr ?? 0 },
                Kalender = lKalender,
                StartTermin = _Arbeitsgang.StartTermin,
                EndeTermin = _Arbeitsgang.EndeTermin,
                End2datum = ConcurrentArbeitsgangTerminierung ? DateTime.MinValue : _Arbeitsgang.End2datum,
                Anglfaktor = _Arbeitsgang.Anglfaktor,
                Anzres = _Arbeitsgang.Anzres,
                Einlegzeit = _Arbeitsgang.Einlegzeit,
                Gutmenge = _Arbeitsgang.Gutmenge,
                Ist_Ruestzeit = _Arbeitsgang.Ist_Ruestzeit,
                Kapfaktor = _Arbeitsgang.Kapfaktor,
                Liefnr = int.TryParse(_Arbeitsgang.LieferantenItem?.Liefnr, out var lLiefnr) ? lLiefnr : 0,
                Liegezeit = _Arbeitsgang.Liegezeit,
                Menge = _Arbeitsgang.Menge,
                Restmenge = xMenge ?? Restmenge ?? _Arbeitsgang.Restmenge,
                Ruestzeit = _Arbeitsgang.Ruestzeit,
                StdProTag = _Arbeitsgang.StdProTag,
                Stueckzeit = _Arbeitsgang.Stueckzeit,
                StZeitChargen = _Arbeitsgang.StZeitChargen,
                Stzeitpro = _Arbeitsgang.Stzeitpro,
                Wartezeit = _Arbeitsgang.Wartezeit,
                Wbzeit = _Arbeitsgang.Wbzeit,
                Zustand = (int)_Arbeitsgang.Zustand
            };

            // Terminierungsgrund "3": Wiederbeschaffungszeit nur, wenn keine Vorgabezeiten vorhanden sind.
            var lCore = new TerminierungCore(lArbeitsgang, lKalender, lVorwaerts ? ubEnumTerminierungsart.Vorwaerts : ubEnumTerminierungsart.Rueckwaerts, 0, "3", true)
            {
                ArbeitsgangStartszenarioIgnorieren = ArbeitsgangStartszenarioIgnorieren,
                ArbeitsgangstartSzenarien = _Arbeitsgang.KoststItem?.Arbeitsgangstartszenario?.ArbeitsgangstartszenarioWochentagListe
                    .Select(xTag => new Tuple<int, TimeSpan, TimeSpan>(xTag.Wochentag, xTag.Start, xTag.Ende)).ToList()
            };
            if (blnAllgemeinSenden)
                lCore.KalenderFehler += (xQuelle, xE) => LeitstandMissingCalendarException = new KalenderFehlerException(xE.GetInfo());

            var lTerminiert = lCore.StartTerminierung();
            VorgabeZeitenFehler.AddRange(lCore.VorgabeZeitenFehler);
            if (!lTerminiert) return false;

            _Arbeitsgang.TerminierungsDetail = lCore.TerminierungsDetail;
            _Arbeitsgang.StartTermin = lArbeitsgang.StartTermin;
            _Arbeitsgang.EndeTermin = lArbeitsgang.EndeTermin;

            if (!blnAgPlanblattbildung) return true;

            var lNaechster = lVorwaerts ? _Arbeitsgang.NachAfoItemNurOffene : _Arbeitsgang.VorAfoItemNurOffene;
            if (lNaechster == null) return true;
            if (lVorwaerts)
                lNaechster.StartTermin = _Arbeitsgang.EndeTermin + _Arbeitsgang.Liegezeit + lNaechster.Wartezeit;
            else
                lNaechster.EndeTermin = _Arbeitsgang.StartTermin - _Arbeitsgang.Wartezeit - lNaechster.Liegezeit;

            var lFolge = new TerminierungsManagerLeitstand(lNaechster) { TerminierungsArt = TerminierungsArt };
            var lErgebnis = lFolge.StartTerminierung(blnAllgemeinSenden, true);
            VorgabeZeitenFehler.AddRange(lFolge.VorgabeZeitenFehler);
            LeitstandMissingCalendarException = LeitstandMissingCalendarException ?? lFolge.LeitstandMissingCalendarException;
            return lErgebnis;
        }
    }
}
