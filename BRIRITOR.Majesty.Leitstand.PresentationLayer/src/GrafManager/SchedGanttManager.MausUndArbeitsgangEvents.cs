/*
 * Handles mouse input on the scheduling Gantt chart and keeps chart bars in step with operation
 * objects. MouseDown records the press point in two coordinate spaces. MouseUp then either adds
 * every bar inside the dragged rectangle to the chart's selection (multi-select mode) or zooms the
 * view to the dragged time span, saving the previous scale and first visible date beforehand. The
 * Arbeitsgang handlers react to events raised by an operation object: they find its chart bar
 * through GetDbiObject, copy new dates or state colors onto it, and pass date changes on to the
 * members of a planning representative. State shared between calls lives in static fields such as
 * _PtOriginal, _PtLast, _PtOriginalForDate and _HaveMouse.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
	public static partial class SchedGanttManager
	{
		/// <summary>
		/// Ends a press begun in SchedGanttMouseDown. The drag, hover and marker state is reset
		/// first, so this happens on every release that carries mouse args, including right-button
		/// releases.
		/// </summary>
		private static void SchedGanttManagerMouseUp(object xSender, EventArgs xE)
		{
			var @event = xE as MouseEventArgs;
			if (@event == null)
				return;

			TimeBarIsMoving = false;
			TimeBarMoving = null;

			(SchedMainManager.HandleForm as GrafRessource)?.UnlockRightMouseButton();

			_RettScheduleItem = null;
			_OriginScheduleItem = null;
			_RettStyle = -1;

			// Each date marker is hidden on release unless its setting keeps it shown permanently.
			if (!SettingsHelper.ExtSetting.LieferterminMarkierungEinblendenAktivierung)
				LieferUndWunschterminCustomAreaManager.HideCustomAreaLiefertermin();
			if (!SettingsHelper.ExtSetting.WunschterminMarkierungEinblendenAktivierung)
				LieferUndWunschterminCustomAreaManager.HideCustomAreaWunschtermin();
			if (!SettingsHelper.ExtSetting.KDWunschterminMarkierungEinblendenAktivierung)
				LieferUndWunschterminCustomAreaManager.HideCustomAreaKdWunschtermin();
			if (!SettingsHelper.ExtSetting.BestellterminMarkierungEinblendenAktivierung) BestellterminCustomAreaManager.HideCustomArea();

			AlternativeProduktionsRessourcenCustomAreaManager.RemoveAlternativeProduktionsRessourcenAnzeige(ManageScheduleGantt);

			SelectedTimeBars.Clear();

			// A right-button or no-button release, an existing bar selection or a list click ends
			// tracking without selecting or zooming.
			if (@event.Button == MouseButtons.Right || ManageScheduleGantt.SelectedTimebars.Count > 0 || @event.Button == MouseButtons.None || ListItemClicked)
			{
				_HaveMouse = false;
				return;
			}

			// The press is dropped if loading has not finished, or if neither the main zoom mode
			// nor multi-select is active.
			if (!SettingsBusinessLayer.LoadFinished || (!SchedMainManager.InZoomModus && !MehrfachauswahlModus))
			{
				_HaveMouse = false;
				return;
			}

			// If this class is already zoomed and multi-select is not running, the method returns
			// and leaves _HaveMouse set.
			if (InZoomModus && !MehrfachauswahlModus)
				return;

			_HaveMouse = false;

			// The start date uses the content X stored at press time. The end date adds the
			// current horizontal scroll to the client X, so both dates are read in the same space.
			var dtDateAnfang = ManageScheduleGantt.GetDateTimeByLocation(_PtOriginalForDate.X);
			var dtDateEnde = ManageScheduleGantt.GetDateTimeByLocation(@event.X + ManageScheduleGantt.HorizontalScrollValue);

			if (MehrfachauswahlModus)
			{
				// The selection rectangle is in scrolled content coordinates, like
				// _PtOriginalForDate. It is built from the corners, so a drag in any direction works.
				var ptEnd = new Point(@event.X + ManageScheduleGantt.HorizontalScrollValue, @event.Y + ManageScheduleGantt.VerticalScrollValue);
				var selectedArea = Rectangle.FromLTRB(Math.Min(_PtOriginalForDate.X, ptEnd.X), Math.Min(_PtOriginalForDate.Y, ptEnd.Y), Math.Max(_PtOriginalForDate.X, ptEnd.X), Math.Max(_PtOriginalForDate.Y, ptEnd.Y));

				// The bars of each group and of its child resources are tested the same way, and
				// every bar that overlaps the rectangle gets its own selection entry.
				foreach (var g in ManageScheduleGantt.RessourceItems)
				{
					foreach (var t in g.GetTimebarItems())
					{
						// A bar's bounds run horizontally from its start position to its end
						// position and vertically over its height.
						var rectBalken = new Rectangle(t.GraphStartPosition.X, t.GraphStartPosition.Y, t.GraphEndPosition.X - t.GraphStartPosition.X, t.Height);
						if (Rectangle.Intersect(rectBalken, selectedArea) != Rectangle.Empty)
						{
							var timeBarItem = new SelectedTimebarItem();
							timeBarItem.TimebarItem = t;
							ManageScheduleGantt.SelectedTimebars.Add(timeBarItem);
						}
					}

					foreach (var r in g.RessourceItems)
					{
						foreach (var t in r.GetTimebarItems())
						{
							var rectBalken = new Rectangle(t.GraphStartPosition.X, t.GraphStartPosition.Y, t.GraphEndPosition.X - t.GraphStartPosition.X, t.Height);
							if (Rectangle.Intersect(rectBalken, selectedArea) != Rectangle.Empty)
							{
								var timeBarItem = new SelectedTimebarItem();
								timeBarItem.TimebarItem = t;
								ManageScheduleGantt.SelectedTimebars.Add(timeBarItem);
							}
						}
					}

					// Stops at the first group whose bottom lies below the selection, because
					// later groups start further down.
					if (g.EndLocation.Y > selectedArea.Bottom)
						break;
				}

				// Multi-select is one-shot: the mode is switched off and the points are reset to
				// -1, so the next press starts fresh.
				MehrfachauswahlModus = false;

				_PtLast.X = -1;
				_PtLast.Y = -1;
				_PtOriginal.X = -1;
				_PtOriginal.Y = -1;

				ManageScheduleGantt.Refresh();
			}
			else
			{
				// If _PtLast is above -1, a drag rectangle was drawn; it is drawn once more with
				// the same corners so the reversible drawing is removed.
				if (_PtLast.X > -1)
					schedZoomManager.DrawReversibleRectangle(_PtOriginal, _PtLast);

				// Dragging right to left gives a start after the end; swapping the two lets the
				// rest of the code assume start <= end.
				if (dtDateAnfang > dtDateEnde)
				{
					var dtTmp = dtDateAnfang;
					dtDateAnfang = dtDateEnde;
					dtDateEnde = dtTmp;
				}

				var dtsTime = dtDateEnde - dtDateAnfang;
				// Spans of 10 minutes or less are ignored. For example, a 9-minute drag leaves the
				// view unchanged.
				if (!(dtsTime.TotalMinutes > 10.0))
					return;

				InZoomModus = true;

				SchedMainManager.ShowZoomModus(true);

				// The scale and first visible date are saved before anything changes, so the
				// pre-zoom view can be recovered.
				RettTimeType = ManageScheduleGantt.TimeType;
				RettTimeDistance = ManageScheduleGantt.TimeDistance;
				_RettStartView = ManageScheduleGantt.FirstVisibleDate();

				ManageScheduleGantt.Refresh();

				// The start is placed at the left edge first. The loop then changes only the scale
				// until the last visible date reaches the selected end.
				ManageScheduleGantt.ScrollToDateTime(dtDateAnfang, 0);

				var repeat = true;
				var dtMax = ManageScheduleGantt.LastVisibleDate();
				var dtsHyst = dtMax - dtDateEnde;
				// boSign records which side of the end the last visible date started on: it is
				// true when that date was before the end.
				var boSign = dtsHyst.Ticks < 0L;

				do
				{
					// Spans under 168 hours (one week) use a fixed step of 40 instead of the
					// configured step.
					var value = SettingsHelper.ExtSetting.ZoomingSchrittweite;
					if (dtsTime.TotalHours < 168.0)
						value = 40;
					// The direction is chosen again on each pass: a positive step while the view
					// reaches past the end, a negative step otherwise.
					if (dtMax > dtDateEnde)
						SetTimeDistance(value);
					else
						SetTimeDistance(value * -1);

					dtMax = ManageScheduleGantt.LastVisibleDate();
					// If the distance to the end did not change, the scale cannot move any
					// further, so the loop stops instead of repeating forever.
					if (dtsHyst == dtMax - dtDateEnde)
						break;

					dtsHyst = dtMax - dtDateEnde;
					// The loop ends once the difference crosses zero. For example, if the view
					// starts 2 days past the end (boSign false), the loop stops on the first pass
					// where the last visible date is at or before the end.
					if (boSign)
					{
						if (dtsHyst.Ticks > 0L)
							repeat = false;
					}
					else if (dtsHyst.Ticks <= 0L)
						repeat = false;
				}
				while (repeat);

				_PtLast.X = -1;
				_PtLast.Y = -1;
				_PtOriginal.X = -1;
				_PtOriginal.Y = -1;
			}
		}

		/// <summary>
		/// A right-button or no-button press, or a list click, starts no drag.
		/// </summary>
		private static void SchedGanttMouseDown(object xSender, MouseEventArgs xE)
		{
			if (xE.Button.In(MouseButtons.Right, MouseButtons.None) || ListItemClicked)
			{
				_HaveMouse = false;
				return;
			}

			// Any open tooltip box is disposed on each press that passes the first check.
			if (_ToolTipBox != null)
			{
				_ToolTipBox.Dispose();
				_ToolTipBox = null;
			}

			// If bars are already selected, no drag begins, and MouseUp also returns early while
			// that selection exists.
			if (ManageScheduleGantt.SelectedTimebars.Count > 0)
				return;

			// The press point is kept twice: in scrolled content coordinates for the date lookup
			// and for multi-select, and in client coordinates in _PtOriginal for the drag
			// rectangle. Setting _PtLast to -1 marks that nothing has been drawn yet.
			_PtOriginalForDate = new Point(xE.X + ManageScheduleGantt.HorizontalScrollValue, xE.Y + ManageScheduleGantt.VerticalScrollValue);
			_HaveMouse = true;
			_PtOriginal.X = xE.X;
			_PtOriginal.Y = xE.Y;
			_PtLast.X = -1;
			_PtLast.Y = -1;
		}

		private static void SchedGanttUserDrawnRulerTitle(object xSender, EventArgs xE)
		{
		}

		/// <summary>
		/// A click in zoom mode calls ResettView only if Ctrl is not held and no bars are selected,
		/// so holding Ctrl keeps the zoom. Right clicks return before ResetAfterDeselectAg.
		/// </summary>
		private static void ScheduleGanttClick(object xSender, EventArgs xE)
		{
			if (SchedGanttManager.InZoomModus && Control.ModifierKeys != Keys.Control && ManageScheduleGantt.SelectedTimebars.Count == 0)
				ResettView(false, null, false);

			var @event = xE as MouseEventArgs;
			if (@event != null && @event.Button == MouseButtons.Right)
				return;
			ResetAfterDeselectAg();
		}

		#region Events

		#region Arbeitsgang

		/// <summary>
		/// Copies a new end date onto the operation's chart bar and then runs
		/// ArbeitsgangEndDatumChangedManager. It returns without changes if the sender, the args or
		/// the bar do not match.
		/// </summary>
		public static void ArbeitsgangEndDatumChangedEvent(object xSender, EventArgs xE)
		{
			if (!(xSender is ubBoArbeitsgang xArbeitsgang)) return;
			if (!(xE is ubBoArbeitsgang.EndeDatumChangedEventArgs xEnde)) return;

			var arbgang = GetDbiObject(xArbeitsgang.dbiRefArbgang);
			if (arbgang == null)
				return;

			arbgang.End = xEnde.NewEndeDatum;

			var changedManager = new ArbeitsgangEndDatumChangedManager(xArbeitsgang);
			changedManager.ArbeitsgangEndDatumChanged();

			// Members of a planning representative take over its end date and are marked as
			// shifted. If auto-save is on, a table cell is being edited, the member has a
			// KoststItem and VFP is off, each member is written at once and set back to Standard
			// status.
			if (xArbeitsgang.Planungstellvertreter && xArbeitsgang.Planungsstellvertretermitglieder.Any())
			{
				foreach (var arb in xArbeitsgang.Planungsstellvertretermitglieder)
				{
					arb.EndeTermin = xArbeitsgang.EndeTermin;
					arb.ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
					if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && SchedMainManager.InTableCellEditMode && arb.KoststItem != null && !SettingsHelper.MainSetting.MajestyVFPAktiv)
					{
						// The end date sync passes EndeTermin as its value.
						MajestyDotNetDataHandler.SyncPlanungsstellvertretermitglied(arb, "endetermin", arb.EndeTermin, (SqlConnection)null);
						arb.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
					}
				}
			}
		}

		/// <summary>
		/// Only switching APS fix on recolors the bar, using KapFarbList entry 27 for both colors;
		/// IsForeColor picks background or foreground. Each color is set only if found, and the
		/// fill becomes Solid whenever the bar exists. Switching it off changes nothing here.
		/// </summary>
		public static void ArbeitsgangAPSFixiertChangedEvent(object xSender, EventArgs xE)
		{
			if (!(xE is ubBoArbeitsgang.APSFixiertChangedEventArgs xAPSFixiert)) return;
			if (!(xSender is ubBoArbeitsgang xArbeitsgang)) return;

			var xUbDbiArbeitsgang = GetDbiObject(xArbeitsgang.dbiRefArbgang);
			if (xAPSFixiert.APSFixiert)
				if (xUbDbiArbeitsgang != null)
				{
					var ubBoKapfarb = DataStoreManager.KapFarbList.FirstOrDefault(xF => xF.KapfarbNummer == 27 && !xF.IsForeColor);
					if (ubBoKapfarb != null)
						xUbDbiArbeitsgang.BackgroundColor = ubBoKapfarb.Farbe;

					var boKapfarb = DataStoreManager.KapFarbList.FirstOrDefault(xF => xF.KapfarbNummer == 27 && xF.IsForeColor);
					if (boKapfarb != null)
						xUbDbiArbeitsgang.ForegroundColor = boKapfarb.Farbe;
					xUbDbiArbeitsgang.FillType = EnumFillType.Solid;
				}
		}

		public static void ArbeitsgangFixiertChangedEvent(object xSender, EventArgs xE)
		{
			if (!(xE is ubBoArbeitsgang.FixiertChangedEventArgs xFix)) return;
			if (!(xSender is ubBoArbeitsgang xArbeitsgang)) return;

			// Because && binds tighter than ||, this returns when fix coloring is disabled, or
			// when the operation has a BetaufArt and FreigegebenFixiertFarbeInBalkenDeaktiviert is
			// off.
			if (SettingsHelper.ExtSetting.FixiertFarbeDeaktiviert || xArbeitsgang.BetaufItem.BetaufArt != null && !SettingsHelper.ExtSetting.FreigegebenFixiertFarbeInBalkenDeaktiviert)
				return;

			// Background and foreground state colors are looked up separately. A missing color
			// leaves that color unchanged, but the fill is set to Solid either way.
			if (ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xFix.Zustand, false) != null)
				GetDbiObject(xArbeitsgang.dbiRefArbgang).BackgroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xFix.Zustand, false).Farbe;
			if (ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xFix.Zustand, true) != null)
				GetDbiObject(xArbeitsgang.dbiRefArbgang).ForegroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xFix.Zustand, true).Farbe;

			GetDbiObject(xArbeitsgang.dbiRefArbgang).FillType = EnumFillType.Solid;
		}

		/// <summary>
		/// Uses the same gating and coloring as the fix handler, with the release setting and
		/// release state.
		/// </summary>
		public static void ArbeitsgangFreigegebenChangedEvent(object xSender, EventArgs xE)
		{
			if (!(xE is ubBoArbeitsgang.FreigegebenChangedEventArgs xFrei)) return;
			if (!(xSender is ubBoArbeitsgang xArbeitsgang)) return;

			if (SettingsHelper.ExtSetting.FreigegebenFarbeDeaktiviert || xArbeitsgang.BetaufItem.BetaufArt != null && !SettingsHelper.ExtSetting.FreigegebenFixiertFarbeInBalkenDeaktiviert)
				return;

			if (ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xFrei.Zustand, false) != null)
				GetDbiObject(xArbeitsgang.dbiRefArbgang).BackgroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xFrei.Zustand, false).Farbe;
			if (ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xFrei.Zustand, true) != null)
				GetDbiObject(xArbeitsgang.dbiRefArbgang).ForegroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xFrei.Zustand, true).Farbe;

			GetDbiObject(xArbeitsgang.dbiRefArbgang).FillType = EnumFillType.Solid;
		}

		/// <summary>
		/// Unlike the fix and release handlers, stopped-state coloring has no settings gate.
		/// </summary>
		public static void ArbeitsgangGestopptChangedEvent(object xSender, EventArgs xE)
		{
			if (!(xE is ubBoArbeitsgang.GestopptChangedEventArgs xFix)) return;
			if (!(xSender is ubBoArbeitsgang xArbeitsgang)) return;

			if (ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xFix.Zustand, false) != null)
				GetDbiObject(xArbeitsgang.dbiRefArbgang).BackgroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xFix.Zustand, false).Farbe;
			if (ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xFix.Zustand, true) != null)
				GetDbiObject(xArbeitsgang.dbiRefArbgang).ForegroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xFix.Zustand, true).Farbe;

			GetDbiObject(xArbeitsgang.dbiRefArbgang).FillType = EnumFillType.Solid;
		}

		/// <summary>
		/// The start date is copied only when the args carry one, but the member update below uses
		/// the bar's current Start in both cases.
		/// </summary>
		public static void ArbeitsgangStartDatumChangedEvent(object xSender, EventArgs xE)
		{
			if (!(xSender is ubBoArbeitsgang xArbeitsgang)) return;

			var arbgang = GetDbiObject(xArbeitsgang.dbiRefArbgang);
			if (arbgang == null)
				return;

			if (xE is ubBoArbeitsgang.StartDatumChangedEventArgs xStart)
				arbgang.Start = xStart.NewStartDatum;

			// Members are updated only when VersatzOptimierung is on and the bar has a resource.
			if (!SettingsHelper.ExtSetting.VersatzOptimierung)
				return;

			if (arbgang.Ressource == null)
				return;

			if (xArbeitsgang.Planungstellvertreter && xArbeitsgang.Planungsstellvertretermitglieder.Any())
				foreach (var arb in xArbeitsgang.Planungsstellvertretermitglieder)
				{
					arb.StartTermin = arbgang.Start;
					arb.ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;
					if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && SchedMainManager.InTableCellEditMode && arb.KoststItem != null && !SettingsHelper.MainSetting.MajestyVFPAktiv)
					{
						MajestyDotNetDataHandler.SyncPlanungsstellvertretermitglied(arb, "starttermin", arb.StartTermin, (SqlConnection)null);
						arb.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
					}
				}
		}

		/// <summary>
		/// Marks the data as changed only when the status really changes and the new status is not
		/// Standard; a return to Standard does not set DatenVeraendert.
		/// </summary>
		public static void ArbeitsgangStatusAenderungEvent(object xSender, EventArgs xE)
		{
			if (!(xE is ubBoArbeitsgang.StatusAenderungEventArgs xStatus)) return;

			if (xStatus.NewStatus != ubEnumArbgangStatus.Standard && xStatus.OldStatus != xStatus.NewStatus)
				SchedMainManager.DatenVeraendert = true;
		}

		#endregion Arbeitsgang

		#endregion Events
	}
}
