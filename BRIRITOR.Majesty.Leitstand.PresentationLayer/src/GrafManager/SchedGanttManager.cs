/*
 * Holds the shared state of the schedule Gantt chart and the handlers that keep its timebars in
 * step with Arbeitsgang business objects. This shared state includes the clicked items, the
 * timebar being dragged, tooltip controls and a short undo list. When an Arbeitsgang gets a new
 * Kostst, ArbeitsgangKoststChanged moves its timebar to the matching RessourceItem, copies times
 * and capacity factor from the new resource, may save, and passes the Kostst on to group members.
 * ArbeitsgangZustandsAenderungEvent recolours the timebar from state, order type and fixing,
 * writes status messages and rechecks machine state. ExpandKostgru and FirstVisibleDateTime use
 * ManageScheduleGantt without a null check, so it must be assigned before they are called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using log4net;
using MetroFramework;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Terminierung.Enums;
using BRIRITOR.Definitions.TypeExtension;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    public static partial class SchedGanttManager
    {
        #region SystemImports

        /// <summary>
        /// Win32 import that frees an unmanaged icon handle; it returns false on failure, and each
        /// handle may be destroyed only once.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "DestroyIcon", CharSet = CharSet.Auto)]
        private static extern bool DestroyIcon(IntPtr handle);

        #endregion

        #region Fields

        public static ubBoArbeitsgang ClickedArbgang;
        public static ubDbiKostgru ClickedKostgru;
        public static ubDbiKostst ClickedKostst;
        public static lanveNiaFarblegende Farblegende;
        public static Panel HauptPanel;
        public static bool ListItemClicked;
        public static GanttControl ManageScheduleGantt;
        public static SplitterPanel Panel;
        public static Form RefMainForm;
        /// <summary>
        /// TbMoving, TimeBarIsMoving and TimeBarMoving describe a timebar drag in progress;
        /// ArbeitsgangKoststChanged compares TimeBarMoving to skip the bar being dragged.
        /// </summary>
        public static lanveNiaArbgang TbMoving;
        public static bool TimeBarIsMoving;
        public static GanttTimebarItem TimeBarMoving;
        private static Timer _AutoScrollTimer;
        /// <summary>
        /// Backing field for GanttPoolCurrentSelectedArbeitsgaenge; it may be null until the
        /// property getter first runs.
        /// </summary>
        private static List<ubBoArbeitsgang> _GanttPoolCurrentSelectedArbeitsgaenge;
        private static bool _HaveMouse;
        private static lanveNiaImageTooltip _ImageTooltipControl;
        private static RessourceItem _OriginScheduleItem;
        private static Point _PtLast;
        private static Point _PtOriginal;
        private static Point _PtOriginalForDate;
        private static ubBoArbeitsgang _RettArbgangClick;
        private static RessourceItem _RettScheduleItem;
        private static DateTime _RettStartView;
        private static int _RettStyle;
        private static string _RettTooltipText;
        private static lanveNiaRichTextBox _ToolTipBox;
        /// <summary>
        /// Backing field for UndoList; read it through the property so the trimming below takes
        /// place.
        /// </summary>
        private static ListubBoUndo<ubBoUndoRedoItem> _UndoList;

        #endregion

        #region Properties

        public static bool AlternativeProduktionsRessourcenCustomAreaManagerAdded { get; internal set; }
        public static int AnzahlRootStyles { get; set; }
        public static int DefaultStyleNummer { get; set; }
        public static List<ubBoArbeitsgang> GanttPoolCurrentSelectedArbeitsgaenge
        {
            // Created lazily, so callers never get null even after the setter was given null.
            get { return _GanttPoolCurrentSelectedArbeitsgaenge ?? (_GanttPoolCurrentSelectedArbeitsgaenge = new List<ubBoArbeitsgang>()); }
            set { _GanttPoolCurrentSelectedArbeitsgaenge = value; }
        }
        public static bool InZoomModus { get; set; }
        public static int RettTimeDistance { get; set; }
        public static EnumTimeType RettTimeType { get; set; }

        public static ListubBoUndo<ubBoUndoRedoItem> UndoList
        {
            get
            {
                if (_UndoList == null) _UndoList = new ListubBoUndo<ubBoUndoRedoItem>();

                // Each read drops at most one oldest entry. After three entries plus one Add, the
                // next read trims the list back to three; a list set with six entries would need
                // three reads to reach three.
                if (_UndoList.Count > 3)
                {
                    try
                    {
                        // Any exception from removing the oldest entry is swallowed and the list
                        // is returned unchanged.
                        _UndoList.RemoveAt(0);
                    }
                    catch (Exception)
                    {
                    }
                }

                return _UndoList;
            }
            set { _UndoList = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handler for a Kostst change on an Arbeitsgang. It moves the timebar from its current
        /// RessourceItem to the one for the new Kostst, copies resource-specific times, optionally
        /// saves, refreshes the views and updates planning representative members. It returns early
        /// when the sender or event args have the wrong type.
        /// </summary>
        public static void ArbeitsgangKoststChanged(object xSender, EventArgs xE)
        {
            var koststChangedEvent = xE as ubBoArbeitsgang.KoststChangedEventArgs;
            var receivedArbeitsgang = xSender as ubBoArbeitsgang;
            if (receivedArbeitsgang == null || koststChangedEvent == null) return;

            // wenn timebar bewegt wird
            if (TimeBarMoving != null)
            {
                // A change caused by dragging this very timebar is ignored here, because the drag
                // code places the bar itself.
                var ag = GetDbiObject(receivedArbeitsgang.dbiRefArbgang);
                if (ag != null && TimeBarMoving == ag) return;
            }

            // Marks the operation as moved before any resource handling, whatever branch follows.
            receivedArbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;

            // ist das Feld deshalb geändert worden, da der Arbeitsgang auf der Messekarte verschoben wurde
            var zustandomat = false;

            RessourceItem currentRessourceItem = null;
            RessourceItem newRessourceItem = null;

            // The state is saved here and restored at the end, so the temporary switch to
            // Terminiert below is not kept.
            var arbgangZustand = receivedArbeitsgang.Zustand;

            // Stays null without a chart, which skips the removal step and, with no new resource
            // found, the re-adding too.
            if (ManageScheduleGantt != null) currentRessourceItem = GetDbiObject(receivedArbeitsgang.dbiRefArbgang).Ressource;

            if (currentRessourceItem != null)
            {
                // Actual operations are briefly treated as Terminiert so that the machine-state
                // check sees them as scheduled.
                if (receivedArbeitsgang.istIstArbgang())
                {
                    receivedArbeitsgang.Zustand = ubEnumArbgangZustand.Terminiert;

                    CheckMaschinenStatus.CheckMaschinenZustand(currentRessourceItem, receivedArbeitsgang);
                }

                // Both branches remove the bar from the current resource when it holds it.
                // zustandomat records that removal, so the bar is re-added below rather than lost.
                if (koststChangedEvent.OldKostst.KostgruItem.KostgruID == koststChangedEvent.OldKostst.KoststID &&
                    currentRessourceItem.GetTimebarItems().IndexOf(GetDbiObject(receivedArbeitsgang.dbiRefArbgang)) > -1)
                {
                    currentRessourceItem.RemoveTimebarItem(GetDbiObject(receivedArbeitsgang.dbiRefArbgang));
                    zustandomat = true;
                }
                else if (currentRessourceItem.GetTimebarItems().IndexOf(GetDbiObject(receivedArbeitsgang.dbiRefArbgang)) > -1)
                {
                    currentRessourceItem.RemoveTimebarItem(GetDbiObject(receivedArbeitsgang.dbiRefArbgang));
                    zustandomat = true;
                }
            }

            // Searches two levels: a group matches when the new Kostst represents that group or
            // shares its ID, otherwise a Kostst child of the group is matched by ID.
            if (ManageScheduleGantt != null)
            foreach (RessourceItem ressourceItemKostgru in ManageScheduleGantt.RessourceItems)
            {
                if (koststChangedEvent.NewKostst.IstKostengruppenStellvertreter && ressourceItemKostgru.ID == koststChangedEvent.NewKostst.KostgruItem.ID)
                {
                    newRessourceItem = ressourceItemKostgru;
                    break;
                }

                if (ressourceItemKostgru.ID == koststChangedEvent.NewKostst.ID)
                {
                    newRessourceItem = ressourceItemKostgru;
                    break;
                }

                foreach (RessourceItem ressourceItemKostst in ressourceItemKostgru.RessourceItems)
                {
                    if (ressourceItemKostst.ID == koststChangedEvent.NewKostst.ID)
                    {
                        newRessourceItem = ressourceItemKostst;
                        break;
                    }
                }
            }

            // Takes the operation's own resource entry for the new Kostst. Only positive values
            // overwrite. Example: Ruestzeit 0, Stueckzeit 12, Stzeitpro 0 keeps the old Ruestzeit
            // and Stzeitpro and sets Stueckzeit to 12. Stzeitpro is copied only together with a
            // positive Stueckzeit.
            var rst = receivedArbeitsgang.RessourcenListe?.FirstOrDefault(xF => xF.RessourcenItem.KoststID == koststChangedEvent.NewKostst.KoststID);
            if (rst != null)
            {
                if (rst.Ruestzeit > 0) receivedArbeitsgang.Ruestzeit = rst.Ruestzeit;
                if (rst.Stueckzeit > 0)
                {
                    receivedArbeitsgang.Stueckzeit = rst.Stueckzeit;
                    if (rst.Stzeitpro > 0) receivedArbeitsgang.Stzeitpro = rst.Stzeitpro;
                }
            }
            // The capacity factor follows the new Kostst only when the setting is on and the
            // factor is positive.
            if (SettingsHelper.IntSetting.KapazitaetsfaktorAusKostenstelleUebernehmen && koststChangedEvent.NewKostst.Kapfaktor > 0)
            {
                receivedArbeitsgang.Kapfaktor = koststChangedEvent.NewKostst.Kapfaktor;
            }

            // The new Kostst is itself the group entry when its group ID equals its Kostst ID.
            // This branch refreshes only when the old Kostst had group planning, and it also
            // refreshes the pool planner.
            if (koststChangedEvent.NewKostst.KostgruItem.KostgruID == koststChangedEvent.NewKostst.KoststID)
            {
                // The bar is re-added only if it was removed above or came from group planning,
                // and only if a target resource was found; otherwise it stays off the chart.
                if ((zustandomat || (koststChangedEvent.OldKostst != null && koststChangedEvent.OldKostst.Gruppenplanung)) && newRessourceItem != null)
                {
                    var dbiRefArbgang = GetDbiObject(receivedArbeitsgang.dbiRefArbgang);

                    newRessourceItem.AddTimebarItem(dbiRefArbgang);

                    // Ressource must match the item holding the bar, because later handlers read
                    // it to find the grid row.
                    dbiRefArbgang.Ressource = newRessourceItem;

                    if (koststChangedEvent.OldKostst != null && koststChangedEvent.OldKostst.Gruppenplanung &&
                        !receivedArbeitsgang.DbiRefArbgangAddedToGraphic)
                    {
                        receivedArbeitsgang.DbiRefArbgangAddedToGraphic = true;
                    }

                    CheckMaschinenStatus.CheckMaschinenZustand(newRessourceItem, receivedArbeitsgang);

                    // Auto-save runs only while a table cell is being edited; chart-driven changes
                    // are not saved here.
                    if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && SchedMainManager.InTableCellEditMode)
                    {
                        var mSaveMan = new SaveManager();
                        mSaveMan.SaveArbgaenge(true);
                    }

                    if (koststChangedEvent.OldKostst != null && koststChangedEvent.OldKostst.Gruppenplanung)
                    {
                        ManageScheduleGantt.Refresh();
                        SchedGanttPoolManager.RefreshCurrentDisplayedPoolItems();
                        SchedMainManager.RefreshPoolplaner();
                    }
                }
            }
            else
            {
                // Same re-adding as above, for an ordinary Kostst target. Here a refresh also
                // follows when the new Kostst has group planning, but the pool planner is not
                // refreshed.
                if (zustandomat || (koststChangedEvent.OldKostst != null && koststChangedEvent.OldKostst.Gruppenplanung))
                {
                    if (newRessourceItem != null)
                    {
                        var dbiRefArbgang = GetDbiObject(receivedArbeitsgang.dbiRefArbgang);

                        newRessourceItem.AddTimebarItem(dbiRefArbgang);
                        dbiRefArbgang.Ressource = newRessourceItem;

                        if (koststChangedEvent.OldKostst != null && koststChangedEvent.OldKostst.Gruppenplanung &&
                            !receivedArbeitsgang.DbiRefArbgangAddedToGraphic)
                        {
                            receivedArbeitsgang.DbiRefArbgangAddedToGraphic = true;
                        }

                        CheckMaschinenStatus.CheckMaschinenZustand(newRessourceItem, receivedArbeitsgang);

                        if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && SchedMainManager.InTableCellEditMode)
                        {
                            var mSaveMan = new SaveManager();
                            mSaveMan.SaveArbgaenge(true);
                        }

                        if (koststChangedEvent.OldKostst != null && koststChangedEvent.OldKostst.Gruppenplanung ||
                        (koststChangedEvent.NewKostst != null && koststChangedEvent.NewKostst.Gruppenplanung))
                        {
                            ManageScheduleGantt.Refresh();
                            SchedGanttPoolManager.RefreshCurrentDisplayedPoolItems();
                        }
                    }
                }
            }

            // A planning representative passes the new Kostst to each member and marks it moved.
            if (receivedArbeitsgang.Planungstellvertreter)
            {
                if (receivedArbeitsgang.Planungsstellvertretermitglieder.Any())
                {
                    foreach (var plsMitglied in receivedArbeitsgang.Planungsstellvertretermitglieder)
                    {
                        plsMitglied.KoststItem = koststChangedEvent.NewKostst;
                        plsMitglied.ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;

                        // With auto-save the member is written straight to the active backend. Its
                        // status goes back to Standard because the change is already stored.
                        if (SettingsHelper.ExtSetting.SpeicherAutomatikAktiv && SchedMainManager.InTableCellEditMode && plsMitglied.KoststItem != null)
                        {
                            if (SettingsHelper.MainSetting.MajestyVFPAktiv)
                            {
                                // The Kostst ID is wrapped in single quotes to form the value for
                                // the kostst field.
                                VfpDataHandler.UpdateArbgang(plsMitglied, "kostst", "'" + plsMitglied.KoststItem.KoststID + "'");
                            }
                            else
                            {
                                MajestyDotNetDataHandler.SyncPlanungsstellvertretermitglied(plsMitglied, "idproduktionsressource", plsMitglied.KoststItem.KoststID);
                            }

                            plsMitglied.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                        }
                    }
                }
            }

            // Restores the state captured before the Kostst handling, undoing the temporary
            // Terminiert.
            receivedArbeitsgang.Zustand = arbgangZustand;
        }

        /// <summary>
        /// Handler for a state change of an Arbeitsgang. It recolours its timebar, adds a message
        /// for some transitions and rechecks machine state. Work is done only when the operation
        /// already has a timebar in the chart.
        /// </summary>
        public static void ArbeitsgangZustandsAenderungEvent(object xSender, EventArgs xE)
        {
            // Exact type comparison, so senders of derived types are ignored.
            if (xSender.GetType() != typeof(ubBoArbeitsgang))
                return;

            if (!(xE is ubBoArbeitsgang.ZustandsAenderungEventArgs zsAenderung))
                return;

            var receivedArbeitsgang = xSender as ubBoArbeitsgang;
            if (receivedArbeitsgang == null) return;

            var timeBarCurrentRessource = GetDbiObject(receivedArbeitsgang.dbiRefArbgang);
            if (timeBarCurrentRessource == null) return;

            if (!receivedArbeitsgang.DbiRefArbgangAddedToGraphic) return;

            // Finished operations that are to be hidden only trigger the machine check, which
            // decides on display. No recolouring or message follows.
            if (zsAenderung.NewZustand == ubEnumArbgangZustand.FertigenBeendet && SettingsHelper.ExtSetting.ErledigteAGAusblenden)
            {
                var gridRessItem = timeBarCurrentRessource.Ressource;
                if (gridRessItem == null) return;
                CheckMaschinenStatus.CheckMaschinenZustand(gridRessItem, receivedArbeitsgang);
                return;
            }

            // Background and foreground come from the state colour table; the second lookup passes
            // true for the foreground entry.
            if (ZustandsUndAktionsFarbenManager.GetZustandsFarbe(zsAenderung.NewZustand) != null)
            {
                timeBarCurrentRessource.BackgroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(zsAenderung.NewZustand).Farbe;
                timeBarCurrentRessource.ForegroundColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(zsAenderung.NewZustand, true).Farbe;

                timeBarCurrentRessource.FillType = EnumFillType.Solid;

                // For unprocessed or scheduled operations the order type's colours win. They are
                // skipped when its back colour is opaque black made from ARGB values, whose Name
                // is that hex string.
                if (zsAenderung.NewZustand.In(ubEnumArbgangZustand.Unbearbeitet, ubEnumArbgangZustand.Terminiert))
                {
                    if (receivedArbeitsgang.BetaufItem.BetaufArt != null)
                    {
                        if (receivedArbeitsgang.BetaufItem.BetaufArt.BackColor.Name != "ff000000")
                        {
                            timeBarCurrentRessource.BackgroundColor = receivedArbeitsgang.BetaufItem.BetaufArt.BackColor;
                            timeBarCurrentRessource.ForegroundColor = receivedArbeitsgang.BetaufItem.BetaufArt.ForeColor;
                        }
                    }
                }
            }

            // Fixierungsfarben setzen
            if (receivedArbeitsgang.APSFixiert)
            {
                // Fixed operations override any earlier colour with the colour-table entries
                // numbered 27. Background and foreground are looked up separately, and a missing
                // entry leaves that colour as it was.
                var kapFarbList = DataStoreManager.KapFarbList.FirstOrDefault(xF => xF.KapfarbNummer == 27 && xF.IsForeColor == false);
                if (kapFarbList != null)
                    timeBarCurrentRessource.BackgroundColor = kapFarbList.Farbe;

                var kapForeFarbList = DataStoreManager.KapFarbList.FirstOrDefault(xF => xF.KapfarbNummer == 27 && xF.IsForeColor);
                if (kapForeFarbList != null)
                    timeBarCurrentRessource.ForegroundColor = kapForeFarbList.Farbe;

                timeBarCurrentRessource.FillType = EnumFillType.Solid;
            }

            // Meldung schreiben
            if (zsAenderung.OldZustand != ubEnumArbgangZustand.Unbearbeitet && receivedArbeitsgang.Zustand != zsAenderung.OldZustand &&
                SettingsBusinessLayer.LoadFinished)
            {
                switch (receivedArbeitsgang.Zustand)
                {
                    case ubEnumArbgangZustand.ProduzierenUnterbrochen:
                        MeldungsManager.AddMeldung(
                            string.Format(
                                "Betriebsauftrag {0} / {1} {2}Status: Produzieren unterbrochen",
                                receivedArbeitsgang.BetaufItem.Betaufnr,
                                receivedArbeitsgang.Arbposnr,
                                Environment.NewLine
                            ),
                            receivedArbeitsgang,
                            ubEnumMeldungsArt.BDEProduzierenUnterbrochen
                        );
                        break;
                    case ubEnumArbgangZustand.Produzieren:
                        MeldungsManager.AddMeldung(
                            string.Format(
                                "Betriebsauftrag {0} / {1} {2}Status: Produzieren läuft",
                                receivedArbeitsgang.BetaufItem.Betaufnr,
                                receivedArbeitsgang.Arbposnr,
                                Environment.NewLine
                            ),
                            receivedArbeitsgang,
                            ubEnumMeldungsArt.BDEProduzierenLaeuft
                        );
                        break;
                    case ubEnumArbgangZustand.Ruesten:
                        MeldungsManager.AddMeldung(
                            string.Format(
                                "Betriebsauftrag {0} / {1} {2}Status: Rüsten läuft",
                                receivedArbeitsgang.BetaufItem.Betaufnr,
                                receivedArbeitsgang.Arbposnr,
                                Environment.NewLine
                            ),
                            receivedArbeitsgang,
                            ubEnumMeldungsArt.BDERuestenLaeuft
                        );
                        break;
                }
            }

            // The machine state is rechecked only on a real change; a bar without a resource stops
            // here.
            if (zsAenderung.OldZustand != zsAenderung.NewZustand)
            {
                var gridRessItem = timeBarCurrentRessource.Ressource;
                if (gridRessItem == null) return;
                CheckMaschinenStatus.CheckMaschinenZustand(gridRessItem, receivedArbeitsgang);
            }
        }

        /// <summary>
        /// Schedules forward from the given operation with no Anschluss variant.
        /// </summary>
        public static void Balkenterminierung(ubBoArbeitsgang xRefArbgang)
        {
            var terminierungLeitstand = new TerminierungsManagerLeitstand(xRefArbgang);

            terminierungLeitstand.TerminierungsArt = ubEnumTerminierungsart.Vorwaerts;
            terminierungLeitstand.AnschlussVariante.Anschluss = false;

            terminierungLeitstand.StartTerminierung();
        }

        public static void BetaufItemBaEndDatumChangedEvent(object xSender, EventArgs xE)
        {
        }

        /// <summary>
        /// Quick search for "Betaufnr" or "Betaufnr/Arbposnr". It ends in a notification when
        /// nothing usable is found and otherwise jumps to the operation through SearchTimeBarItem.
        /// </summary>
        public static void DoQuickSearch(KeyEventArgs xE, string xSearchText)
        {
            var betaufnr = -1;
            var arbposnr = -1;

            var searchTxt = xSearchText.Split('/');

            if (!searchTxt.Any())
            {
                NotificationManager.ShowNotification("Suchausdruck '" + xSearchText + "' konnte nicht gefunden werden!", ubEnumHinweisArt.AllgemeinerHinweis);
                return;
            }

            // Order-only form, also used for a trailing slash as in "1234/". It picks the first
            // operation of that order that is in the chart and not finished. An unparsable number
            // becomes -1, which no order is expected to match.
            if (searchTxt.Length == 1 || (searchTxt.Length == 2 && searchTxt[1] == string.Empty))
            {
                if (!int.TryParse(searchTxt[0], out betaufnr))
                {
                    betaufnr = -1;
                }

                var currBetauf = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == betaufnr);

                // An order with no such operation, or no matching order at all, ends with the
                // notice.
                if (currBetauf == null || 
                    currBetauf.ArbgangListe.Count(xF => xF.DbiRefArbgangAddedToGraphic && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet) == 0)
                {
                    NotificationManager.ShowNotification("Suchausdruck '" + xSearchText + "' konnte nicht gefunden werden!", ubEnumHinweisArt.AllgemeinerHinweis);
                    return;
                }

                var foundAg = currBetauf.ArbgangListe.FirstOrDefault(xF => 
                    xF.DbiRefArbgangAddedToGraphic && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);

                if (foundAg != null)
                {
                    arbposnr = foundAg.Arbposnr;
                }
            }

            // Reached with both values -1 only for the two-part form, e.g. "1234/20" gives 1234
            // and 20. Any parts after the second are ignored.
            if (betaufnr == -1 && arbposnr == -1)
            {
                if (searchTxt.Length > 1)
                {
                    if (!int.TryParse(searchTxt[0], out betaufnr))
                    {
                        betaufnr = -1;
                    }

                    if (!int.TryParse(searchTxt[1], out arbposnr))
                    {
                        arbposnr = -1;
                    }
                }
            }

            // -1 means the position was missing or not numeric, so nothing can be searched.
            if (arbposnr == -1)
            {
                NotificationManager.ShowNotification("Suchausdruck '" + xSearchText + "' konnte nicht gefunden werden!", ubEnumHinweisArt.AllgemeinerHinweis);
                return;
            }

            SearchTimeBarItem.SearchForArbgang(betaufnr.ToString(), arbposnr, true);
        }
      
        /// <summary>
        /// Expands or collapses every top-level group. The foreach casts each item to ubDbiKostgru,
        /// so a top-level item of another type throws InvalidCastException.
        /// </summary>
        public static void ExpandKostgru(bool xExpand)
        {
            foreach (ubDbiKostgru currentKostgru in ManageScheduleGantt.RessourceItems)
            {
                if (xExpand)
                {
                    ManageScheduleGantt.ExpandRessourceItem(currentKostgru);
                }
                else
                {
                    ManageScheduleGantt.CollapseRessourceItem(currentKostgru);
                }
            }
        }
      
        /// <summary>
        /// Returns the earliest date currently shown by the chart.
        /// </summary>
        public static DateTime FirstVisibleDateTime()
        {
            return ManageScheduleGantt.FirstVisibleDate();
        }

        #endregion
    }
}
