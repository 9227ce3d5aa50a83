/*
 * Builds and drives a second Gantt chart around one selected ubBoArbeitsgang. LoadBalken fills the
 * chart with a top row for the operation's KostgruItem, one child row per matching ubBoKostst, and
 * a timebar for each unfinished operation on those rows. It also collects candidate start dates
 * per row in _PossibleDates and indexes the timebars in DbiKonflitmanagerArbgangDict.
 * SetNextTermin and SetPrevTermin read both of these, so LoadBalken must run first; they step the
 * operation's StartTermin through the candidates, reschedule it with
 * TerminierungsManagerLeitstand, keep it inside the _MinimumDate/_MaximumDate window and raise
 * TerminError when they have to clamp it. The mouse handlers keep a single rich-text tooltip
 * control on the parent form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Utilities;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Konfliktmanager
{
    public class SchedKonfliktManagerGanttManager
    {
        #region Private Fields

        /// <summary>
        /// Form that hosts the tooltip control: the control is added to its Controls, placed in its
        /// client coordinates and kept inside its Width and Height.
        /// </summary>
        private readonly Form _ParentForm;
        /// <summary>
        /// Chart that every method draws into or scrolls; it is set once in the constructor.
        /// </summary>
        private readonly GanttControl _ScheduleApsKonfliktmanagerGantt;

        #endregion

        #region Public Constructors

        public SchedKonfliktManagerGanttManager(GanttControl xScheduleApsKonfliktmanagerGantt, Form xParentForm)
        {
            _ScheduleApsKonfliktmanagerGantt = xScheduleApsKonfliktmanagerGantt;
            _ParentForm = xParentForm;
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Raised with the adjusted ubBoArbeitsgang as sender and a TerminErrorEventArgs whose
        /// Status holds the message, whenever a stepped date had to be pulled back into the window.
        /// </summary>
        public event EventHandler TerminError;

        #endregion

        #region Public Methods

        public void DoScrollToDateTime(DateTime xTargetDateTime)
        {
            _ScheduleApsKonfliktmanagerGantt.ScrollToDateTime(xTargetDateTime, 1);
        }

        /// <summary>
        /// Looks the Guid up in the shared dictionary. An unknown Guid gives a new ubDbiArbgang
        /// that is in neither the dictionary nor the chart, so setting Start or End on it changes
        /// nothing shown; the method never returns null.
        /// </summary>
        public ubDbiArbgang GetKonfliktmanagerGanttDbiObject(Guid xGuid)
        {
            return DbiKonflitmanagerArbgangDict.TryGetValue(xGuid, out var xDbiArbgang) ? xDbiArbgang : new ubDbiArbgang();
        }

        /// <summary>
        /// Rebuilds the whole chart for xArbeitsgang. xMinimumDate and xMaximumDate bound the
        /// window; DateTime.MinValue or DateTime.MaxValue means that side has no bound.
        /// xVorgaengerNachfolger chooses which operations of the same Betaufnr are greyed.
        /// </summary>
        public void LoadBalken(ubBoArbeitsgang xArbeitsgang, ubEnumVorgaengerNachfolger xVorgaengerNachfolger, DateTime xMinimumDate, DateTime xMaximumDate)
        {
            _MinimumDate = xMinimumDate;
            _MaximumDate = xMaximumDate;

            // The dictionary is static, so this clear also empties it for every other instance of
            // this class.
            DbiKonflitmanagerArbgangDict.Clear();
            _PossibleDates = new Dictionary<ubBoKostst, List<DateTime>>();
            // After this reset, the next SetPrevTermin searches down from the operation's
            // StartTermin instead of from an earlier step.
            _LastPrevDate = DateTime.MinValue;
            _ScheduleApsKonfliktmanagerGantt.RessourceItems.Clear();
            // Keeps the resource list 70 pixels narrower than the list of the main schedule chart.
            _ScheduleApsKonfliktmanagerGantt.RessourceListWidth = SchedGanttManager.ManageScheduleGantt.RessourceListWidth - 70;
            _ScheduleApsKonfliktmanagerGantt.GuideLines.Clear();

            // Adds one day of padding on each side. For example, a window from the 10th to the
            // 20th shows the 9th to the 21st. An open bound leaves the chart's own first or last
            // date as it is.
            if (_MinimumDate != DateTime.MinValue)
                _ScheduleApsKonfliktmanagerGantt.FirstDateTime = _MinimumDate.AddDays(-1);

            if (_MaximumDate != DateTime.MaxValue)
                _ScheduleApsKonfliktmanagerGantt.LastDateTime = _MaximumDate.AddDays(1);

            ubDbiArbgang xArbgang = null;

            // Group row. Every Kostst row built below is added under it, and it is expanded before
            // being added to the chart.
            var xTopRessource = new ubDbiKostgru
            {
                ID = Guid.NewGuid(),
                Text = ToolTipHelper.GetLogicalExpression(xArbeitsgang.KoststItem.KostgruItem, SettingsHelper.ExtSetting.KostgruTextGantt),
                ItemKostgru = xArbeitsgang.KoststItem.KostgruItem,
                FillType = EnumFillType.Solid,
                BackgroundColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor),
            };

            _ScheduleApsKonfliktmanagerGantt.ExpandRessourceItem(xTopRessource);

            _ScheduleApsKonfliktmanagerGantt.RessourceItems.Add(xTopRessource);

            // Covers every entry of KostenstellenList that has the same KostgruID as the selected
            // operation's Kostst.
            foreach (var xKoststItem in DataStoreManager.KostenstellenList.FindAll(delegate (ubBoKostst xF)
                {
                    return xF.KostgruItem.KostgruID == xArbeitsgang.KoststItem.KostgruItem.KostgruID;
                }))
            {
                // Rows marked IstKostengruppenStellvertreter get no row of their own.
                if (xKoststItem.IstKostengruppenStellvertreter)
                    continue;
                // If ZeigeAlleKostenstellen is off, only the selected operation's own Kostst gets
                // a row.
                if (!SettingsHelper.ExtSetting.PermanenterApsLaufKonfliktmanagerSettings.ZeigeAlleKostenstellen)
                {
                    if (xKoststItem.KoststID != xArbeitsgang.KoststItem.KoststID)
                        continue;
                }

                var xArgList = new List<DateTime>();

                // If the KoststID equals the group ID as text, the row shows the group's text;
                // otherwise it shows its own Kostst text.
                var xKostst2Schedule = new ubDbiKostst
                {
                    ID = Guid.NewGuid(),
                    Text = xKoststItem.KoststID == xKoststItem.KostgruItem.KostgruID.ToString()
                        ? ToolTipHelper.GetLogicalExpression(xKoststItem.KostgruItem, SettingsHelper.ExtSetting.KostgruTextGantt)
                        : ToolTipHelper.GetLogicalExpression(xKoststItem, SettingsHelper.ExtSetting.KoststTextGantt),
                    ItemKostst = xKoststItem,
                    FillType = EnumFillType.Solid,
                    BackgroundColor = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor),
                };
                xKostst2Schedule.ItemKostst = xKoststItem;
                // Default row height. It is replaced below when ItemHeightList has an entry for
                // this KoststID.
                xKostst2Schedule.Height = 65;

                // Kapazitäten
                SchedMainManager.LoadKapazitaeten2Graphic(_ScheduleApsKonfliktmanagerGantt, xKostst2Schedule, null, xKostst2Schedule.ItemKostst);

                // The stored height gets 20 added, so a stored 45 gives a 65-pixel row.
                if (SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == xKostst2Schedule.ItemKostst.KoststID.ToString()) != null)
                {
                    var xItemHeight = SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == xKostst2Schedule.ItemKostst.KoststID.ToString());

                    if (xItemHeight != null)
                        xKostst2Schedule.Height = xItemHeight.Height + 20;
                }

                // Key date Markers
                _ScheduleApsKonfliktmanagerGantt.GuideLines.Add(new GuideLine(_MinimumDate, Color.Red));
                // With the line before it, draws red guide lines at both window bounds. These two
                // lines sit inside the row loop, so they are added again for each row built.
                _ScheduleApsKonfliktmanagerGantt.GuideLines.Add(new GuideLine(_MaximumDate, Color.Red));

                // An operation that starts before the window is moved to _MinimumDate and
                // scheduled forward without Anschluss. This happens before its timebar is built,
                // so the chart shows the moved dates.
                if (xArbeitsgang.StartTermin < _MinimumDate)
                {
                    xArbeitsgang.StartTermin = _MinimumDate;

                    var xKoststTerminierungsmanager = new TerminierungsManagerLeitstand(xArbeitsgang)
                    {
                        TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
                        AnschlussVariante =
                                    {
                                        Anschluss = false
                                    }
                    };

                    xKoststTerminierungsmanager.StartTerminierung(false, false);
                }

                xTopRessource.RessourceItems.Add(xKostst2Schedule);

                // Every operation on this Kostst except those in state FertigenBeendet gets a
                // timebar.
                foreach (var xArgang in DataStoreManager.ArbeitsgangList.FindAll(delegate (ubBoArbeitsgang xF)
                    {
                        return xF.KoststItem.KoststID == xKoststItem.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet;
                    }))
                {
                    // Starts from ubClone of the main chart's object for the same dbiRefArbgang.
                    // If the result is null or not a ubDbiArbgang, the operation is skipped.
                    var xDbiArbgang = SchedGanttManager.GetDbiObject(xArgang.dbiRefArbgang).ubClone() as ubDbiArbgang;

                    if (xDbiArbgang == null)
                        continue;

                    // Keys the bar by dbiRefArbgang, which is the Guid that SetNextTermin and
                    // SetPrevTermin later pass to GetKonfliktmanagerGanttDbiObject.
                    xDbiArbgang.ID = xArgang.dbiRefArbgang;

                    // Only the selected operation is marked. Its bar is kept in xArbgang so that
                    // it can be added to SelectedTimebars after the loop.
                    xDbiArbgang.IsSelected = xArgang.ID == xArbeitsgang.ID;

                    if (xArgang.ID == xArbeitsgang.ID)
                        xArbgang = xDbiArbgang;

                    xDbiArbgang.BackgroundColor = xDbiArbgang.BackgroundColor;
                    xDbiArbgang.FillType = xDbiArbgang.FillType;
                    
                    // Bars for operations where istIstArbgang is true are locked.
                    if (xArgang.istIstArbgang())
                        xDbiArbgang.Locked = true;

                    // Operations of the same order that come after the selected one are greyed
                    // when predecessors are shown; the next block greys earlier ones when
                    // successors are shown. Both apply for Eigener.
                    if (xArgang.ID != xArbeitsgang.ID
                        && xArgang.BetaufItem.Betaufnr == xArbeitsgang.BetaufItem.Betaufnr
                        && xVorgaengerNachfolger.In(ubEnumVorgaengerNachfolger.Vorgaenger, ubEnumVorgaengerNachfolger.Eigener)
                        && xArgang.Arbposnr > xArbeitsgang.Arbposnr)
                    {
                        xDbiArbgang.BackgroundColor = Color.AliceBlue;
                        xDbiArbgang.ForegroundColor = Color.Silver;
                    }
                    if (xArgang.ID != xArbeitsgang.ID
                        && xArgang.BetaufItem.Betaufnr == xArbeitsgang.BetaufItem.Betaufnr
                        && xVorgaengerNachfolger.In(ubEnumVorgaengerNachfolger.Nachfolger, ubEnumVorgaengerNachfolger.Eigener)
                        && xArgang.Arbposnr < xArbeitsgang.Arbposnr)
                    {
                        xDbiArbgang.BackgroundColor = Color.AliceBlue;
                        xDbiArbgang.ForegroundColor = Color.Silver;
                    }

                    // The bar's Tag points back to its business operation.
                    xDbiArbgang.Tag = xArgang;
                    
                    // If two bars share an ID, the first one stays in the dictionary. Every bar is
                    // still drawn.
                    if (!DbiKonflitmanagerArbgangDict.ContainsKey(xDbiArbgang.ID))
                        DbiKonflitmanagerArbgangDict.Add(xDbiArbgang.ID, xDbiArbgang);

                    xKostst2Schedule.AddTimebarItem(xDbiArbgang);

                    // Other operations give their start and end as candidate dates. Each date that
                    // is not a window bound also gets a blue one-hour marker.
                    if (xArgang.ID != xArbeitsgang.ID)
                    {
                        xArgList.Add(xArgang.StartTermin);
                        xArgList.Add(xArgang.EndeTermin);

                        if (xArgang.StartTermin != _MinimumDate && xArgang.StartTermin != _MaximumDate)
                        {
                            var xGanttAreaItem = new GanttArea
                            {
                                Start = xArgang.StartTermin,
                                End = xArgang.StartTermin.AddMinutes(60),
                                BackgroundColor = Color.Blue,
                                BackgroundColorTo = Color.Blue
                            };
                            xKostst2Schedule.AddGanttAreaItem(xGanttAreaItem);
                        }
                        if (xArgang.EndeTermin != _MinimumDate && xArgang.EndeTermin != _MaximumDate)
                        {
                            // This marker covers the hour before EndeTermin, with Start set later
                            // than End. For an operation that ends at 14:00, Start is 14:00 and
                            // End is 13:00.
                            var xGanttAreaItem = new GanttArea
                            {
                                Start = xArgang.EndeTermin,
                                End = xArgang.EndeTermin.AddMinutes(-60),
                                BackgroundColor = Color.Blue,
                                BackgroundColorTo = Color.Blue
                            };
                            xKostst2Schedule.AddGanttAreaItem(xGanttAreaItem);
                        }
                    }
                    // The current time is added once for each operation on the row, the selected
                    // one included. A row that has operations therefore always offers "now" as a
                    // candidate, and a row without operations gets an empty list.
                    xArgList.Add(DateTime.Now);
                }

                // The list is keyed by the ubBoKostst object. The stepping methods find it through
                // xArbeitsgang.KoststItem, so that item must match this key.
                _PossibleDates.Add(xKoststItem, xArgList);
            }

            // Blue guide line at the current time.
            _ScheduleApsKonfliktmanagerGantt.GuideLines.Add(new GuideLine(DateTime.Now, Color.Blue));
            _ScheduleApsKonfliktmanagerGantt.ScrollToDateTime(xArbeitsgang.StartTermin, 2);

            // xArbgang is set only when the selected operation was found on a row that was built.
            if (xArbgang != null)
            {
                SchedMainManager.EnsureVisibility(xArbeitsgang);
                var xSelectedTimebarItem = new SelectedTimebarItem { TimebarItem = xArbgang };
                _ScheduleApsKonfliktmanagerGantt.SelectedTimebars.Add(xSelectedTimebarItem);
            }
            _ScheduleApsKonfliktmanagerGantt.Refresh();
        }

        /// <summary>
        /// Sets the width of the resource list.
        /// </summary>
        public void SetListWidth(int xWidth)
        {
            _ScheduleApsKonfliktmanagerGantt.RessourceListWidth = xWidth;

            if (_ScheduleApsKonfliktmanagerGantt != null)
                _ScheduleApsKonfliktmanagerGantt.RessourceListWidth = xWidth;
        }

        /// <summary>
        /// Moves the start to the smallest candidate that is strictly later than the current
        /// StartTermin. With candidates 08:00, 10:00 and 12:00 and a start of 10:00, the new start
        /// is 12:00. It also resets _LastPrevDate, so a later SetPrevTermin counts down from the
        /// new start.
        /// </summary>
        public void SetNextTermin(ubBoArbeitsgang xArbeitsgang)
        {
            _LastPrevDate = DateTime.MinValue;
            var xDbiArbgang = GetKonfliktmanagerGanttDbiObject(xArbeitsgang.dbiRefArbgang);

            if (xDbiArbgang == null)
                return;

            if (!_PossibleDates.TryGetValue(xArbeitsgang.KoststItem, out var xDateList))
                return;

            var xLastDateTime = xDateList.OrderBy(delegate (DateTime xF)
                {
                    return xF;
                }).FirstOrDefault(delegate (DateTime xF)
                    {
                        return xF > xArbeitsgang.StartTermin;
                    });

            // When there is no later candidate, FirstOrDefault returns default(DateTime), which is
            // MinValue, and nothing changes.
            if (xLastDateTime == DateTime.MinValue)
                return;

            xArbeitsgang.StartTermin = xLastDateTime;

            // Forward scheduling from the new start, without Anschluss, recomputes EndeTermin.
            var xKoststTerminierungsmanager = new TerminierungsManagerLeitstand(xArbeitsgang)
            {
                TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
                AnschlussVariante =
                    {
                        Anschluss = false
                    }
            };

            xKoststTerminierungsmanager.StartTerminierung(false, false);

            // If the end passes the window, EndeTermin is set to ubSpaetestesEnde, the operation
            // is scheduled backward from there, and TerminError reports the maximum date.
            if (xArbeitsgang.EndeTermin > _MaximumDate)
            {
                xArbeitsgang.EndeTermin = xArbeitsgang.ubSpaetestesEnde;

                var xKoststTerminierungsmanager2 = new TerminierungsManagerLeitstand(xArbeitsgang)
                {
                    TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts,
                    AnschlussVariante =
                        {
                            Anschluss = false
                        }
                };

                xKoststTerminierungsmanager2.StartTerminierung(false, false);

                TerminError?.Invoke(xArbeitsgang, new TerminErrorEventArgs
                {
                    Status = "Arbeitsgang darf den " + _MaximumDate.ToShortDateString() + " nicht überschreiten!"
                });
            }

            // This check runs after the end check. If a backward schedule pushed the start before
            // the window, it is scheduled forward again from ubFruehesterBeginn, so both events
            // can fire in one call.
            if (xArbeitsgang.StartTermin < _MinimumDate)
            {
                xArbeitsgang.StartTermin = xArbeitsgang.ubFruehesterBeginn;

                var xKoststTerminierungsmanager2 = new TerminierungsManagerLeitstand(xArbeitsgang)
                {
                    TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
                    AnschlussVariante =
                        {
                            Anschluss = false
                        }
                };

                xKoststTerminierungsmanager2.StartTerminierung(false, false);

                TerminError?.Invoke(xArbeitsgang, new TerminErrorEventArgs
                {
                    Status = "Arbeitsgang kann frühestens am " + _MinimumDate.ToShortDateString() + " beginnen!"
                });
            }

            // Copies the final dates onto the chart's bar. The bar comes from the shared
            // dictionary filled by LoadBalken.
            xDbiArbgang.Start = xArbeitsgang.StartTermin;
            xDbiArbgang.End = xArbeitsgang.EndeTermin;

            xArbeitsgang.StartTermin = xArbeitsgang.StartTermin;
            xArbeitsgang.EndeTermin = xArbeitsgang.EndeTermin;
            
            _ScheduleApsKonfliktmanagerGantt.ScrollToDateTime(xArbeitsgang.StartTermin, 3);
            _ScheduleApsKonfliktmanagerGantt.Refresh();

            // Reloads SchedDurchlaufManager with the first operation whose main-chart object is
            // selected; if there is no such operation, it gets null.
            SchedDurchlaufManager.LoadBalken(DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected));
        }

        /// <summary>
        /// Steps the start down through the candidates. _LastPrevDate remembers the last date
        /// chosen, so repeated calls keep going down even when rescheduling moves StartTermin. With
        /// candidates 08:00, 10:00 and 12:00 and a start of 12:00, calls give 10:00, then 08:00,
        /// then nothing.
        /// </summary>
        public void SetPrevTermin(ubBoArbeitsgang xArbeitsgang)
        {
            var xDbiArbgang = GetKonfliktmanagerGanttDbiObject(xArbeitsgang.dbiRefArbgang);

            if (xDbiArbgang == null)
                return;

            if (!_PossibleDates.TryGetValue(xArbeitsgang.KoststItem, out var xDateList))
                return;

            // The search starts below _LastPrevDate when it is set, and below StartTermin
            // otherwise.
            _LastPrevDate = xDateList.OrderByDescending(delegate (DateTime xF)
                {
                    return xF;
                }).FirstOrDefault(xF => xF < (_LastPrevDate != DateTime.MinValue ? _LastPrevDate : xArbeitsgang.StartTermin));

            // No earlier candidate leaves _LastPrevDate at MinValue, so the next call searches
            // from StartTermin again.
            if (_LastPrevDate == DateTime.MinValue)
                return;

            xArbeitsgang.StartTermin = _LastPrevDate;

            var xKoststTerminierungsmanager = new TerminierungsManagerLeitstand(xArbeitsgang)
            {
                TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
                AnschlussVariante =
                    {
                        Anschluss = false
                    }
            };

            xKoststTerminierungsmanager.StartTerminierung(false, false);

            if (xArbeitsgang.EndeTermin > _MaximumDate)
            {
                xArbeitsgang.EndeTermin = xArbeitsgang.ubSpaetestesEnde;

                var xKoststTerminierungsmanager2 = new TerminierungsManagerLeitstand(xArbeitsgang)
                {
                    TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts,
                    AnschlussVariante =
                        {
                            Anschluss = false
                        }
                };

                xKoststTerminierungsmanager2.StartTerminierung(false, false);

                TerminError?.Invoke(xArbeitsgang, new TerminErrorEventArgs
                {
                    Status = "Arbeitsgang darf den " + _MaximumDate.ToShortDateString() + " nicht überschreiten!"
                });
            }

            if (xArbeitsgang.StartTermin < _MinimumDate)
            {
                xArbeitsgang.StartTermin = xArbeitsgang.ubFruehesterBeginn;

                var xKoststTerminierungsmanager2 = new TerminierungsManagerLeitstand(xArbeitsgang)
                {
                    TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
                    AnschlussVariante =
                        {
                            Anschluss = false
                        }
                };

                xKoststTerminierungsmanager2.StartTerminierung(false, false);

                TerminError?.Invoke(xArbeitsgang, new TerminErrorEventArgs
                {
                    Status = "Arbeitsgang kann frühestens am " + _MinimumDate.ToShortDateString() + " beginnen!"
                });
            }

            xDbiArbgang.Start = xArbeitsgang.StartTermin;
            xDbiArbgang.End = xArbeitsgang.EndeTermin;

            xArbeitsgang.StartTermin = xArbeitsgang.StartTermin;
            xArbeitsgang.EndeTermin = xArbeitsgang.EndeTermin;

            // Only this bar is drawn in front of overlapping bars.
            _ScheduleApsKonfliktmanagerGantt.TimebarItemsToFront.Clear();
            _ScheduleApsKonfliktmanagerGantt.TimebarItemsToFront.Add(xDbiArbgang);
            _ScheduleApsKonfliktmanagerGantt.ScrollToDateTime(xArbeitsgang.StartTermin, 2);
            _ScheduleApsKonfliktmanagerGantt.Refresh();

            SchedDurchlaufManager.LoadBalken(DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected));
        }

        /// <summary>
        /// A change that would make TimeDistance zero or negative is ignored. For example, a
        /// distance of 5 with -5 stays at 5.
        /// </summary>
        public void SetTimeDistance(int xDistanceValue)
        {
            if (_ScheduleApsKonfliktmanagerGantt.TimeDistance + xDistanceValue <= 0)
                return;

            _ScheduleApsKonfliktmanagerGantt.TimeDistance = _ScheduleApsKonfliktmanagerGantt.TimeDistance + xDistanceValue;
            _ScheduleApsKonfliktmanagerGantt.RefreshGraphs();
        }

        /// <summary>
        /// Pushes other operations in xArbeitsgangListe that overlap xArbeitsgang to just after its
        /// end. Overlap is strict, so bars that only touch are left alone. They are handled in
        /// StartTermin order, and each one moved is placed one minute later than the one before.
        /// </summary>
        public void UpdateConcurrentArbeitsgaenge(ubBoArbeitsgang xArbeitsgang, List<ubBoArbeitsgang> xArbeitsgangListe)
        {
            var xMinuten = 0;
            foreach (var xConcurrentArbeitsgang in xArbeitsgangListe.OrderBy(xF => xF.StartTermin)
                .ToList()
                .FindAll(xF => xF.ID != xArbeitsgang.ID && xArbeitsgang.StartTermin < xF.EndeTermin &&
                               xArbeitsgang.EndeTermin > xF.StartTermin))
            {
                // A Fixiert operation is skipped only when FixierungAufheben has the value false.
                // If it has no value, or is true, the operation is moved.
                if (xConcurrentArbeitsgang.Fixiert)
                {
                    if (SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben.HasValue)
                    {
                        if (!SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben.Value)
                            continue;
                    }
                }

                // Operations that start more than one minute before xArbeitsgang are left alone.
                // With xArbeitsgang at 10:00, one at 09:58 stays and one at 09:59:30 is moved.
                if (xArbeitsgang.StartTermin - xConcurrentArbeitsgang.StartTermin > TimeSpan.FromMinutes(1))
                    continue;

                // Offsets count from xArbeitsgang's end: the first one moved starts at end plus 0
                // minutes, the next at end plus 1. They do not count from the new end of the
                // operation moved before.
                xConcurrentArbeitsgang.StartTermin = xArbeitsgang.EndeTermin.AddMinutes(xMinuten);

                var xKoststTerminierungsmanager = new TerminierungsManagerLeitstand(xConcurrentArbeitsgang)
                {
                    TerminierungsArt = ubEnumTerminierungsart.Vorwaerts,
                    AnschlussVariante =
                    {
                        Anschluss = false
                    }
                };

                // Forward scheduling from the new start recomputes the moved operation's end.
                xKoststTerminierungsmanager.StartTerminierung(false, false);

                xMinuten++;
            }
        }
        #endregion

        #region Private Methods
        public void DbiSchedule3ValuePoint(object xSender, EventArgs xE)
        {
        }

        /// <summary>
        /// Shows a tooltip only for a TimebarMouseOverEventArgs on a ubDbiArbgang whose ID matches
        /// some operation's dbiRefArbgang.
        /// </summary>
        public void DbiScheduleApsKonfliktmanagerBeforeToolTips(object xSender, EventArgs xE)
        {
            if (xE is not TimebarMouseOverEventArgs e)
                return;

            #region Try Catch
            try
            {
                if (e.TimebarItem is not ubDbiArbgang xDbiArbgang)
                    return;

                var xArbeitsgang = DataStoreManager.ArbeitsgangList.Find(xF => xF.dbiRefArbgang == xDbiArbgang.ID);

                if (xArbeitsgang == null)
                    return;

                var xRettTooltipText = ToolTipHelper.GetLogicalExpression(xArbeitsgang, SettingsHelper.ExtSetting.ToolTip);

                // Holding key 1 switches to ToolTipAlternative and key 2 to ToolTipAlternative2.
                // If both are held, key 2 wins because its check runs last.
                if (Keyboard.IsKeyDown(Key.D1))
                    xRettTooltipText = ToolTipHelper.GetLogicalExpression(xArbeitsgang, SettingsHelper.ExtSetting.ToolTipAlternative);

                if (Keyboard.IsKeyDown(Key.D2))
                    xRettTooltipText = ToolTipHelper.GetLogicalExpression(xArbeitsgang, SettingsHelper.ExtSetting.ToolTipAlternative2);

                // _RettTooltipText holds the text of the control now shown. When the new text
                // differs, the old control is disposed here and rebuilt below.
                if (string.IsNullOrEmpty(_RettTooltipText))
                    _RettTooltipText = xRettTooltipText;

                if (_UbTt != null
                        && _RettTooltipText != null
                        && xRettTooltipText != _RettTooltipText)
                {
                    _UbTt.Dispose();
                    _UbTt = null;

                    _RettTooltipText = xRettTooltipText;
                }

                if (_UbTt == null)
                {
                    try
                    {
                        // The background comes from FarbenManager when the order's Status_LG is
                        // set, and is light yellow otherwise.
                        _UbTt = new lanveNiaRichTextBox
                        {
                            BackColor = xArbeitsgang.BetaufItem.Status_LG
                                ? FarbenManager.GetFarbe((int)ubEnumFarben.TooltipFarbeLGVerlaesslich)
                                : Color.LightYellow,
                            BorderStyle = BorderStyle.None
                        };

                        // The control is added to the form before Rtf is set and ArrangeSize runs.
                        _ParentForm.Controls.Add(_UbTt);
                        _UbTt.Rtf = xRettTooltipText;
                        _UbTt.ArrangeSize();

                        if (_UbTt != null)
                            _UbTt.ReadOnly = true;

                        // An empty text builds the control but never shows it.
                        if (xRettTooltipText != string.Empty && _UbTt != null)
                        {
                            _UbTt.Show();
                            _UbTt.BringToFront();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // Places the tooltip 10 pixels right of and 2 pixels below the cursor, in form
                // client coordinates.
                var xTooltipLocation = new Point
                {
                    X = _ParentForm.PointToClient(System.Windows.Forms.Cursor.Position).X + 10,
                    Y = _ParentForm.PointToClient(System.Windows.Forms.Cursor.Position).Y + 2
                };

                // rechten Rand testen
                if (_UbTt != null 
                    && xTooltipLocation.X + _UbTt.Width > _ParentForm.Width)
                {
                    // Flips the tooltip to the left of the cursor. With the cursor at X 900, a
                    // width of 300 and a form 1000 wide, 910 plus 300 overflows, so X becomes 910
                    // minus 10 minus 300, which is 600.
                    xTooltipLocation.X = xTooltipLocation.X - 10 - _UbTt.Width;
                }

                // unteren Rand testen
                if (_UbTt != null 
                    && xTooltipLocation.Y + _UbTt.Height > _ParentForm.Height)
                {
                    // Moves the tooltip up 10 pixels at a time until its bottom fits, for at most
                    // 1001 steps.
                    var xLoopController = 0;

                    do
                    {
                        xTooltipLocation.Y = xTooltipLocation.Y - 10;
                        xLoopController++;
                    } while (xTooltipLocation.Y + _UbTt.Height > _ParentForm.Height && xLoopController <= 1000);

                }

                if (_UbTt != null)
                    _UbTt.Location = xTooltipLocation;
            }
            catch (Exception)
            {
            }
            #endregion Try Catch
        }

        /// <summary>
        /// Disposes the tooltip and clears the cached text, so the next hover builds a new control.
        /// </summary>
        public void DbiScheduleApsKonfliktmanagerTimeBarMouseLeave(object xSender, EventArgs xE)
        {
            if (_UbTt == null)
                return;

            _RettTooltipText = string.Empty;

            _UbTt.Dispose();
            _UbTt = null;
        }

        /// <summary>
        /// A click on a bar removes the tooltip the same way as mouse leave.
        /// </summary>
        public void KonflitManagerGanttGrafik_TimeBarClick(object xSender, EventArgs xE)
        {
            if (_UbTt == null)
                return;

            _RettTooltipText = string.Empty;

            _UbTt.Dispose();
            _UbTt = null;
        }

        public void TsMenuHoeheClick(object xSender, EventArgs xE)
        {
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Static, so every instance shares it. It is keyed by dbiRefArbgang and filled only by
        /// LoadBalken.
        /// </summary>
        private static readonly Dictionary<Guid, ubDbiArbgang> DbiKonflitmanagerArbgangDict = new Dictionary<Guid, ubDbiArbgang>();
        /// <summary>
        /// The last date SetPrevTermin chose. MinValue means the next search starts from
        /// StartTermin.
        /// </summary>
        private DateTime _LastPrevDate;
        private DateTime _MaximumDate;
        private DateTime _MinimumDate;
        /// <summary>
        /// Candidate start dates per Kostst row. It stays null until the first LoadBalken call.
        /// </summary>
        private Dictionary<ubBoKostst, List<DateTime>> _PossibleDates;
        /// <summary>
        /// Text of the tooltip control now shown; empty or null when there is none.
        /// </summary>
        private string _RettTooltipText;
        /// <summary>
        /// The only tooltip control. It lives on _ParentForm until a text change, mouse leave or
        /// click disposes it.
        /// </summary>
        private lanveNiaRichTextBox _UbTt;

        #endregion

        #region Nested Types

        /// <summary>
        /// Carries the message that SetNextTermin and SetPrevTermin send when they clamp an
        /// operation to the window.
        /// </summary>
        public class TerminErrorEventArgs : EventArgs
        {
            public string Status { get; set; }
        }

        #endregion
    }
}
