/*
 * Represents one operation of a production order on the scheduling board: planned and actual
 * times, quantities, dates, flags and links to neighbouring operations. Setters of planning values
 * set ArbeitsgangStatus to Verschoben on change, and time and factor setters also raise
 * TriggerBalkenterminierung so a listener can reschedule the bar. The StartTermin and EndeTermin
 * setters recompute week strings, push the order's start or end onto BetaufItem and advance
 * Zustand, while the Zustand, Fixiert and Freigegeben setters call one another to re-raise events.
 * Hypothetical dates come from shallow clones scheduled through TerminierungsManagerLeitstand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web.Script.Serialization;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    /// <summary>
    /// Serializable and cloneable; the three NonSerialized fields are not written. After
    /// deserialization DivisorMengen builds a new divisor on its next read, while
    /// TerminierungsDetail stays null until scheduling or a caller sets it again.
    /// </summary>
    [Serializable]
    public class ubBoArbeitsgang : ubBoBase, ICloneable
    {
        #region Felder

        private double _Anglfaktor;
        private ubEnumArbgangStatus _ArbeitsgangStatus;
        private double _Bedienfakt;
        private string _Bemmem;
        private List<ubBoBestpo> _Bestpolist;
        [NonSerialized] private ubBoDivisor _DivisorMengen;
        private double _Einlegzeit;
        private DateTime _End2Datum;
        private DateTime _EndeTermin;
        private bool _Fixiert;
        private bool _Freigegeben;
        private bool _Gestoppt;
        private double _Gutmenge;
        private double _IstStueckzeit;
        [NonSerialized] private BOTerminierungKalender _Kalender;
        private double _Kapfaktor;
        private ubBoKostgru _Kostgru;
        private ubBoKostst _Kostst;
        private TimeSpan _Liegezeit;
        private int _Prioritaet;
        private double _Restmenge;
        private double _Ruestzeit;
        private double _Sollstunden;
        private DateTime _StartTermin;
        private double _Stueckzeit;
        private double _Stzeitpro;
        [NonSerialized] private BOTerminierungsDetail _TerminierungsDetail;
        private double _Ueberlapp;
        private TimeSpan _Wartezeit;
        private ubEnumArbgangZustand _Zustand;
        private ubBoKommissionierungsInfoItemArbeitsgang _KommissionierungsInfoItem;

        #endregion Felder

        #region Ereignisse

        /// <summary>
        /// Saved subscriber chain of StartDatumChangedEvent, kept by RemoveDatumChangedEventHandler
        /// and put back by ResetDatumChangedEventHandler; it is a plain delegate field, unlike the
        /// three saved chains below, which are private events used the same way.
        /// </summary>
        private EventHandler _RettStartDatumChangedEvent;

        /// <summary>
        /// Private events used only as storage for the handler chains taken from
        /// EndDatumChangedEvent, ZustandsAenderungEvent and StatusAenderungEvent while they are
        /// muted.
        /// </summary>
        private event EventHandler RettEndDatumChangedEvent;
        private event EventHandler RettZustandsAenderungEvent;
        private event EventHandler RettStatusAenderungEvent;

        /// <summary>
        /// Raised by the Bemmem setter only when both the old and the new remark are non-null and
        /// differ.
        /// </summary>
        public event EventHandler ArbeitsgangBemerkungChangedEvent;
        public event EventHandler EndDatumChangedEvent;
        public event EventHandler APSFixiertChangedEvent;
        public event EventHandler FixiertChangedEvent;
        public event EventHandler FreigegebenChangedEvent;
        public event EventHandler GestopptChangedEvent;
        public event EventHandler KoststChangedEvent;
        public event EventHandler StartDatumChangedEvent;
        /// <summary>
        /// Raised on every assignment to ArbeitsgangStatus, also when the new status equals the old
        /// one, so a handler can see equal old and new values in its arguments.
        /// </summary>
        public event EventHandler StatusAenderungEvent;
        /// <summary>
        /// Raised by the setters of Anglfaktor, Einlegzeit, Kapfaktor, Ruestzeit, Stueckzeit and
        /// Stzeitpro, only when the value changes, after the status is set to Verschoben and the
        /// new value is stored, so a handler already reads the new value.
        /// </summary>
        public event EventHandler TriggerBalkenterminierung;
        /// <summary>
        /// Raised on every Zustand assignment, including the self-assignments Zustand = Zustand
        /// used elsewhere in this class to re-notify listeners with an unchanged state.
        /// </summary>
        public event EventHandler ZustandsAenderungEvent;

        #endregion Ereignisse

        #region Properties

        [Description("Arbeitsgangmenge bei gesplitteten Arbeitsgängen")]
        public double Afomenge { get; set; }

        /// <summary>
        /// Sums Bestmenge over AHBestellungen on each read; an empty list gives 0.
        /// </summary>
        [Description("Außer-Haus bestellte Bestell-Menge")]
        [ScriptIgnore]
        public decimal Ahbestmenge => AHBestellungen.Sum(xF => xF.Bestmenge);

        /// <summary>
        /// Sums the decimal Menge of all AHBestellungen and converts the total to double, so
        /// rounding happens once on the sum rather than per order line.
        /// </summary>
        [Description("Außer-Haus bestellte Menge")]
        [ScriptIgnore]
        public double Ahmenge => Convert.ToDouble(AHBestellungen.Sum(xF => xF.Menge));

        private List<ubBoBestpo> _AHBestellungen;
        public List<ubBoBestpo> AHBestellungen
        {
            // Creates an empty list on first read, so the sum properties above never see a null
            // list; a null assigned through the setter is replaced the same way on the next read.
            get { return _AHBestellungen ?? (_AHBestellungen = new List<ubBoBestpo>()); }
            set { _AHBestellungen = value; }
        }

        /// <summary>
        /// Same sum as Ahmenge but over Restmenge, recomputed on each read.
        /// </summary>
        [Description("Außer-Haus bestellte Restmenge")]
        public double Ahrestmenge => Convert.ToDouble(AHBestellungen.Sum(xF => xF.Restmenge));

        [Description("Item der alternativen Maschinen (nur Anzeige)")]
        [ScriptIgnore]
        public ubBoAlternativeKostenstellen AlternativeMaschinen => new ubBoAlternativeKostenstellen(this);

        [Description("Angleichsfaktor")]
        public double Anglfaktor
        {
            get
            {
                return _Anglfaktor;
            }
            set
            {
                // A change marks the operation as moved, stores the value and then requests
                // rescheduling; assigning the current value only stores it again and raises
                // nothing.
                if (_Anglfaktor != value)
                {
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                    _Anglfaktor = value;
                    TriggerBalkenterminierung?.Invoke(this, new EventArgs());
                }
                _Anglfaktor = value;
            }
        }

        [Description("Anzahl Ressourcen")]
        public double Anzres { get; set; }

        [Description("Arbeitsgangbezeichnung 1")]
        public string ArbBezeich1 { get; set; }

        [Description("Arbeitsgangbezeichnung 2")]
        public string ArbBezeich2 { get; set; }

        [Description("Arbeitsgangbezeichnung 3")]
        public string ArbBezeich3 { get; set; }

        [Description("Arbeitsgangbezeichnung Memo")]
        public string ArbBezeichMem { get; set; }

        [Description("Liste der zugehörigen Arbeitsgänge")]
        [ScriptIgnore]
        public List<ubBoArbeitsgang> ArbeitsgangListe => BetaufItem.ArbgangListe;

        [Description("Arbeitsgangstatus")]
        public ubEnumArbgangStatus ArbeitsgangStatus
        {
            get { return _ArbeitsgangStatus; }
            set
            {
                // The previous status is kept in OldArbeitsgangStatus and handed to the event, so
                // handlers can compare both values.
                var xOldStatus = _ArbeitsgangStatus;
                OldArbeitsgangStatus = xOldStatus;
                _ArbeitsgangStatus = value;

                // RettArbeitsgangStatus keeps the last status other than Unbearbeitet, so
                // resetting to Unbearbeitet does not lose the previous one.
                if (_ArbeitsgangStatus != ubEnumArbgangStatus.Unbearbeitet)
                {
                    RettArbeitsgangStatus = _ArbeitsgangStatus;
                }

                // Each Verschoben assignment stamps the local current time, even if the status
                // already was Verschoben.
                if (_ArbeitsgangStatus == ubEnumArbgangStatus.Verschoben)
                {
                    ArbeitsgangVerschoben = DateTime.Now;
                }

                StatusAenderungEvent?.Invoke(this, new StatusAenderungEventArgs(xOldStatus, _ArbeitsgangStatus));
            }
        }

        public ubEnumArbgangStatus OldArbeitsgangStatus { get; set; }

        /// <summary>
        /// Holds the local time of the most recent assignment of Verschoben to ArbeitsgangStatus,
        /// or DateTime.MinValue if none happened.
        /// </summary>
        [Description("Flag, ob Arbeitsgang / Balken verschoben wurde")]
        public DateTime ArbeitsgangVerschoben { get; set; }

        [Description("Komplette Liste der zugehörigen Arbeitsgänge (inkl. Arbeitsgänge ohne Maschinenplanungs-Häkchen")]
        [ScriptIgnore]
        public List<ubBoArbeitsgang> ArbgangListeKomplett
        {
            get
            {
                // Returns an empty list while DataStoreManager.ArbeitsgangList is not loaded;
                // otherwise filters ArbeitsgangListKomplett by this order's number and sorts by
                // position, building a new list on each read, so changes to the result do not
                // reach the store.
                if (DataStoreManager.ArbeitsgangList == null) return new List<ubBoArbeitsgang>();

                var xList = DataStoreManager.ArbeitsgangListKomplett
                    .FindAll(xF => xF.BetaufItem.Betaufnr == BetaufItem.Betaufnr).OrderBy(xF => xF.Arbposnr).ToList();

                return xList;
            }
        }

        [Description("Arbeitsgangnummer")]
        public string ArbgangNr { get; set; }

        [Description("Arbeitsgangpositionsnummer")]
        public int Arbposnr { get; set; }

        [Description("Ausschussmenge")]
        public double Ausschuss { get; set; }

        [Description("Item für BDE-Informationen")]
        [ScriptIgnore]
        public ubBoBDE BDEItem => new ubBoBDE(this);

        public Guid BDEAktuelleBuchungssatzID { get; set; }

        [Description("Bearbeiter / Person")]
        public ubBoPersonal Bearbeiter { get; set; }

        [Description("Bedienfaktor")]
        public double Bedienfakt
        {
            get { return _Bedienfakt; }
            set
            {
                // A change marks the operation as moved but, unlike the time setters, does not
                // request rescheduling.
                if (_Bedienfakt != value)
                    ArbeitsgangStatus =
                        ubEnumArbgangStatus.Verschoben;
                _Bedienfakt = value;
            }
        }

        [Description("Bemerkung (Read/Write)")]
        public string Bemmem
        {
            get { return _Bemmem; }
            set
            {
                // Any change, including from or to null, marks the operation as moved.
                if (_Bemmem != value)
                {
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                }

                // The remark event fires only when both old and new text are non-null, so a first
                // remark set on null or a remark cleared to null raises no event.
                if ((_Bemmem != null) && (value != null))
                {
                    if (_Bemmem != value)
                    {
                        ArbeitsgangBemerkungChangedEvent?.Invoke(this,
                                                                 new ArbeitsgangBemerkungChangedEventArgs(_Bemmem,
                                                                                                          value));
                    }
                }
                _Bemmem = value;
            }
        }

        [Description("Liste über zugehörige Bestellungen")]
        public List<ubBoBestpo> Bestpolist
        {
            get
            {
                // Created empty on first read; EndeTermin relies on this to test Count without a
                // null check.
                return _Bestpolist ?? (_Bestpolist = new List<ubBoBestpo>());
            }
            set { _Bestpolist = value; }
        }

        [Description("Zugehöriges Betriebsauftragsitem")]
        public ubBoBetauf BetaufItem { get; set; }

        [Description("CNC-Programmnummer")]
        public string CNCProgrammnummer { get; set; }

        [Description("Zugehörige Balkenreferenz (Grafik)")]
        public Guid dbiRefArbgang { get; set; }

        [Description("Flag, ob zugehöriger Balken erzeugt wurde")]
        public bool DbiRefArbgangAddedToGraphic { get; set; }

        [Description("Flag, ob zugehöriger Balken nicht verschoben werden kann")]
        public bool DbiRefArbgangLocked { get; set; }

        [Description("Enthält durch den Divisor dividierte Mengenelmente (NUR .NET)")]
        [ScriptIgnore]
        public ubBoDivisor DivisorMengen
        {
            // Built lazily around this operation; as the field is NonSerialized, a deserialized
            // copy gets a fresh divisor on first read.
            get { return _DivisorMengen ?? (_DivisorMengen = new ubBoDivisor(this)); }
            set { _DivisorMengen = value; }
        }

        [Description("Gibt an, ob der Leitstand die Vorgabezeit fest vergeben hat")]
        public bool DummyVorgabezeit { get; set; }

        [Description("Einlegezeit (Löst bei Änderung die Terminierung aus)")]
        public double Einlegzeit
        {
            get { return _Einlegzeit; }
            set
            {
                // Same pattern as Anglfaktor: only an actual change marks the operation moved and
                // triggers bar rescheduling, after the new value is stored.
                if (_Einlegzeit != value)
                {
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                    _Einlegzeit = value;
                    TriggerBalkenterminierung?.Invoke(this, new EventArgs());
                }
                _Einlegzeit = value;
            }
        }

        [Description("Datum der letzten Abmeldung")]
        public DateTime End2datum
        {
            get { return _End2Datum; }
            set
            {
                // End2KW is rebuilt on every assignment from the current culture's calendar with
                // first-four-day weeks starting Monday, formatted week/year; the year part is the
                // date's calendar year. Example: 2024-03-15 gives week 11, so End2KW becomes
                // "11/2024".
                _End2Datum = value;
                var xCultureInfo = CultureInfo.CurrentCulture;
                End2KW = xCultureInfo.Calendar
                                     .GetWeekOfYear(_End2Datum, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday)
                                     .ToString("00") + "/" + _End2Datum.Year.ToString("0000");
            }
        }

        [Description("KW der letzten Abmeldung")]
        public string End2KW { get; set; }

        [Description("Kalenderwoche des realen Endes")]
        [KW]
        public string EndeKW { get; set; }

        [Description("Reales Ende, löst bei Änderung die Terminierung aus")]
        public DateTime EndeTermin
        {
            get { return _EndeTermin; }
            set
            {
                // While the bar is locked any new end date is ignored completely: no field change,
                // no week string, no event.
                if (DbiRefArbgangLocked) return;

                // The old end is saved before storing, because it feeds both the change event and
                // the decision below whether Zustand moves to Terminiert.
                var xRettEndeTermin = _EndeTermin;
                _EndeTermin = value;

                // With RealerAHTerminAlsEnde set, an operation in setup or production that has
                // purchase positions can have its end replaced by a supplier delivery date.
                if (SettingsHelper.ExtSetting.RealerAHTerminAlsEnde
                    && Zustand.In(ubEnumArbgangZustand.Produzieren, ubEnumArbgangZustand.Ruesten) && Bestpolist.Count > 0)
                {
                    // Only Standard and Abruf purchases count, and a delivery date in year 1899 is
                    // treated as not set.
                    var xFirstOrDefault = Bestpolist.FirstOrDefault(xF => xF.Bestart.In(ubEnumBestart.Standard, ubEnumBestart.Abruf) && !(xF.LieferDatum.Year == 1899));

                    if (xFirstOrDefault != null)
                    {
                        //falls der letzte Termin des Lieferanten vor der Startzeit des Arbeitsganges sein soll
                        //dann wird der Endtermin des Arbeitsganges verwendet
                        var xBestposList = SettingsHelper.ExtSetting.ImmerSpaetesterRealerAHTermin
                                               ? Bestpolist.FindAll(xF => xF.Bestart.In(ubEnumBestart.Standard, ubEnumBestart.Abruf) && !(xF.LieferDatum.Year == 1899)).OrderByDescending(xF => xF.LieferDatum).ToList()
                                               : Bestpolist.FindAll(xF => xF.Bestart.In(ubEnumBestart.Standard, ubEnumBestart.Abruf) && !(xF.LieferDatum.Year == 1899)).OrderBy(xF => xF.LieferDatum).ToList();

                        if (xBestposList.Count > 0)
                        {
                            var xLetztesDatum = xBestposList[0].LieferDatum;

                            // The delivery date is widened to 23:59:59 of that day, built by
                            // formatting and parsing with the current culture, and it replaces the
                            // end only when it lies after StartTermin. Example: delivery
                            // 2024-05-10 and start 2024-05-08 give an end of 2024-05-10 23:59:59;
                            // with start 2024-05-12 the assigned end stays.
                            if (DateTime.Parse(xLetztesDatum.ToShortDateString() + " 23:59:59") > StartTermin)
                            {
                                _EndeTermin = DateTime.Parse(xLetztesDatum.ToShortDateString() + " 23:59:59");
                            }
                        }
                    }
                }

                // The week string uses the final end, so a delivery date override is already
                // reflected in EndeKW.
                EndeKW = DatumUmrechnungsManager.GetGermanCalendarWeek(_EndeTermin).Week.ToString("00") + "/" +
                         _EndeTermin.Year.ToString("0000");

                // The order's end is the latest EndeTermin of its operations, this one included,
                // plus that operation's Liegezeit unless LiegezeitLetzterArbeitsgangTerminieren is
                // set. Example: latest end 2024-05-10 16:00 with 12 hours lay time gives
                // 2024-05-11 04:00.
                if ((ArbeitsgangListe != null) && (ArbeitsgangListe.Count > 0))
                {
                    var xNachFolgeArbeitsgang = ArbeitsgangListe.OrderByDescending(xF => xF.EndeTermin).ElementAt(0);
                    BetaufItem.EndeDat = SettingsHelper.ExtSetting.ApsSettings.LiegezeitLetzterArbeitsgangTerminieren ?
                        xNachFolgeArbeitsgang.EndeTermin :
                        xNachFolgeArbeitsgang.EndeTermin.AddTicks(xNachFolgeArbeitsgang.Liegezeit.Ticks);
                }

                // The event fires on every unlocked assignment, also without change, and carries
                // the final end, which may differ from the assigned value after a delivery date
                // override.
                EndDatumChangedEvent?.Invoke(this,
                                             new EndeDatumChangedEventArgs(xRettEndeTermin,
                                                                           _EndeTermin));
                // Compares the old end with the requested value, not the possibly overridden one;
                // equal values stop here after the event.
                if (xRettEndeTermin == value) return;

                ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;

                // Self-assignment leaves the state unchanged but re-raises ZustandsAenderungEvent
                // and, through the Zustand setter, the Fixiert and Freigegeben events.
                Zustand = Zustand;

                // A real move of an operation that already had an end switches Unbearbeitet to
                // Terminiert; the first assignment on a default date (0 ticks) keeps Unbearbeitet.
                if (xRettEndeTermin.Ticks > 0 && Zustand == ubEnumArbgangZustand.Unbearbeitet)
                {
                    Zustand = ubEnumArbgangZustand.Terminiert;
                }
            }
        }

        [Description("Flag, ob beim ersten Arbeitsgänge bereits Material umgebucht wurde")]
        public bool ErsterAGMaterialUmgebucht => ArbeitsgangListe.Count != 0 && ArbeitsgangListe.ElementAt(0).Arbposnr == Arbposnr && BetaufItem.Status_LG;

        [Description("Flag, ob Arbeitsgang der erste in den Arbeitsgangpositionen ist")]
        public bool IstErsterArbeitsgang => ArbeitsgangListe.Count == 0 || ArbeitsgangListe.ElementAt(0).Arbposnr == Arbposnr;

        [Description("Flag, ob Arbeitsgang der letzte in den Arbeitsgangpositionen ist")]
        public bool IstLetzterArbeitsgang => ArbeitsgangListe.Count == 0 || ArbeitsgangListe.Last().Arbposnr == Arbposnr;

        [Description("Flag, ob Arbeitsgang fixiert ist")]
        public bool Fixiert
        {
            get { return _Fixiert; }
            set
            {
                // Only a change marks the operation moved; reassigning the same value is used to
                // re-raise events.
                if (value != _Fixiert)
                {
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                }

                _Fixiert = value;
                var xDbiRefArbgang = dbiRefArbgang;

                // During setup, production or interrupted production the flag is stored but no
                // event is raised.
                if (Zustand.In(ubEnumArbgangZustand.Produzieren, ubEnumArbgangZustand.ProduzierenUnterbrochen,
                               ubEnumArbgangZustand.Ruesten))
                    return;

                // Setting the flag raises FixiertChangedEvent with the combined state,
                // FixiertUndFreigegeben when the operation is also released.
                if (value)
                {
                    var xZustand = ubEnumArbgangZustand.Fixiert;
                    if (Freigegeben) xZustand = ubEnumArbgangZustand.FixiertUndFreigegeben;

                    FixiertChangedEvent?.Invoke(this, new FixiertChangedEventArgs(xZustand));
                }
                else
                {
                    // Clearing the flag re-runs the Freigegeben setter so its event announces the
                    // remaining state, or the Zustand setter when not released. This ends after
                    // one hop, as those setters only call back into Fixiert while it is true.
                    if (Freigegeben)
                        Freigegeben = Freigegeben;
                    else
                        Zustand = Zustand;
                }
            }
        }

        [Description("Flag, ob Arbeitsgang freigegeben ist")]
        public bool Freigegeben
        {
            get { return _Freigegeben; }
            set
            {
                var xReskArbeitsgangStatus = ArbeitsgangStatus;
                // Only a change marks the operation moved; as with Fixiert, self-assignment is
                // used to re-raise the event.
                if (value != _Freigegeben)
                    ArbeitsgangStatus =
                        ubEnumArbgangStatus.Verschoben;
                _Freigegeben = value;
                var xDbiRefArbgang = dbiRefArbgang;

                // During setup, production or interrupted production the flag is stored but
                // nothing else happens.
                if (Zustand.In(ubEnumArbgangZustand.Produzieren, ubEnumArbgangZustand.ProduzierenUnterbrochen,
                               ubEnumArbgangZustand.Ruesten))
                    return;

                // Releasing raises FreigegebenChangedEvent with Freigegeben or
                // FixiertUndFreigegeben.
                if (value)
                {
                    var xZustand = ubEnumArbgangZustand.Freigegeben;
                    if (Fixiert) xZustand = ubEnumArbgangZustand.FixiertUndFreigegeben;

                    FreigegebenChangedEvent?.Invoke(this, new FreigegebenChangedEventArgs(xZustand));

                    // For shipping operations the release is copied to the shipping log: the first
                    // order position holding a log entry with VersandarbeitsgangID is searched,
                    // and all its entries with this ArbgangNr get the new Freigabe flag.
                    if (!Versandarbeitsgang) return;
                    var xFirstOrDefault =
                        DataStoreManager.AufpoList.FirstOrDefault(
                                                                  xF =>
                                                                  xF.BdeVersandLogListe.Exists(
                                                                                               yF =>
                                                                                               yF.ID ==
                                                                                               VersandarbeitsgangID));

                    if (xFirstOrDefault == null) return;
                    foreach (var xBdeVersandLog in xFirstOrDefault.BdeVersandLogListe.FindAll(xF => xF.Arbgangnr == ArbgangNr))
                        xBdeVersandLog.Freigabe = _Freigegeben;
                }
                else
                {
                    // Withdrawing the release re-runs the Fixiert setter to announce the remaining
                    // fixed state, or the Zustand setter when not fixed.
                    if (Fixiert)
                        Fixiert = Fixiert;
                    else
                        Zustand = Zustand;
                }
            }
        }

        [Description("Falg, ob geplant / ungeplant")]
        public ubEnumArbgangGeplantStatus GeplantStatus { get; set; }

        [Description("Flag, ob Arbeitsgang in der Gesamtansicht ausgeblendet werden soll")]
        public bool GesamtansichtAusblenden { get; set; }

        [Description("Flag, ob Arbeitsgang gestoppt ist")]
        public bool Gestoppt
        {
            get { return _Gestoppt; }
            set
            {
                // Only setting the flag raises GestopptChangedEvent; clearing it raises nothing.
                _Gestoppt = value;
                if (value)
                    GestopptChangedEvent?.Invoke(this,
                                                 new GestopptChangedEventArgs(
                                                                              ubEnumArbgangZustand
                                                                                  .ArbeitsgangGestoppt));
            }
        }

        [Description("Gutmenge")]
        public double Gutmenge
        {
            get
            {
                // A finished operation with a child split quantity reports that quantity as good
                // quantity instead of the stored value.
                if (Zustand == ubEnumArbgangZustand.FertigenBeendet && Ksplittme > 0)
                {
                    return Ksplittme;
                }

                // A negative stored value is reset to 0 on read, so readers never see negatives.
                if (_Gutmenge < 0) _Gutmenge = 0;
                return _Gutmenge;
            }
            set
            {
                _Gutmenge = value;

                // Booking good quantity on a merely scheduled operation switches it to
                // ArbeitsgangGestoppt unless the firm parameter read for
                // LEITSTAND/VERWENDEN/STOPAFOS equals "N".
                if ((Zustand == ubEnumArbgangZustand.Terminiert) && (_Gutmenge > 0) &&
                    (FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "VERWENDEN", "STOPAFOS", "J") != "N"))
                    Zustand = ubEnumArbgangZustand.ArbeitsgangGestoppt;
            }
        }

        [Description("Initaler Starttermin")]
        public DateTime InitStartTermin { get; set; }

        [Description("Reale IST-Rüstzeit")]
        public double Ist_Ruestzeit { get; set; }

        [Description("Reale IST-Stueckzeit")]
        public double Ist_Stueckzeit
        {
            // Values above 99999 read as 0; example: stored 120000 returns 0, which also makes
            // Restlaufzeit 0.
            get { return _IstStueckzeit > 99999 ? 0 : _IstStueckzeit; }
            set { _IstStueckzeit = value; }
        }

        [Description("Flag, ob Arbeitsgang einen eigenen Kalender hat")]
        public bool IstEigenerKalender { get; set; }

        public bool IstEigenerTemporaererKalender { get; set; }

        [Description("Kalender-Item")]
        [ScriptIgnore]
        public BOTerminierungKalender Kalender
        {
            get
            {
                // Resolves by precedence: own KalenderName, then the cost center's calendar name,
                // then the DefaultKalender setting, each looked up by name in
                // DataStoreManager.KalenderList; null if none matches.
                if (!String.IsNullOrEmpty(KalenderName) && DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == KalenderName) != null)
                    return DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == KalenderName);
                if (_Kostst?.KalenderItem != null && DataStoreManager.KalenderList.FirstOrDefault(xF =>
                        xF.KalenderName == _Kostst.KalenderItem.KalenderName) != null)
                {
                    return DataStoreManager.KalenderList.FirstOrDefault(xF =>
                        xF.KalenderName == _Kostst.KalenderItem.KalenderName);
                }
                if (SettingsHelper.IntSetting.DefaultKalender != string.Empty)
                {
                    if (DataStoreManager.KalenderList.FirstOrDefault(xF =>
                            xF.KalenderName == SettingsHelper.IntSetting.DefaultKalender) != null)
                    {
                        return DataStoreManager.KalenderList.FirstOrDefault(xF =>
                            xF.KalenderName == SettingsHelper.IntSetting.DefaultKalender);
                    }
                }

                return null;
            }
            set
            {
                // The getter searches only by name, so a calendar assigned here is returned only
                // if one with the same name is in DataStoreManager.KalenderList. Assigning null
                // still marks the operation moved and leaves KalenderName as it was.
                _Kalender = value;
                ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                if (_Kalender != null)
                    KalenderName = value.KalenderName;
            }
        }
        [Description("Name des Kalenders")]
        public string KalenderName { get; set; }

        [Description("Kapazitätsfaktor")]
        public double Kapfaktor
        {
            get { return _Kapfaktor; }
            set
            {
                // While the stored factor is still 0, the cost center's positive factor is taken
                // first, so assigning that same factor counts as no change. Example: field 0, cost
                // center 1.5, assigning 1.5 raises nothing, while assigning 2 marks moved and
                // triggers rescheduling.
                if (_Kapfaktor == 0 && KoststItem != null && (KoststItem.Kapfaktor > 0))
                    _Kapfaktor = KoststItem.Kapfaktor;

                if (_Kapfaktor != value)
                {
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                    _Kapfaktor = value;
                    TriggerBalkenterminierung?.Invoke(this, new EventArgs());
                }

                _Kapfaktor = value;
            }
        }

        [Description("Korrekturmenge")]
        public double Korrmenge { get; set; }

        [Description("Kostengruppen-Item")]
        [ScriptIgnore]
        public ubBoKostgru KostgruItem
        {
            get { return _Kostgru; }
            set
            {
                // Only replacing an existing group with another marks the operation moved; the
                // first assignment from null does not.
                if (_Kostgru != null && _Kostgru != value) ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                _Kostgru = value;
            }
        }

        [Description("Kostenstellen-Item")]
        public ubBoKostst KoststItem
        {
            get { return _Kostst; }

            set
            {
                ubBoKostst xOldKostst = _Kostst;
                _Kostst = value;

                // The change event needs both old and new cost center to be non-null and
                // different, so initial loading and clearing raise none.
                if ((xOldKostst != null) && (value != null) && xOldKostst != value)
                {
                    KoststChangedEvent?.Invoke(this, new KoststChangedEventArgs(xOldKostst, value));
                }
                // The cost group follows the new cost center, which can in turn mark the operation
                // moved through the KostgruItem setter; assigning null keeps the group.
                if ((_Kostst != null) && (_Kostst.KostgruItem != KostgruItem))
                    KostgruItem = _Kostst.KostgruItem;
            }
        }

        [Description("Item, ob Kostenstellenwechsel erlaubt ist")]
        public ubEnumKoststwech Koststwech { get; set; }

        [Description("Kind-Splittmenge")]
        public double Ksplittme { get; set; }

        [Description("Lieferanten-Item (Außer-Haus)")]
        public ubBoLiefst LieferantenItem { get; set; }

        /// <summary>
        /// Empty string when no supplier is set.
        /// </summary>
        public string AHLieferantSuchbegriff => LieferantenItem != null ? LieferantenItem.Suchbegriff : string.Empty;

        [Description("Liegezeit")]
        public TimeSpan Liegezeit
        {
            get { return _Liegezeit; }
            set
            {
                // Lay time after this operation; EndeTermin adds it to the order end and
                // ubSpaetestesEnde subtracts it from the successor's start.
                if (_Liegezeit != value)
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                _Liegezeit = value;
            }
        }

        [Description("Lohnscheindruck (Ja / Nein)")]
        public bool Lohnschein { get; set; }

        [Description("Internes Zustandsfeld")]
        public int M_Zustand
        {
            get
            {
                // Starts from the configured color for the state and may replace it with fixed
                // codes below; the first matching rule wins.
                var xZustandsFarbe = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(Zustand, false);
                var xFarbCode = xZustandsFarbe.FarbCode;

                // Active setup, production and interrupted production return fixed codes before
                // any predecessor check.
                if ((istIstArbgang()))
                {
                    if (Zustand == ubEnumArbgangZustand.Ruesten) return 65535; //Gelb
                    if (Zustand == ubEnumArbgangZustand.Produzieren) return 65280; //Gruen
                    if (Zustand == ubEnumArbgangZustand.ProduzierenUnterbrochen) return 255;
                }
                // For states ordered before Ruesten in the enum, or stopped operations, the
                // predecessor decides: finished predecessor or material already moved for the
                // first operation give one code, running predecessor or one with good quantity
                // another.
                if (Zustand < ubEnumArbgangZustand.Ruesten
                    || Zustand == ubEnumArbgangZustand.ArbeitsgangGestoppt)
                {
                    var xVorArbeitsgang = VorAfoItem;

                    if (xVorArbeitsgang != null && xVorArbeitsgang.Zustand == ubEnumArbgangZustand.FertigenBeendet) return 5273800;
                    if (xVorArbeitsgang != null && ((xVorArbeitsgang.Zustand.In(ubEnumArbgangZustand.Produzieren, ubEnumArbgangZustand.Ruesten)) || xVorArbeitsgang.Gutmenge > 0)) return 5300580;
                    if (ErsterAGMaterialUmgebucht) return 5273800;
                }
                // Unbearbeitet and Terminiert get a fixed code only when none of the predecessor
                // rules above returned first.
                if (Zustand.In(ubEnumArbgangZustand.Unbearbeitet, ubEnumArbgangZustand.Terminiert)) xFarbCode = 16777215; //Weiß

                return xFarbCode;
            }
        }

        [Description("Flag Maschinenplanungsaktiv (Ja/Nein)")]
        public bool Maschplan { get; set; }

        [Description("Materialfehlmenge")]
        public double Materialfehlmenge { get; set; }

        public double MDEMenge { get; set; }

        [Description("Menge")]
        public double Menge { get; set; }

        [Description("Eigener Nachfolger-Arbeitsgang")]
        [ScriptIgnore]
        public ubBoArbeitsgang NachAfoItem => SettingsHelper.ExtSetting.ListNachArbgangBedingung != null && SettingsHelper.ExtSetting.ListNachArbgangBedingung.Count > 0
                                                      ? ArbeitsgangListe.OrderBy(xF => xF.Arbposnr).FirstOrDefault(xF => xF.Arbposnr > Arbposnr && CompareManager.Compare(SettingsHelper.ExtSetting.ListNachArbgangBedingung.ElementAt(0).Operator, NestedPropertyValueManager.GetNestedPropertyValue(xF, SettingsHelper.ExtSetting.ListNachArbgangBedingung.ElementAt(0).Spalte).ToString().ToLower(), SettingsHelper.ExtSetting.ListNachArbgangBedingung.ElementAt(0).Filter.ToLower()))
                                                      : ArbeitsgangListe.OrderBy(xF => xF.Arbposnr).FirstOrDefault(xF => xF.Arbposnr > Arbposnr);

        [Description("Eigener Nachfolger-Arbeitsgang (bedingungslos)")]
        [ScriptIgnore]
        public ubBoArbeitsgang NachAfoItemOhneBedingung => ArbeitsgangListe.OrderBy(xF => xF.Arbposnr).FirstOrDefault(xF => xF.Arbposnr > Arbposnr);

        [Description("Eigener Nachfolger-Arbeitsgang (nur offene Arbeitsgaenge)")]
        [ScriptIgnore]
        public ubBoArbeitsgang NachAfoItemNurOffene => ArbeitsgangListe.FindAll(xF => !xF.Zustand.Equals(ubEnumArbgangZustand.FertigenBeendet)).OrderBy(xF => xF.Arbposnr).FirstOrDefault(xF => xF.Arbposnr > Arbposnr);

        [Description("Priorität")]
        public int Prioritaet
        {
            get
            {
                // 0 means unset and reads as 9999, stored back on read.
                if (_Prioritaet == 0)
                    _Prioritaet = 9999;
                return _Prioritaet;
            }
            set
            {
                // Any value outside -9999 to 9999 becomes 9999, also very negative ones: 12000 and
                // -12000 both store 9999.
                if (value > 9999 || value < -9999)
                    value = 9999;
                if (_Prioritaet != value)
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                _Prioritaet = value;
            }
        }

        [Description("Liste der benötigten Ressourcen")]
        [ScriptIgnore]
        public List<ubBoRessource> RessourcenListe => DataStoreManager.RessourcenList
                                                                 .Where(ressource =>
                                                                            ressource.Betaufnr == BetaufItem.Betaufnr &&
                                                                            ressource.Arbplaposnr == Arbposnr &&
                                                                            ressource.ArbeitsgangItem != null)
                                                                 .OrderBy(ressource => ressource.Arbplaposnr)
                                                                 .ToList();

        [Description("Restliche Laufzeit")]
        public double Restlaufzeit => Ist_Stueckzeit * Restmenge;

        [Description("Stunden seit letzter Anmeldung")]
        public double StundenSeitLetzterAnmeldung
        {
            get
            {
                // Only for active operations (istIstArbgang); a missing start, DateTime.MinValue
                // or a year-1899 date, gives 0. Example: logged on 3 hours 20 minutes ago gives
                // 3.33.
                return istIstArbgang() ?
                           (AktuellerStartTermin == DateTime.MinValue || AktuellerStartTermin.Year == 1899) ?
                               0 :
                               Math.Round((DateTime.Now - AktuellerStartTermin).TotalHours, 2) :
                           0;
            }
        }

        [Description("Stunden seit letzter Abmeldung")]
        public double StundenSeitLetzterAbmeldung
        {
            get
            {
                // Same rule against End2datum, the last log-off: inactive operations and missing
                // dates give 0.
                return istIstArbgang() ?
                           (End2datum == DateTime.MinValue || End2datum.Year == 1899) ?
                               0 :
                               Math.Round((DateTime.Now - End2datum).TotalHours, 2) :
                           0;
            }
        }

        [Description("Netto Vorgabelaufzeit")]
        public double NettoDurchlaufzeit => ubArbeitsgangExtensions.HoleGesamtFertigungszeit(this);

        [Description("Brutto Druchlaufzeit")]
        public double BruttoDurchlaufzeit => ubArbeitsgangExtensions.ArbeitsgangKapazitaetsbedarf(this, default, default);

        [Description("Restmenge")]
        public double Restmenge
        {
            get
            {
                // Unless firm parameter BDEBUCH13 equals 1, the stored value set through the
                // setter is returned unchanged.
                if (!(FirmParaManager.GetFirmParaWert1("BDEBUCH13") == 1)) return _Restmenge;

                //Splittung kommt vom Material
                if (Splparent != null && !string.IsNullOrEmpty(Splparent.Trim()) &&
                    Afomenge > 0) // Afomenge = ArbeitsgangMenge = Materialmenge in gewählter Einheit
                    return Afomenge;

                // Otherwise the remainder is quantity minus good quantity minus own scrap minus
                // scrap of all earlier positions in the complete list, scrap ignored when
                // AusschussWirdGenerellNachproduziert is set. Example: 100 − 60 − 5 − (3 + 2) =
                // 30; with the setting, 40. Negative results become 0.
                var xRestmenge = Menge - Gutmenge - (SettingsHelper.ExtSetting.AusschussWirdGenerellNachproduziert ? 0 : Ausschuss)
                                 - (SettingsHelper.ExtSetting.AusschussWirdGenerellNachproduziert ? 0 : BetaufItem.ArbgangListeKomplett.FindAll(xF => xF.Arbposnr < Arbposnr).Sum(xF => xF.Ausschuss));

                if (xRestmenge < 0) xRestmenge = 0;

                return xRestmenge;
            }
            // Writes only the stored value, which the getter returns only when BDEBUCH13 is not 1.
            set { _Restmenge = value; }
        }

        [Description("Sicherungsstatus des Arbeitsgangs")]
        [Browsable(false), Bindable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),EditorBrowsable(EditorBrowsableState.Never)]
        public ubEnumArbgangStatus RettArbeitsgangStatus
        {
            get; set;
        }

        [Description("Rüstzeit")]
        public double Ruestzeit
        {
            get
            {
                // In production or interrupted production with
                // DurchschnittswerteBeiIstArbeitsgaenge set, an MDE operation with a positive
                // actual setup time reports that actual time; otherwise the planned value.
                return ((Zustand == ubEnumArbgangZustand.Produzieren || Zustand == ubEnumArbgangZustand.ProduzierenUnterbrochen)
                     && SettingsHelper.ExtSetting.DurchschnittswerteBeiIstArbeitsgaenge) ?
                           ((Ist_Ruestzeit > 0) && MDEArbeitsgang) ? Ist_Ruestzeit : _Ruestzeit :
                           _Ruestzeit;
            }
            set
            {
                // The change check compares with the planned field, not with what the getter
                // returns.
                if (_Ruestzeit != value)
                {
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                    _Ruestzeit = value;
                    TriggerBalkenterminierung?.Invoke(this, new EventArgs());
                }

                _Ruestzeit = value;
            }
        }

        [Description("Sollstunden (Vorgabezeit)")]
        public double Sollstunden
        {
            get
            {
                // Only when the stored value is exactly zero and both dates are set are the target
                // hours derived from the dates. Example: 08:00 to 16:30 on the same day gives 8.5.
                if ((Math.Abs(_Sollstunden) <= 0)
                    && (StartTermin != DateTime.MinValue) && (EndeTermin != DateTime.MinValue))
                    return Math.Round((EndeTermin - StartTermin).TotalHours, 2);

                return _Sollstunden;
            }
            set { _Sollstunden = value; }
        }

        private DateTime _ubFixerBeginntermin;

        public DateTime ubFixerBeginntermin
        {
            get { return _ubFixerBeginntermin; }
            set { _ubFixerBeginntermin = value; }
        }

        public DateTime ubFixerEndetermin { get; set; }

        [Description("Frühester Beginn")]
        [ScriptIgnore]
        public DateTime ubFruehesterBeginn => ubArbeitsgangExtensions.FruehsterBeginn(this,true);

        [Description("Frühester Beginn")]
        [ScriptIgnore]
        public DateTime ubFruehesterBeginnOhnePassiveVorgaenger => ubArbeitsgangExtensions.FruehsterBeginn(this,false);

        [Description("Spätestes Ende")]
        [ScriptIgnore]
        public DateTime ubSpaetestesEnde
        {
            get
            {
                var xBeg = new DateTime();
                var xSpatBeg = new DateTime();

                // First candidate: the next open successor's start, minus its waiting time and
                // minus this operation's lay time. Example: successor starts 10:00 with 1 hour
                // wait and 30 minutes lay time here, giving 08:30.
                if (NachAfoItemNurOffene != null)
                {
                    xBeg = NachAfoItemNurOffene.StartTermin.AddTicks(NachAfoItemNurOffene.Wartezeit.Ticks * (-1))
                                               .AddTicks(Liegezeit.Ticks * (-1));
                    xSpatBeg = xBeg;
                }

                // Without such a successor, the earliest start of any unfinished operation in the
                // parent orders is used instead.
                if ((xBeg == new DateTime()) && (BetaufItem.StrukturItemConnected.ParentBetaufs.Count > 0))
                {
                    DateTime xSpatInfoBeginn = new DateTime();

                    foreach (ubBoBetauf xBetauf in BetaufItem.StrukturItemConnected.ParentBetaufs)
                    {
                        foreach (ubBoArbeitsgang xArbeitsgang in xBetauf.ArbgangListe.FindAll(xF =>
                                                                                                   !xF.Zustand.Equals(ubEnumArbgangZustand.FertigenBeendet)))
                        {
                            if ((xSpatInfoBeginn == new DateTime()) || (xArbeitsgang.StartTermin < xSpatInfoBeginn))
                            {
                                xSpatInfoBeginn = xArbeitsgang.StartTermin;
                            }
                        }
                    }
                    xBeg = xSpatInfoBeginn;
                }

                //---Info spätest Ende (Material)---
                ubBoArbeitsgang xPrioMaterialArbgang = null;
                // Looks for the first parent operation whose bill-of-material line refers to this
                // order's article, i.e. where this order's output is consumed.
                foreach (ubBoBetauf xBetauf in BetaufItem.StrukturItemConnected.ParentBetaufs)
                {
                    xPrioMaterialArbgang = xBetauf.ArbgangListe.FirstOrDefault(xF =>
                                                                                   xF.StuliBezugItem != null &&
                                                                                   xF.StuliBezugItem.ArtikelItem.Artnr ==
                                                                                   BetaufItem.ArtikelItem.Artnr);
                    if (xPrioMaterialArbgang != null) break;
                }

                if (xPrioMaterialArbgang != null)
                {
                    // Positions after the consuming operation use the order's APS target end when
                    // no successor gave a date, the same position uses that operation's start, and
                    // earlier positions use the successor result, which may still be the default.
                    if ((Arbposnr > xPrioMaterialArbgang.Arbposnr) && (xSpatBeg == new DateTime()))
                        xBeg = BetaufItem.BetriebsauftragApsSollEndeTermin;
                    if (Arbposnr == xPrioMaterialArbgang.Arbposnr)
                        xBeg = xPrioMaterialArbgang.StartTermin;
                    if (Arbposnr < xPrioMaterialArbgang.Arbposnr)
                        xBeg = xSpatBeg;
                }

                // A default DateTime means no date was found, and the current local time is
                // returned.
                if (xBeg == new DateTime())
                    xBeg = DateTime.Now;

                return xBeg;
            }
        }

        [Description("Flag, ob Info gem. frühester Beginn valide ist")]
        [ScriptIgnore]
        public bool FruehsterBeginnKonsistenz
        {
            get
            {
                // The start loses its seconds, while the earliest start is cut to midnight of its
                // day and then shifted back by its seconds. Example: earliest 2024-05-10 14:30:20
                // and start 2024-05-10 09:00 compare 09:00 with 2024-05-09 23:59:40, giving true.
                var xZeitStartTermin = StartTermin;
                var xStartTerminOhneSekunden = xZeitStartTermin.AddSeconds(-StartTermin.Second);
                var xZeitfruehesterStart = ubFruehesterBeginn;
                var xFruehesterStartOhneSekunden = xZeitfruehesterStart.Date.AddSeconds(-ubFruehesterBeginn.Second);

                return xStartTerminOhneSekunden >= xFruehesterStartOhneSekunden;
            }
        }

        [Description("Spätester Beginn")]
        public DateTime SpatesterBeginn { get; set; }

        [Description("Spätestes Ende")]
        public DateTime SpatestesEnde { get; set; }

        [Description("Arbeitsgangstatus eines spezifischen Arbeitsganges")]
        public string SpezifischerArbeitsgangStatus
        {
            get
            {
                // Queried on every read and only when a specific operation is configured;
                // otherwise an empty string.
                if (!String.IsNullOrEmpty(SettingsHelper.ExtSetting.SpezifischerArbeitsgang))
                {
                    return DataHandler.GetSpezifischerArbeitsgangStatus(BetaufItem.Betaufnr);
                }
                return string.Empty;
            }
        }

        [Description("Gesplitteter Vaterarbeitsgangs")]
        public string Splparent { get; set; }


        [Description("Stückzeit (Vorgabezeit)")]
        public double Stueckzeit
        {
            get
            {
                // Same rule as Ruestzeit: while producing with averaging enabled, an MDE operation
                // with a positive actual piece time reports it.
                return ((Zustand == ubEnumArbgangZustand.Produzieren || Zustand == ubEnumArbgangZustand.ProduzierenUnterbrochen)
                     && SettingsHelper.ExtSetting.DurchschnittswerteBeiIstArbeitsgaenge) ?                            
                            ((Ist_Stueckzeit > 0) && MDEArbeitsgang) ? Ist_Stueckzeit : _Stueckzeit :
                            _Stueckzeit;
            }
            set
            {
                // Change detection uses the planned field; only a real change marks the operation
                // moved and triggers rescheduling.
                if (_Stueckzeit != value)
                {
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                    _Stueckzeit = value;
                    TriggerBalkenterminierung?.Invoke(this, new EventArgs());
                }

                _Stueckzeit = value;
            }
        }

        private ubBoBetstuli _StuliBezugItem;

        public ubBoBetstuli StuliBezugItem
        {
            get
            {
                // A found bill-of-material line is cached; a failed lookup is not, so the search
                // repeats on the next read.
                if (_StuliBezugItem != null) return _StuliBezugItem;

                // Matches the first line whose reference position is positive and equals this
                // operation's position, so lines without a reference are never matched.
                var xStuli = BetaufItem.BetstuliListe.FirstOrDefault(
                                                                     xF =>
                                                                         xF.Arbeitsplanbezugspositionsnummer >
                                                                         0 &&
                                                                         xF.Arbeitsplanbezugspositionsnummer ==
                                                                         Arbposnr);

                if (xStuli == null) return null;

                _StuliBezugItem = xStuli;

                return _StuliBezugItem;
            }
            set { _StuliBezugItem = value; }
        }

        private string _StartKw;

        [Description("Kalenderwoche des initialen Starts")]
        [KW]
        public string StartKW
        {
            get { return _StartKw; }
            set
            {
                // The first assignment only stores the text, without touching StartTermin.
                if (_StartKw == null)
                {
                    _StartKw = value;
                    return;
                }
                // Equal or invalid week texts are ignored; a valid new week moves StartTermin to
                // the date derived from it, and that setter rewrites _StartKw directly.
                if (_StartKw == value) return;
                if (DatumUmrechnungsManager.IsKWValid(value) == false) return;

                _StartKw = value;
                StartTermin = DatumUmrechnungsManager.getDateTimeFromKW(true, value, false);
            }
        }

        [Description("Datum des initialen Starts")]
        public DateTime StartTermin
        {
            get { return _StartTermin; }
            set
            {
                // A locked bar ignores new start dates entirely, like EndeTermin.
                if (DbiRefArbgangLocked) return;

                var xRettStartTermin = _StartTermin;
                _StartTermin = value;

                var xGermanCalendarWeek = DatumUmrechnungsManager.GetGermanCalendarWeek(_StartTermin);

                // Week and year padded, e.g. week 3 in 2024 becomes "03/2024"; written to the
                // field directly so StartKW's setter does not move the date again.
                _StartKw = String.Format("{0:00}/{1:0000}", xGermanCalendarWeek.Week, _StartTermin.Year);

                if (xRettStartTermin != value)
                {
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;

                    // The order start becomes the earliest operation start minus that operation's
                    // waiting time. Example: earliest start 2024-05-06 08:00 with 2 hours wait
                    // gives 06:00.
                    if ((ArbeitsgangListe != null) && (ArbeitsgangListe.Count > 0))
                    {
                        var xArbGang = ArbeitsgangListe.OrderBy(xF => xF.StartTermin).ElementAt(0);
                        BetaufItem.StartDat = xArbGang.StartTermin.AddTicks(xArbGang.Wartezeit.Ticks*-1);
                        // Self-assignment re-raises the state, fixed and released events after the
                        // order start has moved.
                        Zustand = Zustand;
                    }

                    // As with EndeTermin, only moving an already dated operation turns
                    // Unbearbeitet into Terminiert.
                    if (xRettStartTermin.Ticks > 0 && Zustand == ubEnumArbgangZustand.Unbearbeitet)
                    {
                        Zustand = ubEnumArbgangZustand.Terminiert;
                    }
                }

                // Fires on every unlocked assignment, changed or not, with the old and new start.
                StartDatumChangedEvent?.Invoke(this,
                                               new StartDatumChangedEventArgs(xRettStartTermin,
                                                                              _StartTermin));
            }
        }

        private double _stdProTag;

        [Description("Angabe Stunden pro Tag (Vorgabezeit)")]
        public double StdProTag
        {
            get { return _stdProTag; }
            set
            {
                // Before loading finishes values are only stored; afterwards a change marks the
                // operation moved.
                if (SettingsBusinessLayer.LoadFinished && _stdProTag != value)
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;

                // A positive new value after loading replaces the calendar with one derived from
                // the current calendar and that value, and flags it as the operation's own
                // calendar.
                if (SettingsBusinessLayer.LoadFinished && _stdProTag != value && value > 0)
                {
                    Kalender = ArbeitsgangHelper.GetEigenerKalender(Kalender, value);
                    IstEigenerKalender = true;
                }

                _stdProTag = value;
            }
        }

        [Description("MDE-Arbeitsgang")]
        public bool MDEArbeitsgang { get; set; }

        public bool Programmaenderung { get; set; }

        [Description("IstPlankostenstelle")]
        public bool IstPlankostenstelle { get; set; }

        private double _prozentualerFertigungsfortschritt;

        public double ProzentualerFertigungsfortschritt
        {
            get
            {
                // With good quantity booked, progress is recomputed and rounded to one decimal:
                // quantity 30 with 10 good gives 33.3; otherwise the stored value.
                return (Gutmenge > 0) ? Math.Round((100/Menge)*Gutmenge, 1) : _prozentualerFertigungsfortschritt;
            }
            set { _prozentualerFertigungsfortschritt = value; }
        }

        public double ProzentualerFertigungsfortschrittBDE { get; set; }

        [Description("Stückzeit in Chargen (Vorgabezeit, Ja/Nein)")]
        public bool StZeitChargen { get; set; }

        [Description("Stückzeit pro (Vorgabezeit)")]
        public double Stzeitpro
        {
            get
            {
                // Returns 1 in the same case in which Stueckzeit returns the actual piece time, so
                // the two are read as a pair.
                return ((Zustand == ubEnumArbgangZustand.Produzieren || Zustand == ubEnumArbgangZustand.ProduzierenUnterbrochen)
                     && SettingsHelper.ExtSetting.DurchschnittswerteBeiIstArbeitsgaenge) ?
                            ((Ist_Stueckzeit > 0) && MDEArbeitsgang) ? 1 : _Stzeitpro :
                            _Stzeitpro;
            }
            set
            {
                if (_Stzeitpro != value)
                {
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                    _Stzeitpro = value;
                    TriggerBalkenterminierung?.Invoke(this, new EventArgs());
                }

                _Stzeitpro = value;
            }
        }

        private DateTime? _transportauftrag;

        [Description("Transportauftrag-Datum")]
        [ScriptIgnore]
        public DateTime TransportauftragDatum
        {
            get
            {
                // When the main setting flag checked here is on and nothing is cached, the date is
                // loaded from the data handler by order ID; DateTime.MinValue is not cached, so
                // loading repeats on later reads until a date is found.
                if (SettingsHelper.MainSetting.MajestyDotNetAktiv && !_transportauftrag.HasValue)
                {
                    var xTransportauftrag = MajestyDotNetDataHandler.LoadTransportauftrag(BetaufItem.ID);
                    if (xTransportauftrag != DateTime.MinValue)
                    {
                        _transportauftrag = xTransportauftrag;
                    }
                }
                return _transportauftrag ?? DateTime.MinValue;
            }
            set { _transportauftrag = value; }
        }

        [Description("Terminierungsdetail-Item")]
        [ScriptIgnore]
        public BOTerminierungsDetail TerminierungsDetail
        {
            // NonSerialized; it stays null until scheduling or a caller fills it.
            get { return _TerminierungsDetail; }
            set { _TerminierungsDetail = value; }
        }

        [Description("Ermittelt aktuelle Terminierungsdetails (Ruesten-Start, Ruesten-Ende, Fertigen-Start, Fertigen-Ende")]
        [ScriptIgnore]
        public BOTerminierungsDetail TerminierungsDetailLive
        {
            get
            {
                // Works on a shallow clone, which shares BetaufItem, lists and event subscribers
                // with this operation, but gets new IDs and is marked as not drawn.
                var xArbeitsgang = Clone() as ubBoArbeitsgang;

                if (xArbeitsgang == null) return new BOTerminierungsDetail();

                xArbeitsgang.ID = Guid.NewGuid();
                xArbeitsgang.dbiRefArbgang = Guid.NewGuid();
                xArbeitsgang.DbiRefArbgangAddedToGraphic = false;

                //Terminierung starten
                var xTerminierungsManagerLeitstand = new TerminierungsManagerLeitstand(xArbeitsgang)
                {
                    TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts,
                    AnschlussVariante = { Anschluss = false }
                };
                // Backward scheduling without connection on the clone; the clone's detail is
                // returned.
                xTerminierungsManagerLeitstand.StartTerminierung(false, false);

                return xArbeitsgang.TerminierungsDetail;
            }
        }

        [Description("Überlappungsfaktor (Vorgabezeit)")]
        public double Ueberlappungsfaktor
        {
            get { return _Ueberlapp; }
            set
            {
                // A change marks the operation moved but does not trigger rescheduling.
                if (_Ueberlapp != value)
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                _Ueberlapp = value;
            }
        }

        [Description("Unterbrechnungsgrund")]
        public string Ugrund { get; set; }

        [Description("Variante")]
        public string Variante { get; set; }

        [Description("Vor-Arbeitsgang")]
        [ScriptIgnore]
        public ubBoArbeitsgang VorAfoItem =>
            SettingsHelper.ExtSetting.ListVorArbgangBedingung == null
            || SettingsHelper.ExtSetting.ListVorArbgangBedingung.Count <= 0 ?
                ArbeitsgangListe.OrderByDescending(xF => xF.Arbposnr).ToList().FirstOrDefault(xF => xF.Arbposnr < Arbposnr) :
                ArbeitsgangListe.OrderByDescending(xF => xF.Arbposnr).ToList().FirstOrDefault(
                                                                                               xF =>
                                                                                               xF.Arbposnr <
                                                                                               Arbposnr &&
                                                                                               CompareManager
                                                                                                   .Compare(
                                                                                                            SettingsHelper
                                                                                                                .ExtSetting
                                                                                                                .ListVorArbgangBedingung
                                                                                                                .ElementAt
                                                                                                                (0)
                                                                                                                .Operator,
                                                                                                            NestedPropertyValueManager
                                                                                                                .GetNestedPropertyValue
                                                                                                                (
                                                                                                                 xF,
                                                                                                                 SettingsHelper
                                                                                                                     .ExtSetting
                                                                                                                     .ListVorArbgangBedingung
                                                                                                                     .ElementAt
                                                                                                                     (0)
                                                                                                                     .Spalte)
                                                                                                                .ToString()
                                                                                                                .ToLower(),
                                                                                                            SettingsHelper
                                                                                                                .ExtSetting
                                                                                                                .ListVorArbgangBedingung
                                                                                                                .ElementAt
                                                                                                                (0)
                                                                                                                .Filter
                                                                                                                .ToLower()));

        [Description("Vor-Arbeitsgang (bedingungslos)")]
        [ScriptIgnore]
        public ubBoArbeitsgang VorAfoItemOhneBedingung => ArbeitsgangListe.OrderByDescending(xF => xF.Arbposnr).ToList().FirstOrDefault(xF => xF.Arbposnr < Arbposnr);


        [Description("Eigener Voränger-Arbeitsgang (nur offene Arbeitsgaenge)")]
        [ScriptIgnore]
        public ubBoArbeitsgang VorAfoItemNurOffene => ArbeitsgangListe.FindAll(xF => !xF.Zustand.Equals(ubEnumArbgangZustand.FertigenBeendet)).OrderByDescending(xF => xF.Arbposnr).
                                                                       FirstOrDefault(xF => xF.Arbposnr < Arbposnr);

        [Description("Es gibt einen Vor-Vor-Arbeitsgang, welcher noch offen ist")]
        [ScriptIgnore]
        public bool VorVorAfoItemOffen
        {
            get
            {
                // True only when the direct predecessor is finished while an operation before it
                // is not. Example: 10 open, 20 finished, this 30 gives true.
                if (VorAfoItem == null) return false;

                if (VorAfoItem.Zustand != ubEnumArbgangZustand.FertigenBeendet) return false;

                return ArbeitsgangListe.Exists(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.Arbposnr < VorAfoItem.Arbposnr);
            }
        }

        [Description("Gesplittete Menge des Vaterarbeitsganges")]
        public double Vsplittme { get; set; }


        public bool Versandarbeitsgang { get; set; }

        public Guid VersandarbeitsgangID { get; set; }

        [Description("Wartezeit")]
        public TimeSpan Wartezeit
        {
            get { return _Wartezeit; }
            set
            {
                if (_Wartezeit != value)
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
                _Wartezeit = value;
            }
        }

        [Description("Wiederbeschaffungszeit (Vorgabezeit)")]
        public double Wbzeit { get; set; }

        [Description("Liste des zugehörigen Werkzeugs")]
        public List<ubBoWerkzeug> WerkzeugListe
        {
            get
            {
                // Without the main setting flag, tools match by order number and position, or
                // article-wide by the order's article number; with it, by the plan line ID equal
                // to this operation's ID.
                return !SettingsHelper.MainSetting.MajestyDotNetAktiv ?
                           DataStoreManager.WerkzeugList.FindAll(
                                                                 xF =>
                                                                 (xF.Betaufnr == BetaufItem.Betaufnr.ToString() &&
                                                                  xF.Positionsnummer == Arbposnr) ||
                                                                 xF.Betaufnr == BetaufItem.ArtikelItem.Artnr) :
                           DataStoreManager.WerkzeugList.FindAll(
                                                                 xF =>
                                                                 xF.IDArbeitsplanBA == ID);
            }
        }

        [Description("Zeitschlüssel (P=Plan z.b., Vorgabezeit)")]
        public string Zeitschl { get; set; }

        [Description("Zusätzliche Stangen (Vorgabezeit)")]
        public double ZusStang { get; set; }

        public ubEnumArbgangZustand Zustand
        {
            get => _Zustand;
            set
            {
                ubEnumArbgangZustand xAlterZustand = _Zustand;
                _Zustand = value;
                // The state event fires on every assignment, also without change; only a real
                // change marks the operation moved.
                ZustandsAenderungEvent?.Invoke(this, new ZustandsAenderungEventArgs(xAlterZustand, _Zustand));
                var xDbiRefArbgang = dbiRefArbgang;

                if (xAlterZustand != value)
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;

                // Re-applying the flags makes Fixiert and Freigegeben re-raise their events with
                // the combined state.
                if (Fixiert)
                    Fixiert = Fixiert;

                if (Freigegeben)
                    Freigegeben = Freigegeben;
            }
        }

        [Description("Kommissionierungsinformation zum Arbeitsgang")]
        [ScriptIgnore]
        public ubBoKommissionierungsInfoItemArbeitsgang KommissionierungsInfoItem
        {
            // Created lazily around this operation, like ApsInformationItemArbeitsgang below.
            get { return _KommissionierungsInfoItem ?? (_KommissionierungsInfoItem = new ubBoKommissionierungsInfoItemArbeitsgang(this)); }
            set { _KommissionierungsInfoItem = value; }
        }

        [Description("Nummer des Zustandes")]
        public int ZustandNummer => (int)Zustand;

        private ubApsInformationItemArbeitsgang _ApsInformationItemArbeitsgang;
        public ubApsInformationItemArbeitsgang ApsInformationItemArbeitsgang
        {
            get { return _ApsInformationItemArbeitsgang ?? (_ApsInformationItemArbeitsgang = new ubApsInformationItemArbeitsgang(this)); }
            set { _ApsInformationItemArbeitsgang = value; }
        }

        public bool Versandauftragsposition { get; set; }

        public bool ZustandFixiert { get; set; }

        /// <summary>
        /// Start of the current log-on, read by StundenSeitLetzterAnmeldung.
        /// </summary>
        public DateTime AktuellerStartTermin { get; set; }

        #endregion Properties

        #region Methods

        public object Clone()
        {
            // MemberwiseClone is shallow: references, lists, events and the bar reference are
            // shared; callers needing an independent bar assign new IDs, as the scheduling helpers
            // below do.
            var xObject = MemberwiseClone();
            ((ubBoArbeitsgang)xObject).dbiRefArbgang = dbiRefArbgang;
            return xObject;
        }

        public DateTime EndeTerminInklusiveUeberlappungsfaktor(double xUeberlappungsfaktor)
        {
            var xArbeitsgang = Clone() as ubBoArbeitsgang;
            if (xArbeitsgang == null) return default(DateTime);

            xArbeitsgang.ID = Guid.NewGuid();
            xArbeitsgang.dbiRefArbgang = Guid.NewGuid();
            xArbeitsgang.DbiRefArbgangAddedToGraphic = false;

            // The overlap factor is a percentage removed from the remaining quantity. Example:
            // remainder 200 and factor 25 give 200 − 2 × 25 = 150, passed to both clone and
            // scheduling manager.
            xArbeitsgang.Restmenge = Restmenge - ((Restmenge / 100) * xUeberlappungsfaktor);

            //Terminierung starten
            var xTerminierungsManagerLeitstand = new TerminierungsManagerLeitstand(xArbeitsgang)
            {
                TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts,
                AnschlussVariante = { Anschluss = false },
                Restmenge = Restmenge - ((Restmenge / 100) * xUeberlappungsfaktor)
            };
            // Backward scheduling on the clone; its resulting EndeTermin is returned.
            xTerminierungsManagerLeitstand.StartTerminierung(false, false);

            return xArbeitsgang.EndeTermin;
        }

        public bool istIstArbgang()
        {
            var xIstArbeitsgang = false;

            // True for the eight setup, disruption, resting, production and finished states
            // listed; every other state gives false.
            switch (Zustand)
            {
                case ubEnumArbgangZustand.Ruesten:
                    xIstArbeitsgang = true;
                    break;

                case ubEnumArbgangZustand.Stoerung:
                    xIstArbeitsgang = true;
                    break;

                case ubEnumArbgangZustand.RuestenRuht:
                    xIstArbeitsgang = true;
                    break;

                case ubEnumArbgangZustand.RuestenBeendet:
                    xIstArbeitsgang = true;
                    break;

                case ubEnumArbgangZustand.Produzieren:
                    xIstArbeitsgang = true;
                    break;

                case ubEnumArbgangZustand.ProduzierenUnterbrochen:
                    xIstArbeitsgang = true;
                    break;

                case ubEnumArbgangZustand.ProduzierenRuht:
                    xIstArbeitsgang = true;
                    break;

                case ubEnumArbgangZustand.FertigenBeendet:
                    xIstArbeitsgang = true;
                    break;
            }
            return xIstArbeitsgang;
        }

        public ubBoArbeitsgang KonfliktArbeitsgang
        {
            get
            {
                // Only when the cost center searches free gaps is the first unfinished operation
                // from another order on the same cost center with an overlapping interval
                // returned. Touching intervals do not overlap: this 08–10, other 10–12 gives none.
                return !KoststItem.FreieLueckenSuchen ?
                           null :
                           DataStoreManager.ArbeitsgangList.FirstOrDefault(
                                                                           xF =>
                                                                           xF.BetaufItem.Betaufnr !=
                                                                           BetaufItem.Betaufnr &&
                                                                           xF.KoststItem.KoststID ==
                                                                           KoststItem.KoststID &&
                                                                           xF.Zustand !=
                                                                           ubEnumArbgangZustand
                                                                               .FertigenBeendet &&
                                                                           !(StartTermin >=
                                                                             xF.EndeTermin) &&
                                                                           !(EndeTermin <=
                                                                             xF.StartTermin));
            }
        }

        public ubBoArbeitsgang AktiverGeplanterVorarbeitsgang
        {
            get
            {
                // Nearest lower open position whose cost center searches free gaps or uses group
                // planning, or which is active.
                return
                    BetaufItem.ArbgangListe.FindAll(
                                                    xF =>
                                                    !xF.Zustand.Equals(ubEnumArbgangZustand.FertigenBeendet))
                              .OrderByDescending(xF => xF.Arbposnr).FirstOrDefault(
                                                                                   xF =>
                                                                                   xF.Arbposnr <
                                                                                   Arbposnr &&
                                                                                   xF.Zustand !=
                                                                                   ubEnumArbgangZustand
                                                                                       .FertigenBeendet
                                                                                   &&
                                                                                   (xF.KoststItem
                                                                                       .FreieLueckenSuchen ||
                                                                                    xF.KoststItem
                                                                                        .Gruppenplanung ||
                                                                                    xF.istIstArbgang()));
            }
        }

        public bool Planungstellvertreter { get; set; }

        public bool Planungstellvertretermitglied { get; set; }

        public List<ubBoArbeitsgang> Planungsstellvertretermitglieder
        {
            get
            {
                // Only a planning representative has members; others get an empty list.
                if (!Planungstellvertreter) return new List<ubBoArbeitsgang>();

                // Members are operations of the same order after this position and before the next
                // representative. Example: representatives at 10 and 40 give members 20 and 30 for
                // 10.
                var xNextPlanungsstellvertreter =
                    ArbeitsgangListe.FirstOrDefault(xF => xF.Arbposnr > Arbposnr && xF.Planungstellvertreter);
                return DataStoreManager.Planungstellvertretermitglieder
                                       .FindAll(xF => xF.BetaufItem.Betaufnr == BetaufItem.Betaufnr &&
                                                      xF.Arbposnr > Arbposnr &&
                                                      (xNextPlanungsstellvertreter == null ||
                                                       xF.Arbposnr < xNextPlanungsstellvertreter.Arbposnr))
                                       .OrderBy(xF => xF.Arbposnr).ToList();
            }
        }

        public double StueckProTakt { get; set; }

        private bool _APSFixiert;

        public bool APSFixiert
        {
            get { return _APSFixiert; }
            set
            {
                // The event is raised before the field is stored, so handlers reading APSFixiert
                // still see the old value; the argument carries the new one.
                if (value != _APSFixiert)
                {
                    ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;

                    APSFixiertChangedEvent?.Invoke(this, new APSFixiertChangedEventArgs(value));
                }

                _APSFixiert = value;
            }
        }

        public DateTime StartTerminInklusiveUeberlappungsfaktor(double xUeberlappungsfaktor)
        {
            var xArbeitsgang = Clone() as ubBoArbeitsgang;
            if (xArbeitsgang == null) return default(DateTime);

            xArbeitsgang.ID = Guid.NewGuid();
            xArbeitsgang.dbiRefArbgang = Guid.NewGuid();
            xArbeitsgang.DbiRefArbgangAddedToGraphic = false;

            // Same quantity reduction as the end variant, but forward scheduling, with the reduced
            // quantity set only on the clone.
            xArbeitsgang.Restmenge = Restmenge - ((Restmenge / 100) * xUeberlappungsfaktor);

            //Terminierung starten
            var xTerminierungsManagerLeitstand = new TerminierungsManagerLeitstand(xArbeitsgang)
            {
                TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
                AnschlussVariante = { Anschluss = false }
            };
            xTerminierungsManagerLeitstand.StartTerminierung(false, false);

            return xArbeitsgang.StartTermin;
        }

        /// <summary>
        ///     Lösche Datum-Eventhandler sicher (um Event bei Änderungen an Rösselsprung zu unterbinden)
        /// </summary>
        public void RemoveDatumChangedEventHandler()
        {
            // A saved chain is replaced only when the current one is non-null; called while the
            // events are already cleared, the saved chains stay. Only these four events are muted.
            if (StartDatumChangedEvent != null)
                _RettStartDatumChangedEvent = StartDatumChangedEvent;
            if (EndDatumChangedEvent != null)
                RettEndDatumChangedEvent = EndDatumChangedEvent;
            if (ZustandsAenderungEvent != null)
                RettZustandsAenderungEvent = ZustandsAenderungEvent;
            if (StatusAenderungEvent != null)
                RettStatusAenderungEvent = StatusAenderungEvent;

            StartDatumChangedEvent = null;
            EndDatumChangedEvent = null;
            ZustandsAenderungEvent = null;
            StatusAenderungEvent = null;
        }

        /// <summary>
        ///     Stelle Datum-Eventhandler um (um Event bei Änderungen an Rösselsprung zu unterbinden)
        ///     Falls versehentlich nochmal ein Rösselsprung gestartet wird, überschreibt der vorhandene
        ///     Rösselsprung die gesicherte Variable RettStartDatumChangedEvent! Es muss sichergestellt
        ///     werden, dass RemoveDatumChangedEventHandler/ResetDatumChangedEventHandler kein zweites
        ///     Mal aufgerufen wird.
        /// </summary>
        public void ResetDatumChangedEventHandler()
        {
            // Restores the saved chains, replacing handlers added meanwhile; the saved fields are
            // not cleared, so a second call restores the same chains.
            StartDatumChangedEvent = _RettStartDatumChangedEvent;
            EndDatumChangedEvent = RettEndDatumChangedEvent;
            ZustandsAenderungEvent = RettZustandsAenderungEvent;
            StatusAenderungEvent = RettStatusAenderungEvent;
        }

        public override string ToString()
        {
            // Example: order 1234, position 20 gives "1234/20 …"; a null BetaufItem leaves the
            // number part empty.
            return string.Format("{0}/{1} {2} {3} | Start: {4} Ende: {5}",
                                 BetaufItem?.Betaufnr, Arbposnr, ArbgangNr, ArbBezeich1, StartTermin, EndeTermin);
        }

        #endregion Methods

        #region EventArgs

        /// <summary>
        /// Raised only when old and new remark are both non-null and differ.
        /// </summary>
        public class ArbeitsgangBemerkungChangedEventArgs : EventArgs
        {
            public ArbeitsgangBemerkungChangedEventArgs(string xOldBemerkung, string xNewBemerkung)
            {
                OldBemerkung = xOldBemerkung;
                NewBemerkung = xNewBemerkung;
            }

            public string NewBemerkung { get; set; }

            public string OldBemerkung { get; set; }
        }

        /// <summary>
        /// NewEndeDatum is the final stored end, possibly a delivery date override instead of the
        /// assigned value.
        /// </summary>
        public class EndeDatumChangedEventArgs : EventArgs
        {
            public EndeDatumChangedEventArgs(DateTime xOldEndeDatum, DateTime xNewEndeDatum)
            {
                OldEndeDatum = xOldEndeDatum;
                NewEndeDatum = xNewEndeDatum;
            }

            public DateTime NewEndeDatum { get; set; }

            public DateTime OldEndeDatum { get; set; }
        }

        public class APSFixiertChangedEventArgs : EventArgs
        {
            public APSFixiertChangedEventArgs(bool xAPSFixiert)
            {
                APSFixiert = xAPSFixiert;
            }

            public bool APSFixiert { get; set; }
        }

        /// <summary>
        /// Carries the combined state, Fixiert or FixiertUndFreigegeben, rather than the flag
        /// value.
        /// </summary>
        public class FixiertChangedEventArgs : EventArgs
        {
            public FixiertChangedEventArgs(ubEnumArbgangZustand xZustand)
            {
                Zustand = xZustand;
            }

            public ubEnumArbgangZustand Zustand { get; set; }
        }

        public class FreigegebenChangedEventArgs : EventArgs
        {
            public FreigegebenChangedEventArgs(ubEnumArbgangZustand xZustand)
            {
                Zustand = xZustand;
            }

            public ubEnumArbgangZustand Zustand { get; set; }
        }

        /// <summary>
        /// Raised only when the flag is set, always with ArbeitsgangGestoppt.
        /// </summary>
        public class GestopptChangedEventArgs : EventArgs
        {
            public GestopptChangedEventArgs(ubEnumArbgangZustand xZustand)
            {
                Zustand = xZustand;
            }

            public ubEnumArbgangZustand Zustand { get; set; }
        }

        public class KoststChangedEventArgs : EventArgs
        {
            public KoststChangedEventArgs(ubBoKostst xOldKostst, ubBoKostst xNewKostst)
            {
                OldKostst = xOldKostst;
                NewKostst = xNewKostst;
            }

            public ubBoKostst NewKostst { get; set; }

            public ubBoKostst OldKostst { get; set; }
        }

        public class StartDatumChangedEventArgs : EventArgs
        {
            public StartDatumChangedEventArgs(DateTime xOldStartDatum, DateTime xNewStartDatum)
            {
                OldStartDatum = xOldStartDatum;
                NewStartDatum = xNewStartDatum;
            }

            public DateTime NewStartDatum { get; set; }

            public DateTime OldStartDatum { get; set; }
        }

        /// <summary>
        /// Old and new status can be equal, as the event fires on every assignment.
        /// </summary>
        public class StatusAenderungEventArgs : EventArgs
        {
            public StatusAenderungEventArgs(ubEnumArbgangStatus xOldStatus, ubEnumArbgangStatus xNewStatus)
            {
                OldStatus = xOldStatus;
                NewStatus = xNewStatus;
            }

            public ubEnumArbgangStatus NewStatus { get; set; }

            public ubEnumArbgangStatus OldStatus { get; set; }
        }

        /// <summary>
        /// Old and new state are equal when the event comes from a self-assignment.
        /// </summary>
        public class ZustandsAenderungEventArgs : EventArgs
        {
            public ZustandsAenderungEventArgs(ubEnumArbgangZustand xOldZustand, ubEnumArbgangZustand xNewZustand)
            {
                OldZustand = xOldZustand;
                NewZustand = xNewZustand;
            }

            public ubEnumArbgangZustand NewZustand { get; set; }

            public ubEnumArbgangZustand OldZustand { get; set; }
        }

        #endregion EventArgs
    }
}
