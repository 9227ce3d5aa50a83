using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    /// <summary>
    /// Gemeinsamer Aufbau der Konfliktlisten: Werkzeugleiste (Aktualisieren, Arbeitsgang in der Grafik anzeigen,
    /// Quersprünge, Anzeigen), Liste und die Selektion der Konfliktauswertung.
    /// </summary>
    internal static class KonfliktauswertungHelfer
    {
        /// <summary>
        /// Builds the conflict list UI onto xForm and returns the grid. xAktuell is called at click
        /// time, so every action uses the row that is current then. xRefresh is handed out so the
        /// caller can reach the refresh button later.
        /// </summary>
        public static lanveNiaBrowseGrid BaueAnsicht(lanveNiaForm xForm, string xGridPreference, Action xReload, Func<ubBoArbeitsgang> xAktuell, out ToolStripButton xRefresh)
        {
            var xGrid = new lanveNiaBrowseGrid { Dock = DockStyle.Fill, GridPreference = xGridPreference, Name = "lanveNiaBrowseGrid" + xGridPreference };
            var xLeiste = new ToolStrip { Name = "toolStrip1" };
            xRefresh = new ToolStripButton("Aktualisieren", Resources.Refresh, (xS, xE) => xReload()) { DisplayStyle = ToolStripItemDisplayStyle.Image };
            var xSuche = new ToolStripButton("Arbeitsgang in der Grafik anzeigen", Resources.ProofingTools_32, (xS, xE) => SucheArbgang(xAktuell())) { DisplayStyle = ToolStripItemDisplayStyle.Image };
            var xQuersprung = new ToolStripDropDownButton("Quersprünge", Resources.Import1) { DisplayStyle = ToolStripItemDisplayStyle.Image };
            var xAnzeige = new ToolStripDropDownButton("Anzeige", Resources.AutoList) { DisplayStyle = ToolStripItemDisplayStyle.Image };
            // A single handler serves every menu item; the item's Tag carries the enum value
            // passed as FuncEnum. Without a current operation, the click does nothing.
            EventHandler xFunktion = (xS, xE) =>
            {
                var xAg = xAktuell();
                if (xAg != null)
                    new ArbgangFunktionenOptionenManager { FuncEnum = (xS as ToolStripItem)?.Tag, RefArbgang = xAg }.DoArbgangFunktionenOptionenManager();
            };
            // One menu entry per enum value, labelled by its description, so a new enum value adds
            // an entry without further code.
            foreach (ubEnumFuncQuersprung xWert in Enum.GetValues(typeof(ubEnumFuncQuersprung)))
                xQuersprung.DropDownItems.Add(new ToolStripMenuItem(EnumDescriptionManager.GetEnumDescription(xWert), null, xFunktion) { Tag = xWert });
            foreach (ubEnumFuncAnzeige xWert in Enum.GetValues(typeof(ubEnumFuncAnzeige)))
                xAnzeige.DropDownItems.Add(new ToolStripMenuItem(EnumDescriptionManager.GetEnumDescription(xWert), null, xFunktion) { Tag = xWert });
            xLeiste.Items.AddRange(new ToolStripItem[] { xRefresh, xSuche, xQuersprung, xAnzeige });
            xGrid.RefDataGridView.CellDoubleClick += (xS, xE) => SucheArbgang(xAktuell());

            // Layout is suspended so the form lays out once after all controls are added.
            xForm.SuspendLayout();
            xForm.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            xForm.AutoScaleMode = AutoScaleMode.Font;
            xForm.AutostartForm = true;
            xForm.ClientSize = new System.Drawing.Size(800, 350);
            xForm.Controls.Add(xGrid);
            // The toolbar is added after the grid, so it is docked first and keeps the top edge.
            // The Fill grid takes the rest. Reversing the order lets the grid cover the toolbar.
            xForm.Controls.Add(xLeiste);
            xForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            xForm.PreventSetFormFactorProportional = true;
            xForm.ResumeLayout(false);
            xForm.PerformLayout();
            return xGrid;
        }

        /// <summary>Die Zeile der aktuellen Zelle, null ohne Auswahl.</summary>
        public static T AktuelleZeile<T>(lanveNiaBrowseGrid xGrid) where T : class
        {
            var xZelle = xGrid.RefDataGridView.CurrentCell;
            // The new-row line has no bound item, so the cast yields null there, just as for a row
            // of another type.
            return xZelle == null ? null : xGrid.RefDataGridView.Rows[xZelle.RowIndex].DataBoundItem as T;
        }

        public static void SucheArbgang(ubBoArbeitsgang xArbgang)
        {
            if (xArbgang == null) return;
            // Finished operations are hidden from the chart under this setting, so the user is
            // told instead of getting a failed search.
            if (SettingsHelper.ExtSetting.ErledigteAGAusblenden && xArbgang.Zustand == ubEnumArbgangZustand.FertigenBeendet)
            {
                MessageBox.Show("Arbeitsgang wurde in der Grafik nicht gefunden, da dieser bereits beendet ist!", "Leitstand.Net", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            SearchTimeBarItem.SearchForArbgang(xArbgang.BetaufItem.Betaufnr.ToString(), xArbgang.Arbposnr, true);
        }

        /// <summary>
        /// Die Selektion der Konfliktauswertung (BA-Filter, Artikel, Zeitraum des Auftrags) und die ausgelassenen
        /// Kostenstellen der Einstellungen.
        /// </summary>
        public static bool Ausgefiltert(Form xMdiParent, ubBoArbeitsgang xArbgang)
        {
            // Excluded cost centers always filter, whatever the parent form is.
            if (SettingsHelper.ExtSetting.KonflKoststAuslassen.IndexOf(xArbgang.KoststItem?.KoststID) > -1) return true;
            // Without a conflict evaluation as parent, only the cost-center rule applies.
            if (!(xMdiParent is lanveNiaKonfliktAuswertung xAuswertung)) return false;
            // && binds tighter than ||, so each line is one independent filter and any match
            // excludes the operation. DateTime.MinValue means no bound, and only the date parts
            // are compared.
            return xAuswertung.BAFilterAktiv && xAuswertung.BAFilterListe.IndexOf(xArbgang.BetaufItem.Betaufnr) == -1
                   || xAuswertung.ArtikelFilter != null && xAuswertung.ArtikelFilter.Artnr != xArbgang.BetaufItem.ArtikelItem?.Artnr
                   || xAuswertung.VonDatum.Date != DateTime.MinValue && xArbgang.BetaufItem.StartDat.Date < xAuswertung.VonDatum.Date
                   || xAuswertung.BisDatum.Date != DateTime.MinValue && xArbgang.BetaufItem.EndeDat.Date > xAuswertung.BisDatum.Date;
        }

        /// <summary>
        /// Alpha 255 gives a fully opaque colour.
        /// </summary>
        public static ubColor Farbe(int xRot, int xGruen, int xBlau) => new ubColor { Alpha = 255, Red = xRot, Green = xGruen, Blue = xBlau };
    }
}
