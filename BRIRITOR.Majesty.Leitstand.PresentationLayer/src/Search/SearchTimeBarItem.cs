/*
 * Finds an operation by order number and position and makes it visible in all schedule views. It
 * can also make it blink. SearchForArbgang first ends any earlier search, clears existing
 * selections and finds the target. It saves the bar's colours in the _Rett fields, then either
 * prepares a 500 ms timer or selects the bar directly. Finally it scrolls the Gantt, Gebirge,
 * structure, Durchlauf and resource views to its start, loads the related bars and custom areas,
 * and sets InSearchModus. Each timer tick swaps between highlight colours and restored colours,
 * tracked by _SearchedColor. QuitSearchModus stops the timer, rebuilds the background from the
 * state, puts back the saved border, foreground and fill, and clears the search mode. Tick and
 * QuitSearchModus depend on the _Rett fields filled by SearchForArbgang.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Search
{
    public static class SearchTimeBarItem
    {
        /// <summary>
        /// A Windows Forms timer, so ticks run on the UI thread. At 500 ms per tick, one on-and-off
        /// blink takes one second.
        /// </summary>
        public static Timer ArbgangLightUpTimer;

        /// <summary>
        /// Set to true at the end of a successful search and back to false by QuitSearchModus.
        /// </summary>
        public static bool InSearchModus;

        /// <summary>
        /// Not cleared by QuitSearchModus, so the parameterless overload still finds the last
        /// target. It becomes null when a search finds nothing.
        /// </summary>
        public static ubBoArbeitsgang SearchedArbgang;

        /// <summary>
        /// The bar's colours and fill type captured in SearchForArbgang before any highlighting.
        /// The background value is later overwritten with a recomputed colour.
        /// </summary>
        private static Color _RettBackColor;

        private static Color _RettBorderColor;

        private static EnumFillType _RettFillType;

        private static Color _RettForeColor;

        /// <summary>
        /// True while the highlight colours are showing; each timer tick flips it.
        /// </summary>
        private static bool _SearchedColor;

        #region Zurücksetzen

        /// <summary>
        /// Ends the search for the last target; does nothing if no search has found an operation.
        /// </summary>
        public static void QuitSearchModus()
        {
            QuitSearchModus(SearchedArbgang);
        }

        /// <summary>
        /// Setzt Farben zurück,...
        /// </summary>
        public static void QuitSearchModus(ubBoArbeitsgang xSearchedArbgang)
        {
            // A null argument leaves the timer, the colours and InSearchModus untouched.
            if (xSearchedArbgang == null)
                return;

            ArbgangLightUpTimer?.Stop();

            _SearchedColor = false;

            SchedGanttManager.GanttPoolCurrentSelectedArbeitsgaenge.Clear();

            // The background is rebuilt from the state instead of using the saved colour. The
            // later rules below override earlier ones. For example, a bar that is Fixiert and
            // Freigegeben, with neither colour disabled and no BetaufArt, ends with the
            // FixiertUndFreigegeben colour. An Unbearbeitet bar with a BetaufArt takes that art's
            // BackColor instead. The flag rules need BetaufArt to be null and the last rule needs
            // it to be set, so they never both apply.
            ubBoKapfarb zustands = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xSearchedArbgang.Zustand, false);
            if (zustands != null)
                if (zustands.Farbe != _RettBackColor)
                    _RettBackColor = zustands.Farbe;

            // Ist operations keep the plain state colour.
            if (!xSearchedArbgang.istIstArbgang())
            {
                // Fixiert:
                if (xSearchedArbgang.Fixiert && !SettingsHelper.ExtSetting.FixiertFarbeDeaktiviert &&
                    xSearchedArbgang.BetaufItem.BetaufArt == null)
                {
                    _RettBackColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.Fixiert, false)
                                                                    .Farbe;
                }

                // Freigegeben:
                if (xSearchedArbgang.Freigegeben &&
                    !SettingsHelper.ExtSetting.FreigegebenFarbeDeaktiviert && xSearchedArbgang.BetaufItem.BetaufArt == null)
                {
                    _RettBackColor = ZustandsUndAktionsFarbenManager
                                     .GetZustandsFarbe(ubEnumArbgangZustand.Freigegeben, false).Farbe;
                }

                // Fixiert UND Freigegeben:
                if (xSearchedArbgang.Fixiert && xSearchedArbgang.Freigegeben &&
                    !SettingsHelper.ExtSetting.FixiertFarbeDeaktiviert &&
                    !SettingsHelper.ExtSetting.FreigegebenFarbeDeaktiviert &&
                    xSearchedArbgang.BetaufItem.BetaufArt == null)
                {
                    _RettBackColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(
                        ubEnumArbgangZustand.FixiertUndFreigegeben, false).Farbe;
                }

                if (xSearchedArbgang.Zustand == ubEnumArbgangZustand.Unbearbeitet && xSearchedArbgang.BetaufItem.BetaufArt != null)
                {
                    _RettBackColor = xSearchedArbgang.BetaufItem.BetaufArt.BackColor;
                }
            }

            // If the bar has no display object, no colours are restored, but the search mode still
            // ends.
            ubDbiArbgang dbiFound = SchedGanttManager.GetDbiObject(xSearchedArbgang.dbiRefArbgang);

            if (dbiFound != null)
            {
                dbiFound.BackgroundColor = _RettBackColor;
                dbiFound.BorderColor = _RettBorderColor;
                dbiFound.ForegroundColor = _RettForeColor;
                dbiFound.FillType = _RettFillType;
            }

            InSearchModus = false;
            SchedGanttManager.ManageScheduleGantt.Refresh();
        }

        #endregion

        /// <summary>
        /// Sucht nach dem AG und selektiert ihn. Fügt auch ein Scrollvorgang an, um in die jeweilige Grafik zu scrollen.
        /// </summary>
        public static void SearchForArbgang(string xBetaufnr, int xArbgangPosnr, bool xLightUp)
        {
            // Ending the old search first restores its bar before the new bar's colours are saved
            // over the shared _Rett fields.
            QuitSearchModus(SearchedArbgang);

            // Clears every current Gantt selection. GetDbiObject is dereferenced directly, so each
            // operation in ArbeitsgangList is expected to have a display object.
            List<ubBoArbeitsgang> selectedList = DataStoreManager.ArbeitsgangList.FindAll(xF =>
                SchedGanttManager.GetDbiObject(xF.dbiRefArbgang).IsSelected);

            lock (selectedList)
            {
                foreach (ubBoArbeitsgang item in selectedList)
                {
                    SchedGanttManager.GetDbiObject(item.dbiRefArbgang).IsSelected = false;
                }
            }

            // Compares the order number's string form with the trimmed input, plus the exact
            // position; the first match wins. Example: " 4711 " and 20 finds order 4711, position
            // 20.
            SearchedArbgang =
                DataStoreManager.ArbeitsgangList.FirstOrDefault(xF =>
                    xF.BetaufItem.Betaufnr.ToString() == xBetaufnr.Trim() && xF.Arbposnr == xArbgangPosnr);

            // Not found: the user is told and SearchedArbgang stays null, so later QuitSearchModus
            // calls do nothing.
            if (SearchedArbgang == null)
            {
                MessageBox.Show(TextRessource.ArbeitsgangWurdeInDerGrafikNichtGefunden, TextRessource.Leitstand,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // These values are what the timer tick and QuitSearchModus write back later.
            _RettBackColor = SchedGanttManager.GetDbiObject(SearchedArbgang.dbiRefArbgang).BackgroundColor;
            _RettBorderColor = SchedGanttManager.GetDbiObject(SearchedArbgang.dbiRefArbgang).BorderColor;
            _RettForeColor = SchedGanttManager.GetDbiObject(SearchedArbgang.dbiRefArbgang).ForegroundColor;
            _RettFillType = SchedGanttManager.GetDbiObject(SearchedArbgang.dbiRefArbgang).FillType;

            // The previous timer is stopped and dropped, so at most one timer is running.
            if (ArbgangLightUpTimer != null)
            {
                ArbgangLightUpTimer.Stop();
                ArbgangLightUpTimer = null;
            }

            // For group planning, the pool is reloaded around the operation and blinking is turned
            // off, so the bar is always selected instead.
            if (SearchedArbgang.KoststItem.Gruppenplanung)
            {
                //Lädt den kompletten Pool und aktiviert dann den AG.
                SchedGanttPoolManager.RefreshCurrentDisplayedPoolItems(SearchedArbgang);
                xLightUp = false;
            }

            // Blinking path: the new timer stays stopped until the end of the method. The
            // QuitSearchModus call then restores the just-found bar and clears the pool selection;
            // InSearchModus is set again further down.
            if (xLightUp)
            {
                ArbgangLightUpTimer = new Timer();
                ArbgangLightUpTimer.Tick += ArbgangLightUptimerTick;
                ArbgangLightUpTimer.Interval = 500;
                ArbgangLightUpTimer.Stop();

                QuitSearchModus(SearchedArbgang);
            }
            else
            {
                // Non-blinking path: the Gantt selection is replaced by this single bar.
                SchedGanttManager.ManageScheduleGantt.SelectedTimebars.Clear();

                SchedGanttManager.GetDbiObject(SearchedArbgang.dbiRefArbgang).IsSelected = true;

                ubDbiArbgang tArbgang = SchedGanttManager.GetDbiObject(SearchedArbgang.dbiRefArbgang);
                if (tArbgang != null)
                {
                    SelectedTimebarItem tSelTimebar = new SelectedTimebarItem
                    {
                        TimebarItem = tArbgang
                    };


                    SchedGanttManager.ManageScheduleGantt.SelectedTimebars.Add(tSelTimebar);
                }
            }

            // Sicherstellen das der Arbeitsgang auf jeden Fall in der Grafik sichtbar ist:
            if (!SchedMainManager.EnsureVisibility(SearchedArbgang))
            {
                NotificationManager.ShowNotification(
                    $"Arbeitsgang {SearchedArbgang.BetaufItem.Betaufnr} / {SearchedArbgang.Arbposnr} konnte in der Grafik nicht gefunden werden!", ubEnumHinweisArt.AllgemeinerHinweis, false);
            }

            // Lower edge of the time horizon: ZeitHorizontMonateVergangenheit counts days when
            // ZeitHorizontInTage is set, and months otherwise. With 3, that is now minus 3 days or
            // now minus 3 months. A start earlier than this edge is moved up to it.
            DateTime now = SettingsHelper.ExtSetting.ZeitHorizontInTage ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1) : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);
            DateTime startDate = SearchedArbgang.StartTermin < now ? now : SearchedArbgang.StartTermin;

            SchedGanttManager.GetDbiObject(SearchedArbgang.dbiRefArbgang).IsSelected = true;

            SchedMainManager.TsSelectedAg.Text =
                $"AG: {SearchedArbgang.BetaufItem.Betaufnr} / {SearchedArbgang.Arbposnr}";

            SchedMainManager.TsSelectedAg.Tag = SearchedArbgang;
            SchedMainManager.TsSelectedAg.Enabled = true;

            // Prüfe ob der Arbeitsgang im markierten Bereich liegt, andernfalls scrole...
            DateTime visibleDateStart = SchedGanttManager.ManageScheduleGantt.FirstVisibleDate();
            // The visible range is read once before any scrolling, so the three range checks below
            // all compare against the original view.
            DateTime visibleDateEnd = SchedGanttManager.ManageScheduleGantt.LastVisibleDate();

            if (startDate < visibleDateStart || startDate > visibleDateEnd)
            {
                SchedGanttManager.ManageScheduleGantt.ScrollToDateTime(startDate);
                // The Gebirge view is scrolled here, which is why the Durchlauf scroll below
                // leaves it out.
                schedGebirgeManager.DoScrollToDateTime(startDate);
                SchedStrukturManager.DoScrollToDateTime(startDate);
            }

            if (SettingsHelper.ExtSetting.ZugAGMarkieren)
            {
                // Marking related operations depends on the ZugAGMarkieren setting.
                SchedGanttManager.ZugehoerigeMarkieren(SearchedArbgang);
            }

            SchedStrukturManager.LoadBalken(SearchedArbgang);

            // Den Balken finden wir muss nämlich erst mal zwischengespeichert werden
            SchedStrukturManager.DoScrollToDateTime(SchedStrukturManager.SmallestBeginn, true);
            
            // Zooms the structure view after its bars are loaded and scrolled to the earliest
            // start.
            SchedStrukturManager.ZoomOwnStruktur();
            
            //Selektierten Balken ganz nach vorne bringen
            SchedGanttManager.ManageScheduleGantt.TimebarItemsToFront.Clear();
            // The searched bar is drawn above overlapping bars.
            SchedGanttManager.ManageScheduleGantt.TimebarItemsToFront.Add(SchedGanttManager.GetDbiObject(SearchedArbgang.dbiRefArbgang));

            //Refresh für alle grafiken
            SchedGanttManager.ManageScheduleGantt.Refresh();

            if (startDate < visibleDateStart || startDate > visibleDateEnd)
            {
                SchedDurchlaufManager.DoScrollToDateTime(startDate, includeGebirge: false);
            }

            // Durchlauf bars are loaded whether or not the view was scrolled.
            SchedDurchlaufManager.LoadBalken(SearchedArbgang);

            if (startDate < visibleDateStart || startDate > visibleDateEnd)
            {
                schedRessourcenManager.DoScrollToDateTime(startDate);
            }

            // Resource bars are loaded only in the BalkenRessource graphic variant.
            if (SettingsHelper.ExtSetting.GrafikVariante == ubEnumGrafikVariante.BalkenRessource)
            {
                schedRessourcenManager.LoadBalken(SearchedArbgang);
            }

            // Shows the delivery, desired-date and order-date areas for this operation, then
            // refreshes the Kostgru background areas.
            LieferUndWunschterminCustomAreaManager.ShowCustomArea(SearchedArbgang);
            BestellterminCustomAreaManager.ShowCustomArea(SearchedArbgang);

            LieferUndWunschterminCustomAreaManager.SetKostgruBgAreas();

            InSearchModus = true;

            // Started last, so the first tick, 500 ms later, finds all search state already set.
            if (xLightUp)
            {
                ArbgangLightUpTimer.Enabled = true;
                ArbgangLightUpTimer.Start();
            }
        }

        /// <summary>
        /// Lässt den gesuchten Arbeitsgang aufleuchten
        /// </summary>
        static void ArbgangLightUptimerTick(object xSender, EventArgs xE)
        {
            // Re-adds the bar to the front list on every tick so it stays on top while blinking.
            SchedGanttManager.ManageScheduleGantt.TimebarItemsToFront.Clear();
            var dbiFound = SchedGanttManager.GetDbiObject(SearchedArbgang.dbiRefArbgang);
            SchedGanttManager.ManageScheduleGantt.TimebarItemsToFront.Add(dbiFound);

            if (dbiFound == null)
            {
                return;
            }

            // Highlight half: if the bar already shows the search colour, red is used so the blink
            // stays visible. If no search colour is configured, nothing is repainted and only the
            // toggle flips.
            var color = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.Gesucht, false);
            if (!_SearchedColor)
            {
                _SearchedColor = true;
                if (color != null)
                {
                    if (dbiFound.BackgroundColor.ToArgb() == color.Farbe.ToArgb())
                    {
                        dbiFound.BackgroundColor = Color.Red;
                        dbiFound.BorderColor = Color.Red;
                    }
                    else
                    {
                        dbiFound.BackgroundColor = color.Farbe;
                        dbiFound.BorderColor = color.Farbe;
                    }
                    // The foreground uses the search-state colour returned for the true argument,
                    // and the bar is filled with that foreground colour.
                    dbiFound.ForegroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.Gesucht, true).Farbe;
                    dbiFound.FillType = EnumFillType.FillWithForeColor;
                }
            }
            else
            {
                // Restore half: the background is rebuilt much as in QuitSearchModus. Here,
                // though, the Fixiert and Freigegeben colours apply without checking the
                // deactivation settings or BetaufArt.
                _SearchedColor = false;
                ubBoKapfarb zustandsFarbe = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(SearchedArbgang.Zustand, false);
                if (zustandsFarbe != null && zustandsFarbe.Farbe != _RettBackColor)
                {
                    _RettBackColor = zustandsFarbe.Farbe;
                }

                if (!SearchedArbgang.istIstArbgang())
                {
                    // Fixiert:
                    if (SearchedArbgang.Fixiert)
                    {
                        _RettBackColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.Fixiert, false).Farbe;
                    }

                    // Freigegeben:
                    if (SearchedArbgang.Freigegeben)
                    {
                        _RettBackColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.Freigegeben, false).Farbe;
                    }

                    // Fixiert UND Freigegeben:
                    if (SearchedArbgang.Fixiert && SearchedArbgang.Freigegeben)
                    {
                        _RettBackColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.FixiertUndFreigegeben, false).Farbe;

                    }
                    if (SearchedArbgang.Zustand == ubEnumArbgangZustand.Unbearbeitet && SearchedArbgang.BetaufItem.BetaufArt != null)
                    {
                        _RettBackColor = SearchedArbgang.BetaufItem.BetaufArt.BackColor;
                    }
                }

                // Border, foreground and fill come back exactly as saved when the search started.
                dbiFound.BackgroundColor = _RettBackColor;
                dbiFound.BorderColor = _RettBorderColor;
                dbiFound.ForegroundColor = _RettForeColor;
                dbiFound.FillType = _RettFillType;
                
            }

            SchedGanttManager.ManageScheduleGantt.Refresh();
        }
    }
}
