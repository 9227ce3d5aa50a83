/*
 * Schedules one Arbeitsgang against the shift positions of a calendar, forward from a start date
 * or backward from an end date, and writes the resulting StartTermin and EndeTermin back onto that
 * Arbeitsgang. StartTerminierung runs a fixed sequence: pick the reference date, snap it to a
 * calendar position (which sets _startKalender) and, going forward, to an allowed weekday window
 * from ArbeitsgangstartSzenarien, let NominativerStartEndeTerminErmittelt subscribers cancel,
 * derive setup and production time from either Wbzeit or the standard times, and then walk the
 * calendar positions to place both phases. The walk fills TerminierungsDetail with one item per
 * position used. The span it returns, which includes non-working time between positions, becomes
 * the distance between start and end. Problems are reported through KalenderFehler, the
 * TerminierungCoreErrorEventHandler delegate and the VorgabeZeitenFehler list; the run then either
 * returns false or carries on with the unadjusted date.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Terminierung
{
    // ReSharper disable once InconsistentNaming
    public class TerminierungCore
    {
        #region Interior

        /// <summary>
        /// The Arbeitsgang that is read for times and quantities and whose StartTermin and
        /// EndeTermin are overwritten; when it is null, StartTerminierung stops at once.
        /// </summary>
        readonly BOTerminierungArbeitsgang _arbgang;
        readonly BOTerminierungKalender _kalender;
        /// <summary>
        /// Chooses the capacity formula in HoleFertigungszeit: zero multiplies the time by (1 +
        /// Kapfaktor / 100), any other value divides it by Kapfaktor / 100.
        /// </summary>
        private readonly int _kapfakt;
        /// <summary>
        /// Mode code compared in WiederbeschaffungszeitVerwenden against "0", "3", "4" and "5"; any
        /// other value always uses the standard times.
        /// </summary>
        readonly string _cTerminierA;
        /// <summary>
        /// Second half of a two-part xTerminierA; its only use is the case-insensitive comparison
        /// with "TAGEN" on the Wbzeit path.
        /// </summary>
        readonly string _cTerminierA2;
        readonly BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart _terminierungsArt;
        /// <summary>
        /// Allows HoleFertigungszeit to divide the time by Anzres, but only when no calendar
        /// position lists more than one resource.
        /// </summary>
        private readonly bool _anzRessourcenBeachten;

        #endregion

        #region Variables

        /// <summary>
        /// Set by whichever duration loop first divides production time by a position's
        /// AnzahlRessourcen. Nothing here resets it, so the division happens at most once in the
        /// life of an instance.
        /// </summary>
        private bool _anzahlRessourcenAusKalenderBeachtet;
        /// <summary>
        /// Each tuple is (weekday as (int)DayOfWeek, so Sunday is 0; window start as time of day;
        /// window end as time of day).
        /// </summary>
        private List<Tuple<int, TimeSpan, TimeSpan>> _arbeitsgangstartSzenarien;
        /// <summary>
        /// This and the next field are only copied into TerminierungsDetail on the standard-time
        /// path; the duration loops do not read them.
        /// </summary>
        private TimeSpan _durchlaufzeit;
        private TimeSpan _durchlaufzeitNetto;
        private TimeSpan _fertigungszeit;
        /// <summary>
        /// The reference date: a start date going forward, an end date going backward, first taken
        /// from the Arbeitsgang and then replaced by the calendar-snapped value.
        /// </summary>
        private DateTime _nominativerStartEndeTermin;
        /// <summary>
        /// Assigned only on the standard-time path of DurchlaufZeitErmitteln; on the Wbzeit path it
        /// keeps its previous value, which is zero on a fresh instance.
        /// </summary>
        private TimeSpan _ruestzeit;
        /// <summary>
        /// Calendar position on which the schedule starts, chosen by HoleEndeTerminRueckwaerts or
        /// HoleStartTerminVorwaerts; when it is null both duration loops return zero, so start and
        /// end coincide.
        /// </summary>
        private BOTerminierungKalenderPositionen _startKalender;
        /// <summary>
        /// When true, both duration loops treat every calendar position as 24 hours of capacity
        /// instead of its Kapazitaet hours.
        /// </summary>
        private bool _wbzInGanzenTagenRechnen;
        /// <summary>
        /// Entries are (Betaufnr, Arbposnr) of operations whose computed production time overflowed
        /// TimeSpan; scheduling continues with one second instead.
        /// </summary>
        private List<Tuple<long, int>> _vorgabeZeitenFehler;

        /// <summary>
        /// Raised only when the calendar or its position list is missing, with the Arbeitsgang as
        /// sender.
        /// </summary>
        public event KalenderFehlerEventHandler KalenderFehler;
        public delegate void KalenderFehlerEventHandler(object xSource, KalenderFehlerArgs xE);

        /// <summary>
        /// A plain delegate field rather than an event, so assigning it with = replaces any handler
        /// set earlier; it always receives TerminierungCoreErrorEventArgs as the argument.
        /// </summary>
        public EventHandler TerminierungCoreErrorEventHandler;

        public List<Tuple<long, int>> VorgabeZeitenFehler
        {
            // Created on first read, so callers can add to it without a null check.
            get => _vorgabeZeitenFehler ?? (_vorgabeZeitenFehler = new List<Tuple<long, int>>());
            set => _vorgabeZeitenFehler = value;
        }

        /// <summary>
        /// The sender passed to subscribers is the boxed snapped reference DateTime, not this
        /// object.
        /// </summary>
        public event NominativerStartEndeTerminErmitteltEventHandler NominativerStartEndeTerminErmittelt;
        public delegate void NominativerStartEndeTerminErmitteltEventHandler(object xSource, NominativerStartEndeTerminErmitteltArgs xE);

        /// <summary>
        /// IDArbeitsplanBA stays Guid.Empty for the "Arbeitsgang nicht gefunden" error, since no
        /// Arbeitsgang exists to take it from.
        /// </summary>
        public class TerminierungCoreErrorEventArgs : EventArgs
        {
            public string Errortext { get; set; }
            public Guid IDArbeitsplanBA { get; set; }
        }

        public class KalenderFehlerArgs : EventArgs
        {
            private readonly string _eventInfo;

            public KalenderFehlerArgs(string xText)
            {
                _eventInfo = xText;
            }

            public string GetInfo()
            {
                return _eventInfo;
            }
        }

        public class NominativerStartEndeTerminErmitteltArgs : EventArgs
        {
            public NominativerStartEndeTerminErmitteltArgs(string xText)
            {
                _eventInfo = xText;
            }

            /// <summary>
            /// A subscriber that sets this to true makes StartTerminierung return false before any
            /// time is computed, leaving the Arbeitsgang dates unchanged.
            /// </summary>
            public bool CancelTerminierung { get; set; }

            private readonly string _eventInfo;

            public string GetInfo()
            {
                return _eventInfo;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// xTerminierA must not be null, because IndexOf is called on it directly.
        /// </summary>
        public TerminierungCore(BOTerminierungArbeitsgang xArbgang, BOTerminierungKalender xKalender, ubEnumTerminierungsart xRichtung, int xKapfakt, string xTerminierA, bool xAnzRessourcenBeachten)
        {
            _arbgang = xArbgang;
            _kalender = xKalender;
            _kapfakt = xKapfakt;
            _cTerminierA = xTerminierA;
            _cTerminierA2 = string.Empty;

            // Split only when there are exactly two parts: "4;TAGEN" yields mode "4" and "TAGEN",
            // while "4;a;b" keeps the whole string as the mode and leaves the second part empty.
            if (xTerminierA.IndexOf(';') > -1 && xTerminierA.Split(';').Length == 2)
            {
                _cTerminierA = xTerminierA.Split(';')[0];
                _cTerminierA2 = xTerminierA.Split(';')[1];
            }

            _terminierungsArt = xRichtung;
            _anzRessourcenBeachten = xAnzRessourcenBeachten;
        }

        #endregion

        #region Properties

        public List<Tuple<int, TimeSpan, TimeSpan>> ArbeitsgangstartSzenarien
        {
            get => _arbeitsgangstartSzenarien ?? (_arbeitsgangstartSzenarien = new List<Tuple<int, TimeSpan, TimeSpan>>());
            set => _arbeitsgangstartSzenarien = value;
        }

        public bool ArbeitsgangStartszenarioIgnorieren { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Startet die Terminierung
        /// </summary>
        /// <returns></returns>
        public bool StartTerminierung()
        {
            // Reported through the error delegate only; KalenderFehler is not raised here because
            // there is no Arbeitsgang to describe.
            if (_arbgang == null)
            {
                TerminierungCoreErrorEventHandler?.Invoke(this, new TerminierungCoreErrorEventArgs {Errortext = "Arbeitsgang nicht gefunden"});
                return false;
            }

            // An empty but non-null position list passes this check; HoleStartTermin then returns
            // the date unchanged and, on a fresh instance, _startKalender stays null, so the
            // duration is zero.
            if (_kalender?.KalenderPos == null)
            {
                // With no KalenderFehler subscriber, the run fails silently: the error delegate is
                // not called either.
                if (KalenderFehler == null)
                {
                    return false;
                }

                var calenderFehlerArgs = new KalenderFehlerArgs($"Achtung! Bei Arbeitsgang {_arbgang.Betauf.Betaufnr} / Pos. {_arbgang.Arbposnr} konnte kein Kalender " +
                                                                "ermittelt werden. Bitte dringend prüfen!");
                KalenderFehler.Invoke(_arbgang, calenderFehlerArgs);
                TerminierungCoreErrorEventHandler?.Invoke(this, new TerminierungCoreErrorEventArgs {IDArbeitsplanBA = _arbgang.ID, Errortext = "Es konnte kein Kalender ermittelt werden"});
                return false;
            }

            _nominativerStartEndeTermin = new DateTime();

            // A set End2datum overrides the direction-based choice below; it counts as unset when
            // its date is 30.12.1899 or DateTime.MinValue.
            if (_arbgang.End2datum.Date != DateTime.ParseExact("30.12.1899", "dd.MM.yyyy", CultureInfo.InvariantCulture) && _arbgang.End2datum.Date != DateTime.MinValue)
            {
                _nominativerStartEndeTermin = _arbgang.End2datum;
            }
            else
            {
                if (_terminierungsArt == ubEnumTerminierungsart.Vorwaerts)
                {
                    _nominativerStartEndeTermin = _arbgang.StartTermin;
                }

                if (_terminierungsArt == ubEnumTerminierungsart.Rueckwaerts)
                {
                    _nominativerStartEndeTermin = _arbgang.EndeTermin;
                }
            }

            // Besides snapping the date to the calendar, this sets _startKalender, which both
            // duration loops need, so it must run before them.
            var datum = HoleStartTermin(_nominativerStartEndeTermin);

            _nominativerStartEndeTermin = datum;

            if (NominativerStartEndeTerminErmittelt != null)
            {
                var terminCancelArgs = new NominativerStartEndeTerminErmitteltArgs("Nominativer Start/Ende Termin wurde ermittelt");
                // The snapped date is stored before the event fires, so cancelling still leaves
                // _nominativerStartEndeTermin updated while the Arbeitsgang stays untouched.
                NominativerStartEndeTerminErmittelt.Invoke(_nominativerStartEndeTermin, terminCancelArgs);
                if (terminCancelArgs.CancelTerminierung)
                {
                    return false;
                }
            }

            // Must run before the duration loops, because it fills _ruestzeit, _fertigungszeit and
            // _wbzInGanzenTagenRechnen, which they consume.
            DurchlaufZeitErmitteln();

            // Any direction other than Vorwaerts takes the backward loop here and in
            // HoleStartTermin, but only Vorwaerts and Rueckwaerts write dates back below.
            var durchlaufzeit = _terminierungsArt == ubEnumTerminierungsart.Vorwaerts ? HoleDurchlaufZeitTerminiertVorwaerts() : HoleDurchlaufZeitTerminiertRueckwaerts();

            if (_terminierungsArt == ubEnumTerminierungsart.Vorwaerts)
            {
                // Nur wenn im Arbeitsgang kein Nominatives Ende angegeben ist, ist der Start das Nominative Start/Ende Datum
                if (_arbgang.End2datum.Date == DateTime.ParseExact("30.12.1899", "dd.MM.yyyy", CultureInfo.InvariantCulture))
                {
                    _arbgang.StartTermin = _nominativerStartEndeTermin;
                }

                // Example: reference Mon 10:00 plus a 23 hour span gives EndeTermin Tue 09:00.
                _arbgang.EndeTermin = _nominativerStartEndeTermin + durchlaufzeit;
                _arbgang.StartTermin = _nominativerStartEndeTermin;
            }

            if (_terminierungsArt == ubEnumTerminierungsart.Rueckwaerts)
            {
                // Example: reference end Tue 12:00 minus a 5 hour span gives StartTermin Tue
                // 07:00; the span already contains any non-working gaps.
                _arbgang.StartTermin = _nominativerStartEndeTermin - durchlaufzeit;

                if (_terminierungsArt == ubEnumTerminierungsart.Rueckwaerts
                    && !ArbeitsgangStartszenarioIgnorieren
                    && _arbgang.Zustand != (int) BRIRITOR.Majesty.UBEnum.ubEnumAGZustand.Verschleppen)
                {
                    // This can only move StartTermin earlier or onto a window end; EndeTermin and
                    // TerminierungsDetail are not adjusted to match.
                    _arbgang.StartTermin = CheckAGStartSzenarioRueckwaerts(_arbgang.StartTermin);
                }

                _arbgang.EndeTermin = _nominativerStartEndeTermin;
            }

            return true;
        }

        /// <summary>
        /// Überprüft ein evtl vorhandendes Arbeitsgangstartszenario, Anpassung des Termins in für TermRückwärts
        /// </summary>
        /// <param name="xAufsetzdatum"></param>
        /// <returns></returns>
        private DateTime CheckAGStartSzenarioRueckwaerts(DateTime xAufsetzdatum)
        {
            // Works on a copy so that the original date stays available for the later-weekday
            // filter.
            var returnStartDatum = xAufsetzdatum;

            if (_arbgang.Zustand != (int) BRIRITOR.Majesty.UBEnum.ubEnumAGZustand.Verschleppen && !ArbeitsgangStartszenarioIgnorieren)
            {
                // Ordered as same weekday, then earlier weekdays, then later ones; inside each
                // group the order of ArbeitsgangstartSzenarien is kept, and the searches below
                // return the first match in this order.
                var sortierteListe = new List<Tuple<int, TimeSpan, TimeSpan>>();

                // Zunächst nach dem selben Wochentag suchen
                var xSelectedLiterals = ArbeitsgangstartSzenarien.FindAll(xF => xF.Item1 == (int) returnStartDatum.Date.DayOfWeek);
                sortierteListe.AddRange(xSelectedLiterals);

                // Dann nach allen vorhergehenden Wochentagen suchen
                var xSelectedLiterals2 = ArbeitsgangstartSzenarien.FindAll(xF => xF.Item1 < (int) returnStartDatum.Date.DayOfWeek);
                sortierteListe.AddRange(xSelectedLiterals2);

                // Dann nach allen nachfolgenden Elementen
                var xSelectedLiterals3 = ArbeitsgangstartSzenarien.FindAll(xF => xF.Item1 > (int) xAufsetzdatum.Date.DayOfWeek);
                sortierteListe.AddRange(xSelectedLiterals3);

                if (sortierteListe.Count > 0)
                {
                    // Wenn der nächst vorhandene ein Tag mit passenden Bereich hat dann verwende es, sonst nimm den nächstgelegenen Tag davor
                    var literalverweis = sortierteListe.FirstOrDefault(xF => xF.Item1 == (int) returnStartDatum.DayOfWeek && returnStartDatum >= returnStartDatum.Date.Add(xF.Item2) && returnStartDatum <= returnStartDatum.Date.Add(xF.Item3));

                    // Otherwise it steps back day by day to midnight and takes the first earlier
                    // weekday with a scenario whose start is not negative, ending on that window's
                    // end. Example: Mon 06:00-10:00 only; Wed 08:00 becomes Mon 10:00. Mon 12:00
                    // also fails the first check and goes back to the previous Monday 10:00, seven
                    // days earlier.
                    if (literalverweis == null)
                    {
                        // Suchen nach einem Tag, der davor liegt.
                        for (var i = 0; i <= 7; i++)
                        {
                            returnStartDatum = returnStartDatum.Date.AddDays(-1);

                            literalverweis = sortierteListe.FirstOrDefault(xF => xF.Item1 == (int) returnStartDatum.DayOfWeek && returnStartDatum.Date.Add(xF.Item2) >= returnStartDatum);

                            if (literalverweis != null)
                            {
                                break;
                            }
                        }

                        returnStartDatum = returnStartDatum.Date.Add(literalverweis.Item3);
                    }
                }
            }

            return returnStartDatum;
        }

        /// <summary>
        /// Bestimmt an Hand des Arbeitsganges und des Kalenders einen Start Zeitpunkt für die Vorwärtsterminierung.
        /// Ein eventuell im Arbeitsgang vorhandenes nomiantives Start Ende Datum wird dabei vorrangig behandelt.
        /// </summary>
        /// <param name="xAufsetzdatum"></param>
        /// <returns></returns>
        private DateTime HoleStartTermin(DateTime xAufsetzdatum)
        {
            // Without calendar positions the date is returned unsnapped and _startKalender keeps
            // whatever value it had.
            if (_kalender == null || _kalender.KalenderPos?.Any() != true)
            {
                return xAufsetzdatum;
            }

            // Every direction except Vorwaerts is snapped as an end date.
            if (_terminierungsArt != ubEnumTerminierungsart.Vorwaerts)
            {
                return HoleEndeTerminRueckwaerts(xAufsetzdatum);
            }

            return HoleStartTerminVorwaerts(xAufsetzdatum);
        }

        /// <summary>
        /// Bestimmt an Hand des Arbeitsganges das nominative Ende Datum für eine Rückwärtsterminierung.
        /// </summary>
        /// <param name="xAufsetzdatum"></param>
        /// <returns></returns>
        private DateTime HoleEndeTerminRueckwaerts(DateTime xAufsetzdatum)
        {
            // suche einen Kalendertag, der in Zeit ausreichend für eine Terminierung ist 
            var xSelectedLiteral = _kalender.KalenderPos.Find(xF => xAufsetzdatum > xF.Beginn && xAufsetzdatum < xF.Ende && xF.Kapazitaet > 0 && xF.Schicht?.Mannlos != true);

            // First choice: the date lies strictly inside a position that has capacity and is not
            // in a Mannlos shift, so it is kept as it is.
            if (xSelectedLiteral != null)
            {
                _startKalender = xSelectedLiteral;
                return xAufsetzdatum;
            }

            // Überprüfen der passende Kalendertag ausgehend vom Aufsetzdatum
            var xSelectedLiteral2 = _kalender.KalenderPos.FirstOrDefault(xF => xF.Ende.Date == xAufsetzdatum.Date && xF.Schicht?.Mannlos != true);

            // Second choice looks at the first position ending on the same day, whatever its
            // capacity, to decide which neighbour to fall back to.
            if (xSelectedLiteral2 != null)
            {
                // Example: positions Mon 06-14 and Tue 06-14, date Tue 16:00; Tue matches, 16:00
                // is after its end, and the result is Tue 14:00.
                if (xAufsetzdatum > xSelectedLiteral2.Ende)
                {
                    // FindLast gives the latest suitable position only while KalenderPos is in
                    // ascending time order.
                    var xSelectedLiterals = _kalender.KalenderPos.FindLast(xF => xF.Ende <= xAufsetzdatum && xF.Kapazitaet > 0 && xF.Schicht?.Mannlos != true);

                    if (xSelectedLiterals != null)
                    {
                        _startKalender = xSelectedLiterals;
                        return xSelectedLiterals.Ende;
                    }
                }

                // Example: date Tue 05:00, before the Tue position starts; the last position
                // ending on an earlier day is Mon, so the result is Mon 14:00.
                if (xAufsetzdatum <= xSelectedLiteral2.Beginn)
                {
                    var xSelectedLiterals = _kalender.KalenderPos.FindLast(xF => xF.Ende.Date < xAufsetzdatum.Date && xF.Kapazitaet > 0 && xF.Schicht?.Mannlos != true);

                    if (xSelectedLiterals != null)
                    {
                        _startKalender = xSelectedLiterals;
                        return xSelectedLiterals.Ende;
                    }
                }
            }

            // Letzten passenden Kalendertag suchen
            var xSelectedLiteral3 = _kalender.KalenderPos.FindLast(xF => xF.Ende <= xAufsetzdatum && xF.Kapazitaet > 0 && xF.Schicht?.Mannlos != true);

            // No position ends at or before the date: the error is reported and the date is
            // returned, with _startKalender left unchanged.
            if (xSelectedLiteral3 == null)
            {
                TerminierungCoreErrorEventHandler?.Invoke(this, new TerminierungCoreErrorEventArgs {IDArbeitsplanBA = _arbgang.ID, Errortext = $"Kalender {_kalender.KalenderName} hat keine passende Kalenderposition für das Datum {xAufsetzdatum:dd.MM.yyyy}"});
                return xAufsetzdatum;
            }

            // The end of the found position becomes the reference end date, so the backward loop
            // starts from the exact end of that shift.
            _startKalender = xSelectedLiteral3;
            return xSelectedLiteral3.Ende;
        }

       /// <summary>
        /// Bestimmt an Hand des Arbeitsganges und des Kalenders das nominative Start Datum für eine Vorwärtsterminierung.
        /// </summary>
        /// <param name="xAufsetzdatum"></param>
        /// <returns></returns>
        private DateTime HoleStartTerminVorwaerts(DateTime xAufsetzdatum)
        {
            // Sets _startKalender to null so the forward loop returns zero instead of working on
            // an empty calendar.
            if (_kalender.KalenderPos == null)
            {
                TerminierungCoreErrorEventHandler?.Invoke(this, new TerminierungCoreErrorEventArgs {IDArbeitsplanBA = _arbgang.ID, Errortext = "Kalender " + _kalender.KalenderName + " hat keine Kalenderpositionen"});
                _startKalender = null;
                return xAufsetzdatum;
            }

            // Allowed-start windows are skipped for Verschleppen operations and when
            // ArbeitsgangStartszenarioIgnorieren is set; the calendar snap below still runs.
            if (_arbgang.Zustand != (int) BRIRITOR.Majesty.UBEnum.ubEnumAGZustand.Verschleppen && !ArbeitsgangStartszenarioIgnorieren)
            {
                // Ordered as same weekday, then later weekdays, then earlier ones, keeping list
                // order within each group, so the first different-weekday scenario found later is
                // a later weekday whenever one exists.
                var sortierteListe = new List<Tuple<int, TimeSpan, TimeSpan>>();

                // Zunächst nach dem selben Wochentag suchen
                var xSelectedLiterals = ArbeitsgangstartSzenarien.FindAll(xF => xF.Item1 == (int) xAufsetzdatum.Date.DayOfWeek);
                sortierteListe.AddRange(xSelectedLiterals);

                // Dann nach allen nachfolgenden Elementen
                var xSelectedLiterals2 = ArbeitsgangstartSzenarien.FindAll(xF => xF.Item1 > (int) xAufsetzdatum.Date.DayOfWeek);
                sortierteListe.AddRange(xSelectedLiterals2);

                // Dann nach allen nachfolgenden Elementen
                var xSelectedLiterals3 = ArbeitsgangstartSzenarien.FindAll(xF => xF.Item1 < (int) xAufsetzdatum.Date.DayOfWeek);
                sortierteListe.AddRange(xSelectedLiterals3);

                if (sortierteListe.Count > 0)
                {
                    // Wenn der nächst vorhandene ein Tag mit passenden Bereich hat dann verwende es, sonst nimm den nächstgelegenen Tag davor
                    var literalverweis = sortierteListe.FirstOrDefault(xF => xF.Item1 == (int) xAufsetzdatum.DayOfWeek && xAufsetzdatum >= xAufsetzdatum.Date.Add(xF.Item2) && xAufsetzdatum <= xAufsetzdatum.Date.Add(xF.Item3));

                    // No window contains the time: a same-weekday window that starts later today
                    // moves the date to that start, e.g. 05:00 with a 06:00-10:00 window becomes
                    // 06:00 the same day.
                    if (literalverweis == null)
                    {
                        literalverweis = sortierteListe.FirstOrDefault(xF => xF.Item1 == (int) xAufsetzdatum.DayOfWeek && xAufsetzdatum.Date.Add(xF.Item2) >= xAufsetzdatum);

                        if (literalverweis != null)
                            xAufsetzdatum = xAufsetzdatum.Date.Add(literalverweis.Item2);
                    }

                    // Reached only when every same-weekday window has already ended.
                    if (literalverweis == null)
                    {
                        // Wenn der aufsetztag eine Woche vorher im Kalender ist oder die Kalender Startbedingung in der selben Woche für einen Wochentag,
                        // der nach dem Bearbeitungstag liegt, ist verweis gefüllt - aber evtl nicht korrekt.
                        // Schlimmstenfalls hat der Bereich zwei Enträge, einen für den bestehenden Wochentag, einen weiteren für eine Dummyzeit am 
                        // Vortag, der den KW Wechsel spiegelt.
                        if (!sortierteListe.Exists(xF => xF.Item1 != (int) xAufsetzdatum.DayOfWeek))
                        {
                            // Only the current weekday has scenarios, so the first one is used
                            // exactly a week later at its start time.
                            literalverweis = sortierteListe.ElementAt(0);
                            xAufsetzdatum = xAufsetzdatum.Date.AddDays(7);
                            xAufsetzdatum = xAufsetzdatum.Date.Add(literalverweis.Item2);
                        }
                    }

                    // Other weekdays exist: take the first one in the ordered list and walk
                    // forward to it.
                    if (literalverweis == null)
                    {
                        literalverweis = sortierteListe.FirstOrDefault(xF => xF.Item1 != (int) xAufsetzdatum.DayOfWeek);

                        if (literalverweis != null)
                        {
                            // At most eight steps forward, which reaches any weekday. Example:
                            // scenarios Mon 06:00-10:00 and Wed 06:00-10:00; Mon 12:00 misses both
                            // Monday checks and becomes Wed 06:00.
                            for (var i = 0; i <= 7; i++)
                            {
                                if ((int) xAufsetzdatum.Date.DayOfWeek == literalverweis.Item1)
                                    break;
                                xAufsetzdatum = xAufsetzdatum.Date.AddDays(1);
                            }

                            // The date is set to the window start even if it also needed moving
                            // off the current day.
                            xAufsetzdatum = xAufsetzdatum.Date.Add(literalverweis.Item2);
                        }
                    }
                }
            }

            // Überprüfen ob ein, dem Arbeitsgang entsprechender, Kalendertag gefunden werden kann.
            var xSelectedLiteral = _kalender.KalenderPos.FirstOrDefault(xF => xF.Beginn < xAufsetzdatum && xF.Ende > xAufsetzdatum && xF.Kapazitaet > 0 && xF.Schicht?.Mannlos != true);

            // The date lies strictly inside a usable position: keep it unchanged, since it is
            // already a valid start.
            if (xSelectedLiteral != null)
            {
                _startKalender = xSelectedLiteral;
                return xAufsetzdatum;
            }

            // Überprüfen ob der Arbeitsgang sich im Zustand vorgedateiert befindet, falls ja gilt als Bezugsdatum Ende Termin anstelle von Start
            if (_arbgang.Zustand == (int) BRIRITOR.Majesty.UBEnum.ubEnumAGZustand.Verschleppen)
            {
                // Verschleppen operations keep their date in every case; only _startKalender is
                // looked up, first by a position ending on that day, then by one beginning on it,
                // and it may end up null.
                _startKalender = _kalender.KalenderPos.FirstOrDefault(xF => xF.Ende.Date == xAufsetzdatum.Date);

                if (_startKalender != null)
                    return xAufsetzdatum;
                _startKalender = _kalender.KalenderPos.FirstOrDefault(xF => xF.Beginn.Date == xAufsetzdatum.Date);

                return xAufsetzdatum;
            }

            // Überprüfen der passende Kalendertag ausgehend vom Aufsetzdatum
            var xSelectedLiteral2 = _kalender.KalenderPos.FirstOrDefault(xF => xF.Beginn.Date == xAufsetzdatum.Date && xF.Schicht?.Mannlos != true);

            // Second choice looks at the first position beginning on the same day, whatever its
            // capacity.
            if (xSelectedLiteral2 != null)
            {
                // Example: Mon 06-14 and Tue 06-14, date Mon 15:00; after Monday's end the first
                // later usable position is Tue, so the result is Tue 06:00. Find uses list order,
                // so ascending positions are assumed.
                if (xAufsetzdatum > xSelectedLiteral2.Ende)
                {
                    var xSelectedLiterals = _kalender.KalenderPos.Find(xF => xF.Beginn >= xAufsetzdatum && xF.Kapazitaet > 0 && xF.Schicht?.Mannlos != true);

                    if (xSelectedLiterals != null)
                    {
                        _startKalender = xSelectedLiterals;
                        return xSelectedLiterals.Beginn;
                    }
                }

                // Example: date Mon 05:00, before Monday's start; searching from Mon 00:00 finds
                // Mon 06-14 and returns Mon 06:00.
                if (xAufsetzdatum < xSelectedLiteral2.Beginn)
                {
                    var xSelectedLiterals = _kalender.KalenderPos.Find(xF => xF.Beginn >= xAufsetzdatum.Date && xF.Kapazitaet > 0 && xF.Schicht?.Mannlos != true);

                    if (xSelectedLiterals != null)
                    {
                        _startKalender = xSelectedLiterals;
                        return xSelectedLiterals.Beginn;
                    }
                }
            }

            // Nächsten Kalendertag suchen
            var xSelectedLiteral3 = _kalender.KalenderPos.FirstOrDefault(xF => xF.Beginn >= xAufsetzdatum && xF.Kapazitaet > 0 && xF.Schicht?.Mannlos != true);

            // Last resort: the first usable position beginning at or after the date, whatever its
            // day.
            if (xSelectedLiteral3 != null)
            {
                _startKalender = xSelectedLiteral3;
                return xSelectedLiteral3.Beginn;
            }

            // No later position exists: the error is reported and _startKalender is cleared, so
            // the computed duration is zero.
            TerminierungCoreErrorEventHandler?.Invoke(this, new TerminierungCoreErrorEventArgs {IDArbeitsplanBA = _arbgang.ID, Errortext = $"Kalender {_kalender.KalenderName} hat keine passende Kalenderposition für das Datum {xAufsetzdatum:dd.MM.yyyy}"});
            _startKalender = null;

            return xAufsetzdatum;
        }

        /// <summary>
        /// Ermittelt auf Grund des Arbeitsganges die gesamte Durchlaufzeit.
        /// Innerhalb der einzelnen Methoden wird an Hand des angewählten Terminierungsgrundes die Wiederbeschaffungs- oder Vorgabezeiten
        /// verwendet. Hierbei spielt auch die Anzahl der by Processing verwendeten Ressourcen, sowie eine Kapazitätsveränderung eine Rolle.
        /// </summary>
        private void DurchlaufZeitErmitteln()
        {
            // On this path Wbzeit is treated as production time in days and no setup time is
            // computed.
            if (WiederbeschaffungszeitVerwenden())
            {
                // Example: Wbzeit 3 gives 72 hours. Without "TAGEN", positions with 8 hours of
                // Kapazitaet consume this across nine positions; with "TAGEN" each position counts
                // as 24 hours, so three are used.
                _fertigungszeit = TimeSpan.FromDays(_arbgang.Wbzeit);
                TerminierungsDetail.Wartezeit = _arbgang.Wartezeit;
                TerminierungsDetail.Ruestzeit = _ruestzeit;
                TerminierungsDetail.Fertigungszeit = _fertigungszeit;
                TerminierungsDetail.Liegezeit = _arbgang.Liegezeit;
                TerminierungsDetail.DurchlaufzeitNetto = _ruestzeit + _fertigungszeit;
                TerminierungsDetail.Durchlaufzeit = _arbgang.Wartezeit + _ruestzeit + _fertigungszeit + _arbgang.Liegezeit;

                // The second part of xTerminierA only has an effect here, on the Wbzeit path.
                if (_cTerminierA2.ToUpper() == "TAGEN")
                {
                    _wbzInGanzenTagenRechnen = true;
                }
            }
            else
            {
                // Setup time comes first only by line order; the two getters do not depend on each
                // other, although HoleFertigungszeit can raise errors and add VorgabeZeitenFehler
                // entries.
                _ruestzeit = HoleRuestZeit();
                _fertigungszeit = HoleFertigungszeit();
                _durchlaufzeitNetto = _ruestzeit + _fertigungszeit;
                // Unlike the Wbzeit path, Wartezeit and Liegezeit are not added here, so
                // Durchlaufzeit equals DurchlaufzeitNetto.
                _durchlaufzeit = _ruestzeit + _fertigungszeit;
                TerminierungsDetail.Wartezeit = _arbgang.Wartezeit;
                TerminierungsDetail.Ruestzeit = _ruestzeit;
                TerminierungsDetail.Fertigungszeit = _fertigungszeit;
                TerminierungsDetail.Liegezeit = _arbgang.Liegezeit;
                TerminierungsDetail.DurchlaufzeitNetto = _durchlaufzeitNetto;
                TerminierungsDetail.Durchlaufzeit = _durchlaufzeit;
            }
        }


        /// <summary>
        /// Überprüft, ob eine Terminierung an Hand der Wiederbeschaffungszeit oder der Vorgabezeit stattfinden soll.
        /// </summary>
        /// <returns></returns>
        private bool WiederbeschaffungszeitVerwenden()
        {
            // Wenn Terminierauf A = 0 ist dann immer Wbz (falls anzugeben, sonst Vorgabezeit
            if (_cTerminierA == "0" && _arbgang.Wbzeit > 0)
            {
                // Mode "0" with a Wbzeit of zero falls through; none of the later checks match
                // "0", so the standard times are used.
                return true;
            }

            // Wenn Terminierauf A = 3 ist dann wenn alle Vorgabezeiten = 0 sind, Wbz
            if (_cTerminierA == "3" && HoleRuestZeit() == TimeSpan.Zero && HoleFertigungszeit() == TimeSpan.Zero)
            {
                // The && short-circuits: HoleFertigungszeit, with its possible error report, runs
                // only when the setup time is zero.
                return true;
            }

            // Wenn Terminierauf A = 4 ist dann immer Wbz (egal ob vorhanden) 
            if (_cTerminierA == "4")
            {
                return true;
            }

            // Wenn Terminierauf A = 5 ist dann immer Wbz (egal ob vorhanden) vorausgesetzt es gibt einen Lieferanten
            if (_cTerminierA == "5" && _arbgang.Liefnr > 0)
            {
                return true;
            }

            // Any mode other than these four, and the unmet variants of them, schedules with
            // standard times.
            return false;
        }

        /// <summary>
        /// Ermittelt die Durchlaufzeit für eine Rückwärtsterminierung.
        /// </summary>
        /// <returns></returns>
        TimeSpan HoleDurchlaufZeitTerminiertRueckwaerts()
        {
            // The backward walk starts at the snapped end date and moves back; setup is placed
            // before production, so production is consumed first.
            var aufsetzZeitpunkt = _nominativerStartEndeTermin;

            // No start position means no walk: the span is zero, which makes StartTermin equal to
            // EndeTermin.
            if (_startKalender == null)
            {
                return TimeSpan.Zero;
            }

            // Holds the instant where production starts within the current position, which becomes
            // the end of setup when both fit into the same position.
            var restzeitInKalenderTag = new DateTime();
            var pausenzeitInKalenderTag = new TimeSpan();
            var restfertigungszeit = _fertigungszeit;
            var restruestzeit = _ruestzeit;
            var terminierungsdetailRuesten = new TimeSpan();
            var ruestenAnfang = new DateTime();
            var fertigZeitAbgeschlossen = false;

            // Only positions starting no later than the start position are visited, latest first,
            // so the walk moves back in time regardless of list order.
            foreach (var xKalenderPos in _kalender.KalenderPos.FindAll(xF => xF.Beginn <= _startKalender.Beginn).OrderByDescending(xF => xF.Beginn).ToList())
            {
                TimeSpan kalenderTagKapazitaet;
                DateTime aufsetzDatum;
                // In the start position only the part between its Beginn and the reference end
                // counts as capacity, and production ends at the reference end.
                if (xKalenderPos.Beginn == _startKalender.Beginn)
                {
                    kalenderTagKapazitaet = aufsetzZeitpunkt - xKalenderPos.Beginn;
                    aufsetzDatum = aufsetzZeitpunkt;
                    TerminierungsDetail.FertigenEnde = aufsetzDatum;
                }
                else
                {
                    // Earlier positions offer their full Kapazitaet hours, filled back from their
                    // Ende.
                    kalenderTagKapazitaet = TimeSpan.FromHours(xKalenderPos.Kapazitaet);
                    aufsetzDatum = xKalenderPos.Ende;
                }


                // Skips positions with no capacity, and also the start position when the reference
                // end is at or before its Beginn.
                if (kalenderTagKapazitaet <= TimeSpan.Zero)
                {
                    continue;
                }

                if (_wbzInGanzenTagenRechnen)
                {
                    kalenderTagKapazitaet = TimeSpan.FromHours(24);
                }

                // Once production is fully placed, later iterations go straight to setup.
                if (!fertigZeitAbgeschlossen)
                {
                    var terminierungsdetailFertigen = new BOTerminierungsDetailListItem();

                    if (xKalenderPos.AnzahlRessourcen > 1 && !_anzahlRessourcenAusKalenderBeachtet)
                    {
                        // The first shift with several resources divides the remaining production
                        // time by AnzahlRessourcen; later shifts do not divide it again. Setup time
                        // is never divided.
                        restfertigungszeit = new TimeSpan((long) (restfertigungszeit.Ticks / xKalenderPos.AnzahlRessourcen));
                        _anzahlRessourcenAusKalenderBeachtet = true;
                    }

                    // Both remainders are reduced by the same amounts: a negative
                    // restfertigungszeit means production fits with room to spare, a negative
                    // kalenderTagKapazitaet means it spills into an earlier position.
                    var terminierungsdetailFertigen2 = restfertigungszeit;
                    restfertigungszeit -= kalenderTagKapazitaet;
                    kalenderTagKapazitaet -= terminierungsdetailFertigen2;

                    terminierungsdetailFertigen.Ende = aufsetzDatum;
                    terminierungsdetailFertigen.KalenderTag = xKalenderPos;
                    TerminierungsDetail.TerminierungsDetailListFertigen.Add(terminierungsdetailFertigen);

                    // Production fills the position back to its Beginn, or exactly fits.
                    if (kalenderTagKapazitaet <= TimeSpan.Zero)
                    {
                        terminierungsdetailFertigen.Start = xKalenderPos.Beginn;
                    }
                    else
                    {
                        // Example: reference end Tue 12:00, position Tue 06-14, 4 hours of
                        // production; capacity is 6 hours, so production runs 08:00 to 12:00 and 2
                        // hours remain.
                        terminierungsdetailFertigen.Start = aufsetzDatum - terminierungsdetailFertigen2;
                        restzeitInKalenderTag = aufsetzDatum - terminierungsdetailFertigen2;
                    }

                    if (restfertigungszeit <= TimeSpan.Zero)
                    {
                        TerminierungsDetail.FertigenStart = terminierungsdetailFertigen.Start;

                        fertigZeitAbgeschlossen = true;
                    }

                    // Production did not fit: move on to the previous position without placing any
                    // setup here.
                    if (kalenderTagKapazitaet < TimeSpan.Zero)
                    {
                        aufsetzZeitpunkt = xKalenderPos.Beginn;
                        continue;
                    }

                    // Leftover capacity in this position is kept for setup; an exact fit leaves
                    // zero, so setup starts in the same position from its Beginn.
                    pausenzeitInKalenderTag = kalenderTagKapazitaet;
                }

                var terminierungsdetailRuesten2 = new BOTerminierungsDetailListItem();
                // Setup is consumed with the same subtract-both pattern as production.
                terminierungsdetailRuesten = restruestzeit;
                restruestzeit -= kalenderTagKapazitaet;
                kalenderTagKapazitaet -= terminierungsdetailRuesten;

                // Setup fits before production in the same position. Continuing the example, a 1
                // hour setup runs 07:00 to 08:00 and ruestenAnfang is 07:00.
                if (pausenzeitInKalenderTag > TimeSpan.Zero)
                {
                    terminierungsdetailRuesten2.Ende = restzeitInKalenderTag;
                    pausenzeitInKalenderTag = TimeSpan.Zero;

                    ruestenAnfang = restzeitInKalenderTag - terminierungsdetailRuesten;
                    restzeitInKalenderTag -= terminierungsdetailRuesten;
                }
                else
                {
                    // No room was left after production, so setup is recorded from this position's
                    // Beginn and FertigenStart is filled in if production never set it.
                    terminierungsdetailRuesten2.Start = xKalenderPos.Beginn;

                    if (TerminierungsDetail.FertigenStart == DateTime.MinValue)
                    {
                        TerminierungsDetail.FertigenStart = xKalenderPos.Beginn;
                    }

                    ruestenAnfang = xKalenderPos.Beginn;
                    terminierungsdetailRuesten2.Ende = xKalenderPos.Beginn + terminierungsdetailRuesten;
                    aufsetzDatum = xKalenderPos.Beginn + terminierungsdetailRuesten;
                }

                // Setup used the whole remaining capacity, so it starts at the position's Beginn.
                if (kalenderTagKapazitaet <= TimeSpan.Zero)
                {
                    ruestenAnfang = xKalenderPos.Beginn;
                }

                terminierungsdetailRuesten2.KalenderTag = xKalenderPos;
                TerminierungsDetail.TerminierungsDetailListRuesten.Add(terminierungsdetailRuesten2);

                // With no setup left the walk ends; a zero setup time also ends it in the position
                // where production finished.
                if (restruestzeit <= TimeSpan.Zero)
                {
                    break;
                }

                // Setup spills into the previous position, continuing from this item's end.
                aufsetzZeitpunkt = terminierungsdetailRuesten2.Ende;
            }

            TerminierungsDetail.RuestenStart = ruestenAnfang;
            // The span runs from setup start to production end including non-working gaps.
            // Example: 10 hours of production and no setup from Tue 12:00 with Mon/Tue 06-14 fills
            // Tue 06-12 and Mon 10-14, giving 26 hours.
            return TerminierungsDetail.FertigenEnde - ruestenAnfang;
        }


        /// <summary>
        /// Ermittelt die Durchlaufzeit für eine Vorwärtsterminierung.
        /// </summary>
        /// <returns></returns>
        private TimeSpan HoleDurchlaufZeitTerminiertVorwaerts()
        {
            // The forward walk places setup first, starting at the snapped start date, then
            // production after it.
            var aufsetzZeitpunkt = _nominativerStartEndeTermin;

            // No start position means a zero span, so EndeTermin equals StartTermin.
            if (_startKalender == null)
            {
                return TimeSpan.Zero;
            }

            var restzeitInKalenderTag = new TimeSpan();
            var restruestzeit = _ruestzeit;
            var restfertigungszeit = _fertigungszeit;
            var fertigendeTerminierung = new DateTime();
            var ruestenZeitAbgeschlossen = false;

            // Positions from the start position onward are taken in list order without sorting, so
            // KalenderPos must be in ascending time order for the walk to move forward.
            foreach (var xKalenderPos in _kalender.KalenderPos.FindAll(xF => xF.Beginn >= _startKalender.Beginn))
            {
                TimeSpan kalenderTagKapazitaet;
                // Holds where production may begin in this position: its Ende by default, or the
                // setup end when setup finishes inside it.
                var rueckgabeTime = xKalenderPos.Ende;
                DateTime aufsetzDatum;
                // In the start position only the time from the reference start to its Ende counts,
                // and setup begins at that reference start.
                if (xKalenderPos.Beginn == _startKalender.Beginn)
                {
                    kalenderTagKapazitaet = xKalenderPos.Ende - aufsetzZeitpunkt;
                    aufsetzDatum = aufsetzZeitpunkt;
                    TerminierungsDetail.RuestenStart = aufsetzDatum;
                }
                else
                {
                    // Later positions offer their Kapazitaet hours and are filled from their
                    // Beginn.
                    kalenderTagKapazitaet = TimeSpan.FromHours(xKalenderPos.Kapazitaet);
                    aufsetzDatum = xKalenderPos.Beginn;
                }


                // Skips positions with no capacity, and also the start position when the reference
                // start is at or after its Ende.
                if (kalenderTagKapazitaet <= TimeSpan.Zero)
                {
                    continue;
                }

                if (_wbzInGanzenTagenRechnen)
                {
                    kalenderTagKapazitaet = TimeSpan.FromHours(24);
                }

                if (!ruestenZeitAbgeschlossen)
                {
                    var terminierungsdetailRuesten = restruestzeit;

                    var terminierungsdetailRuesten2 = new BOTerminierungsDetailListItem();
                    // Both remainders shrink by the same amounts; a negative kalenderTagKapazitaet
                    // means setup spills into the next position.
                    restruestzeit -= kalenderTagKapazitaet;
                    kalenderTagKapazitaet -= terminierungsdetailRuesten;

                    terminierungsdetailRuesten2.Start = aufsetzDatum;
                    terminierungsdetailRuesten2.KalenderTag = xKalenderPos;
                    TerminierungsDetail.TerminierungsDetailListRuesten.Add(terminierungsdetailRuesten2);


                    // Setup fills or overruns this position, so its item ends at the position's
                    // Ende.
                    if (kalenderTagKapazitaet <= TimeSpan.Zero)
                    {
                        terminierungsdetailRuesten2.Ende = xKalenderPos.Ende;
                    }
                    else
                    {
                        terminierungsdetailRuesten2.Ende = aufsetzDatum.Add(terminierungsdetailRuesten);
                        rueckgabeTime = aufsetzDatum.Add(terminierungsdetailRuesten);
                    }

                    // Example: Mon 06-14, reference Mon 10:00, 1 hour setup; capacity is 4 hours,
                    // so setup ends at 11:00 with 3 hours left.
                    if (restruestzeit <= TimeSpan.Zero)
                    {
                        TerminierungsDetail.RuestenEnde = terminierungsdetailRuesten2.Ende;

                        ruestenZeitAbgeschlossen = true;

                        // With no production time an empty production item marks the end, and the
                        // span is the setup length alone.
                        if (_fertigungszeit == TimeSpan.Zero)
                        {
                            var terminierungsdetailFertigenLeer = new BOTerminierungsDetailListItem {Start = TerminierungsDetail.RuestenEnde, Ende = TerminierungsDetail.RuestenEnde, KalenderTag = xKalenderPos};
                            TerminierungsDetail.TerminierungsDetailListFertigen.Add(terminierungsdetailFertigenLeer);

                            if (TerminierungsDetail.RuestenStart == DateTime.MinValue)
                            {
                                TerminierungsDetail.RuestenStart = terminierungsdetailFertigenLeer.Start;
                            }

                            return TerminierungsDetail.RuestenEnde - TerminierungsDetail.RuestenStart;
                        }
                    }

                    // No capacity is left in this position, so production, or the rest of setup,
                    // starts at the next position.
                    if (kalenderTagKapazitaet <= TimeSpan.Zero)
                    {
                        aufsetzZeitpunkt = rueckgabeTime;
                        continue;
                    }

                    // Leftover capacity after setup, which lets production start at the setup end
                    // in the same position.
                    restzeitInKalenderTag = kalenderTagKapazitaet;
                }

                var terminierungsdetailFertigen2 = new BOTerminierungsDetailListItem();
                if (xKalenderPos.AnzahlRessourcen > 1 && !_anzahlRessourcenAusKalenderBeachtet)
                {
                    // As in backward scheduling, only the first shift with several resources
                    // divides the remaining production time.
                    restfertigungszeit = new TimeSpan((long) (restfertigungszeit.Ticks / xKalenderPos.AnzahlRessourcen));
                    _anzahlRessourcenAusKalenderBeachtet = true;
                }

                // Same subtract-both pattern: negative restfertigungszeit means production fits,
                // negative kalenderTagKapazitaet means it spills over.
                var terminierungsdetailFertigen = restfertigungszeit;
                restfertigungszeit -= kalenderTagKapazitaet;
                kalenderTagKapazitaet -= terminierungsdetailFertigen;

                // Production follows setup in the same position. Continuing the example, 6 hours
                // of production starts at 11:00; only 3 hours fit, so the item is cut at 14:00.
                if (restzeitInKalenderTag > TimeSpan.Zero)
                {
                    terminierungsdetailFertigen2.Start = rueckgabeTime;

                    if (TerminierungsDetail.FertigenStart == DateTime.MinValue)
                    {
                        TerminierungsDetail.FertigenStart = rueckgabeTime;
                    }

                    restzeitInKalenderTag = TimeSpan.Zero;

                    fertigendeTerminierung = rueckgabeTime.Add(terminierungsdetailFertigen);
                    terminierungsdetailFertigen2.Ende = rueckgabeTime.Add(terminierungsdetailFertigen);
                    rueckgabeTime = rueckgabeTime.Add(terminierungsdetailFertigen);
                }
                else
                {
                    // Production starts at the Beginn of a later position; in the example the
                    // remaining 3 hours run Tue 06:00 to 09:00.
                    terminierungsdetailFertigen2.Start = xKalenderPos.Beginn;

                    if (TerminierungsDetail.FertigenStart == DateTime.MinValue)
                    {
                        TerminierungsDetail.FertigenStart = xKalenderPos.Beginn;
                    }

                    fertigendeTerminierung = xKalenderPos.Beginn.Add(terminierungsdetailFertigen);
                    terminierungsdetailFertigen2.Ende = xKalenderPos.Beginn.Add(terminierungsdetailFertigen);
                    rueckgabeTime = xKalenderPos.Beginn.Add(terminierungsdetailFertigen);
                }

                if (kalenderTagKapazitaet <= TimeSpan.Zero) // Um geringste Zeitreserven (1 Tick (kapa), 
                //liegend zwischen 2 Kalendern) unberücksichtigt zu lassen wird die Endzeit mit einem Tick überschritten
                {
                    fertigendeTerminierung = xKalenderPos.Ende;
                    terminierungsdetailFertigen2.Ende = xKalenderPos.Ende;
                }

                terminierungsdetailFertigen2.KalenderTag = xKalenderPos;
                TerminierungsDetail.TerminierungsDetailListFertigen.Add(terminierungsdetailFertigen2);

                // Stops once production is fully placed; otherwise the walk continues from this
                // item's end.
                if (restfertigungszeit <= TimeSpan.Zero)
                {
                    break;
                }

                aufsetzZeitpunkt = terminierungsdetailFertigen2.Ende;
            }

            TerminierungsDetail.FertigenEnde = fertigendeTerminierung;

            // The span includes non-working gaps; in the example Tue 09:00 minus Mon 10:00 gives
            // 23 hours.
            return fertigendeTerminierung - TerminierungsDetail.RuestenStart;
        }

        /// <summary>
        /// Ermittelt die Fertigungszeit eines Arbeitsganges, <br />
        /// Aus der vom Arbeitsgang ausgegebenen Stückzeit wird hier die Fertigungszeit berechnet. <br />
        /// Die Fertigungszeit ist abhängig von: <br />
        /// - angelaufener Menge <br />
        /// - Restmenge <br />
        /// - Einlegzeit <br />
        /// - Stückzeit Pro <br />
        /// - Anglfaktor <br />
        /// - und der Anzahl der by Processing verwendeten Anzahl von Ressourcen.
        /// Weiterhin hat die Kapazitätsveränderungen eine Auswirkung auf den Zeitbedarf, in Abhängigkeit des 
        /// eingestellten Terminierungsgrundes.
        /// </summary>
        /// <returns>Fertigungszeit</returns>
        private TimeSpan HoleFertigungszeit()
        {
            // Fixed standard times return the piece time as minutes directly, without quantity,
            // factors or resources.
            if (_arbgang.VorgabezeitenFix)
            {
                return TimeSpan.FromMinutes(_arbgang.Stueckzeit);
            }

            // The error is only reported; the calculation continues and may fall back to Liegezeit
            // below.
            if (_arbgang.Stueckzeit == 0 && _arbgang.Ruestzeit == 0 && _arbgang.Wbzeit == 0)
            {
                TerminierungCoreErrorEventHandler?.Invoke(this, new TerminierungCoreErrorEventArgs {IDArbeitsplanBA = _arbgang.ID, Errortext = "Arbeitsgang hat weder Rüst-, Stück-, noch eine Wiederbeschaffungszeit"});
            }


            // Piece time plus Einlegzeit, multiplied by 60 to give seconds per unit.
            var dSeconds = (_arbgang.Stueckzeit + _arbgang.Einlegzeit) * 60;

            // Outside batch mode the time is per Stzeitpro units, so it is divided down to one
            // unit; in batch mode Stzeitpro is used later as the batch size.
            if (_arbgang.Stzeitpro > 0 && _arbgang.StZeitChargen == false)
            {
                dSeconds = dSeconds / _arbgang.Stzeitpro;
            }

            // A positive Anglfaktor rescales the value by 60 / Anglfaktor.
            if (_arbgang.Anglfaktor > 0)
            {
                dSeconds = dSeconds * 60 / _arbgang.Anglfaktor;
            }

            // The constructor's xKapfakt selects the formula; a Kapfaktor of zero leaves the time
            // unchanged in both branches.
            if (_kapfakt == 0)
            {
                dSeconds = dSeconds * (1 + _arbgang.Kapfaktor / 100);
            }
            else
            {
                if (_arbgang.Kapfaktor > 0)
                {
                    dSeconds = dSeconds / (_arbgang.Kapfaktor / 100);
                }
            }

            // The work is split across Anzres resources only when the calendar has not already
            // divided it by AnzahlRessourcen. This keeps the time from being divided twice. When a
            // calendar shift lists more than one resource, the duration loops divide it instead.
            if (_anzRessourcenBeachten && _anzahlRessourcenAusKalenderBeachtet == false && _kalender?.KalenderPos?.Any(xF => xF.AnzahlRessourcen > 1) != true)
            {
                // Example: 600 seconds with Anzres 3 gives 200 seconds.
                if (_arbgang.Anzres > 0)
                {
                    dSeconds = dSeconds / _arbgang.Anzres;
                }
            }

            // Outside batch mode the time is multiplied by the remaining quantity.
            if (_arbgang.StZeitChargen == false)
            {
                dSeconds = dSeconds * _arbgang.Restmenge;
            }
            else
            {
                // Batch mode multiplies by the number of batches, rounded up when the quotient has
                // a fraction: 2.5 becomes 2.999999 and rounds to 3, while 2.0 becomes 2.499999 and
                // stays 2.
                var stzmenge = Math.Round(_arbgang.Restmenge / _arbgang.Stzeitpro + 0.499999, 0);
                dSeconds = dSeconds * stzmenge;
            }

            // An operation with no piece, setup or Wbzeit time still gets its Liegezeit as
            // production time, so it occupies calendar time.
            if (dSeconds == 0 && _arbgang.Stueckzeit == 0 && _arbgang.Ruestzeit == 0 && _arbgang.Wbzeit == 0 && _arbgang.Liegezeit != TimeSpan.Zero)
            {
                dSeconds = _arbgang.Liegezeit.TotalSeconds;
            }

            // Terminierung bricht nicht mehr ab, sondern erzeugt lediglich eine Fehlermeldung in der Liste der Vorgabezeitenfehler

            if (dSeconds > TimeSpan.MaxValue.TotalSeconds || dSeconds < TimeSpan.MinValue.TotalSeconds)
            {
                // The value cannot become a TimeSpan; its identifiers are recorded and one second
                // is used, so scheduling goes on.
                VorgabeZeitenFehler.Add(new Tuple<long, int>(_arbgang.Betauf.Betaufnr, _arbgang.Arbposnr));
                dSeconds = 1;
            }

            return TimeSpan.FromSeconds(dSeconds);
        }

        /// <summary>
        /// Ermittelt zu einer Rüstzeit die Restrüstzeit an Hand der angelaufenen Rüstzeit 
        /// </summary>
        /// <param name="xRuestzeit"></param>
        /// <returns></returns>
        private TimeSpan HoleRestRuestZeit(TimeSpan xRuestzeit)
        {
            // Fixed standard times are returned unchanged, including a booked Ist_Ruestzeit
            // already chosen by HoleRuestZeit.
            if (_arbgang.VorgabezeitenFix)
            {
                return xRuestzeit;
            }

            // Relies on the numeric order of the state values: past Ueberprueft with a piece time
            // present, no setup time remains.
            if (_arbgang.Zustand > (int) BRIRITOR.Majesty.UBEnum.ubEnumAGZustand.Ueberprueft && _arbgang.Stueckzeit > 0)
            {
                return TimeSpan.Zero;
            }

            // Subtracts the booked setup minutes from the planned minutes; example: 30 planned and
            // 12 booked leave 18 minutes.
            var xUebergabeZeit = TimeSpan.FromSeconds((xRuestzeit.TotalMinutes - _arbgang.Ist_Ruestzeit) * 60);

            // Booking more than the plan yields zero rather than a negative time.
            if (xUebergabeZeit < TimeSpan.Zero)
            {
                xUebergabeZeit = TimeSpan.Zero;
            }

            return xUebergabeZeit;
        }

        ///<summary>
        /// Ermittelt die Rüstzeit bezogen auf einen Arbeitsgang.
        /// Zur Ermittlung wird die Ist-Rüstzeit oder die Rüstzeit benutzt. Eventuelle Ausschussmengen werden berücksichtigt
        /// </summary>
        /// <remarks>
        /// Es gibt zwei Vorgehensweisen:
        /// - 1.) Der Rüstbetrag vom Mandanten wird auf dem Arbeitsgang ruestzeit_ist abgelegt. Dieser wird hier ermittelt und ausgewertet
        /// - 2.) Der Rüstbetrag vom Mandanten wird von der gebuchten Zeit im Fertigmelder berechnet. Dafür gibt es im Arbeitsplan die Restruestzeit-Routine
        /// </remarks>
        /// <returns></returns>
        private TimeSpan HoleRuestZeit()
        {
            var dMinuten = _arbgang.Ruestzeit;
            // A booked actual setup amount replaces the planned setup time, except while the
            // remaining setup is worked out below: that deducts the booked time from the planned
            // one.
            var begonnen = _arbgang.Zustand > (int) BRIRITOR.Majesty.UBEnum.ubEnumAGZustand.NichtBeginnen && _arbgang.Zustand < (int) BRIRITOR.Majesty.UBEnum.ubEnumAGZustand.Angeliefert;
            // Example: Ist_Ruestzeit 20 on an operation that is not yet started and not fixed
            // takes 20 minutes as the setup time.
            if (_arbgang.Ist_Ruestzeit > 0 && !(begonnen && !_arbgang.VorgabezeitenFix))
            {
                dMinuten = _arbgang.Ist_Ruestzeit; //true, wenn der Rüstbetrag direkt gebucht wird (nach Berechnung im Vorgangsbearbeiter) 
            }

            // Minutes are converted to seconds, either times 60 or, with a positive Anglfaktor,
            // times 3600 / Anglfaktor.
            var ruestzeit = _arbgang.Anglfaktor > 0 ? TimeSpan.FromSeconds(dMinuten * 3600 / _arbgang.Anglfaktor) : TimeSpan.FromSeconds(dMinuten * 60);

            // Started or fixed operations go through HoleRestRuestZeit; for fixed ones that
            // returns the value unchanged.
            if (begonnen || _arbgang.VorgabezeitenFix == true)
            {
                ruestzeit = HoleRestRuestZeit(ruestzeit);
            }

            return ruestzeit;
        }

        #endregion

        /// <summary>
        /// Filled by DurchlaufZeitErmitteln and the duration loops. Nothing in this class clears
        /// its lists, so a second StartTerminierung on the same instance appends further items.
        /// </summary>
        public BOTerminierungsDetail TerminierungsDetail = new BOTerminierungsDetail();
    }
}
