/*
 * Backward-schedules each open simulation operation so that it finishes on its due date, and
 * writes the result to its Gantt bar. StartTerminVerteilung picks the operations from the shared
 * SimulationsManager and resolves a due date for each one. It sets that date as the end, lets
 * TerminierungsManagerLeitstand compute the start, and refreshes the chart once after the loop.
 */
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Simulation;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung.Simulation
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BusinessLayer.ubBusinessObjects;
    using BusinessLayer.Terminierung;
    using Forms;
    using ubControls.SimulationsControls;
    using ubDbiObjects;

    public class SimulationsTerminManager
    {
         private readonly SimulationsManager _RefSimulationsManager;

        public SimulationsTerminManager(SimulationsManager xSimulationsManager)
        {
            this._RefSimulationsManager = xSimulationsManager;
        }



        public void StartTerminVerteilung()
        {
            this._RefSimulationsManager.AusgabeText = string.Format("{0}: Starte Terminverteilungssimulation...", DateTime.Now.ToString("T"));

            lanveNiaWaiting tmpWaiting = new lanveNiaWaiting();

            tmpWaiting.Text = "Simulation";
            tmpWaiting.ReflblAktion.Text = "Terminsimulation wird durchgeführt...bitte warten";
            tmpWaiting.Show();

            List<ubBoArbeitsgang> arbGangList =
                this._RefSimulationsManager.SchedSimulationGanttManager.SimulationsArbeitsgangList.FindAll(xF => !xF.istIstArbgang());

            // With FixierungNichtAufheben set, fixed operations are excluded along with actual
            // ones.
            if (_RefSimulationsManager.SimulationParameterHolder.FixierungNichtAufheben)
            {
                arbGangList = this._RefSimulationsManager.SchedSimulationGanttManager.SimulationsArbeitsgangList
                    .FindAll(xF => !xF.istIstArbgang() && !xF.Fixiert);
            }

            foreach (ubBoArbeitsgang tmpArbGang in arbGangList)
            {
                Application.DoEvents();

                ubDbiArbgang tmpDbiArbgang = this._RefSimulationsManager.SchedSimulationGanttManager
                    .GetSimulationDbiObject(tmpArbGang.dbiRefArbgang);

                if (tmpDbiArbgang == null) continue;

                // new DateTime() equals DateTime.MinValue, which marks a missing date here. The
                // due date falls back in order: first the delivery date of the first order in
                // BetaufKommListe, then the Wunschtermin of BetaufItem. Example: an empty list and
                // a Wunschtermin of the 15th give an end of the 15th.
                DateTime tmpWunschtermin = new DateTime();
           
                if (tmpArbGang.BetaufItem.BetaufKommListe.Count > 0 &&
                    tmpArbGang.BetaufItem.BetaufKommListe[0].Auftrag.LieferDatum != DateTime.MinValue)
                {
                    tmpWunschtermin = tmpArbGang.BetaufItem.BetaufKommListe[0].Auftrag.LieferDatum;
                }
  
                if (tmpWunschtermin == DateTime.MinValue &&
                    tmpArbGang.BetaufItem.Wunschtermin != DateTime.MinValue)
                {
                    tmpWunschtermin = tmpArbGang.BetaufItem.Wunschtermin;
                }
  
                // Operations with neither date keep their current dates and bar.
                if (tmpWunschtermin == DateTime.MinValue) continue;

                tmpArbGang.EndeTermin = tmpWunschtermin;

                // The bar's end is set before scheduling because backward scheduling works from
                // EndeTermin; only Start is read back afterwards.
                tmpDbiArbgang.End = tmpArbGang.EndeTermin;

                TerminierungsManagerLeitstand tmpTerminierungsManagerLeitstand = new TerminierungsManagerLeitstand(tmpArbGang);

                tmpTerminierungsManagerLeitstand.TerminierungsArt = Majesty.Terminierung.Enums.ubEnumTerminierungsart.Rueckwaerts;
                tmpTerminierungsManagerLeitstand.AnschlussVariante.Anschluss = false;
                tmpTerminierungsManagerLeitstand.StartTerminierung();

                tmpDbiArbgang.Start = tmpArbGang.StartTermin;
            }

            this._RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.Refresh();

            tmpWaiting.Close();
            tmpWaiting.Dispose();
            // Unlike the capacity run, the completion message is written after the refresh and
            // after the waiting form is closed.
            this._RefSimulationsManager.AusgabeText = string.Format("Beendet {0}",Environment.NewLine);
        }
    }
}
