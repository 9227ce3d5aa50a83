/*
 * Drives the running main window of the sample plant the way a user would, through menu items,
 * toolbar buttons, dialogs and key presses, and checks what the charts, lists and settings show
 * afterwards. Every test in the class shares one main window supplied by the class fixture, so
 * each test puts back what it changes, by undoing moves, clicking toggles a second time, closing
 * the windows it opened or restoring settings in finally blocks. Some helpers read grid rows
 * through reflection-walked property paths, tick a property in a modal tree picker, and save
 * through a form's toolbar. Others list every nested control of a window.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>Views, controlling, planning tools, evaluations and help of the main window on the sample plant, as a user reaches them.</summary>
    public class ViewsToolsAndEvaluationsTests : IClassFixture<Hauptfenster>
    {
        /// <summary>
        /// Main form of the shared fixture; every test reads menus, toolbars and key handling from
        /// this one instance.
        /// </summary>
        readonly GrafRessource _Form;

        /// <summary>
        /// xUnit passes the same fixture instance to every test of this class, so the window stays
        /// open between tests.
        /// </summary>
        public ViewsToolsAndEvaluationsTests(Hauptfenster xFenster) => _Form = xFenster.Form;

        /// <summary>
        /// Casts the grid's bound list to objects, applies the selector and turns each result into
        /// a string, in list order. A null result makes ToString throw, which fails the test.
        /// </summary>
        static string[] Zeilen(lanveNiaBrowseGrid xGrid, Func<object, object> xWert) => xGrid.RefList.Cast<object>().Select(xF => xWert(xF).ToString()).ToArray();

        /// <summary>
        /// Walks a dotted path one public property at a time by reflection: for "Kostst.KoststID"
        /// it reads Kostst from the object, then KoststID from that value. An unknown name or a
        /// null in the middle ends in a NullReferenceException.
        /// </summary>
        static object Wert(object xObjekt, string xPfad) =>
            xPfad.Split('.').Aggregate(xObjekt, (xO, xP) => xO.GetType().GetProperty(xP).GetValue(xO));

        // Ticks "KoststItem.KoststID" in the property tree the next editor opens modally.
        static void WaehleImBaum(Control xEditor, TextBox xFeld, string xButton)
        {
            xFeld.Text = "KoststItem.KoststID";
            // The handler is registered before the button is clicked because the picker opens
            // modally and the click does not return until it closes; registering afterwards would
            // leave the test waiting on the open picker.
            Sobald(() => Application.OpenForms.OfType<lanveNiaBOTreeViewHolder>().FirstOrDefault(), xBaum => Bedienung.Klick(xBaum, "tsOK"));
            Feld<Button>(xEditor, xButton).PerformClick();
        }

        /// <summary>
        /// Searches only the ToolStrips placed directly on the editor's form and needs exactly one
        /// item named tsSave among all of them; none or several make Single throw.
        /// </summary>
        static void Speichern(Control xEditor) =>
            xEditor.FindForm().Controls.OfType<ToolStrip>().SelectMany(xF => xF.Items.Cast<ToolStripItem>()).Single(xF => xF.Name == "tsSave").PerformClick();

        [Fact]
        public void MovingAnOrderInTheStructureChartSchedulesItsNextOpenOperationFromTheDrop()
        {
            // The move has to happen in the structure chart, so the layout is switched before any
            // bars are looked up.
            SchedMainManager.SetLayout((int)ubEnumGrafikVariante.BalkenStruktur);
            var lAg = Ag(1001, 20);
            SchedGanttManager.ArbgangClicked(lAg);
            // Bars whose tag is not an order give null through the as-cast and are skipped;
            // exactly one bar must belong to order 1001.
            var lBalken = SchedStrukturManager.ManageScheduleStruktur.RessourceItems.SelectMany(xF => xF.GetTimebarItems()).Single(xF => (xF.Tag as ubBoBetauf)?.Betaufnr == 1001);
            // The drop target is the operation's start date plus two days at 06:00; for a start on
            // the 3rd at 14:00 that is the 5th at 06:00.
            var lStart = lAg.StartTermin.Date.AddDays(2).AddHours(6);
            lBalken.Start = lStart;
            // Raising the moved event by hand stands in for releasing the mouse; it opens the
            // order dialog that the next line picks up.
            SchedStrukturManager.ManageScheduleStruktur.FireAfterTimebarItemMoved(lBalken);
            var lDialog = Offen<lanveNiaBetauf>();
            Feld<ToolStripItem>(lDialog, "tsOK").PerformClick();

            Assert.True(lDialog.IsDisposed);
            // Only a lower bound is checked, since the next open operation may land after the drop
            // time rather than exactly on it.
            Assert.True(lAg.StartTermin >= lStart);
            Assert.Equal(ubEnumArbgangStatus.Verschoben, lAg.ArbeitsgangStatus);
            // Undoes the scheduling so the shared plant is unchanged for later tests.
            UndoRedoManager.UbUndo();
        }

        [Fact]
        public void CancellingTheMoveOfAnOrderInTheStructureChartPutsItsBarAndStartBack()
        {
            SchedMainManager.SetLayout((int)ubEnumGrafikVariante.BalkenStruktur);
            SchedGanttManager.ArbgangClicked(Ag(1001, 20));
            var lStruktur = SchedStrukturManager.ManageScheduleStruktur;
            var lBalken = lStruktur.RessourceItems.SelectMany(xF => xF.GetTimebarItems()).Single(xF => (xF.Tag as ubBoBetauf)?.Betaufnr == 1001);
            var (lStart, lEnde) = (lBalken.Start, lBalken.End);

            // Grabbed (the chart notes start and end), dragged two days on and dropped.
            lStruktur.SelectedTimebars.Add(new BRIRITOR.Gantt.SelectedTimebarItem { TimebarItem = lBalken, TimebarItemOldStart = lStart, TimebarItemOldEnd = lEnde });
            lBalken.Start = lStart.AddDays(2);
            lBalken.End = lEnde.AddDays(2);
            lStruktur.FireAfterTimebarItemMoved(lBalken);
            var lDialog = Offen<lanveNiaBetauf>();
            // Before the dialog is answered the order already carries the dragged start, two days
            // after the original one.
            Assert.Equal(lStart.AddDays(2), ((ubBoBetauf)lBalken.Tag).StartDat);
            // Escape is sent through the protected key handler, the same path a key press takes,
            // to cancel the dialog.
            Rufe(lDialog, typeof(Control), "OnKeyDown", new KeyEventArgs(Keys.Escape));

            Assert.True(lDialog.IsDisposed);
            // Bar start, bar end and the order's start are compared at once against the values
            // noted before the drag.
            Assert.Equal((lStart, lEnde, lStart), (lBalken.Start, lBalken.End, ((ubBoBetauf)lBalken.Tag).StartDat));
            // Clears the selection added above so no later test sees a stale grabbed bar.
            lStruktur.SelectedTimebars.Clear();
        }

        [Fact]
        public void F12BoxOnAPlainLeitstandFormShowsTheValueOfTheFormsObject()
        {
            // A standalone form disposed at the end of the using block, so the shared main window
            // is not involved.
            using (var lForm = new lanveNiaForm { RefBusinessObject = new ubBoBetauf { Betaufnr = 4711 } })
            {
                var lBox = new lanveNiaF12Textbox(new System.ComponentModel.Container()) { ControlBOProperty = "Betaufnr" };
                lForm.Controls.Add(lBox);
                // With null passed, the 4711 asserted below can only come from the form's business
                // object through the bound property.
                lBox.SetValue(null);
                Assert.Equal("4711", lBox.Wert);
            }
        }

        [Fact]
        public void DateBoxWithOnlyAnEndPropertyKeepsTheStoredEndDateWhenTheTimeIsEdited()
        {
            // End nine days from today at 14:30, so both a date part and a time part can be told
            // apart after the edit.
            var lEnde = DateTime.Today.AddDays(9).AddHours(14).AddMinutes(30);
            var lBa = new ubBoBetauf { EndeDat = lEnde };
            using (var lForm = new lanveNiaMetroForm { RefBusinessObject = lBa })
            {
                var lBox = new lanveNiaDateTimeTextBox { ControlBOPropertyEndeDateTime = "EndeDat" };
                lForm.Controls.Add(lBox);
                // Loads the stored end into the box before the time is typed; without it the box
                // has no date to keep.
                lBox.setValue();
                Feld<MaskedTextBox>(lBox, "maskedTextBoxEnde").Text = "16:00";
                // Validation writes the edited time back to the order, and the assertion runs
                // after the form is disposed.
                lBox.ubValidate();
            }
            // Day D at 14:30 becomes day D at 16:00: only the time changes, the stored date stays.
            Assert.Equal(lEnde.Date.AddHours(16), lBa.EndeDat);
        }

        [Fact]
        public void StructureChartShowsAnArticleNameWithBraces()
        {
            var lAg = Ag(1001, 20);
            var lArtikel = lAg.BetaufItem.ArtikelItem;
            // Keeps the article name and both structure settings so the finally block can restore
            // them for the other tests.
            var (lName, lOption, lNachUnten) = (lArtikel.Bezeichnung1, SettingsHelper.ExtSetting.StrukturdarstellungAuflosungsOptionen, SettingsHelper.ExtSetting.StrukturdarstellungBetstuliNurNachUnten);
            lArtikel.Bezeichnung1 = "Flansch {DN50}";
            try
            {
                // the article structure, then the order structure downwards from the operation's order
                SchedStrukturManager.LoadBalken(lAg);
                // The first load uses the settings as they stand; the row text must end with the
                // name, braces and all.
                Assert.Contains(SchedStrukturManager.ManageScheduleStruktur.RessourceItems, xF => xF.Text.EndsWith("Flansch {DN50}"));
                SettingsHelper.ExtSetting.StrukturdarstellungAuflosungsOptionen = ubEnumStrukturdarstellungAufloesungsOptionen.Betstuli;
                SettingsHelper.ExtSetting.StrukturdarstellungBetstuliNurNachUnten = true;
                // The second load resolves the structure by the order structure and only
                // downwards, the path the inline comment above describes.
                SchedStrukturManager.LoadBalken(lAg);
                Assert.Contains(SchedStrukturManager.ManageScheduleStruktur.RessourceItems, xF => xF.Text.EndsWith("Flansch {DN50}"));
            }
            finally
            {
                // Runs even when an assertion fails, since article and settings are shared with
                // the rest of the class.
                lArtikel.Bezeichnung1 = lName;
                SettingsHelper.ExtSetting.StrukturdarstellungAuflosungsOptionen = lOption;
                SettingsHelper.ExtSetting.StrukturdarstellungBetstuliNurNachUnten = lNachUnten;
            }
        }

        [Fact]
        public void FullscreenHidesTheMenuAndEscapeBringsItBack()
        {
            // Starts from the resource layout so the menu item works on a known view.
            SchedMainManager.SetLayout((int)ubEnumGrafikVariante.BalkenRessource);
            Klick("vollbildToolStripMenuItem");
            Assert.True(SchedMainManager.InFullScreenMode);
            Assert.False(_Form.MainMenuStrip.Visible);
            // with no list width stored yet, the chart below keeps its list beside the main chart's
            Assert.Equal(SchedGanttManager.ManageScheduleGantt.RessourceListWidth, schedRessourcenManager.ManageScheduleRessourcen.RessourceListWidth);
            // Escape goes to the main form's protected key handler, which leaves fullscreen and
            // shows the menu again.
            Rufe(_Form, typeof(Control), "OnKeyDown", new KeyEventArgs(Keys.Escape));
            Assert.False(SchedMainManager.InFullScreenMode);
            Assert.True(_Form.MainMenuStrip.Visible);
        }

        [Fact]
        public void LeavingReadOnlyFullscreenGivesEachBarItsLockBack()
        {
            // Read-only fullscreen is switched on only for this test; finally switches it off
            // again.
            SettingsHelper.ExtSetting.FullscreenReadonly = true;
            try
            {
                Klick("vollbildToolStripMenuItem");
                // In read-only fullscreen every bar is locked, whatever lock it had before.
                Assert.All(DataStoreManager.ArbeitsgangList, xF => Assert.True(SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).Locked));
                Rufe(_Form, typeof(Control), "OnKeyDown", new KeyEventArgs(Keys.Escape));
                // After Escape each bar must again carry its operation's own lock value, not
                // simply be unlocked.
                Assert.All(DataStoreManager.ArbeitsgangList, xF => Assert.Equal(xF.DbiRefArbgangLocked, SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).Locked));
                // Horizontal moves must be possible again once read-only fullscreen is left.
                Assert.True(SchedGanttManager.ManageScheduleGantt.AllowHorzMoves);
            }
            finally
            {
                SettingsHelper.ExtSetting.FullscreenReadonly = false;
            }
        }

        [Fact]
        public void WindowMenuListsTheLegendWhichShowsTheStatesAndCascadeArrangesTheWindows()
        {
            Klick("farblegendeToolStripMenuItem");
            var lLegende = SchedGanttManager.Farblegende;
            // The legend's colour list must hold the "Fixiert" state.
            Assert.Contains(Feld<ListView>(lLegende, "listViewFarben").Items.Cast<ListViewItem>(), xF => xF.Text == "Fixiert");
            Klick("terminübersichtToolStripMenuItem");
            var lUebersicht = Offen<lanveNiaTerminUebersicht>();

            var lFenster = Feld<ToolStripMenuItem>(_Form, "fensterToolStripMenuItem");
            // The window menu is built when it drops down, so its protected drop-down handler is
            // called directly to fill the items.
            Rufe(lFenster, typeof(ToolStripDropDownItem), "OnDropDownShow", EventArgs.Empty);
            // The entry is tied to the legend both by tag and by a text that ends in the legend's
            // title.
            Assert.Contains(lFenster.DropDownItems.Cast<ToolStripItem>(), xF => xF.Tag == lLegende && xF.Text.EndsWith(lLegende.Text));
            Klick("cascadeWindowsToolStripMenuItem");
            // Each owned window steps 10 px right and 50 px down from the main window.
            Assert.True(lUebersicht.Left > _Form.Left && (lUebersicht.Left - _Form.Left) * 5 == lUebersicht.Top - _Form.Top);
            // Closes both windows so the next test starts with only the main window open.
            lLegende.Close();
            lUebersicht.Close();
        }

        [Fact]
        public void CustomToolbarRunsTheConfiguredFunction()
        {
            Klick("konfigurationToolStripMenuItem");
            var lKonfig = Offen<lanveNiaUserToolstripConfig>();
            var lAngebot = Feld<lanveNiaBrowseGrid>(lKonfig, "lanveNiaBrowseGridAngebot").RefDataGridView;
            // The row offering "Woche" is made current through its first visible cell, because a
            // DataGridView refuses a hidden cell as current cell.
            lAngebot.CurrentCell = lAngebot.Rows.Cast<DataGridViewRow>().First(xF => ((ubBoFunktionen)xF.DataBoundItem).Funktion == "Woche").Cells.Cast<DataGridViewCell>().First(xF => xF.Visible);
            Feld<Button>(lKonfig, "cmdAdd").PerformClick();
            Feld<ToolStripItem>(lKonfig, "tsSave").PerformClick();

            // Day scale is set first so that a change to week scale can only come from the custom
            // button.
            SchedMainManager.TsDayTimeType.Checked = true;
            // Exactly one custom toolbar item must carry the text "Woche".
            SchedMainManager.CustomizedToolstrip.Items.Cast<ToolStripItem>().Single(xF => xF.Text == "Woche").PerformClick();
            Assert.True(SchedMainManager.TsWeekTimeType.Checked);
        }

        [Fact]
        public void ConfiguredMachineHallShowsItsMachineInTheHallWindow()
        {
            Klick("MaschinenhallenKonfiguration");
            var lKonfig = Offen<MaschinenhallenKonfigurator>();
            Feld<ToolStripItem>(lKonfig, "tsAdd").PerformClick();
            Feld<TextBox>(lKonfig, "txtTitle").Text = "Halle Dreherei";
            var lPlan = Offen<lanveNiaMaschinenHalleConfigHolder>();
            // Cost centre 110 is set as the item the drop will place in the hall.
            lPlan.currentKostst = Kostst("110");
            // The drop point is converted to screen coordinates because DragEventArgs carries X
            // and Y in screen coordinates.
            var lOrt = lPlan.PointToScreen(new System.Drawing.Point(20, 20));
            // Enter comes before drop, the order in which WinForms raises them during a real drag;
            // both handlers are called by reflection with a Copy effect.
            foreach (var lSchritt in new[] { "lanveNiaMaschinenHalleHolder_DragEnter", "lanveNiaMaschinenHalleHolder_DragDrop" })
                Rufe(lPlan, lPlan.GetType(), lSchritt, lPlan, new DragEventArgs(null, 0, lOrt.X, lOrt.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            Feld<ToolStripItem>(lKonfig, "tsSave").PerformClick();
            // Closes the configurator after saving, before the hall is opened from the main menu.
            lKonfig.Close();

            var lMenue = Feld<ToolStripMenuItem>(_Form, "maschinenhalleToolStripMenuItem");
            // The hall menu is filled when it drops down, so the handler is called for the saved
            // hall to be listed.
            Rufe(lMenue, typeof(ToolStripDropDownItem), "OnDropDownShow", EventArgs.Empty);
            lMenue.DropDownItems.Cast<ToolStripItem>().Single(xF => xF.Text == "Halle Dreherei").PerformClick();
            var lHalle = Offen<lanveNiaMaschinenHalleHolder>();
            // The hall window must hold exactly one control, tagged with cost centre 110; Trim
            // drops the padding of the stored ID.
            Assert.Equal("110", ((ubBoKostst)lHalle.Controls.Cast<Control>().Single().Tag).KoststID.Trim());
            lHalle.Close();
        }

        [Fact]
        public void ControllingColoursTheBarsByStartFlagPrintStateAndMaterialAndRestoresThem()
        {
            // Local helper giving the background colour of the bar for position 10 of the given
            // order.
            System.Drawing.Color Farbe(long xBa) => SchedGanttManager.GetDbiObject(Ag(xBa, 10).dbiRefArbgang).BackgroundColor;
            // Colour of 1002/10 before any colouring, the value each switch-off must bring back.
            var lVorher = Farbe(1002);
            // Each entry pairs a menu item with the orders expected green, in ascending order:
            // none, then 1001, then 1001 and 1002.
            foreach (var (lFeld, lGruen) in new[] { ("alleArbeitsgängeMitToolStripMenuItem", new long[0]), ("alleGedrucktenBetriesbaufträgeFärbenToolStripMenuItem", new long[] { 1001 }),
                         ("arbeitsgaengeMitMaterialkonfliktOptischHervorhebenToolStripMenuItem", new long[] { 1001, 1002 }) })
            {
                Klick(lFeld);
                // Compares in order against the orders 1001, 1002 and 1003 whose bars come out
                // green.
                Assert.Equal(lGruen, new long[] { 1001, 1002, 1003 }.Where(xF => Farbe(xF) == System.Drawing.Color.Green));
                // The second click switches the colouring off again.
                Klick(lFeld);
                Assert.Equal(lVorher, Farbe(1002));
            }
        }

        [Fact]
        public void StockHighlightGivesStartColoursToOrdersTheStockCovers()
        {
            Klick("lagerbestandGrafischHervorhebenToolStripMenuItem");
            var lBalken = SchedGanttManager.GetDbiObject(Ag(1001, 10).dbiRefArbgang);
            // The colouring is not finished when the click returns, so the test waits until the
            // first bar has taken one of the two colours.
            Warte(() => lBalken.BackgroundColor == System.Drawing.Color.Green || lBalken.BackgroundColor == System.Drawing.Color.Red);
            // Every order's first operation must be green when the stock covers the order and red
            // otherwise; an order without operations would make the index throw.
            Assert.All(DataStoreManager.BetaufList, xF => Assert.Equal(LagerFarbenManager.LagerbestandDecktBetauf(xF) ? System.Drawing.Color.Green : System.Drawing.Color.Red,
                SchedGanttManager.GetDbiObject(xF.ArbgangListe[0].dbiRefArbgang).BackgroundColor));
            // Switches the highlight off for the following tests.
            Klick("lagerbestandGrafischHervorhebenToolStripMenuItem");
        }

        [Fact]
        public void UserDefinedMarkingFromItsConfigurationColoursTheMatchingBars()
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.GrafischeHervorhebungenKonfiguration);
            // The configuration opens as a form that holds exactly one colour editor.
            var lEditor = Offen<lanveNiaForm>().Controls.OfType<lanveNiaLogischeFarbwerte>().Single();
            Feld<ToolStripItem>(lEditor, "tsNeueFarbe").PerformClick();
            Feld<TextBox>(lEditor, "txtBezeichnung").Text = "Fräse";
            // Picks KoststItem.KoststID as the reference through the modal tree, as a user would.
            WaehleImBaum(lEditor, Feld<TextBox>(lEditor, "txtReferenzobjekt"), "cmdReferenzobjektAuswahl");
            Feld<TextBox>(lEditor, "txtFarbenReferenzwert").Text = "120";
            // Reads the editor's private current marking to check what the tree choice stored.
            var lMarkierung = Feld<BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.LogicalColorMarkierung>(lEditor, "_CurrentLogicalColorItem");
            // The pick sets both the property path and its type, here string.
            Assert.Equal(("KoststItem.KoststID", "System.String"), (lMarkierung.CompareFrom, lMarkierung.CompareType));
            // ARGB 255, 255, 255, 0 is yellow for matching bars; 128, 128, 128 below is gray for
            // the rest.
            lMarkierung.BackcolorMatch = new ubColor { Alpha = 255, Red = 255, Green = 255 };
            lMarkierung.BackcolorNotMatch = new ubColor { Alpha = 255, Red = 128, Green = 128, Blue = 128 };
            // Saving adds the marking to the user-defined menu used next.
            Speichern(lEditor);

            var lMenue = Feld<ToolStripMenuItem>(_Form, "benutzerdefinierteToolStripMenuItem");
            lMenue.DropDownItems.Cast<ToolStripItem>().Single(xF => xF.Text == "Fräse").PerformClick();
            var lFraese = SchedGanttManager.GetDbiObject(Ag(1002, 10).dbiRefArbgang);
            // Applying runs in the background behind a waiting window titled after the marking;
            // the test waits until that window is gone.
            Warte(() => !Application.OpenForms.OfType<lanveNiaWaiting>().Any(xF => xF.Text == "Fräse"));
            // ToArgb is compared because Color equality also compares names, and a named Yellow
            // differs from an unnamed colour with the same ARGB.
            Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), lFraese.BackgroundColor.ToArgb());
            Assert.Equal(System.Drawing.Color.Gray.ToArgb(), SchedGanttManager.GetDbiObject(Ag(1003, 10).dbiRefArbgang).BackgroundColor.ToArgb());
            // The last entry of the menu is clicked, and the test waits until no waiting window is
            // left before the next test.
            lMenue.DropDownItems.Cast<ToolStripItem>().Last().PerformClick();
            Warte(() => !Application.OpenForms.OfType<lanveNiaWaiting>().Any());
        }

        [Fact]
        public void AndConditionOfASavedMarkingIsEditedOnItsPageWhenTheMarkingIsOpenedAgain()
        {
            var lRot = new ubColor { Alpha = 255, Red = 255 };
            var lWeiss = new ubColor { Alpha = 255, Red = 255, Green = 255, Blue = 255 };
            // The marking is put straight into the saved list: KoststID equal to 120 with a second
            // condition Arbposnr equal to 10, red on match and white otherwise.
            SettingsHelper.ExtSetting.MarkierungsFarbenListe.Add(new BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.LogicalColorMarkierung
            {
                ID = Guid.NewGuid(), Bezeichnung = "Fräse AG", CompareFrom = "KoststItem.KoststID", CompareType = "System.String", CompareTo = "120", LogicalOperator = "=",
                BackcolorMatch = lRot, BackcolorNotMatch = lWeiss,
                AndCondition = new BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.LogicalColorMarkierung
                    { ID = Guid.NewGuid(), CompareFrom = "Arbposnr", CompareType = "System.Int32", CompareTo = "10", LogicalOperator = "=" }
            });
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.GrafischeHervorhebungenKonfiguration);
            var lEditor = Offen<lanveNiaForm>().Controls.OfType<lanveNiaLogischeFarbwerte>().Single();
            var lGrid = Feld<lanveNiaBrowseGrid>(lEditor, "lanveNiaBrowseGridFarbenHervorhebungen").RefDataGridView;
            // The saved marking is made current in the grid so the editor loads both of its
            // conditions.
            lGrid.CurrentCell = lGrid.Rows.Cast<DataGridViewRow>().Single(xF => ((BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.LogicalColorMarkierung)xF.DataBoundItem).Bezeichnung == "Fräse AG")
                .Cells.Cast<DataGridViewCell>().First(xF => xF.Visible);
            var lSeiten = Feld<TabControl>(lEditor, "tabControlFarbe");
            // The second page holds the AND condition.
            lSeiten.SelectedIndex = 1;
            // Lets the page switch be processed before the text box on that page is used.
            Application.DoEvents();
            // Changes the AND value from 10 to 20, so only position 20 on cost centre 120 should
            // match now.
            lSeiten.TabPages[1].Controls.OfType<TextBox>().Single(xF => xF.Name == "txtFarbenReferenzwertAdd").Text = "20";
            Speichern(lEditor);

            Feld<ToolStripMenuItem>(_Form, "benutzerdefinierteToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(xF => xF.Text == "Fräse AG").PerformClick();
            var lAg20 = SchedGanttManager.GetDbiObject(Ag(1001, 20).dbiRefArbgang);
            Warte(() => !Application.OpenForms.OfType<lanveNiaWaiting>().Any(xF => xF.Text == "Fräse AG"));
            // 1001/20 meets both conditions after the edit and turns red.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), lAg20.BackgroundColor.ToArgb());
            // 1002/10 does not meet the changed position condition and stays white.
            Assert.Equal(System.Drawing.Color.White.ToArgb(), SchedGanttManager.GetDbiObject(Ag(1002, 10).dbiRefArbgang).BackgroundColor.ToArgb());
            Feld<ToolStripMenuItem>(_Form, "benutzerdefinierteToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Last().PerformClick();
            Warte(() => !Application.OpenForms.OfType<lanveNiaWaiting>().Any());
        }

        [Fact]
        public void MarkingWithContainsTakesADotInTheValueAsADot()
        {
            var lBalken = SchedGanttManager.GetDbiObject(Ag(1001, 20).dbiRefArbgang);
            // Blue is preset so that any colour the marking sets can be seen.
            lBalken.BackgroundColor = System.Drawing.Color.Blue;
            // "*Filterwert*" is the contains operator, and the value to look for is a single dot.
            UserdefinedMarkierungManager.DoUserdefinedMarkierungenAsync(new BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.LogicalColorMarkierung
            {
                ID = Guid.NewGuid(), Bezeichnung = "Punkt", CompareFrom = "KoststItem.KoststID", CompareType = "System.String", CompareTo = ".", LogicalOperator = "*Filterwert*",
                BackcolorMatch = new ubColor { Alpha = 255, Red = 255 }, BackcolorNotMatch = new ubColor { Alpha = 255, Red = 255, Green = 255, Blue = 255 }
            });
            Warte(() => !Application.OpenForms.OfType<lanveNiaWaiting>().Any(xF => xF.Text == "Punkt"));
            // White is the no-match colour, so the dot was taken as a plain character and
            // 1001/20's cost centre does not contain one.
            Assert.Equal(System.Drawing.Color.White.ToArgb(), lBalken.BackgroundColor.ToArgb());
            // Takes the marking off again and waits for the background work to end.
            UserdefinedMarkierungManager.UndoMarkierungAsync();
            Warte(() => !Application.OpenForms.OfType<lanveNiaWaiting>().Any());
        }

        [Fact]
        public void UserDefinedQueryWithStartsWithListsOnlyTheOperationsWhoseMachineStartsWithTheValue()
        {
            // "Filterwert*" is the starts-with operator, applied to each operation's cost centre
            // ID against "2".
            UserdefinedQueryManager.LoadUserdefinedQuery(new LogicalQuery
            {
                ID = Guid.NewGuid(), Bezeichnung = "Maschine 2..", BasisListe = new QueryBasisListitem { Text = "ArbeitsgangList" },
                CompareFrom = "KoststItem.KoststID", CompareType = "System.String", CompareTo = "2", LogicalOperator = "Filterwert*"
            });
            // The result list opens asynchronously, titled after the query, so the test waits for
            // it.
            Warte(() => Application.OpenForms.OfType<lanveNiaBrowse>().Any(xF => xF.Text == "Maschine 2.."));
            var lListe = Application.OpenForms.OfType<lanveNiaBrowse>().Single(xF => xF.Text == "Maschine 2..");
            // Both sides are sorted ID strings, so the row order of the list does not matter;
            // trimmed IDs starting with "2" are the expected set.
            Assert.Equal(DataStoreManager.ArbeitsgangList.Where(xF => xF.KoststItem.KoststID.Trim().StartsWith("2")).Select(xF => xF.ID.ToString()).OrderBy(xF => xF),
                Zeilen(lListe.RefBrowseGrid, xF => Wert(xF, "ID")).OrderBy(xF => xF));
            // 1003/10 must be among the rows as the same object.
            Assert.Contains(Ag(1003, 10), lListe.RefBrowseGrid.RefList.Cast<ubBoArbeitsgang>());
            lListe.Close();
        }

        [Fact]
        public void UserDefinedQueryFromItsConfigurationListsTheMatchingOperations()
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Abfragen);
            var lEditor = Offen<lanveNiaForm>().Controls.OfType<lanveNiaLogischeAbfragen>().Single();
            Feld<ToolStripItem>(lEditor, "tsNeueQuery").PerformClick();
            Feld<TextBox>(lEditor, "txtBezeichnung").Text = "AG Fräse";
            var lBasis = Feld<ComboBox>(lEditor, "cmbBasisListe");
            // FindStringExact gives -1 when the entry is missing, which clears the selection
            // instead of choosing a list.
            lBasis.SelectedIndex = lBasis.FindStringExact("ArbeitsgangList");
            WaehleImBaum(lEditor, Feld<TextBox>(lEditor, "txtReferenzobjekt"), "cmdReferenzobjektAuswahl");
            // The value 120 is compared against KoststItem.KoststID, picked in the tree just
            // above.
            Feld<TextBox>(lEditor, "txtQueryReferenzwert").Text = "120";
            Speichern(lEditor);

            // The saved query is run from the first entry of the user-defined query menu.
            Feld<ToolStripMenuItem>(_Form, "benutzerdefinierteAbfragenToolStripMenuItem").DropDownItems[0].PerformClick();
            Warte(() => Application.OpenForms.OfType<lanveNiaBrowse>().Any(xF => xF.Text == "AG Fräse"));
            var lListe = Application.OpenForms.OfType<lanveNiaBrowse>().Single(xF => xF.Text == "AG Fräse");
            // Expected rows are all operations whose trimmed cost centre is exactly "120", sorted
            // by ID string.
            Assert.Equal(DataStoreManager.ArbeitsgangList.Where(xF => xF.KoststItem.KoststID.Trim() == "120").Select(xF => xF.ID.ToString()).OrderBy(xF => xF),
                Zeilen(lListe.RefBrowseGrid, xF => Wert(xF, "ID")).OrderBy(xF => xF));
            Assert.Contains(Ag(1002, 10), lListe.RefBrowseGrid.RefList.Cast<ubBoArbeitsgang>());
            lListe.Close();
        }

        [Fact]
        public void PlausibilityButtonSwitchesTheCheck()
        {
            // The current state is kept so the second click can be checked against it and the
            // setting ends where it began.
            var lVorher = SettingsHelper.IntSetting.PlausipruefungAktiv;
            Klick("toolStripButtonPlausi");
            Assert.Equal(!lVorher, SettingsHelper.IntSetting.PlausipruefungAktiv);
            // Setting and toolbar button must both change.
            Assert.Equal(!lVorher, SchedMainManager.PlausiButton.Checked);
            // The second click switches the check back.
            Klick("toolStripButtonPlausi");
        }

        [Fact]
        public void MultiterminierungLinesUpTheFollowingOperationsOfTheMachine()
        {
            // 1002/10 is selected first; the function works from the selected operation.
            SchedGanttManager.ArbgangClicked(Ag(1002, 10));
            Klick("multiterminierungToolStripMenuItem");
            // The following operation on the same machine must not start before 1002/10 ends.
            Assert.True(Ag(1001, 20).StartTermin >= Ag(1002, 10).EndeTermin);
            Assert.Equal(ubEnumArbgangStatus.Verschoben, Ag(1001, 20).ArbeitsgangStatus);
            // Undo puts the shifted operations back for the other tests.
            UndoRedoManager.UbUndo();
        }

        [Fact]
        public void ForecastImportPlansSimulativeOrdersBackwardsFromTheirDueDate()
        {
            // A unique temp file name keeps runs from colliding.
            var lDatei = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            var lTermin = DateTime.Today.AddDays(30);
            // rows short of a quantity or a date are reported and skipped
            File.WriteAllText(lDatei, $"ARTNR;TERMIN;MENGE\nA-1000;{lTermin:dd.MM.yyyy};5\nA-1000;{lTermin:dd.MM.yyyy}\nA-1000\n");
            Klick("forecastImportToolStripMenuItem");
            var lImport = Offen<lanveNiaForecastImport>();
            Feld<TextBox>(lImport, "txtImportpfad").Text = lDatei;
            // Order numbers for the import start at 77, the number looked up below.
            Feld<NumericUpDown>(lImport, "txtStartBetriebsauftragsnummer").Value = 77;
            Feld<Button>(lImport, "cmdImport").PerformClick();
            // The file is deleted as soon as the import has read it.
            File.Delete(lDatei);
            // The log is read before the window is closed.
            var lAusgabe = Feld<TextBox>(lImport, "txtAusgabe").Text;
            lImport.Close();
            Assert.Contains("FEHLER: Ungültige Menge '' in Zeile 3", lAusgabe);
            Assert.Contains("FEHLER: Ungültiges Datum '' in Zeile 4", lAusgabe);

            // Exactly one order must have been created with number 77.
            var lBa = DataStoreManager.BetaufList.Single(xF => xF.Betaufnr == 77);
            Assert.True(lBa.Simulativ);
            Assert.Equal(new[] { 10, 20 }, lBa.ArbgangListe.Select(xF => xF.Arbposnr).OrderBy(xF => xF));
            // Every operation is in the chart, ends no later than the due date and starts after
            // today, which shows planning backwards from the date.
            Assert.All(lBa.ArbgangListe, xF => Assert.True(xF.DbiRefArbgangAddedToGraphic && xF.EndeTermin <= lTermin && xF.StartTermin > DateTime.Today));
        }

        [Fact]
        public void OrderPlanningCentreShowsTheShippingOperationAndTheCapacityOfItsMachineGroup()
        {
            // the sample's shipping log (BDEVERSLOG, read with AUFTRAG68 AKTIV = J): 5001/1 and 5002/1 on 210
            Klick("versandplanungscenterToolStripMenuItem");
            // The centre opens with the orders of the sample's shipping log.
            var lCenter = Offen<lanveNiaVersandplanungscenter>();
            // Order numbers are read through the Aufnr property and sorted before comparing.
            Assert.Equal(new[] { "5001", "5002" }, Zeilen(Feld<lanveNiaBrowseGrid>(lCenter, "lanveNiaBrowseGridAuftraege"), xF => Wert(xF, "Aufnr")).OrderBy(xF => xF));
            // The machine-group grid has exactly one row, cost centre 210 with padding trimmed.
            Assert.Equal(new[] { "210" }, Zeilen(Feld<lanveNiaBrowseGrid>(lCenter, "lanveNiaBrowseGridKostst"), xF => Wert(xF, "Kostst.KoststID").ToString().Trim()));
            // The capacity grid is read as a plain DataGridView and must have two rows.
            Assert.Equal(2, Feld<DataGridView>(lCenter, "lanveNiaBrowseGridKoststKapazitaet").RowCount);
            lCenter.Close();
        }

        [Fact]
        public void ScheduleOverviewListsTheOnTimeOrder()
        {
            Klick("terminübersichtToolStripMenuItem");
            var lUebersicht = Offen<lanveNiaTerminUebersicht>();
            // The on-time order 1003 is read from each row's Betauf.Betaufnr.
            Assert.Contains("1003", Zeilen(Feld<lanveNiaBrowseGrid>(lUebersicht, "lanveNiaBrowseGridBetauf"), xF => Wert(xF, "Betauf.Betaufnr")));
            lUebersicht.Close();
        }

        [Fact]
        public void ScheduleOverviewRefreshShowsTheNewDelay()
        {
            Klick("terminübersichtToolStripMenuItem");
            var lUebersicht = Offen<lanveNiaTerminUebersicht>();
            // 1003 is judged by the delivery date of its commission 5001/1: ten days before its last end makes it ten days late
            var lBa = DataStoreManager.BetaufList.Single(xF => xF.Betaufnr == 1003);
            // Exactly one commission is expected, and its order's delivery date is what the
            // overview judges.
            var lAuftrag = lBa.BetaufKommListe.Single().Auftrag;
            // The delivery date and the commission list are kept so finally can put both back.
            var lLieferDatum = lAuftrag.LieferDatum;
            var lKommissionen = lBa.BetaufKommListe;
            // For a last end on the 20th at 15:00, the delivery date becomes the 10th, ten days
            // before.
            lAuftrag.LieferDatum = lBa.ArbgangListe.Max(xF => xF.EndeTermin).Date.AddDays(-10);
            try
            {
                // The overview does not follow the change by itself; refresh is clicked to
                // recompute.
                Klick(lUebersicht, "tsRefresh");
                // The row for 1003 must report a delay of 10.
                Assert.Contains(Feld<lanveNiaBrowseGrid>(lUebersicht, "lanveNiaBrowseGridBetauf").RefList.Cast<ubTerminRueckstand.TermRueckstand>(), xF => xF.Betauf == lBa && xF.Verzug == 10);

                // with one undated commission and one dated 1899 it is judged by its requested date
                lAuftrag.LieferDatum = new DateTime(1899, 12, 30);
                // Append builds a new sequence and ToList a new list, so the kept list stays as it
                // was for the restore.
                lBa.BetaufKommListe = lKommissionen.Append(new ubBoBetaufKomm(1003) { Auftrag = new ubBoAufpo() }).ToList();
                Klick(lUebersicht, "tsRefresh");
                // After refresh the row for 1003 must not carry the "KA" mark.
                Assert.DoesNotContain(Feld<lanveNiaBrowseGrid>(lUebersicht, "lanveNiaBrowseGridBetauf").RefList.Cast<ubTerminRueckstand.TermRueckstand>(), xF => xF.Betauf == lBa && xF.VerzugKennung == "KA");
            }
            finally
            {
                // Restores the date and the list even if an assertion failed, then closes the
                // overview.
                lAuftrag.LieferDatum = lLieferDatum;
                lBa.BetaufKommListe = lKommissionen;
                lUebersicht.Close();
            }
        }

        [Fact]
        public void MissingOperationsListAnOperationWithoutTimes()
        {
            var lQuery = new QueryManager();
            // The row is written straight into the table with FoxPro literals (.T., DATE()): order
            // 1003, position 90, cost centre 110, and no setup or run times.
            lQuery.ExecuteNonQuery("INSERT INTO betapla (betaufnr, posnr, kostst, maschplan, zustand, sollstart, sollende) VALUES (1003, 90, '110', .T., 0, DATE(), DATE())");
            try
            {
                Klick("fehlendeArbeitsgängeToolStripMenuItem");
                var lFehlend = Offen<lanveNiaFehlendeAG>();
                var lGrid = Feld<lanveNiaBrowseGrid>(lFehlend, "lanveNiaBrowseGridFehlendeAG");
                // Exactly one row for 1003 position 90; the order number is stored padded, hence
                // Trim.
                var lZeile = lGrid.RefList.Cast<ubBoFehlendeAG>().Single(xF => xF.Betaufnr.Trim() == "1003" && xF.Posnr == 90);
                Assert.Contains(lZeile.Gruende, xF => xF.Grund == ubEnumFehlendeAGGruende.RuestzeitStueckzeitWBZLiegezeitFehlt);
                lFehlend.Close();
            }
            finally
            {
                // Removes the inserted row in any case so later tests read the sample data
                // unchanged.
                lQuery.ExecuteNonQuery("DELETE FROM betapla WHERE betaufnr = 1003 AND posnr = 90");
            }
        }

        [Fact]
        public void NewAndUnprintedOrderListsShowTheirOrders()
        {
            var lAg = Ag(1003, 10);
            // The state is kept and set to unprocessed only while the list opens.
            var lZustand = lAg.Zustand;
            lAg.Zustand = ubEnumArbgangZustand.Unbearbeitet;
            Klick("neueBetriebsaufträgeToolStripMenuItem");
            var lNeu = Offen<lanveNiaNeueBA>();
            // Restored before the assertion, since the list has already read its rows on opening.
            lAg.Zustand = lZustand;
            Assert.Contains("1003", Zeilen(Feld<lanveNiaBrowseGrid>(lNeu, "lanveNiaBrowseGridNeueBA"), xF => Wert(xF, "Betaufnr")));
            lNeu.Close();

            Klick("ungedruckteBetriebsaufträgeToolStripMenuItem");
            var lUngedruckt = Offen<lanveNiaUngedruckteBA>();
            // Exactly 1002 and 1003 are unprinted, compared sorted.
            Assert.Equal(new[] { "1002", "1003" }, Zeilen(Feld<lanveNiaBrowseGrid>(lUngedruckt, "lanveNiaBrowseGridUngedruckteBA"), xF => Wert(xF, "BetaufItem.Betaufnr")).OrderBy(xF => xF));
            lUngedruckt.Close();
        }

        // The step grid of an unprinted-order list shows the steps of the order that is current after the load.
        static void ZeigtArbeitsgaengeDerAktuellenZeile(Form xFenster, string xListe, string xArbeitsgaenge, Func<object, ubBoBetauf> xBa)
        {
            // Maps the current row's bound item to its order with the caller's converter.
            var lBa = xBa(Feld<lanveNiaBrowseGrid>(xFenster, xListe).RefDataGridView.CurrentRow.DataBoundItem);
            // An order without steps would make the comparison below pass trivially, so at least
            // one step is required.
            Assert.NotEmpty(lBa.ArbgangListe);
            // Position numbers must match the order's steps in the same order.
            Assert.Equal(lBa.ArbgangListe.Select(xF => xF.Arbposnr.ToString()), Zeilen(Feld<lanveNiaBrowseGrid>(xFenster, xArbeitsgaenge), xF => Wert(xF, "Arbposnr")));
            xFenster.Close();
        }

        [Fact]
        public void UnprintedOrderListsShowTheStepsOfTheCurrentOrder()
        {
            Klick("ungedruckteBetriebsaufträgeToolStripMenuItem");
            ZeigtArbeitsgaengeDerAktuellenZeile(Offen<lanveNiaUngedruckteBA>(), "lanveNiaBrowseGridUngedruckteBA", "lanveNiaBrowseGridUngedruckteBAArbeitsgaenge", xF => ((ubUngedruckterBA)xF).BetaufItem);
            // The WBS variant of the list is opened through the display function instead of the
            // menu.
            new ArbgangFunktionenOptionenManager().Anzeige(ubEnumFuncAnzeige.UngedruckteBAWBS);
            // Lets the opened window finish showing before it is looked up.
            Application.DoEvents();
            ZeigtArbeitsgaengeDerAktuellenZeile(Offen<lanveNiaUngedrucktWBSBA>(), "lanveNiaBrowseGridUngedruckteWBSBA", "lanveNiaBrowseGridUngedruckteWBSBAArbeitsgaenge", xF => (ubBoBetauf)xF);
        }

        [Fact]
        public void SearchWindowAndQuickSearchFindTheOperation()
        {
            Klick("toolStripButtonSearchform");
            var lSuche = Offen<lanveNiaSearch>();
            // The tree is nested inside other controls, so the search goes through all
            // descendants.
            var lBaum = AlleControls(lSuche).OfType<TreeView>().First();
            // The tree fills after opening; the test waits until it has a handle and nodes.
            Warte(() => lBaum.IsHandleCreated && lBaum.Nodes.Count > 0);
            // Order 1002 must appear once with exactly one child, its operation.
            var lAgKnoten = lBaum.Nodes.Cast<TreeNode>().Single(xF => xF.Text == "1002").Nodes.Cast<TreeNode>().Single();
            Assert.Equal("10 Gehäuse fräsen", lAgKnoten.Text);
            // Selecting the node is what makes the search mark the operation.
            lBaum.SelectedNode = lAgKnoten;
            Assert.Equal(Ag(1002, 10), SearchTimeBarItem.SearchedArbgang);
            lSuche.Close();

            var lSchnell = Feld<ToolStripTextBox>(_Form, "txtQuickSearch");
            lSchnell.Text = "1003";
            // Enter goes through the protected key handler of the toolbar text box to run the
            // quick search.
            Rufe(lSchnell, typeof(ToolStripTextBox), "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Assert.Equal(Ag(1003, 10), SearchTimeBarItem.SearchedArbgang);
            // The selected-operation item must hold the very same operation object.
            Assert.Same(Ag(1003, 10), SchedMainManager.TsSelectedAg.Tag);
            Klick("tsDeleteSearch");
            // Clearing the search disables its own button.
            Assert.False(Feld<ToolStripItem>(_Form, "tsDeleteSearch").Enabled);
        }

        [Fact]
        public void SearchWindowListsEachOrderOnceWhenLoadsOverlap()
        {
            Klick("toolStripButtonSearchform");
            var lSuche = Offen<lanveNiaSearch>();
            var lBaum = AlleControls(lSuche).OfType<TreeView>().First();
            Warte(() => lBaum.IsHandleCreated && lBaum.Nodes.Count > 0);
            // the second load starts before the first one has added its nodes
            Rufe(lSuche, typeof(lanveNiaSearch), "LoadTreeView", false);
            Rufe(lSuche, typeof(lanveNiaSearch), "LoadTreeView", false);
            // The second wait, whose condition never becomes true, holds the test for the given
            // amount before the nodes are counted, so late nodes are counted too.
            Warte(() => lBaum.Nodes.Count > 0);
            Warte(() => false, 50);
            // Order 1002 must appear as exactly one top-level node.
            Assert.Single(lBaum.Nodes.Cast<TreeNode>(), xF => xF.Text == "1002");
            lSuche.Close();
        }

        /// <summary>
        /// Lists each child right before its own descendants, depth first: for a form holding a
        /// panel with a tree, it yields the panel, then the tree.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> AlleControls(Control xParent) =>
            xParent.Controls.Cast<Control>().SelectMany(xF => AlleControls(xF).Prepend(xF));

        [Fact]
        public void ArticleQueryOpensTheCockpitOnTheSelectedOrder()
        {
            // The query works on the selected operation, so 1001/20 is clicked first.
            SchedGanttManager.ArbgangClicked(Ag(1001, 20));
            Klick("artikelabfrageToolStripMenuItem");
            var lCockpit = Offen<lanveNiaInformationscockpit>();
            // The cockpit opens on the article of that order.
            Assert.Equal("A-1000", lCockpit.RefArtikel.Artnr);
            lCockpit.Close();
        }

        [Fact]
        public void DailySheetRendersTodaysOperationsWithTheShippedTemplate()
        {
            Klick("tageszettelToolStripMenuItem1");
            var lDruck = Offen<lanveNiaReport>();
            // The window title shows which report was opened.
            Assert.Equal("Druck Tageszettel", lDruck.Text);
            // Every listed operation must run across today: started on or before it and ending on
            // or after it.
            Assert.All(lDruck.RefBusinessList.Cast<ubBoArbeitsgang>(), xF => Assert.True(xF.StartTermin.Date <= DateTime.Today && xF.EndeTermin.Date >= DateTime.Today));
            // The single grid in the report has one row per listed operation.
            Assert.Equal(lDruck.RefBusinessList.Count, AlleControls(lDruck).OfType<DataGridView>().Single().Rows.Count);
            lDruck.Close();
        }

        [Fact]
        public void InfoWindowOpensTheOpenSourceLicences()
        {
            Klick("toolStripMenuItemInfo");
            var lInfo = Offen<lanveNiaInfo>();
            string lLizenzen = null;
            // The handler is registered before the link is clicked so it can read and close the
            // licence window once it shows; all control texts are joined with "|".
            Sobald(() => Application.OpenForms.OfType<BRIRITOR.Selbetra.Leitstand.PresentationLayer.Forms.lanveNiaLicenseInfo>().FirstOrDefault(), xForm =>
            {
                lLizenzen = string.Join("|", AlleControls(xForm).Select(xF => xF.Text));
                xForm.Close();
            });
            var lLink = Feld<LinkLabel>(lInfo, "linkLabel2");
            // The link is clicked through its protected handler with the first link of the label.
            Rufe(lLink, typeof(LinkLabel), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(lLink.Links[0]));
            // Any control text of the licence window must mention log4net.
            Assert.Contains("log4net", lLizenzen);
            lInfo.Close();
        }

        [Fact]
        public void ErrorDialogShowsTheErrorAndIgnoreKeepsTheProgramRunning()
        {
            // The dialog is built around a test exception and disposed at the end of the using
            // block.
            using (var lFehler = new lanveNiaErrorForm(new InvalidOperationException("Testfehler im Leitstand")))
            {
                // Shown without blocking, so the test can read and click it.
                lFehler.Show();
                Assert.Contains(AlleControls(lFehler), xF => xF.Text.Contains("Testfehler im Leitstand"));
                // Sending is switched off before the dialog is left.
                Feld<CheckBox>(lFehler, "chkSendfehler").Checked = false;
                Feld<Button>(lFehler, "cmdAbort").PerformClick();
                // The abort button ends the dialog with Ignore, which lets the program keep
                // running.
                Assert.Equal(DialogResult.Ignore, lFehler.DialogResult);
            }
        }
    }
}
