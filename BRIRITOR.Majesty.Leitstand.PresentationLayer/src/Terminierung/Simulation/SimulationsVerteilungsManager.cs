/*
 * Two simulation runs that move operations between cost-center rows of the simulation Gantt chart.
 * StartVerteilung spreads the open operations over all cost centers by giving each next operation
 * to the center that becomes free earliest. It tracks each center's free time in
 * _AufteilungsZeiten and forward-schedules the operation from that time. StartZuteilung takes
 * operations that sit on a cost-group row and tries the group's individual cost centers one after
 * another until the forward-scheduled bar has no time conflict there. Both runs show a waiting
 * form and refresh the chart once at the end.
 */
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Simulation;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;


namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung.Simulation
{
    using BusinessLayer.ubBusinessObjects;
    using BusinessLayer.Terminierung;
    using BusinessLayer.DataAccess;
    using Forms;
    using ubDbiObjects;
    using Dbi.WinControl.Schedule;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class SimulationsVerteilungsManager
    {
        /// <summary>
        /// Maps KoststID to the time from which that cost center is free in the distribution run.
        /// It is filled from the chart rows and advanced to each newly placed operation's end.
        /// </summary>
        private readonly Dictionary<string, DateTime> _AufteilungsZeiten = new Dictionary<string, DateTime>();

        public void StartVerteilung(SimulationsManager xSimulationManager)
        {
            xSimulationManager.AusgabeText = $"{DateTime.Now:T}: Starte Verteilungssimulation...";

            lanveNiaWaiting tmpWaiting = new lanveNiaWaiting();

            tmpWaiting.Text = TextRessource.Simulation;
            tmpWaiting.ReflblAktion.Text = TextRessource.VerteilungWirdDurchgefuehrtBitteWarten;
            tmpWaiting.Show();

            List<ubBoArbeitsgang> arbGangList =
                xSimulationManager.SchedSimulationGanttManager.SimulationsArbeitsgangList.FindAll(xF => !xF.istIstArbgang());

            if (xSimulationManager.SimulationParameterHolder.FixierungNichtAufheben)
            {
                arbGangList = xSimulationManager.SchedSimulationGanttManager.SimulationsArbeitsgangList
                    .FindAll(xF => !xF.istIstArbgang() && !xF.Fixiert);
            }

            List<ubDbiArbgang> tmpDbiArbgangList = new List<ubDbiArbgang>();

            // A center whose actual operation is still running is free from that operation's end;
            // every other center is free from now. Example: at 10:00, an actual operation ending
            // at 14:00 gives 14:00, and one that ended at 09:00 gives 10:00.
            foreach (ubDbiKostst tmpDbiKostst in xSimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.Nodes)
            {

                if (tmpDbiKostst.ItemKostst.ISTArbeitsgangItem != null && tmpDbiKostst.ItemKostst.ISTArbeitsgangItem.EndeTermin >= System.DateTime.Now)
                {
                    _AufteilungsZeiten.Add(tmpDbiKostst.ItemKostst.KoststID, tmpDbiKostst.ItemKostst.ISTArbeitsgangItem.EndeTermin);
                }
                else
                {
                    _AufteilungsZeiten.Add(tmpDbiKostst.ItemKostst.KoststID, DateTime.Now);
                }

                // All bars are collected up front so each operation's bar can be found by ID,
                // whichever row currently holds it.
                foreach (ubDbiArbgang tmpDbiArbgang in tmpDbiKostst.TimeBars)
                {
                    tmpDbiArbgangList.Add(tmpDbiArbgang);
                }
            }

            foreach (var tmpArbGang in arbGangList)
            {
                // Example: center A is free at 08:00 and B at 10:00. The first operation goes to A
                // from 08:00 and, ending at 11:00, moves A to 11:00, so the next operation goes to
                // B at 10:00.
                KeyValuePair<string, DateTime> tmpNextKostst =  GetNextKostst();

                ubBoKostst tmpBoKostst =
                   DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == tmpNextKostst.Key);

                // An operation is skipped when the chosen ID has no entry in
                // DataStoreManager.KostenstellenList; that center's free time is then not
                // advanced.
                if (tmpBoKostst == null) continue;

                 tmpArbGang.KoststItem = tmpBoKostst;

                ubDbiArbgang tmpDbiArbgang = tmpDbiArbgangList.FirstOrDefault(xF => xF.ID == tmpArbGang.dbiRefArbgang);


                if (tmpDbiArbgang == null) continue;

                // Moving the bar means removing it from the row that currently holds it and adding
                // it to the row in Items whose KoststID matches the chosen center.
                dbiScheduleItem tmpScheduleItem = xSimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.NodeFromTimeBar(tmpDbiArbgang);

                if (tmpScheduleItem == null) continue;

                tmpScheduleItem.TimeBars.Remove(tmpDbiArbgang);

                foreach (ubDbiKostst tmpDbiKostst in xSimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.Items)
                {

                    if (tmpDbiKostst.ItemKostst.KoststID != tmpBoKostst.KoststID) continue;

                    tmpDbiKostst.TimeBars.Add(tmpDbiArbgang);

                    break;
                }

                // The operation starts exactly at the center's free time. Forward scheduling then
                // yields EndeTermin, which becomes both the bar's end and the center's next free
                // time.
                tmpDbiArbgang.Start = tmpNextKostst.Value;
                tmpArbGang.StartTermin = tmpDbiArbgang.Start;

                TerminierungsManagerLeitstand tmpTerminierungsManagerLeitstand = new TerminierungsManagerLeitstand(tmpArbGang);

                tmpTerminierungsManagerLeitstand.TerminierungsArt = Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts;
                tmpTerminierungsManagerLeitstand.AnschlussVariante.Anschluss = false;
                tmpTerminierungsManagerLeitstand.StartTerminierung();

                tmpDbiArbgang.End = tmpArbGang.EndeTermin;

                _AufteilungsZeiten[tmpArbGang.KoststItem.KoststID] = tmpArbGang.EndeTermin;
            }
            
            xSimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.Refresh();

            tmpWaiting.Close();
            tmpWaiting.Dispose();
            xSimulationManager.AusgabeText = $@"Beendet{Environment.NewLine}";
        }

        public void StartZuteilung(SimulationsManager xSimulationManager)
        {
            xSimulationManager.AusgabeText = $"{DateTime.Now:T}: Starte Zuteilungssimulation...";

            lanveNiaWaiting tmpWaiting = new lanveNiaWaiting()
            {
                Text = TextRessource.Simulation,
                ReflblAktion =
                {
                    Text = TextRessource.ZuteilungssimulationWirdDurchgefuehrtBitteWarten
                }
            };

            tmpWaiting.Show();

            // Only rows whose KoststID equals their own group's KostgruID as text are processed;
            // these stand for the cost group itself. Their operations are handed out in start
            // order.
            foreach (ubDbiKostst tmpKostengruppe in xSimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.Items)
            {
                if (tmpKostengruppe.ItemKostst.KoststID != tmpKostengruppe.ItemKostst.KostgruItem.KostgruID.ToString()) continue;
               
                // FindAll builds a new list, so changing an operation's KoststItem inside the loop
                // does not alter the sequence being iterated.
                foreach (ubBoArbeitsgang tmpArbgangZurZuteilung in
                    xSimulationManager.SchedSimulationGanttManager.SimulationsArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == tmpKostengruppe.ItemKostst.KoststID)
                       .OrderBy(xF => xF.StartTermin))
                {

                    long tmpBeAufNr = tmpArbgangZurZuteilung.BetaufItem.Betaufnr;

                    ubDbiArbgang tmpArbgangItem = xSimulationManager.SchedSimulationGanttManager.GetSimulationDbiObject(tmpArbgangZurZuteilung.dbiRefArbgang);

                    if (tmpArbgangItem == null) continue;

                    // Candidates are the other rows of the same group; the group row itself is
                    // skipped.
                    foreach (ubDbiKostst tmpKostengruppe2 in xSimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.Items)
                    {
                        if (tmpKostengruppe2.ItemKostst.KoststID == tmpKostengruppe.ItemKostst.KostgruItem.KostgruID.ToString()) continue;

                        if (tmpKostengruppe2.ItemKostst.KostgruItem.KostgruID != tmpKostengruppe.ItemKostst.KostgruItem.KostgruID) continue;

                        dbiScheduleItem tmpScheduleItem =
                            xSimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.NodeFromTimeBar(tmpArbgangItem);
                        if (tmpScheduleItem == null) continue;

                        // The bar moves to the candidate before the check, so TimeBarConflicts
                        // tests it on that row. If no candidate is conflict-free, it stays on the
                        // last one tried.
                        tmpScheduleItem.TimeBars.Remove(tmpArbgangItem);

                        tmpArbgangZurZuteilung.KoststItem = tmpKostengruppe2.ItemKostst;

                        tmpKostengruppe2.TimeBars.Add(tmpArbgangItem);

                        TerminierungsManagerLeitstand tmpTerminierungsManagerLeitstand = new TerminierungsManagerLeitstand(tmpArbgangZurZuteilung);

                        tmpTerminierungsManagerLeitstand.TerminierungsArt = Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts;
                        tmpTerminierungsManagerLeitstand.StartTerminierung();

                        if (xSimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeBarConflicts(tmpArbgangItem, tmpKostengruppe2).Count == 0) break;

                        // Otherwise the start is pushed to the end of each operation on the same
                        // individual center that ends after the current start, taken in start
                        // order, and the operation is rescheduled until a conflict-free slot is
                        // found. Example: B1 ends at 10:00 and B2 at 12:00, so 10:00 is tried
                        // first, then 12:00.
                        foreach (ubBoArbeitsgang tmpOtherUsingArbgang in
                            xSimulationManager.SchedSimulationGanttManager.SimulationsArbeitsgangList.FindAll(xF => xF != tmpArbgangZurZuteilung && xF.KoststItem.KoststID == tmpArbgangZurZuteilung.KoststItem.KoststID && xF.KoststItem.KoststID != xF.KostgruItem.KostgruID.ToString() && xF.EndeTermin > tmpArbgangZurZuteilung.StartTermin).OrderBy(xF => xF.StartTermin))
                        {
                            tmpArbgangZurZuteilung.StartTermin = tmpOtherUsingArbgang.EndeTermin;

                            tmpTerminierungsManagerLeitstand = new TerminierungsManagerLeitstand(tmpArbgangZurZuteilung);

                            tmpTerminierungsManagerLeitstand.TerminierungsArt = Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts;
                            tmpTerminierungsManagerLeitstand.StartTerminierung();

                            if (xSimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeBarConflicts(tmpArbgangItem, tmpKostengruppe2).Count == 0) break;

                        }

                        // Repeats the check so a slot found by the inner loop also stops the
                        // search over further candidates.
                        if (xSimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.TimeBarConflicts(tmpArbgangItem, tmpKostengruppe2).Count == 0) break;
                    }
                }
            }

            xSimulationManager.SchedSimulationGanttManager.ManageScheduleSimulation.Refresh();

            tmpWaiting.Close();
            tmpWaiting.Dispose();
            xSimulationManager.AusgabeText = $@"Beendet{ Environment.NewLine}";
        }

        /// <summary>
        /// Returns the entry with the smallest free time; among equal times, OrderBy is stable, so
        /// the first in dictionary enumeration order wins. On an empty dictionary the result is the
        /// default pair with a null key.
        /// </summary>
        private KeyValuePair<string, DateTime> GetNextKostst()
        {
           return _AufteilungsZeiten.OrderBy(xF =>xF.Value).FirstOrDefault();
        }
    }
}
