/*
 * Handles the menu clicks, keyboard input, activation, loading and settings-file notices of the
 * main resource planning form. Most menu handlers either create a tool window, set its Owner to
 * GrafManager.SchedMainManager.HandleForm and show it without blocking, or pass a
 * ubEnumFuncUserToolstrip value to CallFunktion. Setting that Owner is also what lets the Fenster
 * menu list the window, because its drop-down is rebuilt from HandleForm.OwnedForms.
 * GrafRessourceKeyDown and GrafRessourceKeyUp work as a pair: Shift and Alt switch on zoom mode
 * and horizontal moves while held, and the key-up handler switches them off again.
 */
using System;
using System.Collections.Generic;
using System.Deployment.Application;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using Settings = BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
#pragma warning disable 618

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class GrafRessource : lanveNiaForm, IMessageFilter
    {
        private void DokumentationenToolStripMenuItemClick(object xSender, System.EventArgs xE)
        {
            lanveNiaHelpdesk vHelp = new lanveNiaHelpdesk("index.html", "http://www.vendor.example/DotNetLeitstand/Dokus/index.html");
            vHelp.Owner = GrafManager.SchedMainManager.HandleForm;
            vHelp.Show();
        }
        #region -> Events
        private void dokumentenQuickviewerToolStripMenuItem_Click(object xSender, System.EventArgs xE)
        {
            // Only one document viewer is kept, and it is reused while it is still alive; once it
            // has been closed and disposed, a new one is created and stored.
            if (GrafManager.SchedMainManager.DocViewer != null && !GrafManager.SchedMainManager.DocViewer.IsDisposed)
            {
                GrafManager.SchedMainManager.DocViewer.BringToFront();
                return;
            }
            lanveNiaDocViewer vDocViewer = new lanveNiaDocViewer();
            vDocViewer.Owner = GrafManager.SchedMainManager.HandleForm;
            vDocViewer.Show();
            GrafManager.SchedMainManager.DocViewer = vDocViewer;
        }
        private void DokumentenViewerToolStripMenuItemClick(object xSender, System.EventArgs xE)
        {
            lanveNiaBildpfadAuswahl vExplorer = new lanveNiaBildpfadAuswahl();
            vExplorer.Owner = GrafManager.SchedMainManager.HandleForm;
            vExplorer.Show();
        }
        private void DreierGrafikToolStripMenuItemClick(object xSender, System.EventArgs xE)
        {
            // Works like a radio group: every other variant entry is unchecked by comparing its
            // Text with this entry's Text.
            foreach (ToolStripMenuItem vMenuItem in grafikvarianteToolStripMenuItem.DropDownItems)
            {
                if (vMenuItem.Text != DreierGrafikToolStripMenuItem.Text)
                {
                    vMenuItem.Checked = false;
                }
            }
            // This handler only sets the combo box to index 0; applying the variant is left to
            // whatever reacts to the combo box.
            cmbGrafikvariante.SelectedIndex = 0;
        }
        private void DurchlaufToolStripMenuItemClick(object xSender, System.EventArgs xE)
        {
            GrafManager.SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.EinzelansichtDurchlauf);
        }
        private void FarblegendeToolStripMenuItemClick(object xSender, System.EventArgs xE)
        {
            // Each click creates a new legend and replaces the reference in SchedGanttManager; an
            // earlier legend window is not closed here.
            GrafManager.SchedGanttManager.Farblegende = new lanveNiaFarblegende();
            GrafManager.SchedGanttManager.Farblegende.Owner = GrafManager.SchedMainManager.HandleForm;
            GrafManager.SchedGanttManager.Farblegende.Show();
        }
        private void FehlendeArbeitsgängeToolStripMenuItemClick(object xSender, System.EventArgs xE)
        {
            GrafManager.SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.FehlendeArbeitsgaenge);
        }
        private void FensterToolStripMenuItemDropDownOpening(object xSender, System.EventArgs xE)
        {
            // If the event comes from anything other than a ToolStripMenuItem, nothing is rebuilt.
            ToolStripMenuItem vFensterMenu = xSender as ToolStripMenuItem;
            if (vFensterMenu == null)
            {
                return;
            }
            // The separator stays hidden unless at least one owned form is listed below it.
            tsSeperatorForms.Visible = false;
            // Entries with a Tag are treated as generated by an earlier opening. They are
            // collected first and removed afterwards, because removing inside the index loop would
            // shift the remaining indices and skip entries.
            List<ToolStripMenuItem> vToolstripMenuItemsToRemove = new List<ToolStripMenuItem>();
            for (int i = 0; i < vFensterMenu.DropDownItems.Count; i++)
            {
                if (vFensterMenu.DropDownItems[i].Tag != null)
                {
                    vToolstripMenuItemsToRemove.Add(vFensterMenu.DropDownItems[i] as ToolStripMenuItem);
                }
            }
            foreach (ToolStripMenuItem vToolStripMenuItemToRemove in vToolstripMenuItemsToRemove)
            {
                vFensterMenu.DropDownItems.Remove(vToolStripMenuItemToRemove);
            }
            // Entries are numbered from 1 in OwnedForms order; for example, owned forms titled "A"
            // and "B" become "1 A" and "2 B".
            int vNumber = 1;
            foreach (Form vForm in GrafManager.SchedMainManager.HandleForm.OwnedForms)
            {
                // Only forms whose direct base type is lanveNiaForm are listed; forms that
                // derive from it through a further class are skipped.
                if (vForm.GetType().BaseType != typeof (lanveNiaForm))
                {
                    continue;
                }
                tsSeperatorForms.Visible = true;
                ToolStripMenuItem vToolStripMenuItem = new ToolStripMenuItem
                                                           {
                                                               Text = string.Format("{0} {1}", vNumber, vForm.Text),
                                                               CheckOnClick = true
                                                           };
                vToolStripMenuItem.Click += MenuItemClick;
                // The Tag holds the form itself, so MenuItemClick can find the window, and the
                // next opening can recognise and remove this entry.
                vToolStripMenuItem.Tag = vForm;
                // Control.Focused is true only when the form itself has input focus, so an entry
                // may stay unchecked while a child control of that form has focus.
                if (vForm.Focused)
                {
                    vToolStripMenuItem.Checked = true;
                }
                vFensterMenu.DropDownItems.Add(vToolStripMenuItem);
                vNumber++;
            }
        }
        private void FernwartungToolStripMenuItemClick(object xSender, System.EventArgs xE)
        {
            GrafManager.SchedMainManager.CallFunktion(ubEnumFuncUserToolstrip.Fernwartung);
        }
        private void FileWatcherSettingsCreated(object xSource, FileSystemEventArgs xE)
        {
            // Only newly created files count; changes, renames and deletions are ignored.
            if (xE.ChangeType != WatcherChangeTypes.Created)
            {
                return;
            }
            string vExtension = Path.GetExtension(xE.FullPath);
            // The extension check ignores case. A null extension is not rejected here, and the
            // name comparison below then decides.
            if (vExtension != null && vExtension.ToUpper() != ".DISTRIBUTE")
            {
                return;
            }
            // The notice appears only when the Windows user matches the settings user and the file
            // name matches the internal or external settings file for the current DBFSID and
            // profile. With DBFSID 3 and profile "Standard", for example, the match is
            // "lanveNiaIntsettings3~Standard.xml.distribute". This comparison is case-sensitive.
            if (Environment.UserName != Settings.SettingsHelper.ActualUserName ||
                (xE.Name !=
                 "lanveNiaIntsettings" + Settings.SettingsHelper.MainSetting.CurrentDBFSID + "~" +
                 GrafManager.SchedMainManager.CurrentProfile + ".xml.distribute" &&
                 xE.Name !=
                 "lanveNiaExtsettings" + Settings.SettingsHelper.MainSetting.CurrentDBFSID + "~" +
                 GrafManager.SchedMainManager.CurrentProfile + ".xml.distribute"))
            {
                return;
            }
            notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
            notifyIcon.BalloonTipText =
                TextRessource.EsWurdenNeueEinstellungenBereitgestelltKlickenSieHierUmDenImportDerNeuenEinstellungenVorzunehmen;
            notifyIcon.BalloonTipTitle = TextRessource.Leitstand;
            // The Tag marks the balloon as a new-settings notice, so handling code can tell it
            // from other notice kinds.
            notifyIcon.Tag = ubEnumHinweisArt.NeueEinstellungen;
            // The timeout argument is in milliseconds.
            notifyIcon.ShowBalloonTip(20);
        }
        private void ForecastImportToolStripMenuItemClick(object xSender, System.EventArgs xE)
        {
            lanveNiaForecastImport vFCS = new lanveNiaForecastImport();
            vFCS.Owner = GrafManager.SchedMainManager.HandleForm;
            vFCS.Show();
        }
        private void FreigabeCenterToolStripMenuItemClick(object xSender, System.EventArgs xE)
        {
            lanveNiaFreigabeCenter vFreigabeCenter = new lanveNiaFreigabeCenter();
            vFreigabeCenter.Owner = GrafManager.SchedMainManager.HandleForm;
            vFreigabeCenter.Show();
        }
        private void GrafikcontrollingToolStripMenuItemDropDownOpening(object xSender, System.EventArgs xE)
        {
            GrafManager.SchedMainManager.BuildBenutzerdefinierteMarkierungenToolStripMenuItem();
        }
        private void GrafikvarianteToolStripMenuItem1Click(object xSender, System.EventArgs xE)
        {
            cmbGrafikvariante.Visible = grafikvarianteToolStripMenuItem1.Checked;
        }
        private void GrafRessourceActivated(object xSender, System.EventArgs xE)
        {
            //damit die Tb immer oberhalb aller Elements angezeigt wird
            if (GrafManager.SchedGanttManager.TbMoving != null &&
                GrafManager.SchedGanttManager.TbMoving.Modus == ubEnumArbgangDetail.SchiebeModus)
            {
                GrafManager.SchedGanttManager.TbMoving.Activate();
            }
        }
        private void GrafRessourceKeyDown(object xSender, KeyEventArgs xE)
        {
            if (xE.KeyCode == Keys.Escape)
            {
                // Wenn wir im Fullscreen-Modus sind, dann ist es notwendig, den eingestellten Modus zu restaurieren, andernfalls muss hier nichts passieren.
                if (GrafManager.SchedMainManager.InFullScreenMode)
                {
                    //pruefen, ob Passwort notwendig, fuer beenden
                    if (!string.IsNullOrEmpty(Settings.SettingsHelper.ExtSetting.FullscreenPassword))
                    {
                        Form passwForm = new lanveNiaPasswort(Settings.SettingsHelper.ExtSetting.FullscreenPassword);
                        passwForm.Owner = GrafManager.SchedMainManager.HandleForm;
                        passwForm.TopMost = true;
                        // Abort cancels leaving full screen silently, and No shows the
                        // invalid-password warning. Any other result continues and restores the
                        // normal layout.
                        switch (passwForm.ShowDialog())
                        {
                            case DialogResult.Abort:
                                return;
                            case DialogResult.No:
                                NotificationManager.ShowNotification(
                                    TextRessource.DasEingegebenePasswortIstUngueltig, ubEnumHinweisArt.NeueWarnungen, false);
                                return;
                        }
                    }

                    // The flag is cleared before the layout is restored, so code that checks
                    // InFullScreenMode already sees normal mode during the restore.
                    GrafManager.SchedMainManager.InFullScreenMode = false;
                    _FullScreenMgr.Restore(this);
                    //Hauptmenue wieder einblenden
                    Hauptmenue.Visible = true;
                    werkzeugleiste.Visible = true;
                    if (Settings.SettingsHelper.ExtSetting.ShowCustomizedToolstrip)
                    {
                        // The second custom toolstrip is shown only when FunctionsList2 has
                        // entries.
                        CustomizedToolstrip2.Visible = Settings.SettingsHelper.ExtSetting.FunctionsList2.Count > 0;
                        CustomizedToolstrip.Visible = true;
                    }
                    statusStrip.Visible = true;
                    // Height and top come from the values _FullScreenMgr kept, so the panel
                    // returns to its pre-fullscreen position.
                    HauptPanel.Height = _FullScreenMgr.PanelHeight;
                    HauptPanel.Top = _FullScreenMgr.PanelTop;
                    if (Settings.SettingsHelper.ExtSetting.FullscreenReadonly ||
                        GrafManager.SchedMainManager.NurLeseZugriff)
                    {
                        // Each operation gets back its own lock state from DbiRefArbgangLocked.
                        // Horizontal and vertical moves are re-enabled inside the loop, so with an
                        // empty ArbeitsgangList they stay as they were.
                        foreach (ubBoArbeitsgang vArbeitsgang in DataStoreManager.ArbeitsgangList)
                        {
                            GrafManager.SchedGanttManager.GetDbiObject(vArbeitsgang.dbiRefArbgang).Locked = vArbeitsgang.DbiRefArbgangLocked;
                            GrafManager.SchedGanttManager.ManageScheduleGantt.AllowHorzMoves = true;
                            GrafManager.SchedGanttManager.ManageScheduleGantt.AllowVertMoves = true;
                        }
                    }
                    if (Settings.SettingsHelper.ExtSetting.FullscreenTagesdatumAusrichtung)
                    {
                        // The timer that aligns the today line is stopped only when full-screen
                        // date alignment is configured.
                        timerArrangeTodayLine.Enabled = false;
                    }
                }
            }
            if (xE.Control && xE.KeyCode == Keys.F)
            {
                // The visible quick-search text box takes priority, and the search box on the
                // custom toolstrip is the fallback.
                if (txtQuickSearch.Visible)
                {
                    txtQuickSearch.Focus();
                    return;
                }
                if (GrafManager.SchedMainManager.QuickSearchBoxCustomToolstrip != null &&
                    GrafManager.SchedMainManager.QuickSearchBoxCustomToolstrip.Visible)
                {
                    GrafManager.SchedMainManager.QuickSearchBoxCustomToolstrip.Focus();
                }
            }
            // Shift starts zoom mode unless a time bar is currently being moved;
            // GrafRessourceKeyUp ends it again.
            if (xE.Shift && !GrafManager.SchedGanttManager.TimeBarIsMoving)
            {
                GrafManager.SchedMainManager.InZoomModus = true;
            }
            // Horizontal moves in the resource chart are allowed only while Alt is held; any key
            // release turns them off again.
            if (xE.Alt && GrafManager.schedRessourcenManager.ManageScheduleRessourcen != null)
            {
                GrafManager.schedRessourcenManager.ManageScheduleRessourcen.AllowHorzMoves = true;
            }
            // These checks are independent ifs, so a single key press can trigger more than one of
            // them.
            if (xE.KeyCode == Keys.F2)
            {
                Save();
            }
            if (xE.KeyCode == Keys.F5)
            {
                RefreshBdeMde();
            }
            // PageDown and PageUp are forwarded to the Gantt manager's mouse-down and mouse-up
            // handling.
            if (xE.KeyCode == Keys.PageDown)
            {
                GrafManager.SchedGanttManager.HandleMouseDown();
            }
            if (xE.KeyCode == Keys.PageUp)
            {
                GrafManager.SchedGanttManager.HandleMouseUp();
            }
        }
        private void GrafRessourceKeyUp(object xSender, KeyEventArgs xE)
        {
            if (GrafManager.SchedMainManager.InZoomModus)
            {
                // When the zoom form has fixed the zoom, releasing Shift does not leave zoom mode.
                if (GrafManager.SchedMainManager.ZoomModuFrm == null ||
                    !GrafManager.SchedMainManager.ZoomModuFrm.ZoomFixiert)
                {
                    if (!xE.Shift)
                    {
                        GrafManager.SchedMainManager.InZoomModus = false;
                    }
                }
            }
            // Reset on every key release, not only on Alt, so no key combination leaves horizontal
            // moves switched on.
            if (GrafManager.schedRessourcenManager.ManageScheduleRessourcen != null)
            {
                GrafManager.schedRessourcenManager.ManageScheduleRessourcen.AllowHorzMoves = false;
            }
        }
        private void GrafRessourceLoad(object xSender, System.EventArgs xE)
        {
            // Gives the MDI client area the form's back colour. For every control that is not an
            // MdiClient, the cast throws InvalidCastException, which is caught and ignored.
            foreach (Control vControl in Controls)
            {
                try
                {
                    ((MdiClient)vControl).BackColor = BackColor;
                }
                catch (System.InvalidCastException)
                {
                }
            }
            BringToFront();
            // The form stays TopMost after loading, so it remains above windows that are not
            // topmost.
            TopMost = true;
        }
        #endregion
    }
}
