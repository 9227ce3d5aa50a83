/*
 * Colours and labels the cost-centre rows of the scheduling Gantt's resource list from the state
 * of their open actual operations. CheckMaschinenZustandStartUp collects the operations of one
 * cost centre from DataStoreManager.ArbeitsgangList and tests their states in a fixed priority:
 * fault, set-up, released, producing. Where a state matches, the start colour is the list's back
 * colour and the end colour comes from the Gantt object of the first matching operation. Set-up,
 * released and producing rows may also get a label with a good-quantity percentage.
 * CheckStoerungen walks every group row and its children and reloads the capacity graphic of each
 * cost-centre row.
 */
using System.Drawing;
using System.Linq;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Gantt;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    public static class CheckMaschinenStatus
    {
        /// <summary>Prüft den Maschinenstatus der Zeile nach einer Änderung am Arbeitsgang erneut.</summary>
        public static void CheckMaschinenZustand(RessourceItem xRefScheduleItem, ubBoArbeitsgang xArbeitsgang) =>
            CheckMaschinenZustandStartUp(xRefScheduleItem, xArbeitsgang.KoststItem);

        /// <summary>
        /// Prüft einenn Maschinenstatus (RUSTEP) beim Programmstart
        /// </summary>
        /// <param name="xRefScheduleItem">Ressourcen-Element</param>
        /// <param name="xRefKostst">Kostenstelle</param>
        public static void CheckMaschinenZustandStartUp(RessourceItem xRefScheduleItem, ubBoKostst xRefKostst)
        {
            // Keeps only operations of this cost centre for which istIstArbgang is true and whose
            // state is anything but FertigenBeendet; every branch below reads only this list.
            var VorhandeneArbgangListe = DataStoreManager.ArbeitsgangList.FindAll(xF => (xF.KoststItem.KoststID == xRefKostst.KoststID) && xF.istIstArbgang() && xF.Zustand != (ubEnumArbgangZustand.FertigenBeendet));

            // A row whose cost-centre ID equals its group ID is left as it is; no colour or text
            // is changed.
            if (xRefKostst.KostgruItem.KostgruID == xRefKostst.KoststID) //Auch bei Kgruppe auslassen
            {
                return;
            }

            // With no open operation, both gradient colours are set to the same value and the text
            // is not touched.
            if (VorhandeneArbgangListe.Count == 0)
            {
                //Keine Arbeitsgänge, gibt nur Info für Tooltip
                xRefScheduleItem.BackgroundColor = Color.FromName("0");
                xRefScheduleItem.BackgroundColorTo = Color.FromName("0");
                return;
            }

            #region klaeren / Maschine gestört
            // A fault outranks every other state: the first Stoerung operation gives the colour,
            // and the method returns without changing the text.
            if (VorhandeneArbgangListe.FirstOrDefault(xF => (xF.Zustand == ubEnumArbgangZustand.Stoerung)) != null)
            {
                xRefScheduleItem.BackgroundColor = SchedGanttManager.ManageScheduleGantt.RessourceListBackColor;

                var VorhandeneFreieMa =
                    VorhandeneArbgangListe.FirstOrDefault(xF => (xF.Zustand == ubEnumArbgangZustand.Stoerung));
                if (VorhandeneFreieMa != null)
                {
                    xRefScheduleItem.BackgroundColorTo = SchedGanttManager.GetDbiObject(VorhandeneFreieMa.dbiRefArbgang).BackgroundColor;
                }
                return;
            }
            #endregion klaeren / Maschine gestört

            #region vorbereitet
            // Set-up is tested only when no operation is faulted; the first Ruesten operation
            // gives the colour.
            if (VorhandeneArbgangListe.FirstOrDefault(xF => (xF.Zustand == ubEnumArbgangZustand.Ruesten)) != null)
            {
                xRefScheduleItem.BackgroundColor = SchedGanttManager.ManageScheduleGantt.RessourceListBackColor;

                var VorhandeneFreieMa =
                    VorhandeneArbgangListe.FirstOrDefault(xF => (xF.Zustand == ubEnumArbgangZustand.Ruesten));
                if (VorhandeneFreieMa != null)
                {
                    xRefScheduleItem.BackgroundColorTo = SchedGanttManager.GetDbiObject(VorhandeneFreieMa.dbiRefArbgang).BackgroundColor;
                }

                #region soll Rüsten als Text anzeigen
                // The label step is skipped when ProzentAnzeigeISTAGHide is on, and for rows that
                // are not ubDbiKostst, since the text is built from the row's ItemKostst.
                if (BusinessLayer.Settings.SettingsHelper.ExtSetting.ProzentAnzeigeISTAGHide)
                {
                    return;
                }

                if (VorhandeneArbgangListe.FirstOrDefault(xF => (xF.Zustand == ubEnumArbgangZustand.Ruesten)) == null)
                {
                    return;
                }

                if (!(xRefScheduleItem is ubDbiKostst))
                {
                    return;
                }

                var VorhandeneRuestendeMa = VorhandeneArbgangListe.FirstOrDefault(xF => (xF.Zustand == ubEnumArbgangZustand.Ruesten));
                // Unlike the released and producing branches, the set-up label is rewritten even
                // when Gutmenge is 0, which prints 00.0 %; the format 00.0 keeps two integer
                // digits, so 5 prints as 05.0.
                if (VorhandeneRuestendeMa != null && VorhandeneRuestendeMa.Menge > 0)
                {
                    // Percent is 100 / Menge * Gutmenge, so Menge 40 and Gutmenge 10 give 25.
                    // Without a positive Menge only the text is shown.
                    xRefScheduleItem.Text = $"{BusinessLayer.Manager.ToolTip.ToolTipHelper.GetLogicalExpression(((ubDbiKostst)xRefScheduleItem).ItemKostst, BusinessLayer.Settings.SettingsHelper.ExtSetting.KoststTextGantt)} ({100 / (VorhandeneRuestendeMa.Menge) * (VorhandeneRuestendeMa.Gutmenge):00.0} %)";
                }
                else
                {
                    // A null expression becomes an empty label, not null.
                    xRefScheduleItem.Text = BusinessLayer.Manager.ToolTip.ToolTipHelper.GetLogicalExpression(((ubDbiKostst)xRefScheduleItem).ItemKostst, BusinessLayer.Settings.SettingsHelper.ExtSetting.KoststTextGantt) ?? "";
                }

                return;
                #endregion soll Rüsten als Text anzeigen
            }
            #endregion vorbereitet

            #region frei oder koa oder acc

            // Released or fixed-and-released operations come third, and this block does not
            // return: a producing operation found below replaces the colour and, if its quantities
            // allow, the label.
            if (VorhandeneArbgangListe.FirstOrDefault(xF => xF.Zustand.In(new[] { ubEnumArbgangZustand.Freigegeben, ubEnumArbgangZustand.FixiertUndFreigegeben })) != null)
            {
                xRefScheduleItem.BackgroundColor = SchedGanttManager.ManageScheduleGantt.RessourceListBackColor;

                var agfrei = VorhandeneArbgangListe.FirstOrDefault(xF => xF.Zustand.In(new[] { ubEnumArbgangZustand.Freigegeben, ubEnumArbgangZustand.FixiertUndFreigegeben }));
                if (agfrei != null)
                {
                    xRefScheduleItem.BackgroundColorTo = SchedGanttManager.GetDbiObject(agfrei.dbiRefArbgang).BackgroundColor;
                    // The label is written only when both Menge and Gutmenge are positive and the
                    // row is a ubDbiKostst; otherwise the current text stays.
                    if ((agfrei.Menge > 0) && (agfrei.Gutmenge > 0))
                    {
                        if (xRefScheduleItem is ubDbiKostst dbiKostst)
                        {
                            xRefScheduleItem.Text = $"{BusinessLayer.Manager.ToolTip.ToolTipHelper.GetLogicalExpression(dbiKostst.ItemKostst, BusinessLayer.Settings.SettingsHelper.ExtSetting.KoststTextGantt)} ({(100 / (agfrei.Menge)) * (agfrei.Gutmenge):00.0} %)";
                        }
                    }
                }
            }

            #endregion frei oder koa oder acc

            #region Läuft als otherlabeltext hinzufügen falls and

            // Without a producing operation, whatever the released block set stays and the method
            // ends.
            if (VorhandeneArbgangListe.FirstOrDefault(xF => (xF.Zustand == ubEnumArbgangZustand.Produzieren)) == null)
            {
                return;
            }

            xRefScheduleItem.BackgroundColor = SchedGanttManager.ManageScheduleGantt.RessourceListBackColor;

            var VorhandeneLaeuftMa =
                VorhandeneArbgangListe.FirstOrDefault(xF => (xF.Zustand == ubEnumArbgangZustand.Produzieren));
            if (VorhandeneLaeuftMa == null)
            {
                return;
            }

            xRefScheduleItem.BackgroundColorTo = SchedGanttManager.GetDbiObject(VorhandeneLaeuftMa.dbiRefArbgang).BackgroundColor;

            // As with released operations, the label needs positive Menge and Gutmenge; a row that
            // is not a ubDbiKostst keeps its text but still gets the colours set above.
            if ((VorhandeneLaeuftMa.Menge > 0) && (VorhandeneLaeuftMa.Gutmenge > 0))
            {
                if (!(xRefScheduleItem is ubDbiKostst dbiKostst))
                {
                    return;
                }

                xRefScheduleItem.Text = $"{BusinessLayer.Manager.ToolTip.ToolTipHelper.GetLogicalExpression(dbiKostst.ItemKostst, BusinessLayer.Settings.SettingsHelper.ExtSetting.KoststTextGantt)} ({(100 / (VorhandeneLaeuftMa.Menge)) * (VorhandeneLaeuftMa.Gutmenge):00.0} %)"; 
            }

            #endregion Läuft als otherlabeltext hinzufügens
        }

        /// <summary>
        /// Prüft Stöungen
        /// </summary>
        public static void CheckStoerungen()
        {
            // Top-level items are group rows and their children are cost-centre rows; only
            // ubDbiKostst children with an ItemKostst are redrawn, with null as the third argument
            // of LoadKapazitaeten2Graphic.
            foreach (RessourceItem refKostg in SchedGanttManager.ManageScheduleGantt.RessourceItems)
            {
                foreach (RessourceItem refKostst in refKostg.RessourceItems)
                {
                    if (!(refKostst is ubDbiKostst dbiKostst))
                    {
                        continue;
                    }

                    if (dbiKostst.ItemKostst != null)
                    {
                        SchedMainManager.LoadKapazitaeten2Graphic(SchedGanttManager.ManageScheduleGantt, refKostst, null, dbiKostst.ItemKostst);
                    }
                }
            }
        }
    }
}
