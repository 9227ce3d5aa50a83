/*
 * Drives the scheduling chart of the shared main window the way a user would, then checks the
 * plan, undo and redo, and what a save writes to the ERP tables. Each test picks operations of the
 * sample orders and changes them through the chart, its dialogs, its menus or the manager calls.
 * It then asserts on the operation objects, on the chart rows, or on rows read back by SQL. All
 * tests share one window and the static managers. Several tests therefore put back the settings,
 * selections, synchronization contexts and triggers they change, either in finally blocks or
 * before their asserts, so a failing assert does not leave that state behind.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>Bars of the sample plant in the main window: move with successors and undo, a machine change saved, release, fix and stop.</summary>
    public class GanttInteractionTests : IClassFixture<Hauptfenster>
    {
        /// <summary>
        /// The main window fixture is created once for this class and shared by all its tests, so
        /// state left by one test is seen by the next.
        /// </summary>
        readonly Hauptfenster _Fenster;

        /// <summary>
        /// xUnit passes the shared fixture in.
        /// </summary>
        public GanttInteractionTests(Hauptfenster xFenster) => _Fenster = xFenster;

        [Fact]
        public void BarMovedToAnotherMachineIsRescheduledWithItsSuccessorsAndUndoRestoresIt()
        {
            var lAg = Ag(1001, 10);
            var lNachfolger = Ag(1001, 20);
            // Saved before the move so that the undo checks can compare against the original
            // machine object, both dates and the successor's start.
            var (lKostst, lStart, lEnde, lNachStart) = (lAg.KoststItem, lAg.StartTermin, lAg.EndeTermin, lNachfolger.StartTermin);
            var lBalken = SchedGanttManager.GetDbiObject(lAg.dbiRefArbgang);
            var lZiel = GanttZeile("210");
            // Monday of the week after next at 06:00. On a Wednesday (DayOfWeek 3) this adds 14 -
            // 3 + 1 = 12 days, on a Sunday (0) 15 days, and on a Monday (1) 14 days.
            var lNeuerStart = DateTime.Today.AddDays(14 - (int)DateTime.Today.DayOfWeek + 1).AddHours(6);

            // Ziehen wie die Planungstafel: Zeile und Start ändern sich, dann meldet sie die Verschiebung.
            lBalken.Ressource.RemoveTimebarItem(lBalken);
            lZiel.AddTimebarItem(lBalken);
            // End is set from the old duration before Start is overwritten, because End - Start is
            // read from the current values; a bar three hours long stays three hours long.
            lBalken.End = lNeuerStart + (lBalken.End - lBalken.Start);
            lBalken.Start = lNeuerStart;
            // The lookup finds the open lanveNiaArbgang dialog, and the action ticks
            // rbNurNachfolgende and confirms with tsOK. Both are handed over before the move is
            // reported below.
            Sobald(() => Application.OpenForms.OfType<lanveNiaArbgang>().FirstOrDefault(), xDialog =>
            {
                ((RadioButton)xDialog.Controls.Find("rbNurNachfolgende", true).Single()).Checked = true;
                xDialog.Controls.OfType<ToolStrip>().Single().Items["tsOK"].PerformClick();
            });
            // After this call the operation objects, not just the bar, must carry the new machine
            // and dates.
            SchedGanttManager.ManageScheduleGantt.FireAfterTimebarItemMoved(lBalken);

            Assert.Equal("210", lAg.KoststItem.KoststID.Trim());
            Assert.Same(lZiel, lBalken.Ressource);
            // The dropped time is only a lower bound for the new start.
            Assert.True(lAg.StartTermin >= lNeuerStart && lAg.EndeTermin > lAg.StartTermin);
            Assert.Equal(lAg.EndeTermin, lBalken.End);
            Assert.True(lNachfolger.StartTermin >= lAg.EndeTermin);
            Assert.Equal(ubEnumArbgangStatus.Verschoben, lAg.ArbeitsgangStatus);
            Assert.Equal(ubEnumArbgangStatus.Verschoben, lNachfolger.ArbeitsgangStatus);

            // One undo must put back the very same machine object (Assert.Same), both dates and
            // the successor's start, and return the bar to that machine's row.
            UndoRedoManager.UbUndo();
            Assert.Same(lKostst, lAg.KoststItem);
            Assert.Equal((lStart, lEnde, lNachStart), (lAg.StartTermin, lAg.EndeTermin, lNachfolger.StartTermin));
            Assert.Same(SchedGanttManager.GetZeile(lKostst), lBalken.Ressource);

            // Redo applies the move to 210 again, with the successor again starting after the
            // operation's end.
            UndoRedoManager.UbRedo();
            Assert.Equal("210", lAg.KoststItem.KoststID.Trim());
            Assert.True(lNachfolger.StartTermin >= lAg.EndeTermin);
        }

        [Fact]
        public void NavigatorMarksTheOperationsTheShiftVariantMoves()
        {
            // Flattens the tree depth-first, with each node followed by all the nodes below it.
            IEnumerable<TreeNode> Knoten(TreeNodeCollection xNodes) => xNodes.Cast<TreeNode>().SelectMany(xF => new[] { xF }.Concat(Knoten(xF.Nodes)));
            // Opens a navigator for position 20 of order 1001 with shift variant xArt and returns
            // the position numbers of the operation nodes drawn in blue. The using block disposes
            // the navigator.
            string[] Blau(ubEnumSchiebeArt xArt)
            {
                using (var lNavigator = new lanveNiaNavigator(Ag(1001, 20), xArt, new ubBoSchiebeVarianteStruktur()))
                    return Knoten(Feld<TreeView>(lNavigator, "strukturTreeview").Nodes).ToList()
                        .Where(xF => xF.Tag is ubBoArbeitsgang && xF.ForeColor == Color.Blue).Select(xF => ((ubBoArbeitsgang)xF.Tag).Arbposnr.ToString()).ToArray();
            }
            // The expected set is the order's operations not in state FertigenBeendet, in list
            // order. With positions 10 and 20 this is [20] for successors and [10, 20] for
            // predecessors, because both variants include position 20 itself.
            var lAlle = Ag(1001, 20).BetaufItem.ArbgangListe.Where(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).Select(xF => xF.Arbposnr).ToList();
            Assert.Equal(lAlle.Where(xF => xF >= 20).Select(xF => xF.ToString()), Blau(ubEnumSchiebeArt.NurDieNachfolgenden));
            Assert.Equal(lAlle.Where(xF => xF <= 20).Select(xF => xF.ToString()), Blau(ubEnumSchiebeArt.NurDieVorherigen));
        }

        [Fact]
        public void MachineChangeIsWrittenToTheErpBySave()
        {
            var lAg = Ag(1003, 10);
            var lBalken = SchedGanttManager.GetDbiObject(lAg.dbiRefArbgang);
            lBalken.Ressource.RemoveTimebarItem(lBalken);
            GanttZeile("220").AddTimebarItem(lBalken);
            // Confirms the move dialog with tsOK and keeps its preset shift choice.
            Sobald(() => Application.OpenForms.OfType<lanveNiaArbgang>().FirstOrDefault(),
                xDialog => xDialog.Controls.OfType<ToolStrip>().Single().Items["tsOK"].PerformClick());
            SchedGanttManager.ManageScheduleGantt.FireAfterTimebarItemMoved(lBalken);
            Assert.Equal("220", lAg.KoststItem.KoststID.Trim());

            // Datei > Speichern, answered with Ja
            Antworten(xF => xF.DialogResult = DialogResult.Yes);
            Feld<ToolStripMenuItem>(_Fenster.Form, "speichernToolStripMenuItem").PerformClick();
            // The SQL check below runs only once InSaveMode has gone false.
            Warte(() => !SchedMainManager.InSaveMode);

            Assert.False(SchedMainManager.InSaveMode);
            // Reads the ERP planning row of order 1003, position 10, and compares its machine
            // column trimmed.
            Assert.Equal("220", Zeile("SELECT kostst FROM betapla WHERE betaufnr = 1003 AND posnr = 10")["kostst"].ToString().Trim());
        }

        [Fact]
        public void OperationChangedWhileTheSaveWritesStaysPendingForTheNextSave()
        {
            // 1003/10 is an operation the save writes; 1001/20 is one changed after the save has
            // begun.
            var (lGespeichert, lGeaendert) = (Ag(1003, 10), Ag(1001, 20));
            lGespeichert.ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
            // the save's writes hand back to the message loop, as under Application.Run
            var lKontext = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Antworten(xF => xF.DialogResult = DialogResult.Yes);
            Feld<ToolStripMenuItem>(_Fenster.Form, "speichernToolStripMenuItem").PerformClick();
            // Changed after PerformClick has returned, while the save runs on under the window
            // context.
            lGeaendert.ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
            Warte(() => !SchedMainManager.InSaveMode);
            // The previous context is restored so that later tests run on the context they started
            // with.
            System.Threading.SynchronizationContext.SetSynchronizationContext(lKontext);
            // Captured first; then 1001/20 and the changed-data flag are reset, so the shared
            // sample stays clean even if the assert fails.
            var lStatus = (lGespeichert.ArbeitsgangStatus, lGeaendert.ArbeitsgangStatus, SchedMainManager.DatenVeraendert);
            lGeaendert.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
            SchedMainManager.DatenVeraendert = false;

            // Expected: the saved operation is back at Standard, while the late change is still
            // Verschoben and DatenVeraendert is still true, pending for the next save.
            Assert.Equal((ubEnumArbgangStatus.Standard, ubEnumArbgangStatus.Verschoben, true), lStatus);
        }

        [Fact]
        public void SaveWhoseWriteFailsEndsTheSaveModeAndKeepsTheOrderPending()
        {
            // an order with a changed desired date, while another user holds the orders: their update is refused, reads go on
            var lBa = Ag(1002, 10).BetaufItem;
            // Marks the order as changed, so the save has an update of betauf to attempt.
            lBa.isDirty = true;
            // In SQLite, RAISE(ABORT, ...) inside a BEFORE UPDATE trigger makes every UPDATE on
            // betauf fail with that message, while SELECTs still work.
            SqliteBefehl("CREATE TRIGGER gesperrt BEFORE UPDATE ON betauf BEGIN SELECT RAISE(ABORT, 'Datensatz gesperrt'); END");
            var lKontext = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            string lMeldung = null;
            try
            {
                Antworten(xF => xF.DialogResult = DialogResult.Yes);
                Feld<ToolStripMenuItem>(_Fenster.Form, "speichernToolStripMenuItem").PerformClick();
                // Set up after the click. It reads the title of the next window, the error
                // message, and closes that window; the wait ends once a title has been read.
                Antworten(xF => { lMeldung = xF.Text; xF.Close(); });
                Warte(() => lMeldung != null);
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(lKontext);
                // Dropped in finally, because the trigger lives in the shared sample store and
                // would refuse later saves.
                SqliteBefehl("DROP TRIGGER gesperrt");
            }
            // Snapshot of the message, the save mode, any visible wait window and the order's
            // dirty flag. It is taken before the flag and the save mode are reset for the other
            // tests.
            var lStand = (lMeldung, SchedMainManager.InSaveMode, Application.OpenForms.OfType<lanveNiaWaiting>().Any(xF => xF.Visible), lBa.isDirty);
            lBa.isDirty = false;
            SchedMainManager.InSaveMode = false;

            // The failed write must show "Fehler beim Speichern", leave save mode, hide the wait
            // window and keep the order dirty for a later save.
            Assert.Equal(("Fehler beim Speichern", false, false, true), lStand);
        }

        static void SqliteBefehl(string xSql)
        {
            // The folder is the DataSource of the VfpConnection returned by a new
            // VfpDatabaseManager.
            var lOrdner = ((VfpOleDb.VfpConnection)new BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP.VfpDatabaseManager().DBConnection).DataSource;
            // VfpStore.Open is called by reflection with the folder and null, and its result is
            // used as a DbConnection. The using blocks dispose the connection and the command
            // after the single statement.
            using (var lVerbindung = (System.Data.Common.DbConnection)typeof(VfpOleDb.VfpStore).GetMethod("Open").Invoke(null, new object[] { lOrdner, null }))
            using (var lBefehl = lVerbindung.CreateCommand())
            {
                lBefehl.CommandText = xSql;
                lBefehl.ExecuteNonQuery();
            }
        }

        [Fact]
        public void OperationMovedByApsToAnotherMachineIsSavedThere()
        {
            // An APS pass moved op 1002/10 from 120 to 110 of the same group; the save writes the machine too.
            var lAg = Ag(1002, 10);
            // Kept so the in-memory operation can be put back after the write.
            var (lKostst, lStatus) = (lAg.KoststItem, lAg.ArbeitsgangStatus);
            lAg.KoststItem = Kostst("110");
            lAg.ArbeitsgangStatus = ubEnumArbgangStatus.ApsVerschoben;
            // Writes only this one operation, carrying machine 110 and status ApsVerschoben.
            VfpDataHandler.SetArbgangToVFPList(new List<ubBoArbeitsgang> { lAg });
            // Read before the restore, because the write is expected to have reset the status to
            // Standard.
            var lGespeichert = lAg.ArbeitsgangStatus;
            (lAg.KoststItem, lAg.ArbeitsgangStatus) = (lKostst, lStatus);

            Assert.Equal(ubEnumArbgangStatus.Standard, lGespeichert);
            // The ERP row of 1002/10 must name machine 110, even though the object in memory has
            // been put back to its old machine.
            Assert.Equal("110", Zeile("SELECT kostst FROM betapla WHERE betaufnr = 1002 AND posnr = 10")["kostst"].ToString().Trim());
        }

        [Fact]
        public void ReleaseFixAndStopFromTheBarMenuSetTheOperationsState()
        {
            var lAg = Ag(1001, 10);
            // Marks the operation as clicked before the bar's context menu is built for it.
            SchedGanttManager.ArbgangClicked(lAg);
            var lMenue = ContextMenuManager.GetSchedGanttTimeBarContextMenu(lAg);
            // Single throws if a text is missing or appears twice, so each of the three entries
            // must exist exactly once.
            foreach (var lText in new[] { TextRessource.Freigeben, TextRessource.Fixieren, TextRessource.Stoppen })
                lMenue.Items.OfType<ToolStripMenuItem>().Single(xF => xF.Text == lText).PerformClick();

            Assert.True(lAg.Freigegeben && lAg.Fixiert && lAg.Gestoppt);
            // One undo reverts only the last step, the stop, so Fixiert stays true.
            UndoRedoManager.UbUndo();
            Assert.False(lAg.Gestoppt);
            Assert.True(lAg.Fixiert);
        }

        [Fact]
        public void AutosaveFromTheSaveMenuWritesAMachineListEditAtOnce()
        {
            // The autosave switch of the save menu. The first click turns it on and the last click
            // turns it off again.
            var lSchalter = Feld<ToolStripMenuItem>(_Fenster.Form, "speicherautomatikAktivToolStripMenuItem");
            lSchalter.PerformClick();
            Assert.True(SettingsHelper.ExtSetting.SpeicherAutomatikAktiv);
            var lAg = Ag(1002, 10);
            // Opens the machine list for the row of the operation's own machine.
            SchedGanttManager.Arbeitsvorratsliste(null, (ubDbiKostst)SchedGanttManager.GetZeile(lAg.KoststItem));
            var lListe = Geoeffnet();
            var lGrid = lListe.RefBrowseGrid.RefDataGridView;
            // Makes the Prioritaet cell of the row bound to this operation current. Single
            // requires exactly one such row and one such column.
            lGrid.CurrentCell = lGrid.Rows.Cast<DataGridViewRow>().Single(xF => xF.DataBoundItem == lAg).Cells.Cast<DataGridViewCell>().Single(xF => xF.OwningColumn.DataPropertyName == "Prioritaet");
            lGrid.CurrentCell.OwningColumn.ReadOnly = false; // writable in the user's grid settings
            lGrid.BeginEdit(true);
            // Types 7 into the editor and commits it, as a user would; no save call follows.
            lGrid.EditingControl.Text = "7";
            lGrid.EndEdit();
            lListe.Close();
            lSchalter.PerformClick();

            Assert.False(SettingsHelper.ExtSetting.SpeicherAutomatikAktiv);
            Assert.Equal(7, lAg.Prioritaet);
            // fertrfolge in the ERP row must already hold 7, with autosave being the only writer.
            Assert.Equal(7, Convert.ToInt32(Zeile("SELECT fertrfolge FROM betapla WHERE betaufnr = 1002 AND posnr = 10")["fertrfolge"]));
        }

        [Fact]
        public void SeveralPoolOperationsDroppedOnAMachineAreChainedThereByTheCollectiveMove()
        {
            var (lErster, lZweiter) = (Ag(1002, 10), Ag(1003, 10));
            SchedGanttManager.ExpandKostgru(true);
            var lZiel = GanttZeile("110");
            // Monday of the week after next at 06:00, computed as in the first test.
            var lStart = DateTime.Today.AddDays(14 - (int)DateTime.Today.DayOfWeek + 1).AddHours(6);
            var lGantt = SchedGanttManager.ManageScheduleGantt;
            // Screen point at that time on the x axis, 2 pixels below the top of row 110.
            var lPunkt = lGantt.GanttGraph.PointToScreen(new Point(lGantt.GetLocationByDateTime(lStart), lZiel.StartLocation.Y + 2));
            // The selection is filled before the drop and cleared at the end, because it is a
            // static list shared with other tests.
            SchedGanttManager.GanttPoolCurrentSelectedArbeitsgaenge.AddRange(new[] { lErster, lZweiter });
            // OnDragDrop is protected on Control, so it is called by reflection. The current
            // horizontal and vertical scroll values are subtracted from the point's X and Y.
            Rufe(lGantt, typeof(Control), "OnDragDrop",
                new DragEventArgs(null, 0, lPunkt.X - lGantt.HorizontalScrollValue, lPunkt.Y - lGantt.VerticalScrollValue, DragDropEffects.Move, DragDropEffects.Move));
            var lDialog = Application.OpenForms.OfType<lanveNiaSammelArbgang>().Single();
            // Lets the dialog process its pending messages before tsOK is pressed.
            Application.DoEvents();
            Feld<ToolStripItem>(lDialog, "tsOK").PerformClick();

            // Pressing OK must close and dispose the collective-move dialog.
            Assert.True(lDialog.IsDisposed);
            Assert.All(new[] { lErster, lZweiter }, xF => Assert.Equal("110", xF.KoststItem.KoststID.Trim()));
            // Chained: the first starts no earlier than the drop time, and the second no earlier
            // than the first one's end.
            Assert.True(lErster.StartTermin >= lStart && lZweiter.StartTermin >= lErster.EndeTermin);
            Assert.Same(lZiel, SchedGanttManager.GetDbiObject(lZweiter.dbiRefArbgang).Ressource);
            // The undo and the cleared selection hand the plan and the pool back unchanged to the
            // other tests.
            UndoRedoManager.UbUndo();
            SchedGanttManager.GanttPoolCurrentSelectedArbeitsgaenge.Clear();
        }

        [Fact]
        public void IstAdjustmentOfAGroupWithoutRunningOperationPassesOperationsWithoutGroup()
        {
            // group 100 has no running operation; 1001/10 has lost its cost group
            var lAg = Ag(1001, 10);
            // Everything this test changes is kept here and restored in finally: the operation's
            // group and status, and the clicked group and machine.
            var (lKostgru, lStatus, lGruppe, lMaschine) = (lAg.KostgruItem, lAg.ArbeitsgangStatus, SchedGanttManager.ClickedKostgru, SchedGanttManager.ClickedKostst);
            var lErster = DataStoreManager.ArbeitsgangList[0];
            // The first operation of the list and the MDE settings, which are changed for the
            // second half of the test.
            var lMde = (lErster.KostgruItem, lErster.ArbeitsgangStatus, SettingsHelper.ExtSetting.MDEAktiv, SettingsHelper.ExtSetting.MDEServer, SettingsHelper.ExtSetting.MDEDatenbank);
            lAg.KostgruItem = null;
            // The adjustment runs for clicked group 100 with no clicked machine.
            SchedGanttManager.ClickedKostgru = SchedGanttManager.ManageScheduleGantt.RessourceItems.OfType<ubDbiKostgru>().First(xF => xF.ItemKostgru.KostgruID.Trim() == "100");
            SchedGanttManager.ClickedKostst = null;
            try
            {
                SchedGanttManager.TsMenuItemIstAnpassungClick(null, EventArgs.Empty);
                // A notification starting with this text must be among the main form's controls.
                Assert.Contains(_Fenster.Form.Controls.OfType<lanveNiaNotificationForm>(), xF => xF.HinweisText.StartsWith("Es konnte kein IST-Arbeitsgang"));
                // the MDE display of group 200, which has no running operation, looks past the first operation, which has lost its group too
                (lErster.KostgruItem, SettingsHelper.ExtSetting.MDEAktiv, SettingsHelper.ExtSetting.MDEServer, SettingsHelper.ExtSetting.MDEDatenbank) = (null, true, "mde", "MDE");
                // Counted before the MDE display, so exactly one new notification is expected
                // afterwards.
                var lMeldungen = _Fenster.Form.Controls.OfType<lanveNiaNotificationForm>().Count();
                SchedGanttManager.MdeAnzeige(SchedGanttManager.ManageScheduleGantt.RessourceItems.OfType<ubDbiKostgru>().First(xF => xF.ItemKostgru.KostgruID.Trim() == "200"), null);
                Assert.Equal(lMeldungen + 1, _Fenster.Form.Controls.OfType<lanveNiaNotificationForm>().Count());
            }
            finally
            {
                (lAg.KostgruItem, lAg.ArbeitsgangStatus, SchedGanttManager.ClickedKostgru, SchedGanttManager.ClickedKostst) = (lKostgru, lStatus, lGruppe, lMaschine);
                (lErster.KostgruItem, lErster.ArbeitsgangStatus, SettingsHelper.ExtSetting.MDEAktiv, SettingsHelper.ExtSetting.MDEServer, SettingsHelper.ExtSetting.MDEDatenbank) = lMde;
            }
        }

        [Fact]
        public void TodayButtonScrollsTheChartBackToTheStartBeforeNow()
        {
            // An absolute start value of "2" is expected to start the chart two days before today.
            SettingsHelper.ExtSetting.StartzeitpunktWertRelativAktiv = false;
            SettingsHelper.ExtSetting.StartzeitpunktWert = "2";
            // Scrolled 40 days ahead first, so the button has to move the chart back.
            SchedMainManager.ScrollToStartDate(DateTime.Today.AddDays(40));
            Feld<ToolStripItem>(_Fenster.Form, "scrollToToday").PerformClick();
            Assert.Equal(DateTime.Today.AddDays(-2), SchedGanttManager.FirstVisibleDateTime().Date);
        }

        [Fact]
        public void QuickBarOnAMachineRowSchedulesItsOperationsOneAfterAnother()
        {
            // Sets the quick bar to scheduling before it is clicked.
            SettingsHelper.IntSetting.SchnellLeisteItem = ubEnumSchnellLeisteItem.Terminierung;
            var (lRef, lFolge) = (Ag(1002, 10), Ag(1001, 20));
            // Placed one hour after the first operation's start, so it begins before that
            // operation's end whenever the operation runs longer than an hour.
            lFolge.StartTermin = lRef.StartTermin.AddHours(1);
            var lGantt = SchedGanttManager.ManageScheduleGantt;
            var lZeile = SchedGanttManager.GetZeile(lRef.KoststItem);
            SchedGanttManager.ExpandKostgru(true);
            // OnMouseDown of the private list control _liste is called by reflection. x is 2 * 14
            // + 4 = 32; y is the middle of the machine row, offset by 40 and by the vertical
            // scroll.
            Rufe(typeof(GanttControl).GetField("_liste", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lGantt), typeof(Control), "OnMouseDown",
                new MouseEventArgs(MouseButtons.Left, 1, 2 * 14 + 4, lZeile.StartLocation.Y + 40 - lGantt.VerticalScrollValue + lZeile.Height / 2, 0));

            Assert.True(lFolge.StartTermin >= lRef.EndeTermin);
            Assert.Equal(ubEnumArbgangStatus.Verschoben, lFolge.ArbeitsgangStatus);
        }
    }
}
