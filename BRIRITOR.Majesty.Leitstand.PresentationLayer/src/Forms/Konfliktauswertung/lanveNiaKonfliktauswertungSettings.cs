using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    /// <summary>
    /// Selektion der Konfliktauswertung: Zeitraum der Aufträge, Artikel und Toleranzen. Die Steuerelemente tragen
    /// die Namen, unter denen die Vorbelegung der Konfliktauswertung ihre Werte führt.
    /// </summary>
    public class lanveNiaKonfliktauswertungSettings : lanveNiaForm
    {
        private DateTimePicker dtpVonDatum, dtpBisDatum;
        private NumericUpDown txtBAExternalInkonsistenzen, txtToleranzBAInternalInkonsistenzen, txtToleranzBAUeberlappungen, txtFehlteileKulanztage;
        private TextBox txtF12Artikel;

        public lanveNiaKonfliktauswertungSettings()
        {
            InitializeComponent();
            // MdiParent is not set in the constructor, so the values are loaded once the form is
            // shown.
            Shown += (xS, xE) => Laden();
        }

        private lanveNiaKonfliktAuswertung Auswertung => MdiParent as lanveNiaKonfliktAuswertung;

        private void Laden()
        {
            var xA = Auswertung;
            if (xA == null) return;
            SetzeDatum(dtpVonDatum, xA.VonDatum);
            SetzeDatum(dtpBisDatum, xA.BisDatum);
            txtBAExternalInkonsistenzen.Value = xA.ToleranzBAExternalInkonsistenzen;
            txtToleranzBAInternalInkonsistenzen.Value = xA.ToleranzBAInternalInkonsistenzen;
            txtToleranzBAUeberlappungen.Value = xA.ToleranzBAUeberlappungen;
            txtFehlteileKulanztage.Value = xA.ToleranzFehlteile;
            txtF12Artikel.Text = xA.ArtikelFilter?.Artnr ?? string.Empty;
        }

        private static void SetzeDatum(DateTimePicker xPicker, DateTime xDatum)
        {
            // DateTime.MinValue stands for no limit. It leaves the picker unchecked, still holding
            // its previous date.
            xPicker.Checked = xDatum != DateTime.MinValue;
            if (xPicker.Checked) xPicker.Value = xDatum;
        }

        /// <summary>Übernimmt die Selektion in die Konfliktauswertung und aktualisiert alle Auswertungen.</summary>
        public bool Uebernehmen()
        {
            var xA = Auswertung;
            if (xA == null) return false;
            var xArtnr = txtF12Artikel.Text.Trim();
            // An empty article number clears the filter. An unknown one aborts before any value is
            // taken over.
            var xArtikel = xArtnr.Length == 0 ? null : DataStoreManager.ArtikelList.FirstOrDefault(xF => xF.Artnr == xArtnr);
            if (xArtnr.Length > 0 && xArtikel == null)
            {
                MessageBox.Show($"Der Artikel {xArtnr} ist nicht vorhanden.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Dates are stored without time. An unchecked picker stores DateTime.MinValue, which
            // SetzeDatum reads back as unchecked.
            xA.VonDatum = dtpVonDatum.Checked ? dtpVonDatum.Value.Date : DateTime.MinValue;
            xA.BisDatum = dtpBisDatum.Checked ? dtpBisDatum.Value.Date : DateTime.MinValue;
            // Tolerances are bounded by the field maxima: 100000 minutes, or 365 days for missing
            // parts.
            xA.ToleranzBAExternalInkonsistenzen = (int)txtBAExternalInkonsistenzen.Value;
            xA.ToleranzBAInternalInkonsistenzen = (int)txtToleranzBAInternalInkonsistenzen.Value;
            xA.ToleranzBAUeberlappungen = (int)txtToleranzBAUeberlappungen.Value;
            xA.ToleranzFehlteile = (int)txtFehlteileKulanztage.Value;
            xA.ArtikelFilter = xArtikel;
            // The selection is checked before every view reloads with it.
            xA.CheckSelektionen();
            xA.DoRefreshAll();
            return true;
        }

        /// <summary>
        /// Resetting only clears the fields. The evaluation keeps its values until Übernehmen is
        /// pressed.
        /// </summary>
        private void Zuruecksetzen()
        {
            SetzeDatum(dtpVonDatum, DateTime.MinValue);
            SetzeDatum(dtpBisDatum, DateTime.MinValue);
            foreach (var xZahl in new[] { txtBAExternalInkonsistenzen, txtToleranzBAInternalInkonsistenzen, txtToleranzBAUeberlappungen, txtFehlteileKulanztage })
                xZahl.Value = 0;
            txtF12Artikel.Text = string.Empty;
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            var xTabelle = new TableLayoutPanel { ColumnCount = 2, Dock = DockStyle.Fill, Padding = new Padding(8), AutoSize = true };
            T Zeile<T>(string xText, T xControl) where T : Control
            {
                xTabelle.Controls.Add(new Label { Text = xText, AutoSize = true, Anchor = AnchorStyles.Left });
                xControl.Width = 160;
                xTabelle.Controls.Add(xControl);
                return xControl;
            }
            dtpVonDatum = Zeile("Auftragsstart ab", new DateTimePicker { Name = "dtpVonDatum", Format = DateTimePickerFormat.Short, ShowCheckBox = true });
            dtpBisDatum = Zeile("Auftragsende bis", new DateTimePicker { Name = "dtpBisDatum", Format = DateTimePickerFormat.Short, ShowCheckBox = true });
            txtF12Artikel = Zeile("Artikel", new TextBox { Name = "txtF12Artikel" });
            txtBAExternalInkonsistenzen = Zeile("Toleranz BA-externe Inkonsistenzen (Min.)", new NumericUpDown { Name = "txtBAExternalInkonsistenzen", Maximum = 100000 });
            txtToleranzBAInternalInkonsistenzen = Zeile("Toleranz BA-interne Inkonsistenzen (Min.)", new NumericUpDown { Name = "txtToleranzBAInternalInkonsistenzen", Maximum = 100000 });
            txtToleranzBAUeberlappungen = Zeile("Toleranz BA-Überlappungen (Min.)", new NumericUpDown { Name = "txtToleranzBAUeberlappungen", Maximum = 100000 });
            txtFehlteileKulanztage = Zeile("Kulanztage Fehlteile", new NumericUpDown { Name = "txtFehlteileKulanztage", Maximum = 365 });
            var xLeiste = new ToolStrip { Name = "toolStrip1" };
            xLeiste.Items.Add(new ToolStripButton("Übernehmen", ResourcesLayer.Properties.Resources.statusOK, (xS, xE) => { if (Uebernehmen()) Close(); }));
            xLeiste.Items.Add(new ToolStripButton("Zurücksetzen", ResourcesLayer.Properties.Resources.delete, (xS, xE) => Zuruecksetzen()));
            Controls.Add(xTabelle);
            Controls.Add(xLeiste);
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(460, 270);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "lanveNiaKonfliktauswertungSettings";
            Text = "Selektion";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
