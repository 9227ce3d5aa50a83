/*
 * Reschedules the open simulation operations onto the capacity calendar chosen in the capacity
 * simulation control, then hands over to the follow-up scheduling simulation.
 * StartKalenderSimulation needs the shared SimulationsManager's current control to be a
 * lanveNiaKapazitaetssimulation; otherwise it returns after writing only the start message. Each
 * selected operation gets the control's calendar and is scheduled forwards by
 * TerminierungsManagerLeitstand. Its computed start and end are then copied onto its Gantt bar,
 * and the chart is refreshed once at the end.
 */
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Simulation;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung.Simulation
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BusinessLayer.ubBusinessObjects;
    using BusinessLayer.Terminierung;
    using ubControls.SimulationsControls;
    using ubDbiObjects;


    public class SimulationsKapazitaetsManager
    {
        private readonly SimulationsManager _RefSimulationsManager;

        public SimulationsKapazitaetsManager(SimulationsManager xSimulationsManager)
        {
            this._RefSimulationsManager = xSimulationsManager;
        }

        public void StartKalenderSimulation()
        {
            this._RefSimulationsManager.AusgabeText = string.Format("{0}: Starte Kapazitätssimulation...", DateTime.Now.ToString("T"));

            // The as-cast yields null for any other control type, which ends the run before the
            // waiting form is created.
            lanveNiaKapazitaetssimulation tmpSimulationsKapazitaetsControl = _RefSimulationsManager.CurrentSimulationsControl as lanveNiaKapazitaetssimulation;
            if (tmpSimulationsKapazitaetsControl == null)
            {
                return;
            }
        
            Forms.lanveNiaWaiting tmpWaiting = new Forms.lanveNiaWaiting();
            tmpWaiting.Text="Simulation";
            tmpWaiting.ReflblAktion.Text="Kapazitätssimulation wird durchgeführt...bitte warten";

            tmpWaiting.Show();

            List<ubBoArbeitsgang> arbGangList =
                this._RefSimulationsManager.SchedSimulationGanttManager.SimulationsArbeitsgangList.FindAll(xF => !xF.istIstArbgang());

            // Actual (Ist) operations are always excluded; with FixierungNichtAufheben set, fixed
            // operations are dropped as well so their dates stay untouched.
            if (_RefSimulationsManager.SimulationParameterHolder.FixierungNichtAufheben)
            {
                arbGangList = this._RefSimulationsManager.SchedSimulationGanttManager.SimulationsArbeitsgangList
                    .FindAll(xF => !xF.istIstArbgang() && !xF.Fixiert);
            }

            foreach (ubBoArbeitsgang tmpArbGang in arbGangList)
            {
                // Pumps the message queue so the waiting form keeps repainting during the loop.
                Application.DoEvents();

                tmpArbGang.Kalender = tmpSimulationsKapazitaetsControl.SimulationsKalender;

                ubDbiArbgang tmpDbiArbgang = this._RefSimulationsManager.SchedSimulationGanttManager
                        .GetSimulationDbiObject(tmpArbGang.dbiRefArbgang);

                // An operation without a bar in the simulation chart keeps the calendar assigned
                // above but is not scheduled.
                if (tmpDbiArbgang == null) continue;

                TerminierungsManagerLeitstand tmpTerminierungsManagerLeitstand = new TerminierungsManagerLeitstand(tmpArbGang);

                tmpTerminierungsManagerLeitstand.TerminierungsArt = Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts;
                tmpTerminierungsManagerLeitstand.AnschlussVariante.Anschluss = false;
                // Start and end are read back from the operation only after StartTerminierung, so
                // the bar shows the dates computed with the new calendar.
                tmpTerminierungsManagerLeitstand.StartTerminierung();

                tmpDbiArbgang.Start = tmpArbGang.StartTermin;
                tmpDbiArbgang.End = tmpArbGang.EndeTermin;
            }

            this._RefSimulationsManager.AusgabeText =string.Format("Beendet {0}",Environment.NewLine);

            // The completion message is written before this follow-up simulation runs on the same
            // SimulationsManager.
            SimulationsTerminierungsManager tmpTerminierungsManager = new SimulationsTerminierungsManager();

            tmpTerminierungsManager.StartSimulation(this._RefSimulationsManager);

            this._RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.Refresh();

            tmpWaiting.Close();
            tmpWaiting.Dispose();

        }



    }
}
