/*
 * Handles the menu, toolbar, mouse and file-watcher events of the main planning window, mostly by
 * passing work on to the static managers (SchedMainManager, SchedGanttManager, DataStoreManager)
 * that hold the shared schedule state. While the form is registered as a message filter it
 * swallows all right-button messages, until UnlockRightMouseButton removes the filter. The
 * highlight handlers recolour Gantt bars from flags on each operation's order. When unticked, they
 * assign every operation's Zustand to itself instead. Visibility changes of the two custom
 * toolstrips move and resize the main Gantt panel so it fills the space they free or take. Files
 * created in watched folders can end the process, trigger a jump into the planning view or
 * re-check table locks.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ConstantDefinition;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.Maschinenhalle;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class GrafRessource : lanveNiaForm, IMessageFilter
    {
        /// <summary>
        /// Returning true drops the message before it is dispatched, so while this form is
        /// registered through Application.AddMessageFilter, right-button down, up and double-click
        /// messages never reach any control of the application. All other messages pass through
        /// unchanged.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            return m.Msg.In(
                (int)WindowMessageType.WM_RBUTTONDOWN,
                (int)WindowMessageType.WM_RBUTTONUP,
                (int)WindowMessageType.WM_RBUTTONDBLCLK);
        }

        /// <summary>
        /// Collects the operations of the same production order as the given operation, finds where
        /// the given one sits among them and enables or disables the first, previous, next and last
        /// navigation buttons and their menu items to match. The list and index are kept in fields
        /// so the navigation handlers can step through them.
        /// </summary>
        public void Skiphandling(ubBoArbeitsgang xRefArbeitsgang)
        {
            if (xRefArbeitsgang == null)
            {
                // A null reference returns early and leaves the previous list, the index and all
                // button states as they were.
                return;
            }
            else
            {
                // Hole alle Arbeitsgänge des Betriebsauftrages und filtere nach Zustand
                _SkipArbgangList =
                    DataStoreManager.ArbeitsgangList.FindAll(xF => xF.BetaufItem.Betaufnr ==
                                                                   xRefArbeitsgang.BetaufItem
                                                                       .Betaufnr &&
                                                                   xF.Zustand !=
                                                                   ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.Arbposnr)
                        .ToList();
                // Operations in state FertigenBeendet are excluded, so they are
                // never stepped to. Sorting by Arbposnr gives the navigation order.
                int ColCount = _SkipArbgangList.Count;
                // Hole Index des angezeigten Arbeitsgangs aus Arbeitsgang-Liste
                _ActualArbgangIndex = 0;
                // Linear search by Arbposnr that stops at the first match. On an empty list the
                // index stays 0.
                while (_ActualArbgangIndex <
                       _SkipArbgangList.Count)
                {
                    if (_SkipArbgangList[_ActualArbgangIndex].Arbposnr == xRefArbeitsgang.Arbposnr)
                    {
                        // Gefunden
                        break;
                    }

                    _ActualArbgangIndex++;
                }

                // Navigations-Butons nach Status enabled/disabled
                if (_ActualArbgangIndex == 0)
                {
                    // At the first position "first" and "previous" are always disabled, and "next"
                    // and "last" depend on whether anything follows. Example: three open
                    // operations at index 0 enables next and last; a single operation, or an empty
                    // list, disables all four.
                    toolStripButtonPrev.Enabled = false;
                    vorherigerArbeitsgangToolStripMenuItem.Enabled = false;
                    toolStripButtonFirst.Enabled = false;
                    ersterArbeitsgangToolStripMenuItem.Enabled = false;
                    if (ColCount > 1)
                    {
                        toolStripButtonNext.Enabled = true;
                        nächsterArbeitsgangToolStripMenuItem.Enabled = true;
                        toolStripButtonLast.Enabled = true;
                        letzterArbeitsgangToolStripMenuItem.Enabled = true;
                    }
                    else
                    {
                        toolStripButtonNext.Enabled = false;
                        nächsterArbeitsgangToolStripMenuItem.Enabled = false;
                        toolStripButtonLast.Enabled = false;
                        letzterArbeitsgangToolStripMenuItem.Enabled = false;
                    }
                }
                else
                {
                    // At the last position only backward navigation is possible. Example: ColCount
                    // 3 with index 2 enables first and previous and disables next and last.
                    if (_ActualArbgangIndex == (ColCount - 1))
                    {
                        if (ColCount > 1)
                        {
                            toolStripButtonPrev.Enabled = true;
                            vorherigerArbeitsgangToolStripMenuItem.Enabled = true;
                            toolStripButtonFirst.Enabled = true;
                            ersterArbeitsgangToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            toolStripButtonPrev.Enabled = false;
                            vorherigerArbeitsgangToolStripMenuItem.Enabled = false;
                            toolStripButtonFirst.Enabled = false;
                            ersterArbeitsgangToolStripMenuItem.Enabled = false;
                        }

                        toolStripButtonNext.Enabled = false;
                        nächsterArbeitsgangToolStripMenuItem.Enabled = false;
                        toolStripButtonLast.Enabled = false;
                        letzterArbeitsgangToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        // Any middle position, for example index 1 of 4, can move both ways, so
                        // all eight controls are enabled.
                        toolStripButtonPrev.Enabled = true;
                        vorherigerArbeitsgangToolStripMenuItem.Enabled = true;
                        toolStripButtonFirst.Enabled = true;
                        ersterArbeitsgangToolStripMenuItem.Enabled = true;
                        toolStripButtonNext.Enabled = true;
                        nächsterArbeitsgangToolStripMenuItem.Enabled = true;
                        toolStripButtonLast.Enabled = true;
                        letzterArbeitsgangToolStripMenuItem.Enabled = true;
                    }
                }
            }
        }

        public void UnlockRightMouseButton()
        {
            // Once the filter is removed, right-clicks reach the controls again.
            Application.RemoveMessageFilter(this);
        }

        /// <summary>
        /// Ends the whole application when a lock or forced-end marker file is created in the
        /// watched folder. Events of any other change type are ignored.
        /// </summary>
        private static void FileWatcherCreated(object xSource, FileSystemEventArgs xE)
        {
            if (xE.ChangeType != WatcherChangeTypes.Created)
            {
                return;
            }

            var extension = Path.GetExtension(xE.FullPath);
            // The extension is compared upper-cased, so ".ini" and ".Ini" both pass. Any other
            // extension returns here.
            if ((extension != null) && (extension.ToUpper() != ".INI"))
            {
                return;
            }

            var name = xE.Name.ToUpper();
            // Only these three file names, compared without regard to case, end the program. Other
            // .ini files are ignored.
            if ((name != "SPERRE.INI") && (name != "ZWANGENDE.INI") && (name != "LEITSTANDZWANGENDE.INI"))
            {
                return;
            }

            // The reason is logged first so the file name that caused the shutdown is recorded,
            // then the process ends with exit code 0.
            ExceptionLogger.LogException(new Exception("Der Leitstand wurde aufgrund einer " + xE.Name + " beendet"));
            Environment.Exit(0);
        }

        /// <summary>
        /// Reads a jump request from a newly created file, hands its first two semicolon-separated
        /// fields to QuersprungManager and then deletes the file.
        /// </summary>
        private static void FileWatcherQuersprung2LeitstandCreated(object xSender, FileSystemEventArgs xE)
        {
            var text = string.Empty;
            var num = 0;
            string[] parts;
            // The file may still be open by its writer when the event fires, so reading is retried
            // every 10 ms. After 101 failed attempts, about one second, the loop gives up with
            // text still empty.
            while (true)
            {
                try
                {
                    using (var streamReader = new StreamReader(xE.FullPath))
                    {
                        text = streamReader.ReadToEnd();
                    }
                }
                catch (Exception)
                {
                    num++;
                    if (num > 100)
                    {
                        break;
                    }

                    Thread.Sleep(10);
                    continue;
                }

                break;
            }

            // Content without a semicolon, including the empty text left after failed reads, is
            // ignored and the file is not deleted.
            if (!text.Contains(';'))
            {
                return;
            }

            // Only the first two fields are used. Example: "A;B;C" passes "A" and "B", and "C" is
            // dropped.
            parts = text.Split(';');
            QuersprungManager.HandleQuersprung2Leitstand(parts[0], parts[1]);
            // Deleting the file after handling keeps the same request from being processed again.
            // A failed delete is swallowed and the file stays in place.
            try
            {
                File.Delete(xE.FullPath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any creation event on this watcher triggers a re-check of the table lockings, whatever
        /// file was created.
        /// </summary>
        private static void FileWatchTableLockingsCreated(object xSender, FileSystemEventArgs xE)
        {
            SchedMainManager.CheckTableLockings();
        }

        private static void GrafRessourceMouseWheel(object xSender, MouseEventArgs xE)
        {
            // Zooming needs Shift alone. Shift combined with Ctrl or Alt does not equal
            // Keys.Shift, so the wheel is left alone.
            if (ModifierKeys != Keys.Shift)
            {
                return;
            }

            // A positive delta (wheel turned away from the user) enlarges the view. Zero or
            // negative shrinks it.
            SchedMainManager.CallFunktion(xE.Delta > 0
                ? ubEnumFuncUserToolstrip.DarstellungVergroeßern
                : ubEnumFuncUserToolstrip.DarstellungVerkleinern);
        }

        private static void MaschinenhallenMenuitemClick(object xSender, EventArgs xE)
        {
            // Only menu items whose Tag holds a ubBoMaschinenhalle open a hall. Any other sender
            // or tag is ignored.
            if (!((xSender as ToolStripMenuItem)?.Tag is ubBoMaschinenhalle ubBoMaschinenhalle))
            {
                return;
            }

            // The holder window is shown and set topmost before its items are loaded. It is then
            // added to ListMaschinenHallen so the main manager keeps track of the open hall
            // windows.
            var text = new lanveNiaMaschinenHalleHolder(ubBoMaschinenhalle.Hallenname);
            text.Show();
            text.TopMost = true;
            text.loadItems(ubBoMaschinenhalle);
            SchedMainManager.ListMaschinenHallen.Add(text);
        }

        private void _KalenderAuswahl_Closed(object xSender, EventArgs xE)
        {
            // Keeps the menu check mark in line with the calendar window when that window closes
            // by other means.
            showCalendar.Checked = false;
        }

        /// <summary>
        /// While the item is ticked, bars of operations whose order has Status_LG set get the
        /// Aktion1 colours and all others get the NotAktion1 colours. Unticking triggers the
        /// Zustand self-assignment described above.
        /// </summary>
        private void AlleArbeitsgaengeMitToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            // Each colour falls back to a fixed default when no configured entry exists:
            // green/black for Aktion1, red/black for NotAktion1. The false lookup gives the
            // background colour and the true lookup gives the foreground colour.
            var color = ZustandsUndAktionsFarbenManager
                            .GetAktionsFarbe(ubEnumAktion.Aktion1, false)
                            ?.Farbe
                        ?? Color.Green;
            var color2 = ZustandsUndAktionsFarbenManager
                             .GetAktionsFarbe(ubEnumAktion.Aktion1, true)
                             ?.Farbe
                         ?? Color.Black;
            var color3 = ZustandsUndAktionsFarbenManager
                             .GetAktionsFarbe(ubEnumAktion.NotAktion1, false)
                             ?.Farbe
                         ?? Color.Red;
            var color4 = ZustandsUndAktionsFarbenManager
                             .GetAktionsFarbe(ubEnumAktion.NotAktion1, true)
                             ?.Farbe
                         ?? Color.Black;
            if (alleArbeitsgängeMitToolStripMenuItem.Checked)
            {
                foreach (var ubBoArbeitsgang in DataStoreManager.ArbeitsgangList.FindAll(xF =>
                                                                                             xF.BetaufItem.Status_LG))
                {
                    SchedGanttManager.GetDbiObject(ubBoArbeitsgang.dbiRefArbgang).BackgroundColor = color;
                    SchedGanttManager.GetDbiObject(ubBoArbeitsgang.dbiRefArbgang).ForegroundColor = color2;
                }

                foreach (var xf in DataStoreManager.ArbeitsgangList.FindAll(xF =>
                                                                                !xF.BetaufItem.Status_LG))
                {
                    SchedGanttManager.GetDbiObject(xf.dbiRefArbgang).BackgroundColor = color3;
                    SchedGanttManager.GetDbiObject(xf.dbiRefArbgang).ForegroundColor = color4;
                }
            }
            else
            {
                // Assigning each operation's Zustand to itself runs the property setter again for
                // every operation. The list is locked for the whole loop.
                lock (DataStoreManager.ArbeitsgangList)
                {
                    foreach (var ubBoArbeitsgang2 in DataStoreManager.ArbeitsgangList)
                    {
                        ubBoArbeitsgang2.Zustand = ubBoArbeitsgang2.Zustand;
                    }
                }
            }

            // Forces the Gantt chart to redraw with the changed bar colours.
            SchedGanttManager.ManageScheduleGantt.Refresh();
        }

        /// <summary>
        /// Same scheme as AlleArbeitsgaengeMitToolStripMenuItemClick, but the split is made on the
        /// order's Gedruckt flag: printed orders get the Aktion1 colours, unprinted ones the
        /// NotAktion1 colours.
        /// </summary>
        private void AlleGedrucktenBetriesbauftraegeFaerbenToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            var color = ZustandsUndAktionsFarbenManager
                            .GetAktionsFarbe(ubEnumAktion.Aktion1, false)
                            ?.Farbe
                        ?? Color.Green;
            var color2 = ZustandsUndAktionsFarbenManager
                             .GetAktionsFarbe(ubEnumAktion.Aktion1, true)
                             ?.Farbe
                         ?? Color.Black;
            var color3 = ZustandsUndAktionsFarbenManager
                             .GetAktionsFarbe(ubEnumAktion.NotAktion1, false)
                             ?.Farbe
                         ?? Color.Red;
            var color4 = ZustandsUndAktionsFarbenManager
                             .GetAktionsFarbe(ubEnumAktion.NotAktion1, true)
                             ?.Farbe
                         ?? Color.Black;
            if (alleGedrucktenBetriesbaufträgeFärbenToolStripMenuItem.Checked)
            {
                foreach (var ubBoArbeitsgang in DataStoreManager.ArbeitsgangList.FindAll(xF =>
                                                 xF.BetaufItem.Gedruckt))
                {
                    SchedGanttManager.GetDbiObject(ubBoArbeitsgang.dbiRefArbgang).BackgroundColor = color;
                    SchedGanttManager.GetDbiObject(ubBoArbeitsgang.dbiRefArbgang).ForegroundColor = color2;
                }

                foreach (var xf in DataStoreManager.ArbeitsgangList.FindAll(xF =>
                                                                                !xF.BetaufItem.Gedruckt))
                {
                    SchedGanttManager.GetDbiObject(xf.dbiRefArbgang).BackgroundColor = color3;
                    SchedGanttManager.GetDbiObject(xf.dbiRefArbgang).ForegroundColor = color4;
                }
            }
            else
            {
                lock (DataStoreManager.ArbeitsgangList)
                {
                    foreach (var ubBoArbeitsgang2 in DataStoreManager.ArbeitsgangList)
                    {
                        ubBoArbeitsgang2.Zustand = ubBoArbeitsgang2.Zustand;
                    }
                }
            }

            SchedGanttManager.ManageScheduleGantt.Refresh();
        }

        private void APsToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            // The planning window is owned by the main handle form and shown modelessly, so this
            // handler returns at once.
            var lanveNiaAdvancedPlanningSystem = new lanveNiaAdvancedPlanningSystem
            {
                Owner = SchedMainManager.HandleForm
            };
            lanveNiaAdvancedPlanningSystem.Show();
        }

        /// <summary>
        /// Marks operations by material availability of their order: orders whose SachkontoMachbar
        /// is false are coloured with NotAktion1, the others with Aktion1. A progress window is
        /// shown while all orders are checked. InRefreshAll stays true for the duration of the run.
        /// </summary>
        private void ArbeitsgaengeMitMaterialkonfliktOptischHervorhebenToolStripMenuItemClick(object xSender,
            EventArgs xE)
        {
            SettingsBusinessLayer.InRefreshAll = true;
            Cursor.Current = Cursors.WaitCursor;
            var waiting = new lanveNiaWaiting
            {
                ReflblAktion = { Text = TextRessource.MarkierungDerMaterialkonflikteLaeuftBitteWarten },
                ReflblDescFortschritt = { Visible = true },
                ReflblFortscrhitt = { Visible = true },
                RefProgressBar = { Visible = true }
            };
            waiting.Show();
            // The owner is set after Show so the waiting window stays in front of this form.
            waiting.Owner = this;
            waiting.BringToFront();
            var color = ZustandsUndAktionsFarbenManager
                            .GetAktionsFarbe(ubEnumAktion.Aktion1, false)
                            ?.Farbe
                        ?? Color.Green;
            var color2 = ZustandsUndAktionsFarbenManager
                             .GetAktionsFarbe(ubEnumAktion.Aktion1, true)
                             ?.Farbe
                         ?? Color.Black;
            var color3 = ZustandsUndAktionsFarbenManager
                             .GetAktionsFarbe(ubEnumAktion.NotAktion1, false)
                             ?.Farbe
                         ?? Color.Red;
            var color4 = ZustandsUndAktionsFarbenManager
                             .GetAktionsFarbe(ubEnumAktion.NotAktion1, true)
                             ?.Farbe
                         ?? Color.Black;
            if (arbeitsgaengeMitMaterialkonfliktOptischHervorhebenToolStripMenuItem.Checked)
            {
                var num = 0;
                // The counter increases for every order, including those skipped below, so the
                // progress text reflects the position in the full BetaufList.
                foreach (var ubBoBetauf in DataStoreManager.BetaufList)
                {
                    num++;
                    // Orders with no operation placed in the graphic are skipped. Within processed
                    // orders, only operations placed in the graphic are recoloured.
                    if (ubBoBetauf.ArbgangListe.Exists(xF => xF.DbiRefArbgangAddedToGraphic))
                    {
                        if (!ubBoBetauf.SachkontoMachbar)
                        {
                            foreach (var ubBoArbeitsgang in ubBoBetauf.ArbgangListe.FindAll(xF =>
                                         xF.DbiRefArbgangAddedToGraphic))
                            {
                                SchedGanttManager.GetDbiObject(ubBoArbeitsgang.dbiRefArbgang).BackgroundColor =
                                    color3;
                                SchedGanttManager.GetDbiObject(ubBoArbeitsgang.dbiRefArbgang).ForegroundColor =
                                    color4;
                            }
                        }
                        else
                        {
                            foreach (var ubBoArbeitsgang2 in ubBoBetauf.ArbgangListe.FindAll(xF =>
                                         xF.DbiRefArbgangAddedToGraphic))
                            {
                                SchedGanttManager.GetDbiObject(ubBoArbeitsgang2.dbiRefArbgang).BackgroundColor =
                                    color;
                                SchedGanttManager.GetDbiObject(ubBoArbeitsgang2.dbiRefArbgang).ForegroundColor =
                                    color2;
                            }
                        }

                        // Example: when the 7th of 40 orders is processed the label reads "7/40".
                        // Refresh repaints the label at once, because the loop runs on the UI
                        // thread and nothing else would repaint it before the loop ends.
                        waiting.ReflblDescFortschritt.Text = $@"Überprüfe Betriebsauftrag {num}/{DataStoreManager.BetaufList.Count}";
                        waiting.Refresh();
                    }
                }
            }
            else
            {
                lock (DataStoreManager.ArbeitsgangList)
                {
                    foreach (var ubBoArbeitsgang3 in DataStoreManager.ArbeitsgangList)
                    {
                        ubBoArbeitsgang3.Zustand = ubBoArbeitsgang3.Zustand;
                    }
                }
            }

            // The flag is cleared and the progress window closed before the chart is redrawn with
            // the new colours.
            SettingsBusinessLayer.InRefreshAll = false;
            waiting.Close();
            SchedGanttManager.ManageScheduleGantt.Refresh();
            Cursor.Current = Cursors.Default;
        }

        private void ArtikelabfrageToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Artikelabfrage);
        }

        private void BalkenDurchlaufToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            // The other entries of the Grafikvariante submenu are unticked by comparing their
            // texts. The combo box index is set next, and changing SelectedIndex raises the combo
            // box's SelectedIndexChanged event. Index mapping across these handlers: Durchlauf 2,
            // Gebirge 3, UStruktur 4, UGesamtansicht 5, USchichtplaner 7.
            foreach (ToolStripMenuItem toolStripMenuItem in grafikvarianteToolStripMenuItem.DropDownItems)
            {
                if (toolStripMenuItem.Text != balkenDurchlaufToolStripMenuItem.Text)
                {
                    toolStripMenuItem.Checked = false;
                }
            }

            cmbGrafikvariante.SelectedIndex = 2;
        }

        private void BalkenGebirgeToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            // Same pattern as the Durchlauf handler, selecting combo index 3.
            foreach (ToolStripMenuItem toolStripMenuItem in grafikvarianteToolStripMenuItem.DropDownItems)
            {
                if (toolStripMenuItem.Text != balkenGebirgeToolStripMenuItem.Text)
                {
                    toolStripMenuItem.Checked = false;
                }
            }

            cmbGrafikvariante.SelectedIndex = 3;
        }

        private void BalkenUGesamtansichtToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            // Same pattern, selecting combo index 5.
            foreach (ToolStripMenuItem toolStripMenuItem in grafikvarianteToolStripMenuItem.DropDownItems)
            {
                if (toolStripMenuItem.Text != balkenUGesamtansichtToolStripMenuItem.Text)
                {
                    toolStripMenuItem.Checked = false;
                }
            }

            cmbGrafikvariante.SelectedIndex = 5;
        }

        private void BalkenUStrukturToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            // Same pattern, selecting combo index 4.
            foreach (ToolStripMenuItem toolStripMenuItem in grafikvarianteToolStripMenuItem.DropDownItems)
            {
                if (toolStripMenuItem.Text != balkenUStrukturToolStripMenuItem.Text)
                {
                    toolStripMenuItem.Checked = false;
                }
            }

            cmbGrafikvariante.SelectedIndex = 4;
        }

        private void BalkenUSchichtplanerToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            // Same pattern in compact form, selecting combo index 7.
            foreach (ToolStripMenuItem toolStripMenuItem in grafikvarianteToolStripMenuItem.DropDownItems)
                if (toolStripMenuItem.Text != balkenUSchichtplanerToolStripMenuItem.Text) toolStripMenuItem.Checked = false;
            cmbGrafikvariante.SelectedIndex = 7;
        }

        /// <summary>
        /// Places every owned lanveNiaMetroForm in a cascade, 10 px right and 50 px down per
        /// window from this form's position, and restores minimised windows. Other owned forms are
        /// left where they are and do not add to the offset.
        /// </summary>
        private void CascadeWindowsToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            var num = 1;
            foreach (var form in SchedMainManager.HandleForm.OwnedForms)
            {
                if (form is lanveNiaMetroForm)
                {
                    // The offsets are counted from this form's Left and Top, not from the handle
                    // form whose owned forms are walked. Example: the second metro form lands at
                    // Left + 20, Top + 100.
                    form.Location = new Point(Left + (10 * num), Top + (50 * num));
                    if (form.WindowState == FormWindowState.Minimized)
                    {
                        form.WindowState = FormWindowState.Normal;
                    }

                    num++;
                }
            }
        }

        private void CustomizedToolstrip2VisibleChanged(object xSender, EventArgs xE)
        {
            // Before the main split container exists there is no panel layout to adjust, so the
            // change is ignored.
            if (SchedMainManager.HauptSplitContainer == null)
            {
                return;
            }
            else
            {
                // Hiding the toolstrip lets the panel grow upwards by the toolstrip height, and
                // showing it pushes the panel down again. Example: a panel at Y 100 with height
                // 500 and a 25 px toolstrip becomes Y 75 with height 525 when the toolstrip is
                // hidden. Each hide must be matched by a show for the layout to stay consistent.
                if (!CustomizedToolstrip2.Visible)
                {
                    var location = new Point
                    {
                        X = SchedGanttManager.HauptPanel.Location.X,
                        Y = SchedGanttManager.HauptPanel.Location.Y -
                            CustomizedToolstrip2.Height
                    };
                    SchedGanttManager.HauptPanel.Height = SchedGanttManager.HauptPanel.Height +
                                                          CustomizedToolstrip2.Height;
                    SchedGanttManager.HauptPanel.Location = location;
                }
                else
                {
                    var location2 = new Point
                    {
                        X = SchedGanttManager.HauptPanel.Location.X,
                        Y = SchedGanttManager.HauptPanel.Location.Y + CustomizedToolstrip2.Height
                    };
                    SchedGanttManager.HauptPanel.Height = SchedGanttManager.HauptPanel.Height -
                                                          CustomizedToolstrip2.Height;
                    SchedGanttManager.HauptPanel.Location = location2;
                }
            }
        }

        private void CustomizedToolstripToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            // Both toolstrips follow the check mark first. The second one is then set again so it
            // is visible only when it has entries in FunctionsList2. The choice is written to
            // ExtSetting.ShowCustomizedToolstrip.
            CustomizedToolstrip2.Visible = customizedToolstripToolStripMenuItem.Checked;
            CustomizedToolstrip.Visible = customizedToolstripToolStripMenuItem.Checked;
            CustomizedToolstrip2.Visible =
                customizedToolstripToolStripMenuItem.Checked &&
                SettingsHelper.ExtSetting.FunctionsList2.Count > 0;
            SettingsHelper.ExtSetting.ShowCustomizedToolstrip = customizedToolstripToolStripMenuItem.Checked;
        }

        private void CustomizedToolstripVisibleChanged(object xSender, EventArgs xE)
        {
            // Same layout correction as for CustomizedToolstrip2, using the height of the first
            // custom toolstrip.
            if (SchedMainManager.HauptSplitContainer == null)
            {
                return;
            }
            else
            {
                if (!CustomizedToolstrip.Visible)
                {
                    var location = new Point
                    {
                        X = SchedGanttManager.HauptPanel.Location.X,
                        Y = SchedGanttManager.HauptPanel.Location.Y -
                            CustomizedToolstrip.Height
                    };
                    SchedGanttManager.HauptPanel.Height = SchedGanttManager.HauptPanel.Height +
                                                          CustomizedToolstrip.Height;
                    SchedGanttManager.HauptPanel.Location = location;
                }
                else
                {
                    var location2 = new Point
                    {
                        X = SchedGanttManager.HauptPanel.Location.X,
                        Y = SchedGanttManager.HauptPanel.Location.Y + CustomizedToolstrip.Height
                    };
                    SchedGanttManager.HauptPanel.Height = SchedGanttManager.HauptPanel.Height -
                                                          CustomizedToolstrip.Height;
                    SchedGanttManager.HauptPanel.Location = location2;
                }
            }
        }

        private void DayTimeTypeCheckedChanged(object xSender, EventArgs xE)
        {
            // Only reacts when the day scale becomes checked. Unchecking does nothing, so another
            // scale's handler must switch the view.
            if (!DayTimeType.Checked)
            {
                return;
            }

            // The first visible date is captured before the scale changes, so the view can scroll
            // back to the same date once the day scale is applied.
            var date = SchedGanttManager.FirstVisibleDateTime();
            // Clears year, month and week in both the toolbar and the menu, so exactly the day
            // scale shows as active in each.
            YearTimeType.Checked = false;
            jahrToolStripMenuItem.Checked = false;
            MonthTimeType.Checked = false;
            monatToolStripMenuItem.Checked = false;
            WeekTimeType.Checked = false;
            wocheToolStripMenuItem.Checked = false;
            DayTimeType.Checked = true;
            tagToolStripMenuItem.Checked = true;
            SchedMainManager.SetTimeType(Gantt.enums.EnumTimeType.DayOfWeek, 40, true);
            // The column distance comes from the TimeDistanceTag setting, and the zoom control in
            // the custom toolstrip is set to the same value when that control exists.
            SchedMainManager.SetTimeDistances(SettingsHelper.IntSetting.TimeDistanceTag);
            if (SchedMainManager.IncrementalZoomCustomToolstrip != null)
            {
                SchedMainManager.IncrementalZoomCustomToolstrip.Value = SettingsHelper.IntSetting.TimeDistanceTag;
            }

            // Scrolls back to the date captured before the switch, so the user stays at the same
            // point in time after the rescale.
            SchedMainManager.ScrollToStartDate(date);
        }
    }
}
