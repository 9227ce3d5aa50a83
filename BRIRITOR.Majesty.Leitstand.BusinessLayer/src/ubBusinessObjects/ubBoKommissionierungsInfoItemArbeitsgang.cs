/*
 * Computes scheduling dates for one referenced work step by running TerminierungsManagerLeitstand
 * on clones of ubBoArbeitsgang objects. Each clone gets a fresh ID and dbiRefArbgang, and its
 * date-changed handler is removed. KommissionierteMengeTerminiert schedules only the non-Rahmen
 * order quantity forward, and KommissionierungsProzentwert turns that span into a share of the
 * step's full duration. The four Spaetester getters chain backward scheduling through the
 * unfinished steps of the top-level Betauf, from the last Arbposnr to the first, and recurse into
 * child Betaufs through SpaetesterStartterminUnterBa when the reference step is not reached.
 * Results are cached in private fields, where DateTime.MinValue means not yet computed.
 */
using System;
using System.Linq;
using System.Web.Script.Serialization;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoKommissionierungsInfoItemArbeitsgang : ubBoBase
    {
        /// <summary>
        /// The work step every getter reads from. Only the two Kommissionierung getters check it
        /// for null.
        /// </summary>
        private readonly ubBoArbeitsgang _RefArbeitsgang;
        /// <summary>
        /// Cache for SpaetesterStarttermin. A result of MinValue is never kept, so an empty result
        /// is recomputed on every call.
        /// </summary>
        private DateTime _SpaetesterStarttermin;
        private DateTime _SpaetesterStartterminPrio2;
        private DateTime _SpaetesterStartterminPrio3;
        /// <summary>
        /// Cache for SpaetesterStartterminWunschtermin. It is valid only while
        /// _SpaetesterBAStartWunschterminDate still equals the Betauf's current Wunschtermin.
        /// </summary>
        private DateTime _SpaetesterBAStartWunschtermin;
        private DateTime _SpaetesterBAStartWunschterminDate;
        /// <summary>
        /// Holds the StartTermin and latest start that the cached day difference in Item3 was
        /// computed from, so the cache is dropped when either one moves.
        /// </summary>
        private Tuple<DateTime, DateTime, int> _SpaetesterStartterminZeitverzug;
        /// <summary>
        /// Only stores the reference. All dates are computed lazily by the getters.
        /// </summary>
        public ubBoKommissionierungsInfoItemArbeitsgang(ubBoArbeitsgang xRefArbeitsgang)
        {
            _RefArbeitsgang = xRefArbeitsgang;
        }

        /// <summary>
        /// Gets the MengenAnteil (in %) der tatsächlich zu diesem Kommissionierungszeitpunkt kommissionierten Menge
        /// </summary>
        [ScriptIgnore]
        public int KommissionierungsProzentwert
        {
            get
            {
                if (_RefArbeitsgang == null)
                    return 0;
                // Any exception while scheduling or reading the Betauf data yields 0 rather than
                // propagating.
                try
                {
                    // Adds up Menge of all orders in BetaufKommListe except Rahmen orders. This is
                    // the quantity treated as actually commissioned.
                    var wesentlicheMenge = _RefArbeitsgang.BetaufItem.BetaufKommListe.FindAll(xF => xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag).Sum(xF => xF.Auftrag.Menge);

                    // Returns 0 in three cases: there is nothing to commission, the step's
                    // Restmenge does not exceed that quantity, or the step has zero duration. The
                    // last check keeps the division below from dividing by zero seconds.
                    if (wesentlicheMenge == 0 || _RefArbeitsgang.Restmenge <= (double) wesentlicheMenge || _RefArbeitsgang.EndeTermin == _RefArbeitsgang.StartTermin)
                        return 0;

                    var termine = KommissionierteMengeTerminiert;

                    // MinValue here means the forward pass in KommissionierteMengeTerminiert
                    // threw, so no share can be computed.
                    if (termine.Item1 == DateTime.MinValue || termine.Item2 == DateTime.MinValue)
                        return 0;

                    // Divides the scheduled span for the partial quantity by the step's full span.
                    // Example: the step runs 08:00–18:00 (36000 s) and the partial quantity is
                    // scheduled 08:00–12:30 (16200 s). That gives 100/36000*16200 = 45.
                    var prozentwert = Math.Round((100 / (_RefArbeitsgang.EndeTermin - _RefArbeitsgang.StartTermin).TotalSeconds) * (termine.Item2 - termine.Item1).TotalSeconds, 0);

                    return (int)prozentwert;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

        [ScriptIgnore]
        public Tuple<DateTime, DateTime> KommissionierteMengeTerminiert
        {
            get
            {
                // Both dates stay MinValue when there is no reference step or when scheduling
                // throws before the read-back below.
                DateTime xStart = DateTime.MinValue;
                DateTime xEnde = DateTime.MinValue;

                if (_RefArbeitsgang == null)
                {
                    return new Tuple<DateTime, DateTime>(xStart, xEnde) {};
                }
                

                try
                {
                    // Same non-Rahmen quantity as in KommissionierungsProzentwert, so both getters
                    // agree on what is scheduled.
                    var wesentlicheMenge = _RefArbeitsgang.BetaufItem.BetaufKommListe.FindAll(xF => xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag).Sum(xF => xF.Auftrag.Menge);

                    // Scheduling runs on a clone with a new identity and its date-changed handler
                    // removed, so the dates computed here are read from the copy.
                    var arbgangKopie = (ubBoArbeitsgang)_RefArbeitsgang.Clone();
                    arbgangKopie.ID = Guid.NewGuid();
                    arbgangKopie.RemoveDatumChangedEventHandler();
                    arbgangKopie.dbiRefArbgang = Guid.NewGuid();
                    arbgangKopie.DbiRefArbgangAddedToGraphic = false;
                    // The clone's Restmenge is replaced by the commissioned quantity, so the
                    // forward pass covers only that part of the step.
                    arbgangKopie.Restmenge = (double)wesentlicheMenge;

                    // Zero quantity gives a zero-length span at the clone's start without invoking
                    // the scheduler.
                    if (wesentlicheMenge == 0)
                    {
                        return new Tuple<DateTime, DateTime>(arbgangKopie.StartTermin, arbgangKopie.StartTermin);
                    }
                    // Forward scheduling without Anschluss places the clone from its current start
                    // onward.
                    var terminierung = new TerminierungsManagerLeitstand(arbgangKopie)
                    {
                        TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
                        AnschlussVariante = {Anschluss = false}
                    };
                    terminierung.StartTerminierung(false, false, (double)wesentlicheMenge);

                    // StartTermin and EndeTermin are read back from the clone after scheduling has
                    // set them.
                    xStart = arbgangKopie.StartTermin;
                    xEnde = arbgangKopie.EndeTermin;
                }
                catch (Exception)
                {
                }
                // Exceptions are swallowed, so callers must treat a MinValue in either item as a
                // failed run.
                return new Tuple<DateTime, DateTime>(xStart, xEnde) { };


            }
        }

        /// <summary>
        /// Gets the spätester möglicher Starttermin mie den Rahmenauftrag betrachen
        /// </summary>
        [ScriptIgnore]
        public DateTime SpaetesterStarttermin
        {
            get
            {
                // A non-MinValue field is a previous result and is returned without rescheduling.
                if (_SpaetesterStarttermin != DateTime.MinValue)
                {
                    return _SpaetesterStarttermin;
                }

                var xSpaetesterStarttermin = new DateTime();

                // The deadline is FruehsterKundenkommissionsTerminOhneRahmen, falling back to
                // Wunschtermin. With neither set the getter returns MinValue without caching.
                var xTermin = _RefArbeitsgang.BetaufItem.FruehsterKundenkommissionsTerminOhneRahmen;

                if (xTermin == DateTime.MinValue)
                {
                    xTermin = _RefArbeitsgang.BetaufItem.Wunschtermin;
                }

                if (xTermin == DateTime.MinValue)
                {
                    return DateTime.MinValue;
                }

                var xBetaufItem = _RefArbeitsgang.BetaufItem;

                // If the Betauf sits under a different top-level parent (compared by Betaufnr),
                // the backward chain starts from that parent's steps, so child steps are reached
                // only through the recursion further down.
                if (_RefArbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf != null && _RefArbeitsgang.BetaufItem.Betaufnr != _RefArbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf.Betaufnr)
                {
                    xBetaufItem = _RefArbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf;
                }

                // Unfinished steps are processed from the highest Arbposnr down, so each step's
                // computed start becomes the deadline for the step before it.
                foreach (var xArbgang in xBetaufItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.Arbposnr))
                {


                    try
                    {
                        var xArbgangKopie = (ubBoArbeitsgang)xArbgang.Clone();
                        xArbgangKopie.ID = Guid.NewGuid();
                        xArbgangKopie.RemoveDatumChangedEventHandler();
                        xArbgangKopie.dbiRefArbgang = Guid.NewGuid();
                        xArbgangKopie.DbiRefArbgangAddedToGraphic = false;

                        // The clone must end before the deadline by its Liegezeit. Example:
                        // deadline 10th 12:00 with Liegezeit 2 h gives end 10:00.
                        xArbgangKopie.EndeTermin = xTermin.AddTicks(xArbgangKopie.Liegezeit.Ticks * -1);

                        var xTerminierung = new TerminierungsManagerLeitstand(xArbgangKopie)
                        {
                            TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts,
                            AnschlussVariante = { Anschluss = false }
                        };
                        // Backward scheduling from that end fixes the clone's StartTermin.
                        xTerminierung.StartTerminierung();

                        // The next step in the chain ends against this start. Wartezeit is
                        // subtracted only for the reported latest start. Example: start 9th 14:00
                        // with Wartezeit 4 h reports 9th 10:00, while the predecessor is still
                        // chained against 14:00.
                        xTermin = xArbgangKopie.StartTermin;
                        xSpaetesterStarttermin = xArbgangKopie.StartTermin.AddTicks(xArbgangKopie.Wartezeit.Ticks * -1);

                        // Steps before the reference step only advance the chain. Their results
                        // are not kept.
                        if (xArbgang.ID != _RefArbeitsgang.ID)
                        {
                            continue;
                        }

                        _SpaetesterStarttermin = xSpaetesterStarttermin;

                        break;
                    }
                    catch (Exception)
                    {
                    }
                }

                if (_SpaetesterStarttermin != DateTime.MinValue)
                {
                    return _SpaetesterStarttermin;
                }

                // When the reference step is not among the top-level steps, each child Betauf is
                // searched in turn. Each search uses the last computed latest start as its
                // deadline, and the first non-MinValue hit is cached and returned. That hit is a
                // StartTermin without Wartezeit subtracted.
                foreach (var xBetaufItemChild in xBetaufItem.StrukturItemConnected.ChildrenBetaufs)
                {
                    var xStart = SpaetesterStartterminUnterBa(xBetaufItemChild, xSpaetesterStarttermin);

                    if (xStart == DateTime.MinValue)
                        continue;

                    _SpaetesterStarttermin = xStart;

                    return xStart;
                }

                return DateTime.MinValue;
            }
        }
        /// <summary>
        /// Gets die Zeitabweichung von gegebenem Starttermin und spätestem möglichen zu verplanenden Starttermin.
        /// </summary>
        [ScriptIgnore]
        public int SpaetesterStartterminZeitverzugStarttermin
        {
            get
            {
                // This reads SpaetesterStarttermin, which is itself cached, and reuses the stored
                // day count only when neither date has changed.
                if (_SpaetesterStartterminZeitverzug != null && _SpaetesterStartterminZeitverzug.Item1 == _RefArbeitsgang.StartTermin && _SpaetesterStartterminZeitverzug.Item2 == SpaetesterStarttermin)
                    return _SpaetesterStartterminZeitverzug.Item3;

                var xSpaetesterStarttermin = SpaetesterStarttermin;

                // Returns 0 without caching when there is no latest start or when both dates fall
                // on the same calendar day.
                if (xSpaetesterStarttermin == DateTime.MinValue || xSpaetesterStarttermin.Date == _RefArbeitsgang.StartTermin.Date)
                    return 0;

                // Negative means the step starts earlier than its latest start, and positive means
                // it starts later.
                var xZeitverzug = 0;

                if (_RefArbeitsgang.StartTermin < xSpaetesterStarttermin)
                {
                    // Counts working days between the two dates. A day counts when the cost
                    // center's calendar has a position starting that day with capacity above 0.
                    // Example: StartTermin Monday, latest start Thursday, and Tuesday to Thursday
                    // yielded with capacity gives -3.
                    foreach (var day in DateTimeHelper.EachDay(_RefArbeitsgang.StartTermin, xSpaetesterStarttermin))
                    {
                        // The step's own start day is never counted, in either direction.
                        if (_RefArbeitsgang.StartTermin.Date == day.Date)
                            continue;

                        var xKalPosItem = _RefArbeitsgang.KoststItem.KalenderItem.KalenderPos.FirstOrDefault(xF => xF.Beginn.Date == day.Date && xF.Kapazitaet > 0);

                        if (xKalPosItem == null)
                            continue;

                        xZeitverzug--;
                    }
                }
                else
                {
                    // Same count in the other direction, which increments the difference instead.
                    foreach (var day in DateTimeHelper.EachDay(xSpaetesterStarttermin, _RefArbeitsgang.StartTermin))
                    {
                        if (_RefArbeitsgang.StartTermin.Date == day.Date)
                            continue;

                        var xKalPosItem = _RefArbeitsgang.KoststItem.KalenderItem.KalenderPos.FirstOrDefault(xF => xF.Beginn.Date == day.Date && xF.Kapazitaet > 0);

                        if (xKalPosItem == null)
                            continue;

                        xZeitverzug++;
                    }
                }

                // Caches the result together with both dates it was computed from.
                _SpaetesterStartterminZeitverzug = new Tuple<DateTime, DateTime, int>(_RefArbeitsgang.StartTermin, xSpaetesterStarttermin, xZeitverzug);

                return xZeitverzug;
            }
        }

        [ScriptIgnore]
        public DateTime SpaetesterStartterminPrio2
        {
            get
            {
                if (_SpaetesterStartterminPrio2 != DateTime.MinValue)
                {
                    return _SpaetesterStartterminPrio2;
                }

                var xSpaetesterStarttermin = new DateTime();

                // Same backward chain as SpaetesterStarttermin, but the deadline order is
                // reversed: Wunschtermin first, then FruehsterKundenkommissionsTerminOhneRahmen.
                var xTermin = _RefArbeitsgang.BetaufItem.Wunschtermin;

                if (xTermin == DateTime.MinValue)
                {
                    xTermin = _RefArbeitsgang.BetaufItem.FruehsterKundenkommissionsTerminOhneRahmen;
                }

                if (xTermin == DateTime.MinValue)
                {
                    return DateTime.MinValue;
                }

                var xBetaufItem = _RefArbeitsgang.BetaufItem;

                if (_RefArbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf != null && _RefArbeitsgang.BetaufItem.Betaufnr != _RefArbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf.Betaufnr)
                {
                    xBetaufItem = _RefArbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf;
                }

                foreach (var xArbgang in xBetaufItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.Arbposnr))
                {


                    try
                    {
                        var xArbgangKopie = (ubBoArbeitsgang)xArbgang.Clone();
                        xArbgangKopie.ID = Guid.NewGuid();
                        xArbgangKopie.RemoveDatumChangedEventHandler();
                        xArbgangKopie.dbiRefArbgang = Guid.NewGuid();
                        xArbgangKopie.DbiRefArbgangAddedToGraphic = false;

                        xArbgangKopie.EndeTermin = xTermin.AddTicks(xArbgangKopie.Liegezeit.Ticks * -1);

                        var xTerminierung = new TerminierungsManagerLeitstand(xArbgangKopie)
                        {
                            TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts,
                            AnschlussVariante = { Anschluss = false }
                        };
                        xTerminierung.StartTerminierung();

                        xTermin = xArbgangKopie.StartTermin;
                        xSpaetesterStarttermin = xArbgangKopie.StartTermin.AddTicks(xArbgangKopie.Wartezeit.Ticks * -1);

                        if (xArbgang.ID != _RefArbeitsgang.ID)
                        {
                            continue;
                        }

                        _SpaetesterStartterminPrio2 = xSpaetesterStarttermin;

                        break;
                    }
                    catch (Exception)
                    {
                    }
                }

                // The reference step was reached in the top-level chain. Before returning, an
                // optional shipping lead time is taken off.
                if (_SpaetesterStartterminPrio2 != DateTime.MinValue)
                {
                    string xOptValue;
                    int xVersandvorlaufInT;

                    // The lead time applies only when MajestyDotNetAktiv is set and the firm
                    // parameter parses to a positive integer. Example: latest start on the 20th
                    // with value 3 gives the 17th.
                    if (SettingsHelper.MainSetting.MajestyDotNetAktiv && DataStoreManager.FirmParaDict.TryGetValue("DISPOSITION_VERSANDVORLAUFINT", out xOptValue) && int.TryParse(xOptValue, out xVersandvorlaufInT) && xVersandvorlaufInT > 0)
                    {
                        // The shifted value is written into the cache, so later calls return it
                        // without shifting again.
                        _SpaetesterStartterminPrio2 = _SpaetesterStartterminPrio2.AddDays(xVersandvorlaufInT * -1);

                        string xOptValue2;
                        bool xSamSonKeineLieferdatum;

                        // When SAM_SON_KEINLIEFERDATUM parses as true, the shifted date is passed
                        // through WochenendTageBeiSubtraktionBeruecksichtigen.
                        if (DataStoreManager.FirmParaDict.TryGetValue("SAM_SON_KEINLIEFERDATUM", out xOptValue2) && bool.TryParse(xOptValue2, out xSamSonKeineLieferdatum) && xSamSonKeineLieferdatum)
                        {
                            _SpaetesterStartterminPrio2 = DateTimeHelper.WochenendTageBeiSubtraktionBeruecksichtigen(_SpaetesterStartterminPrio2);
                        }
                    }

                    return _SpaetesterStartterminPrio2;
                }

                // Child fallback works as in SpaetesterStarttermin. The cache is first set to the
                // unshifted hit and then overwritten with the adjusted value below.
                foreach (var xBetaufItemChild in xBetaufItem.StrukturItemConnected.ChildrenBetaufs)
                {
                    var xStart = SpaetesterStartterminUnterBa(xBetaufItemChild, xSpaetesterStarttermin);

                    if (xStart == DateTime.MinValue)
                        continue;

                    _SpaetesterStartterminPrio2 = xStart;

                    string xOptValue;
                    int xVersandvorlaufInT;

                    // Same lead-time and weekend adjustment as above, applied to the child result.
                    if (SettingsHelper.MainSetting.MajestyDotNetAktiv && DataStoreManager.FirmParaDict.TryGetValue("Disposition_VersandvorlaufInT", out xOptValue) && int.TryParse(xOptValue, out xVersandvorlaufInT) && xVersandvorlaufInT > 0)
                    {
                        xStart = xStart.AddDays(xVersandvorlaufInT * -1);

                        string xOptValue2;
                        bool xSamSonKeineLieferdatum;

                        if (DataStoreManager.FirmParaDict.TryGetValue("SAM_SON_KEINLIEFERDATUM", out xOptValue2) && bool.TryParse(xOptValue2, out xSamSonKeineLieferdatum) && xSamSonKeineLieferdatum)
                        {
                            xStart = DateTimeHelper.WochenendTageBeiSubtraktionBeruecksichtigen(xStart);
                        }
                    }

                    _SpaetesterStartterminPrio2 = xStart;

                    return xStart;

                }

                // MinValue when the reference step is found in neither the top-level chain nor any
                // child Betauf. It is not cached.
                return DateTime.MinValue;
            }
        }
        [ScriptIgnore]
        public DateTime SpaetesterStartterminPrio3
        {
            get
            {
                if (_SpaetesterStartterminPrio3 != DateTime.MinValue)
                {
                    return _SpaetesterStartterminPrio3;
                }

                var xSpaetesterStarttermin = new DateTime();

                // The deadline here is the earlier of Wunschtermin and
                // FruehsterKundenkommissionsTermin when both are set, otherwise whichever one is
                // set. Example: Wunschtermin 15th and Kommissionstermin 12th gives the 12th.
                var xTermin = DateTime.MinValue;

                if (_RefArbeitsgang.BetaufItem.Wunschtermin != DateTime.MinValue && _RefArbeitsgang.BetaufItem.FruehsterKundenkommissionsTermin != DateTime.MinValue)
                {
                    xTermin = _RefArbeitsgang.BetaufItem.Wunschtermin <
                              _RefArbeitsgang.BetaufItem.FruehsterKundenkommissionsTermin
                        ? _RefArbeitsgang.BetaufItem.Wunschtermin
                        : _RefArbeitsgang.BetaufItem.FruehsterKundenkommissionsTermin;
                }

                if (xTermin == DateTime.MinValue && _RefArbeitsgang.BetaufItem.FruehsterKundenkommissionsTermin != DateTime.MinValue)
                {
                    xTermin = _RefArbeitsgang.BetaufItem.FruehsterKundenkommissionsTermin;
                }

                if (xTermin == DateTime.MinValue && _RefArbeitsgang.BetaufItem.Wunschtermin != DateTime.MinValue)
                {
                    xTermin = _RefArbeitsgang.BetaufItem.Wunschtermin;
                }

                // Neither date set gives MinValue without caching.
                if (xTermin == DateTime.MinValue)
                {
                    return DateTime.MinValue;
                }

                var xBetaufItem = _RefArbeitsgang.BetaufItem;

                if (_RefArbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf != null && _RefArbeitsgang.BetaufItem.Betaufnr != _RefArbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf.Betaufnr)
                {
                    xBetaufItem = _RefArbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf;
                }

                // Backward chain identical to SpaetesterStartterminPrio2 from here on, starting at
                // the chosen deadline.
                foreach (var xArbgang in xBetaufItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.Arbposnr))
                {


                    try
                    {
                        var xArbgangKopie = (ubBoArbeitsgang)xArbgang.Clone();
                        xArbgangKopie.ID = Guid.NewGuid();
                        xArbgangKopie.RemoveDatumChangedEventHandler();
                        xArbgangKopie.dbiRefArbgang = Guid.NewGuid();
                        xArbgangKopie.DbiRefArbgangAddedToGraphic = false;

                        xArbgangKopie.EndeTermin = xTermin.AddTicks(xArbgangKopie.Liegezeit.Ticks * -1);

                        var xTerminierung = new TerminierungsManagerLeitstand(xArbgangKopie)
                        {
                            TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts,
                            AnschlussVariante = { Anschluss = false }
                        };
                        xTerminierung.StartTerminierung();

                        xTermin = xArbgangKopie.StartTermin;
                        xSpaetesterStarttermin = xArbgangKopie.StartTermin.AddTicks(xArbgangKopie.Wartezeit.Ticks * -1);

                        if (xArbgang.ID != _RefArbeitsgang.ID)
                        {
                            continue;
                        }

                        _SpaetesterStartterminPrio3 = xSpaetesterStarttermin;

                        break;
                    }
                    catch (Exception)
                    {
                    }
                }

                // Reference step reached: the optional lead time and weekend adjustment are
                // applied and cached, as in Prio2.
                if (_SpaetesterStartterminPrio3 != DateTime.MinValue)
                {
                    string xOptValue;
                    int xVersandvorlaufInT;

                    if (SettingsHelper.MainSetting.MajestyDotNetAktiv && DataStoreManager.FirmParaDict.TryGetValue("DISPOSITION_VERSANDVORLAUFINT", out xOptValue) && int.TryParse(xOptValue, out xVersandvorlaufInT) && xVersandvorlaufInT > 0)
                    {
                        _SpaetesterStartterminPrio3 = _SpaetesterStartterminPrio3.AddDays(xVersandvorlaufInT * -1);

                        string xOptValue2;
                        bool xSamSonKeineLieferdatum;

                        if (DataStoreManager.FirmParaDict.TryGetValue("SAM_SON_KEINLIEFERDATUM", out xOptValue2) && bool.TryParse(xOptValue2, out xSamSonKeineLieferdatum) && xSamSonKeineLieferdatum)
                        {
                            _SpaetesterStartterminPrio3 = DateTimeHelper.WochenendTageBeiSubtraktionBeruecksichtigen(_SpaetesterStartterminPrio3);
                        }
                    }

                    return _SpaetesterStartterminPrio3;
                }

                // Child fallback with the same adjustment. The first child returning a date wins.
                foreach (var xBetaufItemChild in xBetaufItem.StrukturItemConnected.ChildrenBetaufs)
                {
                    var xStart = SpaetesterStartterminUnterBa(xBetaufItemChild, xSpaetesterStarttermin);

                    if (xStart == DateTime.MinValue)
                        continue;

                    _SpaetesterStartterminPrio3 = xStart;

                    string xOptValue;
                    int xVersandvorlaufInT;

                    if (SettingsHelper.MainSetting.MajestyDotNetAktiv && DataStoreManager.FirmParaDict.TryGetValue("Disposition_VersandvorlaufInT", out xOptValue) && int.TryParse(xOptValue, out xVersandvorlaufInT) && xVersandvorlaufInT > 0)
                    {
                        xStart = xStart.AddDays(xVersandvorlaufInT * -1);

                        string xOptValue2;
                        bool xSamSonKeineLieferdatum;

                        if (DataStoreManager.FirmParaDict.TryGetValue("SAM_SON_KEINLIEFERDATUM", out xOptValue2) && bool.TryParse(xOptValue2, out xSamSonKeineLieferdatum) && xSamSonKeineLieferdatum)
                        {
                            xStart = DateTimeHelper.WochenendTageBeiSubtraktionBeruecksichtigen(xStart);
                        }
                    }

                    _SpaetesterStartterminPrio3 = xStart;

                    return xStart;

                }

                // No reference step found anywhere gives MinValue, which is not cached.
                return DateTime.MinValue;
            }
        }
        [ScriptIgnore]
        public DateTime SpaetesterStartterminWunschtermin
        {
            get
            {
                // The cached value is reused only if it is set, its year is neither 2099 nor 9999,
                // and the Wunschtermin it was computed for still matches.
                if (_SpaetesterBAStartWunschtermin != DateTime.MinValue && !_SpaetesterBAStartWunschtermin.Year.In(2099, 9999))
                {
                    if (_SpaetesterBAStartWunschterminDate != DateTime.MinValue && _SpaetesterBAStartWunschterminDate == _RefArbeitsgang.BetaufItem.Wunschtermin)
                        return _SpaetesterBAStartWunschtermin;
                }

                var xSpaetesterStarttermin = new DateTime();

                var xTermin = _RefArbeitsgang.BetaufItem.Wunschtermin;

                // The Wunschtermin is recorded before the empty check, so it is stored as MinValue
                // when none is set.
                _SpaetesterBAStartWunschterminDate = _RefArbeitsgang.BetaufItem.Wunschtermin;

                if (xTermin == DateTime.MinValue)
                {
                    // Without a Wunschtermin this getter returns MaxValue, unlike the other
                    // getters, and nothing is cached.
                    return DateTime.MaxValue;
                }

                var xBetaufItem = _RefArbeitsgang.BetaufItem;

                if (_RefArbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf != null && _RefArbeitsgang.BetaufItem.Betaufnr != _RefArbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf.Betaufnr)
                {
                    xBetaufItem = _RefArbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf;
                }

                // Backward chain from the Wunschtermin. It stops at the reference step but does
                // not write the cache inside the loop.
                foreach (var xArbgang in xBetaufItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.Arbposnr))
                {

                    try
                    {
                        var xArbgangKopie = (ubBoArbeitsgang)xArbgang.Clone();
                        xArbgangKopie.ID = Guid.NewGuid();
                        xArbgangKopie.RemoveDatumChangedEventHandler();
                        xArbgangKopie.dbiRefArbgang = Guid.NewGuid();
                        xArbgangKopie.DbiRefArbgangAddedToGraphic = false;

                        xArbgangKopie.EndeTermin = xTermin.AddTicks(xArbgangKopie.Liegezeit.Ticks * -1);

                        var xTerminierung = new TerminierungsManagerLeitstand(xArbgangKopie)
                        {
                            TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts,
                            AnschlussVariante = { Anschluss = false }
                        };
                        xTerminierung.StartTerminierung();

                        xTermin = xArbgangKopie.StartTermin;
                        xSpaetesterStarttermin = xArbgangKopie.StartTermin.AddTicks(xArbgangKopie.Wartezeit.Ticks * -1);

                        // If the reference step is never reached, xSpaetesterStarttermin keeps the
                        // value from the last step that scheduled successfully, which has the
                        // lowest Arbposnr processed.
                        if (xArbgang.ID == _RefArbeitsgang.ID)
                        {
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }


                // Unlike the other getters, every child Betauf is visited, and the earliest
                // non-MinValue child result replaces the top-level value when it is earlier.
                foreach (var xBetaufItemChild in xBetaufItem.StrukturItemConnected.ChildrenBetaufs)
                {
                    var xStart = SpaetesterStartterminUnterBa(xBetaufItemChild, xSpaetesterStarttermin);

                    if (xStart != DateTime.MinValue && xStart < xSpaetesterStarttermin)
                        xSpaetesterStarttermin = xStart;


                }

                // Cached together with the Wunschtermin recorded above. An empty result stays
                // MinValue, so it is recomputed on the next call.
                _SpaetesterBAStartWunschtermin = xSpaetesterStarttermin;

                return xSpaetesterStarttermin;
            }
        }


        /// <summary>
        /// Runs the same backward chain inside one Betauf, starting from xAufsetzEndeTermin, and
        /// recurses depth-first into its children. It returns MinValue when the reference step is
        /// not found anywhere below.
        /// </summary>
        private DateTime SpaetesterStartterminUnterBa(ubBoBetauf xBetaufItem, DateTime xAufsetzEndeTermin)
        {
            var xSpaetesterStarttermin = new DateTime();

            var xTermin = xAufsetzEndeTermin;


            // Unfinished steps from the highest Arbposnr down, each ending before the previous
            // step's start minus its own Liegezeit.
            foreach (var xArbgang in xBetaufItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.Arbposnr))
            {


                try
                {
                    var xArbgangKopie = (ubBoArbeitsgang)xArbgang.Clone();
                    xArbgangKopie.ID = Guid.NewGuid();
                    xArbgangKopie.RemoveDatumChangedEventHandler();
                    xArbgangKopie.dbiRefArbgang = Guid.NewGuid();
                    xArbgangKopie.DbiRefArbgangAddedToGraphic = false;

                    xArbgangKopie.EndeTermin = xTermin.AddTicks(xArbgangKopie.Liegezeit.Ticks * -1);

                    var xTerminierung = new TerminierungsManagerLeitstand(xArbgangKopie)
                    {
                        TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts,
                        AnschlussVariante = { Anschluss = false }
                    };
                    xTerminierung.StartTerminierung();

                    xTermin = xArbgangKopie.StartTermin;
                    xSpaetesterStarttermin = xArbgangKopie.StartTermin.AddTicks(xArbgangKopie.Wartezeit.Ticks * -1);

                    // Steps other than the reference only move the chain deadline further back.
                    if (xArbgang.ID != _RefArbeitsgang.ID)
                    {
                        continue;
                    }

                    // Returns the reference clone's StartTermin without subtracting Wartezeit,
                    // unlike the value carried into the children.
                    return xArbgangKopie.StartTermin;
                }
                catch (Exception)
                {
                }
            }


            // Each child is searched with this level's last latest start as its deadline, and the
            // first child that returns a date ends the search.
            foreach (var xBetaufItemChild in xBetaufItem.StrukturItemConnected.ChildrenBetaufs)
            {
                var xStart = SpaetesterStartterminUnterBa(xBetaufItemChild, xSpaetesterStarttermin);

                if (xStart == DateTime.MinValue)
                    continue;

                return xStart;
            }

            return DateTime.MinValue;
        }
    }
}
