/*
 * Form that lets the user check calendars in a flat tree and run a calendar tool on them. The
 * constructor fills the tree from DataStoreManager.KalenderList. The execute button collects the
 * checked calendars from the node tags and passes them to
 * KalenderVerwaltungsTools.GenerateKalender, together with the year range and week template from
 * the generation control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.KalenderverwaltungsControls;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.Kalenderverwaltung;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Kalenderverwaltung
{
    public partial class lanveNiaKalenderverwaltungTools : lanveNiaMetroForm
    {
        public lanveNiaKalenderverwaltungTools()
        {
       
            #region UI

            InitializeComponent();

            #endregion UI

            // Only root nodes are created, one per calendar sorted by name, each tagged with its
            // BOTerminierungKalender.
            foreach (BOTerminierungKalender kalenderKopf in DataStoreManager.KalenderList.OrderBy(xF => xF.KalenderName))
            {
                // Knoten erstellen
                var node = new TreeNode
                {
                    Text = kalenderKopf.KalenderName + " / " + kalenderKopf.KalenderBezeich,
                    Tag = kalenderKopf
                };
                treeViewKalenderAuswahl.Nodes.Add(node);
            }


        }

        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void ToolStripButtonToolsExecuteClick(object xSender, EventArgs xE)
        {

            // Reading only Nodes is enough because the constructor adds no child nodes, and each
            // Tag is cast back to the calendar stored there.
            List<BOTerminierungKalender> calendars = (from selectedCalNode in treeViewKalenderAuswahl.Nodes.Cast<TreeNode>()
                                                    where selectedCalNode.Checked
                                                    select selectedCalNode.Tag as BOTerminierungKalender).ToList();

            // With no calendar checked, the user is warned and no tool object is created.
            if (calendars.Count == 0)
            {
                MessageBox.Show("Es muss mind. 1 Kalender zur Generierung ausgewählt sein!","Kein Kalender ausgewählt",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return;
            }


            var tools = new KalenderVerwaltungsTools();

            // Only the generation tab starts any work. With the second tab selected, execute does
            // nothing after the calendar check.
            if (Equals(tabControlTools.SelectedTab, tabPageGenerierung))
            {
                tools.GenerateKalender(WochentemplateControlGenerierung.VonJahr, WochentemplateControlGenerierung.BisJahr, calendars,WochentemplateControlGenerierung.Wochentemplate);
            }

        }

    }
}
