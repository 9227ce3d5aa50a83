using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Kalenderverwaltung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    public static partial class SchedMainManager
    {
        #region Funktionen der Menüs und Werkzeugleisten

        /// <summary>Ziel jeder Funktion; Funktionen ohne Ziel im Leitstand fehlen.</summary>
        private static readonly Dictionary<ubEnumFuncUserToolstrip, Action> Funktionen = new Dictionary<ubEnumFuncUserToolstrip, Action>
        {
            [ubEnumFuncUserToolstrip.Kapazitaetsauslastung] = () => ZeigeFenster(() => new lanveNiaKapazauslastung()),
            [ubEnumFuncUserToolstrip.Neuerungen] = () => ZeigeFenster(() => new tippstricks()),
            [ubEnumFuncUserToolstrip.Tageszettel] = Tageszettel,
            [ubEnumFuncUserToolstrip.Terminuebersicht] = () => ZeigeFenster(() => new lanveNiaTerminUebersicht()),
            [ubEnumFuncUserToolstrip.Sachkonto] = Sachkonto,
            [ubEnumFuncUserToolstrip.Speichern] = () => (HandleForm as GrafRessource)?.Save(),
            [ubEnumFuncUserToolstrip.AlleKostengruppenErweitern] = () => SchedGanttManager.ExpandKostgru(true),
            [ubEnumFuncUserToolstrip.AlleKostengruppenReduzieren] = () => SchedGanttManager.ExpandKostgru(false),
            [ubEnumFuncUserToolstrip.DarstellungVergroeßern] = () => Zoomen(1),
            [ubEnumFuncUserToolstrip.DarstellungVerkleinern] = () => Zoomen(-1),
            [ubEnumFuncUserToolstrip.MDEBDEAktualisieren] = () => new RefreshManager().RefreshMdebde(TsButtonRefresh, false),
            [ubEnumFuncUserToolstrip.DatenNeuEinlesen] = DatenNeuEinlesen,
            [ubEnumFuncUserToolstrip.Suche] = () => ZeigeFenster(() => new lanveNiaSearch()),
            [ubEnumFuncUserToolstrip.Heute] = () => ScrollToStartDate(),
            [ubEnumFuncUserToolstrip.Tag] = () => TsDayTimeType.Checked = true,
            [ubEnumFuncUserToolstrip.Woche] = () => TsWeekTimeType.Checked = true,
            [ubEnumFuncUserToolstrip.Monat] = () => TsMonthTimeType.Checked = true,
            [ubEnumFuncUserToolstrip.Jahr] = () => TsYearTimeType.Checked = true,
            [ubEnumFuncUserToolstrip.Tutorials] = () => ZeigeFenster(() => new lanveNiaTutorials()),
            [ubEnumFuncUserToolstrip.EinzelansichtDurchlauf] = () => ZeigeFenster(() => new lanveNiaDurchlaufHolderForm()),
            [ubEnumFuncUserToolstrip.EinzelansichtStruktur] = () => ZeigeFenster(() => new lanveNiaStrukturHolderForm()),
            [ubEnumFuncUserToolstrip.EinzelansichtRessourcen] = () => ZeigeFenster(() => new lanveNiaRessourcenHolderForm()),
            [ubEnumFuncUserToolstrip.Personalplanung] = () =>
            {
                // Without the shift-planning licence the call does nothing and shows no message.
                if (ubLicenseManager.LeitstandSchichtplanungAktiviert()) ZeigeFenster(() => new lanveNiaSchichtplaner());
            },
            [ubEnumFuncUserToolstrip.Multiterminierung] = Multiterminierung,
            [ubEnumFuncUserToolstrip.FehlendeArbeitsgaenge] = () => ZeigeFenster(() => new lanveNiaFehlendeAG()),
            [ubEnumFuncUserToolstrip.Schnellsuche] = () => (QuickSearchBoxCustomToolstrip ?? QuickSearchBox)?.Focus(),
            [ubEnumFuncUserToolstrip.Konfliktauswertung] = () => RefKonfliktauswertung = ZeigeFenster(() => new lanveNiaKonfliktAuswertung()),
            [ubEnumFuncUserToolstrip.Artikelabfrage] = () => ZeigeFenster(() => new lanveNiaInformationscockpit()),
            [ubEnumFuncUserToolstrip.Simulation] = () => ZeigeFenster(() => new lanveNiaSimulation()),
            [ubEnumFuncUserToolstrip.Kalenderverwaltung] = () => ZeigeFenster(() => new lanveNiaKalenderverwaltung()),
            [ubEnumFuncUserToolstrip.GrafischeHervorhebungenKonfiguration] = () => Konfiguration("Grafische Markierungskonfiguration", new lanveNiaLogischeFarbwerte(), xC => ((lanveNiaLogischeFarbwerte)xC).Save()),
            [ubEnumFuncUserToolstrip.Abfragen] = () => Konfiguration("Abfragen", new lanveNiaLogischeAbfragen(), xC => ((lanveNiaLogischeAbfragen)xC).Save()),
        };

        /// <summary>Zeigt einen Einstellungsteil (Markierungen, Abfragen) in einem Fenster; Speichern übernimmt ihn in die Einstellungen.</summary>
        private static void Konfiguration(string xTitel, UserControl xTeil, Action<UserControl> xSpeichern)
        {
            // The extra 25 pixels of height leave room for the save strip above the part, so the
            // part keeps its designed size.
            var xForm = new lanveNiaForm { Text = xTitel, ClientSize = new Size(xTeil.Width, xTeil.Height + 25), Owner = HandleForm };
            var xLeiste = new ToolStrip();
            // The window is not modal and nothing is saved on close; only this button passes the
            // part to xSpeichern before closing.
            xLeiste.Items.Add(new ToolStripButton(TextRessource.Speichern, ResourcesLayer.Properties.Resources.SaveNew, (xS, xE) =>
            {
                xSpeichern(xTeil);
                xForm.Close();
            }) { Name = "tsSave" });
            // The part must be added before the strip. Docking is laid out from the last added
            // control backwards, so the strip takes its top band first and the part fills the
            // rest.
            xTeil.Dock = DockStyle.Fill;
            xForm.Controls.Add(xTeil);
            xForm.Controls.Add(xLeiste);
            xForm.Show();
        }

        /// <summary>Führt die Funktion eines Menüpunkts oder einer Schaltfläche aus.</summary>
        public static void CallFunktion(ubEnumFuncUserToolstrip xFunktion)
        {
            // Functions without an entry in Funktionen are silently ignored, so a new enum value
            // does nothing until it is added there.
            if (Funktionen.TryGetValue(xFunktion, out var xAktion)) xAktion();
        }

        /// <summary>Holt ein offenes Fenster dieser Art nach vorn oder öffnet ein neues, dem Hauptfenster zugeordnet.</summary>
        private static T ZeigeFenster<T>(Func<T> xNeu) where T : Form
        {
            // At most one window per form type: a disposed instance still listed is skipped, and
            // the factory runs only when none is open.
            var xForm = Application.OpenForms.OfType<T>().FirstOrDefault(xF => !xF.IsDisposed);
            if (xForm == null)
            {
                xForm = xNeu();
                // The main window owns the window, so it stays in front of it and is minimised and
                // closed with it.
                xForm.Owner = HandleForm;
                xForm.Show();
            }
            else if (xForm.WindowState == FormWindowState.Minimized) xForm.WindowState = FormWindowState.Normal;
            xForm.BringToFront();
            return xForm;
        }

        /// <summary>
        /// Returns null after telling the user, so callers only need to check for null and must not
        /// show a message of their own.
        /// </summary>
        private static ubBoArbeitsgang GewaehlterArbeitsgang()
        {
            if (TsSelectedAg?.Tag is ubBoArbeitsgang xAg) return xAg;
            NotificationManager.ShowNotification("Bitte wählen Sie zuerst einen Arbeitsgang aus.", ubEnumHinweisArt.AllgemeinerHinweis);
            return null;
        }

        private static void Sachkonto()
        {
            var xAg = GewaehlterArbeitsgang();
            if (xAg != null) new lanveNiaSachkonto(xAg.BetaufItem) { Owner = HandleForm }.Show();
        }

        /// <summary>Plant die Maschine des gewählten Arbeitsgangs ab diesem Arbeitsgang neu durch.</summary>
        private static void Multiterminierung()
        {
            var xAg = GewaehlterArbeitsgang();
            // Read-only profiles may not replan, and then the call is ignored without a message.
            if (xAg == null || NurLeseZugriff) return;
            // The undo item must be built from the state before replanning, or the run could not
            // be undone.
            MultiTerminierungsManagerLeitstand.UndoItem = UndoRedoManager.UndoRedoItemErzeugen(xAg);
            MultiTerminierungsManagerLeitstand.DoMutliterminierung(xAg, null, null);
        }

        /// <summary>Druckt die Arbeitsgänge der Planungstafel, die heute laufen.</summary>
        private static void Tageszettel()
        {
            List<ubBoArbeitsgang> xHeute;
            // The list is locked because it is shared with other code that locks it as well.
            lock (DataStoreManager.ArbeitsgangList)
                xHeute = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.DbiRefArbgangAddedToGraphic && xF.StartTermin.Date <= DateTime.Today && xF.EndeTermin.Date >= DateTime.Today)
                    .OrderBy(xF => xF.KoststItem?.KoststID).ThenBy(xF => xF.StartTermin).ToList();
            new lanveNiaReport(false) { ReportName = "Tageszettel", RefBusinessList = xHeute, Owner = HandleForm }.Show();
        }

        /// <summary>Liest alle Daten neu ein (Nachladezweig von Startup); ungespeicherte Änderungen gehen nach Rückfrage verloren.</summary>
        private static void DatenNeuEinlesen()
        {
            // The user is only asked when there are unsaved changes; "No" keeps the current data.
            if (DatenVeraendert && MessageBox.Show(TextRessource.EsWurdenDatenVeraendertUndNochNichtGespeichertSollenDieDatenTrotzdemKomplettAusMAJESTYAbgerufenWerden,
                    TextRessource.DatenVonMAJESTYEinlesen, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            // The flag must be set before the startup begins. DoStartUpAsync is not awaited, so
            // this method returns while the loading goes on.
            SettingsBusinessLayer.InRefreshAll = true;
            new Startup().DoStartUpAsync(null, false);
        }

        #endregion

        #region Eigene Werkzeugleisten

        /// <summary>Baut die beiden eigenen Werkzeugleisten aus den eingestellten Funktionslisten neu auf.</summary>
        public static void LoadUserToolstrip(bool xReload)
        {
            // Without the first bar nothing is rebuilt, not even the second bar or the menus.
            if (CustomizedToolstrip == null) return;
            // Both references are reset because ErzeugeItem sets them again only if the function
            // is still configured. Otherwise zooming and quick search do not reach a control that
            // was removed.
            IncrementalZoomCustomToolstrip = null;
            QuickSearchBoxCustomToolstrip = null;
            FuelleLeiste(CustomizedToolstrip, SettingsHelper.ExtSetting.FunctionsList);
            FuelleLeiste(CustomizedToolstrip2, SettingsHelper.ExtSetting.FunctionsList2);
            // The menus are built after the bars because Auswahlmenues looks for the drop-down
            // buttons on those bars.
            BuildBenutzerdefinierteMarkierungenToolStripMenuItem();
            BuildBenutzerdefinierteAbfragenToolStripMenuItem();
            // Without xReload, visibility, search suggestions and counters are left as they are.
            if (!xReload) return;

            CustomizedToolstrip.Visible = SettingsHelper.ExtSetting.ShowCustomizedToolstrip;
            // The second bar is shown only when its list has at least one entry; a null list
            // counts as empty.
            CustomizedToolstrip2.Visible = SettingsHelper.ExtSetting.ShowCustomizedToolstrip && SettingsHelper.ExtSetting.FunctionsList2?.Count > 0;
            // If no quick search field is configured the reference is null, and
            // LoadSearchSuggestions returns at once.
            LoadSearchSuggestions(QuickSearchBoxCustomToolstrip);
            RefreshToolstripItems();
        }

        private static void FuelleLeiste(ToolStrip xLeiste, IEnumerable<ubBoFunktionen> xFunktionen)
        {
            if (xLeiste == null) return;
            xLeiste.Items.Clear();
            // A null function list leaves the bar empty.
            foreach (var xFunktion in xFunktionen ?? Enumerable.Empty<ubBoFunktionen>())
                xLeiste.Items.Add(ErzeugeItem(xFunktion));
        }

        private static ToolStripItem ErzeugeItem(ubBoFunktionen xFunktion)
        {
            switch (xFunktion.Funktion)
            {
                case nameof(ubEnumFuncUserToolstrip.InkrementellesZoom):
                    // The reference is kept for Zoomen. The value is limited to 0..10000, so 12000
                    // becomes 10000 and -5 becomes 0.
                    return IncrementalZoomCustomToolstrip = new lanveNiaToolstripNum
                    {
                        Tag = xFunktion,
                        ToolTipText = xFunktion.Text,
                        Value = Math.Min(10000, Math.Max(0, SettingsHelper.IntSetting.TimeDistance))
                    };
                case nameof(ubEnumFuncUserToolstrip.Schnellsuche):
                    var xSuchfeld = new ToolStripTextBox { Tag = xFunktion, ToolTipText = xFunktion.Text, Size = new Size(SettingsHelper.ExtSetting.SuchfeldWidth, 25) };
                    // Searches only on Return with text in the field; an empty field does nothing.
                    xSuchfeld.KeyDown += (xS, xE) =>
                    {
                        if (xE.KeyCode == Keys.Return && xSuchfeld.Text != string.Empty) SchedGanttManager.DoQuickSearch(xE, xSuchfeld.Text);
                    };
                    // While the field has focus, LoadSearchSuggestions parks new suggestions in
                    // Tag. On leaving, they are applied here and Tag gets its function back, which
                    // NeueBaItems and Auswahlmenues rely on.
                    xSuchfeld.Leave += (xS, xE) =>
                    {
                        if (!(xSuchfeld.Tag is AutoCompleteStringCollection xVorschlaege)) return;
                        xSuchfeld.AutoCompleteCustomSource = xVorschlaege;
                        xSuchfeld.Tag = xFunktion;
                    };
                    return QuickSearchBoxCustomToolstrip = xSuchfeld;
                // These get no Click handler. Their entries are filled by the
                // Build...ToolStripMenuItem methods, which find them by the function name in Tag.
                case nameof(ubEnumFuncUserToolstrip.GrafischeMarkierungsauswahl):
                case nameof(ubEnumFuncUserToolstrip.Abfragenauswahl):
                    return new ToolStripDropDownButton(xFunktion.Text, Bild(xFunktion)) { Tag = xFunktion };
            }

            // Every other function is dispatched by its name in FunktionClick.
            var xItem = new ToolStripMenuItem(xFunktion.Text, Bild(xFunktion)) { Tag = xFunktion };
            xItem.Click += FunktionClick;
            return xItem;
        }

        /// <summary>Das Bild liegt als Datei vor; es wird gelesen, ohne die Datei offen zu halten.</summary>
        private static Image Bild(ubBoFunktionen xFunktion)
        {
            // A missing or empty path gives a button without an image.
            if (string.IsNullOrEmpty(xFunktion.Image) || !File.Exists(xFunktion.Image)) return null;
            try
            {
                // The bytes are read first so the file is not kept locked. The MemoryStream is
                // left open because GDI+ needs the stream for the lifetime of the image.
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(xFunktion.Image)));
            }
            catch (ArgumentException)
            {
                // Files that are no image give no image; other read errors are passed on.
                return null;
            }
        }

        /// <summary>
        /// Eine Schaltfläche der eigenen Werkzeugleisten: Leitstandfunktionen direkt, Anzeigen,
        /// Funktionen und Quersprünge für den gewählten Arbeitsgang.
        /// </summary>
        private static void FunktionClick(object xSender, EventArgs xE)
        {
            var xName = ((xSender as ToolStripItem)?.Tag as ubBoFunktionen)?.Funktion;
            if (string.IsNullOrEmpty(xName)) return;
            // The name is matched in this order: own toolbar functions, cross jumps, displays,
            // functions. A name found in several enums goes to the first; an unknown name does
            // nothing.
            if (Enum.IsDefined(typeof(ubEnumFuncUserToolstrip), xName))
            {
                CallFunktion((ubEnumFuncUserToolstrip)Enum.Parse(typeof(ubEnumFuncUserToolstrip), xName));
                return;
            }

            // Without a selected operation the manager gets null for the operation and the article
            // and is called anyway.
            var xAg = TsSelectedAg?.Tag as ubBoArbeitsgang;
            var xManager = new ArbgangFunktionenOptionenManager { RefArbgang = xAg, RefArtikelItem = xAg?.BetaufItem?.ArtikelItem };
            if (Enum.IsDefined(typeof(ubEnumFuncQuersprung), xName))
            {
                xManager.FuncEnum = (ubEnumFuncQuersprung)Enum.Parse(typeof(ubEnumFuncQuersprung), xName);
                xManager.DoArbgangFunktionenOptionenManager();
            }
            else if (Enum.IsDefined(typeof(ubEnumFuncAnzeige), xName))
                xManager.Anzeige((ubEnumFuncAnzeige)Enum.Parse(typeof(ubEnumFuncAnzeige), xName));
            else if (Enum.IsDefined(typeof(ubEnumFuncs), xName))
                xManager.Funcs((ubEnumFuncs)Enum.Parse(typeof(ubEnumFuncs), xName));
        }

        #endregion

        #region Benutzerdefinierte Markierungen und Abfragen

        /// <summary>Die Menüs (Hauptmenü und Auswahlknöpfe der eigenen Leisten), die eine Liste zeigen.</summary>
        private static IEnumerable<ToolStripDropDownItem> Auswahlmenues(ToolStripDropDownItem xHauptmenue, ubEnumFuncUserToolstrip xFunktion) =>
            new[] { CustomizedToolstrip, CustomizedToolstrip2 }.Where(xF => xF != null).SelectMany(xF => xF.Items.OfType<ToolStripDropDownButton>())
                .Where(xF => (xF.Tag as ubBoFunktionen)?.Funktion == xFunktion.ToString()).Cast<ToolStripDropDownItem>()
                .Prepend(xHauptmenue).Where(xF => xF != null);

        public static void BuildBenutzerdefinierteMarkierungenToolStripMenuItem()
        {
            foreach (var xMenue in Auswahlmenues(RefBenutzerdefinierteToolStripMenuItem, ubEnumFuncUserToolstrip.GrafischeMarkierungsauswahl))
            {
                xMenue.DropDownItems.Clear();
                // A missing list counts as empty. Each entry captures its own marking, because the
                // foreach variable is new on every pass.
                foreach (var xMarkierung in SettingsHelper.ExtSetting.MarkierungsFarbenListe ?? new List<LogicalColorMarkierung>())
                    xMenue.DropDownItems.Add(xMarkierung.Bezeichnung, null, (xS, xE) => UserdefinedMarkierungManager.DoUserdefinedMarkierungenAsync(xMarkierung));
                // The separator and the remove entry are only added when there is at least one
                // marking, so an empty list leaves the menu empty.
                if (xMenue.DropDownItems.Count == 0) continue;
                xMenue.DropDownItems.Add(new ToolStripSeparator());
                xMenue.DropDownItems.Add("Markierung entfernen", null, (xS, xE) => UserdefinedMarkierungManager.UndoMarkierungAsync());
            }
        }

        public static void BuildBenutzerdefinierteAbfragenToolStripMenuItem()
        {
            foreach (var xMenue in Auswahlmenues(RefBenutzerdefinierteAbfragenToolStripMenuItem, ubEnumFuncUserToolstrip.Abfragenauswahl))
            {
                xMenue.DropDownItems.Clear();
                // Unlike the markings, queries get no remove entry.
                foreach (var xAbfrage in SettingsHelper.ExtSetting.BenutzerdefinierteAbfragenListe ?? new List<LogicalQuery>())
                    xMenue.DropDownItems.Add(xAbfrage.Bezeichnung, null, (xS, xE) => UserdefinedQueryManager.LoadUserdefinedQuery(xAbfrage));
            }
        }

        #endregion
    }
}
