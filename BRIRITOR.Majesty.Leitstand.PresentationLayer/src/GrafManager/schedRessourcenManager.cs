/*
 * Builds and maintains the resource Gantt views: a main schedule and an optional separate "own"
 * schedule, both kept in static fields and shared by every handler here. InitialScheduleRessource
 * and InitialOwnSchedule create the controls and, unless a setting restricts them to affected
 * resources, fill them through LoadBalken or LoadBalkenOwn. LoadBalken can also be called with a
 * clicked operation to show only that operation's resources. Scroll, zoom, header and list-width
 * changes go to the main schedule and, for some of them, to the own schedule when it exists. The
 * remaining handlers show a rich-text tooltip over a bar, react to bar clicks and moves, and edit
 * header font settings.
 */
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Utilities;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Input;
using Cursor = System.Windows.Forms.Cursor;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
	//#############################################################################
	public static class schedRessourcenManager
	{
		//=========================================================================
		public static Panel HauptPanel;
			
		/// <summary>
		/// Its Panel1 and Panel2 are collapsed in turn by SetVisible.
		/// </summary>
		public static SplitContainer HauptSplitContainer;

		/// <summary>
		/// The separate resource schedule. It may be null, and every member checks it before use
		/// except LoadBalken's capacity call, which targets the main schedule.
		/// </summary>
		public static GanttControl ManageScheduleOwnRessourcen;

		/// <summary>
		/// The main resource schedule. Most members use it without a null check, so it must be
		/// assigned before they run; SetListWidth is the only one that tolerates null.
		/// </summary>
		public static GanttControl ManageScheduleRessourcen;

		/// <summary>
		/// Container that RefreshSchedule3 adds the rebuilt main schedule to. Its size also sets
		/// the size of the main schedule in InitialScheduleRessource.
		/// </summary>
		public static SplitterPanel Panel;

		/// <summary>
		/// When true, scroll position and TimeDistance changes on the main schedule are copied to
		/// the own schedule as well.
		/// </summary>
		public static bool SyncOwnRessourcen;
		
		/// <summary>
		/// Holds the tooltip text currently shown. A new hover text that differs from it causes the
		/// tooltip box to be rebuilt.
		/// </summary>
		private static string _RettTooltipText;

		/// <summary>
		/// This field and _SelectedListKostst hold the last clicked list row.
		/// SchedRessourcenListClick keeps at most one of them non-null.
		/// </summary>
		private static ubDbiKostgru _SelectedListKostgru;

		private static ubDbiKostst _SelectedListKostst;
		
		/// <summary>
		/// The single tooltip box shared by the hover, mouse-leave and click handlers. It is null
		/// while no tooltip is shown.
		/// </summary>
		private static lanveNiaRichTextBox _TipstrickTextBox;
		//=========================================================================
		public static void DoScrollToDateTime(DateTime xTargetDateTime)
		{
			// Forwards with xOnlyInOwnDurchlauf false.
			DoScrollToDateTime(xTargetDateTime, false);
		}

		public static void DoScrollToDateTime(DateTime xTargetDateTime, bool xOnlyInOwnDurchlauf)
		{
			// The main schedule always scrolls. The own schedule follows only when it exists and
			// SyncOwnRessourcen is set.
			ManageScheduleRessourcen.ScrollToDateTime(xTargetDateTime, 1);

			if (ManageScheduleOwnRessourcen != null && SyncOwnRessourcen)
			{
				ManageScheduleOwnRessourcen.ScrollToDateTime(xTargetDateTime, 1);
			}
		}

		/// <summary>
		/// Creates the own schedule control sized to xPanel and returns it. Adding it to a
		/// container is left to the caller. The true flag passed to GetScheduleRessourcen is the
		/// only difference from InitialScheduleRessource.
		/// </summary>
		public static ubDbiScheduleRessourcen InitialOwnSchedule(Panel xPanel)
		{
			ubDbiScheduleRessourcen newSchedule = new ubDbiScheduleRessourcen();
			ubDbiScheduleRessourcen scheduleRessourcen = newSchedule.GetScheduleRessourcen(xPanel.Width, xPanel.Height, true);
			// SetHeader writes to the static schedule fields, not to the control just created, so
			// those fields must already be assigned for this call.
			SetHeader("Ressourcen");
			// When the own graphic shows only affected resources, it stays empty here. LoadBalken
			// fills it later, once an operation is clicked.
			if (!SettingsHelper.ExtSetting.RessourcenEinzelGrafikNurBetroffeneRessourcenAnzeigen)
			{
				LoadBalkenOwn();
			}

			return scheduleRessourcen;
		}

		/// <summary>
		/// Counterpart of InitialOwnSchedule for the main schedule. It is sized to the static Panel
		/// rather than a parameter, and RefreshSchedule3 calls it to rebuild.
		/// </summary>
		public static ubDbiScheduleRessourcen InitialScheduleRessource()
		{
			ubDbiScheduleRessourcen newSchedule = new ubDbiScheduleRessourcen();
			ubDbiScheduleRessourcen scheduleRessourcen = newSchedule.GetScheduleRessourcen(Panel.Width, Panel.Height, false);
			SetHeader("Ressourcen");
			// In affected-only mode the main schedule starts empty. Rows appear only when
			// LoadBalken is called with a clicked operation.
			if (!SettingsHelper.ExtSetting.RessourcenGrafikNurBetroffeneRessourcenAnzeigen)
			{
				LoadBalken(null);
			}
			return scheduleRessourcen;
		}

		public static void LineItemHeightChanged(object xSender, EventArgs xE)
		{
			// Passes the current list selection (one of the two may be null) and the main schedule
			// to the shared height handler.
			SchedMainManager.ScheduleListItemHeightChanged(_SelectedListKostgru, _SelectedListKostst, ManageScheduleRessourcen);
		}
		
		/// <summary>
		/// Rebuilds the rows and bars of the main schedule. In affected-only mode it also fills the
		/// own schedule. With a null argument in affected-only mode it just clears the schedules
		/// and leaves them empty. The operation that was clicked is marked in the configured
		/// highlight color.
		/// </summary>
		public static void LoadBalken(ubBoArbeitsgang xArbgangClicked)
		{
			// Links, bars and rows are cleared first, so repeated calls replace the content rather
			// than add to it.
			ManageScheduleRessourcen.Links.Clear();
			ManageScheduleRessourcen.ClearTimebarItems();
			ManageScheduleRessourcen.RessourceItems.Clear();
			// The own schedule is cleared only when it mirrors this method's rows. Its
			// RessourceItems are not cleared here.
			if (ManageScheduleOwnRessourcen != null && SettingsHelper.ExtSetting.RessourcenEinzelGrafikNurBetroffeneRessourcenAnzeigen)
			{
				ManageScheduleOwnRessourcen.ClearTimebarItems();
			}
			List<ubBoKostst> list = new List<ubBoKostst>();
			// In this mode the rows come from the clicked operation's resources. A group found by
			// a resource adds its group row and all its members once, even when several resources
			// belong to it; a single resource is added only if no row with its ID exists yet.
			if (SettingsHelper.ExtSetting.RessourcenGrafikNurBetroffeneRessourcenAnzeigen)
			{
				if (xArbgangClicked != null)
				{
					foreach (ubBoRessource ressourcenItem in xArbgangClicked.RessourcenListe)
					{
						if (ressourcenItem.RessourcenItem.KostgruItem != null)
						{
							// A group is represented by the row whose KoststID equals the group's
							// KostgruID as a string. For example, group 7 is found as the row with
							// KoststID "7".
							ubBoKostst refKoststKostgru = DataStoreManager.KostenstellenList.FirstOrDefault((ubBoKostst xF) => xF.KoststID == ressourcenItem.RessourcenItem.KostgruItem.KostgruID.ToString());
							if (refKoststKostgru != null && !list.Contains(refKoststKostgru))
							{
								list.Add(refKoststKostgru);
								// Members are every row of the same group except the group row
								// itself, which was added just above.
								foreach (ubBoKostst item in DataStoreManager.KostenstellenList.FindAll((ubBoKostst xF) => xF.KostgruItem.KostgruID == refKoststKostgru.KostgruItem.KostgruID))
								{
									if (item.KoststID != item.KostgruItem.KostgruID.ToString())
									{
										list.Add(item);
									}
								}
							}
						}
						else if (list.Find((ubBoKostst xF) => xF.KoststID == ressourcenItem.RessourcenItem.KoststID) == null)
						{
							list.Add(ressourcenItem.RessourcenItem);
						}
					}
				}
			}
			else
			{
				// Full mode. Each group flagged as Ressource contributes its group row and then
				// its members. Groups without a matching group row are skipped entirely, members
				// included.
				foreach (ubBoKostgru ressourceGruppe in DataStoreManager.KostengruppenList.FindAll((ubBoKostgru xF) => xF.Ressource))
				{
					ubBoKostst refKoststKostgru = DataStoreManager.KostenstellenList.FirstOrDefault((ubBoKostst xF) => xF.KoststID == ressourceGruppe.KostgruID.ToString());
					if (refKoststKostgru != null)
					{
						list.Add(refKoststKostgru);
						foreach (ubBoKostst item in DataStoreManager.KostenstellenList.FindAll((ubBoKostst xF) => xF.KostgruItem.KostgruID == refKoststKostgru.KostgruItem.KostgruID))
						{
							if (item.KoststID != item.KostgruItem.KostgruID.ToString())
							{
								list.Add(item);
							}
						}
					}
				}
			}


			foreach (ubBoKostst kostst in list)
			{
				ubDbiKostst kostst2Schedule = null;
				// Each hidden list is checked for null before it is read.
				if ((SettingsHelper.ExtSetting.HiddenKostgru == null || SettingsHelper.ExtSetting.HiddenKostgru.IndexOf(kostst.KostgruItem.KostgruID) <= -1) && (SettingsHelper.ExtSetting.HiddenKostst == null || SettingsHelper.ExtSetting.HiddenKostst.IndexOf(kostst.KoststID) <= -1))
				{
					// Rows whose group or own ID is in a hidden list are dropped here. They get no
					// row, no bars and no capacity.
					kostst2Schedule = new ubDbiKostst();
					kostst2Schedule.ID = kostst.ID;
					if (kostst.KoststID == kostst.KostgruItem.KostgruID.ToString())
					{
						// Group rows take their text from the group through the group template.
						// Member rows use the row template and suppress the group color.
						kostst2Schedule.Text = ToolTipHelper.GetLogicalExpression(kostst.KostgruItem, SettingsHelper.ExtSetting.KostgruTextRessourcen);
					}
					else
					{
						kostst2Schedule.HideRessourceGroupColor = true;
						kostst2Schedule.Text = ToolTipHelper.GetLogicalExpression(kostst, SettingsHelper.ExtSetting.KoststTextRessourcen);
					}
					kostst2Schedule.ItemKostst = kostst;
					// Default height 40. A stored entry with ItemHeight 0 adds its Height to the
					// default: a stored Height of 12 gives 52. Any other ItemHeight value uses
					// Height as the absolute row height.
					kostst2Schedule.Height = 40;
					ubBoItemHeight itemHeight = SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault((ubBoItemHeight xF) => xF.ID == kostst2Schedule.ItemKostst.KoststID.ToString());
					if (itemHeight != null)
					{
						if (itemHeight.ItemHeight == 0)
						{
							kostst2Schedule.Height = 40 + itemHeight.Height;
						}
						else
						{
							kostst2Schedule.Height = itemHeight.Height;
						}
					}
					ManageScheduleRessourcen.RessourceItems.Add(kostst2Schedule);
					// The same row object is added to both schedules, so bars added to it
					// afterwards appear in both.
					if (ManageScheduleOwnRessourcen != null && SettingsHelper.ExtSetting.RessourcenEinzelGrafikNurBetroffeneRessourcenAnzeigen)
					{
						ManageScheduleOwnRessourcen.RessourceItems.Add(kostst2Schedule);
					}
					// With RessourcenKeineBalkenAnzeigen set, rows still get capacity data but no
					// bars.
					if (!SettingsHelper.ExtSetting.RessourcenKeineBalkenAnzeigen)
					{
						int colorCounter = 0;
						// Only resources of this row whose operation is already on the main
						// graphic are drawn. Operations in state FertigenBeendet are skipped.
						foreach (var ressource in DataStoreManager.RessourcenList.FindAll((ubBoRessource xF) => xF.RessourcenItem.KoststID == kostst.KoststID && xF.ArbeitsgangItem != null && xF.ArbeitsgangItem.DbiRefArbgangAddedToGraphic))
						{
							if (ressource.ArbeitsgangItem.Zustand == ubEnumArbgangZustand.FertigenBeendet)
							{
								continue;
							}
							// The operation's graphic object is cloned so that changes made here,
							// such as selection, colors, times and Tag, affect only the resource
							// bar and not the main Gantt bar.
							if (SchedGanttManager.GetDbiObject(ressource.ArbeitsgangItem.dbiRefArbgang).ubClone() is ubDbiArbgang dbiArbgang)
							{
								dbiArbgang.IsSelected = false;
								// The clicked operation is matched by Betaufnr and Arbposnr, not
								// by object identity.
								if (xArbgangClicked != null && ressource.ArbeitsgangItem.BetaufItem.Betaufnr == xArbgangClicked.BetaufItem.Betaufnr && ressource.ArbeitsgangItem.Arbposnr == xArbgangClicked.Arbposnr)
								{
									dbiArbgang.BorderColor = Color.FromArgb(SettingsHelper.ExtSetting.ZugAGMarkierungColor.Alpha, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Red, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Green, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Blue);
									dbiArbgang.ForegroundColor = Color.FromArgb(SettingsHelper.ExtSetting.ZugAGMarkierungColor.Alpha, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Red, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Green, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Blue);
								}
								// A Zeitzuordnung of 0 keeps the clone's own start and end.
								// Ruesten or Produzieren narrows the bar to the matching phase of
								// TerminierungsDetailLive.
								if (ressource.Zeitzuordnung != 0)
								{
									if (ressource.Zeitzuordnung == ubEnumRessourcenZeitzuordnung.Ruesten)
									{
										var terminierungsDetailLive = ressource.ArbeitsgangItem.TerminierungsDetailLive;
										dbiArbgang.Start = terminierungsDetailLive.RuestenStart;
										dbiArbgang.End = terminierungsDetailLive.RuestenEnde;
									}
									if (ressource.Zeitzuordnung == ubEnumRessourcenZeitzuordnung.Produzieren)
									{
										var terminierungsDetailLive = ressource.ArbeitsgangItem.TerminierungsDetailLive;
										dbiArbgang.Start = terminierungsDetailLive.FertigenStart;
										dbiArbgang.End = terminierungsDetailLive.FertigenEnde;
									}
								}
								// Tag carries the resource so that
								// DbiScheduleRessourcenAfterTimeBarMoved can reassign it after a
								// drag.
								dbiArbgang.Tag = ressource;
								kostst2Schedule.AddTimebarItem(dbiArbgang);
								colorCounter++;
								if (colorCounter == 6)
								{
									colorCounter = 0;
								}
							}
						}
					}
					SchedMainManager.LoadKapazitaeten2Graphic(ManageScheduleRessourcen, kostst2Schedule, null, kostst2Schedule.ItemKostst, default(DateTime), default(DateTime), false);
				}
			}
			foreach (var ressourceItem in ManageScheduleRessourcen.RessourceItems)
			{
				// Group rows, identified by KoststID equal to the group ID, get the configured
				// KostgruColor as background. Member rows keep their default.
				if (!(ressourceItem.GetType() != typeof(ubDbiKostst)) && !((ressourceItem as ubDbiKostst).ItemKostst.KoststID != (ressourceItem as ubDbiKostst).ItemKostst.KostgruItem.KostgruID.ToString()))
				{
					(ressourceItem as ubDbiKostst).BackgroundColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor);
				}
			}
		}
		
		/// <summary>
		/// Fills the own schedule with every resource group and its members, without affected-only
		/// filtering and without marking a clicked operation. It returns at once when there is no
		/// own schedule. Unlike LoadBalken, it does not clear the own schedule first.
		/// </summary>
		public static void LoadBalkenOwn()
		{
			if (ManageScheduleOwnRessourcen == null)
			{
				return;
			}
			List<ubBoKostst> list = new List<ubBoKostst>();
			// Same group and member collection as the full mode of LoadBalken.
			foreach (ubBoKostgru ressourceGruppe in DataStoreManager.KostengruppenList.FindAll((ubBoKostgru xF) => xF.Ressource))
			{
				ubBoKostst refKoststKostgru = DataStoreManager.KostenstellenList.FirstOrDefault((ubBoKostst xF) => xF.KoststID == ressourceGruppe.KostgruID.ToString());
				if (refKoststKostgru != null)
				{
					list.Add(refKoststKostgru);
					foreach (ubBoKostst item in DataStoreManager.KostenstellenList.FindAll((ubBoKostst xF) => xF.KostgruItem.KostgruID == refKoststKostgru.KostgruItem.KostgruID))
					{
						if (item.KoststID != item.KostgruItem.KostgruID.ToString())
						{
							list.Add(item);
						}
					}
				}
			}
			foreach (ubBoKostst kostst in list)
			{
				ubDbiKostst kostst2Schedule = null;
				if ((SettingsHelper.ExtSetting.HiddenKostgru == null || SettingsHelper.ExtSetting.HiddenKostgru.IndexOf(kostst.KostgruItem.KostgruID) <= -1) && (SettingsHelper.ExtSetting.HiddenKostst == null || SettingsHelper.ExtSetting.HiddenKostst.IndexOf(kostst.KoststID) <= -1))
				{
					kostst2Schedule = new ubDbiKostst();
					if (kostst.KoststID == kostst.KostgruItem.KostgruID.ToString())
					{
						kostst2Schedule.Text = ToolTipHelper.GetLogicalExpression(kostst.KostgruItem, SettingsHelper.ExtSetting.KostgruTextRessourcen);
					}
					else
					{
						kostst2Schedule.Text = ToolTipHelper.GetLogicalExpression(kostst, SettingsHelper.ExtSetting.KoststTextRessourcen);
					}
					kostst2Schedule.ItemKostst = kostst;
					// The default height here is 15. A stored entry replaces it regardless of its
					// ItemHeight flag.
					kostst2Schedule.Height = 15;
					ubBoItemHeight itemHeight = SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault((ubBoItemHeight xF) => xF.ID == kostst2Schedule.ItemKostst.KoststID.ToString());
					if (itemHeight != null)
					{
						kostst2Schedule.Height = itemHeight.Height;
					}
					// The height is capped at the main schedule's height minus 120. For example, a
					// main schedule 500 high caps rows at 380.
					if (kostst2Schedule.Height > ManageScheduleRessourcen.Height - 60 - 60)
					{
						kostst2Schedule.Height = ManageScheduleRessourcen.Height - 60 - 60;
					}
					// Unlike LoadBalken, a new row object is created for the own schedule, so its
					// bars are independent of the main schedule's rows.
					ManageScheduleOwnRessourcen.RessourceItems.Add(kostst2Schedule);
					if (!SettingsHelper.ExtSetting.RessourcenKeineBalkenAnzeigen)
					{
						int colorCounter = 0;
						foreach (var ressource in DataStoreManager.RessourcenList.FindAll((ubBoRessource xF) => xF.RessourcenItem.KoststID == kostst.KoststID && xF.ArbeitsgangItem != null && xF.ArbeitsgangItem.DbiRefArbgangAddedToGraphic))
						{
							if (ressource.ArbeitsgangItem.Zustand == ubEnumArbgangZustand.FertigenBeendet)
							{
								continue;
							}
							if (SchedGanttManager.GetDbiObject(ressource.ArbeitsgangItem.dbiRefArbgang).ubClone() is ubDbiArbgang dbiArbgang)
							{
								dbiArbgang.IsSelected = false;
								if (ressource.Zeitzuordnung != 0)
								{
									if (ressource.Zeitzuordnung == ubEnumRessourcenZeitzuordnung.Ruesten)
									{
										var terminierungsDetailLive = ressource.ArbeitsgangItem.TerminierungsDetailLive;
										dbiArbgang.Start = terminierungsDetailLive.RuestenStart;
										dbiArbgang.End = terminierungsDetailLive.RuestenEnde;
									}
									if (ressource.Zeitzuordnung == ubEnumRessourcenZeitzuordnung.Produzieren)
									{
										var terminierungsDetailLive = ressource.ArbeitsgangItem.TerminierungsDetailLive;
										dbiArbgang.Start = terminierungsDetailLive.FertigenStart;
										dbiArbgang.End = terminierungsDetailLive.FertigenEnde;
									}
								}
								dbiArbgang.Tag = ressource;
								kostst2Schedule.AddTimebarItem(dbiArbgang);
								colorCounter++;
								if (colorCounter == 6)
								{
									colorCounter = 0;
								}
							}
						}
					}
					// Capacity is loaded with the main schedule passed as the target control,
					// while the row belongs to the own schedule.
					SchedMainManager.LoadKapazitaeten2Graphic(ManageScheduleRessourcen, kostst2Schedule, null, kostst2Schedule.ItemKostst, default(DateTime), default(DateTime), false);
				}
			}
			// Colors group rows of the own schedule the same way LoadBalken does for the main
			// schedule.
			foreach (RessourceItem ressourcenItem in ManageScheduleOwnRessourcen.RessourceItems)
			{
				if (ressourcenItem is ubDbiKostst dbiKostst && dbiKostst.ItemKostst.KoststID == dbiKostst.ItemKostst.KostgruItem.KostgruID.ToString())
				{
					dbiKostst.BackgroundColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor);
				}
			}
		}
		/// <summary>
		/// Disposes the main schedule and, if present, the own schedule. It then builds a new main
		/// schedule through InitialScheduleRessource and adds it to Panel. Only the main schedule
		/// is rebuilt here.
		/// </summary>
		public static void RefreshSchedule3()
		{
			ManageScheduleRessourcen.RessourceItems.Clear();
			ManageScheduleRessourcen.Dispose();
			if (ManageScheduleOwnRessourcen != null)
			{
				ManageScheduleOwnRessourcen.RessourceItems.Clear();
				ManageScheduleOwnRessourcen.Dispose();
			}
			ubDbiScheduleRessourcen scheduleRessource = InitialScheduleRessource();
			Panel.Controls.Add(scheduleRessource);
		}
		
		/// <summary>
		/// Records the clicked list row. A group row clears the member selection and a member row
		/// clears the group selection. Other event args or item types leave both unchanged.
		/// </summary>
		public static void SchedRessourcenListClick(object xSender, EventArgs xE)
		{
			if (!(xE is RessourceItemClickedEventArgs ressourceItemClickedEventArgs))
			{
				return;
			}
			if (ressourceItemClickedEventArgs.RessourceItem is ubDbiKostgru kostgru)
			{
				_SelectedListKostgru = kostgru;
				_SelectedListKostst = null;
			}
			if (!(ressourceItemClickedEventArgs.RessourceItem is ubDbiKostst kostst))
			{
				return;
			}
			_SelectedListKostst = kostst;
			_SelectedListKostgru = null;
		}

		/// <summary>
		/// Applies a horizontal scroll value to the main schedule. Only scrollbar index 0 is
		/// handled; any other index returns without change.
		/// </summary>
		public static void ScrollHandling(int xSchedScrollValue, int xScrollbar)
		{
			if (xScrollbar != 0)
			{
				return;
			}
			ManageScheduleRessourcen.HorizontalScrollValue = xSchedScrollValue;
			ManageScheduleRessourcen.Refresh();
			if (ManageScheduleOwnRessourcen != null && SyncOwnRessourcen)
			{
				ManageScheduleOwnRessourcen.HorizontalScrollValue = xSchedScrollValue;
				ManageScheduleRessourcen.Refresh();
			}
		}

		//=========================================================================

		public static void SetHeader(string xText)
		{
			// The main schedule must be set here. The own schedule is updated only when present,
			// independent of SyncOwnRessourcen.
			ManageScheduleRessourcen.SetHeaderText(xText);
			if (ManageScheduleOwnRessourcen != null)
			{
				ManageScheduleOwnRessourcen.SetHeaderText(xText);
			}
		}

		/// <summary>
		/// The only setter here that tolerates a missing main schedule. In that case it does
		/// nothing.
		/// </summary>
		public static void SetListWidth(int xWidth)
		{
			if (ManageScheduleRessourcen == null)
			{
				return;
			}
			ManageScheduleRessourcen.RessourceListWidth = xWidth;
			if (ManageScheduleOwnRessourcen != null)
			{
				ManageScheduleOwnRessourcen.RessourceListWidth = xWidth;
			}

		}

		public static void SetTimeDistance(int xDistanceValue)
		{
			// A change that would bring TimeDistance to zero or below is ignored. For example, 5
			// with -5 gives 0, so the method returns.
			if (ManageScheduleRessourcen.TimeDistance + xDistanceValue <= 0)
			{
				return;
			}
			ManageScheduleRessourcen.TimeDistance += xDistanceValue;
			// After zooming, the horizontal position is taken from the main Gantt schedule, not
			// kept from the resource schedule.
			ManageScheduleRessourcen.HorizontalScrollValue = SchedGanttManager.ManageScheduleGantt.HorizontalScrollValue;
			ManageScheduleRessourcen.Refresh();
			if (ManageScheduleOwnRessourcen != null && SyncOwnRessourcen)
			{
				// The own schedule gets the resulting TimeDistance rather than the delta, so it
				// ends up equal to the main one.
				ManageScheduleOwnRessourcen.TimeDistance = ManageScheduleRessourcen.TimeDistance;
			}
		}

		public static void SetVisible(bool xVisible)
		{
			// True collapses Panel1 and shows Panel2. False does the reverse.
			HauptSplitContainer.Panel1Collapsed = xVisible;
			HauptSplitContainer.Panel2Collapsed = !xVisible;
			// Inside Panel2, the resource schedule controls are shown and the Durchlauf, Gebirge
			// and Struktur schedule controls are hidden.
			foreach (Control item in HauptSplitContainer.Panel2.Controls)
			{
				if (item is ubDbiScheduleDurchlauf)
				{
					item.Visible = false;
				}

				if (item is ubDbiScheduleGebirge)
				{
					item.Visible = false;
				}

				if (item is ubDbiScheduleStruktur)
				{
					item.Visible = false;
				}

				if (item is ubDbiScheduleRessourcen)
				{
					item.Visible = true;
				}
			}
		}

		/// <summary>
		/// After a bar is dragged to another row, this reassigns the bar's resource to the target
		/// row's item and marks it Verschoben. Then it asks the conflict evaluation to refresh.
		/// </summary>
		internal static void DbiScheduleRessourcenAfterTimeBarMoved(object xSender, EventArgs xE)
		{
			if (!(xE is AfterTimebarItemMovedEventArgs afterTimebarItemMovedEventArgs))
			{
				return;
			}
			if (!(afterTimebarItemMovedEventArgs.TimebarItem is ubDbiArbgang))
			{
				return;
			}
			// Bars whose operation can no longer be found by ID are ignored.
			if (GetTimeBarItemManager.GetTimeBarItem(((ubDbiArbgang)afterTimebarItemMovedEventArgs.TimebarItem).ID) == null)
			{
				return;
			}
			if (!(afterTimebarItemMovedEventArgs.TimebarItem.Tag is ubBoRessource ressource))
			{
				return;
			}
			// The reassignment happens only when both source and target rows are member or group
			// rows of type ubDbiKostst. The refresh below still runs when they are not.
			if (afterTimebarItemMovedEventArgs.xRessourceItemTo is ubDbiKostst koststTo && afterTimebarItemMovedEventArgs.RessourcetemFrom is ubDbiKostst koststFrom)
			{
				ressource.RessourcenItem = koststTo.ItemKostst;
				ressource.Status = ubEnumRessourcenStatus.Verschoben;
			}
			if (SchedMainManager.RefKonfliktauswertung == null)
			{
				return;
			}
			// The refresh is called by name through reflection. If the object has no public
			// doRefreshAll, the null-conditional call skips it.
			MethodInfo method = SchedMainManager.RefKonfliktauswertung.GetType().GetMethod("doRefreshAll");
			method?.Invoke(SchedMainManager.RefKonfliktauswertung, null);
		}
		
		/// <summary>
		/// Shows the hover tooltip for an operation bar. It keeps one text box alive while the text
		/// stays the same and places it next to the cursor inside the matching panel. Any exception
		/// in this handler is swallowed.
		/// </summary>
		public static void DbiSchedule3BeforeToolTips(object xSender, EventArgs xE)
		{
			if (!(xE is TimebarMouseOverEventArgs timebarMouseOverEventArgs))
			{
				return;
			}
			try
			{
				if (!(timebarMouseOverEventArgs.TimebarItem is ubDbiArbgang dbiArbgang))
				{
					return;
				}
				ubBoArbeitsgang timeBarItem = GetTimeBarItemManager.GetTimeBarItem(dbiArbgang.ID);
				if (timeBarItem == null)
				{
					return;
				}
				// The template comes from the global tooltip settings when GlobaleTooltipsAktiv is
				// set, and from the local ones otherwise.
				string text = ToolTipHelper.GetLogicalExpression(timeBarItem, SettingsHelper.ExtSetting.GlobaleTooltipsAktiv ? SettingsHelper.GlobalTooltipsSetting.ToolTip : SettingsHelper.ExtSetting.ToolTip);
				if (Keyboard.IsKeyDown(Key.D1))
				{
					text = ToolTipHelper.GetLogicalExpression(timeBarItem, SettingsHelper.ExtSetting.GlobaleTooltipsAktiv ? SettingsHelper.GlobalTooltipsSetting.ToolTipAlternative : SettingsHelper.ExtSetting.ToolTipAlternative);
				}
				// Holding key 1 picks the first alternative and key 2 the second. When both are
				// held, key 2 wins because it is checked last.
				if (Keyboard.IsKeyDown(Key.D2))
				{
					text = ToolTipHelper.GetLogicalExpression(timeBarItem, SettingsHelper.ExtSetting.GlobaleTooltipsAktiv ? SettingsHelper.GlobalTooltipsSetting.ToolTipAlternative2 : SettingsHelper.ExtSetting.ToolTipAlternative2);
				}
				// An empty saved text means no tooltip is active, so the current text is taken as
				// the reference.
				if (string.IsNullOrEmpty(_RettTooltipText))
				{
					_RettTooltipText = text;
				}
				// A changed text disposes the old box so that a new one is built below with the
				// new content.
				if (_TipstrickTextBox != null && _RettTooltipText != null && text != _RettTooltipText)
				{
					_TipstrickTextBox.Dispose();
					_TipstrickTextBox = null;
					_RettTooltipText = text;
				}
				Panel panel = HauptPanel;
				// For a schedule shown in its own form, the tooltip goes into the last Panel among
				// that form's direct controls. If no such form or panel exists, it falls back to
				// HauptPanel.
				if (xSender is ubDbiScheduleRessourcen schedule && schedule.OwnForm)
				{
					foreach (Form openForm in Application.OpenForms)
					{
						if (!(openForm.Name != "lanveNiaRessourcenHolderForm"))
						{
							foreach (Control control in openForm.Controls)
							{
								if (!(control.GetType() != typeof(Panel)))
								{
									panel = control as Panel;
								}
							}
						}
					}
				}
				else
				{
					panel = HauptPanel;
				}
				// The box is built only when none exists, so moving within the same bar only
				// repositions it.
				if (_TipstrickTextBox == null)
				{
					try
					{
						// The background depends on the order's Status_LG flag, with light yellow
						// as the default.
						_TipstrickTextBox = new lanveNiaRichTextBox
						{
							BackColor = timeBarItem.BetaufItem.Status_LG ? FarbenManager.GetFarbe((int)ubEnumFarben.TooltipFarbeLGVerlaesslich) : Color.LightYellow,
							BorderStyle = BorderStyle.None
						};
						// The box is filled and sized after being added to the panel. Failures
						// while building it are swallowed by the inner catch.
						panel?.Controls.Add(_TipstrickTextBox);
						_TipstrickTextBox.Rtf = text;
						_TipstrickTextBox.ArrangeSize();
						if (_TipstrickTextBox != null)
						{
							_TipstrickTextBox.ReadOnly = true;
						}
						// An empty text leaves the box created but not shown.
						if (text != string.Empty && _TipstrickTextBox != null)
						{
							_TipstrickTextBox.Show();
							_TipstrickTextBox.BringToFront();
						}
					}
					catch (Exception)
					{
					}
				}
				// The position is the cursor in panel coordinates, offset 10 to the right and 2
				// down.
				Point point = new Point
				{
					X = panel.PointToClient(Cursor.Position).X + 10,
					Y = panel.PointToClient(Cursor.Position).Y + 2
				};
				// If the box would cross the right edge, it moves to the left of the cursor
				// instead.
				if (_TipstrickTextBox != null && point.X + _TipstrickTextBox.Width > panel.Width)
				{
					point.X = point.X - 10 - _TipstrickTextBox.Width;
				}
				// Moves up in steps of 10 until the bottom fits, with at most 1001 steps. For
				// example, Y 300, box height 150 and panel height 400 stop after 5 steps at Y 250.
				if (_TipstrickTextBox != null && point.Y + _TipstrickTextBox.Height > panel.Height)
				{
					int counter = 0;
					do
					{
						point.Y -= 10;
						counter++;
					}
					while (point.Y + _TipstrickTextBox.Height > panel.Height && counter <= 1000);
				}
				if (_TipstrickTextBox != null)
				{
					_TipstrickTextBox.Location = point;
				}
				// Owned forms that derive directly from lanveNiaMetroForm and overlap the tooltip
				// on screen are hidden and flagged, except the three holder forms named here. The
				// mouse-leave and click handlers show them again.
				if (SettingsHelper.ExtSetting.HideFormsOnTooltip)
				{
					foreach (Form ownedForm in SchedMainManager.HandleForm.OwnedForms)
					{
						if (_TipstrickTextBox != null && !(ownedForm.GetType().BaseType != typeof(lanveNiaMetroForm)) && !(ownedForm.Name == "lanveNiaStrukturHolderForm") && !(ownedForm.Name == "lanveNiaDurchlaufHolderForm") && !(ownedForm.Name == "lanveNiaRessourcenHolderForm") && _TipstrickTextBox != null && ownedForm.RectangleToScreen(ownedForm.ClientRectangle).IntersectsWith(_TipstrickTextBox.RectangleToScreen(_TipstrickTextBox.ClientRectangle)))
						{
							ownedForm.Visible = false;
							(ownedForm as lanveNiaMetroForm).ubTooltipVisible = false;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Removes the hover tooltip and clears the saved text, so the next hover starts with a
		/// fresh reference. It does nothing if no tooltip exists.
		/// </summary>
		public static void DbiSchedule3TimeBarMouseLeave(object xSender, EventArgs xE)
		{
			if (!(xE is TimebarMouseOutEventArgs))
			{
				return;
			}
			if (_TipstrickTextBox == null)
			{
				return;
			}
			_RettTooltipText = string.Empty;
			_TipstrickTextBox.Dispose();
			_TipstrickTextBox = null;
			if (!SettingsHelper.ExtSetting.HideFormsOnTooltip)
			{
				return;
			}
			foreach (Form ownedForm in SchedMainManager.HandleForm.OwnedForms)
			{
				lanveNiaMetroForm metroForm = ownedForm as lanveNiaMetroForm;
				// Shows again every owned form that is not a lanveNiaMetroForm, plus those
				// deriving directly from it whose ubTooltipVisible flag was cleared, and sets that
				// flag back to true.
				if (metroForm == null || !(ownedForm.GetType().BaseType != typeof(lanveNiaMetroForm)) && !metroForm.ubTooltipVisible)
				{
					ownedForm.Visible = true;
					if (metroForm != null)
					{
						metroForm.ubTooltipVisible = true;
					}
				}
			}
		}

		public static void DbiScheduleRessourcenHeaderClick(object xSender, EventArgs xE)
		{
			if (!(xE is RessourceItemClickedEventArgs ressourceItemClickedEventArgs))
			{
				return;
			}
			// Only a right click on the list header opens the header context menu, at the cursor's
			// screen position.
			if (ressourceItemClickedEventArgs.MouseButton != MouseButtons.Right)
			{
				return;
			}
			ContextMenuManager.GetListItemHeaderContextMenu(ManageScheduleRessourcen).Show(Cursor.Position.X, Cursor.Position.Y);
		}
		
		/// <summary>
		/// Any click first removes the tooltip and restores hidden forms. A left click on an
		/// operation bar then selects that operation alone and brings it into view.
		/// </summary>
		public static void TimeBarClick(object xSender, EventArgs xE)
		{
			if (!(xE is TimebarClickedEventArgs e))
			{
				return;
			}
			if (_TipstrickTextBox != null)
			{
				_TipstrickTextBox.Hide();
				_TipstrickTextBox = null;
				if (SettingsHelper.ExtSetting.HideFormsOnTooltip)
				{
					foreach (Form ownedForm in SchedMainManager.HandleForm.OwnedForms)
					{
						lanveNiaMetroForm metroForm = ownedForm as lanveNiaMetroForm;
						if (metroForm == null || !(ownedForm.GetType().BaseType != typeof(lanveNiaMetroForm)) && !metroForm.ubTooltipVisible)
						{
							ownedForm.Visible = true;
							if (metroForm != null)
							{
								metroForm.ubTooltipVisible = true;
							}
						}
					}
				}
			}
			if (e.MouseButton != MouseButtons.Left)
			{
				return;
			}
			if (!(e.TimebarItem is ubDbiArbgang dbiArbgang))
			{
				return;
			}
			ubBoArbeitsgang timeBarItem = GetTimeBarItemManager.GetTimeBarItem(dbiArbgang.ID);
			if (timeBarItem == null)
			{
				return;
			}
			// The operation list is locked while every selected operation is deselected, so
			// exactly one stays selected afterwards.
			lock (DataStoreManager.ArbeitsgangList)
			{
				foreach (ubBoArbeitsgang item in DataStoreManager.ArbeitsgangList.FindAll((ubBoArbeitsgang xF) => SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected))
				{
					SchedGanttManager.GetDbiObject(item.dbiRefArbgang).IsSelected = false;
				}
			}
			// The resource schedule's scroll position is read before the selection, and after
			// EnsureVisibility it is written to the main Gantt. The main Gantt thus ends at the
			// resource view's horizontal position.
			int horizontalScrollValue = ManageScheduleRessourcen.HorizontalScrollValue;
			SchedGanttManager.ArbgangClicked(timeBarItem, false, false, false);
			SchedGanttManager.GetDbiObject(timeBarItem.dbiRefArbgang).IsSelected = true;
			SchedMainManager.EnsureVisibility(timeBarItem);
			SchedGanttManager.ManageScheduleGantt.HorizontalScrollValue = horizontalScrollValue;
		}

		public static void TimeBarDoubleClick(object xSender, EventArgs xE)
		{
			if (!(xE is TimebarClickedEventArgs timebarClickedEventArgs))
			{
				return;
			}
			if (timebarClickedEventArgs.TimebarItem is ubDbiArbgang dbiArbgang)
			{
				// Starts the terminierung manager for the operation found by the bar's ID. The
				// constructed object is not kept here.
				new ArbgangTerminierungsManagerLeitstand(GetTimeBarItemManager.GetTimeBarItem(dbiArbgang.ID), null, true, null, null, false);
			}
		}
		
		public static void TsMenuHoeheClick(object xSender, EventArgs xE) 
		{

		}
		
		/// <summary>
		/// Opens a font dialog on the FontSetting stored in the menu item's Tag and writes the
		/// chosen font back into that same object. A missing or wrong Tag returns at once.
		/// </summary>
		public static void TsMenuItemListHeaderFontChangedClick(object xSender, EventArgs xE)
		{
			if (!((xSender as ToolStripMenuItem)?.Tag is FontSetting fontSetting))
			{
				return;
			}
			// Bold replaces italic, and both flags together give Bold | Italic. For example,
			// FontItalic true with FontBold false gives Italic.
			FontStyle fontStyle = FontStyle.Regular;
			if (fontSetting.FontItalic)
			{
				fontStyle = FontStyle.Italic;
			}
			if (fontSetting.FontBold)
			{
				fontStyle = FontStyle.Bold;
			}
			if (fontSetting.FontItalic && fontSetting.FontBold)
			{
				fontStyle = (FontStyle.Bold | FontStyle.Italic);
			}
			FontDialog fontDialog = new FontDialog
			{
				ShowColor = false,
				ShowEffects = false,
				Font = new Font(fontSetting.FontName, fontSetting.FontSize, fontStyle)
			};
			// Cancelling leaves the setting unchanged.
			if (fontDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			fontSetting.FontName = fontDialog.Font.Name;
			fontSetting.FontSize = fontDialog.Font.Size;
			fontSetting.FontItalic = fontDialog.Font.Italic;
			fontSetting.FontBold = fontDialog.Font.Bold;
		}
		//=========================================================================
	}
	//#############################################################################
}
