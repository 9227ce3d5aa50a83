/*
 * Shows the orders from DataStoreManager.BetaufList that pass the MDI parent's filters and have
 * SachkontoMachbar false. Showing the form or clicking refresh calls ReloadAsync, which filters on
 * a worker thread through ReloadData, reports progress to the progress bar, binds the result to
 * the grid and passes the count to the parent. The two drop-down menus are filled from enum values
 * and all route through ItemClick, which hands the current row's first unfinished operation to
 * ArbgangFunktionenOptionenManager. Double-clicking a cell or pressing the search button calls
 * SearchAg to locate an operation of the selected order in the graphic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    public partial class lanveNiaKonfliktauswertungGefaehrdeteBA : lanveNiaForm
    {
         public lanveNiaKonfliktauswertungGefaehrdeteBA()
        {
            InitializeComponent();

            // Replaces the title set in the designer with the enum's description.
            Text = BusinessLayer.Manager.EnumDescriptionManager.GetEnumDescription(BusinessLayer.ubEnumerations.ubEnumAnzeigeKonfliktauswertung.GefaehrdeteBetriebsauftraege);

            lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefDataGridView.CellDoubleClick += RefDataGridViewCellDoubleClick;
            

        // Adds one menu item per enum value and stores the boxed value in Tag, which ItemClick
        // later uses to tell the two enum types apart.
        foreach (object lEnumFunction in Enum.GetValues(typeof(BusinessLayer.ubEnumerations.ubEnumFuncQuersprung)))
            {
                ToolStripDropDownItem lMenuItem = new ToolStripMenuItem
                {
                    Text = EnumDescriptionManager.GetEnumDescription(
                        (Enum)lEnumFunction),
                    Tag = lEnumFunction
                };

                lMenuItem.Click += ItemClick;

                tsQuersprung.DropDownItems.Add(lMenuItem);
            }

            // Fills the display menu the same way; both menus share ItemClick.
            foreach (object lEnumFunction in Enum.GetValues(typeof(BusinessLayer.ubEnumerations.ubEnumFuncAnzeige)))
            {
                ToolStripDropDownItem lMenuItam = new ToolStripMenuItem
                {
                    Text = EnumDescriptionManager.GetEnumDescription(
                        (Enum)lEnumFunction),
                    Tag = lEnumFunction
                };

                lMenuItam.Click += ItemClick;

                tsAnzeige.DropDownItems.Add(lMenuItam);
            }
        }

         /// <summary>
         /// Called from the Shown and refresh handlers without awaiting. Steps run in order: loader
         /// icon, optional progress bar, registration of the form name, background filtering,
         /// unregistration, binding and count update, then the normal icon and a hidden bar.
         /// </summary>
         public async void ReloadAsync()
         {
             tsRefresh.Image = Resources.loaderGif;

             // The bar is shown only on the first load, while the grid still has no list; later
             // reloads show only the loader icon.
             if (lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefList == null)
             {
                 progressBar.Value = 0;
                 progressBar.Visible = true;
             }

             // The form's name stays in this shared list only for the duration of the background
             // filtering.
             SchedMainManager.ListSachkontoCheckFunctions.Add("lanveNiaKonfliktauswertungGefaehrdeteBA");

             // Created on the UI thread, so each report is posted back to that thread and may set
             // the progress bar.
             Progress<int> listGefaehrdeteBaProgressChanged = new Progress<int>(ErmittleGefaehrdeteBaProgressChanged);

             List<BusinessLayer.ubBusinessObjects.ubBoBetauf> lData = await Task.Run(() => ReloadData(listGefaehrdeteBaProgressChanged));

             SchedMainManager.ListSachkontoCheckFunctions.Remove("lanveNiaKonfliktauswertungGefaehrdeteBA");

             // The same list instance is used for both the original and the displayed list.
             lanveNiaBrowseGridKonfauswGefaehrdeteBA.OriginRefList = lData;
             lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefList = lData;

             // The count is passed on only when the form is hosted in the conflict-evaluation
             // parent.
             if (MdiParent is lanveNiaKonfliktAuswertung lParent)
             {
                 lParent.AnzGefBA = lData.Count;
             }

             tsRefresh.Image = Resources.Refresh;

             progressBar.Visible = false;
         }

         private void ErmittleGefaehrdeteBaProgressChanged(int xProgress)
         {
             progressBar.Value = xProgress;
         }

        /// <summary>
        /// Arbeitsgang Funktionen Optionen
        /// </summary>
        /// <param name="xSender">Argument object</param>
        /// <param name="xE">Argument EventArgs</param>
        private void ItemClick(object xSender, EventArgs xE)
        {
            // Clicks from anything other than a menu item are ignored.
            if (!(xSender is ToolStripMenuItem sender))
            {
                return;
            }

            if (lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefDataGridView.CurrentCell == null)
            {
                return;
            }

            BusinessLayer.ubBusinessObjects.ubBoArbeitsgang aktAG;

            try
            {
                // Takes the order bound to the current row and its first operation whose state is
                // not FertigenBeendet. If the row holds no order, the as-cast gives null and the
                // exception is caught, so aktAG is null.
                aktAG = (((lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefDataGridView.Rows[lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefDataGridView.CurrentCell.RowIndex]).DataBoundItem as BusinessLayer.ubBusinessObjects.ubBoBetauf).ArbgangListe.FirstOrDefault(f => f.Zustand != BusinessLayer.ubEnumerations.ubEnumArbgangZustand.FertigenBeendet));
            }
            catch (Exception)
            {
                // ignored
                aktAG = null;
            }

            if (aktAG == null)
            {
                return;
            }

            // liste mit den optionsklassen für funktionen
            ArbgangFunktionenOptionenManager AGFunktionenManagerObject = new ArbgangFunktionenOptionenManager();

            // The Tag's runtime type name decides which enum FuncEnum is cast to; each menu item
            // matches one of the two checks.
            if (sender.Tag.GetType().Name == "ubEnumFuncQuersprung")
            {
                AGFunktionenManagerObject.FuncEnum =
                    (BusinessLayer.ubEnumerations.ubEnumFuncQuersprung)sender.Tag;
            }

            if (sender.Tag.GetType().Name == "ubEnumFuncAnzeige")
            {
                AGFunktionenManagerObject.FuncEnum =
                    (BusinessLayer.ubEnumerations.ubEnumFuncAnzeige)sender.Tag;
            }

            AGFunktionenManagerObject.RefArbgang = aktAG;

            AGFunktionenManagerObject.DoArbgangFunktionenOptionenManager();
        }

        private void LeitstandKonfliktauswertungGefaehrdeteBaShown(object xSender, EventArgs e)
        {
            ReloadAsync();
        }

        private void RefDataGridViewCellDoubleClick(object xSender, DataGridViewCellEventArgs xE)
        {
            SearchAg();
        }

        /// <summary>
        /// Runs on a worker thread and returns a new list, leaving BetaufList as it is. An empty
        /// BetaufList skips the loop, so the division never sees zero.
        /// </summary>
        private List<BusinessLayer.ubBusinessObjects.ubBoBetauf> ReloadData(IProgress<int> xProgress)
        {
            List<BusinessLayer.ubBusinessObjects.ubBoBetauf> lBaList = new List<BusinessLayer.ubBusinessObjects.ubBoBetauf>();

            int lCounter = 0;

            foreach (BusinessLayer.ubBusinessObjects.ubBoBetauf betauf in DataStoreManager.BetaufList)
            {
                lCounter++;

                // Progress is reported for every order before filtering. For example, with 200
                // orders the third gives 0.5 × 3 = 1.5, which Convert.ToInt32 rounds to 2, and the
                // last gives 100.
                xProgress.Report(Convert.ToInt32((decimal.Divide(100, DataStoreManager.BetaufList.Count) * lCounter)));

                // Without the conflict-evaluation parent, lParent is null and every filter below
                // is skipped.
                lanveNiaKonfliktAuswertung lParent = MdiParent as lanveNiaKonfliktAuswertung;

                // With the order filter active, orders whose number is not in BAFilterListe are
                // dropped.
                if (lParent != null && lParent.BAFilterAktiv && lParent.BAFilterListe.IndexOf(betauf.Betaufnr) == -1)
                {
                    continue;
                }

                if (lParent?.ArtikelFilter != null && lParent.ArtikelFilter.Artnr != betauf.ArtikelItem.Artnr)
                {
                    continue;
                }

                if (lParent != null)
                {
                    // DateTime.MinValue means no lower bound. Only the date parts are compared, so
                    // an order starting on the from-date is kept.
                    if (lParent.VonDatum.Date != DateTime.MinValue)
                    {
                        if (betauf.StartDat.Date < lParent.VonDatum.Date)
                        {
                            continue;
                        }
                    }
                }

                if (lParent != null)
                {
                    // In the same way, MinValue means no upper bound, and an order ending on the
                    // to-date is kept.
                    if (lParent.BisDatum.Date != DateTime.MinValue)
                    {
                        if (betauf.EndeDat.Date > lParent.BisDatum.Date)
                        {
                            continue;
                        }
                    }
                }

                // Only orders whose SachkontoMachbar is false reach the list.
                if (betauf.SachkontoMachbar) continue;

                lBaList.Add(betauf);
            }

            return lBaList;
        }

        private void SearchAg()
        {
            // Without a selected cell there is no row to search from.
            if (lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefDataGridView.SelectedCells.Count <= 0)
            {
                return;
            }

            // This check runs only when finished operations are hidden. An order whose operations
            // have all ended gets a message instead of a search.
            if (SettingsHelper.ExtSetting.ErledigteAGAusblenden)
            {
                BusinessLayer.ubBusinessObjects.ubBoArbeitsgang lArbgang = ((lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefDataGridView.Rows[lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefDataGridView.SelectedCells[0].RowIndex]).DataBoundItem as BusinessLayer.ubBusinessObjects.ubBoBetauf).ArbgangListe.FirstOrDefault(xF => xF.Zustand != BusinessLayer.ubEnumerations.ubEnumArbgangZustand.FertigenBeendet);

                if (lArbgang == null)
                {
                    MessageBox.Show(@"Arbeitsgang wurde in der Grafik nicht gefunden, da dieser bereits beendet ist!", @"Leitstand.Net", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // Uses the row of the first selected cell and jumps to that order's first operation
            // that has not ended; when all have ended, and so are still shown, to its first one.
            SearchTimeBarItem.SearchForArbgang(((lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefDataGridView.Rows[lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefDataGridView.SelectedCells[0].RowIndex]).DataBoundItem as BusinessLayer.ubBusinessObjects.ubBoBetauf).Betaufnr.ToString(), ((lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefDataGridView.Rows[lanveNiaBrowseGridKonfauswGefaehrdeteBA.RefDataGridView.SelectedCells[0].RowIndex]).DataBoundItem as BusinessLayer.ubBusinessObjects.ubBoBetauf).ArbgangListe.OrderBy(f=>f.Zustand==BusinessLayer.ubEnumerations.ubEnumArbgangZustand.FertigenBeendet).FirstOrDefault().Arbposnr, true);
        }
        /// <summary>
        /// Reloads with the filters the parent holds at the time of the click.
        /// </summary>
        private void TsRefreshClick(object xSender, EventArgs xE)
        {
            ReloadAsync();
        }

        /// <summary>
        /// Does the same as double-clicking a grid cell.
        /// </summary>
        private void TsSearchArbgangClick(object xSender, EventArgs xE)
        {
            SearchAg();
        }
    }
}
