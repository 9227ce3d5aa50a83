#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

#endregion

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
  /// <summary>
  /// Dialog that filters the planning board's operations by machine, date range and state, then
  /// hands them to lanveNiaReport.
  /// </summary>
  public class lanveNiaMaschinenListe : lanveNiaMetroForm
  {
    /// <summary>
    /// Stays null if the caller passes null.
    /// </summary>
    public List<ubBoArbeitsgang> RefArbgangList;
    private bool _Schnelldruck;

    private IContainer components;
    private ToolStrip toolStrip1;
    private ToolStripButton tsPrint;
    private GroupBox groupBox1;
    private TreeView treeViewMaschSelekt;
    private GroupBox Datum;
    private lanveNiaLabel lanveNiaLabel4;
    private lanveNiaLabel lanveNiaLabel3;
    private lanveNiaLabel lanveNiaLabel2;
    private lanveNiaLabel lanveNiaLabel1;
    private lanveNiaKWSpinner txtBisKW;
    private lanveNiaKWSpinner txtVonKW;
    private lanveNiaDateTimeBox txtBisDatum;
    private lanveNiaDateTimeBox txtVonDatum;
    private lanveNiaCheckbox chkJustFreigegeben;
    private lanveNiaCheckbox chkProduzierenAuslassen;
    private ToolStripButton tsPrintWithPreview;
    private PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl tabControl1;
    private PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPage1;

    public lanveNiaMaschinenListe(List<ubBoArbeitsgang> xRefArbgangList, bool xSchnelldruck)
    {
      InitializeComponent();

      if (xRefArbgangList != null)
      {
        RefArbgangList = xRefArbgangList;
      }

      txtVonDatum.Text = txtVonKW.GetDateTime(true).ToShortDateString();
      txtBisDatum.Text = txtBisKW.GetDateTime(false).ToShortDateString();

      txtVonKW.ubValueChanged += TxtVonKwUbValueChanged;
      txtBisKW.ubValueChanged += TxtBisKwUbValueChanged;

      if (SettingsHelper.ExtSetting.MaschinenListeBisKWSummand != 0)
      {
        // Extends Bis by whole weeks, e.g. a summand of 2 adds 14 days before the week and year
        // are recomputed.
        DateTime newBis = txtBisKW.GetDateTime(false).AddDays(SettingsHelper.ExtSetting.MaschinenListeBisKWSummand * 7);
        txtBisKW.setKW(DateTimeHelper.GetGermanCalendarWeek(newBis).Week, DateTimeHelper.GetGermanCalendarWeek(newBis).Year.ToString());
      }

      if (SettingsHelper.ExtSetting.MaschlistDeaktVONDatum)
      {
        txtVonDatum.Checked = false;
        // The Von week spinner is usable only while the Von date is checked.
        txtVonKW.Enabled = txtVonDatum.Checked;
      }

      if (SettingsHelper.ExtSetting.UseMaschlistAsReportDatasource && SettingsHelper.ExtSetting.TakeMouseCursorMaschinenliste)
      {
        Datum.Enabled = false;
      }

      _Schnelldruck = xSchnelldruck;
      // Quick print runs at once from the constructor and closes the dialog afterwards.
      if (_Schnelldruck)
      {
        Print();
      }
    }

    private void Print()
    {
      List<string> auswahl = new List<string>();

      foreach (TreeNode xNode in treeViewMaschSelekt.Nodes)
      {
        if (xNode.Checked)
          auswahl.Add(xNode.Text);

        if (xNode.Nodes.Count > 0)
        {
          foreach (TreeNode xChildNode in xNode.Nodes)
          {
            if (xChildNode.Checked)
              auswahl.Add(xChildNode.Text);
          }
        }
      }

      List<ubBoArbeitsgang> xTobeDisplayed = new List<ubBoArbeitsgang>();

      foreach (ubBoArbeitsgang xA in RefArbgangList)
      {
        // The tree selection applies once Shown has filled the tree. Quick print from the
        // constructor runs before that, so every check would otherwise fail. Operations without a
        // KoststItem always pass.
        if (xA.KoststItem == null || treeViewMaschSelekt.Nodes.Count == 0 || auswahl.Contains(xA.KoststItem.KoststID))
        {
          // An operation whose cost center equals its group ID is kept only when the group node
          // itself is checked.
          if (xA.KoststItem == null || xA.KoststItem.KoststID != xA.KostgruItem.KostgruID
            || treeViewMaschSelekt.Nodes.Count == 0 || auswahl.Contains(xA.KostgruItem.KostgruID))
          {
            // With both report-source settings on, the date range is skipped entirely, matching
            // the disabled Datum group. Otherwise the lower bound applies only while the Von box
            // is checked, and the upper bound always applies. Both bounds are inclusive. An empty
            // Text falls back to Value unless Value is DateTime.MinValue.
            if ((SettingsHelper.ExtSetting.UseMaschlistAsReportDatasource && SettingsHelper.ExtSetting.TakeMouseCursorMaschinenliste)
              || (!(txtVonDatum.Checked && txtVonDatum.Text!= String.Empty && xA.StartTermin < DateTime.Parse(txtVonDatum.Text))
              && !(txtVonDatum.Checked && txtVonDatum.Text== String.Empty && (txtVonDatum.Value != DateTime.MinValue) && xA.StartTermin < txtVonDatum.Value)
              && !(txtBisDatum.Text != String.Empty && xA.StartTermin.Date > DateTime.Parse(txtBisDatum.Text))
              && !(txtBisDatum.Text == String.Empty && (txtBisDatum.Value != DateTime.MinValue) && xA.StartTermin.Date > txtBisDatum.Value)))
            {
              if (!chkJustFreigegeben.Checked || xA.Freigegeben)
              {
                if (!chkProduzierenAuslassen.Checked || xA.Zustand != ubEnumArbgangZustand.Produzieren)
                {
                  xTobeDisplayed.Add(xA);
                }
              }
            }
          }
        }
      }

      lanveNiaReport xForm = new lanveNiaReport(_Schnelldruck);
      // Only the preview report is owned by this dialog. Quick print closes the dialog, and owned
      // forms close with their owner.
      if (!_Schnelldruck)
      {
        xForm.Owner = this;
      }

      xForm.RefBusinessList = xTobeDisplayed;
      // As a report data source the list keeps the caller's order. Otherwise it is sorted by cost
      // center ID.
      if (!SettingsHelper.ExtSetting.UseMaschlistAsReportDatasource)
      {
        xForm.RefBusinessList = xTobeDisplayed.OrderBy((xF) => { return xF.KoststItem?.KoststID; }).ToList();
      }

      xForm.ReportName = "lanveNiaMaschinenListe";
      xForm.Show();

      if (_Schnelldruck) Close();
    }

    private void TsPrintClick(object xSender, EventArgs xE)
    {
      _Schnelldruck = true;
      Print();
    }

    private void TsPrintWithPreviewClick(object xSender, EventArgs xE)
    {
      _Schnelldruck = false;
      Print();
    }

    private void TxtBisDatumValueChanged(object xSender, EventArgs xE)
    {
      txtBisKW.setKW(txtBisKW.GetWeekNumber(txtBisDatum.Value), txtBisDatum.Value.Year.ToString());
    }

    private void TxtBisKwUbValueChanged(object xSource, lanveNiaKWSpinner.ubValueChangedEventHandlerArgs xE)
    {
      // Detached so writing the date does not re-enter TxtBisDatumValueChanged and reset the week.
      txtBisDatum.ValueChanged -= TxtBisDatumValueChanged;
      txtBisDatum.Text = txtBisKW.GetDateTime(false).ToShortDateString();
      txtBisDatum.ValueChanged += TxtBisDatumValueChanged;
      // If Bis moves before Von, Von is pulled back to Bis's week so the range stays ordered.
      if (txtBisKW.getKW() < txtVonKW.getKW() && int.Parse(txtBisKW.getYear()) <= int.Parse(txtVonKW.getYear())
        && txtBisDatum.Value < txtVonDatum.Value)
      {
        txtVonKW.setKW(txtBisKW.getKW(), txtBisKW.GetDateTime(false).Year.ToString());
      }
    }

    private void TxtVonDatumValueChanged(object xSender, EventArgs xE)
    {
      txtVonKW.setKW(txtVonKW.GetWeekNumber(txtVonDatum.Value), txtVonDatum.Value.Year.ToString());
      txtVonKW.Enabled = txtVonDatum.Checked;
    }

    private void TxtVonKwUbValueChanged(object xSource, lanveNiaKWSpinner.ubValueChangedEventHandlerArgs xE)
    {
      txtVonDatum.Text = txtVonKW.GetDateTime(true).ToShortDateString();

      // Keeps Von ≤ Bis by pushing Bis forward to Von's week.
      if (txtVonKW.getKW() > txtBisKW.getKW() && int.Parse(txtVonKW.getYear()) >= int.Parse(txtBisKW.getYear()))
      {
        txtBisKW.setKW(txtVonKW.getKW(), txtVonKW.GetDateTime(true).Year.ToString());
      }
    }

    private void LeitstandMaschinenListeShown(object xSender, EventArgs xE)
    {
      List<string> xExist = new List<string>();
      TreeNode xMain = new TreeNode();

      // The first operation whose cost center equals its group becomes the root. All other cost
      // centers become its children, or top-level nodes if no such operation exists. Print scans
      // exactly these two levels. Operations without a cost center get no node.
      if (RefArbgangList.FirstOrDefault(xF => xF.KoststItem != null && xF.KoststItem.KoststID == xF.KoststItem.KostgruItem.KostgruID.ToString()) != null)
      {
        ubBoArbeitsgang xFirst = RefArbgangList.FirstOrDefault(xF => xF.KoststItem != null && xF.KoststItem.KoststID == xF.KoststItem.KostgruItem.KostgruID.ToString());
        if (xFirst != null)
          xMain.Text = xFirst.KostgruItem.KostgruID;
        xMain.Checked = true;
      }

      foreach (ubBoArbeitsgang xA in RefArbgangList.FindAll(xF => xF.KoststItem != null && xF.KoststItem.KoststID != xF.KoststItem.KostgruItem.KostgruID.ToString()).OrderBy(xF => xF.KoststItem.KoststID).ToList())
      {
        // Each cost center gets only one node, however many operations use it.
        if (xExist.IndexOf(xA.KoststItem.KoststID) == -1)
        {
          if (xMain.Text != String.Empty)
          {
            TreeNode xChild = new TreeNode {Text = xA.KoststItem.KoststID, Checked = true};
            xMain.Nodes.Add(xChild);
          }
          else
          {
            TreeNode xN = new TreeNode {Text = xA.KoststItem.KoststID, Checked = true};
            treeViewMaschSelekt.Nodes.Add(xN);
          }

          xExist.Add(xA.KoststItem.KoststID);
        }
      }

      if (xMain.Text == String.Empty) return;

      treeViewMaschSelekt.Nodes.Add(xMain);
      treeViewMaschSelekt.ExpandAll();
    }

    /// <summary>
    ///   Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null) components.Dispose();

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///   Required method for Designer support - do not modify
    ///   the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      toolStrip1 = new ToolStrip();
      tsPrint = new ToolStripButton();
      tsPrintWithPreview = new System.Windows.Forms.ToolStripButton();
      tabControl1 = new PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl();
      tabPage1 = new PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
      chkProduzierenAuslassen = new lanveNiaCheckbox(components);
      chkJustFreigegeben = new lanveNiaCheckbox(components);
      Datum = new GroupBox();
      lanveNiaLabel4 = new lanveNiaLabel(components);
      lanveNiaLabel3 = new lanveNiaLabel(components);
      lanveNiaLabel2 = new lanveNiaLabel(components);
      lanveNiaLabel1 = new lanveNiaLabel(components);
      txtBisKW = new PresentationLayer.ubControls.lanveNiaKWSpinner();
      txtVonKW = new PresentationLayer.ubControls.lanveNiaKWSpinner();
      txtBisDatum = new lanveNiaDateTimeBox(components);
      txtVonDatum = new lanveNiaDateTimeBox(components);
      groupBox1 = new GroupBox();
      treeViewMaschSelekt = new TreeView();
      toolStrip1.SuspendLayout();
      tabControl1.SuspendLayout();
      tabPage1.SuspendLayout();
      Datum.SuspendLayout();
      groupBox1.SuspendLayout();
      SuspendLayout();
      // 
      // toolStrip1
      // 
      toolStrip1.BackColor = Color.White;
      toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
      toolStrip1.Items.AddRange(new ToolStripItem[] { tsPrint, tsPrintWithPreview });
      toolStrip1.Location = new Point(23, 65);
      toolStrip1.Name = "toolStrip1";
      toolStrip1.Size = new Size(671, 25);
      toolStrip1.TabIndex = 0;
      toolStrip1.Text = "toolStrip1";
      // 
      // tsPrint
      // 
      tsPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
      tsPrint.Image = ResourcesLayer.Properties.Resources.PrintHS;
      tsPrint.ImageTransparentColor = Color.Magenta;
      tsPrint.Name = "tsPrint";
      tsPrint.Size = new Size(23, 22);
      tsPrint.Text = "Schnelldruck";
      tsPrint.Click += TsPrintClick;
      // 
      // tsPrintWithPreview
      // 
      this.tsPrintWithPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsPrintWithPreview.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources._007_PrintView_16x16_72;
      this.tsPrintWithPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsPrintWithPreview.Name = "tsPrintWithPreview";
      this.tsPrintWithPreview.Size = new System.Drawing.Size(23, 22);
      this.tsPrintWithPreview.Text = "tsPrintWithPreview";
      this.tsPrintWithPreview.ToolTipText = "Drucken mit Vorschau";
      this.tsPrintWithPreview.Click += new System.EventHandler(this.TsPrintWithPreviewClick);
      // 
      // tabControl1
      // 
      tabControl1.Controls.Add(tabPage1);
      tabControl1.Location = new Point(23, 93);
      tabControl1.Name = "tabControl1";
      tabControl1.SelectedIndex = 0;
      tabControl1.Size = new Size(672, 311);
      tabControl1.TabIndex = 1;
      tabControl1.UseSelectable = true;
      // 
      // tabPage1
      // 
      tabPage1.Controls.Add(chkProduzierenAuslassen);
      tabPage1.Controls.Add(chkJustFreigegeben);
      tabPage1.Controls.Add(Datum);
      tabPage1.Controls.Add(groupBox1);
      tabPage1.HorizontalScrollbarBarColor = true;
      tabPage1.HorizontalScrollbarHighlightOnWheel = false;
      tabPage1.HorizontalScrollbarSize = 10;
      tabPage1.Location = new Point(4, 38);
      tabPage1.Name = "tabPage1";
      tabPage1.Padding = new Padding(3);
      tabPage1.Size = new Size(664, 269);
      tabPage1.TabIndex = 0;
      tabPage1.Text = "Selektion";
      tabPage1.VerticalScrollbarBarColor = true;
      tabPage1.VerticalScrollbarHighlightOnWheel = false;
      tabPage1.VerticalScrollbarSize = 10;
      tabPage1.UseVisualStyleBackColor = true;
      // 
      // chkProduzierenAuslassen
      // 
      chkProduzierenAuslassen.AutoSize = true;
      chkProduzierenAuslassen.ControlBOProperty = null;
      chkProduzierenAuslassen.Location = new Point(256, 134);
      chkProduzierenAuslassen.Name = "chkProduzierenAuslassen";
      chkProduzierenAuslassen.Size = new Size(315, 18);
      chkProduzierenAuslassen.TabIndex = 14;
      chkProduzierenAuslassen.Text = "Arbeitsgänge im Zustand 'Produzieren' nicht drucken";
      chkProduzierenAuslassen.UseVisualStyleBackColor = true;
      chkProduzierenAuslassen.VorbelegungAktiv = false;
      // 
      // chkJustFreigegeben
      // 
      chkJustFreigegeben.AutoSize = true;
      chkJustFreigegeben.ControlBOProperty = null;
      chkJustFreigegeben.Location = new Point(256, 110);
      chkJustFreigegeben.Name = "chkJustFreigegeben";
      chkJustFreigegeben.Size = new Size(198, 18);
      chkJustFreigegeben.TabIndex = 12;
      chkJustFreigegeben.Text = "Nur freigegebene Arbeitsgänge";
      chkJustFreigegeben.UseVisualStyleBackColor = true;
      chkJustFreigegeben.VorbelegungAktiv = false;
      // 
      // Datum
      // 
      Datum.Controls.Add(lanveNiaLabel4);
      Datum.Controls.Add(lanveNiaLabel3);
      Datum.Controls.Add(lanveNiaLabel2);
      Datum.Controls.Add(lanveNiaLabel1);
      Datum.Controls.Add(txtBisKW);
      Datum.Controls.Add(txtVonKW);
      Datum.Controls.Add(txtBisDatum);
      Datum.Controls.Add(txtVonDatum);
      Datum.Location = new Point(256, 8);
      Datum.Name = "Datum";
      Datum.Size = new Size(393, 96);
      Datum.TabIndex = 11;
      Datum.TabStop = false;
      Datum.Text = "Datum";
      // 
      // lanveNiaLabel4
      // 
      lanveNiaLabel4.AutoSize = true;
      lanveNiaLabel4.Location = new Point(202, 55);
      lanveNiaLabel4.Name = "lanveNiaLabel4";
      lanveNiaLabel4.Size = new Size(25, 14);
      lanveNiaLabel4.TabIndex = 26;
      lanveNiaLabel4.Text = "BIS";
      // 
      // lanveNiaLabel3
      // 
      lanveNiaLabel3.AutoSize = true;
      lanveNiaLabel3.Location = new Point(9, 55);
      lanveNiaLabel3.Name = "lanveNiaLabel3";
      lanveNiaLabel3.Size = new Size(55, 14);
      lanveNiaLabel3.TabIndex = 25;
      lanveNiaLabel3.Text = "VON KW";
      // 
      // lanveNiaLabel2
      // 
      lanveNiaLabel2.AutoSize = true;
      lanveNiaLabel2.Location = new Point(202, 25);
      lanveNiaLabel2.Name = "lanveNiaLabel2";
      lanveNiaLabel2.Size = new Size(25, 14);
      lanveNiaLabel2.TabIndex = 24;
      lanveNiaLabel2.Text = "BIS";
      // 
      // lanveNiaLabel1
      // 
      lanveNiaLabel1.AutoSize = true;
      lanveNiaLabel1.Location = new Point(9, 24);
      lanveNiaLabel1.Name = "lanveNiaLabel1";
      lanveNiaLabel1.Size = new Size(72, 14);
      lanveNiaLabel1.TabIndex = 23;
      lanveNiaLabel1.Text = "VON Datum";
      // 
      // txtBisKW
      // 
      txtBisKW.Location = new Point(233, 49);
      txtBisKW.Name = "txtBisKW";
      txtBisKW.Size = new Size(108, 29);
      txtBisKW.TabIndex = 22;
      // 
      // txtVonKW
      // 
      txtVonKW.Location = new Point(87, 49);
      txtVonKW.Name = "txtVonKW";
      txtVonKW.Size = new Size(109, 29);
      txtVonKW.TabIndex = 21;
      // 
      // txtBisDatum
      // 
      txtBisDatum.ControlBOProperty = null;
      txtBisDatum.Format = DateTimePickerFormat.Short;
      txtBisDatum.Location = new Point(233, 21);
      txtBisDatum.Name = "txtBisDatum";
      txtBisDatum.Size = new Size(108, 22);
      txtBisDatum.TabIndex = 20;
      txtBisDatum.ValueChanged += TxtBisDatumValueChanged;
      // 
      // txtVonDatum
      // 
      txtVonDatum.ControlBOProperty = null;
      txtVonDatum.Format = DateTimePickerFormat.Short;
      txtVonDatum.Location = new Point(87, 21);
      txtVonDatum.Name = "txtVonDatum";
      txtVonDatum.ShowCheckBox = true;
      txtVonDatum.Size = new Size(108, 22);
      txtVonDatum.TabIndex = 19;
      txtVonDatum.ValueChanged += TxtVonDatumValueChanged;
      // 
      // groupBox1
      // 
      groupBox1.Controls.Add(treeViewMaschSelekt);
      groupBox1.Location = new Point(8, 8);
      groupBox1.Name = "groupBox1";
      groupBox1.Size = new Size(235, 253);
      groupBox1.TabIndex = 10;
      groupBox1.TabStop = false;
      groupBox1.Text = "Maschinenselektion";
      // 
      // treeViewMaschSelekt
      // 
      treeViewMaschSelekt.CheckBoxes = true;
      treeViewMaschSelekt.Location = new Point(15, 21);
      treeViewMaschSelekt.Name = "treeViewMaschSelekt";
      treeViewMaschSelekt.Size = new Size(214, 226);
      treeViewMaschSelekt.TabIndex = 0;
      // 
      // lanveNiaMaschinenListe
      // 
      AutoScaleDimensions = new SizeF(7F, 14F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(717, 429);
      Controls.Add(tabControl1);
      Controls.Add(toolStrip1);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "lanveNiaMaschinenListe";
      ShowInTaskbar = false;
      Text = "Maschinenliste";
      Shown += LeitstandMaschinenListeShown;
      toolStrip1.ResumeLayout(false);
      toolStrip1.PerformLayout();
      tabControl1.ResumeLayout(false);
      tabPage1.ResumeLayout(false);
      tabPage1.PerformLayout();
      Datum.ResumeLayout(false);
      Datum.PerformLayout();
      groupBox1.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion
  }
}
