/*
 * Builds the shortage list off the UI thread and shows it in a grid sorted by article number.
 * Loading starts when the form is shown, when Refresh is clicked or when the sanctioned toggle is
 * clicked; each path goes through ReloadAsync, which runs DoReloadData in a task. DoReloadData
 * reads the shared order list under a lock and reports percentages through Progress<int> back to
 * the progress bar. Each row built from a parts-list item carries a handler that writes its
 * sanctioned quantity back through DataHandler. The toolbar buttons open the ledger window, the
 * article master or help for the selected row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using ubEnumerations = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
	/// <summary>
	/// Lists shortages for the orders in DataStoreManager.BetaufList. It applies the date, order,
	/// article and tolerance filters of the parent lanveNiaKonfliktAuswertung whenever that
	/// window is the MdiParent.
	/// </summary>
	public class lanveNiaKonfliktauswertungFehlteile : lanveNiaForm
	{
		#region Fields

		private System.ComponentModel.IContainer components;
		private ToolStrip toolStrip1;
		private Panel panel1;
		private lanveNiaBrowseGrid lanveNiaBrowseGridKonfauswFehlteile;
		private ProgressBar progressBar;
		private ToolStripButton tsRefresh;
		private ToolStripButton tsSachkonto;
		private ToolStripButton tsHilfe;
		private ToolStripButton tsQuersprungArtst;
		private ToolStripButton tsShowSanktionierteFehlteile;

		#endregion

		#region Constructors

		public lanveNiaKonfliktauswertungFehlteile()
		{
			InitializeComponent();
			// The button only mirrors the stored setting; DoReloadData reads the setting itself,
			// not the button.
			tsShowSanktionierteFehlteile.Checked = SettingsHelper.ExtSetting.KonfliktmodulFehlteileSanktionierteAnzeige;
			Text = EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumAnzeigeKonfliktauswertung.Fehlteile);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Sealed so that the assignment in the constructor cannot reach an override in a derived
		/// class.
		/// </summary>
		public override sealed string Text
		{
			get { return base.Text; }
			set { base.Text = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Runs as async void from event handlers, so every load error has to be caught here. The
		/// progress bar appears only while the grid has no data yet; on a refresh the old rows stay
		/// visible and only the toolbar icon animates.
		/// </summary>
		public async void ReloadAsync()
		{
			tsRefresh.Image = Resources.loaderGif;

			if (lanveNiaBrowseGridKonfauswFehlteile.RefDataGridView.Data == null)
			{
				progressBar.Value = 0;
				progressBar.Visible = true;
			}

			// The name stays in ListSachkontoCheckFunctions only while the load runs. It is
			// removed after the catch, so a failed load removes it too.
			SchedMainManager.ListSachkontoCheckFunctions.Add("lanveNiaKonfliktauswertungFehlteile");
			// Created on the UI thread, so FehlteileWorkerProgressChanged is posted back to that
			// thread and may touch progressBar.
			var fehlteileWorkerProgress = new Progress<int>(FehlteileWorkerProgressChanged);
			List<ubBoFehlteil> result = null;
			try
			{
				result = await Task.Run(() => DoReloadData(fehlteileWorkerProgress));
			}
			catch (Exception xEx)
			{
				// The failed load is reported; the previous rows stay.
				result = null;
				MessageBox.Show(xEx.Message, "Leitstand.Net", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			SchedMainManager.ListSachkontoCheckFunctions.Remove("lanveNiaKonfliktauswertungFehlteile");

			// A null result, which happens after an error, leaves the grid as it was.
			if (result != null) lanveNiaBrowseGridKonfauswFehlteile.RefList = result.OrderBy(xF => xF.RefSachkontoItem.BelegArtikel.Artnr).ToList();

			progressBar.Visible = false;
			tsRefresh.Image = Resources.Refresh;
		}

		/// <summary>
		/// Stores the entry's Saldo as the sanctioned quantity when the row is checked and zero
		/// when it is cleared. The value goes both to DataHandler and to the parts-list item, which
		/// DoReloadData compares on the next load. Example: with Saldo -5, checking stores -5; the
		/// next load finds -5 == -5 and marks the row sanctioned again.
		/// </summary>
		private static void FehlteilStuliSanktioniertChanged(object xSender, EventArgs xE)
		{
			if (xSender is ubBoFehlteil fehlteilItem && fehlteilItem.RefSachkontoItem != null && fehlteilItem.RefBetstuliItem != null)
			{
				DataHandler.SetSachkontoSanktioniert(fehlteilItem.Sanktioniert ? fehlteilItem.RefSachkontoItem.Saldo : decimal.Zero, fehlteilItem.RefBetstuliItem);
				fehlteilItem.RefBetstuliItem.SanktionierteSachkontoMenge = fehlteilItem.Sanktioniert ? fehlteilItem.RefSachkontoItem.Saldo : decimal.Zero;
			}
		}

		/// <summary>
		/// Runs on a worker thread and holds the lock on BetaufList for the whole walk. Each order
		/// adds rows in two loops: first from its own article's negative ledger entries, then from
		/// its parts-list items.
		/// </summary>
		private List<ubBoFehlteil> DoReloadData(IProgress<int> xProgress)
		{
			var currCount = 0;
			var articleFehlteilListList = new List<ubBoFehlteil>();

			lock (DataStoreManager.BetaufList)
			{
				foreach (var betaufItem in DataStoreManager.BetaufList)
				{
					currCount += 1;
					// Counted before any filter, so the bar still reaches 100 when orders are
					// skipped. Example: with 4 orders each step adds 25.
					xProgress?.Report(Convert.ToInt32((decimal.Divide(new decimal(100), DataStoreManager.BetaufList.Count) * currCount)));

					// The order filter applies only while BAFilterAktiv is set. The article filter
					// compares the order's article number.
					if (MdiParent is lanveNiaKonfliktAuswertung autrageFilter && autrageFilter.BAFilterAktiv && autrageFilter.BAFilterListe.IndexOf(betaufItem.Betaufnr) == -1) continue;
					if ((MdiParent as lanveNiaKonfliktAuswertung)?.ArtikelFilter != null && (MdiParent as lanveNiaKonfliktAuswertung).ArtikelFilter.Artnr != betaufItem.ArtikelItem.Artnr) continue;

					foreach (var sachkontoItem in betaufItem.ArtikelItem.Sachkonto.SachkontoListe.FindAll(xF => xF.Saldo < decimal.Zero))
					{
						// The same ledger entry can be reached again through another order; the
						// reference check keeps a single row for it.
						if (articleFehlteilListList.Any(xF => xF.RefSachkontoItem == sachkontoItem)) continue;
						// A date of DateTime.MinValue means that no lower bound is set.
						if (MdiParent is lanveNiaKonfliktAuswertung filterFromMdi1)
							if (filterFromMdi1.VonDatum.Date != DateTime.MinValue)
								if (sachkontoItem.Datum < filterFromMdi1.VonDatum.Date)
									continue;
						if (MdiParent is lanveNiaKonfliktAuswertung filterFromMdi2)
							if (filterFromMdi2.BisDatum.Date != DateTime.MinValue)
								if (sachkontoItem.Datum > filterFromMdi2.BisDatum.Date)
									continue;

						var articleFehlteil = new ubBoFehlteil
						{
							RefSachkontoItem = sachkontoItem,
							RefArtikeIitem = betaufItem.ArtikelItem,
							RefBetaufItem = betaufItem
						};
						articleFehlteilListList.Add(articleFehlteil);
					}

					foreach (var betstuliItem in betaufItem.BetstuliListe)
					{
						// Takes the first outgoing entry in the component's ledger whose voucher
						// number equals the item's order number. Items with no article, no ledger
						// or no such entry are skipped.
						var refSachkontoItem = betstuliItem.ArtikelItem?.Sachkonto?.SachkontoListe.FirstOrDefault(xF => xF.KontoArt == ubEnumerations.SachkontoArt.Abgang && xF.Belegnummer == betstuliItem.Betaufnr);

						if (refSachkontoItem is null) continue;
						var refKonfAuswertung = MdiParent as lanveNiaKonfliktAuswertung;
						if (refKonfAuswertung != null && refKonfAuswertung.VonDatum.Date != DateTime.MinValue)
							if (refSachkontoItem.Datum < refKonfAuswertung.VonDatum.Date)
								continue;
						if (refKonfAuswertung != null && refKonfAuswertung.BisDatum.Date != DateTime.MinValue)
							if (refSachkontoItem.Datum > refKonfAuswertung.BisDatum.Date)
								continue;
						// A tolerance of n days drops the shortage if a BE or BEA entry falls
						// within n days from the entry's date. Example: entry on the 10th with
						// tolerance 3, and a BE on the 12th, so no row.
						if (refKonfAuswertung != null && refKonfAuswertung.ToleranzFehlteile != 0)
							if (betstuliItem.ArtikelItem.Sachkonto.SachkontoListe
							    .FirstOrDefault(xF => xF.Belegtype.In(new[] { "BE", "BEA" })
							                          && xF.Datum.Date >= refSachkontoItem.Datum.Date
							                          && xF.Datum.Date <= refSachkontoItem.Datum.AddDays(refKonfAuswertung.ToleranzFehlteile).Date) !=
							    null)
								continue;
						if (refSachkontoItem.Saldo >= decimal.Zero) continue;
						// Keeps one row per article. Rows from the first loop count as well.
						if (articleFehlteilListList.FirstOrDefault(xF => xF.RefSachkontoItem.BelegArtikel.Artnr == betstuliItem.ArtikelItem.Artnr) != null) continue;
						// When provided material is taken into account, an entry whose provided
						// quantity covers its quantity is not a shortage.
						if (SettingsHelper.ExtSetting.PermSachkontoSettings.BereitgestMatBerueck && refSachkontoItem.Bereitgestellt >= refSachkontoItem.Menge) continue;
						var articleFehlteil = new ubBoFehlteil
						{
							RefSachkontoItem = refSachkontoItem,
							RefArtikeIitem = betstuliItem.ArtikelItem,
							RefBetaufItem = betaufItem,
							RefBetstuliItem = betstuliItem
						};
						// The sanctioned state is restored before the handler is attached, so this
						// restore does not write anything back.
						if (betstuliItem.SanktionierteSachkontoMenge == refSachkontoItem.Saldo)
							articleFehlteil.Sanktioniert = true;
						articleFehlteil.SanktioniertChanged += FehlteilStuliSanktioniertChanged;
						// Sanctioned rows are dropped unless the display setting is on.
						if (articleFehlteil.Sanktioniert && !SettingsHelper.ExtSetting.KonfliktmodulFehlteileSanktionierteAnzeige) continue;
						articleFehlteilListList.Add(articleFehlteil);
					}
				}
					
			}

			return articleFehlteilListList;
		}

		/// <summary>
		/// Called on the UI thread through the Progress&lt;int&gt; made in ReloadAsync.
		/// </summary>
		private void FehlteileWorkerProgressChanged(int xProgress)
		{
			progressBar.Value = xProgress;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaKonfliktauswertungFehlteile));
			toolStrip1 = new ToolStrip();
			tsRefresh = new ToolStripButton();
			tsSachkonto = new ToolStripButton();
			tsHilfe = new ToolStripButton();
			tsQuersprungArtst = new ToolStripButton();
			panel1 = new Panel();
			progressBar = new ProgressBar();
			lanveNiaBrowseGridKonfauswFehlteile = new lanveNiaBrowseGrid();
			tsShowSanktionierteFehlteile = new ToolStripButton();
			toolStrip1.SuspendLayout();
			panel1.SuspendLayout();
			SuspendLayout();
			// 
			// toolStrip1
			// 
			toolStrip1.Items.AddRange(new ToolStripItem[] { tsRefresh, tsSachkonto, tsHilfe, tsQuersprungArtst, tsShowSanktionierteFehlteile });
			toolStrip1.Location = new System.Drawing.Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new System.Drawing.Size(455, 25);
			toolStrip1.TabIndex = 0;
			toolStrip1.Text = "toolStrip1";
			// 
			// tsRefresh
			// 
			tsRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsRefresh.Image = Resources.Refresh;
			tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsRefresh.Name = "tsRefresh";
			tsRefresh.Size = new System.Drawing.Size(23, 22);
			tsRefresh.Text = "Aktualisieren";
			tsRefresh.Click += TsRefreshClick;
			// 
			// tsSachkonto
			// 
			tsSachkonto.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsSachkonto.Image = Resources.settings_16;
			tsSachkonto.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsSachkonto.Name = "tsSachkonto";
			tsSachkonto.Size = new System.Drawing.Size(23, 22);
			tsSachkonto.Text = "Sachkonto";
			tsSachkonto.Click += TsSachkontoClick;
			// 
			// tsHilfe
			// 
			tsHilfe.Alignment = ToolStripItemAlignment.Right;
			tsHilfe.DisplayStyle = ToolStripItemDisplayStyle.Image;
			tsHilfe.Image = Resources._109_AllAnnotations_Help_16x16_72;
			tsHilfe.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsHilfe.Name = "tsHilfe";
			tsHilfe.Size = new System.Drawing.Size(23, 22);
			tsHilfe.Text = "Hilfe / Infos";
			tsHilfe.Click += TsHilfeClick;
			// 
			// tsQuersprungArtst
			// 
			tsQuersprungArtst.DisplayStyle = ToolStripItemDisplayStyle.Text;
			tsQuersprungArtst.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsQuersprungArtst.Name = "tsQuersprungArtst";
			tsQuersprungArtst.Size = new System.Drawing.Size(131, 22);
			tsQuersprungArtst.Text = "Quersprung Fehlartikel";
			tsQuersprungArtst.Click += TsQuersprungArtstClick;
			// 
			// panel1
			// 
			panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			panel1.Controls.Add(progressBar);
			panel1.Controls.Add(lanveNiaBrowseGridKonfauswFehlteile);
			panel1.Location = new System.Drawing.Point(0, 30);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(455, 164);
			panel1.TabIndex = 1;
			// 
			// progressBar
			// 
			progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			progressBar.Location = new System.Drawing.Point(177, 106);
			progressBar.Name = "progressBar";
			progressBar.Size = new System.Drawing.Size(100, 23);
			progressBar.TabIndex = 5;
			// 
			// lanveNiaBrowseGridKonfauswFehlteile
			// 
			lanveNiaBrowseGridKonfauswFehlteile.BrowseTableSetting = null;
			lanveNiaBrowseGridKonfauswFehlteile.Dock = DockStyle.Fill;
			lanveNiaBrowseGridKonfauswFehlteile.GridPreference = "KonfliktauswertungFehlteile";
			lanveNiaBrowseGridKonfauswFehlteile.HideActRectangle = false;
			lanveNiaBrowseGridKonfauswFehlteile.Location = new System.Drawing.Point(0, 0);
			lanveNiaBrowseGridKonfauswFehlteile.Name = "lanveNiaBrowseGridKonfauswFehlteile";
			lanveNiaBrowseGridKonfauswFehlteile.PreventSetFocusOnMouseEnter = false;
			lanveNiaBrowseGridKonfauswFehlteile.RefList = null;
			lanveNiaBrowseGridKonfauswFehlteile.Size = new System.Drawing.Size(455, 164);
			lanveNiaBrowseGridKonfauswFehlteile.TabIndex = 2;
			// 
			// tsShowSanktionierteFehlteile
			// 
			tsShowSanktionierteFehlteile.CheckOnClick = true;
			tsShowSanktionierteFehlteile.DisplayStyle = ToolStripItemDisplayStyle.Text;
			tsShowSanktionierteFehlteile.Image = (System.Drawing.Image)resources.GetObject("tsShowSanktionierteFehlteile.Image");
			tsShowSanktionierteFehlteile.ImageTransparentColor = System.Drawing.Color.Magenta;
			tsShowSanktionierteFehlteile.Name = "tsShowSanktionierteFehlteile";
			tsShowSanktionierteFehlteile.Size = new System.Drawing.Size(177, 22);
			tsShowSanktionierteFehlteile.Text = "Sanktionierte Fehlteile anzeigen";
			tsShowSanktionierteFehlteile.Click += TsShowSanktionierteFehlteileClick;
			// 
			// lanveNiaKonfliktauswertungFehlteile
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			AutoScaleMode = AutoScaleMode.Font;
			AutostartForm = true;
			ClientSize = new System.Drawing.Size(455, 195);
			Controls.Add(panel1);
			Controls.Add(toolStrip1);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			Name = "lanveNiaKonfliktauswertungFehlteile";
			PreventSetFormFactorProportional = true;
			Text = "Fehlteile";
			Shown += LeitstandKonfliktauswertungFehlteileShown;
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			panel1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		#region EventHandler

		/// <summary>
		/// The first load happens when the form is shown, not when it is constructed.
		/// </summary>
		private void LeitstandKonfliktauswertungFehlteileShown(object xSender, EventArgs xE)
		{
			ReloadAsync();
		}

		private void TsHilfeClick(object xSender, EventArgs xE)
		{
			var newForm = new lanveNiaHelpdesk(Name) {Owner = SchedMainManager.HandleForm};
			newForm.Show();
		}

		private void TsQuersprungArtstClick(object xSender, EventArgs xE)
		{
			if (lanveNiaBrowseGridKonfauswFehlteile.RefDataGridView.SelectedCells.Count <= 0) return;
			// Uses the row of the first selected cell and needs a row with an article.
			if (!(lanveNiaBrowseGridKonfauswFehlteile.RefDataGridView.Rows[lanveNiaBrowseGridKonfauswFehlteile.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem is ubBoFehlteil fehlteilItem) || fehlteilItem.RefArtikeIitem == null) return;
			var quersprungManager = new ArbgangFunktionenOptionenManager
			{
				RefArtikelItem = fehlteilItem.RefArtikeIitem,
				FuncEnum = ubEnumerations.ubEnumFuncQuersprung.Artikelstamm
			};

			quersprungManager.DoArbgangFunktionenOptionenManager();
		}

		private void TsRefreshClick(object xSender, EventArgs xE)
		{
			ReloadAsync();
		}

		private void TsSachkontoClick(object xSender, EventArgs xE)
		{
			if (lanveNiaBrowseGridKonfauswFehlteile.RefDataGridView.SelectedCells.Count <= 0) return;
			if (!(lanveNiaBrowseGridKonfauswFehlteile.RefDataGridView.Rows[lanveNiaBrowseGridKonfauswFehlteile.RefDataGridView.SelectedCells[0].RowIndex]
				    .DataBoundItem is ubBoFehlteil fehlteilItem)) return;
			// When ErledigteAGAusblenden is on, an entry without a BelegArtikel opens nothing.
			if (lanveNiaBrowseGridKonfauswFehlteile.RefDataGridView.SelectedCells.Count <= 0 ||
			    SettingsHelper.ExtSetting.ErledigteAGAusblenden && fehlteilItem.RefSachkontoItem.BelegArtikel == null) return;
			var refFehlItem = fehlteilItem.RefSachkontoItem;

			if (refFehlItem == null) return;
			// The ledger window opens for the order whose number equals the entry's voucher
			// number.
			var refAuftrag = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == refFehlItem.Belegnummer);

			if (refAuftrag == null) return;
			var sachkontoAuftrag = new lanveNiaSachkonto(refAuftrag) {Owner = SchedMainManager.HandleForm};
			sachkontoAuftrag.Show();
		}

		private void TsShowSanktionierteFehlteileClick(object xSender, EventArgs xE)
		{
			// The setting is stored first because DoReloadData reads the setting, not the button.
			SettingsHelper.ExtSetting.KonfliktmodulFehlteileSanktionierteAnzeige = tsShowSanktionierteFehlteile.Checked;
			ReloadAsync();
		}

		#endregion
	}
}
