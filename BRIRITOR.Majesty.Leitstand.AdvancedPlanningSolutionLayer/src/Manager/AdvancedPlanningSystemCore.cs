/*
 * Plans the operations of production orders against cost-centre capacity, either backward from
 * each operation's target end or forward from its earliest start. The shared dictionary of planned
 * operations is the central state: both planning loops skip operations already in it, the gap and
 * collision searches count them as occupied time, and ReleaseBaFromDictTerminierteArbeitsgaenge
 * takes them out again when an order's plan is given up. A TerminierungsManagerLeitstand pass
 * calculates each operation's dates. After that, backward planning looks for a slot with
 * SucheFreieLueckeRueckwaerts, forward planning uses SucheFreieLueckeVorwaerts, and operations on
 * group-planning cost centres go to the group planning manager. When backward planning rejects an
 * operation, it restores the saved start, end and status and returns false; forward planning
 * instead shifts fixer dates and rewinds its loop index to plan again. Child orders are
 * forward-planned depth first, once per order number in a shared list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager
{
    public partial class AdvancedPlanningSystemCore
    {
        /// <summary>
        /// The backward gap search raises this event, with the operation as sender, when a backward
        /// pass returns a start date it has already produced; the search then gives up for that
        /// operation.
        /// </summary>
        public event EventHandler OnApsKalenderProblem;

        /// <summary>
        /// Planned operations by ID. Both planning loops skip IDs found here, and the gap and
        /// collision searches treat entries as occupied capacity. The field is not created in this
        /// class, so it must be assigned before any planning method runs.
        /// </summary>
        public Dictionary<Guid, ubBoArbeitsgang> DictTerminierteArbeitsgaenge;
        /// <summary>
        /// Only the release method reads this: while any parent order of an order is listed here,
        /// that order's operations are not released.
        /// </summary>
        public Dictionary<Guid, ubBoBetauf> DictTerminierteBetriebsauftraege;
        /// <summary>
        /// Pool of operations the backward gap search scans for occupied time on a cost centre;
        /// like the dictionaries, the caller has to set it first.
        /// </summary>
        public List<ubBoArbeitsgang> RefArbgangListe;
        /// <summary>
        /// When true, both planning loops send operations on cost centres flagged for group
        /// planning through the group-planning branch; when false, those operations go through the
        /// normal branch.
        /// </summary>
        public bool ApsFullAutomaticTask { get; set; }
        /// <summary>
        /// Passed on as the earliest-begin flag when child orders are forward-planned.
        /// </summary>
        internal bool LueckenFuellen { get; set; }
        /// <summary>
        /// Receives operations of group-planning cost centres together with the shared dictionary;
        /// ReleaseApsGruppenPlanung replaces it with a new instance.
        /// </summary>
        public AdvancedPlanningSystemGruppenplanungManager _ApsGruppenPlanung = new AdvancedPlanningSystemGruppenplanungManager();

        // Gibt die Betaufs des ParentBaItem wieder frei
        public void ReleaseBaFromDictTerminierteArbeitsgaenge(ubBoBetauf xBetaufItem)
        {
            // Terminierung nur löschen wenn alle Kind und Betaufs nicht mehr in der Dictionary sind
            foreach (ubBoBetauf BetaufItem in xBetaufItem.StrukturItemConnected.ParentBetaufs)
            {
                // An order stays planned as long as any of its parent orders is still listed as
                // planned. The early return leaves every operation of the order unchanged,
                // including its fixer dates.
                if (DictTerminierteBetriebsauftraege.ContainsKey(BetaufItem.ID))
                {
                    return;
                }
            }

            // Alle Arbeitsgänge im Auftrag
            foreach (ubBoArbeitsgang ArbgangItem in xBetaufItem.ArbgangListe)
            {
                // Fixer dates are cleared for every operation before any of the skips below, so
                // even operations that stay in the dictionary lose them. DateTime.MinValue is the
                // same value as new DateTime(), which the planning methods treat as no fixer date
                // set.
                ArbgangItem.ubFixerEndetermin = DateTime.MinValue;
                ArbgangItem.ubFixerBeginntermin = DateTime.MinValue;

                // With released operations prioritised, a released operation keeps its place in
                // the dictionary; a null setting counts as off.
                if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren != null)
                    if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value && ArbgangItem.Freigegeben)
                        continue;

                // Muss auch ein Echt AG sein bzw darf noch nicht in Dictionary sein
                if (!ArbgangItem.istIstArbgang())
                {
                    // Only operations that are not Ist operations are removed. Of those, a fixed
                    // one stays while fixations are kept, and an APS-fixed one always stays.
                    // Removing an ID that is not present does nothing.
                    if (SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben != null)
                        if (!SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben.Value && ArbgangItem.Fixiert)
                            continue;

                    // AG entfernen
                    if (!ArbgangItem.APSFixiert)
                        DictTerminierteArbeitsgaenge.Remove(ArbgangItem.ID);
                }
            }
        }

        /// <summary>
        /// After this call, any state the previous group planning instance held can no longer be
        /// reached through the field.
        /// </summary>
        public void ReleaseApsGruppenPlanung()
        {
            _ApsGruppenPlanung = new AdvancedPlanningSystemGruppenplanungManager();
        }

        /// <summary>
        /// Plans one order backward, starting at the highest operation position, so each operation
        /// is placed to end before its successor. Returns true when every operation was planned,
        /// skipped or already present, which includes an order without plannable operations.
        /// Returns false as soon as one operation is rejected; that operation gets its saved dates
        /// and status back. On several rejection paths the order is also released, which removes
        /// its planned operations within the rules of the release method.
        /// </summary>
        public bool Rueckwaertsterminierung(ubBoApsBaPrioItem xApsSortItem, ubBoBetauf xBetauf, bool xPreventCloseGaps = false)
        {
            // Ratsam: Nach Arbeitsgangposition absteigend sortieren damit keine grossen Löcher entstehen
            List<ubBoArbeitsgang> arbgangList = xBetauf.ArbgangListe.FindAll(xF => !xF.istIstArbgang() && xF.Maschplan).OrderByDescending(xF => xF.Arbposnr).ToList();

            // Nachfolger bereits freigegeben und terminiert
            bool nachfolgerFreigegeben = false;

            // Count() is evaluated on every pass, and the group-planning check further down can
            // rewind i so that the successor is planned again.
            for (int i = 0; i < arbgangList.Count(); i++)
            {
                ubBoArbeitsgang arbgang = arbgangList.ElementAt(i);
                if (arbgang != null)
                {
                    // muss auch noch ein reiner APS Arbeitsgang sein (derzeit kein istisritigg ) und noch nicht in Dictionary sein
                    if (!DictTerminierteArbeitsgaenge.ContainsKey(arbgang.ID))
                    {
                        // An ignored cost centre aborts the whole backward plan before this
                        // operation's dates change; operations of the order added earlier in this
                        // call stay in the dictionary.
                        if (SettingsHelper.ExtSetting.ApsSettings.KostenstellenIgnorieren.Contains(arbgang.KoststItem.KoststID))
                            return false;

                        // While fixations are kept, a fixed operation keeps its dates and is
                        // neither planned nor added.
                        if (SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben != null)
                            if (!SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben.Value && arbgang.Fixiert)
                                continue;

                        // Start, end and status are saved so that each rejection below can put the
                        // operation back as it was.
                        DateTime oldStarttermin = arbgang.StartTermin;
                        DateTime oldEndetermin = arbgang.EndeTermin;
                        ubEnumArbgangStatus oldArbgStatus = arbgang.ArbeitsgangStatus;
                        // The date-changed handler stays detached while intermediate dates are
                        // calculated. The exits that write final or restored dates attach it again
                        // first, and the self-assignments after reattaching make the setters run
                        // once more with the handler in place.
                        arbgang.RemoveDatumChangedEventHandler();

                        // Terminierung nach dem Ressourcentyp Gruppenplanung ist
                        if (ApsFullAutomaticTask && arbgang.KoststItem.Gruppenplanung)
                        {
                            if (arbgang.istIstArbgang())
                            {
                                // IstAg muss auch in die Dictionary geschrieben werden, kann auch als GruppenplanungsKostst eingetragen sein
                                DictTerminierteArbeitsgaenge.Add(arbgang.ID, arbgang);

                                arbgang.ResetDatumChangedEventHandler();

                                // Update der Maschinenkacheln im Gantt 
                                arbgang.StartTermin = arbgang.StartTermin;
                                arbgang.EndeTermin = arbgang.EndeTermin;
                                continue;
                            }

                            // In the group-planning branch, the operation is planned backward from
                            // its target end, and a start at or before now is rejected without
                            // releasing the order.
                            arbgang.EndeTermin = arbgang.ApsSollEndeTermin();
                            TerminierungsManagerLeitstand ta_mang = new TerminierungsManagerLeitstand(arbgang);
                            ta_mang.TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Rueckwaerts;
                            ta_mang.AnschlussVariante.Anschluss = false;
                            ta_mang.StartTerminierung(false);

                            if (arbgang.StartTermin <= DateTime.Now)
                            {
                                arbgang.ResetDatumChangedEventHandler();
                                arbgang.StartTermin = oldStarttermin;
                                arbgang.EndeTermin = oldEndetermin;
                                arbgang.ArbeitsgangStatus = oldArbgStatus;
                                return false;
                            }

                            // Bei unendlich Eignungen direkt übernehmen und continue
                            if (arbgang.KoststItem.MaximaleKapazitaetsauslastung == 0)
                            {
                                // A maximum load of zero keeps the calculated dates as they are.
                                // The operation is not added to the dictionary on this path, so a
                                // later call will plan it again.
                                arbgang.ResetDatumChangedEventHandler();

                                arbgang.StartTermin = arbgang.StartTermin;
                                arbgang.EndeTermin = arbgang.EndeTermin;
                                continue;
                            }

                            arbgang.RemoveDatumChangedEventHandler();

                            // Keine Gruppenplanung 
                            if (!_ApsGruppenPlanung.StartGruppenplanung(arbgang, DictTerminierteArbeitsgaenge, true))
                            {
                                // When the group planning manager refuses the operation, the
                                // order's plan is released and the operation restored.
                                ReleaseBaFromDictTerminierteArbeitsgaenge(arbgang.BetaufItem);

                                arbgang.ResetDatumChangedEventHandler();
                                arbgang.StartTermin = oldStarttermin;
                                arbgang.EndeTermin = oldEndetermin;
                                arbgang.ArbeitsgangStatus = oldArbgStatus;
                                return false;
                            }

                            // Nach Graupenplanung in Dictionary
                            DictTerminierteArbeitsgaenge.Add(arbgang.ID, arbgang);

                            // Damit terminiert werden kann und überall der Zustand FZG sichtbar ist
                            if (oldArbgStatus.In(new ubEnumArbgangStatus[] { ubEnumArbgangStatus.Standard, ubEnumArbgangStatus.ApsVerschoben }))
                                arbgang.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;

                            // If the status was Standard and the dates did not move, the status goes
                            // back to Standard, so an unchanged operation is not shown as planned.
                            if (oldArbgStatus == ubEnumArbgangStatus.Standard && arbgang.ArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben && arbgang.StartTermin == oldStarttermin && arbgang.EndeTermin == oldEndetermin)
                                arbgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;

                            // The handler is attached again once the status is settled; the
                            // self-assignments push the final dates through the setters.
                            arbgang.ResetDatumChangedEventHandler();

                            // Update der Maschinenkacheln im Gantt 
                            arbgang.StartTermin = arbgang.StartTermin;
                            arbgang.EndeTermin = arbgang.EndeTermin;
                        }
                        else
                        {
                            // In the normal branch, planning starts from the target end, but a
                            // fixer end date takes its place when one has been set, for instance
                            // by the group-planning rewind below.
                            arbgang.EndeTermin = arbgang.ApsSollEndeTermin();
                            if (arbgang.ubFixerEndetermin != new DateTime())
                                arbgang.EndeTermin = arbgang.ubFixerEndetermin;

                            // Backward pass from that end; the rest of this branch checks the
                            // start it leaves on the operation.
                            TerminierungsManagerLeitstand ta_mang = new TerminierungsManagerLeitstand(arbgang);
                            ta_mang.TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Rueckwaerts;
                            ta_mang.AnschlussVariante.Anschluss = false;
                            ta_mang.StartTerminierung(false);

                            // Once one operation in this order has an open successor that is
                            // released and already planned, the flag stays true for all following,
                            // lower positions.
                            if (!nachfolgerFreigegeben)
                                nachfolgerFreigegeben = arbgang.NachAfoItemNurOffene != null && arbgang.NachAfoItemNurOffene.Freigegeben && DictTerminierteArbeitsgaenge.ContainsKey(arbgang.NachAfoItemNurOffene.ID);

                            // An operation counts as in the past when either its start or its end
                            // lies before now.
                            bool inVergangenheit = arbgang.EndeTermin < DateTime.Now || arbgang.StartTermin < DateTime.Now;

                            // There are three outcomes. If the operation is not in the past, its
                            // start is checked against the order's earliest start. If it is in the
                            // past and no released, planned successor has been seen, the plan is
                            // rejected. If it is in the past and such a successor exists, this
                            // whole block is skipped, and the operation keeps its backward dates
                            // without being added to the dictionary.
                            if (!nachfolgerFreigegeben || !inVergangenheit)
                            {
                                bool verwerfen;
                                // For an operation in the past: if the open successor is already
                                // an Ist operation, the operation is restored and false is
                                // returned without releasing the order; otherwise the plan is
                                // discarded and the order released.
                                if (inVergangenheit)
                                {
                                    // Nachfolger hat bereits begonnen
                                    if (arbgang.NachAfoItemNurOffene != null && arbgang.NachAfoItemNurOffene.istIstArbgang())
                                    {
                                        arbgang.ResetDatumChangedEventHandler();
                                        arbgang.StartTermin = oldStarttermin;
                                        arbgang.EndeTermin = oldEndetermin;
                                        arbgang.ArbeitsgangStatus = oldArbgStatus;
                                        return false;
                                    }

                                    verwerfen = true;
                                }
                                else
                                {
                                    // Frühester Start des Auftrags wird unterschritten
                                    verwerfen = xApsSortItem != null && xApsSortItem.FruehesterStart != new DateTime() && arbgang.StartTermin < xApsSortItem.FruehesterStart;
                                }

                                // Example for the earliest start rule: an earliest start of 08:00
                                // and a calculated start of 07:30 discards the plan. With no sort
                                // item, or an unset earliest start, nothing is discarded here.
                                if (verwerfen)
                                {
                                    ReleaseBaFromDictTerminierteArbeitsgaenge(arbgang.BetaufItem);

                                    arbgang.ResetDatumChangedEventHandler();
                                    arbgang.StartTermin = oldStarttermin;
                                    arbgang.EndeTermin = oldEndetermin;
                                    arbgang.ArbeitsgangStatus = oldArbgStatus;
                                    return false;
                                }

                                // The gap search may move the operation's dates. When it finds no
                                // place, the order is released and the operation restored.
                                if (!SucheFreieLueckeRueckwaerts(arbgang, arbgang.KoststItem, xPreventCloseGaps))
                                {
                                    ReleaseBaFromDictTerminierteArbeitsgaenge(arbgang.BetaufItem);

                                    arbgang.ResetDatumChangedEventHandler();
                                    arbgang.StartTermin = oldStarttermin;
                                    arbgang.EndeTermin = oldEndetermin;
                                    arbgang.ArbeitsgangStatus = oldArbgStatus;
                                    return false;
                                }

                                // Wenn Nachfolge weiter weg als 50 Tage bei Rückwärtsplanung nicht in die Dictionary reinschreiben
                                // So verschiebt sich der Start frühestens einmal auf das nächste Datum und wiederholt die Simulation erneut 
                                if (arbgang.NachAfoItemNurOffene != null)
                                    if ((arbgang.NachAfoItem.StartTermin - arbgang.EndeTermin).TotalDays > 50)
                                    {
                                        // Example: the successor starts 60 days after this
                                        // operation ends, and 60 > 50, so the plan is dropped and
                                        // the sort item's earliest start becomes the order's APS
                                        // target end plus one day.
                                        ReleaseBaFromDictTerminierteArbeitsgaenge(arbgang.BetaufItem);

                                        arbgang.ResetDatumChangedEventHandler();

                                        arbgang.StartTermin = oldStarttermin;
                                        arbgang.EndeTermin = oldEndetermin;
                                        arbgang.ArbeitsgangStatus = oldArbgStatus;

                                        // xApsSortItem may be null, as the earlier check allows.
                                        if (xApsSortItem != null)
                                            xApsSortItem.FruehesterStart = arbgang.BetaufItem.BetriebsauftragApsSollEndeTermin.AddDays(1);
                                        
                                        return false;
                                    }

                                // Arbeitsgänge bis Vorwärts überplanen?
                                if (SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben != null)
                                    if (!SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben.Value && arbgang.VorAfoItemNurOffene != null)
                                        if (arbgang.VorAfoItemNurOffene.Fixiert)
                                            if (arbgang.StartTermin < arbgang.VorAfoItemNurOffene.EndeTermin)
                                            {
                                                // Wieder freigeben wenn nicht auf Vorwärts überplant wird
                                                ReleaseBaFromDictTerminierteArbeitsgaenge(arbgang.BetaufItem);

                                                // Reached when fixations are kept, the open
                                                // predecessor is fixed, and this operation would
                                                // start before that predecessor ends. The plan would
                                                // overlap a fixed operation, so the order is
                                                // released and the dates restored.
                                                arbgang.ResetDatumChangedEventHandler();

                                                // Update der Maschinenkacheln im Gantt 
                                                arbgang.StartTermin = oldStarttermin;
                                                arbgang.EndeTermin = oldEndetermin;
                                                arbgang.ArbeitsgangStatus = oldArbgStatus;

                                                return false;
                                            }

                                // Beachtung des Materialliefertermins
                                if (SettingsHelper.ExtSetting.ApsSettings.LieferterminZugeordneterMaterialbestellungBeruecksichten)
                                {
                                    // Only the first open material order that is both assigned to
                                    // the order and confirmed is looked at. Example: a delivery at
                                    // 10:00 and a planned start at 09:00 rejects the plan, while a
                                    // delivery date of MinValue is ignored. This path restores the
                                    // operation but does not release the order.
                                    ubBoBestpo bestpo = arbgang.BetaufItem.OffeneMaterialBestellungen.FirstOrDefault(xF => xF.IstBAZugeordnet && xF.Bestaetigt);
                                    if (bestpo != null)
                                        if (bestpo.LieferDatum != DateTime.MinValue)
                                            if (bestpo.LieferDatum > arbgang.StartTermin)
                                            {
                                                // Material kommt erst nach dem Start, Terminierung verwerfen
                                                arbgang.ResetDatumChangedEventHandler();

                                                arbgang.StartTermin = oldStarttermin;
                                                arbgang.EndeTermin = oldEndetermin;
                                                arbgang.ArbeitsgangStatus = oldArbgStatus;

                                                return false;
                                            }
                                }

                                // Keine Lücken zwischen freigegebenen Arbeitsgänge
                                if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren != null)
                                    if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value && SettingsHelper.ExtSetting.ApsSettings.LueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden)
                                    {
                                        // Letzter Arbeitsgang vor der Lücke - sofern dessen Ende nach dem Start des neuen Arbeitsgangs ist, wird die Planung verworfen
                                        List<ubBoArbeitsgang> collidingAgs = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Freigegeben &&
                                            xF.Zustand != ubEnumArbgangZustand.FertigenBeendet &&
                                            xF.ID != arbgang.ID &&
                                            xF.KoststItem.KoststID == arbgang.KoststItem.KoststID &&
                                            DictTerminierteArbeitsgaenge.ContainsKey(xF.ID)
                                            ).OrderByDescending(xF => xF.EndeTermin).ToList();

                                        // Among released, unfinished, planned operations on the
                                        // same cost centre, the one that ends last decides.
                                        // Example: if it ends at 12:00 and this operation starts
                                        // at 11:00 or at 12:00, the plan is rejected without
                                        // releasing the order.
                                        if (collidingAgs.Any() &&
                                            collidingAgs.ElementAt(0).EndeTermin >= arbgang.StartTermin)
                                        {
                                            arbgang.ResetDatumChangedEventHandler();

                                            arbgang.StartTermin = oldStarttermin;
                                            arbgang.EndeTermin = oldEndetermin;
                                            arbgang.ArbeitsgangStatus = oldArbgStatus;

                                            return false;
                                        }
                                    }

                                // Gruppenplanung
                                if (arbgang.DbiRefArbgangAddedToGraphic && !arbgang.KoststItem.ParalleleAbarbeitung && !arbgang.KoststItem.Passiv && !arbgang.KoststItem.Extern && !arbgang.KoststItem.IstKostengruppenStellvertreter && !arbgang.KoststItem.Gruppenplanung && i > 0)
                                {
                                    // Because the list is sorted by descending position, index i -
                                    // 1 holds the successor already planned in this loop, and i >
                                    // 0 ensures there is one.
                                    ubBoArbeitsgang nachfolgeArbeitsgang;

                                    // Letzter Arbeitsgangindex holen
                                    try { nachfolgeArbeitsgang = arbgangList.ElementAt(i - 1); } catch (Exception) { nachfolgeArbeitsgang = null; }
                                    if (nachfolgeArbeitsgang?.KoststItem != null)
                                        if (nachfolgeArbeitsgang.KoststItem.KoststID == arbgang.KoststItem.KoststID)
                                            if (!nachfolgeArbeitsgang.Freigegeben)
                                            {
                                                // Planned operations with a positive duration on the
                                                // successor's cost centre that start between this
                                                // operation's start and the successor's start would
                                                // sit between the two; the successor and this
                                                // operation themselves are excluded.
                                                List<ubBoArbeitsgang> collidingAgs = DataStoreManager.ArbeitsgangList.FindAll(xF => DictTerminierteArbeitsgaenge.ContainsKey(xF.ID) &&
                                                    xF.KoststItem.KoststID == nachfolgeArbeitsgang.KoststItem.KoststID).
                                                    FindAll(xF =>
                                                    xF.StartTermin >= arbgang.StartTermin &&
                                                    xF.StartTermin <= nachfolgeArbeitsgang.StartTermin &&
                                                    xF.ID != nachfolgeArbeitsgang.ID &&
                                                    xF.ID != arbgang.ID &&
                                                    xF.StartTermin < xF.EndeTermin);

                                                // Gruppenplanung löschen wenn Arbeitsgänge in der Spanne vorhanden sind
                                                if (collidingAgs.Any())
                                                {
                                                    // Both are taken out so the successor can be planned
                                                    // again from scratch.
                                                    DictTerminierteArbeitsgaenge.Remove(arbgang.ID);
                                                    DictTerminierteArbeitsgaenge.Remove(nachfolgeArbeitsgang.ID);
                                                    // Nachfolger fixieren um eine Überplanung zu verhindern
                                                    nachfolgeArbeitsgang.ubFixerEndetermin = collidingAgs.Min(xF => xF.StartTermin);

                                                    // weiter beim Nachfolgearbeitsgang
                                                    i = i - 2;
                                                    // The successor's end is pinned to the earliest
                                                    // start among the colliding operations, and the
                                                    // index steps back so the loop increment lands on
                                                    // the successor. Example: i = 3 becomes 1, then 2
                                                    // after the increment, which is the successor; i = 1
                                                    // becomes -1, then 0.
                                                    if (i < 0)
                                                        i = -1;

                                                    // This operation is restored and is planned again in
                                                    // the pass after the successor's.
                                                    arbgang.ResetDatumChangedEventHandler();

                                                    arbgang.StartTermin = oldStarttermin;
                                                    arbgang.EndeTermin = oldEndetermin;
                                                    arbgang.ArbeitsgangStatus = oldArbgStatus;

                                                    continue;
                                                }
                                            }
                                }

                                // Once accepted, the handler is attached again and the final dates
                                // are written through the setters before the status is set.
                                arbgang.ResetDatumChangedEventHandler();

                                // Update der Maschinenkacheln im Gantt 
                                arbgang.StartTermin = arbgang.StartTermin;
                                arbgang.EndeTermin = arbgang.EndeTermin;

                                // Damit terminiert werden kann und überall der Zustand FZG sichtbar ist
                                if (oldArbgStatus.In(new ubEnumArbgangStatus[] { ubEnumArbgangStatus.Standard, ubEnumArbgangStatus.ApsVerschoben }))
                                    arbgang.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;

                                if (oldArbgStatus == ubEnumArbgangStatus.Standard && arbgang.ArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben && arbgang.StartTermin == oldStarttermin && arbgang.EndeTermin == oldEndetermin)
                                    arbgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;

                                // The operation is only added when absent, since Dictionary.Add
                                // throws on a duplicate key.
                                if (!DictTerminierteArbeitsgaenge.ContainsKey(arbgang.ID))
                                {
                                    DictTerminierteArbeitsgaenge.Add(arbgang.ID, arbgang);
                                }
                            }
                        }
                    }
                }
            }
            // Reached when the loop has run through, including for an empty list.
            return true;
        }

        /// <summary>
        /// Fits an operation backward into the free time of its cost centre, changing its dates in
        /// place. Cost centres whose ID equals their group's ID, as well as parallel, passive,
        /// external and group-planning ones, keep the dates as given. Returns false when the start
        /// falls before now, when a released predecessor ends later than the operation, or when the
        /// backward passes repeat a start; the caller restores the dates on false.
        /// </summary>
        private bool SucheFreieLueckeRueckwaerts(ubBoArbeitsgang xArbeitsgang, ubBoKostst xKostst, bool xPreventCloseGaps = false)
        {
            // Wenn der Ressourcentyp Gruppenplanung ist, wird keine Lücke gesucht 
            if (xArbeitsgang.KoststItem.Gruppenplanung)
                return true;

            // Start in der Vergangenheit
            if (xArbeitsgang.StartTermin < DateTime.Now)
                return false;

            // Beachtung von Vorwärtstermin
            if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren != null)
                if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value && xArbeitsgang.VorAfoItem != null && xArbeitsgang.VorAfoItem.Freigegeben && xArbeitsgang.EndeTermin < xArbeitsgang.VorAfoItem.EndeTermin)
                    return false;

            // Kapazitätstermin kostenstelle, Hilfskostenstelle oder Passiv
            // Passiv Arbeitsgäng werden terminiert wie sie kommen
            if (xKostst.KoststID == xKostst.KostgruItem.KostgruID.ToString() || xKostst.ParalleleAbarbeitung || xKostst.Passiv || xKostst.Extern)
                return true;

            // Records the start produced by each backward pass; a start seen twice means the
            // passes are cycling.
            List<DateTime> starttermine = new List<DateTime>();

            // Alle Arbeitsgänge auf der Kostenstelle, die bereits terminiert wurden oder Ist-Arbeitsgänge sind
            List<ubBoArbeitsgang> arbgangList = RefArbgangListe.FindAll(xF => xF.KoststItem.KoststID == xKostst.KoststID &&
                                            xF.ID != xArbeitsgang.ID &&
                                            (DictTerminierteArbeitsgaenge.ContainsKey(xF.ID) || xF.istIstArbgang()));

            // Each pass takes one pool operation that overlaps the current dates and moves this
            // operation to end before it. Pool operations are those on the same cost centre, other
            // than this one, that are planned or are Ist operations. The loop ends when no overlap
            // is left, a start repeats, a start falls before now, or the predecessor rule fails.
            while (true)
            {
                // Passenden Arbeitsgang finden der Start oder Endetermin innerhalb eines anderen Arbeitsgang liegt
                ubBoArbeitsgang arbgang = arbgangList.FirstOrDefault(xF => !(xArbeitsgang.StartTermin >= xF.EndeTermin) && !(xArbeitsgang.EndeTermin <= xF.StartTermin));
                // The overlap test above treats both intervals as half-open: 10:00–12:00 does not
                // overlap 12:00–13:00 but does overlap 11:00–13:00. The operation picked is the
                // first overlapping one in pool order.
                if (arbgang == null)
                {
                    // Keine Überschneidung, Lücken sollen nicht geschlossen werden
                    if (xPreventCloseGaps)
                        return true;

                    // Passenden Arbeitsgang holen der am nähesten vor dem aktuellen Arbeitsgang endet
                    ubBoArbeitsgang arbgangNaehestesEnde = arbgangList.OrderByDescending(xF => xF.EndeTermin).FirstOrDefault(xF => xF.EndeTermin < xArbeitsgang.EndeTermin);
                    // With no overlap and gaps allowed to close, the operation is pulled back to
                    // the latest end among pool operations that end before its own end. Since
                    // nothing overlaps, that end lies at or before the operation's start. If there
                    // is no such operation, the dates stand.
                    if (arbgangNaehestesEnde == null)
                        return true;

                    // Lücke schliessen: Start direkt nach dem Ende des vorherigen Arbeitsgangs
                    DateTime naechsterArbBeginn = arbgangNaehestesEnde.EndeTermin;

                    // Example with Mindestabstand 15: the previous operation ends at 08:00, so the
                    // new start is 08:15. External, parallel and group-representative cost centres
                    // get no spacing.
                    if (SettingsHelper.ExtSetting.ApsSettings.Mindestabstand > 0)
                    {
                        if (!xArbeitsgang.KoststItem.Extern && !xArbeitsgang.KoststItem.ParalleleAbarbeitung && !xArbeitsgang.KoststItem.IstKostengruppenStellvertreter)
                            naechsterArbBeginn = arbgangNaehestesEnde.EndeTermin.AddMinutes(Convert.ToDouble(SettingsHelper.ExtSetting.ApsSettings.Mindestabstand));
                    }

                    xArbeitsgang.StartTermin = naechsterArbBeginn;

                    // A forward pass from the new start recalculates the operation's dates, which
                    // are then checked once more against a released predecessor.
                    TerminierungsManagerLeitstand ta_mang = new TerminierungsManagerLeitstand(xArbeitsgang);
                    ta_mang.TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts;
                    ta_mang.AnschlussVariante.Anschluss = false;
                    ta_mang.StartTerminierung(true);

                    // Beachtung von Vorwärtstermin
                    if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren != null)
                        if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value && xArbeitsgang.VorAfoItem != null && xArbeitsgang.VorAfoItem.Freigegeben && xArbeitsgang.EndeTermin < xArbeitsgang.VorAfoItem.EndeTermin)
                            return false;

                    return true;
                }

                // Neuer Endetermin gefunden, Arbeitsgang vor den überschneidenden Arbeitsgang legen
                xArbeitsgang.EndeTermin = arbgang.StartTermin;

                if (SettingsHelper.ExtSetting.ApsSettings.Mindestabstand > 0)
                {
                    if (!xArbeitsgang.KoststItem.Extern && !xArbeitsgang.KoststItem.ParalleleAbarbeitung && !xArbeitsgang.KoststItem.IstKostengruppenStellvertreter)
                        xArbeitsgang.EndeTermin = arbgang.StartTermin.AddMinutes((Convert.ToDouble(SettingsHelper.ExtSetting.ApsSettings.Mindestabstand) * -1));
                }

                // A backward pass from the new end yields the start that the checks below test.
                TerminierungsManagerLeitstand ta_mang1 = new TerminierungsManagerLeitstand(xArbeitsgang);
                ta_mang1.TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Rueckwaerts;
                ta_mang1.AnschlussVariante.Anschluss = false;
                ta_mang1.StartTerminierung(true);

                // Wenn der new StartTermin bereits vorhanden wurde, nicht langwierig prüfen
                if (starttermine.Contains(xArbeitsgang.StartTermin))
                {
                    // The same start appearing twice means the calendar keeps returning the
                    // operation to the same place, so the event is raised and the search fails.
                    OnApsKalenderProblem?.Invoke(xArbeitsgang, EventArgs.Empty);
                    return false;
                }

                starttermine.Add(xArbeitsgang.StartTermin);

                // Berechnung des StartTermin ergibt Termin in der Vergangenheit 
                if (xArbeitsgang.StartTermin < DateTime.Now)
                    return false;

                // Beachtung von Vorwärtstermin
                if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren != null)
                    if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value && xArbeitsgang.VorAfoItem != null && xArbeitsgang.VorAfoItem.Freigegeben && xArbeitsgang.EndeTermin < xArbeitsgang.VorAfoItem.EndeTermin)
                        break;
            }

            // Reached only through the break on the predecessor rule.
            return false;
        }

        /// <summary>
        /// Plans an order forward, starting at the lowest operation position. Fixer start and end
        /// narrow which operations are planned, and when a fixer end is given, each planned
        /// operation's end is carried on as the next one's start basis. No result is returned:
        /// conflicts are handled by moving fixer begin dates and rewinding the loop index so the
        /// affected operations are planned again. xFromSemiAPS lets APS-fixed operations be planned
        /// again.
        /// </summary>
        public void Vorwaertsterminierung(ubBoApsBaPrioItem xApsSortItem, bool xUseFruehesterBeginn, DateTime xFixerStarttermin = new DateTime(), DateTime xFixerEndetermin = new DateTime(), bool xFromSemiAPS = false, bool xIgnorePassiveArbeitsgaenge = false)
        {
            // Alle Arbeitsgänge sortiert
            List<ubBoArbeitsgang> arbgangList = xApsSortItem.BetaufItem.ArbgangListe.FindAll(xF => !xF.istIstArbgang() && xF.Maschplan).OrderBy(xF => xF.Arbposnr).ToList();

            // With a fixer start, only operations starting at or after it are planned. Example: a
            // fixer start of 10:00 keeps an operation starting at 10:00 and drops one starting at
            // 09:00.
            if (xFixerStarttermin != new DateTime())
                // in Sortierung nach Arbeitsgangposition die fixierten AGs mit FixerStarttermin überspringen
                arbgangList = xApsSortItem.BetaufItem.ArbgangListe.FindAll(xF => xF.StartTermin >= xFixerStarttermin && !xF.istIstArbgang() && xF.Maschplan).OrderBy(xF => xF.Arbposnr).ToList();

            // With a fixer end, only operations ending after it are planned. Both filters rebuild
            // from the full list, so when both are given this one replaces the fixer start filter.
            if (xFixerEndetermin != new DateTime())
                // in Sortierung nach Arbeitsgangposition die fixierten AGs mit FixerEndetermin überspringen
                arbgangList = xApsSortItem.BetaufItem.ArbgangListe.FindAll(xF => xF.EndeTermin > xFixerEndetermin && !xF.istIstArbgang() && xF.Maschplan).OrderBy(xF => xF.Arbposnr).ToList();

            // Count() is read on every pass. Further down, the index is rewound either to -1 for a
            // full restart or by two to plan the predecessor again.
            for (int i = 0; i < arbgangList.Count(); i++)
            {
                ubBoArbeitsgang arbgang = arbgangList.ElementAt(i);
                if (arbgang != null)
                {
                    // A non-empty position-number filter limits planning to the listed positions.
                    if (xApsSortItem.ArbeitsgangPositionsnummernFilter.Count > 0 && !xApsSortItem.ArbeitsgangPositionsnummernFilter.Contains(arbgang.Arbposnr))
                        continue;

                    // Muss auch noch ein reiner APS Arbeitsgang sein (derzeit kein istisritigg ) und noch nicht in Dictionary sein
                    if (!DictTerminierteArbeitsgaenge.ContainsKey(arbgang.ID))
                    {
                        // Letzte Defaultprio
                        arbgang.BetaufItem.ApsInformationItem.Terminierungsart = ubEnumApsTerminierungsart.Vorwaerts;
                        // The order-level APS info gets the forward type and the sort item's
                        // priority before the ignore and fixation checks, so it is set even when
                        // the operation is skipped below.
                        arbgang.BetaufItem.ApsInformationItem.Prioritaet = xApsSortItem.Prioritaet;

                        // User hat diese Kostenstelle für die Terminierung ausgeschlossen (NN Kostenstelle)
                        if (SettingsHelper.ExtSetting.ApsSettings.KostenstellenIgnorieren.Contains(arbgang.KoststItem.KoststID))
                            continue;

                        if (SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben != null)
                            if (!SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben.Value && arbgang.Fixiert)
                                continue;

                        // Nicht fixierte APS AGs immer terminieren / Fixierte bei SemiAPS nochmal terminieren wird terminiert falls Kapazitätstermin früher erfüllt wurde 
                        if (xFromSemiAPS || !arbgang.APSFixiert)
                        {
                            // Generische Daten sichern um ggf Arbeitsgang bei Terminierungfehler auf Ausgangslage setzten zu können
                            DateTime oldStarttermin = arbgang.StartTermin;
                            // The saved start, end and status are used for the status comparison
                            // after planning: a Standard operation whose dates did not change
                            // stays Standard.
                            DateTime oldEndetermin = arbgang.EndeTermin;
                            ubEnumArbgangStatus oldArbgStatus = arbgang.ArbeitsgangStatus;

                            // Terminierung nach dem Ressourcentyp Gruppenplanung ist
                            if (ApsFullAutomaticTask && arbgang.KoststItem.Gruppenplanung)
                            {
                                if (arbgang.istIstArbgang())
                                {
                                    // IstAg muss auch in die Dictionary geschrieben werden, kann auch als GruppenplanungsKostst eingetragen sein
                                    DictTerminierteArbeitsgaenge.Add(arbgang.ID, arbgang);
                                    continue;
                                }

                                // Frühester Beginn verrechnen, nur beim 1. AG durchführen, folgende sind frühester Beginn MANUELL
                                if (arbgang.ubFruehesterBeginn > arbgang.StartTermin | xUseFruehesterBeginn)
                                    arbgang.StartTermin = xFixerEndetermin == new DateTime() ? arbgang.ubFruehesterBeginn : xFixerEndetermin;

                                // The sort item's earliest start is a lower bound on the start; an
                                // unset value, new DateTime(), means there is no bound.
                                if (xApsSortItem.FruehesterStart != new DateTime() && arbgang.StartTermin < xApsSortItem.FruehesterStart)
                                    arbgang.StartTermin = xApsSortItem.FruehesterStart;

                                // With released operations prioritised and gaps between them not
                                // used, a released operation starts right after its predecessor's
                                // end plus that predecessor's lay time. This applies when the
                                // predecessor is released and planned, or is an unfinished Ist
                                // operation; otherwise the operation starts at now. Example: the
                                // predecessor ends at 14:00 with two hours of lay time, so the
                                // start is 16:00.
                                if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren != null)
                                    if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value && SettingsHelper.ExtSetting.ApsSettings.LueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden && arbgang.Freigegeben)
                                        if (arbgang.VorAfoItem != null && (arbgang.VorAfoItem.Freigegeben && DictTerminierteArbeitsgaenge.ContainsKey(arbgang.VorAfoItem.ID) || (arbgang.VorAfoItem.Zustand != ubEnumArbgangZustand.FertigenBeendet && arbgang.VorAfoItem.istIstArbgang())))
                                            arbgang.StartTermin = arbgang.VorAfoItem.EndeTermin.AddTicks(arbgang.VorAfoItem.Liegezeit.Ticks);
                                        else
                                            arbgang.StartTermin = DateTime.Now;

                                // Terminierung
                                TerminierungsManagerLeitstand ta_mang = new TerminierungsManagerLeitstand(arbgang);
                                // Forward pass of the group-planning branch from the start
                                // prepared above.
                                ta_mang.TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts;
                                ta_mang.AnschlussVariante.Anschluss = false;
                                ta_mang.StartTerminierung(false);

                                // Bei unendlich Eignungen direkt hinzufügen und continue
                                if (arbgang.KoststItem.MaximaleKapazitaetsauslastung == 0)
                                {
                                    // Nach Graupenplanung in Dictionary
                                    DictTerminierteArbeitsgaenge.Add(arbgang.ID, arbgang);

                                    // Damit terminiert werden kann und überall der Zustand FZG sichtbar ist
                                    if (oldArbgStatus.In(new ubEnumArbgangStatus[] { ubEnumArbgangStatus.Standard, ubEnumArbgangStatus.ApsVerschoben }))
                                        arbgang.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;

                                    if (oldArbgStatus == ubEnumArbgangStatus.Standard && arbgang.ArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben && arbgang.StartTermin == oldStarttermin && arbgang.EndeTermin == oldEndetermin)
                                        arbgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;

                                    // With unlimited capacity, the operation is added as
                                    // calculated, without group planning and without touching the
                                    // date-changed handler.
                                    continue;
                                }

                                // Damit die Erzeugung der Gruppe vor der VStart/VEnde Zuweisung ist ansonsten verschwinden Arbeitsgänge
                                arbgang.RemoveDatumChangedEventHandler();

                                // Gruppenplanung
                                _ApsGruppenPlanung.StartGruppenplanung(arbgang, DictTerminierteArbeitsgaenge, false);

                                // Damit terminiert werden kann und überall der Zustand FZG sichtbar ist
                                if (oldArbgStatus.In(new ubEnumArbgangStatus[] { ubEnumArbgangStatus.Standard, ubEnumArbgangStatus.ApsVerschoben }))
                                    arbgang.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;

                                // The status is settled before the operation goes into the
                                // dictionary and its handler is attached again; Dictionary.Add
                                // throws if the ID is already present.
                                if (oldArbgStatus == ubEnumArbgangStatus.Standard && arbgang.ArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben && arbgang.StartTermin == oldStarttermin && arbgang.EndeTermin == oldEndetermin)
                                    arbgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                                // Nach Graupenplanung in Dictionary
                                DictTerminierteArbeitsgaenge.Add(arbgang.ID, arbgang);

                                // Update der Maschinenkacheln im Gantt 
                                arbgang.ResetDatumChangedEventHandler();
                                // The self-assignments run the setters once more with the handler
                                // attached.
                                arbgang.StartTermin = arbgang.StartTermin;
                                arbgang.EndeTermin = arbgang.EndeTermin;

                            }
                            else
                            {
                                // In the normal branch, the handler stays detached while the start
                                // is adjusted and the operation planned.
                                arbgang.RemoveDatumChangedEventHandler();

                                // Frühester Beginn verrechnen, nur beim 1. AG durchführen, folgende sind frühester Beginn MANUELL
                                if (arbgang.ubFruehesterBeginn > arbgang.StartTermin | xUseFruehesterBeginn)
                                    arbgang.StartTermin = xFixerEndetermin == new DateTime() ? arbgang.ubFruehesterBeginn : xFixerEndetermin;

                                // The same earliest-start and released-predecessor rules as in the
                                // group-planning branch apply here, in the same order.
                                if (xApsSortItem.FruehesterStart != new DateTime() && arbgang.StartTermin < xApsSortItem.FruehesterStart)
                                    arbgang.StartTermin = xApsSortItem.FruehesterStart;

                                if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren != null)
                                    if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value && SettingsHelper.ExtSetting.ApsSettings.LueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden && arbgang.Freigegeben)
                                        if (arbgang.VorAfoItem != null && (arbgang.VorAfoItem.Freigegeben && DictTerminierteArbeitsgaenge.ContainsKey(arbgang.VorAfoItem.ID) || (arbgang.VorAfoItem.Zustand != ubEnumArbgangZustand.FertigenBeendet && arbgang.VorAfoItem.istIstArbgang())))
                                            arbgang.StartTermin = arbgang.VorAfoItem.EndeTermin.AddTicks(arbgang.VorAfoItem.Liegezeit.Ticks);
                                        else
                                            arbgang.StartTermin = DateTime.Now;

                                // A fixer begin date overrides everything above as long as it is
                                // not before the operation's earliest begin; this is how the
                                // rewinds below move an operation. Example: a fixer begin of 12:00
                                // with an earliest begin of 08:00 sets the start to 12:00.
                                if (arbgang.ubFixerBeginntermin != new DateTime() && arbgang.ubFixerBeginntermin >= arbgang.ubFruehesterBeginn)
                                    arbgang.StartTermin = arbgang.ubFixerBeginntermin;

                                #region Bei APS Leerkachel keine Lücken zwischen freigegebenen Kacheln lassen
                                // Representatives of a cost centre group and group-planning cost
                                // centres are left out of this rule.
                                if (!arbgang.KoststItem.IstKostengruppenStellvertreter && !arbgang.KoststItem.Gruppenplanung)
                                    if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren != null)
                                        if (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren.Value && SettingsHelper.ExtSetting.ApsSettings.LueckenZwischenFreigegebeneArbeitsgaengeNichtVerwenden)
                                        {
                                            // Zuletzt endender freigegebener Arbeitsgang - sofern dessen Ende nach dem Start des Arbeitsgangs liegt, wird der Start auf dessen Ende verschoben
                                            List<ubBoArbeitsgang> collidingAgs = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Freigegeben &&
                                                xF.Zustand != ubEnumArbgangZustand.FertigenBeendet &&
                                                !xF.Fixiert &&
                                                xF.KoststItem.KoststID == arbgang.KoststItem.KoststID &&
                                                xF.ID != arbgang.ID &&
                                                DictTerminierteArbeitsgaenge.ContainsKey(xF.ID)
                                                ).OrderByDescending(xF => xF.EndeTermin).ToList();

                                            // Arbeitsgang für frühesten Start überplanen wenn sich dieser zwischen freigegebenen Arbeitsgängen befindet und der freigegebene prioritär ist 
                                            if (arbgang.Freigegeben && arbgang.Prioritaet == 9999)
                                                collidingAgs = collidingAgs.FindAll(xF => xF.Prioritaet < 9999).OrderByDescending(xF => xF.EndeTermin).ToList();

                                            // Among released, unfinished, unfixed and planned
                                            // operations on the same cost centre, the one that
                                            // ends last decides. Example: if it ends at 15:00
                                            // while this operation starts at 14:00, the start
                                            // moves to 15:00. A released operation with priority
                                            // 9999 only gives way to operations with a lower
                                            // priority value.
                                            if (collidingAgs.Any() &&
                                                collidingAgs.ElementAt(0).EndeTermin >= arbgang.StartTermin)
                                            {
                                                arbgang.StartTermin = collidingAgs.ElementAt(0).EndeTermin;

                                            }
                                        }
                                #endregion

                                TerminierungsManagerLeitstand ta_mang = new TerminierungsManagerLeitstand(arbgang);
                                ta_mang.TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts;
                                ta_mang.AnschlussVariante.Anschluss = false;

                                bool weitereTerminierung = false;
                                bool allg_kalender_rest = false;
                                double? terminierungVom = null;
                                // Forward pass from the prepared start.
                                ta_mang.StartTerminierung(weitereTerminierung, allg_kalender_rest, terminierungVom);

                                // AG kann nach erfolgreichen locFestlegenLocFestlegen im Anschluss auf Warten gefallen sein, einfachere Lösung das Problem von deren Hand zu prüfen, Starttermin 2.0.2
                                // Ag wird das 1. entlang Prioliste auf Warten gesetzt und kann Produktionsreihenfolge verzerren
                                if (arbgang.Zustand == ubEnumArbgangZustand.Warten)
                                {
                                    // An operation left in Warten after planning is set to Bereit
                                    // when the firm parameter read for
                                    // LEITSTAND/VERWENDEN/STOPAFOS equals "N", or when its good
                                    // quantity is zero or less.
                                    if (
                                           (FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "VERWENDEN", "STOPAFOS", "J") == "N" || arbgang.Gutmenge <= 0)
                                       )
                                    {
                                        arbgang.Zustand = ubEnumArbgangZustand.Bereit;
                                    }
                                }

                                // Lückenfüllung im nachhinein falls Arbeitsgang auf der Kostenstelle weiter in den Bereich hineingelegt werden kann
                                SucheFreieLueckeVorwaerts(arbgang, xApsSortItem, xFixerEndetermin, xUseFruehesterBeginn);

                                // VorwaertsBestzeit überplanung zulassen
                                if (arbgang.VorAfoItemNurOffene != null && SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen)
                                    if (arbgang.Ueberlappungsfaktor > 0)
                                        if (arbgang.EndeTermin < arbgang.VorAfoItemNurOffene.EndeTermin && arbgang.StartTermin < arbgang.VorAfoItemNurOffene.EndeTermin)
                                            arbgang.EndeTermin = arbgang.VorAfoItemNurOffene.EndeTermin;

                                // ProduketionsreihenfolgeÄnderung bedingt bei WartezeitÜberschreitung
                                if (i > 0 && SettingsHelper.ExtSetting.ApsSettings.MaxLiegeWarteZeit >= 0 && (SettingsHelper.ExtSetting.ApsSettings.FreigegebeneArbeitsgaengePriorisieren != true || !arbgang.BetaufItem.ArbgangListe.Exists(xF => xF.Freigegeben)))
                                {
                                    // The wait-time check applies only to operations after the
                                    // first, only when MaxLiegeWarteZeit is zero or above, and
                                    // only when either released prioritisation is not switched on
                                    // or the order has no released operation. A null setting and
                                    // false both pass the != true test.
                                    ubBoArbeitsgang vorArbeitsgang = arbgangList.ElementAt(i - 1);
                                    // Only a predecessor on a gap-searching cost centre triggers
                                    // the wait-time rule.
                                    if (vorArbeitsgang.KoststItem.FreieLueckenSuchen)
                                    {
                                        // Zusammengeführte egtlAGs haben noch keinen Status
                                        if (!arbgang.ArbeitsgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).Exists(xF => xF.istIstArbgang()))
                                        {
                                            // The operation must also have no unfinished Ist
                                            // operation in its own operation list. Example:
                                            // MaxLiegeWarteZeit is 2, the predecessor ends at
                                            // 08:00 one day, and this operation starts at 08:00
                                            // three days later; 3 > 2, so planning restarts.
                                            if ((arbgang.StartTermin - vorArbeitsgang.EndeTermin).TotalDays > SettingsHelper.ExtSetting.ApsSettings.MaxLiegeWarteZeit)
                                            {
                                                // Nächste Kostenstellenreihenfolge holen
                                                ubBoArbeitsgang nextArbgangItem = arbgangList.FirstOrDefault(xF => xF.KoststItem != null && xF.KoststItem.FreieLueckenSuchen);
                                                // WTZ auf neuer Kostenstelle überschritten
                                                if (nextArbgangItem != null)
                                                {
                                                    // The first operation in position order on a
                                                    // gap-searching cost centre gets a fixer begin one
                                                    // day later. That is its current start plus one day
                                                    // when none was set, and otherwise the previous
                                                    // fixer begin plus one day, so each restart pushes
                                                    // it further.
                                                    if (nextArbgangItem.ubFixerBeginntermin == new DateTime())
                                                        nextArbgangItem.ubFixerBeginntermin = nextArbgangItem.StartTermin.AddDays(1);
                                                    else
                                                        nextArbgangItem.ubFixerBeginntermin = nextArbgangItem.ubFixerBeginntermin.AddDays(1);

                                                    // Reinitialisieren
                                                    DateTime fixerBeginntermin = nextArbgangItem.ubFixerBeginntermin;
                                                    i = -1;
                                                    ReleaseBaFromDictTerminierteArbeitsgaenge(arbgang.BetaufItem);
                                                    nextArbgangItem.ubFixerBeginntermin = fixerBeginntermin;
                                                    arbgang.ResetDatumChangedEventHandler();
                                                    continue;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Once accepted, the handler is attached again and the final dates
                                // are written through the setters before the status is set.
                                arbgang.ResetDatumChangedEventHandler();

                                // Update der Maschinenkacheln im Gantt 
                                arbgang.StartTermin = arbgang.StartTermin;
                                arbgang.EndeTermin = arbgang.EndeTermin;

                                // Damit terminiert werden kann und überall der Zustand FZG sichtbar ist
                                if (oldArbgStatus.In(new ubEnumArbgangStatus[] { ubEnumArbgangStatus.Standard, ubEnumArbgangStatus.ApsVerschoben }))
                                    arbgang.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;

                                if (oldArbgStatus == ubEnumArbgangStatus.Standard && arbgang.ArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben && arbgang.StartTermin == oldStarttermin && arbgang.EndeTermin == oldEndetermin)
                                    arbgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;

                                // Gruppenplanung
                                if (xApsSortItem.ArbeitsgangPositionsnummernFilter.Count == 0 && arbgang.DbiRefArbgangAddedToGraphic && !arbgang.KoststItem.ParalleleAbarbeitung && !arbgang.KoststItem.Passiv && !arbgang.KoststItem.Extern && !arbgang.KoststItem.IstKostengruppenStellvertreter && !arbgang.KoststItem.Gruppenplanung && i > 0)
                                {
                                    // Because the list is sorted in ascending order, index i - 1
                                    // is the predecessor planned just before.
                                    ubBoArbeitsgang vorArbeitsgang;

                                    // Letzter Arbeitsgangindex holen
                                    try { vorArbeitsgang = arbgangList.ElementAt(i - 1); } catch (Exception) { vorArbeitsgang = null; }
                                    if (vorArbeitsgang?.KoststItem != null)
                                        if (vorArbeitsgang.KoststItem.KoststID == arbgang.KoststItem.KoststID)
                                            if (!vorArbeitsgang.Freigegeben && !vorArbeitsgang.Fixiert && !vorArbeitsgang.APSFixiert)
                                            {
                                                // Only a predecessor on the same cost centre that is
                                                // not released, not fixed and not APS-fixed is
                                                // reconsidered. Collisions are planned, unfixed
                                                // operations on that cost centre with a positive
                                                // duration that lie wholly between the predecessor's
                                                // start and this operation's start.
                                                List<ubBoArbeitsgang> collidingAgs = DataStoreManager.ArbeitsgangList.FindAll(xF => DictTerminierteArbeitsgaenge.ContainsKey(xF.ID) &&
                                                    xF.KoststItem.KoststID == arbgang.KoststItem.KoststID &&
                                                    xF.StartTermin >= vorArbeitsgang.StartTermin &&
                                                    xF.EndeTermin <= arbgang.StartTermin &&
                                                    xF.ID != arbgang.ID &&
                                                    xF.ID != vorArbeitsgang.ID &&
                                                    xF.StartTermin < xF.EndeTermin &&
                                                    !xF.Fixiert);

                                                // Gruppenplanung löschen wenn Arbeitsgänge in der Spanne vorhanden sind
                                                if (collidingAgs.Any())
                                                {
                                                    // Both leave the dictionary, and the predecessor
                                                    // gets a fixer begin at the latest end among the
                                                    // colliding operations, so on its next pass it is
                                                    // placed after them.
                                                    DictTerminierteArbeitsgaenge.Remove(arbgang.ID);
                                                    DictTerminierteArbeitsgaenge.Remove(vorArbeitsgang.ID);
                                                    // Neuen frühesten Beginn
                                                    vorArbeitsgang.ubFixerBeginntermin = collidingAgs.Max(xF => xF.EndeTermin);

                                                    // damit der i Index gleich bleibt bzw auf -1 gesetzt wird damit keine Array out of Bound Exception kommt
					                                i -= 2;
					                                // Example: at i = 4 the next passes run i = 3, the
					                                // predecessor, then i = 4 again; at i = 1 they run i
					                                // = 0.
					                                if (i < 0)
                                                        i = -1;
                                                    continue;
                                                }
                                            }
                                }

                                // Hinwärts Endetermin fixieren
                                if (xFixerEndetermin != new DateTime())
                                    xFixerEndetermin = arbgang.EndeTermin;

                                // Nach Lückenfüllung in Dictionary
                                if (!DictTerminierteArbeitsgaenge.ContainsKey(arbgang.ID))
                                {
                                    // When a fixer end was given, it now holds this operation's
                                    // end, and the next operation takes it as its start when its
                                    // earliest-begin rule applies. ContainsKey guards against the
                                    // duplicate-key exception of Add.
                                    DictTerminierteArbeitsgaenge.Add(arbgang.ID, arbgang);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Forward-plans every descendant order of the given order, deepest first, skipping order
        /// numbers already in xBaList and recording each one it plans; the given order itself is
        /// not planned here.
        /// </summary>
        public void VorwaertsterminierungChildBetriebsauftraege(ubBoBetauf xParentBetriebsauftrag, ref List<long> xBaList)
        {
            foreach (ubBoBetauf childBA in xParentBetriebsauftrag.StrukturItemConnected.ChildrenBetaufs)
            {
                // Descendants are handled before the child itself, so each child is planned after
                // its own children.
                VorwaertsterminierungChildBetriebsauftraege(childBA, ref xBaList);

                if (!xBaList.Contains(childBA.Betaufnr))
                {
                    // A fresh sort item carries only the order, so no position filter or earliest
                    // start from elsewhere applies.
                    ubBoApsBaPrioItem BaItem = new ubBoApsBaPrioItem() { BetaufItem = childBA };
                    // The child is planned without fixer dates, so all of its plannable operations
                    // are considered.
                    Vorwaertsterminierung(BaItem, LueckenFuellen);
                    // Recording the number stops a child that can be reached through several
                    // parents from being planned twice.
                    xBaList.Add(BaItem.BetaufItem.Betaufnr);
                }
            }
        }
    }
}
