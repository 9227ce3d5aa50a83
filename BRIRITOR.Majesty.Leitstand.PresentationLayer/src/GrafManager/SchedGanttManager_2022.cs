/*
 * Reacts to a clicked operation (Arbeitsgang) in the scheduling Gantt and to several context
 * actions on its resource rows. ArbgangClicked stores the click in ClickedArbgang and
 * _RettArbgangClick, updates the pool, toolbar, search mode and selection, and reloads the pass,
 * structure or resource graphic according to the graphic variant setting. It then redraws custom
 * areas, refreshes the graphics and syncs open side windows. _RettArbgangClick remembers the
 * previous click, so a repeated click on the same bar skips those reloads unless the target
 * graphic is empty. The other methods open an order release list for one machine, apply font or
 * background choices to all rows and save them in settings, run a startup machine-status check,
 * and open an MDE chart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    public static partial class SchedGanttManager
    {
        #region Events

        /// <summary>
        /// ArbgangClicked zeigt Steuerung an, auf die geklickt wurde.
        /// </summary>
        /// <param name="xClickedArbgang"></param>
        /// <param name="xFromStrukturGrafik"></param>
        public static void ArbgangClicked(ubBoArbeitsgang xClickedArbgang, bool xFromStrukturGrafik = false, bool xFromGanttPool = false, bool xFromDurchlauf = false)
        {
            // A null click returns before any state changes, so ClickedArbgang, the toolbar entry
            // and all graphics keep showing the previous operation.
            if (xClickedArbgang == null) { return; }

            // Clicks that come from the pool keep the pool's current selection and displayed
            // items. Clicks from any other source clear that selection and refresh the pool around
            // the clicked operation.
            if (!xFromGanttPool)
            {
                // Gantt Pool Current Arbeitsgänge löschen
                GanttPoolCurrentSelectedArbeitsgaenge.Clear();

                // Arbeitsgangpool aktualisieren
                SchedGanttPoolManager.RefreshCurrentDisplayedPoolItems(xClickedArbgang);
            }

            // Custom Anzeigen ausblenden
            AlternativeProduktionsRessourcenCustomAreaManager.RemoveAlternativeProduktionsRessourcenAnzeige(ManageScheduleGantt);

            ClickedArbgang = xClickedArbgang;

            // The toolbar entry shows order number and position, e.g. order 4711, position 20
            // gives "AG: 4711 / 20". Tag keeps the operation object itself, and Enabled makes the
            // entry usable.
            SchedMainManager.TsSelectedAg.Text = $"AG: {xClickedArbgang.BetaufItem.Betaufnr} / {xClickedArbgang.Arbposnr}";
            SchedMainManager.TsSelectedAg.Tag = xClickedArbgang;
            SchedMainManager.TsSelectedAg.Enabled = true;

            // Any click ends an active search while its light-up timer exists. If the clicked bar
            // is the searched one, it is passed to QuitSearchModus; otherwise QuitSearchModus is
            // called without an argument.
            if (SearchTimeBarItem.ArbgangLightUpTimer != null && SearchTimeBarItem.InSearchModus)
            {
                SearchTimeBarItem.ArbgangLightUpTimer.Stop();

                if (xClickedArbgang == SearchTimeBarItem.SearchedArbgang) { SearchTimeBarItem.QuitSearchModus(xClickedArbgang); }
                else { SearchTimeBarItem.QuitSearchModus(); }
            }

            // Schraffierung des geklickten AGs beim Aufklappen des Kopfbereichs (Der Durchlauf-Andockbalken bildet da eine Ausnahme)
            if (xFromDurchlauf)
            {
                // Only for clicks from the Durchlauf docking bar, the Gantt selection is replaced
                // by the clicked operation's graphic object. If GetDbiObject finds none, the
                // selection is left empty.
                ManageScheduleGantt.SelectedTimebars.Clear();

                ubDbiArbgang ag = GetDbiObject(xClickedArbgang.dbiRefArbgang);
                if (ag != null)
                {
                    var sOpag = new SelectedTimebarItem
                        { TimebarItem = ag };
                    ManageScheduleGantt.SelectedTimebars.Add(sOpag);
                }
            }

            if (SettingsHelper.ExtSetting.ZugAGMarkieren)
            {
                ZugehoerigeMarkieren(xClickedArbgang);
            }

            // 28.07.2016  added: nur wenn nicht oft ein und denselben Balken geklickt wird... (wäre besser wenn zugminkonflikt intern ordentlich geregt würde )
            if (_RettArbgangClick == null || xClickedArbgang != _RettArbgangClick ||
                SchedDurchlaufManager.ManageScheduleDurchlauf.AnzahlTimebarItems() == 0)
            {
                // The enclosing guard skips this reload when the same operation is clicked again
                // and the Durchlauf graphic already holds items. A reload needs the DreierGrafik
                // or BalkenDurchlauf variant, or an open own Durchlauf window. Scroll sync uses
                // the Gantt's horizontal scroll value and is skipped in zoom mode.
                if (SettingsHelper.ExtSetting.GrafikVariante.In(ubEnumGrafikVariante
                        .DreierGrafik, ubEnumGrafikVariante.BalkenDurchlauf) ||
                    SchedDurchlaufManager.ManageScheduleOwnDurchlauf != null) // 27.07.2016 added: auf Design Import/Balken gleich Durchlauf laden
                {
                    //laden des durchlaufs
                    SchedDurchlaufManager.LoadBalken(xClickedArbgang);
                    //Scrollhandling ausloesen!
                    if (!SchedMainManager.InZoomModus)
                        SchedDurchlaufManager.ScrollHandling(ManageScheduleGantt.HorizontalScrollValue, 0);
                }
            }

            // 28.07.2016  added: nur wenn nicht oft ein und denselben Balken geklickt wird... (wäre besser wenn zugminkonflikt intern ordentlich geregt würde )
            if (_RettArbgangClick == null || xClickedArbgang != _RettArbgangClick ||
                SchedStrukturManager.ManageScheduleStruktur.RessourceItems.Count == 0)
            {
                // This uses the same repeat-click guard as above, but tests the structure
                // graphic's resource count. Structure loading requires the BalkenStruktur variant
                // or an open own structure window.
                if (SettingsHelper.ExtSetting.GrafikVariante == ubEnumGrafikVariante.BalkenStruktur ||
                    SchedStrukturManager.ManageScheduleOwnStruktur != null) // 15.08.2016 added: auf Design Import/Balken gleich Durchlauf laden
                {

                    // A click made inside the structure graphic does not reload it. Only clicks
                    // from elsewhere load, scroll-sync (outside zoom mode) and then zoom the own
                    // structure view, in that order.
                    if (!xFromStrukturGrafik)
                    {
                        // Natürlich nur wenn auch der analoge Durchlauf definiert ist!
                        SchedStrukturManager.LoadBalken(xClickedArbgang);
                        // Hier auch noch Scrollhandling auslösen...
                        if (!SchedMainManager.InZoomModus)
                            SchedStrukturManager.ScrollHandling(ManageScheduleGantt.HorizontalScrollValue, 0);
                        SchedStrukturManager.ZoomOwnStruktur();
                    }
                    else // XFromStrukturGrafik
                    {
                        // Only the IsSelected flags of the structure's selected bars are reset.
                        // The SelectedTimebars list itself is not emptied here.
                        foreach (var oTimebaritem in SchedStrukturManager.ManageScheduleStruktur.SelectedTimebars.Select(xF => xF.TimebarItem))
                        {
                            oTimebaritem.IsSelected = false;
                        }

                    }
                }
            }

            // 05.02.2018 added: nur wenn nicht oft ein und denselben Balken geklickt wird... (wäre besser wenn zugminkonflikt intern ordentlich geregt würde )
            if (_RettArbgangClick == null || xClickedArbgang != _RettArbgangClick ||
                schedRessourcenManager.ManageScheduleRessourcen.RessourceItems.Count == 0)
            {
                // The resource graphic follows the same repeat-click guard and loads only for the
                // BalkenRessource variant.
                if (SettingsHelper.ExtSetting.GrafikVariante == ubEnumGrafikVariante.BalkenRessource)
                {
                    schedRessourcenManager.LoadBalken(xClickedArbgang);
                    //damit die InformationsGrafig bei klick auf einen andern AG auch aktualisiert wird
                }
            }

            // This is stored only after all three guards have run, so each guard compares against
            // the previous click. Assigning it earlier would make every guard treat the click as a
            // repeat.
            _RettArbgangClick = xClickedArbgang;

            SchedDurchlaufManager.SetHeader(_RettArbgangClick.BetaufItem.Betaufnr.ToString());

            (RefMainForm as GrafRessource).Skiphandling(_RettArbgangClick);

            // The information cockpit and the document selection follow the clicked order or
            // article only while they exist. The document selection must also be undisposed and
            // visible.
            if (SchedMainManager.RefInformationscockpit != null)
            {
                SchedMainManager.RefInformationscockpit.RefBetauf = _RettArbgangClick.BetaufItem;
            }

            if (SchedMainManager.RefDokumentenauswahl != null &&
                !SchedMainManager.RefDokumentenauswahl.IsDisposed &&
                SchedMainManager.RefDokumentenauswahl.Visible)
            {
                SchedMainManager.RefDokumentenauswahl.RefArtikel = _RettArbgangClick.BetaufItem.ArtikelItem;
            }

            // Custom areas are redrawn for the new operation here. The alternative-resource
            // display was removed near the top of the method, so re-adding it replaces the
            // previous operation's display instead of stacking on it.
            LieferUndWunschterminCustomAreaManager.ShowCustomArea(xClickedArbgang);

            BestellterminCustomAreaManager.ShowCustomArea(xClickedArbgang);

            LieferUndWunschterminCustomAreaManager.SetKostgruBgAreas();

            AlternativeProduktionsRessourcenCustomAreaManager.AddAlternativeProduktionsRessourcenAnzeige(xClickedArbgang, ManageScheduleGantt);

            // The Gantt, Durchlauf and Gebirge graphics are refreshed so the new selection,
            // markings and custom areas become visible.
            ManageScheduleGantt.RefreshGraphs();

            SchedDurchlaufManager.ManageScheduleDurchlauf.RefreshGraphs();

            schedGebirgeManager.ManageScheduleGebirge.Refresh();

            // An open document viewer shows the first image of the article if that file exists,
            // then returns. If the list is empty or the file is missing, the viewer's document is
            // removed, so it does not keep the previous article's image.
            if (xClickedArbgang != null && SchedMainManager.DocViewer != null && !SchedMainManager.DocViewer.IsDisposed)
            {
                var bilderListe = xClickedArbgang.BetaufItem.ArtikelItem.BilderListe;

                if (bilderListe.Any() && File.Exists(bilderListe.ElementAt(0).Bildpfad))
                {
                    SchedMainManager.DocViewer.SetDoc(bilderListe.ElementAt(0).Bildpfad);
                    return;
                }

                SchedMainManager.DocViewer.RemoveDoc();
            }
        }

        /// <summary>
        /// Ermöglicht es ein Ständer Mehrere Arbeitsgänge freizugeben
        /// </summary>
        /// <param name="xKostgru"></param>
        /// <param name="xKostst"></param>
        public static void BetriebsauftragFreigebenListe(ubDbiKostgru xKostgru, ubDbiKostst xKostst)
        {
            //Ständer raussuchen :D
            ubBoKostst refMaschine = null;

            // When both arguments are given, the group lookup below overwrites this result. The
            // group's KostgruID is matched against the KoststID of entries in the same cost-center
            // list.
            if (xKostst != null) refMaschine = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == xKostst.ItemKostst.KoststID);

            if (xKostgru != null) refMaschine = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == xKostgru.ItemKostgru.KostgruID);

            // If no machine matches, nothing opens.
            if (refMaschine == null) return;

            // Finished operations are excluded, and sorting by StartTermin makes the order list
            // follow each order's earliest start on this machine.
            var gefilterteArbeitsgängeList = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == refMaschine.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderBy(xF => xF.StartTermin).ToList();

            var refBetaufList = new List<ubBoBetaufFreigabe>();

            // The list gets one entry per order number, placed by that order's first operation.
            // For example, operations of orders A (08:00), B (09:00) and A (10:00) yield A, then
            // B.
            foreach (var kostenstellenArbeitsgang in gefilterteArbeitsgängeList)
            {
                //nur falls der betrieblbeauf noch nicht in der list ist!
                if (!refBetaufList.Exists(xF => xF.BetaufItem.Betaufnr == kostenstellenArbeitsgang.BetaufItem.Betaufnr))
                {
                    // Origin and target cost center both start as the machine. Freigeben is true
                    // when any operation of the order on this machine is already released.
                    var refBetauf = new ubBoBetaufFreigabe
                    {
                        BetaufItem = kostenstellenArbeitsgang.BetaufItem,
                        OriginKostenstelle = refMaschine,
                        Kostenstelle = refMaschine
                    };
                    //Bin mir bei der Logik nicht ganz sicher
                    refBetauf.Freigeben = refBetauf.BetaufItem.ArbgangListe.FirstOrDefault(xF => xF.Freigegeben && xF.KoststItem.KoststID == refMaschine.KoststID) != null;

                    refBetaufList.Add(refBetauf);

                }
            }

            var lBrowseObjekt = new ubBrowseObject { RefListe = refBetaufList };

            // The browse form allows drag-and-drop reordering of orders and multi-select, but not
            // reordering of operations.
            var lBrowseMaschine = new lanveNiaBrowse(lBrowseObjekt, null, "Betriebsauftragsplanungsliste", "Betriebsauftragsplanungsliste", refMaschine)
            {
                Owner = RefMainForm,
                DragDropReorderAllowed = true,
                ReOrderArbeitsgaenge = false,
                CanMultiSelect = true,
                AutostartForm = false
            };
            // BetriebsauftragsplanungsListeClosed runs when the browse closes.
            lBrowseMaschine.BrowseClosed += BetriebsauftragsplanungsListeClosed;

            lBrowseMaschine.Show();

            // The cell-edit handler is attached after Show, on the form's RefBrowseGrid.
            lBrowseMaschine.RefBrowseGrid.OnCellEndEdited += RefBrowseGrid_OnCellEndEdited;

        }

        #endregion


        #region Functions
        public static void ChangeFontClick(object xSender, EventArgs xE)
        {
            // The dialog is preloaded from the clicked machine, then from the clicked group. If
            // both are set, the group's font and color win.
            var refFont = new FontDialog { ShowColor = true, ShowEffects = true };

            if (ClickedKostst != null)
            {
                refFont.Font = ClickedKostst.Font;
                refFont.Color = ClickedKostst.ForegroundColor;
            }

            if (ClickedKostgru != null)
            {
                refFont.Font = ClickedKostgru.Font;
                refFont.Color = ClickedKostgru.ForegroundColor;
            }

            // Cancelling leaves fonts and settings unchanged.
            if (refFont.ShowDialog() != DialogResult.OK) return;

            if (ClickedKostst != null)
            {
                // The choice applies to every machine in every group, not only the clicked one.
                // The cast assumes each Gantt row is a ubDbiKostgru. The settings are written once
                // per machine with the same values, so they stay unchanged when no machine exists.
                foreach (RessourceItem resItem in ManageScheduleGantt.RessourceItems)
                {
                    foreach (ubDbiKostst kostItem in ((ubDbiKostgru)resItem).RessourceItems)
                    {
                        kostItem.Font = refFont.Font;
                        kostItem.ForegroundColor = refFont.Color;

                        SettingsHelper.IntSetting.KoststFont.FontName = refFont.Font.Name;
                        SettingsHelper.IntSetting.KoststFont.FontSize = refFont.Font.Size;
                        SettingsHelper.IntSetting.KoststFont.FontItalic = refFont.Font.Italic;
                        SettingsHelper.IntSetting.KoststFont.FontForeColor = refFont.Color;
                        SettingsHelper.IntSetting.KoststFont.FontBold = refFont.Font.Bold;
                    }
                }

                ManageScheduleGantt.Refresh();
            }

            // Both blocks run if a machine and a group are both marked as clicked. Each block
            // writes to its own font setting.
            if (ClickedKostgru != null)
            {
                foreach (ubDbiKostgru kostItem in ManageScheduleGantt.RessourceItems)
                {
                    kostItem.Font = refFont.Font;
                    kostItem.ForegroundColor = refFont.Color;

                    SettingsHelper.IntSetting.KostgruFont.FontName = refFont.Font.Name;
                    SettingsHelper.IntSetting.KostgruFont.FontSize = refFont.Font.Size;
                    SettingsHelper.IntSetting.KostgruFont.FontItalic = refFont.Font.Italic;
                    SettingsHelper.IntSetting.KostgruFont.FontForeColor = refFont.Color;
                    SettingsHelper.IntSetting.KostgruFont.FontBold = refFont.Font.Bold;
                }

                ManageScheduleGantt.Refresh();
            }

        }

        public static void ChangeMaschinenbgColor(object xSender, EventArgs xE)
        {
            var refColor = new ColorDialog();

            if (refColor.ShowDialog() != DialogResult.OK) return;

            // The chosen background goes to every machine of every group. Groups without machines
            // are skipped.
            foreach (ubDbiKostgru kostgru in ManageScheduleGantt.RessourceItems)
            {

                if (kostgru.RessourceItems.Count == 0) { continue; }

                foreach (ubDbiKostst maschine in kostgru.RessourceItems)
                {
                    maschine.BackgroundColor = refColor.Color;
                }

            }

            // The color is saved as separate ARGB components, whether or not any machine was
            // changed.
            var colorToSet = new ubColor
            {
                Alpha = refColor.Color.A,
                Red = refColor.Color.R,
                Green = refColor.Color.G,
                Blue = refColor.Color.B
            };
            SettingsHelper.IntSetting.GanttItemBackcolor = colorToSet;
        }

        public static void CheckCompleteMaschinenStatus()
        {
            // The cost-center list stays locked for the whole pass, while ArbeitsgangList is
            // searched without a lock here.
            lock (DataStoreManager.KostenstellenList)
            {
                foreach (ubBoKostst koststItem in DataStoreManager.KostenstellenList)
                {
                    // Per cost center, this picks the first unfinished operation whose graphic
                    // object has already been added. Its graphic resource is passed to the startup
                    // status check, together with the business cost center.
                    var refArbgang = DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.KoststItem != null && xF.KoststItem.KoststID == koststItem.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.DbiRefArbgangAddedToGraphic);

                    if (refArbgang != null)
                    {
                        ubDbiArbgang dbiArbgang = GetDbiObject(refArbgang.dbiRefArbgang);

                        // If the operation has no graphic object, that cost center is skipped
                        // without a status check.
                        if (dbiArbgang == null) { continue; }

                        var maschine = dbiArbgang.Ressource;

                        if (maschine != null)
                        {
                            Manager.CheckMaschinenStatus.CheckMaschinenZustandStartUp(maschine, koststItem);
                        }
                    }
                }
            }
        }

        public static void MdeAnzeige(ubDbiKostgru xKostgru, ubDbiKostst xKostst)
        {
            // MDE must be active with a non-empty server and database name. Otherwise only a
            // notification is shown.
            if (!SettingsHelper.ExtSetting.MDEAktiv || SettingsHelper.ExtSetting.MDEServer == string.Empty || SettingsHelper.ExtSetting.MDEDatenbank == string.Empty)
            {
                NotificationManager.ShowNotification(
                    "Es konnte keine Verbindung mit dem MDE-Server hergestellt werden!",
                    ubEnumHinweisArt.AllgemeinerHinweis);
                return;
            }

            // This starts as a new empty operation and is replaced only by a lookup below. With
            // both arguments null, that empty object reaches the chart form.
            ubBoArbeitsgang refArgbg = new ubBoArbeitsgang();
            if (xKostgru != null)
            {
                refArgbg = DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.KostgruItem != null && xF.KostgruItem.KostgruID == xKostgru.ItemKostgru.KostgruID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.istIstArbgang());
            }
            // When both arguments are given, this machine lookup overwrites the group result. Both
            // lookups accept only unfinished actual operations (istIstArbgang).
            if (xKostst != null)
            {
                refArgbg = DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.KoststItem.KoststID == xKostst.ItemKostst.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.istIstArbgang());
            }

            // This can only be null when a lookup ran and found no matching actual operation.
            if (refArgbg == null)
            {
                NotificationManager.ShowNotification(
                    "Es konnte kein IST-Arbeitsgang auf dieser Kostengruppe/-stelle gefunden werden!",
                    ubEnumHinweisArt.AllgemeinerHinweis);
                return;
            }

            // The chart opens non-modally and is owned by the main form.
            var lChart = new lanveNiaMDEForm(refArgbg)
            {
                Owner = RefMainForm,
            };

            lChart.Show();
        }

        #endregion
    }
}
