using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.DataGrid;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
	/// <summary>
	///     Die lanveNiaPoolplanerControl-Klasse
	/// </summary>
	public class lanveNiaPoolplanerControl : UserControl
	{
		#region Felder

		/// <summary>
		///     Zeit bis Grid nach links geschoben wird
		/// </summary>
		private readonly Timer _MouseScrollTimerLeft;

		/// <summary>
		///     Zeit bis Grid nach rechts geschoben wird
		/// </summary>
		private readonly Timer _MouseScrollTimerRight;

		/// <summary>
		///     Button zum Scrollen nach links
		/// </summary>
		private Button _CmdLeft;

		/// <summary>
		///     Button zum Scrollen nach rechts
		/// </summary>
		private Button _CmdRight;

		/// <summary>
		///     Aktuelles Enddatum
		/// </summary>
		private DateTime _EndDate;

		/// <summary>
		///     Dictionary für die schnelle Zuordnung von Datum und Position auf der Seite
		/// </summary>
		private Dictionary<CalendarWeek, int> _WeekDayDict;

		/// <summary>
		///     Die Poolplaner-Control-Items
		/// </summary>
		private Dictionary<int, lanveNiaPoolplanerControlItem> _PoolplanerControlItemDictionary;

		/// <summary>
		///     Designer-Container
		/// </summary>
		private IContainer components;

		/// <summary>
		///     Scrollbar für den Zeitabschnitt
		/// </summary>
		private HScrollBar hScrollBar1;

		/// <summary>
		///     Tabelle mit den Pool-Spalten
		/// </summary>
		private TableLayoutPanel tableLayoutPanelTimeline;

		#endregion

		#region Ereignisse

		/// <summary>
		///     Neu-Laden der Pools, wenn sich die Anzahl geändert hat
		/// </summary>
		public void PoolCountChanged()
		{
			// The controls are rebuilt before the maximum is recalculated, and the caller has to
			// reload the data afterwards.
			ReloadPoolControls();
			SetScrollBarMaximumValue();
		}

		#endregion

		#region Konstruktoren

		/// <summary>
		///     Konstruktor
		/// </summary>
		public lanveNiaPoolplanerControl()
		{
			InitializeComponent();
			_MouseScrollTimerRight = new Timer { Interval = 300 };
			_MouseScrollTimerRight.Tick += ScrollTimerRightTick;

			_MouseScrollTimerLeft = new Timer { Interval = 300 };
			_MouseScrollTimerLeft.Tick += MouseScrollTimerLeftTick;
			ReloadPoolControls();
		}

		private void ReloadPoolControls()
		{
			// In the designer, the settings and pool items are not available.
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				return;

			tableLayoutPanelTimeline.Controls.Clear();
			// The column count comes from settings and overrides the designer value of 1. Columns
			// beyond the seven designer ColumnStyles get no percentage style.
			tableLayoutPanelTimeline.ColumnCount = SettingsHelper.ExtSetting.PoolplanerSettings.Poolcount;

			_PoolplanerControlItemDictionary = new Dictionary<int, lanveNiaPoolplanerControlItem>();

			int poolcount = 3;
			if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
				poolcount = SettingsHelper.ExtSetting.PoolplanerSettings.Poolcount;

			for (int i = 0; i < poolcount; i++)
			{
				var MctlPoolplanerDay = new lanveNiaPoolplanerControlItem
				{
					Dock = DockStyle.Fill
				};

				MctlPoolplanerDay.PoolplanerControlItemDataGrid.RefDataGridView.SelectionChanged += RefDataGridViewSelectionChanged;
				MctlPoolplanerDay.PoolplanerControlItemDataGrid.ItemDragDropEvent += LanveNiaBrowseGridPoolplanerControlDayItemDragDropEvent;
				MctlPoolplanerDay.PoolplanerControlItemDataGrid.ItemDragDropStartEvent += LanveNiaBrowseGridPoolplanerControlDayItemDragDropStartEvent;
				tableLayoutPanelTimeline.Controls.Add(MctlPoolplanerDay, i, 0);
				_PoolplanerControlItemDictionary.Add(i, MctlPoolplanerDay);
			}


			_CmdLeft = new Button
			{
				Name = "cmdLeft",
				Text = "<",
				Visible = false,
				AllowDrop = true,
				Width = 24,
				FlatStyle = FlatStyle.Standard,
				Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left
			};
			_CmdLeft.DragEnter += CmdScrollLeftDragEnter;
			_CmdLeft.DragDrop += CmdScrollLeftDragDrop;
			_CmdLeft.DragLeave += CmdScrollLeftDragLeave;

			_CmdRight = new Button
			{
				Name = "cmdLeft",
				Text = ">",
				Visible = false,
				AllowDrop = true,
				Width = 24,
				Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right
			};
			_CmdRight.DragEnter += CmdScrollRightDragEnter;
			_CmdRight.DragDrop += CmdScrollRightDragDrop;
			_CmdRight.DragLeave += CmdScrollRightDragLeave;

			// erstes control-item ermitteln
			if (_PoolplanerControlItemDictionary.TryGetValue(0, out var mctlPoolplanerDayFirst))
			{
				// The scroll buttons sit inside the first and last pool column, so they must be
				// rebuilt whenever the pools are reloaded.
				_CmdLeft.Height = mctlPoolplanerDayFirst.SplitContainer.Panel2.Height;
				mctlPoolplanerDayFirst.SplitContainer.Panel2.Controls.Add(_CmdLeft);
				_CmdLeft.BringToFront();
			}

			//letztes control-item ermitteln
			if (_PoolplanerControlItemDictionary.TryGetValue(poolcount - 1, out var mctlPoolplanerDayLast))
			{
				_CmdRight.Height = mctlPoolplanerDayLast.SplitContainer.Panel2.Height;
				// The right button is placed by Location from the panel width at creation time,
				// and relies on its Right anchor afterwards.
				_CmdRight.Location = new Point(mctlPoolplanerDayLast.SplitContainer.Panel2.Width - 24, 0);
				mctlPoolplanerDayLast.SplitContainer.Panel2.Controls.Add(_CmdRight);
				_CmdRight.BringToFront();
			}
		}

		#endregion

		#region Events

		/// <summary>
		///     Event beim Scrollen, d.h. beim Verschieben des Zeitabschnittes
		/// </summary>
		public event EventHandler OnPoolScrolled;

		/// <summary>
		///     Event beim Ändern des ausgewählten PoolItems
		/// </summary>
		public event EventHandler PoolGridViewSelectionChanged;

		/// <summary>
		///     Event für das Aktualisieren des Hauptpools
		/// </summary>
		public event EventHandler RefreshMainPool;

		#endregion

		#region Properties

		/// <summary>
		///     Der gerade ausgewählte Arbeitsgang
		/// </summary>
		public ubBoArbeitsgang Arbeitsgang { get; set; }

		/// <summary>
		///     Handelt es sich um einen einzelnen APS-Lauf?
		/// </summary>
		public bool EinzelApsLaufAktiv { get; set; }

		/// <summary>
		///     Das Enddatum
		/// </summary>
		public DateTime EndDate
		{
			get
			{
				return _EndDate;
			}
			set
			{
				_EndDate = value;
				// The maximum is recalculated before the week dictionary is rebuilt. StartDate
				// must already be set, because the range starts from it.
				SetScrollBarMaximumValue();
				// MinValue means no range, so the old week mapping is kept unchanged.
				if (_EndDate == DateTime.MinValue)
					return;

				int dayCounter = 0;
				WeekDayDict.Clear();
				// One scroll step is assigned per distinct German calendar week, numbered from 0.
				// In week mode the scroll value is this index, not a day offset.
				foreach (DateTime day in DateTimeHelper.EachDay(StartDate, _EndDate))
				{
					CalendarWeek week = DateTimeHelper.GetGermanCalendarWeek(day);
					if (WeekDayDict.ContainsKey(week) == false)
					{
						WeekDayDict.Add(week, dayCounter);
						dayCounter++;
					}
				}
			}
		}

		/// <summary>
		///     Die ubBoKostenstelle, die selektiert wurde
		/// </summary>
		public ubBoKostst Kostenstelle { get; set; }

		/// <summary>
		///     Das Startdatum
		/// </summary>
		public DateTime StartDate { get; set; }

		/// <summary>
		///     Dictionary für die schnelle Zuordnung von Datum und Position auf der Seite
		/// </summary>
		public Dictionary<CalendarWeek, int> WeekDayDict
		{
			get { return _WeekDayDict ?? (_WeekDayDict = new Dictionary<CalendarWeek, int>()); }

			set { _WeekDayDict = value; }
		}

		private void SetScrollBarMaximumValue()
		{
			if (SettingsHelper.ExtSetting == null)
				return;

			switch (SettingsHelper.ExtSetting.PoolplanerSettings.Zeitart)
			{
				case ubEnumZeitart.Tag:
					hScrollBar1.Maximum = Convert.ToInt32((_EndDate - StartDate).TotalDays);
					break;
				case ubEnumZeitart.Woche:
					// Week mode uses days / 7, rounded. This can differ by one from the number of
					// calendar weeks in WeekDayDict when the range does not start on a week
					// boundary.
					hScrollBar1.Maximum = Convert.ToInt32(((_EndDate - StartDate).TotalDays) / 7);
					break;
			}
		}

		/// <summary>
		///     der im Poolplaner selektierte Pool-Eintrag
		/// </summary>
		public ubBoPoolItem CurrentSelectedPoolItem { get; set; }

		#endregion

		#region Methods

		/// <summary>
		///     Löschen aller Selektionen im Poolplaner-Control
		/// </summary>
		public void ClearAllSelections()
		{
			for (var i = 0; i < SettingsHelper.ExtSetting.PoolplanerSettings.Poolcount; i++)
			{
				if (_PoolplanerControlItemDictionary.TryGetValue(i, out var mctlPoolplanerDay))
					mctlPoolplanerDay.PoolplanerControlItemDataGrid.RefDataGridView.ClearSelection();
			}
		}

		/// <summary>
		///     DragDrop beenden
		/// </summary>
		/// <param name="xSender"></param>
		/// <param name="xE"></param>
		/// <param name="xDrag2Kostengruppe"></param>
		public void FinishDragDrop(object xSender, EventArgs xE, bool xDrag2Kostengruppe = false)
		{
			_CmdLeft.Visible = false;
			_CmdRight.Visible = false;
			PoolItemTerminierung(xSender, xE, xDrag2Kostengruppe);
		}

		/// <summary>
		///     Laden der Daten
		/// </summary>
		public void LoadData()
		{
			LoadData(hScrollBar1.Value);
		}

		/// <summary>
		///     Laden der Daten nach vorgegebenem Scrollwert
		/// </summary>
		/// <param name="xScrollValue">Scroll Value</param>
		public void LoadData(int xScrollValue)
		{
			//// value ist der Offset zum Startdatum
			SetHeaderDates(xScrollValue);

			var eventArgs = new OnPoolScrolledEventArgs();

			for (var dayNumber = 0; dayNumber < SettingsHelper.ExtSetting.PoolplanerSettings.Poolcount; dayNumber++)
			{
				var newDateTime = DateTime.MinValue;
				var newPoolItemList = new List<ubBoPoolItem>();

				// unique list for pool items
				switch (SettingsHelper.ExtSetting.PoolplanerSettings.Zeitart)
				{
					case ubEnumZeitart.Tag:
						newDateTime = this.StartDate.AddDays(xScrollValue + dayNumber);
						newPoolItemList = GetPoolItemListe(newDateTime);
						break;
					case ubEnumZeitart.Woche:
						var weekNumber = GetWeeknumberByScrollValue(xScrollValue + dayNumber);
						if (weekNumber == null)
							break;
						newDateTime = DateTimeHelper.FirstDateOfWeekISO8601(weekNumber);
						// Week mode merges the per-day lists of six days. The same operation spans
						// several days, so each day yields its own item for it; the merge adds up
						// hours instead of listing it again.
						for (var weekDay = 0; weekDay < 6; weekDay++)
						{
							foreach (var newPoolItem in GetPoolItemListe(newDateTime.AddDays(weekDay)))
							{
								// The first item for an order in this week is always added. Later
								// items for the same order either join an existing item or become
								// a new row.
								if (newPoolItemList.FirstOrDefault(xF => xF.Betriebsauftrag == newPoolItem.Betriebsauftrag) == null)
									newPoolItemList.Add(newPoolItem);
								else
								{
									var inserted = false;
									foreach (var TempPoolItem in newPoolItemList.FindAll(xF => xF.Betriebsauftrag == newPoolItem.Betriebsauftrag))
									{
										// wenn der AFO in einem Arbeitsgang enthalten ist, dann die Kapazitäten hochzählen
										if (TempPoolItem.ArbeitsgangListe.Contains(newPoolItem.ArbeitsgangListe.ElementAt(0)))
										{
											TempPoolItem.Kapazstunden += newPoolItem.Kapazstunden;
											inserted = true;
											break;
										}

										// Ist der Vorgänger im Arbeitsgang und ist im Pool, dann den AFO ergänzen
										if (newPoolItem.ArbeitsgangListe.ElementAt(0).VorAfoItemNurOffene != null && TempPoolItem.ArbeitsgangListe.Contains(newPoolItem.ArbeitsgangListe.ElementAt(0).VorAfoItemNurOffene))
										{
											TempPoolItem.ArbeitsgangListe.Add(newPoolItem.ArbeitsgangListe.ElementAt(0));
											TempPoolItem.Kapazstunden += newPoolItem.Kapazstunden;
											inserted = true;
											break;
										}
									}

									if (inserted == false)
										newPoolItemList.Add(newPoolItem);
								}
							}
						}
						break;
				}

				// set lists to grids
				SetListToGrid(newPoolItemList, newDateTime, dayNumber);
				SetHeaderKapazInfos(newPoolItemList, newDateTime, dayNumber);

				// These are set inside the loop but always read columns 0 and Poolcount-1. They
				// are only final once every column has had Datum assigned, and the event is raised
				// after the loop.
				eventArgs.StartDate = _PoolplanerControlItemDictionary[0].Datum;
				eventArgs.EndDate = _PoolplanerControlItemDictionary[SettingsHelper.ExtSetting.PoolplanerSettings.Poolcount - 1].Datum;
			}
			OnPoolScrolled?.Invoke(this, eventArgs);

			// Selektion löschen, weil der Pool verschoben wurde
			ClearAllSelections();

			// suchen nach PoolItem
			if (CurrentSelectedPoolItem != null)
				SearchForPoolItem(CurrentSelectedPoolItem);
		}

		public void ScrollToDate(DateTime xDate)
		{
			switch (SettingsHelper.ExtSetting.PoolplanerSettings.Zeitart)
			{
				case ubEnumZeitart.Tag:
					// A date outside the scroll range is limited to the nearest end of the
					// range.
					hScrollBar1.Value = Math.Max(hScrollBar1.Minimum, Math.Min(hScrollBar1.Maximum, Convert.ToInt32((xDate.Date - StartDate.Date).TotalDays)));
					break;
				case ubEnumZeitart.Woche:
					var calWeek = DateTimeHelper.GetGermanCalendarWeek(xDate);
					// An unknown week leaves value at 0, which jumps to the first week. A week
					// past the scroll maximum is limited to it.
					WeekDayDict.TryGetValue(calWeek, out var value);
					hScrollBar1.Value = Math.Min(hScrollBar1.Maximum, value);
					break;
			}

			LoadData(hScrollBar1.Value);
		}

		public void SearchForArbeitsgang(ubBoArbeitsgang xArbeitsgang)
		{
			int lfdNr = 0;
			// Scrolling puts the operation's start date into column 0, which is why only that
			// column is searched.
			ScrollToDate(xArbeitsgang.StartTermin);

			if (_PoolplanerControlItemDictionary.TryGetValue(0, out var mctlPoolplanerDay) == false)
				return;

			foreach (ubBoPoolItem poolItemArbeitsgang in mctlPoolplanerDay.PoolplanerControlItemDataGrid.RefList)
			{
				if (poolItemArbeitsgang.Betriebsauftrag.Betaufnr == xArbeitsgang.BetaufItem.Betaufnr && poolItemArbeitsgang.ArbeitsgangListe.Contains(xArbeitsgang) == true)
				{
					mctlPoolplanerDay.PoolplanerControlItemDataGrid.RefDataGridView.FirstDisplayedScrollingRowIndex = lfdNr;
					mctlPoolplanerDay.PoolplanerControlItemDataGrid.RefDataGridView.Rows[lfdNr].Selected = true;
					mctlPoolplanerDay.PoolplanerControlItemDataGrid.RefDataGridView.Refresh();
					CurrentSelectedPoolItem = poolItemArbeitsgang;
					PoolGridViewSelectionChanged?.Invoke(mctlPoolplanerDay.PoolplanerControlItemDataGrid.RefDataGridView, new EventArgs());
					return;
				}

				lfdNr++;
			}
		}

		/// <summary>
		///     Suchen im Pool nach einem PoolItem
		/// </summary>
		/// <param name="xPoolItem">Zu suchendes Pool-Item</param>
		public void SearchForPoolItem(ubBoPoolItem xPoolItem)
		{
			for (var i = 0; i < SettingsHelper.ExtSetting.PoolplanerSettings.Poolcount; i++)
			{
				if (_PoolplanerControlItemDictionary.TryGetValue(i, out var mctlPoolplanerDay) == false)
					continue;

				if (SearchForPoolItemInList(mctlPoolplanerDay.PoolplanerControlItemDataGrid, xPoolItem))
					return;
			}
		}


		/// <summary>
		///     Header-Texte mit Kalender-Daten setzen
		/// </summary>
		/// <param name="xScollvalue">Zu suchender Scrollvalue</param>
		public void SetHeaderDates(int xScollvalue)
		{
			if (SettingsHelper.ExtSetting.PoolplanerSettings.Zeitart == ubEnumZeitart.Tag)
			{
				for (var i = 0; i < SettingsHelper.ExtSetting.PoolplanerSettings.Poolcount; i++)
				{
					if (_PoolplanerControlItemDictionary.TryGetValue(i, out var mctlPoolplanerDayItem))
					{
						mctlPoolplanerDayItem.SetTime1LabelText($"{StartDate.AddDays(xScollvalue + i).GetCalendarWeek()}");
						mctlPoolplanerDayItem.SetTime2LabelText(StartDate.AddDays(xScollvalue + i).ToString("D"));
					}
				}
			}

			if (SettingsHelper.ExtSetting.PoolplanerSettings.Zeitart == ubEnumZeitart.Woche)
			{
				for (var i = 0; i < SettingsHelper.ExtSetting.PoolplanerSettings.Poolcount; i++)
				{
					var weekNumber = GetWeeknumberByScrollValue(xScollvalue + i);
					// A scroll value beyond the last known week stops labelling, so the remaining
					// column headers keep their old text.
					if (weekNumber == null)
						return;

					if (_PoolplanerControlItemDictionary.TryGetValue(i, out var mctlPoolplanerDayItem) == false)
						continue;

					mctlPoolplanerDayItem.SetTime1LabelText($"KW {weekNumber.Week}/{weekNumber.Year}");
					mctlPoolplanerDayItem.SetTime2LabelText($"{DateTimeHelper.FirstDateOfWeekISO8601(weekNumber):dd.MM.yy}-{DateTimeHelper.FirstDateOfWeekISO8601(weekNumber).AddDays(6):dd.MM.yy}");
				}
			}
		}

		/// <summary>
		///     Pool-Liste in Grid setzen
		/// </summary>
		/// <param name="xList"></param>
		/// <param name="xDatum"></param>
		/// <param name="xDayNumber"></param>
		public void SetListToGrid(List<ubBoPoolItem> xList, DateTime xDatum, int xDayNumber)
		{
			// Rebinding RefList raises SelectionChanged, so the handlers are detached for the swap
			// and attached again afterwards.
			RemovePoolSelectionChangedEvents();

			if (_PoolplanerControlItemDictionary.TryGetValue(xDayNumber, out lanveNiaPoolplanerControlItem mctlPoolplanerDay) == false)
				return;

			var uBItemGrid = mctlPoolplanerDay.PoolplanerControlItemDataGrid;
			if (uBItemGrid == null)
				return;

			uBItemGrid.RefList = xList;

			// das Datum im Control speichern
			uBItemGrid.Tag = xDatum;
			// The date is appended to the existing name on every reload, so the name keeps
			// growing.
			uBItemGrid.Name += xDatum.ToString(CultureInfo.InvariantCulture);
			mctlPoolplanerDay.Datum = xDatum;

			SetPoolSelectionChangedEvents();
		}

		/// <summary>
		///     DragDrop beginnen
		/// </summary>
		public void StartDragDrop()
		{
			_CmdLeft.Visible = true;
			_CmdRight.Visible = true;
		}

		#endregion

		#region Eventhandling

		private static bool ComparePoolItems(ubBoPoolItem xPoolItem1, ubBoPoolItem xPoolItem2)
		{
			if (xPoolItem1.Betriebsauftrag.Betaufnr != xPoolItem2.Betriebsauftrag.Betaufnr)
				return false;

			// A match requires the same order, and every operation of the first item must also
			// appear in the second. Extra operations in the second item are allowed.
			foreach (var arbeitsgang in xPoolItem1.ArbeitsgangListe)
			{
				if (xPoolItem2.ArbeitsgangListe.Contains(arbeitsgang) == false)
					return false;
			}

			return true;
		}

		private static System.Drawing.Color GetColor(double xV)
		{
			//colors from min to max
			var colors = new SortedDictionary<int, System.Drawing.Color>
			{
				{0, System.Drawing.Color.LightGreen},
				{75, System.Drawing.Color.Yellow},
				{100, System.Drawing.Color.Orange},
				{150, System.Drawing.Color.DarkOrange},
				{200, System.Drawing.Color.Red}
			};

			// The start value -1 with Black only matters for a negative percentage, which gets
			// blended from Black toward LightGreen. Values of 200 or more run past every stop and
			// fall through to plain Red.
			var prevKey = new KeyValuePair<int, System.Drawing.Color>(-1, System.Drawing.Color.Black);
			foreach (var kvp in colors)
			{
				if (kvp.Key > xV)
				{
					// Linear blend between the two surrounding stops. Example: 87.5% lies between
					// 75 (Yellow) and 100 (Orange), so p = (87.5 - 75) / 25 = 0.5 and each RGB
					// channel is the midpoint of the two.
					double p = (xV - prevKey.Key) / (kvp.Key - prevKey.Key);

					var prevColor = prevKey.Value;
					var nextColor = kvp.Value;

					return System.Drawing.Color.FromArgb(Interpolate(prevColor.R, nextColor.R, p), Interpolate(prevColor.G, nextColor.G, p), Interpolate(prevColor.B, nextColor.B, p));
				}

				prevKey = kvp;
			}
			return System.Drawing.Color.Red;
		}

		private static byte Interpolate(byte xA, byte xB, double xP)
		{
			// The cast truncates rather than rounds. With p between 0 and 1 the result always
			// stays between the two input bytes.
			return (byte)(xA * (1 - xP) + xB * xP);
		}

		/// <summary>
		///     Suchen eines PoolItems in einer bestimmten Pool-Grid-Liste
		/// </summary>
		/// <param name="xGrid">Suche im Grid</param>
		/// <param name="xPoolItem">Zu suchendes Pool-Item</param>
		/// <returns>True, wenn PoolItem gefunden wird, ansonsten false</returns>
		private static bool SearchForPoolItemInList(lanveNiaBrowseGrid xGrid, ubBoPoolItem xPoolItem)
		{
			var lfdNr = 0;
			// The row index assumes the grid rows are in RefList order, with no sorting or
			// filtering applied.
			foreach (var item in xGrid.RefList)
			{
				if (ComparePoolItems((ubBoPoolItem)item, xPoolItem) == true)
				{
					xGrid.RefDataGridView.Rows[lfdNr].Selected = true;
					xGrid.RefDataGridView.FirstDisplayedScrollingRowIndex = lfdNr;
					return true;
				}

				lfdNr++;
			}
			return false;
		}

		/// <summary>
		///     Eventhandling Arbeitsgangterminierungmanager abgeschlossen
		/// </summary>
		/// <param name="xSender"></param>
		/// <param name="xE"></param>
		private void ArbgangTermManagerPermanentApsTaskCompleted(object xSender, EventArgs xE)
		{
			SchedMainManager.RefreshGui();
			RefreshPools();
			SearchForPoolItem(CurrentSelectedPoolItem);
		}

		/// <summary>
		///     Drop auf den linken Button, wird auch genutzt zum Starten des Timers
		/// </summary>
		/// <param name="xSender">Sender</param>
		/// <param name="xE">Event</param>
		private void CmdScrollLeftDragDrop(object xSender, DragEventArgs xE)
		{
			_MouseScrollTimerLeft.Stop();
		}

		/// <summary>
		///     Drag Enter in den linken Button, wird auch genutzt zum Starten des Timers
		/// </summary>
		/// <param name="xSender">Sender</param>
		/// <param name="xE">Event</param>
		private void CmdScrollLeftDragEnter(object xSender, DragEventArgs xE)
		{
			// While a drag hovers over the button, the timer scrolls one step every 300 ms until
			// the drag leaves or is dropped.
			_MouseScrollTimerLeft.Start();
		}

		/// <summary>
		///     Drag Leave in den linken Button, wird auch genutzt zum Starten des Timers
		/// </summary>
		/// <param name="xSender">Sender</param>
		/// <param name="xE">Event</param>
		private void CmdScrollLeftDragLeave(object xSender, EventArgs xE)
		{
			_MouseScrollTimerLeft.Stop();
		}

		/// <summary>
		///     Drop auf den rechten Button, wird auch genutzt zum Starten des Timers
		/// </summary>
		/// <param name="xSender">Sender</param>
		/// <param name="xE">Event</param>
		private void CmdScrollRightDragDrop(object xSender, DragEventArgs xE)
		{
			_MouseScrollTimerRight.Stop();
		}

		/// <summary>
		///     Drag Enter in den rechten Button, wird auch genutzt zum Starten des Timers
		/// </summary>
		/// <param name="xSender">Sender</param>
		/// <param name="xE">Event</param>
		private void CmdScrollRightDragEnter(object xSender, DragEventArgs xE)
		{
			_MouseScrollTimerRight.Start();
		}

		/// <summary>
		///     Drag Leave im den rechten Button, wird auch genutzt zum Starten des Timers
		/// </summary>
		/// <param name="xSender">Sender</param>
		/// <param name="xE">Event</param>
		private void CmdScrollRightDragLeave(object xSender, EventArgs xE)
		{
			_MouseScrollTimerRight.Stop();
		}

		private List<ubBoPoolItem> GetPoolItemListe(DateTime xDate)
		{
			var poolItemTemporary = new List<ubBoPoolItem>();

			// Liste der Arbeitsgänge bilden, die der aktuellen Kostenstelle zugeordnet sind
			foreach (var arbeitsgang in DataStoreManager.ArbeitsgangList
				.FindAll(xF => xF.KoststItem.KoststID == this.Kostenstelle.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xDate.Date >= xF.StartTermin.Date && xDate.Date <= xF.EndeTermin.Date)
				.OrderBy(xF => xF.StartTermin).ThenBy(xF => xF.BetaufItem.Betaufnr).ThenBy(xF => xF.Arbposnr))
			{
				// Guid.Empty marks items built here for display, as opposed to stored pool
				// entries.
				var newPoolItem = new ubBoPoolItem { ID = Guid.Empty, Betriebsauftrag = arbeitsgang.BetaufItem };
				poolItemTemporary.Add(newPoolItem);
				newPoolItem.ArbeitsgangListe.Add(arbeitsgang);

				// Kapazität ermitteln 
				var kalPosListe = arbeitsgang.KoststItem.KalenderItem.KalenderPos.FindAll(xF => xF.Beginn.Date == xDate.Date);
				// A single-day operation counts its full start-to-end span. A multi-day operation
				// counts only the part falling on xDate, clipped by that day's calendar entries.
				if (arbeitsgang.StartTermin.Date == arbeitsgang.EndeTermin.Date)
				{
					// 1-Tages-Arbeitsgang
					newPoolItem.Kapazstunden += (arbeitsgang.EndeTermin - arbeitsgang.StartTermin).TotalHours;
				}
				else
				{
					// mehr-Tages-Arbeitsgang
					if (kalPosListe.Any())
					{
						if (arbeitsgang.StartTermin.Date == xDate.Date)
						{
							newPoolItem.Kapazstunden += (
								kalPosListe.Max(xF => xF.Ende) - arbeitsgang.StartTermin).TotalHours;
						}
						else if (arbeitsgang.EndeTermin.Date == xDate.Date)
						{
							newPoolItem.Kapazstunden += (
								arbeitsgang.EndeTermin - kalPosListe.Min(xF => xF.Beginn)).TotalHours;
						}
						else
						{
							// Days strictly between the start and end of the operation contribute
							// the day's full calendar capacity.
							newPoolItem.Kapazstunden += kalPosListe.Sum(xF => xF.Kapazitaet);
						}
					}
				}
			}

			return poolItemTemporary;
		}

		/// <summary>
		/// Linear reverse lookup of the week index. Returns null when no week has that index.
		/// </summary>
		private CalendarWeek GetWeeknumberByScrollValue(int xScrollvalue)
		{
			CalendarWeek week = null;

			foreach (var pair in WeekDayDict)
			{
				if (pair.Value == xScrollvalue)
				{
					week = pair.Key;
					break;
				}
			}

			return week;
		}

		/// <summary>
		///     Eventhandling Scrollen
		/// </summary>
		/// <param name="xSender">Sender</param>
		/// <param name="xE">Event</param>
		private void HScrollBar1Scroll(object xSender, ScrollEventArgs xE)
		{
			LoadData(xE.NewValue);
		}

		private void MouseScrollTimerLeftTick(object xSender, EventArgs xE)
		{
			// Stops at the left edge. Decrementing below Minimum would throw.
			if (hScrollBar1.Value == 0)
			{
				_MouseScrollTimerLeft.Stop();
				return;
			}

			hScrollBar1.Value -= 1;
			LoadData(hScrollBar1.Value);
		}

		/// <summary>
		///     Termininierung des Pool-Items
		/// </summary>
		/// <param name="xSender">Sender</param>
		/// <param name="xE">Event</param>
		/// <param name="xDrag2Kostengruppe"></param>
		private void PoolItemTerminierung(object xSender, EventArgs xE, bool xDrag2Kostengruppe = false)
		{
			if (xSender is lanveNiaBrowseGrid uBItemGrid == false)
				return;

			var args = xE as lanveNiaBrowseGrid.ubItemDragDropEventArgs;

			var boPoolItem = CurrentSelectedPoolItem;

			//wird vom Drag und Drop aufgerufen
			if (args?.DragDropItem?.RefBrowseBO is ubBoPoolItem)
			{
				CurrentSelectedPoolItem = args.DragDropItem.RefBrowseBO as ubBoPoolItem;
				boPoolItem = CurrentSelectedPoolItem;
			}

			if (boPoolItem == null)
				return;

			var newDateTime = DateTime.MinValue;

			//das StartDatum auf den gewünschten Scrolltag setzen
			if (newDateTime == DateTime.MinValue && uBItemGrid.Tag != null)
			{
				var tempDatum = DateTime.Parse(uBItemGrid.Tag.ToString());
				newDateTime = tempDatum.Date;
			}

			var curFinishDate = DateTime.MinValue;

			var firstPoolItemArbeitsgang = boPoolItem.ArbeitsgangListe.OrderBy(xF => xF.Arbposnr).First();
			//den Anschluss auf den gewünschten Tag setzen, aber der gemeinsame Anschluss bezieht sich auf alle beteiligten AGs

			var selectedOrderedArbeitsgangListe = new List<ubBoArbeitsgang>();
			// Walks backwards from the first dragged operation and collects the directly preceding
			// steps on the same cost centre. It stops at the first step on a different centre, so
			// only a contiguous block moves.
			foreach (var tempArbeitsgang in boPoolItem.Betriebsauftrag.ArbgangListe.FindAll(xF => xF.Arbposnr < firstPoolItemArbeitsgang.Arbposnr).OrderByDescending(xF => xF.Arbposnr))
			{
				// This compares references, so the items must be the same cost-centre object and
				// not just equal by ID.
				if (tempArbeitsgang.KoststItem != firstPoolItemArbeitsgang.KoststItem)
					break;
				selectedOrderedArbeitsgangListe.Add(tempArbeitsgang);
			}

			selectedOrderedArbeitsgangListe.Add(firstPoolItemArbeitsgang);

			// The same collection runs forward for the following steps on the same centre.
			foreach (var arbeitsgang in boPoolItem.Betriebsauftrag.ArbgangListe.FindAll(xF => xF.Arbposnr > firstPoolItemArbeitsgang.Arbposnr).OrderBy(xF => xF.Arbposnr))
			{
				if (arbeitsgang.KoststItem != firstPoolItemArbeitsgang.KoststItem)
					break;
				selectedOrderedArbeitsgangListe.Add(arbeitsgang);
			}

			var tempArbeitsgangDrag = (ubBoArbeitsgang)null;

			foreach (var poolItemArbeitsgang in selectedOrderedArbeitsgangListe.OrderBy(xF => xF.Arbposnr))
			{
				// The whole block is reassigned to this control's cost centre, because a drop from
				// another view moves the work here.
				poolItemArbeitsgang.KoststItem = this.Kostenstelle;

				if (xDrag2Kostengruppe)
				{
					var tempKostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == this.Kostenstelle.KostgruItem.KostgruID.ToString());
					if (tempKostst != null)
					{
						poolItemArbeitsgang.KostgruItem = this.Kostenstelle.KostgruItem;
						poolItemArbeitsgang.KoststItem = tempKostst;
					}
				}

				poolItemArbeitsgang.StartTermin = newDateTime;

				//den Vorgänger direkt ergänzen durch curFinishDate
				if (curFinishDate != DateTime.MinValue)
					poolItemArbeitsgang.StartTermin = curFinishDate;

				// A step is never scheduled before its earliest allowed start, even if the drop
				// target is earlier.
				if (poolItemArbeitsgang.StartTermin < poolItemArbeitsgang.ubFruehesterBeginn)
					poolItemArbeitsgang.StartTermin = poolItemArbeitsgang.ubFruehesterBeginn;

				var terminierungsManagerLeitstand =
					new TerminierungsManagerLeitstand(poolItemArbeitsgang)
					{
						TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
						AnschlussVariante =
						{
							Anschluss = false
						}
					};
				terminierungsManagerLeitstand.StartTerminierung(false);
				curFinishDate = poolItemArbeitsgang.EndeTermin;
				tempArbeitsgangDrag = poolItemArbeitsgang;
			}

			// Only the first open successor after the block is shifted to follow it. Steps after
			// that are not touched here.
			if (tempArbeitsgangDrag?.NachAfoItemNurOffene != null)
			{
				tempArbeitsgangDrag.NachAfoItemNurOffene.StartTermin = tempArbeitsgangDrag.EndeTermin;
				var terminierungsManagerLeitstand = new TerminierungsManagerLeitstand(tempArbeitsgangDrag.NachAfoItemNurOffene) { TerminierungsArt = ubEnumTerminierungsart.Vorwaerts, AnschlussVariante = { Anschluss = false } };
				terminierungsManagerLeitstand.StartTerminierung(false);
			}

			SchedMainManager.RefreshGui();
			RefreshPools();
			SearchForPoolItem(CurrentSelectedPoolItem);

			//wenn es sich um einen APS-Lauf handelt, dann den Nachfolger verschieben
			if (EinzelApsLaufAktiv)
			{
				if (tempArbeitsgangDrag?.NachAfoItemNurOffene != null)
				{
					var arbeitsgangTermManagerRefresh = new ArbgangTerminierungsManagerLeitstand(tempArbeitsgangDrag.NachAfoItemNurOffene, null, false, null) { EinzelApsLaufAktiv = true };
					arbeitsgangTermManagerRefresh.ArbgangMovingManuell(ubEnumSchiebeArt.NurDiesenArbeitsgang, new ubBoAnschlussvariante(), new ubBoFolgeArbeitsgaengeSchieben(), new ubBoSchiebeVarianteStruktur(), false);
					// The handler is attached after ArbgangMovingManuell has been called. A
					// completion raised synchronously inside that call would not reach it.
					arbeitsgangTermManagerRefresh.PermanentApsTaskCompleted += ArbgangTermManagerPermanentApsTaskCompleted;
				}
			}
		}

		/// <summary>
		///     Pool-Listview Eventhandling
		/// </summary>
		/// <param name="xSender">Sender</param>
		/// <param name="xE">Event</param>
		private void RefDataGridViewSelectionChanged(object xSender, EventArgs xE)
		{
			//wird auch aufgerufen wenn kein Fokus vom DataGridView ist, daher abbrechen, wenn kein DataGridView fokusiert ist
			if (xSender is BRIRITORDataGridView ubView && ubView.Focused == false)
				return;

			//ohne Mülltonne weil zwischen den Tagen hin und her rutschen
			RemovePoolSelectionChangedEvents();

			// alle andere Selektionen löschen
			for (var i = 0; i < SettingsHelper.ExtSetting.PoolplanerSettings.Poolcount; i++)
			{
				if (!(_PoolplanerControlItemDictionary.TryGetValue(i, out var mctlPoolplanerDay)))
					continue;

				// Skips only the grid that raised the event, so its own selection survives.
				if (!(xSender as BRIRITORDataGridView != mctlPoolplanerDay.PoolplanerControlItemDataGrid.RefDataGridView))
					continue;

				mctlPoolplanerDay.PoolplanerControlItemDataGrid.RefDataGridView.ClearSelection();
			}

			//das GridView in dem das Item jetzt selektiert ist ignoriert jetzt natürlich den SelectionChange 
			SetPoolSelectionChangedEvents();

			var grid = xSender as BRIRITORDataGridView;
			if (grid?.SelectedRows.Count <= 0)
				return;

			var boPoolItem = grid?.SelectedRows[0].DataBoundItem as ubBoPoolItem;

			if (boPoolItem == null)
				return;

			// zum Löschen des Poolitems
			CurrentSelectedPoolItem = boPoolItem;
			Console.WriteLine(CurrentSelectedPoolItem.Betriebsauftrag.Betaufnr);

			PoolGridViewSelectionChanged?.Invoke(xSender, xE);
		}

		/// <summary>
		///     Aktualisieren Poolplaner und Hauptpool
		/// </summary>
		private void RefreshPools()
		{
			//Hauptpool-Aktualisieren
			RefreshMainPool?.Invoke(this, new EventArgs());

			//Poolplaner-Aktualiseren
			LoadData(hScrollBar1.Value);
		}

		/// <summary>
		///     Eventhandler des Pool-Grids auf Null setzen
		/// </summary>
		private void RemovePoolSelectionChangedEvents()
		{
			for (var i = 0; i < SettingsHelper.ExtSetting.PoolplanerSettings.Poolcount; i++)
			{
				if (_PoolplanerControlItemDictionary.TryGetValue(i, out var mctlPoolplanerDay))
					mctlPoolplanerDay.PoolplanerControlItemDataGrid.RefDataGridView.SelectionChanged -= RefDataGridViewSelectionChanged;
			}
		}

		/// <summary>
		///     Timer-Tick zum Scrollen nach rechts
		/// </summary>
		private void ScrollTimerRightTick(object xSender, EventArgs xE)
		{
			// Stops at Maximum. Incrementing past it would throw.
			if (hScrollBar1.Value == hScrollBar1.Maximum)
			{
				_MouseScrollTimerRight.Stop();
				return;
			}

			hScrollBar1.Value += 1;
			LoadData(hScrollBar1.Value);
		}

		private void SetHeaderKapazInfos(List<ubBoPoolItem> xPoolItemListe, DateTime xDatum, int xDay)
		{
			int nummberOfDays = 1;
			if (SettingsHelper.ExtSetting.PoolplanerSettings.Zeitart == ubEnumZeitart.Woche)
				nummberOfDays = 6;

			var freieKapazitaet = 0.0;
			var anzahlRessourcen = 0.0;

			for (var i = 0; i < nummberOfDays; i++)
			{
				// Only the first calendar entry per day is used here, while the load calculation
				// sums every entry of the day.
				var kostenstelleKalped = this.Kostenstelle.KalenderItem.KalenderPos.FirstOrDefault(xF => xF.Beginn.Date == xDatum.AddDays(i).Date);

				// This resets on every day of the loop, so the resource count that takes effect is
				// the one for the last day of the column.
				anzahlRessourcen = 1;

				if (this.Kostenstelle.AnzahlRessourcen > 1)
					anzahlRessourcen = this.Kostenstelle.AnzahlRessourcen;

				if (kostenstelleKalped != null && kostenstelleKalped.AnzahlRessourcen > 1)
					anzahlRessourcen = kostenstelleKalped.AnzahlRessourcen;

				if (kostenstelleKalped != null)
				{
					// Only calendar days from today onward count as free capacity, so past days in
					// a week column lower the denominator.
					if (kostenstelleKalped.Beginn.Date >= DateTime.Now.Date)
					{
						freieKapazitaet += kostenstelleKalped.Kapazitaet;
					}
				}
			}

			if (_PoolplanerControlItemDictionary.TryGetValue(xDay, out var mctlPoolplanerDayItem) == false)
				return;

			mctlPoolplanerDayItem.SetKapazLabelText($"Kapaz.: {Math.Round(xPoolItemListe.Sum(xF => xF.Kapazstunden), 2)} / {freieKapazitaet * anzahlRessourcen} Std.");
			mctlPoolplanerDayItem.SetKapazVerfuegbarText($"Verf.: {Math.Round(freieKapazitaet * anzahlRessourcen - xPoolItemListe.Sum(xF => xF.Kapazstunden), 2)} Std.");

			// The percentage is booked hours over free hours times resources. Example: 12 booked
			// against 8 free hours and 2 resources gives 100 / 16 * 12 = 75%. With zero free
			// capacity the double division yields infinity or NaN rather than throwing.
			var prozentValue = 100 / (freieKapazitaet * anzahlRessourcen) * xPoolItemListe.Sum(xF => xF.Kapazstunden);

			//set FillColor
			mctlPoolplanerDayItem.SetProzentValueText($"{prozentValue:N0}%");
			mctlPoolplanerDayItem.SetLabelRessourcen("Res.: " + anzahlRessourcen.ToString(CultureInfo.InvariantCulture));
			mctlPoolplanerDayItem.HeaderPanel.BackColor = GetColor(prozentValue);
		}

		private void SetPoolSelectionChangedEvents()
		{
			for (var i = 0; i < SettingsHelper.ExtSetting.PoolplanerSettings.Poolcount; i++)
			{
				if (_PoolplanerControlItemDictionary.TryGetValue(i, out var mctlPoolplanerDay))
					mctlPoolplanerDay.PoolplanerControlItemDataGrid.RefDataGridView.SelectionChanged += RefDataGridViewSelectionChanged;
			}
		}

		private void LanveNiaBrowseGridPoolplanerControlDayItemDragDropEvent(object xSender, EventArgs xE)
		{
			FinishDragDrop(xSender, xE);
		}

		private void LanveNiaBrowseGridPoolplanerControlDayItemDragDropStartEvent(object xSender, EventArgs xE)
		{
			StartDragDrop();
		}

		#endregion

		#region Vom Komponenten-Designer generierter Code

		/// <summary>
		///     Verwendete Ressourcen bereinigen
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		///     Initialisierung der Controls
		/// </summary>
		private void InitializeComponent()
		{
			this.hScrollBar1 = new HScrollBar();
			this.tableLayoutPanelTimeline = new TableLayoutPanel();
			this.SuspendLayout();
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.hScrollBar1.Location = new Point(3, 340);
			this.hScrollBar1.Maximum = 450;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new Size(837, 17);
			this.hScrollBar1.TabIndex = 14;
			this.hScrollBar1.Scroll += new ScrollEventHandler(this.HScrollBar1Scroll);
			// 
			// tableLayoutPanelTimeline
			// 
			this.tableLayoutPanelTimeline.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanelTimeline.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanelTimeline.ColumnCount = 1;
			this.tableLayoutPanelTimeline.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28571F));
			this.tableLayoutPanelTimeline.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28571F));
			this.tableLayoutPanelTimeline.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28571F));
			this.tableLayoutPanelTimeline.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28571F));
			this.tableLayoutPanelTimeline.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28571F));
			this.tableLayoutPanelTimeline.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28571F));
			this.tableLayoutPanelTimeline.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 14.28571F));
			this.tableLayoutPanelTimeline.Location = new Point(3, 3);
			this.tableLayoutPanelTimeline.Name = "tableLayoutPanelTimeline";
			this.tableLayoutPanelTimeline.RowCount = 1;
			this.tableLayoutPanelTimeline.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanelTimeline.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanelTimeline.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanelTimeline.Size = new Size(837, 334);
			this.tableLayoutPanelTimeline.TabIndex = 13;
			// 
			// lanveNiaPoolplanerControl
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.hScrollBar1);
			this.Controls.Add(this.tableLayoutPanelTimeline);
			this.Name = "lanveNiaPoolplanerControl";
			this.Size = new Size(843, 361);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
