/*
 * Holds one order's data: number, quantity, remaining quantity, start and end dates, desired date
 * and linked article. Most list properties are not stored on the object. They filter the shared
 * lists in DataStoreManager by Betaufnr, and many build a new list on every read. Several lookups
 * are cached per instance: the operation lists, both structure trees, the child list and the APS
 * item. The commissioning info and goods-receipt flag are cached for ten minutes. APS due dates
 * are derived from configured priority rules, customer commission dates and the desired date.
 * Changing StartDat or EndeDat raises an event carrying the old and new value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
using System.ComponentModel;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.StuecklistenAufloesung;
using System.Web.Script.Serialization;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;


namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    /// <summary>
    /// Fields marked NonSerialized come back null after deserialization, and their getters then
    /// rebuild them on the next read.
    /// </summary>
    [Serializable()]
	public class ubBoBetauf : ubBoBase
	{
        /// <summary>
        /// The BetaufKommListe getter reorders this list and writes the reordered copy back here.
        /// It must be set before the first read, because FindAll on a null list throws.
        /// </summary>
        private List<ubBoBetaufKomm> _BetaufKommListe;
        /// <summary>
        /// Backing field for EndeDat, so the setter can compare the old and new value before
        /// raising the change event.
        /// </summary>
        private DateTime _EndeDat;
        private ubBoKommissionierungsInfoItem _KommissionierungsInfoItem;
        /// <summary>
        /// Time of the last KommissionierungsInfoItem build. DateTime.MinValue means it was never
        /// built.
        /// </summary>
        private DateTime _LastLoadKommissionierungsInfoItem;
        /// <summary>
        /// Time of the last goods-receipt lookup. DateTime.MinValue means not loaded yet, so the
        /// first read always queries.
        /// </summary>
        private DateTime _LastLoadWareneingangGebucht;
        private long _Parentauf;
        private DateTime _StartDat;
        /// <summary>
        /// Cached child order list from the VFP handler. Null means not loaded yet.
        /// </summary>
        [NonSerialized]
        private string _KinderBAListe;
        private List<ubBoBetauf> _ZugeordneteChildBetriebsauftraege;
        private List<ubBoBetauf> _ZugeordneteParentBetriebsauftraege;
        [NonSerialized]
        private ubBoStrukturBA _StrukturItem;
        [NonSerialized]
        private ubBoStrukturBA _StrukturItemConnected;
        private bool _WareneingangGebucht;
        private DateTime _Wunschtermin;
        private ubApsInformationItem _ApsInformationItem;
        [NonSerialized]
        private List<ubBoArbeitsgang> _ArbgangListe;
        [NonSerialized]
        private List<ubBoArbeitsgang> _ArbgangListeKomplett;
        /// <summary>
        /// Zero counts as unset, and the Priozone getter replaces it with 9999.
        /// </summary>
        private int _Priozone;

        /// <summary>
        /// Carries the previous and the new end date. It is raised only by the EndeDat setter, and
        /// only when the value actually changes.
        /// </summary>
        public class BAEndDatumChangedEventArgs : EventArgs
        {
            public BAEndDatumChangedEventArgs(DateTime xOldEndeDatum, DateTime xNewEndeDatum)
            {
                OldEndeDatum = xOldEndeDatum;
                NewEndeDatum = xNewEndeDatum;
            }

            public DateTime NewEndeDatum { get; set; }
            public DateTime OldEndeDatum { get; set; }
        }

        /// <summary>
        /// Carries the previous and the new start date. It is raised only by the StartDat setter
        /// when the value changes.
        /// </summary>
        public class BAStartDatumChangedEventArgs : EventArgs
        {
            public BAStartDatumChangedEventArgs(DateTime xOldStartDatum, DateTime xNewStartDatum)
            {
                OldStartDatum = xOldStartDatum;
                NewStartDatum = xNewStartDatum;
            }

            public DateTime NewStartDatum { get; set; }
            public DateTime OldStartDatum { get; set; }
        }

        // Public events
        public event EventHandler BAEndDatumChangedEvent;
        /// <summary>
        /// Both events are typed as plain EventHandler. Subscribers receive EventArgs and must cast
        /// to BAEndDatumChangedEventArgs or BAStartDatumChangedEventArgs to read the dates.
        /// </summary>
        public event EventHandler BAStartDatumChangedEvent;

        /// <summary>
        /// Built anew on each read. Reading OffeneMaterialBestellungen also resets IstBAZugeordnet
        /// on the shared purchase positions.
        /// </summary>
        [ScriptIgnore]
        public List<ubBoAnkuendBestell> AngekuendigteBestellungen
        {
            get
            {
                List<ubBoAnkuendBestell> angekuendigteBestellungsListe = new List<ubBoAnkuendBestell>();
                // Each group is sorted by arrival date, but groups follow the order of
                // OffeneMaterialBestellungen. The combined list is therefore not sorted by arrival
                // date overall.
                foreach (ubBoBestpo matBestItem in OffeneMaterialBestellungen)
                {
                    // Suche nach Ankündigungsbestellungen für die Offene Bestellung
                    angekuendigteBestellungsListe.AddRange(DataStoreManager.AnkuendBestellList.FindAll(xF => xF.Bestnr == matBestItem.Bestnr && xF.Bestposnr == matBestItem.Bestposnr).OrderBy(xF => xF.AnkunftDatum).ToList());
                }

                return angekuendigteBestellungsListe;
            }
        }

        /// <summary>
        /// Read by both the BAUmgebucht and BAAnlagedatum rules. DateTime.MinValue counts as not
        /// set.
        /// </summary>
        public DateTime Anlagedatum
        {
            get;
            set;
        }

        /// <summary>
        /// Walks the configured APS priority rules in ascending Prioritaet order. The first rule
        /// with a usable date ends the scan through break. A rule without a usable date falls
        /// through to the next rule. Each candidate is moved to 23:00 of its day. Example: rules
        /// are KundenLiefetermin then BAWunschtermin, and there is no non-frame customer date. The
        /// desired date on day D then gives D 23:00. When no rule matches, DateTime.MinValue is the
        /// result.
        /// </summary>
        public DateTime BetriebsauftragApsSollEndeTermin
        {
            get
            {
                DateTime result = DateTime.MinValue;

                // Dates for which Year.In(2099, 9999) is true are skipped here the same way as
                // unset dates.
                foreach (ubApsPrioRegel prioItem in SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln.OrderBy(xF=>xF.Prioritaet))
                {
                    if (prioItem.Regel == ubEnumApsRegel.KundenLiefetermin)
                    {
                        if (FruehsterKundenkommissionsTerminOhneRahmen != DateTime.MinValue)
                        {
                            if (FruehsterKundenkommissionsTerminOhneRahmen.Year.In(2099, 9999) == false)
                            {
                                result = FruehsterKundenkommissionsTerminOhneRahmen.Date.AddHours(23);
                                // If the Prio2 and Prio3 settings are both on, Prio2 has already
                                // set the desired date. The Prio3 check then only reassigns that
                                // same date, so Prio2 decides.
                                if ((SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLieferterminPrio2) && (Wunschtermin != DateTime.MinValue))
                                {
                                    if (Wunschtermin.Year.In(2099, 9999) == false)
                                    {
                                        result = Wunschtermin.Date.AddHours(23);
                                    }
                                }
                                if ((SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLieferterminPrio3) && (Wunschtermin != DateTime.MinValue))
                                {
                                    if (Wunschtermin.Year.In(2099, 9999) == false)
                                    {
                                        //bestimmen welcher termin eher ist und diesen verwenden.
                                        if (Wunschtermin < FruehsterKundenkommissionsTerminOhneRahmen)
                                        {
                                            result = Wunschtermin.Date.AddHours(23);
                                        }
                                    }
                                }
                                // This break ends the scan even when the desired date replaced the
                                // customer date. Later rules are never consulted once a non-frame
                                // customer date is usable.
                                break;
                            }
                        }
                    }
                    if (prioItem.Regel == ubEnumApsRegel.BAWunschtermin)
                    {
                        if (Wunschtermin != DateTime.MinValue)
                        {
                            if (Wunschtermin.Year.In(2099, 9999) == false)
                            {
                                result = Wunschtermin.Date.AddHours(23);
                                break;
                            }
                        }
                    }
                    if (prioItem.Regel == ubEnumApsRegel.RahmenKundenLiefertermin)
                    {
                        if (FruehsterKundenkommissionsTerminNurRahmen != DateTime.MinValue)
                        {
                            if (FruehsterKundenkommissionsTerminNurRahmen.Year.In(2099, 9999) == false)
                            {
                                result = FruehsterKundenkommissionsTerminNurRahmen.Date.AddHours(23);
                                break;
                            }
                        }
                    }
                    // BAUmgebucht and BAAnlagedatum are handled identically. Both take the
                    // creation date at 23:00 whenever it is set.
                    if (prioItem.Regel == ubEnumApsRegel.BAUmgebucht)
                    {
                        if (Anlagedatum != DateTime.MinValue)
                        {
                            result = Anlagedatum.Date.AddHours(23);
                            break;
                        }
                    }
                    if (prioItem.Regel == ubEnumApsRegel.BAAnlagedatum)
                    {
                        if (Anlagedatum != DateTime.MinValue)
                        {
                            result = Anlagedatum.Date.AddHours(23);
                            break;
                        }
                    }
                }


                // With the setting on and at least one machine-planned operation, the idle time of
                // the highest-Arbposnr operation is subtracted from the found date. Example: D
                // 23:00 with a 2-hour Liegezeit gives D 21:00. A MinValue result is returned
                // unchanged, because subtracting from it is not attempted.
                TimeSpan liegezeitLetzterArbgang = new TimeSpan();

                if (SettingsHelper.ExtSetting.ApsSettings.LiegezeitLetzterArbeitsgangTerminieren)
                {
                    if (ArbgangListe.Any())
                    {
                        liegezeitLetzterArbgang = ArbgangListe.OrderBy(xF => xF.Arbposnr).Last().Liegezeit;
                        if (result != DateTime.MinValue) return result.AddTicks(liegezeitLetzterArbgang.Ticks * -1);
                    }
                }


                return result;
            }
        }

        /// <summary>
        /// Unlike BetriebsauftragApsSollEndeTermin, this ignores the priority rule list and uses a
        /// fixed order. The three equal-rank settings are only consulted when both the non-frame
        /// customer date and the desired date are usable. Without them, the customer date comes
        /// first, then the desired date at 23:00, then DateTime.MinValue.
        /// </summary>
        public DateTime ApsPrioTermin
        {
            get
            {
                if (FruehsterKundenkommissionsTerminOhneRahmen != DateTime.MinValue)
                {
                    if (FruehsterKundenkommissionsTerminOhneRahmen.Year.In(2099, 9999) == false)
                    {
                        if (Wunschtermin != DateTime.MinValue)
                        {
                            if (Wunschtermin.Year.In(2099, 9999) == false)
                            {
                                // With this setting on, the customer date is returned with its own
                                // time of day, and the Prio2 and Prio3 settings are not checked.
                                if (SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLiefertermin)
                                {
                                    return FruehsterKundenkommissionsTerminOhneRahmen;
                                }
                                else
                                {
                                    if (SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLieferterminPrio2)
                                    {
                                        return Wunschtermin.Date.AddHours(23);
                                    }
                                    else if (SettingsHelper.ExtSetting.ApsSettings.BaWunschterminGleichberechtigtZuKDLieferterminPrio3)
                                    {
                                        // Under Prio3 the earlier of the two dates is returned
                                        // with its original time, not moved to 23:00.
                                        if (Wunschtermin < FruehsterKundenkommissionsTerminOhneRahmen)
                                        {
                                            return Wunschtermin;
                                        }
                                        else
                                        {
                                            return FruehsterKundenkommissionsTerminOhneRahmen;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Reached when both dates are usable but none of the three settings is on, or when
                // the desired date is unusable. The customer date is then preferred.
                if (FruehsterKundenkommissionsTerminOhneRahmen != DateTime.MinValue)
                {
                    if (FruehsterKundenkommissionsTerminOhneRahmen.Year.In(2099, 9999) == false)
                    {
                        return FruehsterKundenkommissionsTerminOhneRahmen;
                    }
                }

                if (Wunschtermin != DateTime.MinValue)
                {
                    if (Wunschtermin.Year.In(2099, 9999) == false)
                    {
                        return Wunschtermin.Date.AddHours(23);
                    }
                }

                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Filters the shared operation list by this order number and Maschplan, sorted by
        /// Arbposnr, and caches the result. Assigning null through the setter forces a new filter
        /// on the next read.
        /// </summary>
        [Description("Objektreferenz des eigenen Arbeitsplans. Erweitern Sie diesen Knoten für weitere Arbeitsplanelemente"), ScriptIgnore]
        public List<ubBoArbeitsgang> ArbgangListe
        {
            get
            {
                if (_ArbgangListe != null)
                {
                    return _ArbgangListe;
                }
                else
                {
                    // When the store is not loaded yet, an empty list is cached. Later reads keep
                    // returning it until the setter replaces it.
                    if (DataStoreManager.ArbeitsgangList == null)
                    {
                        _ArbgangListe = new List<ubBoArbeitsgang>();
                        return _ArbgangListe;
                    }
                    _ArbgangListe = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.BetaufItem.Betaufnr.Equals(Betaufnr) && xF.Maschplan).OrderBy(xF => xF.Arbposnr).ToList();
                    return _ArbgangListe;
                }
            }
            set
            {
                _ArbgangListe = value;
            }
        }

        [Description("Objektreferenz des eigenen Arbeitsplans (Komplett). Enthält auch Elemente ohne aktive Maschinenplanung etc."), ScriptIgnore]
        public List<ubBoArbeitsgang> ArbgangListeKomplett
        {
            get
            {
                if (_ArbgangListeKomplett != null) return _ArbgangListeKomplett;
                // Unlike ArbgangListe, the empty fallback here is not cached, so a later read
                // retries once the store is loaded.
                if (DataStoreManager.ArbeitsgangListKomplett == null) return new List<ubBoArbeitsgang>();
                // Includes operations without Maschplan. Because the cache is never reset in this
                // class, it reflects the store at the time of the first read.
                _ArbgangListeKomplett = DataStoreManager.ArbeitsgangListKomplett.FindAll(xF => xF.BetaufItem.Betaufnr == Betaufnr).OrderBy(xF => xF.Arbposnr).ToList();
                return _ArbgangListeKomplett;
            }
        }

        [Description("Objektreferenz des eigenen Arbeitsplans. Erweitern Sie diesen Knoten für weitere Arbeitsplanelemente"), ScriptIgnore]
        public List<ubBoArbeitsgang> PlanungsstellvertreterArbeitsgangListe
        {
            // A new list on each read. It merges the machine-planned operations with this order's
            // entries from Planungstellvertretermitglieder and sorts the result by Arbposnr.
            get
            {
                var returnList = new List<ubBoArbeitsgang>();
                
                returnList.AddRange(ArbgangListe);

                returnList.AddRange(DataStoreManager.Planungstellvertretermitglieder.FindAll(xF => xF.BetaufItem.Betaufnr == Betaufnr));
                
                return returnList.OrderBy(xF => xF.Arbposnr).ToList();
            }
        }

        [Description("Objektreferenz des Fertigartikels. Erweitern Sie diesen Knoten für weitere Artikelelemente"), ScriptIgnore]
        public ubBoArtikel ArtikelItem
        {
            get;
            set;
        }

        [Description("Bisheriger Ausschuss des Betriebsauftrags")]
        public double Ausschuss { get; set; }
        public DateTime AVDatum { get; set; }
        public int AVKZ { get; set; }
        public string BAStatus { get; set; }
        public int BAStatusNummer { get; set; }
        public string Bemerkung { get; set; }

        public List<ubBoBild> BilderListe
        {
            get
            {
                // In VFP mode, images are not loaded and an empty list is returned. Otherwise they
                // are fetched by ID on every read, without caching.
                if (SettingsHelper.MainSetting.MajestyVFPAktiv) return new List<ubBoBild>();
                return MajestyDotNetDataHandler.GetDokumente(ID);
            }
        }

        public List<ubBoBestpo> Bestpolist
        {
            get
            {
                // Purchase positions whose Betaufnr is this order, looked up anew on each read.
                return DataStoreManager.BestpoList.FindAll(xF => xF.Betaufnr == Betaufnr);
            }
        }

        [Description("Objektreferenz der Betriebsauftragsart. Erweitern Sie diesen Knoten für weitere Elemente")]
        public ubBoBetaufArt BetaufArt
        {
            get;
            set;
        }

        [Description("Objektreferenz der Kommissionen. Erweitern Sie diesen Knoten für weitere Kundenauftragslemente")]
        public List<ubBoBetaufKomm> BetaufKommListe
        {
            // Puts non-frame commissions first and frame-order commissions after them, each part
            // sorted by delivery date. The reordered copy replaces the stored list on every read,
            // so a list reference passed to the setter is no longer the one held after the first
            // read.
            get
            {
                var _List = _BetaufKommListe.FindAll(xF => xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag).OrderBy(x => x.Auftrag.LieferDatum).ToList();
                _List.AddRange(_BetaufKommListe.FindAll(xF => xF.Auftrag.Aufart == ubEnumAufart.RahmenAuftrag).OrderBy(x => x.Auftrag.LieferDatum).ToList());
                _BetaufKommListe = _List;
                return _List;
            }
            set
            {
                _BetaufKommListe = value;
            }
        }
        
        /// <summary>
        /// Earliest delivery date over all commissions with a set date. Returns DateTime.MinValue
        /// when none has one, which callers treat as not set.
        /// </summary>
        [ScriptIgnore]
        public DateTime FruehsterKundenkommissionsTermin
        {
            get
            {
                // A default-constructed DateTime equals DateTime.MinValue, so the empty case
                // matches the MinValue checks used by the callers.
                var earliest = new DateTime();

                if (BetaufKommListe.FindAll(xF => xF.Auftrag.LieferDatum != default(DateTime) && xF.Auftrag.LieferDatum != DateTime.MinValue).Count <= 0) return earliest;

                return BetaufKommListe.FindAll(xF => xF.Auftrag.LieferDatum != default(DateTime) && xF.Auftrag.LieferDatum != DateTime.MinValue).Min(xF => xF.Auftrag.LieferDatum);
        
            }
        }

        /// <summary>
        /// Same as FruehsterKundenkommissionsTermin, but only over commissions that are not frame
        /// orders. Used as the customer date in the APS due-date calculations.
        /// </summary>
        [ScriptIgnore]
        public DateTime FruehsterKundenkommissionsTerminOhneRahmen
        {
            get
            {
                var earliest = new DateTime();

                if (BetaufKommListe.FindAll(xF => xF.Auftrag.LieferDatum != default(DateTime) && xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag).Count <= 0) return earliest;

                return BetaufKommListe.FindAll(xF => xF.Auftrag.LieferDatum != default(DateTime) && xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag).Min(xF => xF.Auftrag.LieferDatum);

            }
        }

        /// <summary>
        /// Same rule, limited to frame-order commissions. It feeds the RahmenKundenLiefertermin APS
        /// rule.
        /// </summary>
        [ScriptIgnore]
        public DateTime FruehsterKundenkommissionsTerminNurRahmen
        {
            get
            {
                var earliest = new DateTime();

                if (BetaufKommListe.FindAll(xF => xF.Auftrag.LieferDatum != default(DateTime) && xF.Auftrag.Aufart == ubEnumAufart.RahmenAuftrag).Count <= 0) return earliest;

                return BetaufKommListe.FindAll(xF => xF.Auftrag.LieferDatum != default(DateTime) && xF.Auftrag.Aufart == ubEnumAufart.RahmenAuftrag).Min(xF => xF.Auftrag.LieferDatum);

            }
        }
        
        [ScriptIgnore]
        public decimal KundenkommissionsGesamtMenge
        {
            get
            {
                // Sums Auftrag.Menge over all commissions, frame orders included. An empty list
                // gives 0.
                return BetaufKommListe.Sum(xF => xF.Auftrag.Menge);
            }
        }

        [ScriptIgnore]
        public decimal KundenkommissionsGesamtMengeOhneRahmen
        {
            get
            {
                return BetaufKommListe.FindAll(xF => xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag).Sum(xF => xF.Auftrag.Menge);
            }
        }

        /// <summary>
        /// Commissions whose stored quantity (Ablager) is still below their remaining quantity.
        /// </summary>
        [ScriptIgnore]
        public List<ubBoBetaufKomm> BetaufKommListeNichtBereitgestellte
        {
            get
            {
                return BetaufKommListe.Where(xF => xF.Auftrag.Ablager < xF.Auftrag.Restmenge).ToList();
            }
        }

        /// <summary>
        /// Key used to filter every shared DataStoreManager list in this class.
        /// </summary>
        [Description("Nummer des Betriebsauftrags"), IdentifierAttribute()]
        public long Betaufnr { get; set; }

        [Description("Objektreferenz der Stückliste. Erweitern Sie diesen Knoten für weitere Elemente")]
        public List<ubBoBetstuli> BetstuliListe
        {
            get
            {
                // A new list on each read, sorted by Posnr. An unloaded store yields an empty
                // list.
                if (DataStoreManager.BetstuliList == null) return new List<ubBoBetstuli>();
                return DataStoreManager.BetstuliList.FindAll(xF => xF.Betaufnr == Betaufnr).OrderBy(xF => xF.Posnr).ToList();
            }
        }

        [Description("Endetermin des Betriebsauftrags")]
        public DateTime EndeDat
        {
            get
            {
                return _EndeDat;
            }
            // The field is updated before the event fires, so handlers already see the new value
            // through the sender. Assigning the same value raises nothing.
            set
            {
                DateTime oldEndeDat = _EndeDat;
                _EndeDat = value;
                if (oldEndeDat != value)
                {
                    BAEndDatumChangedEvent?.Invoke(this, new BAEndDatumChangedEventArgs(oldEndeDat, _EndeDat));
                }
            }
        }

        [KWAttribute()]
        public string EndeKW
        {
            get
            {
                return DatumUmrechnungsManager.getKWFromDateTime(EndeDat);
            }
        }

        [Description("Gedrucktstatus (true / ja = gedruckt, false / nein = ungedruckt)")]
        public bool Gedruckt { get; set; }

        /// <summary>
        /// Comma-separated numbers of all other orders with the same article number. Example:
        /// orders 101 and 102 give "101, 102". Returns an empty string when there are none. The
        /// ArtikelItem of this order and of every listed order is dereferenced.
        /// </summary>
        [ScriptIgnore]
        public string GleicheArtikelBA
        {
            get
            {
                string baliste = string.Empty;
                foreach (ubBoBetauf baItem in DataStoreManager.BetaufList.FindAll(xF => xF.ArtikelItem.Artnr == ArtikelItem.Artnr && xF.Betaufnr != Betaufnr))
                {
                    if (baliste == string.Empty)
                    {
                        baliste = baItem.Betaufnr.ToString();
                        continue;
                    }
                    baliste = string.Format("{0}, {1}", baliste, baItem.Betaufnr);
                }

                return baliste;
            }
        }

        [ScriptIgnore]
        public int GleicheArtikelBAAnz
        {
            get
            {
                // Counts the same orders that GleicheArtikelBA lists.
                return DataStoreManager.BetaufList.Count(xF => xF.ArtikelItem.Artnr == ArtikelItem.Artnr && xF.Betaufnr != Betaufnr);
            }
        }
        
        [Description("Bisherige Gutmenge des Betriebsauftrags (Losgröße - Restmenge (inkl. ggf. Ausschuss))")]
        public double Gutmenge
        {
            get
            {
                // When the first value of firm parameter BDEBUCH13 is 1, scrap is also subtracted.
                // Example: Menge 100, Restmenge 30, Ausschuss 5 gives 65, and 70 otherwise.
                if (FirmParaManager.GetFirmParaWert1("BDEBUCH13") == 1)
                {
                    return (Menge) - (Restmenge + Ausschuss);
                }
                else
                {
                    return (Menge) - (Restmenge);
                }
            }
        }

        [Description("Gesamte planerische Sollzeit des Betriebsauftrags")]
        public TimeSpan GesamteSollzeit
        {
            get
            {
                // Sums Sollstunden over all operations, including those without machine planning.
                // Example: 1.5 and 2.25 hours give 3:45.
                return TimeSpan.FromHours(ArbgangListeKomplett.Sum(xF => xF.Sollstunden));
            }
        }

        [Description("Logische Objektreferenz des Hauptbetriebsauftrags. Erweitern Sie diesen Knoten für weitere Elemente"), ScriptIgnore]
        public ubBoBetauf HauptBAItem
        {
            get
            {
                // Zero means no main order and returns null. A number missing from BetaufList also
                // yields null.
                if (Hautpaufnr != 0)
                {
                    return DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == Hautpaufnr);
                }
                return null;
            }
        }

        [Description("Nummer des zugehörigen Hauptbetriebsauftrags bei Baugruppen")]
        public int Hautpaufnr
        {
            get;
            set;
        }
        
        public int InternerStatus
        {
            get;
            set;
        }

        public string KinderBAListe
        {
            get
            {
                // Loaded once per instance from VfpDataHandler and not serialized. Assigning null
                // forces a reload on the next read.
                return _KinderBAListe ?? (_KinderBAListe = VfpDataHandler.LoadChildBetauf(Betaufnr));
            }
            set { _KinderBAListe = value; }
        }

        [Description("Gibt an, ob Betriebsaufträge im Leitstand über offene Arbeitsgänge verfügt")]
        public bool OffeneArbeitsgaengeImLeitstand
        {
            get
            {
                // True when any machine-planned operation has DbiRefArbgangAddedToGraphic set.
                return ArbgangListe.Exists(xF => xF.DbiRefArbgangAddedToGraphic);
            }
        }

        [ScriptIgnore]
        public ubBoKommissionierungsInfoItem KommissionierungsInfoItem
        {
            get
            {
                // The cached item is reused while the last build is under ten minutes old. After
                // that, a new item is built from this order and the timestamp is reset.
                if (_KommissionierungsInfoItem != null)
                {
                    //wenn länger als 10 Minuten im Hintergrund, dann neu freuern
                    if ((DateTime.Now - _LastLoadKommissionierungsInfoItem).TotalMinutes < 10)
                    {
                        return _KommissionierungsInfoItem;
                    }
                }
                _KommissionierungsInfoItem = new ubBoKommissionierungsInfoItem(this);
                _LastLoadKommissionierungsInfoItem = DateTime.Now;
                return _KommissionierungsInfoItem;
            }
            set
            {
                // The setter does not touch the timestamp. An assigned item survives only until
                // ten minutes after the last build, then the getter replaces it.
                _KommissionierungsInfoItem = value;
            }
        }

        public ubBoKostst KoststItem
        {
            get;
            set;
        }

        public ubBoKdst KundeKommission
        {
            get;
            set;
        }

        public ubBoLiefst Lieferant
        {
            get;
            set;
        }

        [Description("Menge / Losgröße des Betriebsauftrags")]
        public double Menge
        {
            get;
            set;
        }

        [ScriptIgnore]
        public List<ubBoBestpo> OffeneMaterialBestellungen
        {
            // For each BOM line, collects every purchase position in the store with the same
            // article, sorted by delivery date. If two BOM lines share an article, its positions
            // are added once per line.
            get
            {
                var offeneMaterialBestellungsListe = new List<ubBoBestpo>();
                foreach (ubBoBetstuli stuliItem in BetstuliListe)
                {
                    // Suche nach Artikelbestellungen in Bestpolist

                    foreach (ubBoBestpo bestpo in DataStoreManager.BestpoList.FindAll(xF => xF.ArtikelItem.Artnr == stuliItem.ArtikelItem.Artnr).OrderBy(xF => xF.LieferDatum).ToList())
                    {
                        // This writes IstBAZugeordnet onto the shared position objects. The flag
                        // therefore reflects whichever order read this property last. It is true
                        // when the position names this order directly or an assignment links them.
                        bestpo.IstBAZugeordnet = bestpo.Betaufnr == Betaufnr ||
                                                 DataStoreManager.BestpoBAKommissionen.FirstOrDefault(xF =>
                                                     xF.BetaufItem.Betaufnr == Betaufnr &&
                                                     xF.BestpoItem.Bestnr == bestpo.Bestnr &&
                                                     xF.BestpoItem.Bestposnr == bestpo.Bestposnr) != null;

                        offeneMaterialBestellungsListe.Add(bestpo);
                    }
                }
                return offeneMaterialBestellungsListe;
            }
        }

        [ScriptIgnore]
        public List<ubBoBestpo> OffeneZugeordneteMaterialBestellungen
        {
            get
            {
                // Only positions explicitly assigned to this order through BestpoBAKommissionen,
                // sorted by delivery date.
                var offeneMaterialBestellungsListe = new List<ubBoBestpo>();
                foreach (ubBoBABestkomm baBestKommItem in DataStoreManager.BestpoBAKommissionen.FindAll(xF => xF.BetaufItem.Betaufnr == Betaufnr))
                {
                    offeneMaterialBestellungsListe.Add(baBestKommItem.BestpoItem);
                }
                return offeneMaterialBestellungsListe.OrderBy(xF => xF.LieferDatum).ToList();
            }
        }

        [ScriptIgnore]
        public int DifferenztageBetriebsauftragstartMaterialLiefertermin
        {
            // Chooses one purchase position in three stages: first the first one assigned to this
            // order, then the first non-frame one, then the first overall. A stage is used only if
            // its delivery date is set, and the last stage also skips year 2099. The result is
            // StartDat minus that date in whole days. Example: start on day 20 and delivery on day
            // 15 give 5. Each access rebuilds OffeneMaterialBestellungen.
            get
            {
                if (OffeneMaterialBestellungen.Count == 0) return 0;
                ubBoBestpo bestpoItem;
                bestpoItem = OffeneMaterialBestellungen.FirstOrDefault(xF => xF.IstBAZugeordnet);
                if (bestpoItem != null)
                {
                    if (bestpoItem.LieferDatum != default(DateTime))
                    {
                        return (StartDat - bestpoItem.LieferDatum).Days;
                    }
                }

                bestpoItem = OffeneMaterialBestellungen.FirstOrDefault(xF => xF.Bestart != ubEnumBestart.Rahmen);
                if (bestpoItem != null)
                {
                    if (bestpoItem.LieferDatum != default(DateTime))
                    {
                        return (StartDat - bestpoItem.LieferDatum).Days;
                    }
                }

                bestpoItem = OffeneMaterialBestellungen.First();
                if (bestpoItem != null)
                {
                    if (bestpoItem.LieferDatum != default(DateTime))
                    {
                        if (bestpoItem.LieferDatum.Year != 2099)
                        {
                            return (StartDat - bestpoItem.LieferDatum).Days;
                        }
                    }
                }

                return 0;
            }
        }

        [Description("Nummer des direkt übergeordneten Betriebsauftrags. 0 = kein direkt übergeordneter Betriebsauftrag vorhanden")]
        public long Parentauf
        {
            get
            {
                return _Parentauf;
            }
            set
            {
                // During loading or a full refresh the value is stored without side effects.
                // Afterwards, clearing a previously positive parent to 0 drops the connected
                // structure, so it is rebuilt on the next read.
                if ((SettingsBusinessLayer.LoadFinished) && (!SettingsBusinessLayer.InRefreshAll))
                {
                    if (_Parentauf > 0)
                    {
                        if (value == 0)
                        {
                            StrukturItemConnected = null;
                        }
                    }
                }

                _Parentauf = value;
            }
        }

        public string ProdText
        {
            get;
            set;
        }

        public bool ProduktionBegonnen
        {
            get { 
                // True once any machine-planned operation reports istIstArbgang.
                return (ArbgangListe.FirstOrDefault(xF => xF.istIstArbgang())) != null; 
            }
        }

        [Description("Restmenge des Betriebsauftrags")]
        public double Restmenge
        {
            get;
            set;
        }

        public int Priozone
        {
            get
            {
                // A stored 0 is replaced by 9999 on the first read and kept, so 0 is never
                // returned.
                if (_Priozone == 0) _Priozone = 9999;
                return _Priozone;
            }
            set
            {
                _Priozone = value;
            }
        }

        public bool SachkontoMachbar
        {
            get
            {
                // Producible unless a stock-managed BOM article other than the order's own article
                // fails a check. An empty BOM returns true.
                lock (BetstuliListe)
                {
                    foreach (var betstuliItem in BetstuliListe)
                    {
                        if (betstuliItem.ArtikelItem.Artnr != ArtikelItem.Artnr)
                        {
                            if (betstuliItem.ArtikelItem.Lagerpflicht)
                            {

                                // Der Artikel des Betriebsauftrages wird ebenfalls für eine untergeordnete Baugruppe benötigt
                                // Kann Baugruppe bei nicht bereitgestellten Verbrauchsartikeln produziert werden?
                                // Notwendig für Produktion unter Vorbehalt.
                                if (betstuliItem.BetaufItem.StrukturItem.ParentBetaufs.FirstOrDefault(xF => xF.ArtikelItem.Artnr == betstuliItem.ArtikelItem.Artnr) != null)
                                {
                                    // Returns at the first failing BOM line, so later lines are
                                    // not checked.
                                    return false;
                                }

                                // Looks for the stock account demand entry (Abgang) whose document
                                // number is this order. No such entry counts as not producible.
                                var sachkontoItem = betstuliItem.ArtikelItem.Sachkonto.SachkontoListe.FirstOrDefault(xF => xF.KontoArt == SachkontoArt.Abgang && xF.Belegnummer == Betaufnr);
                                if (sachkontoItem == null)
                                {
                                    return false;
                                }
                                // A non-negative balance passes even if the provided quantity is
                                // below the required quantity.
                                if (sachkontoItem.Saldo < 0)
                                {
                                    if (sachkontoItem.Menge > sachkontoItem.Bereitgestellt)
                                    {
                                        return false;
                                    }

                                }
                            }
                        }
                    }
                }

                return true;
            }
        }

        public ubBoArbeitsgang SplittArbgangItem
        {
            get
            {
                // The highest-Arbposnr operation among all operations with Ksplittme above 0, or
                // null when none has one.
                return ArbgangListeKomplett.OrderByDescending(xF => xF.Arbposnr).FirstOrDefault(xF => xF.Ksplittme > 0);
            }
        }

        [Description("Spätester LT einer zugeordneten Material-Bestellung")]
        public DateTime SpaetesterMaterialBestellLiefertermin
        {
            get
            {
                // Taken over all purchase positions for the BOM articles, including frame orders.
                // Returns DateTime.MinValue when there are no positions.
                if (OffeneMaterialBestellungen.Any())
                {
                    return OffeneMaterialBestellungen.Max(xF => xF.LieferDatum);
                }
                return DateTime.MinValue;
            }
        }

        [Description("Starttermin des Betriebsauftrags")]
        public DateTime StartDat
        {
            get
            {
                return _StartDat;
            }
            set
            {
                DateTime oldStartDat = _StartDat;
                _StartDat = value;
                if (oldStartDat != value)
                {
                    BAStartDatumChangedEvent?.Invoke(this, new BAStartDatumChangedEventArgs(oldStartDat, _StartDat));
                }
            }
        }

        [KWAttribute()]
        public string StartKW
        {
            get
            {
                return DatumUmrechnungsManager.getKWFromDateTime(StartDat);
            }
        }

        [Description("Lagerstatus (true / ja = umgebucht, false / nein = nicht umgebucht)")]
        public bool Status_LG { get; set; }

        [ScriptIgnore]
        public ubBoStrukturBA StrukturItem
        {
            get
            {
                if (_StrukturItem != null)
                {
                    return _StrukturItem;
                }

                // The resolver receives this order and fills its StrukturItem, which is cached
                // until the setter replaces it.
                StuecklistenAufloesungBA strukturElement = new StuecklistenAufloesungBA();
                strukturElement.AufloesungStart(this);
                _StrukturItem = strukturElement.StrukturItem;
                return _StrukturItem;
            }
            set
            {
                _StrukturItem = value;
            }
        }

        [ScriptIgnore]
        public ubBoStrukturBA StrukturItemConnected
        {
            get
            {
                if (_StrukturItemConnected != null)
                {
                    return _StrukturItemConnected;
                }

                StuecklistenAufloesungBAConnected strukturElement = new StuecklistenAufloesungBAConnected();
                strukturElement.AufloesungStart(this);
                _StrukturItemConnected = strukturElement.StrukturItem;
                // Levels are numbered from the topmost parent of the connected tree. Reading that
                // parent's StrukturItemConnected may first build that order's own connected tree.
                _StrukturItemConnected.HighestParentBetauf.StrukturItemConnected.Stufe = 0;
                // SetStufe2Childs is then applied downward from that topmost parent, starting at
                // level 0.
                StuecklistenAufloesungBAConnected.SetStufe2Childs(_StrukturItemConnected.HighestParentBetauf.StrukturItemConnected, 0);
                return _StrukturItemConnected;
            }
            set
            {
                _StrukturItemConnected = value;
            }
        }

        public void ReleaseStrukturItemConnected()
        {
            // Only clears the cache. The next read of StrukturItemConnected rebuilds the tree.
            _StrukturItemConnected = null;
        }

        public bool Simulativ { get; set; }
        public string Unszeich { get; set; }
        public int VaterBANr { get; set; }

        [ScriptIgnore]
        public bool WareneingangGebucht
        {
            get
            {
                if (_LastLoadWareneingangGebucht != DateTime.MinValue)
                {
                    //wenn länger als 10 Minuten im Hintergrund, dann neu freuern
                    if ((DateTime.Now - _LastLoadWareneingangGebucht).TotalMinutes < 10)
                    {
                        return _WareneingangGebucht;
                    }
                }
                // The VFP path looks up by Betaufnr and the .NET path by ID. Either result is
                // reused for ten minutes.
                _WareneingangGebucht = SettingsHelper.MainSetting.MajestyVFPAktiv ? VfpDataHandler.Wareneinganggebucht(Betaufnr) : MajestyDotNetDataHandler.Wareneinganggebucht(ID);
                _LastLoadWareneingangGebucht = DateTime.Now;
                return _WareneingangGebucht;
            }
        }
        public int WBSDruckstatus { get; set; }
        public bool WBSGedruckt { get; set; }
        public DateTime Wunschtermin
        {
            get
            {
                // Derives the date from ZugesagteKW only while the field is unset and the week
                // text is neither empty nor "00/0000". The result is stored, so this runs only
                // once.
                if (_Wunschtermin == DateTime.MinValue)
                {
                    if (!String.IsNullOrEmpty(ZugesagteKW))
                    {
                        if (ZugesagteKW != "00/0000")
                        {
                            _Wunschtermin = DatumUmrechnungsManager.getDateTimeFromKW(false, ZugesagteKW, false);
                        }
                    }
                }
                // With LeereWunschterminAusgabeAlsMaxValue on, an unset date or one in year 9999
                // is stored as DateTime.MaxValue.
                if ((_Wunschtermin == DateTime.MinValue) || (_Wunschtermin.Year == 9999))
                {
                    if (SettingsHelper.ExtSetting.LeereWunschterminAusgabeAlsMaxValue)
                        _Wunschtermin = DateTime.MaxValue;
                }

                //bei Baugruppe prüfen, ob es übergeordnete BA Wunschtermine gibt. 
                if (SettingsHelper.ExtSetting.WunschterminAusStrukturParentVerwenden)
                {
                    // The parent override runs on every read and overwrites the stored field. The
                    // earliest set StartDat among the connected parents wins. Example: parents
                    // start on D+3, unset and D+1, which gives D+1. Parents all without a start
                    // date leave the field unchanged.
                    if (StrukturItemConnected.ParentBetaufs.Any())
                    {
                        DateTime wtTemp = DateTime.MinValue;
                        foreach (var ba in StrukturItemConnected.ParentBetaufs)
                        {
                            if (wtTemp == DateTime.MinValue)
                            {
                                wtTemp = ba.StartDat;
                                continue;
                            }
                            if (ba.StartDat != DateTime.MinValue)
                            {
                                if (ba.StartDat < wtTemp)
                                    wtTemp = ba.StartDat;
                            }
                        }

                        if (wtTemp != DateTime.MinValue)
                        {
                            _Wunschtermin = wtTemp;
                        }
                    }
                }
                return _Wunschtermin;
            }
            set
            {
                _Wunschtermin = value;
            }
        }

        public string WunschterminAusgabe
        {
            get
            {
                // Reads the field directly, so values derived in the Wunschtermin getter only show
                // after that getter has run once.
                if (_Wunschtermin != DateTime.MinValue)
                {
                    return _Wunschtermin.ToShortDateString();
                }
                return string.Empty;
            }
            set
            {
                // Empty input is turned into the short-date text of DateTime.MinValue and parsed
                // like any other input. Text that does not parse leaves the date unchanged.
                if (String.IsNullOrEmpty(value)) value = DateTime.MinValue.ToShortDateString();
                DateTime value2;
                if (DateTime.TryParse(value, out value2))
                {
                    Wunschtermin = value2;
                }
            }
        }

        public string WunschterminVerzug
        {
            get
            {
                // Whole days by which the end date passes the desired date, rounded with
                // Math.Round's default midpoint handling. Example: end at D+3 12:00 and desired D
                // 23:00 give 2.54, so "3". Returns an empty string when either date is unset.
                if ((Wunschtermin != DateTime.MinValue) &&
                    (EndeDat != DateTime.MinValue))
                {
                    return Math.Round((EndeDat - Wunschtermin).TotalDays).ToString();
                }
                else return "";
            }


        }
				
        public string Zeichindex { get; set; }
        public string Zeichnr { get; set; }

        [KWAttribute()]
        public string ZugesagteKW
        {
            get;
            set;
        }

        /// <summary>
        /// Returns true when the unfinished operations ordered by StartTermin do not follow the
        /// Arbposnr order. Example: operation 10 starting after operation 20 gives true. Both lists
        /// come from the same filter, so they have equal length.
        /// </summary>
        public bool CheckAGKonsistenz()
        {
            var result = false;

            List<ubBoArbeitsgang> agGraph = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.BetaufItem.Betaufnr == Betaufnr && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin).ToList();
            List<ubBoArbeitsgang> agDb   = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.BetaufItem.Betaufnr == Betaufnr && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.Arbposnr).ToList();

            for (int i = 0; i < agDb.Count; i++)
            {
                if (agGraph[i].Arbposnr != agDb[i].Arbposnr)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks consecutive unfinished machine-planned operations by Arbposnr. A pair is reported
        /// when the first one ends more than xToleranzMinutes after the next one starts. Example:
        /// end 10:30, next start 10:00 and tolerance 15 give 30 &gt; 15, so both are added. An
        /// operation can appear twice when it belongs to two reported pairs.
        /// </summary>
        public List<ubBoArbeitsgang> GetAgInkonsistenz(int xToleranzMinutes)
        {
            List<ubBoArbeitsgang> returnValue = new List<ubBoArbeitsgang>();
            List<ubBoArbeitsgang> agGraph = ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.Arbposnr).ToList();

            for (int i = 0; i < agGraph.Count; i++)
            {
                // The last operation has no successor to compare against.
                if (i == agGraph.Count - 1) break;

                // An operation whose cost center appears in KonflKoststAuslassen is not checked
                // against its successor.
                if (SettingsHelper.ExtSetting.KonflKoststAuslassen.IndexOf(agGraph[i].KoststItem.KoststID) > -1) continue;

                var differentTimeNextNetAg = agGraph[i].EndeTermin - agGraph[i + 1].StartTermin;
                if (differentTimeNextNetAg.TotalMinutes > 0)
                {
                    if (differentTimeNextNetAg.TotalMinutes > xToleranzMinutes)
                    {
                        returnValue.Add(agGraph[i]);
                        returnValue.Add(agGraph[i + 1]);
                    }
                }
            }

            return returnValue;
        }

        public ubApsInformationItem ApsInformationItem
        {
            get
            {
                // Created empty on first read, so callers never get null unless the setter assigns
                // null.
                if (_ApsInformationItem == null)
                {
                    _ApsInformationItem = new ubApsInformationItem();
                }
                return _ApsInformationItem;
            }
            set => _ApsInformationItem = value;
        }

        public List<ubBoBetauf> ZugeordneteChildBetriebsauftraege
        {
            get
            {
                // Lazily created empty list. Assigning null resets it to a new empty list on the
                // next read.
                return _ZugeordneteChildBetriebsauftraege ?? (_ZugeordneteChildBetriebsauftraege = new List<ubBoBetauf>());
            }
            set => _ZugeordneteChildBetriebsauftraege = value;
        }

        public List<ubBoBetauf> ZugeordneteParentBetriebsauftraege
        {
            get
            {
                return _ZugeordneteParentBetriebsauftraege ?? (_ZugeordneteParentBetriebsauftraege = new List<ubBoBetauf>());
            }
            set => _ZugeordneteParentBetriebsauftraege = value;
        }

        public int Sammelbetriebsauftragsnummer { get; set; }

        public override string ToString()
        {
            // Example: order 123 with article A1 gives "123 | Artikel A1". Without ArtikelItem,
            // the article part is empty.
            return $"{Betaufnr} | Artikel {ArtikelItem?.Artnr}";
        }
    }
}
