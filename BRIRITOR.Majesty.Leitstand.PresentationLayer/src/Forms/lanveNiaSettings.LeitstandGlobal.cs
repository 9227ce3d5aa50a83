/*
 * Carries the settings dialog's choices onto the planning board and into storage. Save runs
 * SetSettings first, which applies each board option whose panel checkbox is enabled, recolors
 * bars from changed capacity colors and flags tasks for follow-on coloring. Save then syncs the
 * changed capacity colors with SettingsHelper, stores state priorities for affected tasks, and
 * writes the XML settings and filter groups; for a global table it also saves the per-board
 * settings keyed by a GUID. RefreshLeitstandForm then re-reads LeitstandSetting, so the board
 * shows what was stored. SetToDefaultSettings resets the board, GetColors loads coloring state,
 * and ChangedKapaFarben, ChangedArbgaenge and leitstandFarbpanelItem are shared by all of these
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Controls;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.DBManager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Managers;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.FilterManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms {
	public partial class lanveNiaSettings : lanveNiaFormSettings {
		private void Save(bool xIsTableLeitstandGlobal, string xLeitstandGuid) {
			// SetSettings runs first and catches its own exceptions, so a failure there is only
			// logged and the writes below still go ahead.
			this.SetSettings();

			// Terminierung
			BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.TerminierungSetting = this.TerminierungSetting;
			// Kapazitätsfarben
			foreach (ubBoKapfarb kapfarbSetting in this.ChangedKapaFarben.FindAll(
					xF => 
					xF.KapfarbNummer == leitstandFarbpanelItem.FarbPanelNr && !xF.IsForeColor
					)) {
					// Background entries of the current panel: an entry missing from the stored
					// capacity colors is added, and an existing one is replaced (remove, then add)
					// only when its color differs, so an unchanged color causes no write.
					ubBoKapfarb dbKapfarbSetting = BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.FindKapacitaetsSetting(kapfarbSetting.KapfarbNummer, kapfarbSetting.IsForeColor);
					if(dbKapfarbSetting == null) {
						BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.AddKapaColor(kapfarbSetting);	
					} else {
						if (kapfarbSetting.Color != dbKapfarbSetting.Color) {
							BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.RemoveKapaColor(kapfarbSetting);
							BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.AddKapaColor(kapfarbSetting);							
						}
					}
			}

			foreach (ubBoKapfarb kapfarbSetting in this.ChangedKapaFarben.FindAll(
					xF =>
					xF.KapfarbNummer == leitstandFarbpanelItem.FarbPanelNr && xF.IsForeColor
					)) {
				// Same sync for the panel's foreground entries; changed entries with any other
				// KapfarbNummer are not written by either loop.
				ubBoKapfarb dbKapfarbSetting = BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.FindKapacitaetsSetting(kapfarbSetting.KapfarbNummer, kapfarbSetting.IsForeColor);
				if (dbKapfarbSetting == null) {
					BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.AddKapaColor(kapfarbSetting);
				} else {
					if (kapfarbSetting.Color != dbKapfarbSetting.Color) {
						BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.RemoveKapaColor(kapfarbSetting);
						BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.AddKapaColor(kapfarbSetting);
					}
				}
			}

			// Status Color
			foreach (ubBoArbeitsgang item in this.ChangedArbgaenge.FindAll(xF => SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).BackgroundColor == this.leitstandFarbpanelItem.OldBackColor )) {
				// Only changed tasks whose board object still shows the panel's old background
				// color get their new state priority stored.
				this.TaskManager.SaveNewZustandPrio(item, true);
			}

			// Second XML write in this save; SetSettings already wrote once, before the
			// Terminierung assignment and color sync above.
			BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.SetLeitstandSettings2XML();

			FilterMngr.SaveFiltergruppenSetting();
			FilterMngr.SaveFiltergruppenCollection();
			// Per-board filter and tab settings are stored only for a global table; otherwise only
			// the filter groups above are saved.
			if (xIsTableLeitstandGlobal) {
				this.SaveGlobalFilterAndTabSetting(xLeitstandGuid);
			}

            // Runs last so the board is rebuilt from the values just stored.
            RefreshLeitstandForm();
		}

        /// <summary>
        /// Re-reads LeitstandSetting and the resource-flow choice and pushes every view option back
        /// onto the board.
        /// </summary>
        private void RefreshLeitstandForm()
        {
            // Size is reset first, then each LeitstandSetting view option is applied in turn.
            this.ApsManager.LeitstandForm.SetToDefaultSize();
            this.ApsManager.LeitstandForm.ActivateToolTipForTaskBars(BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.LeitstandSetting.ShowToolTipsInTaskbars);
            this.ApsManager.LeitstandForm.ScrollWhenDraging = BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.LeitstandSetting.ScrollWhenDragging;

            this.ApsManager.LeitstandForm.SetComboViewIndependentZoom(BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.LeitstandSetting.CalendarViewIndependetFromZoom);
            // The resource-flow choice picks the flow mode. Values other than showNormal and
            // showStacked leave the flow mode unchanged.
            if (this.LeitstandOptionenPanel.ComboRessourceFlow.SelectedIndex == (int)ubEnumResourflowSetting.showNormal)
            {
                this.ApsManager.LeitstandForm.SetWithoutResourceFlow();

            }
            else if (this.LeitstandOptionenPanel.ComboRessourceFlow.SelectedIndex == (int)ubEnumResourflowSetting.showStacked)
            {
                this.ApsManager.LeitstandForm.SetWithResourceFlowCombinedaaa();
            }

            this.ApsManager.LeitstandForm.SetComboShowOnlyCapacityTasks(BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.LeitstandSetting.ShowOnlyCapacityTasks);
            this.ApsManager.LeitstandForm.SetComboShowTimeScaleWhenZoomIn(BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.LeitstandSetting.ShowTimeScaleWhenZoomIn);

            this.ApsManager.LeitstandForm.SetSmallerFontInCalender(BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.LeitstandSetting.ChangeFontSize);
        }

		private void SaveGlobalFilterAndTabSetting(string xLeitstandGuid) {
			LeitstandxGenSettingsBo gsettings;
			// Loads the stored settings for this board GUID into gsettings; the fields set below
			// overwrite parts of it before Save persists it under the same GUID.
			LeitstandGlobalSettingsManager.Instance.GetSettings(xLeitstandGuid, out gsettings);

			gsettings.SelectedFiltergroupIndex = this.ApsManager.LeitstandForm.CurrentFilterGroup;

			// Tabs
			if (this.ApsManager.LeitstandForm.LSAreaDgv.RessourceControlView == ResControlView.Tabs) {
				// Tab layout is captured only in Tabs view; in any other view the stored
				// ResAreaTabs stay as they were.
				List<LeitstandxGenSettingsBo.ResAreaTab> restabs = new List<LeitstandxGenSettingsBo.ResAreaTab>();
				foreach (TabPage tab in this.ApsManager.LeitstandForm.LSAreaDgv.ResAreaControlTabs.TabPages) {
					// Each tab page is looked up in ResourceAreaControlCollection for its area
					// GUID and header, together with its image index; entries follow TabPages
					// order, so three tabs yield three entries in display order.
					restabs.Add(new LeitstandxGenSettingsBo.ResAreaTab(this.ApsManager.LeitstandForm.LSAreaDgv.ResourceAreaControlCollection[tab].Guid,
					                                                    this.ApsManager.LeitstandForm.LSAreaDgv.ResourceAreaControlCollection[tab].Header, (int)tab.ImageIndex));
				}
				gsettings.ResAreaTabs = restabs;
			}

			// ----------
			// Ansichten
			// ----------

			// View
			gsettings.ComboView = this.ApsManager.LeitstandForm.ComboView.SelectedIndex;

			// ViewIndependendZoom
			gsettings.ComboViewIndependentZoom = this.ApsManager.LeitstandForm.ComboViewIndependentZoom.SelectedIndex;

			// ShowOnlyCapacityTasks
			gsettings.ComboShowOnlyCapacityTasks = this.ApsManager.LeitstandForm.ComboShowOnlyCapacityTasks.SelectedIndex;

			gsettings.ComboShowTimeScaleWhenZoomIn = this.ApsManager.LeitstandForm.ComboShowTimeScaleWhenZoomIn.SelectedIndex;

			//scroll when drag 
			gsettings.ScrollWhenDrag = this.ApsManager.LeitstandForm.ScrollWhenDraging;

			// ----------
			// Sortierungen
			// ----------

			// Res
			gsettings.SortResUsingColumn =
				(((UBBaumDataGridViewTextBoxColumn)this.ApsManager.LeitstandForm.LSAreaDgv.dgv.Columns[0]).SortType != BRIRITOR.DataGrid.SortMode.NotSortable) ?
				(int)((UBBaumDataGridViewTextBoxColumn)this.ApsManager.LeitstandForm.LSAreaDgv.dgv.Columns[0]).SortMode :
				(int)((UBBaumDataGridViewTextBoxColumn)this.ApsManager.LeitstandForm.LSAreaDgv.dgv.Columns[1]).SortMode;
			
			// The resource sort stored above comes from column 0, unless that column's SortType is
			// NotSortable, in which case column 1's SortMode is used.
			LeitstandGlobalSettingsManager.Instance.Save(xLeitstandGuid);
		}

        #region changing views

            /// <summary>
            /// default views filter res order ...
            /// </summary>
            private void SetToDefaultSettings()
            {
                //Set to default
                this.ApsManager.LeitstandForm.SetToDefaultSize();

                // Every view combo is reset to index 0 except the main view, whose current index
                // only decides whether the legends and detail pane are visible.
                this.ApsManager.LeitstandForm.SetComboViewIndependentZoom(0);
                // Index 0 shows both legends and the detail pane (Panel2); any other view index
                // hides all three.
                if (this.ApsManager.LeitstandForm.ComboView.SelectedIndex == 0)
                {
                    this.ApsManager.LeitstandForm.SchedGantt.Legend.Visible = true;
                    this.ApsManager.LeitstandForm.splitContainerGantt.Panel2Collapsed = false;
                    this.ApsManager.LeitstandForm.SchedGanttDetailed.Legend.Visible = true;

                }
                else 
                {

                    this.ApsManager.LeitstandForm.SchedGantt.Legend.Visible = false;
                    this.ApsManager.LeitstandForm.splitContainerGantt.Panel2Collapsed = true;
                    this.ApsManager.LeitstandForm.SchedGanttDetailed.Legend.Visible = false;
                }

                this.ApsManager.LeitstandForm.SetComboShowOnlyCapacityTasks(0);
                this.ApsManager.LeitstandForm.SetComboShowTimeScaleWhenZoomIn(0);
                this.ApsManager.LeitstandForm.SetSmallerFontInCalender(0);
                this.ApsManager.LeitstandForm.ActivateToolTipForTaskBars(false) ;

                this.ApsManager.LeitstandForm.ScrollWhenDraging = true;

                // Clears the flag that SetSettings raises when it recolors bars.
                this.CalendarWasChangeAutomatically = false;

                // The resource grid applies its settings after the board options have been reset.
                this.ApsManager.LeitstandForm.LSAreaDgv.SetSettings();
               
            }

        #endregion



		private void GetColors() {
            LeitstandxGenSettingsBo xGenSetting;
            // useHashFiltergroup is updated only when settings exist for LeitstandHash; it becomes
            // true when those settings are not the default ones.
            LeitstandGlobalSettingsManager.Instance.GetSettings(this.LeitstandHash, out xGenSetting);
			if (xGenSetting != null) {
				this.useHashFiltergroup = !xGenSetting.IsDefault;
			}


			LeitstandGlobalSettingsManager.Instance.GetColoringSettings(this.LeitstandHash);

			// Mirrors TerminierungSetting.ColorsAutomatic; SetSettings writes this checkbox back
			// into the setting.
			this.CheckBoxInheritColorWhenParentTaskIsFinished.Checked = this.TerminierungSetting.ColorsAutomatic;


			// The panel item is re-activated only when its old background color is set and differs
			// from its parent's background; a panel still showing its parent's color stays
			// inactive.
			if (this.leitstandFarbpanelItem != null && this.leitstandFarbpanelItem.OldBackColor != System.Drawing.Color.Empty && this.leitstandFarbpanelItem.OldBackColor != this.leitstandFarbpanelItem.Parent.BackColor)
				this.leitstandFarbpanelItem.activate(true,true);
		}

		private void SetSettings() {
			// All steps share one try block, so an exception stops the remaining steps; it is
			// logged through log4net and not rethrown.
			try {
			
            // Each option is pushed to the board only when its checkbox is enabled; a disabled
            // option leaves the board's current value in place.
            bool showRessourcenflussAuswählen = this.LeitstandOptionenPanel.CheckBoxRessourcenflussAuswaehlenEnabled ;
            bool showonlycapacityTasks = this.LeitstandOptionenPanel.CheckBoxShowonlycapacityTasksEnabled ;
            bool showTimescale = this.LeitstandOptionenPanel.CheckBoxShowTimescaleEnabled ;
            bool showTaskBarsWithSmallerFonts = this.LeitstandAnsichtenPanel.CheckBoxShowTaskBarsWithSmallerFontsEnabled ;
            bool showTaskBarsWithSmallerFontsLabelEnabled = this.LeitstandAnsichtenPanel.LabelOutsideTaskBarsEnabled ;
            bool showTaskBarsWithToolTip = LeitstandAnsichtenPanel.CheckBoxShowTaskBarsWithTooltipInfoEnabled ;
            bool scrollWhenDragging = this.LeitstandAnsichtenPanel.CheckboxScrollWhenDraggingEnabled ;

            if (showRessourcenflussAuswählen)
            {
                // Resource-flow index: showNormal removes the flow, showStacked stacks it, and any
                // other index changes nothing.
                if (this.LeitstandOptionenPanel.ComboRessourceFlow.SelectedIndex == (int)BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumResourflowSetting.showNormal)
                    this.ApsManager.LeitstandForm.SetWithoutResourceFlow();

                if (this.LeitstandOptionenPanel.ComboRessourceFlow.SelectedIndex == (int)BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumResourflowSetting.showStacked)
                    this.ApsManager.LeitstandForm.SetWithResourceFlowCombinedaaa();
            }

            if (showonlycapacityTasks)
                this.ApsManager.LeitstandForm.SetComboShowOnlyCapacityTasks(this.LeitstandOptionenPanel.CheckBoxShowOnlyCapacityTasksIndex);

            if (showTimescale )
                this.ApsManager.LeitstandForm.SetComboShowTimeScaleWhenZoomIn(this.LeitstandOptionenPanel.CheckBoxShowTimescaleIndex);

            if (showTaskBarsWithSmallerFonts)
                this.ApsManager.LeitstandForm.SetSmallerFontInCalender(this.LeitstandAnsichtenPanel.CheckBoxShowTaskBarsWithSmallerFontsIndex);

            if (showTaskBarsWithToolTip)
                this.ApsManager.LeitstandForm.ActivateToolTipForTaskBars(this.LeitstandAnsichtenPanel.CheckBoxShowTaskBarsWithTooltipInfoIndex);

            if (scrollWhenDragging)
                this.ApsManager.LeitstandForm.ScrollWhenDraging = this.LeitstandAnsichtenPanel.CheckboxScrollWhenDraggingChecked;

           
                // Collects the changed background colors of the current panel; the same list later
                // also receives the foreground ones.
                List<ubBoKapfarb> kapcolors = new List<ubBoKapfarb>();

				foreach (ubBoKapfarb item in this.ChangedKapaFarben.FindAll(
						xF => xF.KapfarbNummer == this.leitstandFarbpanelItem.FarbPanelNr && !xF.IsForeColor
						)) {

					kapcolors.Add(item);
					// Any matching entry marks the calendar as changed automatically.
					this.CalendarWasChangeAutomatically = true;
				}

				// copie Outer into DBI
				foreach(ubBoKapfarb item in kapcolors) {
					// Each color is applied together with its DefTyp as a pair of single-element
					// arrays.
					this.ApsManager.LeitstandForm.ColorBarsByCapacity(new Color[] { item.Color }, new int[] { item.DefTyp });
				}

				foreach (ubBoKapfarb item in this.ChangedKapaFarben.FindAll(
						xF => xF.KapfarbNummer == this.leitstandFarbpanelItem.FarbPanelNr && xF.IsForeColor
						)) {

					// The list is not cleared, so the next loop applies the background entries
					// again before the foreground ones; one background and one foreground entry
					// give three ColorBarsByCapacity calls in total.
					kapcolors.Add(item);
					this.CalendarWasChangeAutomatically = true;
				}
                // copie Inner into DBI
                foreach (ubBoKapfarb item in kapcolors)
                {
                    this.ApsManager.LeitstandForm.ColorBarsByCapacity(new Color[] { item.Color }, new int[] { item.DefTyp });
                }
				// Set even when no capacity color changed.
				this.CalendarWasChangeAutomatically = true;


				//colors in settings
				SettingsHelper.TerminierungSetting.ColorsAutomatic = this.CheckBoxInheritColorWhenParentTaskIsFinished.Checked;



				// For each changed task still showing the panel's old background, every task in
				// _Arbgaenge whose state color (GetZustandsFarbe with false) equals that task's
				// state color is flagged with SetFollowingTaskColor.
				foreach (ubBoArbeitsgang xF in this.ChangedArbgaenge.FindAll(xF => SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).BackgroundColor == this.leitstandFarbpanelItem.OldBackColor)) {
					ubEnumArbgangZustand zustand = xF.Zustand;
					foreach (ubBoArbeitsgang item2 in this._Arbgaenge.FindAll(xF1 => ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xF1.Zustand, false) == ZustandsUndAktionsFarbenManager.GetZustandsFarbe(zustand, false))) {
						item2.SetFollowingTaskColor = true;
					}
				}

				//save settings to xml file
				BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.SetLeitstandSettings2XML();
			} catch (Exception ex) {
				// On each failure, logging is configured from Log4net.config in the application's
				// settings folder before the error is written.
				log4net.Config.XmlConfigurator.Configure(new System.IO.FileInfo(System.IO.Path.Combine(System.IO.Path.Combine(FileAndFolderNames.DirApplication, BRIRITOR.Majesty.Leitstand.ResourcesLayer.TextRessource.Settings), "Log4net.config")));
				// The logger is named after the type reflected by the current stack frame's
				// method.
				log4net.ILog log = log4net.LogManager.GetLogger(new System.Diagnostics.StackTrace().GetFrame(0).GetMethod().ReflectedType);
				log.Error(ex);
			}
		}
	}

}
