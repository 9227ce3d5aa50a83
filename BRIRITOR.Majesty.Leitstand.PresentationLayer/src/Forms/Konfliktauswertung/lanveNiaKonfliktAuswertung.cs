/*
 * Hosts conflict-evaluation views as MDI children of one toolbar window, and holds the selection
 * settings and conflict counters shared around them. On first display, the Shown handler loads the
 * default preset into the tolerance, article and date fields, may derive a calendar-week range,
 * opens the configured autostart views and colours the selection button. The dropdown builds one
 * checkable item per enum value, and checking or unchecking an item opens or closes the matching
 * child through Anzeigemanager. Refresh finds a reload-style method on each child by reflection
 * and calls it. The Excel export starts any evaluations that are missing, waits on a worker thread
 * until six counters leave -1, and hands those counters to Excel automation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Vorbelegungen;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.Excelautomationen;
using System.Threading;
using System.Drawing;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung {
  /// <summary>
  /// Acts as the MDI container for all evaluation windows; its public fields and properties are
  /// public so other forms can read and set the shared selection and counter values.
  /// </summary>
  public class lanveNiaKonfliktAuswertung : lanveNiaForm {
    #region Datenfelder

    /// <summary>
    /// Set in the Shown handler to the first preset flagged both as a conflict evaluation and as
    /// standard, or null if no preset matches.
    /// </summary>
    public ubVorbelegungen VorbelegungsItem;
    public List<long> BAFilterListe = new List<long>();
    private bool _BaFilterAktiv;
    /// <summary>
    /// A new progress window is created for each export and disposed when ExcelExportAsync
    /// finishes.
    /// </summary>
    private lanveNiaKonfliktauswertungExcelFortschritt _KonfEntwicklungProgress;
    private IContainer components;
    private ToolStrip toolStrip1;
    private ToolStripDropDownButton tsAuswertungsAuswahl;
    private ToolStripButton tsRefreshAll;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton tsSelektion;
    private ToolStripButton tsExcelExport;
    #endregion Datenfelder
    #region Konstruktoren

    public lanveNiaKonfliktAuswertung() {
      InitializeComponent();
      // -1 means a count has not been determined yet; tsExcelExport_Click loads only the
      // evaluations whose counter is still -1. After this constructor, nothing in this class
      // assigns the counters, so they change only through their public setters.
      AnzISTAGZuspaet = -1;
      AnzGefKA = -1;
      AnzGefBA = -1;
      AnzFremdAFOUeberlapp = -1;
      AnzEigeneAFOUeberlapp = -1;
      AnzBAUeberlappungen = -1;
      AnzRessourcenKonflikte = -1;
      ÁnzZuStapeteBestellungen = -1;
    }

    #endregion Konstruktoren
    #region Auto-Properties

    public int AnzBAUeberlappungen { get; set; }
    public int AnzEigeneAFOUeberlapp { get; set; }
    public int AnzFremdAFOUeberlapp { get; set; }
    public int AnzGefBA { get; set; }
    public int AnzGefKA { get; set; }
    public int AnzISTAGZuspaet { get; set; }
    public int AnzRessourcenKonflikte { get; set; }

    public int ÁnzZuStapeteBestellungen { get; set; }

    public ubBoArtikel ArtikelFilter { get; set; }

    /// <summary>
    /// Every assignment triggers a full refresh of all children, even when the value does not
    /// change.
    /// </summary>
    public bool BAFilterAktiv {
      get {
        return _BaFilterAktiv;
      }
      set {
        _BaFilterAktiv = value;
        DoRefreshAll();
      }
    }

    public DateTime BisDatum { get; set; }

    public int ToleranzBAExternalInkonsistenzen { get; set; }
    public int ToleranzBAInternalInkonsistenzen { get; set; }

    public int ToleranzBAUeberlappungen { get; set; }

    public int ToleranzFehlteile { get; set; }

    public DateTime VonDatum { get; set; }
    #endregion Auto-Properties
    #region Methoden

    public void CheckSelektionen() {
      tsSelektion.ForeColor = Color.Black;
      tsSelektion.ToolTipText = "Selektion nicht aktiv";
      // Any tolerance above zero, an article filter, or a start or end date other than
      // DateTime.MinValue turns the button red. Because -0 equals 0, a tolerance of 0 or below
      // counts as inactive.
      if (ToleranzBAExternalInkonsistenzen > -0 || ToleranzBAInternalInkonsistenzen > -0 || ToleranzBAUeberlappungen > -0 || ArtikelFilter != null || VonDatum != DateTime.MinValue || BisDatum != DateTime.MinValue) {
        tsSelektion.ForeColor = Color.Red;
        tsSelektion.ToolTipText = "Selektion aktiv";
      }
    }

    public void DoRefreshAll() {
      // When the permanent ledger-account setting is on, ReleaseSachkonto is called on each
      // article in the data store before the children reload.
      if (SettingsHelper.ExtSetting.PermanentesSachkontoAktiv) {
        foreach (var xArt in DataStoreManager.ArtikelList) {
          xArt.ReleaseSachkonto();
        }
      }
      foreach (Form ChildForm in MdiChildren) {
        // Children that are closing or already closed are skipped, so no reload is invoked on a
        // disposed form.
        if (ChildForm.Disposing || ChildForm.IsDisposed) continue;
        // Looks for a public instance method named reload, then doreload, then reloadasync,
        // ignoring case; the first one found wins. GetMethod throws AmbiguousMatchException if a
        // child has several public overloads of the name it is looking up.
        var xMethodInfo = ChildForm.GetType().GetMethod("reload",
        BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) ?? ChildForm.GetType().GetMethod("doreload",
        BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) ?? ChildForm.GetType().GetMethod("reloadasync",
        BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        // The method is invoked with no arguments, so it must be parameterless. Children without a
        // window handle are skipped, and any Task that reloadasync returns is discarded, not
        // awaited.
        if (xMethodInfo != null && ChildForm.IsHandleCreated) {
          xMethodInfo.Invoke(ChildForm, null);
        }
      }
    }
    #endregion Methoden
    #region Private Methoden

    /// <summary>
    /// Anzeigemanager für die Konfliktauswertungen.
    /// </summary>
    /// <param name="xAuswertung"></param>
    private void Anzeigemanager(ubEnumAnzeigeKonfliktauswertung xAuswertung) {
      // Each call creates a new child instance; an enum value without a case here opens nothing.
      switch (xAuswertung) {
        case ubEnumAnzeigeKonfliktauswertung.GefaehrdeteBetriebsauftraege:
          var xGef = new lanveNiaKonfliktauswertungGefaehrdeteBA {
            MdiParent = this
          };
          xGef.Show();
          break;
        case ubEnumAnzeigeKonfliktauswertung.ISTAGZuSpaet:
          var xZuSpaet = new lanveNiaKonfliktauswertungISTAGZuSpaet {
            MdiParent = this
          };
          xZuSpaet.Show();
          break;
        case ubEnumAnzeigeKonfliktauswertung.InkonsistenzInnerhalbBA:
          var xIKIBA = new lanveNiaInkonsistenzInnerhalbBA {
            MdiParent = this
          };
          xIKIBA.Show();
          break;
        case ubEnumAnzeigeKonfliktauswertung.GefaehrdeteKundenauftraege:
          var xGefKa = new lanveNiaKonfliktauswertungGefaehrdeteKA {
            MdiParent = this
          };
          xGefKa.Show();
          break;
        case ubEnumAnzeigeKonfliktauswertung.UeberlappendeBA:
          var xBAUeberlapp = new lanveNiaKonfliktauswertungBAUeberlappungen {
            MdiParent = this
          };
          xBAUeberlapp.Show();
          break;
        case ubEnumAnzeigeKonfliktauswertung.FremdeAGUeberlappungen:
          var xFAGUeberlapp = new lanveNiaKonfliktauswertungFremdeAGUeberlappungen {
            MdiParent = this
          };
          xFAGUeberlapp.Show();
          break;
        case ubEnumAnzeigeKonfliktauswertung.Fehlteile:
          var xFehlteile = new lanveNiaKonfliktauswertungFehlteile {
            MdiParent = this
          };
          xFehlteile.Show();
          break;
        case ubEnumAnzeigeKonfliktauswertung.Ressourcenkonflikte:
          var xRessKonfl = new lanveNiaKonfliktauswertungRessourcenKonflikte {
            MdiParent = this
          };
          xRessKonfl.Show();
          break;
        case ubEnumAnzeigeKonfliktauswertung.BestellLieferterminkonflikte:
          var xZuStapelt = new lanveNiaKonfliktauswertungZuSpaeteBestellungen {
            MdiParent = this
          };
          xZuStapelt.Show();
          break;
      }
    }

    /// <summary>
    /// Hält den sender immer aktuell (eingehakt).
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void funcAnzItem_CheckStateChanged(object sender, EventArgs e) {
      // A child is matched by its window title equalling the menu text, so each view's Text must
      // equal its enum description for the toggle to find it.
      var xFrmAnz = MdiChildren.FirstOrDefault(xF => xF.Text == (sender as ToolStripMenuItem).Text);
      // Checked with no open child opens one; unchecked with no child does nothing; unchecked with
      // an open child closes it; checked with an already open child does nothing.
      if (xFrmAnz == null && (sender as ToolStripMenuItem).Checked) {
        Anzeigemanager((ubEnumAnzeigeKonfliktauswertung)((sender as ToolStripMenuItem).Tag));
      } else if (xFrmAnz == null) {
        return;
      } else {
        if ((sender as ToolStripMenuItem).Checked == false) {
          xFrmAnz.Close();
        }
      }
    }

    /// <summary>
    /// Dropdownmenü mit Konfliktauswertungen.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsAuswertungsAuswahl_DropDownOpening(object sender, EventArgs e) {
      // The menu is rebuilt on every opening, sorted by description text, so its check marks
      // always mirror which children are open at that moment.
      tsAuswertungsAuswahl.DropDownItems.Clear();
      var xKWTermList = Enum.GetValues(typeof(ubEnumAnzeigeKonfliktauswertung)).Cast<ubEnumAnzeigeKonfliktauswertung>().OrderBy(f => EnumDescriptionManager.GetEnumDescription(f)).ToList();
      var xIdx = 0;
      foreach (var xKW in xKWTermList) {
        var funcAnzItem = new ToolStripMenuItem {
          Text = EnumDescriptionManager.GetEnumDescription(xKW),
          Tag = xKW,
          CheckOnClick = true
        };
        // Checked is set before the handler is attached at the next step, so pre-checking an item
        // does not fire funcAnzItem_CheckStateChanged and open a duplicate view.
        if (MdiChildren.FirstOrDefault(xF => xF.Text == funcAnzItem.Text) != null) {
          funcAnzItem.Checked = true;
        }
        funcAnzItem.CheckStateChanged += funcAnzItem_CheckStateChanged;
        tsAuswertungsAuswahl.DropDownItems.Insert(xIdx, funcAnzItem);
        xIdx++;
      }
    }

    /// <summary>
    /// Event-Handler.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsExcelExport_Click(object sender, EventArgs e) {
      // The progress window is shown first, so it is visible while the missing evaluations load
      // below.
      _KonfEntwicklungProgress = new lanveNiaKonfliktauswertungExcelFortschritt("Konflikte werden ermittelt und an Excel übergeben...bitte warten") { MdiParent = this, StartPosition = FormStartPosition.CenterScreen };
      _KonfEntwicklungProgress.Show();

      if (AnzISTAGZuspaet == -1) {
        // Each evaluation loaded here is created with this form as MDI parent but never shown;
        // only its load method runs.
        var xLST = new lanveNiaKonfliktauswertungISTAGZuSpaet {MdiParent = this};

        // GetMethod with a name only matches public methods with exact casing; if the method is
        // absent, the handler returns without calling ExcelExportAsync.
        var xMsInfo = xLST.GetType().GetMethod("reload");
        if (xMsInfo == null) {
          return;
        }
        xMsInfo.Invoke(xLST, null);
      }

      if (AnzGefKA == -1) {
        var xGefKA = new lanveNiaKonfliktauswertungGefaehrdeteKA {MdiParent = this};

        // ReloadAsync is invoked through reflection and its result is not awaited, so loading
        // continues in the background.
        var xMsInfo = xGefKA.GetType().GetMethod("ReloadAsync");
        if (xMsInfo == null) {
          return;
        }
        xMsInfo.Invoke(xGefKA, null);
      }

      if (AnzGefBA == -1) {
        var xGefBA = new lanveNiaKonfliktauswertungGefaehrdeteBA {MdiParent = this};

        var xMsInfo = xGefBA.GetType().GetMethod("ReloadAsync");
        if (xMsInfo == null) {
          return;
        }
        xMsInfo.Invoke(xGefBA, null);
      }

      if (AnzFremdAFOUeberlapp == -1) {
        var xFAGUeber = new lanveNiaKonfliktauswertungFremdeAGUeberlappungen {MdiParent = this};

        var xMsInfo = xFAGUeber.GetType().GetMethod("reload");
        if (xMsInfo == null) {
          return;
        }
        xMsInfo.Invoke(xFAGUeber, null);
      }

      if (AnzEigeneAFOUeberlapp == -1) {
        var xEgAgUe = new lanveNiaInkonsistenzInnerhalbBA {MdiParent = this};

        var xMsInfo = xEgAgUe.GetType().GetMethod("reload");
        if (xMsInfo == null) {
          return;
        }
        xMsInfo.Invoke(xEgAgUe, null);
      }

      if (AnzBAUeberlappungen == -1) {
        var xBAUeber = new lanveNiaKonfliktauswertungBAUeberlappungen {MdiParent = this};

        // This view is reached through reloadasync, matched case-insensitively.
        var xMsInfo = xBAUeber.GetType().GetMethod("reloadasync", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        if (xMsInfo == null) {
          return;
        }
        xMsInfo.Invoke(xBAUeber, null);
      }
      // The resource-conflict counter is loaded here too, but the wait loop in ExcelExportAsync
      // does not check it, and its value is not exported.
      if (AnzRessourcenKonflikte == -1) {
        var xRessKonfl = new lanveNiaKonfliktauswertungRessourcenKonflikte { MdiParent = this };
        var xMsInfo = xRessKonfl.GetType().GetMethod("reload");
        if (xMsInfo == null) {
          return;
        }
        xMsInfo.Invoke(xRessKonfl, null);
      }
      // Called without awaiting (async void), so the click handler returns at once while the wait
      // runs on a worker thread.
      ExcelExportAsync();
    }

    private async void ExcelExportAsync() {
      await Task.Run(() => {
        // Polls every 100 ms on a thread-pool thread until none of the six counters is -1; if any
        // of them stays -1, the loop never ends and the progress window stays open.
        do {
          Thread.Sleep(100);
        } while (AnzISTAGZuspaet == -1 || AnzGefKA == -1
                                       || AnzGefBA == -1 || AnzFremdAFOUeberlapp == -1
                                       || AnzEigeneAFOUeberlapp == -1
                                       || AnzBAUeberlappungen == -1);
        // One row of seven columns: the six counts, then their sum. For counts 2, 0, 1, 3, 0 and
        // 4, column 6 holds 10.
        int[,] arrColl = new int[1, 7];
        arrColl[0, 0] = AnzISTAGZuspaet;
        arrColl[0, 1] = AnzGefKA;
        arrColl[0, 2] = AnzGefBA;
        arrColl[0, 3] = AnzFremdAFOUeberlapp;
        arrColl[0, 4] = AnzEigeneAFOUeberlapp;
        arrColl[0, 5] = AnzBAUeberlappungen;
        arrColl[0, 6] = AnzISTAGZuspaet + AnzGefKA + AnzGefBA + AnzFremdAFOUeberlapp + AnzEigeneAFOUeberlapp + AnzBAUeberlappungen;

        // The Excel automation runs on the worker thread, not the UI thread.
        var xKonfAuswExcl = new KonfliktAuswertungExcelAutomation();

        xKonfAuswExcl.StartExcelAutomation(arrColl);
      });
      // After the await, execution resumes on the UI synchronization context, so disposing the
      // progress form from here happens on the UI thread.
      if (_KonfEntwicklungProgress != null && !_KonfEntwicklungProgress.IsDisposed) {
        _KonfEntwicklungProgress.Dispose();
      }
    }
    /// <summary>
    /// Handler. Aktion am Symbol.
    /// </summary>
    /// <param name="xSender"></param>
    /// <param name="xE"></param>
    private void TsRefreshAllClick(object xSender, EventArgs xE) {
      DoRefreshAll();
    }

    private void tsSelektion_Click(object xSender, EventArgs xE) {
      // Each click opens a new settings window, even if one is already open.
      var xForm = new lanveNiaKonfliktauswertungSettings {MdiParent = this};
      xForm.Show();
    }

    private void lanveNiaKonfliktAuswertung_FormClosing(object sender, FormClosingEventArgs e) {
      // Clears the static reference to this window on closing, so that reference does not point to
      // a closed form.
      SchedMainManager.RefKonfliktauswertung = null;
    }

    private void lanveNiaKonfliktAuswertung_Shown(object sender, EventArgs e) {
      VorbelegungsItem = VorbelegungsHelper.VorbelegungsListe.FirstOrDefault(xF => xF.IstKonfliktauswertung && xF.IstStandard);
      if (VorbelegungsItem != null) {
        // Unknown control names are ignored. int.Parse throws FormatException on a non-numeric
        // value, which stops the rest of this handler.
        foreach (var vorbItem in VorbelegungsItem.Vorbelegung) {
          switch (vorbItem.ControlName) {
            case "txtBAExternalInkonsistenzen":
              ToleranzBAExternalInkonsistenzen = int.Parse(vorbItem.ControlValue);
              break;
            case "txtToleranzBAInternalInkonsistenzen":
              ToleranzBAInternalInkonsistenzen = int.Parse(vorbItem.ControlValue);
              break;
            case "txtToleranzBAUeberlappungen":
              ToleranzBAUeberlappungen = int.Parse(vorbItem.ControlValue);
              break;
            case "txtF12Artikel":
              // The article is matched by Artnr; if nothing matches, the filter stays null.
              ArtikelFilter = DataStoreManager.ArtikelList.FirstOrDefault(xF => xF.Artnr == vorbItem.ControlValue);
              break;
            case "txtFehlteileKulanztage":
              ToleranzFehlteile = int.Parse(vorbItem.ControlValue);
              break;
          }
        }
      }
      if (SettingsHelper.ExtSetting.KonfliktmodulAktuelleWocheSelektion) {
        // With VonKWSummand 1, the week taken is the one containing today plus 7 days. The end
        // date uses the week of VonDatum plus 7 × BisKWSummand days; getDateTimeFromKW gets true
        // for the start date and false for the end date.
        VonDatum = DatumUmrechnungsManager.getDateTimeFromKW(true, DatumUmrechnungsManager.getKWFromDateTime(DateTime.Now.AddDays(7 * SettingsHelper.ExtSetting.KonfliktmodulVonKWSummand)), false);
        BisDatum = DatumUmrechnungsManager.getDateTimeFromKW(false, DatumUmrechnungsManager.getKWFromDateTime(VonDatum.AddDays(7 * SettingsHelper.ExtSetting.KonfliktmodulBisKWSummand)), false);
      }
      // Processes pending window messages so the container paints before the autostart views are
      // created.
      Application.DoEvents();
      foreach (var autostartForm in SettingsHelper.ExtSetting.AutostartForms) {
        // Only types whose direct base is lanveNiaForm qualify; deeper subclasses are not
        // found. Activator needs a public parameterless constructor.
        var xFormtyp = Assembly.GetExecutingAssembly().GetTypes().Where(a => a.BaseType == typeof(lanveNiaForm) && a.Name == autostartForm).FirstOrDefault();
        // Skips names that match no type, types outside the Konfliktauswertung namespace, and this
        // container itself, so it never nests inside itself.
        if (xFormtyp == null || xFormtyp.Namespace == null || !xFormtyp.Namespace.EndsWith("PresentationLayer.Forms.Konfliktauswertung") || xFormtyp.Name == "lanveNiaKonfliktAuswertung") continue;
        var f = (lanveNiaForm) Activator.CreateInstance(xFormtyp);
        f.MdiParent = this;
        f.Show();
        Application.DoEvents();
      }
      // Runs last so the button colour reflects the preset and dates loaded above.
      CheckSelektionen();
    }

    #endregion Private Methoden
    #region Designer

    /// <summary>
    /// Disposes the designer's component container before the base form releases its own resources.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// IsMdiContainer must stay true, because every child window sets this form as its MdiParent.
    /// </summary>
    private void InitializeComponent() {
      this.toolStrip1 = new ToolStrip();
      this.tsRefreshAll = new ToolStripButton();
      this.toolStripSeparator1 = new ToolStripSeparator();
      this.tsSelektion = new ToolStripButton();
      this.tsAuswertungsAuswahl = new ToolStripDropDownButton();
      this.tsExcelExport = new ToolStripButton();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.Items.AddRange(new ToolStripItem[] {
        this.tsRefreshAll,
        this.toolStripSeparator1,
        this.tsSelektion,
        this.tsAuswertungsAuswahl,
        this.tsExcelExport});
      this.toolStrip1.Location = new Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new Size(922, 25);
      this.toolStrip1.TabIndex = 0;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // tsRefreshAll
      // 
      this.tsRefreshAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.tsRefreshAll.Image = Resources.Refresh;
      this.tsRefreshAll.ImageTransparentColor = Color.Magenta;
      this.tsRefreshAll.Name = "tsRefreshAll";
      this.tsRefreshAll.Size = new Size(23, 22);
      this.tsRefreshAll.Text = "Alle aktualisieren";
      this.tsRefreshAll.Click += new EventHandler(this.TsRefreshAllClick);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new Size(6, 25);
      // 
      // tsSelektion
      // 
      this.tsSelektion.Image = Resources.Filter;
      this.tsSelektion.ImageTransparentColor = Color.Magenta;
      this.tsSelektion.Name = "tsSelektion";
      this.tsSelektion.Size = new Size(75, 22);
      this.tsSelektion.Text = "Selektion";
      this.tsSelektion.Click += new EventHandler(this.tsSelektion_Click);
      // 
      // tsAuswertungsAuswahl
      // 
      this.tsAuswertungsAuswahl.Image = Resources.settings_16;
      this.tsAuswertungsAuswahl.ImageTransparentColor = Color.Magenta;
      this.tsAuswertungsAuswahl.Name = "tsAuswertungsAuswahl";
      this.tsAuswertungsAuswahl.Size = new Size(113, 22);
      this.tsAuswertungsAuswahl.Text = "Auswertungen";
      this.tsAuswertungsAuswahl.DropDownOpening += new EventHandler(this.tsAuswertungsAuswahl_DropDownOpening);
      // 
      // tsExcelExport
      // 
      this.tsExcelExport.Image = Resources.iconExcel;
      this.tsExcelExport.ImageTransparentColor = Color.Magenta;
      this.tsExcelExport.Name = "tsExcelExport";
      this.tsExcelExport.Size = new Size(133, 22);
      this.tsExcelExport.Text = "Konfliktentwicklung";
      this.tsExcelExport.Click += new EventHandler(this.tsExcelExport_Click);
      // 
      // lanveNiaKonfliktAuswertung
      // 
      this.AutoScaleDimensions = new SizeF(7F, 14F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutostartForm = true;
      this.ClientSize = new Size(922, 495);
      this.Controls.Add(this.toolStrip1);
      this.IsMdiContainer = true;
      this.Name = "lanveNiaKonfliktAuswertung";
      this.PreventSetFormFactorProportional = true;
      this.Text = "Konfliktauswertung";
      this.FormClosing += new FormClosingEventHandler(this.lanveNiaKonfliktAuswertung_FormClosing);
      this.Shown += new EventHandler(this.lanveNiaKonfliktAuswertung_Shown);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion Designer
  }
}
