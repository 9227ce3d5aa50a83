/*
 * Builds one ordered output list from the simulated operations in the Gantt manager, grouping
 * related operations next to each other. For each schedule node, it takes the operations of that
 * cost center and adds each operation once, keyed by Betaufnr plus Arbposnr. After adding an
 * operation, it pulls in related operations from the same node, using the grouping kinds
 * configured in settings, in settings order. A waiting window is shown while the loop runs, and
 * start and end messages go to the shared output text.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Simulation;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;

#endregion

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung.Simulation
{
    public class SimulationsZusammenfassungsManager
    {
        /// <summary>
        /// Shared manager that supplies the Gantt simulation data and the output text.
        /// </summary>
        private readonly SimulationsManager _RefSimulationsManager;

        public SimulationsZusammenfassungsManager(SimulationsManager xSimulationsManager)
        {
            _RefSimulationsManager = xSimulationsManager;
        }

        /// <summary>
        /// Example with priorities GleicheFertigungsartikel then ZuBAZugehoerigeArbeitsgaenge. A is
        /// order 1, position 10; B is order 2 with the same article; C is order 1, position 20.
        /// Processing A adds A, then B through the article match, then C through the same order,
        /// giving A, B, C. B and C are skipped later because they are already present.
        /// </summary>
        public List<ubBoArbeitsgang> StartZusammenfassung()
        {
            //Ausgabe im Output
            _RefSimulationsManager.AusgabeText = $"{DateTime.Now.ToString("T")}: Starte Zusammenfassungssimulation...";
            lanveNiaWaiting wait = new lanveNiaWaiting { Text = "Simulation", ReflblAktion = { Text = "Zusammenfassung wird durchgeführt...bitte warten" } };
            // The progress label is hidden because this loop reports no progress count.
            wait.ReflblFortscrhitt.Visible = false;
            wait.Show();
            List<ubBoArbeitsgang> tmpAusgabeList = new List<ubBoArbeitsgang>();
            // Only operations for which istIstArbgang() returns false take part.
            List<ubBoArbeitsgang> tmpArbgangList = _RefSimulationsManager.SchedSimulationGanttManager.SimulationsArbeitsgangList.FindAll(xF => xF.istIstArbgang() == false);
            // Node order sets the order of the groups in the result.
            foreach (ubDbiKostst tmpKostst in _RefSimulationsManager.SchedSimulationGanttManager.ManageScheduleSimulation.Nodes)
            {
                // Grouping candidates are limited to this cost center. Related operations on other
                // nodes are added only when their own node is reached.
                List<ubBoArbeitsgang> tmpArgsgaenge = tmpArbgangList.FindAll(xF => xF.KoststItem.KoststID == tmpKostst.ItemKostst.KoststID);
                foreach (ubBoArbeitsgang tmpArbgang in tmpArgsgaenge)
                {
                    // Lets the UI process pending messages, so the waiting window keeps repainting
                    // during the long loop.
                    Application.DoEvents();
                    // Skips operations already added, either directly or by an earlier grouping
                    // step.
                    if (tmpAusgabeList.Exists(xF => xF.BetaufItem.Betaufnr == tmpArbgang.BetaufItem.Betaufnr && xF.Arbposnr == tmpArbgang.Arbposnr)) continue;
                    tmpAusgabeList.Add(tmpArbgang);
                    // Settings order sets the order within a group. A kind not listed in the
                    // switch adds nothing.
                    foreach (ubBoSimulationsZusammenfassungsPrioritaeten tmpPrio in SettingsHelper.IntSetting.SimulationsIntSetting.SimulationsZusammenfassungsPrioritaeten)
                    {
                        switch (tmpPrio.ZusammenfassungsArt)
                        {
                            case ubEnumSimulationsZusammenfassungsArten.GleicheFertigungsartikel:
                                GleicheFertigArtikel(tmpArgsgaenge, tmpArbgang, ref tmpAusgabeList);
                                break;
                            case ubEnumSimulationsZusammenfassungsArten.GleicheStuecklistenartikel:
                                GleicheStuecklistenArtikel(tmpArgsgaenge, tmpArbgang, ref tmpAusgabeList);
                                break;
                            case ubEnumSimulationsZusammenfassungsArten.ZuBAZugehoerigeArbeitsgaenge:
                                ZugehoerigeArbeitsgaenge(tmpArgsgaenge, tmpArbgang, ref tmpAusgabeList);
                                break;
                        }
                    }
                }
            }
            wait.Close();
            wait.Dispose();
            // The start message ends without a newline, so this text appears on the same line.
            _RefSimulationsManager.AusgabeText = "Beendet " + Environment.NewLine;
            return tmpAusgabeList;
        }

        /// <summary>
        /// Adds operations from other orders whose article Artnr matches the current order's
        /// article. Operations from the same order are left to ZugehoerigeArbeitsgaenge.
        /// </summary>
        private void GleicheFertigArtikel(List<ubBoArbeitsgang> xTmpArbgangList, ubBoArbeitsgang xTmpArbgang, ref List<ubBoArbeitsgang> xArbgangList)
        {
            foreach (ubBoArbeitsgang tmpArbgangGleicherFertigartikel in xTmpArbgangList)
            {
                if (tmpArbgangGleicherFertigartikel.BetaufItem.Betaufnr == xTmpArbgang.BetaufItem.Betaufnr) continue;
                if (tmpArbgangGleicherFertigartikel.BetaufItem.ArtikelItem.Artnr != xTmpArbgang.BetaufItem.ArtikelItem.Artnr) continue;
                if (xArbgangList.Exists(xF => xF.BetaufItem.Betaufnr == tmpArbgangGleicherFertigartikel.BetaufItem.Betaufnr && xF.Arbposnr == tmpArbgangGleicherFertigartikel.Arbposnr)) continue;
                xArbgangList.Add(tmpArbgangGleicherFertigartikel);
            }
        }

        /// <summary>
        /// Adds an operation from another order when any material Artnr in the current order's
        /// BetstuliListe also appears in that order's list.
        /// </summary>
        private void GleicheStuecklistenArtikel(List<ubBoArbeitsgang> xTmpArbgangList, ubBoArbeitsgang xTmpArbgang, ref List<ubBoArbeitsgang> xArbgangList)
        {
            foreach (ubBoArbeitsgang tmpArbgangGleichesMaterial in xTmpArbgangList)
            {
                if (tmpArbgangGleichesMaterial.BetaufItem.Betaufnr == xTmpArbgang.BetaufItem.Betaufnr) continue;
                foreach (ubBoBetstuli tmpMaterial in xTmpArbgang.BetaufItem.BetstuliListe)
                {
                    if (tmpArbgangGleichesMaterial.BetaufItem.BetstuliListe.Exists(xF => xF.ArtikelItem.Artnr == tmpMaterial.ArtikelItem.Artnr))
                    {
                        // Several materials can match the same operation. This check keeps it from
                        // being added more than once.
                        if (!xArbgangList.Exists(xF => xF.BetaufItem.Betaufnr == tmpArbgangGleichesMaterial.BetaufItem.Betaufnr && xF.Arbposnr == tmpArbgangGleichesMaterial.Arbposnr))
                        {
                            xArbgangList.Add(tmpArbgangGleichesMaterial);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds every operation of the same order. The current operation is already in the list, so
        /// the check skips it.
        /// </summary>
        private void ZugehoerigeArbeitsgaenge(List<ubBoArbeitsgang> xTmpArbgangList, ubBoArbeitsgang xTmpArbgang, ref List<ubBoArbeitsgang> xArbgangList)
        {
            foreach (ubBoArbeitsgang tmpZugehoerigerArbeitsgang in xTmpArbgangList)
            {
                if (tmpZugehoerigerArbeitsgang.BetaufItem.Betaufnr == xTmpArbgang.BetaufItem.Betaufnr)
                    if (!xArbgangList.Exists(xF => xF.BetaufItem.Betaufnr == tmpZugehoerigerArbeitsgang.BetaufItem.Betaufnr && xF.Arbposnr == tmpZugehoerigerArbeitsgang.Arbposnr))
                        xArbgangList.Add(tmpZugehoerigerArbeitsgang);
            }
        }
    }
}
