/*
 * A settings dialog, derived from lanveNiaFormSettings, that edits the planning board's display,
 * permission and data-source options. The constructor adds extra pages to the navigation tree and
 * then loads the controls. Most handlers write each change twice: to the live
 * SettingsHelper.ExtSetting, so it takes effect at once, and to the working copy _TempExtSettings.
 * They then repaint a preview tab. ApplySettingsAndSaveSettings saves the settings, records which
 * resource groups are expanded, reapplies the settings to the Gantt chart, renumbers groups and
 * stations by the configured sort order, writes XML, and rewrites the main settings if the ERP
 * source directory changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    using BusinessLayer.ubEnumerations;
    using BusinessLayer.DataAccess;
    using BusinessLayer.ubBusinessObjects;

    public partial class lanveNiaSettings : lanveNiaFormSettings
    {
        /// <summary>
        /// Working copy of the external settings that the handlers update next to
        /// SettingsHelper.ExtSetting; it is also passed to the user toolbar configuration form so
        /// that form edits the same copy.
        /// </summary>
        externalSetting _TempExtSettings = new externalSetting();

        /// <summary>
        /// Holds the permission lists (one list of user tags per permission) that
        /// BerechtigungsCheckListBoxItemCheck adds to and removes from.
        /// </summary>
        BerechtigungenSettings _TmpBerechtigungsSettings = new BerechtigungenSettings();

        // CTOR
        public lanveNiaSettings()
        {
            // Must run first, because the tab page and tree view used below are created here.
            InitializeComponent();

            //if MajestyDotNet activated , VFP TabSeite auf "nicht sichtbar" setzen
            if (SettingsHelper.MainSetting.MajestyDotNetAktiv == true)
            {
                // When MajestyDotNet is active, the import/export tab is hidden.
                this.tsImportExport.Visible = false;
            }

            //Definiereung neuer SettingPages 
            TreeNode tb = new TreeNode(TextRessource.Berechtigungen);
            // Nodes are inserted at fixed positions among the nodes the designer created.
            // Inserting at 2 shifts every later node down by one, so the indices 6 and 7 below are
            // counted after this insert.
            this.treeViewAuswahl.Nodes.Insert(2, tb);

            // Kommissionen at 6 and Konfliktauswertung at 7 end up next to each other in the tree.
            TreeNode tz = new TreeNode(TextRessource.Kommissionen);
            this.treeViewAuswahl.Nodes.Insert(6, tz);

            TreeNode tx = new TreeNode("Konfliktauswertung");
            this.treeViewAuswahl.Nodes.Insert(7, tx);

            // Runs after the extra nodes exist, so loading can rely on the final tree layout.
            LoadSettingsForm();

        }

        #region Einstellungen Speichern
        /// <summary>
        /// Ties the whole save together. It persists the settings, snapshots which groups are
        /// expanded, reapplies the settings to the Gantt chart and bar texts, renumbers groups and
        /// stations, refreshes the chart, writes XML, and finally handles a changed ERP source
        /// directory. The order matters: the expanded state is captured before ApplySettings and
        /// the refresh, and the flags set at the start are reset only at the end.
        /// </summary>
        void ApplySettingsAndSaveSettings()
        {
            // LoadFinished stays false until the end of this method, so code that checks it sees
            // the settings as still being applied.
            SettingsBusinessLayer.LoadFinished = false;
            //Damit bei Autoupdate vor dem Zeichnen der Gantts noch alle Einstellungen übernommen werden können.
            PresentationLayer.GrafManager.SchedMainManager.InSaveSettings = true;
            // Plain waiting window with its progress label, description and bar hidden, because no
            // progress is reported. It is shown without a modal loop and closed just before the
            // XML is written.
            lanveNiaWaiting lw = new lanveNiaWaiting();
            lw.ReflblDescFortschritt.Visible  = false;
            lw.ReflblFortscrhitt.Visible = false;
            lw.RefProgressBar.Visible = false;

            lw.ReflblAktion.Text = TextRessource.EinstellungenWerdenUebernommenBitteWarten;

            lw.Show();
            // Settings are saved first. The expanded-node snapshot below is taken from the chart
            // as it is now.
            SaveSettings();

                // Both lists are cleared so they are rebuilt from the current tree only, with no
                // entries left over from an earlier save.
                if (SettingsHelper.ExtSetting.OpenedKostgru.Count > 0)
                {
                    SettingsHelper.ExtSetting.OpenedKostgru.Clear();
                }
                if (SettingsHelper.ExtSetting.OpenedKostst.Count > 0)
                {
                    SettingsHelper.ExtSetting.OpenedKostst.Clear();
                }
                // Only expanded top-level groups are recorded, and only their stations that are
                // expanded and have children. Example: group A is expanded, with station S1
                // expanded and holding 3 children and station S2 expanded but empty; only A and S1
                // are added. Stations inside a collapsed group are never recorded.
                foreach (PresentationLayer.ubDbiObjects.ubDbiKostgru dbiKostgru in PresentationLayer.GrafManager.SchedGanttManager.ManageScheduleGantt.RessourceItems)
                {
                    if (dbiKostgru.IsExpanded)
                    {
                        BusinessLayer.Settings.openedKostgru newOpennedKostgru = new BusinessLayer.Settings.openedKostgru();
                        newOpennedKostgru.KostgruID = dbiKostgru.ItemKostgru.KostgruID;

                        SettingsHelper.ExtSetting.OpenedKostgru.Add(newOpennedKostgru);

                        foreach (ubDbiObjects.ubDbiKostst dbiKostst in dbiKostgru.RessourceItems)
                        {
                            if (dbiKostst.RessourceItems.Count != 0 && dbiKostst.IsExpanded)
                            {
                                BusinessLayer.Settings.OpenedKostst newOpennedKostst = new BusinessLayer.Settings.OpenedKostst();
                                newOpennedKostst.KoststID = dbiKostst.ItemKostst.KoststID;

                                SettingsHelper.ExtSetting.OpenedKostst.Add(newOpennedKostst);
                            }
                        }
                    }
                }
                // Applies the settings after the expanded state has been stored.
                PresentationLayer.Manager.ApplySettingsManager.ApplySettings();

                // The lock covers both taking the snapshot and updating the bar texts. Because the
                // predicate returns true for every item, FindAll yields a full copy of the list.
                lock (DataStoreManager.ArbeitsgangList)
                {
                    var list = DataStoreManager.ArbeitsgangList.FindAll(delegate(ubBoArbeitsgang xF)
                     {
                         var data = xF.dbiRefArbgang;
                         return true;
                     });

                    foreach (ubBoArbeitsgang arbgang in list)
                    {
                        // Each operation's Gantt bar gets its text re-evaluated from the
                        // configured BalkenText expression, so a changed bar-text setting shows on
                        // existing bars.
                        var g = PresentationLayer.GrafManager.SchedGanttManager.GetDbiObject(arbgang.dbiRefArbgang);
                        g.Text = BusinessLayer.Manager.ToolTip.ToolTipHelper.GetLogicalExpression(arbgang, SettingsHelper.ExtSetting.BalkenText);
                    }
                }

                // Refreshes the bar states after the texts are updated.
                PresentationLayer.GrafManager.SchedGanttManager.RefreshStati(true);

                // Einstellungen FilterReihenfolge von Kostgru/Kostst
                int kgCounter = 0;
                foreach (BusinessLayer.ubBusinessObjects.ubBoMaschinenSort maSort in SettingsHelper.ExtSetting.SortMaschinen)
                {
                    // A null HiddenKostgru list means no group is hidden. An IndexOf result of -1
                    // means the ID is not in the list.
                    if (SettingsHelper.ExtSetting.HiddenKostgru == null || SettingsHelper.ExtSetting.HiddenKostgru.IndexOf(maSort.Kostgru.KostgruID) <= -1)
                    {
                        foreach (PresentationLayer.ubDbiObjects.ubDbiKostgru dbiKg in GrafManager.SchedGanttManager.ManageScheduleGantt.RessourceItems)
                        {
                            if (dbiKg.ItemKostgru.KostgruID != maSort.Kostgru.KostgruID)
                            {
                                continue;
                            }
                            // The business object and the Gantt item get the same index. If the
                            // group is not in KostengruppenList, neither one is renumbered.
                            BusinessLayer.ubBusinessObjects.ubBoKostgru boKg = DataStoreManager.KostengruppenList.Where(xF => xF.KostgruID == dbiKg.ItemKostgru.KostgruID).FirstOrDefault();
                            if (boKg != null)
                            {
                                boKg.KostgruIndex = kgCounter;
                                dbiKg.Number = kgCounter;
                            }
                            // Stations are numbered from 0 within each group, in KoststList order.
                            // Hidden stations do not use up a number; stations not listed in
                            // KoststList keep their previous Number. Example: KoststList [S3, S1,
                            // S2] with S3 hidden gives S1 0 and S2 1.
                            if (maSort.KoststList.Count > 0)
                            {
                                int kstCounter = 0;
                                foreach (string s in maSort.KoststList)
                                {
                                    foreach (PresentationLayer.ubDbiObjects.ubDbiKostst dbiKst in dbiKg.RessourceItems)
                                    {
                                        if (dbiKst.ItemKostst.KoststID != s)
                                        {
                                            continue;
                                        }

                                        if (SettingsHelper.ExtSetting.HiddenKostst == null || SettingsHelper.ExtSetting.HiddenKostst.IndexOf(dbiKst.ItemKostst.KoststID) <= -1)
                                        {
                                            BusinessLayer.ubBusinessObjects.ubBoKostst boKst = DataStoreManager.KostenstellenList.Where(xF => xF.KoststID == dbiKst.ItemKostst.KoststID).FirstOrDefault();
                                            // kstCounter still advances when the station has no
                                            // business object, so the stations that follow keep
                                            // their positions.
                                            if (boKst != null)
                                            {
                                                boKst.KoststIndex = kstCounter;
                                                dbiKst.Number = kstCounter;
                                            }

                                            kstCounter++;
                                        }
                                    }
                                }
                            }
                        }
                        kgCounter++;
                    }
                }

                // The chart is redrawn only after all Number values are set, so it shows the new
                // order in one pass.
                PresentationLayer.GrafManager.SchedGanttManager.ManageScheduleGantt.Refresh();

                lw.Close();

                // Both branches write the internal and external settings to XML. They use the .NET
                // helper when MajestyDotNet is active and SettingsHelper otherwise.
                if (System.Environment.UserName == SettingsHelper.ActualUserName)
                {
                    if (SettingsHelper.MainSetting.MajestyDotNetAktiv == true)
                    {
                        BusinessLayer.Settings.MajestyDotNet.SettingsHelperDotNet.SetInternalSetting2XML();
                        BusinessLayer.Settings.MajestyDotNet.SettingsHelperDotNet.SetExternalSetting2XML();
                    }
                    else
                    {
                        SettingsHelper.SetInternalSetting2XML(false);
                        SettingsHelper.SetExternalSetting2XML(false);
                    }                    
                }
                else
                {
                    if (SettingsHelper.MainSetting.MajestyDotNetAktiv == true)
                    {
                        BusinessLayer.Settings.MajestyDotNet.SettingsHelperDotNet.SetInternalSetting2XML();
                        BusinessLayer.Settings.MajestyDotNet.SettingsHelperDotNet.SetExternalSetting2XML();
                    }
                    else
                    {
                        SettingsHelper.SetInternalSetting2XML(false);
                        SettingsHelper.SetExternalSetting2XML(false);
                    }               
                }
                

                // Main settings are rewritten only when the source directory differs from the
                // stored _OrigVFPQuellDbfs value. DBFSID is the last path segment, so
                // "C:\Data\Firm1" gives "Firm1". Enum.Parse throws if the selected language text
                // is not a ubEnumLanguages name.
                if (_OrigVFPQuellDbfs != txtVFPQuellDBFS.Text)
                {
                    SettingsHelper.SetChangedMainSettings2XML(new mainSetting
                    {
                        DataSourcePath = txtVFPQuellDBFS.Text,
                        ClientPath = txtVFPInstallVerz.Text,
                        DBFSID = Path.GetFileName(txtVFPQuellDBFS.Text),
                        Sprache = (ubEnumLanguages)Enum.Parse(typeof(ubEnumLanguages), cmdSettingsLanguage.SelectedItem.ToString()),
                        MajestyDotNetMandantenServer = txtMajestyDotNetMandantenServer.Text,
                        MajestyDotNetMandantenDatenbank = txtMajestyDotNetMandantenDatenbank.Text,
                        MajestyDotNetMandantenBenutzer = txtMajestyDotNetMandantenBenutzer.Text,
                        MajestyDotNetMandantenPasswort = txtMajestyDotNetMandantenPasswort.Text,
                        MajestyDotNetMandantenNummer = txtMajestyDotNetMajestyMandant.Text,
                        MajestyDotNetBenutzer = txtMajestyDotNetMajestyUser.Text,
                    });  

                    // Shown after the new main settings are written, because the new source
                    // directory takes effect only after a restart.
                    MessageBox.Show(TextRessource.Das_Quellverzeichniss_des_ERP_Systems_wurde_verändert__Der_Leitstand_sollte_daher_neugestartet_werden_, TextRessource.Neustart, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);             
                }

                // Resetting both flags here marks the apply as finished for code that waits on
                // them.
                SettingsBusinessLayer.LoadFinished = true;
                //Damit bei Autoupdate vor dem Zeichnen der Gantts noch alle Einstellungen übernommen werden können.
                PresentationLayer.GrafManager.SchedMainManager.InSaveSettings = false;               
        }




        #endregion

        #region UI-Methods

        /// <summary>
        /// ItemCheck fires before the checkbox changes, so NewValue holds the state being set. The
        /// item index chooses the permission list (0 to 8); any other index is ignored. The
        /// selected user node's Tag is first removed and then added back only when checked. This
        /// keeps a user to one entry per toggle and takes the user out when unchecked. Nothing
        /// changes when no user node is selected.
        /// </summary>
        void BerechtigungsCheckListBoxItemCheck(object xSender, ItemCheckEventArgs xE)
        {
            List<string> tmpList;
            switch (xE.Index)
            {
                case 0:
                    tmpList = _TmpBerechtigungsSettings.NurLesezugriffListe;
                    break;
                case 1:
                    tmpList = _TmpBerechtigungsSettings.AllgemeineEinstellungenVerhindern;
                    break;
                case 2:
                    tmpList = _TmpBerechtigungsSettings.AllgemeineEinstellungenDistribuierenVerhindern;
                    break;
                case 3:
                    tmpList = _TmpBerechtigungsSettings.GridEinstellungenVerhindern;
                    break;
                case 4:
                    tmpList = _TmpBerechtigungsSettings.ProfilWechselVerhindern;
                    break;
                case 5:
                    tmpList = _TmpBerechtigungsSettings.WorkflowUebergabeVerhindern;
                    break;
                case 6:
                    tmpList = _TmpBerechtigungsSettings.ISTAnpassungVerhindern;
                    break;
                case 7:
                    tmpList = _TmpBerechtigungsSettings.MaschinenListenPlanungVerhindern;
                    break;
                case 8:
                    tmpList = _TmpBerechtigungsSettings.MaschinenListenFixieren;
                    break;
                default:
                    tmpList = null;
                    break;
            }
            if (tmpList != null)
            {
                if (treeViewBerechtigungenUser.Nodes.Count <= 0 || treeViewBerechtigungenUser.SelectedNode == null)
                {
                    return;
                }
                tmpList.Remove(treeViewBerechtigungenUser.SelectedNode.Tag.ToString());
                if (xE.NewValue == CheckState.Checked)
                {
                    tmpList.Add(treeViewBerechtigungenUser.SelectedNode.Tag.ToString());
                }
            }
        }

        /// <summary>
        /// Only sets the flag on the in-memory main setting. It reaches storage only through a
        /// later save.
        /// </summary>
        void btnMAJESTYNET_Click(object sender, EventArgs e)
        {
            SettingsHelper.MainSetting.MajestyDotNetAktiv = true;  
        }

        void btnMAJESTYVFP_Click(object sender, EventArgs e)
        {
            SettingsHelper.MainSetting.MajestyVFPAktiv = true;
        }

        void ChkDurchschnittswerteBeiIstArbeitsgaengeCheckedChanged(object xSender, EventArgs xE)
        {
            // The MDE-quantity option makes sense only together with average values, so it is
            // enabled only while that box is checked.
            chkMdeMengeStattGutmenge.Enabled = chkDurchschnittswerteBeiIstArbeitsgaenge.Checked;
        }

        /// <summary>
        /// The decision reads _TempExtSettings.GlobaleTooltipsAktiv, not the checkbox itself.
        /// Global tooltips are loaded only when that flag is set, and the tooltip contents are then
        /// reloaded with the same flag.
        /// </summary>
        private void ChkGlobaleTooltipsCheckedChanged(object xSender, EventArgs xE)
        {
            if (_TempExtSettings.GlobaleTooltipsAktiv)
            {
                SettingsHelper.LoadGlobalTooltips();
            }
            lanveNiaTooltips.ReloadTooltipContents(_TempExtSettings.GlobaleTooltipsAktiv);
        }

        void chkHinweiseAusblenden_CheckedChanged(object sender, EventArgs e)
        {
            // The display duration can be edited only while hiding notifications is turned on.
            numAnzeigeDauerNotifications.ReadOnly = !chkHinweiseAusblenden.Checked;
        }

        /// <summary>
        /// This date option and the days option below exclude each other. Checking one unchecks the
        /// other, which fires the other handler; that handler only disables its own textbox because
        /// its box is now unchecked, so the calls do not loop.
        /// </summary>
        void chkIstanpassungBisDatum_CheckedChanged(object sender, EventArgs e)
        {
            txtIstanpassungBisDatum.Enabled = chkIstanpassungBisDatum.Checked;
            if (chkIstanpassungBisDatum.Checked)
            {
                txtIstanpassungBisTage.Enabled = false;
                ckIstanpassungBisTage.Checked = false;
            }
        }

        void ChkLiefermkonfliktAuftragsmengeVerwendenCheckedChanged(object xSender, EventArgs xE)
        {
            // The "all commissions" option is available only when the order quantity is used for
            // delivery-date conflicts.
            chkLiefermkonfliktAuftragsmengeVerwendenAlleKommissionen.Enabled = chkLiefermkonfliktAuftragsmengeVerwenden.Checked;
        }

        private void chkMDEAktiv_CheckedChanged(object sender, EventArgs e)
        {
            // The whole MDE group box follows the MDE checkbox.
            groupMDE.Enabled = chkMDEAktiv.Checked;
        }

        void ChkPermSachkontoAktivCheckedChanged(object xSender, EventArgs xE)
        {
            chkPermSachkontoParallel.Enabled = chkPermSachkontoAktiv.Checked;
        }

        void chkRealerAHTerminAlsEnde_CheckedChanged(object sender, EventArgs e)
        {
            cmbRealerLT.Enabled = chkRealerAHTerminAlsEnde.Checked;
        }

        void chkUeberlappungsfaktorBeruecksichtigen_CheckedChanged(object sender, EventArgs e)
        {
            chkBeiPassivenArbeitsgaengenAufNaechstenAktivenArbeitsgangBeziehen.Enabled = chkUeberlappungsfaktorBeruecksichtigen.Checked;
        }

        void chkUseMaschlistAsReportDatasource_CheckedChanged(object sender, EventArgs e)
        {
            chkTakeMouseCursorMaschinenliste.Enabled = chkUseMaschlistAsReportDatasource.Checked;
        }

        /// <summary>
        /// Written to the live settings as well as the copy, so fullscreen read-only protection
        /// applies at once.
        /// </summary>
        void chkVollbildBearbschutz_CheckedChanged(object sender, EventArgs e)
        {
            SettingsHelper.ExtSetting.FullscreenReadonly = chkVollbildBearbschutz.Checked;
            _TempExtSettings.FullscreenReadonly = chkVollbildBearbschutz.Checked;
        }

        void chkWarnhinweiseAusblenden_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as notifications: the warning duration can be edited only while hiding
            // warnings is on.
            numAzeigeDauerWarnhinweise.ReadOnly = !chkWarnhinweiseAusblenden.Checked;
        }

        /// <summary>
        /// Counterpart of the date option above: checking the days option clears and disables the
        /// date option.
        /// </summary>
        void ckIstanpassungBisTage_CheckedChanged(object sender, EventArgs e)
        {
            txtIstanpassungBisTage.Enabled = ckIstanpassungBisTage.Checked;
            if (ckIstanpassungBisTage.Checked)
            {
                txtIstanpassungBisDatum.Enabled = false;
                chkIstanpassungBisDatum.Checked = false;
            }
        }

        /// <summary>
        /// The hatch style is stored as the text of the selected item. Invalidate makes the preview
        /// tab repaint with the new style.
        /// </summary>
        void cmbLieferterminkonflikteHatchstyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingsHelper.ExtSetting.LieferterminKonfliktHatchStyle = cmbLieferterminkonflikteHatchstyles.SelectedItem.ToString();
            _TempExtSettings.LieferterminKonfliktHatchStyle = cmbLieferterminkonflikteHatchstyles.SelectedItem.ToString();
            tabPageSchraffurenLieferterminkonflikt.Invalidate();
        }

        void cmbLieferterminkonflikteHatchstylesPrio2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingsHelper.ExtSetting.LieferterminKonfliktHatchStylePrio2 = cmbLieferterminkonflikteHatchstylesPrio2.SelectedItem.ToString();
            _TempExtSettings.LieferterminKonfliktHatchStylePrio2 = cmbLieferterminkonflikteHatchstylesPrio2.SelectedItem.ToString();
            tabPageSchraffurenLieferterminkonflikt.Invalidate();
        }

        /// <summary>
        /// A cancelled dialog leaves the setting unchanged. On OK, all four ARGB components, alpha
        /// included, are copied into a ubColor that is stored in both settings objects. The button
        /// background shows the chosen color and the preview tab is repainted.
        /// </summary>
        void cmbLieferterminkonflikteSchraffurfarbe_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            var buCol = new ubColor { Alpha = (int)colorDialog.Color.A, Blue = (int)colorDialog.Color.B, Green = (int)colorDialog.Color.G, Red = (int)colorDialog.Color.R };
            SettingsHelper.ExtSetting.LieferterminKonfliktSchraffurFarbe = buCol;
            _TempExtSettings.LieferterminKonfliktSchraffurFarbe = buCol;
            cmbLieferterminkonflikteSchraffurfarbe.BackColor = colorDialog.Color;
            tabPageSchraffurenLieferterminkonflikt.Invalidate();
        }

        /// <summary>
        /// Same color flow as above, for the priority-2 delivery-date conflict hatching.
        /// </summary>
        void CmbLieferterminkonflikteSchraffurfarbePrio2Click(object xSender, EventArgs xE)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            var buCol = new ubColor { Alpha = (int)colorDialog.Color.A, Blue = (int)colorDialog.Color.B, Green = (int)colorDialog.Color.G, Red = (int)colorDialog.Color.R };
            SettingsHelper.ExtSetting.LieferterminKonfliktSchraffurFarbePrio2 = buCol;
            _TempExtSettings.LieferterminKonfliktSchraffurFarbePrio2 = buCol;
            cmbLieferterminkonflikteSchraffurfarbePrio2.BackColor = colorDialog.Color;
            tabPageSchraffurenLieferterminkonflikt.Invalidate();
        }

        /// <summary>
        /// Same color flow, for the combined delivery-date and ledger-account conflict hatching,
        /// which repaints its own preview tab.
        /// </summary>
        void CmbLieferterminUndSachkontoKonfliktClick(object xSender, EventArgs xE)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            var buCol = new ubColor { Alpha = (int)colorDialog.Color.A, Blue = (int)colorDialog.Color.B, Green = (int)colorDialog.Color.G, Red = (int)colorDialog.Color.R };
            SettingsHelper.ExtSetting.LieferterminUndSachkontoKonfliktSchraffurFarbe = buCol;
            _TempExtSettings.LieferterminUndSachkontoKonfliktSchraffurFarbe = buCol;
            cmbLieferterminUndSachkontoKonflikt.BackColor = colorDialog.Color;
            tabPageSchraffurenLieferterminUndSachkontokonflikt.Invalidate();
        }

        void cmbLieferterminUndSachkontokonflikteHatchstyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingsHelper.ExtSetting.LieferterminUndSachkontoKonfliktHatchStyle = cmbLieferterminUndSachkontokonflikteHatchstyles.SelectedItem.ToString();
            _TempExtSettings.LieferterminUndSachkontoKonfliktHatchStyle = cmbLieferterminUndSachkontokonflikteHatchstyles.SelectedItem.ToString();
            tabPageSchraffurenLieferterminUndSachkontokonflikt.Invalidate();
        }

        /// <summary>
        /// Ledger-account conflict hatch style, stored as the item text like the other hatch
        /// combos.
        /// </summary>
        void cmbSachkontokonflikteHatchstyles_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingsHelper.ExtSetting.SachkontoKonfliktHatchStyle = cmbSachkontokonflikteHatchstyles.SelectedItem.ToString();
            _TempExtSettings.SachkontoKonfliktHatchStyle = cmbSachkontokonflikteHatchstyles.SelectedItem.ToString();
            tabPageSchraffurenSachkontokonflikt.Invalidate();
        }

        void cmbSachkontoKonfliktFarbe_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            var buCol = new ubColor { Alpha = (int)colorDialog.Color.A, Blue = (int)colorDialog.Color.B, Green = (int)colorDialog.Color.G, Red = (int)colorDialog.Color.R };
            SettingsHelper.ExtSetting.SachkontoKonfliktSchraffurFarbe = buCol;
            _TempExtSettings.SachkontoKonfliktSchraffurFarbe = buCol;
            cmbSachkontoKonfliktFarbe.BackColor = colorDialog.Color;
            tabPageSchraffurenSachkontokonflikt.Invalidate();
        }

        /// <summary>
        /// Same color flow without a preview repaint, because only the button color shows the
        /// choice.
        /// </summary>
        void cmdAktiverAGGanttFarbe_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            var buCol = new ubColor();
            buCol.Alpha = (int)colorDialog.Color.A;
            buCol.Blue = (int)colorDialog.Color.B;
            buCol.Green = (int)colorDialog.Color.G;
            buCol.Red = (int)colorDialog.Color.R;
            SettingsHelper.ExtSetting.AktiverAGMarkierungColor = buCol;
            _TempExtSettings.AktiverAGMarkierungColor = buCol;
            this.cmdAktiverAGGanttFarbe.BackColor = colorDialog.Color;
        }

        /// <summary>
        /// Writes into the nested BalkenInBalkenSetting of both settings objects and repaints the
        /// bar-in-bar preview.
        /// </summary>
        void CmdBalkenInBalkenKommissionierteMengeFarbeClick(object xSender, EventArgs xE)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            var buCol = new ubColor { Alpha = (int)colorDialog.Color.A, Blue = (int)colorDialog.Color.B, Green = (int)colorDialog.Color.G,
                                      Red = (int)colorDialog.Color.R };
            SettingsHelper.ExtSetting.BalkenInBalkenSetting.KommissionenBalkenBackcolor = buCol;
            _TempExtSettings.BalkenInBalkenSetting.KommissionenBalkenBackcolor = buCol;
            cmdBalkenInBalkenKommissionierteMengeFarbe.BackColor = colorDialog.Color;
            tabPageBalkenInBalken.Invalidate();
        }

        void cmdBestellterminmarkierungFarbe_Click(object sender, EventArgs e)
        {
            // Unlike the other color pickers, this dialog opens with the current setting's color
            // already chosen.
            var colorDialog = new ColorDialog { Color = ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.BestellterminVerschiebungColor) };
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            var buCol = new ubColor { Alpha = (int)colorDialog.Color.A, Blue = (int)colorDialog.Color.B, Green = (int)colorDialog.Color.G, Red = (int)colorDialog.Color.R };
            SettingsHelper.ExtSetting.BestellterminVerschiebungColor = buCol;
            _TempExtSettings.BestellterminVerschiebungColor = buCol;
            this.cmdBestellterminmarkierungFarbe.BackColor = colorDialog.Color;
        }

        void cmdCheckMajestyDotConnection_Click(object sender, EventArgs e)
        {
            TestSQLConnection(0);
        }

        void cmdConfigMaschlistUserDefinedToolbar_Click(object sender, EventArgs e)
        {
            // The toolbar configuration gets _TempExtSettings, so its changes go to the working
            // copy. It opens without blocking this form.
            lanveNiaUserToolstripConfig tu = new lanveNiaUserToolstripConfig(ubEnumUserToolStripArt.Arbeitsgangliste, _TempExtSettings);
            tu.Show();
        }

        void cmdFolder_Click(object sender, EventArgs e)
        {
            //Multi Client fähig
            var path = "";
            // The folder dialog runs on its own STA thread, because the shell folder browser needs
            // a single-threaded apartment. Join blocks the calling thread until the dialog closes.
            // The chosen path comes back through the captured local.
            var thr = new Thread(() =>
            {
                var f = new FolderBrowserDialog { RootFolder = Environment.SpecialFolder.MyComputer, ShowNewFolderButton = false};
                if (f.ShowDialog() != DialogResult.Cancel)
                {
                    path = f.SelectedPath;

                }
            });
            thr.SetApartmentState(ApartmentState.STA);
            thr.Start();
            thr.Join();
            // A cancelled dialog leaves path empty, so the textbox keeps its old value.
            if (!string.IsNullOrEmpty(path))
            {
                txtVFPInstallVerz.Text = path;
            }
        }

        void cmdGetVFPDBFSFolder_Click(object sender, EventArgs e)
        {
            //Multi Client fähig
            var path = "";
            // Same STA-thread dialog as above. A path chosen here differs from _OrigVFPQuellDbfs,
            // which makes ApplySettingsAndSaveSettings rewrite the main settings and show the
            // restart message.
            var thr = new Thread(() =>
            {
                var f = new FolderBrowserDialog { RootFolder = Environment.SpecialFolder.MyComputer, ShowNewFolderButton = false };
                if (f.ShowDialog() != DialogResult.Cancel)
                {
                    path = f.SelectedPath;

                }
            });
            thr.SetApartmentState(ApartmentState.STA);
            thr.Start();
            thr.Join();
            if (!string.IsNullOrEmpty(path))
            {
                txtVFPQuellDBFS.Text = path;
            }
        }

        #endregion

    }
}
