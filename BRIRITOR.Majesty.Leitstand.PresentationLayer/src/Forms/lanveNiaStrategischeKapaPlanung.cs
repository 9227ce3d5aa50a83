using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Strategische Kapazitätsplanung: Kapazität und Bedarf einer Kostenstelle (oder ihrer ganzen Gruppe) je
    /// Monat oder Kalenderwoche im Planungshorizont, mit der Auslastung in Prozent; darunter die Arbeitsgänge,
    /// die den Bedarf des gewählten Zeitraums bilden (StrategischeKapaPlanungManager).
    /// </summary>
    public class lanveNiaStrategischeKapaPlanung : lanveNiaMetroForm
    {
        private readonly ToolStripComboBox _Kostst = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        private readonly ToolStripButton _Monat = new ToolStripButton("Monate") { CheckOnClick = true, Checked = true };
        private readonly ToolStripButton _Gruppe = new ToolStripButton("Ganze Kostengruppe") { CheckOnClick = true };
        private readonly DataGridView _Zeitraeume = Tabelle();
        private readonly DataGridView _Arbeitsgaenge = Tabelle();
        private Tuple<System.Collections.Generic.List<ubBoStrategischeKapaPlanung>, System.Collections.Generic.List<ubBoArbeitsgang>> _Ergebnis;

        public lanveNiaStrategischeKapaPlanung()
        {
            Name = "lanveNiaStrategischeKapaPlanung";
            Text = "Strategische Kapazitätsplanung";
            Width = 900;
            Height = 650;
            var xTeiler = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            xTeiler.Panel1.Controls.Add(_Zeitraeume);
            xTeiler.Panel2.Controls.Add(_Arbeitsgaenge);
            Controls.Add(xTeiler);
            var xLeiste = new ToolStrip();
            xLeiste.Items.AddRange(new ToolStripItem[] { new ToolStripLabel("Kostenstelle"), _Kostst, _Monat, _Gruppe, new ToolStripButton("Berechnen", null, (xS, xE) => Berechnen()) });
            Controls.Add(xLeiste);

            _Kostst.ComboBox.DisplayMember = nameof(ubBoKostst.Bezeichnung1);
            foreach (var xKostst in DataStoreManager.KostenstellenList.Where(xF => !xF.IstKostengruppenStellvertreter).OrderBy(xF => xF.KoststIndex))
                _Kostst.Items.Add(xKostst);
            // If the filter leaves no cost centre, nothing is selected and Berechnen returns
            // without computing anything.
            if (_Kostst.Items.Count > 0) _Kostst.SelectedIndex = 0;
            _Zeitraeume.SelectionChanged += (xS, xE) => ZeigeArbeitsgaenge();
            _Zeitraeume.CellFormatting += ZeitraumFaerben;
        }

        private static DataGridView Tabelle() => new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
        };

        /// <summary>Rechnet Kapazität und Bedarf für die gewählte Kostenstelle neu.</summary>
        public void Berechnen()
        {
            if (!(_Kostst.SelectedItem is ubBoKostst xKostst)) return;
            Cursor.Current = Cursors.WaitCursor;
            var xManager = new StrategischeKapaPlanungManager();
            // _Ergebnis must be assigned before DataSource is set below. Binding the new rows
            // raises SelectionChanged, and ZeigeArbeitsgaenge then reads _Ergebnis.Item2.
            _Ergebnis = _Monat.Checked
                ? _Gruppe.Checked ? xManager.GetKapaJahrMonatByKostgru(xKostst) : xManager.GetKapaJahrMonat(xKostst)
                : _Gruppe.Checked ? xManager.GetKapaKWByKostgru(xKostst) : xManager.GetKapaKW(xKostst);
            // Rows are sorted by the DateTime, not by the display text, which for months would
            // sort by name. Beginn keeps that DateTime, and ZeigeArbeitsgaenge reads it by the
            // column name "Beginn", so renaming the property breaks that lookup.
            _Zeitraeume.DataSource = _Ergebnis.Item1.OrderBy(xF => xF.Zeitraum).Select(xF => new
            {
                Zeitraum = _Monat.Checked ? xF.Zeitraum.ToString("MMMM yyyy") : xF.KW,
                Kapazitaet = Math.Round(xF.GesamtKapazitaet, 2),
                Bedarf = Math.Round(xF.GesamtBedarf, 2),
                Auslastung = xF.ProzentualeAuslastung,
                Beginn = xF.Zeitraum
            }).ToList();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>Die Arbeitsgänge, die im gewählten Zeitraum beginnen.</summary>
        private void ZeigeArbeitsgaenge()
        {
            if (_Ergebnis == null || _Zeitraeume.CurrentRow == null) return;
            var xBeginn = (DateTime)_Zeitraeume.CurrentRow.Cells["Beginn"].Value;
            // The end is exclusive. A month beginning on 1 March runs up to but not including 1
            // April, and a week runs for seven days from its begin.
            var xEnde = _Monat.Checked ? xBeginn.AddMonths(1) : xBeginn.AddDays(7);
            // This keeps every operation that overlaps the period, not only those that start in
            // it. One that ends exactly at xBeginn is included; one that starts exactly at xEnde
            // is not. Distinct drops entries that appear more than once in Item2.
            _Arbeitsgaenge.DataSource = _Ergebnis.Item2.Where(xF => xF.StartTermin < xEnde && xF.EndeTermin >= xBeginn).Distinct().OrderBy(xF => xF.StartTermin)
                .Select(xF => new { BA = xF.BetaufItem?.Betaufnr, Position = xF.Arbposnr, Kostenstelle = xF.KoststItem?.KoststID, Start = xF.StartTermin, Ende = xF.EndeTermin, Sollstunden = Math.Round(xF.Sollstunden, 2) })
                .ToList();
        }

        private void ZeitraumFaerben(object xSender, DataGridViewCellFormattingEventArgs xE)
        {
            // Only the Auslastung column of data rows is coloured. The value must arrive as a
            // double; otherwise the cell keeps its default colour.
            if (xE.RowIndex < 0 || _Zeitraeume.Columns[xE.ColumnIndex].Name != "Auslastung" || !(xE.Value is double xProzent)) return;
            // NaN counts as green. For example, 80 is green, 95 is khaki and 100.5 is coral.
            xE.CellStyle.BackColor = double.IsNaN(xProzent) || xProzent <= 80 ? Color.LightGreen : xProzent <= 100 ? Color.Khaki : Color.LightCoral;
        }
    }
}
