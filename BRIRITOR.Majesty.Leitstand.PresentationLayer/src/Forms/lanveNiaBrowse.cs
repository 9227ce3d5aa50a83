using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Allgemeines Listenfenster: zeigt eine Liste in einem lanveNiaBrowseGrid (Maschinenlisten, BA-Planungsliste,
    /// AH-Bestellliste, Abfrageergebnisse, F12-Auswahl). Der Fenstertitel ist die Bezeichnung, die Tabelleneinstellung
    /// wird unter der GridPreference geführt; RefMaschine ist die Maschine oder Kostengruppe der Liste.
    /// </summary>
    public class lanveNiaBrowse : lanveNiaMetroForm
    {
        /// <summary>
        /// Created in InitializeComponent, so every property that forwards to the grid works only
        /// after the constructor has run it.
        /// </summary>
        public lanveNiaBrowseGrid RefBrowseGrid;
        private ToolStrip toolStripBrowse;
        private ToolStripButton tsDrucken, tsUebernehmen, tsFilterAufheben, tsSortierungAufheben;
        private IList _RettRefListe;
        private string _Reportname;

        /// <summary>Wird nach dem Schließen des Fensters ausgelöst.</summary>
        public event EventHandler BrowseClosed;

        public object RefMaschine { get; }

        /// <summary>Name des Reports für STRG+D; "lanveNiaMaschinenListe" öffnet den Maschinenlistendruck.</summary>
        public string Reportname
        {
            get => _Reportname;
            // An empty or null name hides the print button, and Drucken then returns at once, also
            // for STRG+D.
            set { _Reportname = value; tsDrucken.Visible = !string.IsNullOrEmpty(value); }
        }

        /// <summary>Eine per Drag and Drop geänderte Reihenfolge wird beim Schließen in die Grafik übernommen.</summary>
        public bool ReOrderArbeitsgaenge { get; set; }

        public bool GesamtListe { get; set; }

        public bool DragDropReorderAllowed
        {
            get => RefBrowseGrid.DragDropReorderAllowed;
            set => RefBrowseGrid.DragDropReorderAllowed = value;
        }

        public bool CanMultiSelect
        {
            get => RefBrowseGrid.RefDataGridView.MultiSelect;
            set => RefBrowseGrid.RefDataGridView.MultiSelect = value;
        }

        public lanveNiaBrowse(ubBrowseObject xBrowseObject, lanveNiaF12Textbox xRefTextbox, string xBezeichnung = null, string xGridPreference = null, object xRefMaschine = null)
        {
            // RefMaschine is get-only, so it can only be set here.
            RefMaschine = xRefMaschine;
            InitializeComponent();

            // An empty list falls back to its generic argument, so an empty List<ubBoArbeitsgang>
            // still yields ubBoArbeitsgang. An empty non-generic list gives null and is not bound.
            var xElementTyp = xBrowseObject.RefListe == null ? null
                : xBrowseObject.RefListe.Count > 0 ? xBrowseObject.RefListe[0].GetType()
                : xBrowseObject.RefListe.GetType().GetGenericArguments().FirstOrDefault();
            Text = xBezeichnung ?? xElementTyp?.Name ?? string.Empty;
            // Without an explicit preference, the window title is the key for the table settings.
            RefBrowseGrid.GridPreference = xGridPreference ?? Text;
            RefBrowseGrid.RefTextbox = xRefTextbox;
            // Übernehmen is offered only with a target textbox that is not read-only.
            tsUebernehmen.Visible = xRefTextbox != null && !xRefTextbox.TextFieldReadonly;

            if (xBrowseObject.LogicalColorList != null)
                RefBrowseGrid.Adaptor.LogicalColorList.AddRange(xBrowseObject.LogicalColorList);

            // The grid reads its table settings through Parent, so the list is bound only after the
            // grid sits on this form.
            if (xBrowseObject.RefListe != null && xElementTyp != null)
            {
                RefBrowseGrid.RefList = xBrowseObject.RefListe;
                // Shallow copy of the original order, handed with the reordered list to
                // ReOrderArbeitsgaenge when the form closes.
                _RettRefListe = new ArrayList(xBrowseObject.RefListe);
            }
            SetRemoveButtons();
        }

        /// <summary>
        /// Aktiviert die Schaltflächen zum Aufheben temporärer Filter und Sortierungen, wenn es solche gibt.
        /// </summary>
        public void SetRemoveButtons()
        {
            // Without grid or adaptor, the buttons keep their current state.
            if (RefBrowseGrid?.Adaptor == null) return;
            tsFilterAufheben.Enabled = RefBrowseGrid.Adaptor.FilterListe.Any(xF => xF.JustTemporary);
            tsSortierungAufheben.Enabled = RefBrowseGrid.Adaptor.SortierungsListe.Any(xF => xF.JustTemporary);
        }

        /// <summary>
        /// STRG+D: druckt die Zeilen in der Reihenfolge der Tabelle. Beim Maschinenlistendruck mit der Tabelle als
        /// Datenquelle und "Mauscursor übernehmen" beginnt die Liste bei der aktuellen Zeile.
        /// </summary>
        public void Drucken()
        {
            if (string.IsNullOrEmpty(Reportname) || RefBrowseGrid.RefList == null) return;
            var xZeilen = RefBrowseGrid.RefList.Cast<object>().ToList();

            if (Reportname == "lanveNiaMaschinenListe")
            {
                // No current cell gives row 0. Both settings must be on for the cursor row to
                // count.
                var xStart = RefBrowseGrid.RefDataGridView.CurrentCell?.RowIndex ?? 0;
                if (!SettingsHelper.ExtSetting.UseMaschlistAsReportDatasource || !SettingsHelper.ExtSetting.TakeMouseCursorMaschinenliste || xStart < 0)
                    xStart = 0;
                // Rows that are not ubBoArbeitsgang are dropped after skipping. For 10 rows and
                // start row 3, at most 7 are printed.
                new lanveNiaMaschinenListe(xZeilen.Skip(xStart).OfType<ubBoArbeitsgang>().ToList(), false) { Owner = this }.Show();
                return;
            }

            new lanveNiaReport(false) { Owner = this, RefBusinessList = xZeilen, ReportName = Reportname }.Show();
        }

        private void TsUebernehmenClick(object xSender, EventArgs xE)
        {
            // Without a current cell or a target textbox nothing is taken over and the form stays
            // open.
            var xZelle = RefBrowseGrid.RefDataGridView.CurrentCell;
            if (xZelle == null || RefBrowseGrid.RefTextbox == null) return;
            // The whole DataGridViewRow goes to the textbox, not the bound object.
            RefBrowseGrid.RefTextbox.SetValue(RefBrowseGrid.RefDataGridView.Rows[xZelle.RowIndex]);
            Close();
        }

        private void Volltextsuche()
        {
            var xSuche = new lanveNiaBrowseSearch { Owner = SchedMainManager.HandleForm };
            if (xSuche.ShowDialog() == DialogResult.OK)
                RefBrowseGrid.FullSearch(xSuche.SearchValue);
            // A form shown with ShowDialog is not disposed on closing, so it is disposed here.
            xSuche.Dispose();
        }

        private void LanveNiaBrowseKeyDown(object xSender, KeyEventArgs xE)
        {
            // Only STRG+D and STRG+F are marked handled. Other keys reach the grid.
            if (!xE.Control) return;
            if (xE.KeyCode == Keys.D) Drucken();
            else if (xE.KeyCode == Keys.F) Volltextsuche();
            else return;
            xE.Handled = true;
        }

        private void LanveNiaBrowseFormClosing(object xSender, FormClosingEventArgs xE)
        {
            // A reorder by drag and drop is handed to the chart once, when the list closes.
            if (ReOrderArbeitsgaenge && RefBrowseGrid.HasReordered && RefMaschine != null)
            {
                // The flag is reset before the handover, so a repeated closing does not reorder
                // twice.
                RefBrowseGrid.HasReordered = false;
                SchedGanttManager.ReOrderArbeitsgaenge(RefBrowseGrid.RefList, _RettRefListe, RefMaschine);
            }
        }

        private void LanveNiaBrowseFormClosed(object xSender, FormClosedEventArgs xE)
        {
            BrowseClosed?.Invoke(this, EventArgs.Empty);
        }

        private ToolStripButton NeuerButton(string xText, System.Drawing.Image xBild, EventHandler xClick)
        {
            // Magenta pixels of the images are drawn transparent.
            var xButton = new ToolStripButton(xText, xBild, xClick) { DisplayStyle = ToolStripItemDisplayStyle.Image, ImageTransparentColor = System.Drawing.Color.Magenta };
            toolStripBrowse.Items.Add(xButton);
            return xButton;
        }

        /// <summary>
        /// KeyPreview lets the form see STRG+D and STRG+F before the grid does. The fill grid is
        /// added before the top toolbar, so the toolbar docks first and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            RefBrowseGrid = new lanveNiaBrowseGrid();
            toolStripBrowse = new ToolStrip();
            SuspendLayout();
            toolStripBrowse.Dock = DockStyle.Top;
            toolStripBrowse.GripStyle = ToolStripGripStyle.Hidden;
            toolStripBrowse.Name = "toolStripBrowse";
            tsUebernehmen = NeuerButton("Übernehmen", Resources.statusOK, TsUebernehmenClick);
            tsDrucken = NeuerButton("Drucken (STRG+D)", Resources.PrintHS, (xS, xE) => Drucken());
            tsDrucken.Visible = false;
            NeuerButton("Volltextsuche (STRG+F)", Resources.base_binoculars_32, (xS, xE) => Volltextsuche());
            NeuerButton("Grideinstellungen", Resources.settings_16, (xS, xE) => RefBrowseGrid.OpenGridSettings());
            tsFilterAufheben = NeuerButton("Alle temporären Filter aufheben", Resources.Filter, (xS, xE) => RefBrowseGrid.RemoveAllTempFilter(xS, xE));
            tsSortierungAufheben = NeuerButton("Alle temporären Sortierungen aufheben", Resources.AutoList, (xS, xE) => RefBrowseGrid.RemoveAllTempSorts(xS, xE));
            NeuerButton("Tabelle exportieren", Resources.excel, (xS, xE) => RefBrowseGrid.ExcelExport());
            toolStripBrowse.Items.Add(new ToolStripSeparator());
            NeuerButton("Erste Zeile", Resources.DataContainer_MoveFirstHS, (xS, xE) => RefBrowseGrid.FirstRow());
            NeuerButton("Vorherige Zeile", Resources.DataContainer_MovePreviousHS, (xS, xE) => RefBrowseGrid.SkipPrevRow());
            NeuerButton("Nächste Zeile", Resources.DataContainer_MoveNextHS, (xS, xE) => RefBrowseGrid.SkipNextRow());
            NeuerButton("Letzte Zeile", Resources.DataContainer_MoveLastHS, (xS, xE) => RefBrowseGrid.LastRow());
            RefBrowseGrid.Dock = DockStyle.Fill;
            RefBrowseGrid.Name = "lanveNiaBrowseGrid";
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(900, 520);
            Controls.Add(RefBrowseGrid);
            Controls.Add(toolStripBrowse);
            KeyPreview = true;
            Name = "lanveNiaBrowse";
            ShowInTaskbar = false;
            KeyDown += LanveNiaBrowseKeyDown;
            FormClosing += LanveNiaBrowseFormClosing;
            FormClosed += LanveNiaBrowseFormClosed;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
