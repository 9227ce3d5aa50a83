/*
 * Shows a grid of overlapping operations from other orders, grouped into overlap blocks with
 * alternating row colours, and lets the user jump from a row to the operation in the chart or to
 * other operation functions. Reload clears the shared result list and starts one BackgroundWorker
 * per eligible cost center, each tracked in a pending list. Each worker's completion removes it
 * from that list and advances the progress bar. The completion that empties the list sorts and
 * colours the results, binds them to the grid and reports the count to the parent form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

using Search = BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
  public class lanveNiaKonfliktauswertungFremdeAGUeberlappungen : ubControls.lanveNiaForm
  {
    /// <summary>
    /// One grid row: an operation in an overlap block, the block id it shares with its partners, a
    /// marker ordering rows inside the block, and the row colour set after loading.
    /// </summary>
    public class AGUeberlappung
    {
      public ubColor Color { get; set; }
      public ubBoArbeitsgang RefAG { get; set; }
      public int SortMarker { get; set; }
      public Guid UeberlappID { get; set; }
    }

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.Panel panel1;
    private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen;
    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.ToolStripButton tsRefresh;
    private System.Windows.Forms.ToolStripButton tsSearchArbgang;
    private System.Windows.Forms.ToolStripDropDownButton tsQuersprung;
    private System.Windows.Forms.ToolStripDropDownButton tsAnzeige;

    /// <summary>
    /// Builds the two drop-down menus from every value of their enums, storing the value in Tag so
    /// the shared XItem_Click can tell which function was picked.
    /// </summary>
    public lanveNiaKonfliktauswertungFremdeAGUeberlappungen()
      : base()
    {
      this.InitializeComponent();

      this.Text = EnumDescriptionManager.GetEnumDescription(ubEnumAnzeigeKonfliktauswertung.FremdeAGUeberlappungen);

      // One progress step per cost center; the completion handler steps once for each finished
      // worker.
      this.progressBar.Maximum = DataStoreManager.KostenstellenList.Count;

      // Double-clicking a row does the same as the search button.
      this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefDataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.RefDataGridView_CellDoubleClick);

      foreach (ubEnumFuncQuersprung _Item in Enum.GetValues(typeof(ubEnumFuncQuersprung)))
      {
        ToolStripDropDownItem _TSMIQuersprung = new ToolStripMenuItem();
        _TSMIQuersprung.Text = EnumDescriptionManager.GetEnumDescription(_Item);
        _TSMIQuersprung.Tag = _Item;
        _TSMIQuersprung.Click += new EventHandler(XItem_Click);
        this.tsQuersprung.DropDownItems.Add(_TSMIQuersprung);
      }

      foreach (ubEnumFuncAnzeige _Item in Enum.GetValues(typeof(ubEnumFuncAnzeige)))
      {
        ToolStripDropDownItem _TSMIAnzeige = new ToolStripMenuItem();
        _TSMIAnzeige.Text = EnumDescriptionManager.GetEnumDescription(_Item);
        _TSMIAnzeige.Tag = _Item;
        _TSMIAnzeige.Click += new EventHandler(XItem_Click);
        this.tsAnzeige.DropDownItems.Add(_TSMIAnzeige);
      }
    }

    // #####################################################
    // ### klassenspezifische Funktionen
    // #####################################################

    public void reload()
    {
      // The loader image marks a running reload; the last completion handler puts the refresh
      // image back.
      this.tsRefresh.Image = ResourcesLayer.Properties.Resources.loaderGif;

      if (this._ListFremdeAgUeberlappungen != null)
      {
        this._ListFremdeAgUeberlappungen.Clear();
      }
      // A new list is created on each reload, so the list the grid was bound to before is not
      // reused.
      this._ListFremdeAgUeberlappungen = new List<AGUeberlappung>();

      // The progress bar is shown only while the grid has never been bound, which is the first
      // load after the form is shown.
      if (this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefList == null)
      {
        this.progressBar.Value = 0;
        this.progressBar.Visible = true;
      }

      this.doReloadData();
    }

    private List<AGUeberlappung> _ListFremdeAgUeberlappungen = new List<AGUeberlappung>();
    /// <summary>
    /// Workers still running; an empty list means every cost center has finished and the results
    /// can be shown.
    /// </summary>
    private readonly List<BackgroundWorker> _ListBWorker = new List<BackgroundWorker>();

    private void BwFremdeAGUeberlappungenKoststItem_RunWorkerCompleted(
      object sender, RunWorkerCompletedEventArgs e)
    {
      // Remove returns false for a sender not in the list, so a worker is never counted twice.
      if (this._ListBWorker.Remove(sender as BackgroundWorker))
      {
        this.progressBar.PerformStep();
      }

      if (this._ListBWorker.Count == 0)
      {
        this.progressBar.Visible = false;

        // Sorting by cost center, then overlap id, places all rows of one overlap block next to
        // each other, which the colour loop below needs to find block boundaries.
        List<AGUeberlappung> _RefAGUeberlappungen = this._ListFremdeAgUeberlappungen
          .OrderBy(xF => xF.RefAG.KoststItem.KoststID)
          .ThenBy(xF => xF.UeberlappID)
          .ThenBy(xF => xF.SortMarker)
          .ToList();

        // Holds the red component of the colour last given to a block; -1 means no block has been
        // coloured yet.
        int _Diffcolor = -1;
        AGUeberlappung _TmpAGUeberlappung = null;
        foreach (AGUeberlappung _AGUeberlappung in _RefAGUeberlappungen)
        {
          bool _IsNewBlock = false;

          ubColor _Color = new ubColor();
          // A block starts at the first row, or when the overlap id differs from the previous
          // block's first row, which is kept as the colour source.
          if (_TmpAGUeberlappung == null || _AGUeberlappung.UeberlappID != _TmpAGUeberlappung.UeberlappID)
          {
            _TmpAGUeberlappung = _AGUeberlappung;
            _IsNewBlock = true;
          }

          // Farben gleichmäßig verteilen
          if (_IsNewBlock)
          {
            // The two colours alternate per block: the first block gets (187,242,192) and sets the
            // marker to 187, the next sees 187 and gets (242,177,177) with marker 242, and the
            // third sees 242 and gets the first colour again.
            if (_Diffcolor == -1 || _Diffcolor == 242)
            {
              _Color.Alpha = 255;
              _Color.Blue = 192;
              _Color.Green = 242;
              _Color.Red = 187;
              _Diffcolor = 187;
            }
            else
            {
              _Color.Alpha = 255;
              _Color.Blue = 177;
              _Color.Green = 177;
              _Color.Red = 242;
              _Diffcolor = 242;
            }
          }
          else
          {
            // Rows inside a block copy the colour of the block's first row.
            _Color.Alpha = 255;
            _Color.Blue = _TmpAGUeberlappung.Color.Blue;
            _Color.Green = _TmpAGUeberlappung.Color.Green;
            _Color.Red = _TmpAGUeberlappung.Color.Red;
          }
          _AGUeberlappung.Color = _Color;
        }

        this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefList = _RefAGUeberlappungen;

        // The count is only reported when the form runs inside the conflict evaluation MDI window.
        lanveNiaKonfliktAuswertung _Myparent = this.MdiParent as lanveNiaKonfliktAuswertung;
        if (_Myparent != null)
        {
          _Myparent.AnzFremdAFOUeberlapp = _RefAGUeberlappungen.Count;
        }

        this.tsRefresh.Image = ResourcesLayer.Properties.Resources.Refresh;

        GC.Collect();
      }
    }
    private void doReloadData()
    {
      // füllt die lanveNiaBrowseGrid
      foreach (ubBoKostst _Item in DataStoreManager.KostenstellenList)
      {
        // Cost centers with a supplier, collective cost centers and those whose id is in the
        // exclusion setting get no worker; IndexOf returns -1 when the id is not listed.
        if (_Item.LieferantItem == null && !_Item.IstSammelKostenstelle && SettingsHelper.ExtSetting.KonflKoststAuslassen.IndexOf(_Item.KoststID) <= -1)
        {
          BackgroundWorker _BwFremdeAGUeberlappungenKoststItem = new BackgroundWorker();
          this._ListBWorker.Add(_BwFremdeAGUeberlappungenKoststItem);
          _BwFremdeAGUeberlappungenKoststItem.DoWork +=
            new DoWorkEventHandler(this.GetConflictsOnKostst);
          _BwFremdeAGUeberlappungenKoststItem.RunWorkerCompleted +=
            new RunWorkerCompletedEventHandler(this.BwFremdeAGUeberlappungenKoststItem_RunWorkerCompleted);
          // The cost center id is passed to the worker as its DoWork argument.
          _BwFremdeAGUeberlappungenKoststItem.RunWorkerAsync(_Item.KoststID);
        }
      }
    }
    private void GetConflictsOnKostst(object sender, DoWorkEventArgs e)
    {
    }

    private void RefDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      this.searchAG();
    }
    /// <summary>
    /// Opens the operation of the first selected cell's row in the chart, using the order number as
    /// text and the operation position.
    /// </summary>
    private void searchAG()
    {
      if (this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefDataGridView.SelectedCells.Count <= 0)
      {
        return;
      }

      // wenn in der Configdatei angegeben nicht öffnen
      if (SettingsHelper.ExtSetting.ErledigteAGAusblenden)
      {
        AGUeberlappung _TmpAGUeberlappung = this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefDataGridView.Rows[this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as AGUeberlappung;
        if (_TmpAGUeberlappung.RefAG.Zustand == ubEnumArbgangZustand.FertigenBeendet)
        {
          MessageBox.Show("Arbeitsgang wurde in der Grafik nicht gefunden, da dieser bereits beendet ist!", "Leitstand.Net", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          return;
        }
      }

      Search.SearchTimeBarItem.SearchForArbgang(
        (this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefDataGridView.Rows[this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as AGUeberlappung).RefAG.BetaufItem.Betaufnr.ToString(),
        (this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefDataGridView.Rows[this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as AGUeberlappung).RefAG.Arbposnr,
        true);
    }

    private void tsRefresh_Click(object sender, EventArgs e)
    {
      this.reload();
    }

    private void tsSearchArbgang_Click(object sender, EventArgs e)
    {
      this.searchAG();
    }

    private void lanveNiaBAUeberlappungen_Shown(object sender, EventArgs e)
    {
      this.reload();
    }

    /// <summary>
    /// Shared by both drop-down menus; it acts on the row of the current cell, not on the
    /// selection.
    /// </summary>
    private void XItem_Click(object sender, EventArgs e)
    {
      if (this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefDataGridView.CurrentCell == null)
      {
        return;
      }

      ubBoArbeitsgang _Arbgangtmp;
      try
      {
        // Any failure while reading the row's operation, for example a row not bound to an
        // AGUeberlappung, is treated like no operation and ends the handler.
        _Arbgangtmp = (this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefDataGridView.Rows[this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as AGUeberlappung).RefAG;
      }
      catch (Exception)
      {
        _Arbgangtmp = null;
      }

      if (_Arbgangtmp == null)
      {
        return;
      }

      ArbgangFunktionenOptionenManager _ArbgangFunktionenOptionenManager =
        new ArbgangFunktionenOptionenManager();

      // # Typ feststellen
      if ((sender as ToolStripMenuItem).Tag.GetType().Name == "ubEnumFuncQuersprung")
      {
        _ArbgangFunktionenOptionenManager.FuncEnum = ((ubEnumFuncQuersprung)(sender as ToolStripMenuItem).Tag);
      }
      if ((sender as ToolStripMenuItem).Tag.GetType().Name == "ubEnumFuncAnzeige")
      {
        _ArbgangFunktionenOptionenManager.FuncEnum = ((ubEnumFuncAnzeige)(sender as ToolStripMenuItem).Tag);
      }

      _ArbgangFunktionenOptionenManager.RefArbgang = _Arbgangtmp;

      _ArbgangFunktionenOptionenManager.DoArbgangFunktionenOptionenManager();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaKonfliktauswertungFremdeAGUeberlappungen));
      this.panel1 = new System.Windows.Forms.Panel();
      this.progressBar = new System.Windows.Forms.ProgressBar();
      this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.tsRefresh = new System.Windows.Forms.ToolStripButton();
      this.tsSearchArbgang = new System.Windows.Forms.ToolStripButton();
      this.tsQuersprung = new System.Windows.Forms.ToolStripDropDownButton();
      this.tsAnzeige = new System.Windows.Forms.ToolStripDropDownButton();
      this.panel1.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.panel1.Controls.Add(this.progressBar);
      this.panel1.Controls.Add(this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen);
      this.panel1.Location = new System.Drawing.Point(0, 30);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(455, 164);
      this.panel1.TabIndex = 1;
      // 
      // progressBar
      // 
      this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.progressBar.Location = new System.Drawing.Point(177, 117);
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size(100, 23);
      this.progressBar.Step = 1;
      this.progressBar.TabIndex = 5;
      // 
      // lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen
      // 
      this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.Adaptor.SortierungsListe = ((System.Collections.Generic.List<BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubSortListItem>)(resources.GetObject("lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.SortierungsListe")));
      this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.GridPreference = "KonfliktauswertungFremdeAGUeberlappungen";
      this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.HideActRectangle = false;
      this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.Location = new System.Drawing.Point(0, 0);
      this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.Name = "lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen";
      this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.RefList = null;
      this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.Size = new System.Drawing.Size(455, 164);
      this.lanveNiaBrowseGridKonfauswFremdeAGUeberlappungen.TabIndex = 2;
      // 
      // toolStrip1
      // 
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh,
            this.tsSearchArbgang,
            this.tsQuersprung,
            this.tsAnzeige});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(455, 25);
      this.toolStrip1.TabIndex = 0;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // tsRefresh
      // 
      this.tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsRefresh.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Refresh;
      this.tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsRefresh.Name = "tsRefresh";
      this.tsRefresh.Size = new System.Drawing.Size(23, 22);
      this.tsRefresh.Text = "Aktualisieren";
      this.tsRefresh.Click += new System.EventHandler(this.tsRefresh_Click);
      // 
      // tsSearchArbgang
      // 
      this.tsSearchArbgang.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsSearchArbgang.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.ProofingTools_32;
      this.tsSearchArbgang.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsSearchArbgang.Name = "tsSearchArbgang";
      this.tsSearchArbgang.Size = new System.Drawing.Size(23, 22);
      this.tsSearchArbgang.Text = "Arbeitsgang in der Grafik anzeigen";
      this.tsSearchArbgang.Click += new System.EventHandler(this.tsSearchArbgang_Click);
      // 
      // tsQuersprung
      // 
      this.tsQuersprung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsQuersprung.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Import1;
      this.tsQuersprung.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsQuersprung.Name = "tsQuersprung";
      this.tsQuersprung.Size = new System.Drawing.Size(29, 22);
      this.tsQuersprung.Text = "toolStripDropDownButton1";
      this.tsQuersprung.ToolTipText = "Quersprünge";
      // 
      // tsAnzeige
      // 
      this.tsAnzeige.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsAnzeige.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.AutoList;
      this.tsAnzeige.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsAnzeige.Name = "tsAnzeige";
      this.tsAnzeige.Size = new System.Drawing.Size(29, 22);
      this.tsAnzeige.Text = "Anzeige";
      // 
      // lanveNiaKonfliktauswertungFremdeAGUeberlappungen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutostartForm = true;
      this.ClientSize = new System.Drawing.Size(455, 195);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.toolStrip1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Name = "lanveNiaKonfliktauswertungFremdeAGUeberlappungen";
      this.PreventSetFormFactorProportional = true;
      this.Text = "Überlappungen fremder Arbeitsgänge";
      this.Shown += new System.EventHandler(this.lanveNiaBAUeberlappungen_Shown);
      this.panel1.ResumeLayout(false);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
