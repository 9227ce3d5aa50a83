/*
 * Builds the WinForms context menus for the scheduling views and connects their items to handlers
 * in this class or in the view managers (SchedGanttManager, schedGebirgeManager,
 * SchedDurchlaufManager, SchedStrukturManager, schedRessourcenManager). The two void builders
 * create a strip and show it at the cursor; the ContextMenuStrip builders return the strip so the
 * caller can attach or show it. Checkable items take their starting Checked state from
 * SettingsHelper settings, and their handlers write the new state back. Several handlers act on
 * shared state set elsewhere (SchedGanttManager.ClickedKostgru and ClickedKostst) or by
 * PopulateAgFunktionenQuersprung (the operation held by ArbgangFunkOptManager), so that state must
 * be set before a menu item is clicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    public static class ContextMenuManager
    {
        /// <summary>
        /// One instance shared by every timebar menu: PopulateAgFunktionenQuersprung stores the
        /// operation and article here, and the function click handlers later read them, so a click
        /// always acts on the operation from the most recent build.
        /// </summary>
        private static readonly ArbgangFunktionenOptionenManager ArbgangFunkOptManager = new ArbgangFunktionenOptionenManager();

        /// <summary>
        /// Shows the context menu for items in durchlaufterminierung
        /// </summary>
        public static void GetDurchlaufItemContextMenu()
        {
            // A new strip is built on every call and is not returned, so nothing here keeps it
            // after it is shown.
            var xTsContext = new ContextMenuStrip();

            // The style submenu groups the font entry and the cost-centre text display choice.
            var xTsmiStyleEinstellungen = new ToolStripMenuItem(TextRessource.StyleEinstellungen)
            {
                Image = ResourcesLayer.Properties.Resources.fontstyling
            };

            var xTsMItemTextattribute = new ToolStripMenuItem(TextRessource.Schriftattribute);

            xTsmiStyleEinstellungen.DropDownItems.Add(xTsMItemTextattribute);

            var xTsmiAnzeige = new ToolStripMenuItem(TextRessource.Textanzeige);

            // Checked mirrors the stored DurchlaufKoststText. Because CheckOnClick toggles Checked
            // before Click is raised, DurchlaufNummerClick sees the state after the toggle.
            var xTsmiNummer = new ToolStripMenuItem
            {
                Text = TextRessource.Nummer,
                CheckOnClick = true,
                Checked = SettingsHelper.IntSetting.DurchlaufKoststText == ubEnumKostenstellenTextAnzeige.Kostenstellennummer,
            };

            xTsmiNummer.Click += DurchlaufNummerClick;

            xTsmiAnzeige.DropDownItems.Add(xTsmiNummer);

            // This item and the Nummer item are not linked while the menu is open. Each handler
            // sets the setting from its own Checked state, and the next build reads both marks
            // again from the setting.
            var xTsmiBezeichnung = new ToolStripMenuItem
            {
                Text = TextRessource.Bezeichnung,
                CheckOnClick = true,
                Checked = SettingsHelper.IntSetting.DurchlaufKoststText == ubEnumKostenstellenTextAnzeige.Kostenstellenbezeichnung,
            };

            xTsmiBezeichnung.Click += DurchlaufBezeichnungClick;

            xTsmiAnzeige.DropDownItems.Add(xTsmiBezeichnung);

            xTsmiStyleEinstellungen.DropDownItems.Add(xTsMItemTextattribute);
            xTsmiStyleEinstellungen.DropDownItems.Add(xTsmiAnzeige);
            xTsContext.Items.Add(xTsmiStyleEinstellungen);

            // Cursor.Position is in screen coordinates, which is what this Show overload takes.
            xTsContext.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        /// <summary>
        /// Shows the context menu for gantt items
        /// </summary>
        /// <param name="xIstKostengruppe">Whether it is a cost group</param>
        /// <param name="xIsAhKostenstelle">Is an external kostst</param>
        /// <param name="xKostst">Kostst</param>
        /// <param name="xKostgru">Kostgru</param>
        public static void GetGanttItemContextMenu(bool xIstKostengruppe,
            bool xIsAhKostenstelle, ubBoKostst xKostst = null, ubBoKostgru xKostgru = null)
        {
            // The handlers on this menu read SchedGanttManager.ClickedKostgru and ClickedKostst
            // when clicked, so the caller must set those before showing it.
            var xTsContext = new ContextMenuStrip();
            var xTsmiBetriebsauftragFreigabe = new ToolStripMenuItem("Betriebsauftragsplanungsliste");
            xTsmiBetriebsauftragFreigabe.Click += TsMenuItemBetriebsauftragFreigabeClick;
            xTsContext.Items.Add(xTsmiBetriebsauftragFreigabe);

            var xTsmiPoolplaner = new ToolStripMenuItem("Poolplaner");
            xTsmiPoolplaner.Click += TsMenuItemPoolplaner_Click;
            xTsContext.Items.Add(xTsmiPoolplaner);

            var xTsmiIstAnpassung = new ToolStripMenuItem(TextRessource.IstAnpassung);
            xTsmiIstAnpassung.Click += SchedGanttManager.TsMenuItemIstAnpassungClick;

            // && binds tighter than ||, so the item is disabled under read-only access, or in
            // full-screen mode when FullscreenReadonly is set, or when IndexOf finds the current
            // profile in ISTAnpassungVerhindern (result above -1).
            if (SchedMainManager.NurLeseZugriff || SchedMainManager.InFullScreenMode && SettingsHelper.ExtSetting.FullscreenReadonly || SettingsHelper.BerechtigungenSetting.ISTAnpassungVerhindern.IndexOf(SchedMainManager.CurrentProfile) > -1)
            {
                xTsmiIstAnpassung.Enabled = false;
            }
            else xTsmiIstAnpassung.Enabled = true;
            xTsContext.Items.Add(xTsmiIstAnpassung);

            var xTsmiKonsistenzautomatik = new ToolStripMenuItem(TextRessource.Konsistenzautomatik);
            xTsmiKonsistenzautomatik.Click += SchedGanttManager.TsMenuItemKonsistenzautomatikClick;
            // The same read-only rule as above, without the per-profile restriction.
            if (SchedMainManager.NurLeseZugriff || SchedMainManager.InFullScreenMode && SettingsHelper.ExtSetting.FullscreenReadonly)
            {
                xTsmiKonsistenzautomatik.Enabled = false;
            }
            else xTsmiKonsistenzautomatik.Enabled = true;
            xTsContext.Items.Add(xTsmiKonsistenzautomatik);

            var xTsmiMaschinenLst = new ToolStripMenuItem(TextRessource.Maschinenliste);
            xTsmiMaschinenLst.Click += TsMenuItemMaschlistClick;
            xTsContext.Items.Add(xTsmiMaschinenLst);

            var xTsmiMaschinenLstQuick = new ToolStripMenuItem(TextRessource.MaschinenlisteSchnellDruck);
            xTsmiMaschinenLstQuick.Click += TsMenuItemMaschlistDirektDruckClick;
            xTsContext.Items.Add(xTsmiMaschinenLstQuick);

            var xTsmiMDEAnzeige = new ToolStripMenuItem(TextRessource.MDEAnzeige);
            xTsmiMDEAnzeige.Click += TsMenuItemMdeClick;
            xTsContext.Items.Add(xTsmiMDEAnzeige);

            // Only for a cost group row, this adds the list of the group together with its
            // machines (TsMenuItemMaschlistGesamtClick).
            if (xIstKostengruppe)
            {
                var xTsmiMkLstGesamt = new ToolStripMenuItem(TextRessource.MaschinenlisteGruppeUndMaschinen);
                xTsmiMkLstGesamt.Click += TsMenuItemMaschlistGesamtClick;
                xTsContext.Items.Add(xTsmiMkLstGesamt);
            }

            // Only for an external cost centre, this adds the external order list, which works
            // from ClickedKostst.
            if (xIsAhKostenstelle)
            {
                var xTsmiExternBestell = new ToolStripMenuItem(TextRessource.AusserHausBestellliste);
                xTsmiExternBestell.Click += TsMenuItemAhBestelllisteClick;
                xTsContext.Items.Add(xTsmiExternBestell);
            }

            var xTsmiStoerung = new ToolStripMenuItem(TextRessource.Stoerungsmanager);
            xTsmiStoerung.Click += TsMenuItemStoerungClick;
            // Also disabled for cost group rows. TsMenuItemStoerungClick needs a single clicked
            // cost centre and returns when ClickedKostst is null.
            if (xIstKostengruppe || SchedMainManager.NurLeseZugriff || SchedMainManager.InFullScreenMode && SettingsHelper.ExtSetting.FullscreenReadonly)
                xTsmiStoerung.Enabled = false;
            else xTsmiStoerung.Enabled = true;
            xTsContext.Items.Add(xTsmiStoerung);

            xTsContext.Items.Add(new ToolStripSeparator());

            var xTsmiGantt = new ToolStripMenuItem(TextRessource.StyleEinstellungen);

            var xTsmiTextattribute = new ToolStripMenuItem(TextRessource.Schriftattribute);
            var xTsmiBgFarbe = new ToolStripMenuItem(TextRessource.Hintergrundfarbe)
            {
                Image = ResourcesLayer.Properties.Resources._037_Colorize_16x16_72,
            };

            xTsmiBgFarbe.Click += SchedGanttManager.ChangeMaschinenbgColor;
            // Disabling the parent style item also makes its background colour and font entries
            // unreachable in read-only mode.
            if (SchedMainManager.NurLeseZugriff || SchedMainManager.InFullScreenMode && SettingsHelper.ExtSetting.FullscreenReadonly)
            {
                xTsmiGantt.Enabled = false;
            }
            else xTsmiGantt.Enabled = true;
            xTsmiTextattribute.Click += SchedGanttManager.ChangeFontClick;

            xTsmiGantt.DropDownItems.Add(xTsmiBgFarbe);
            xTsmiGantt.DropDownItems.Add(xTsmiTextattribute);
            xTsContext.Items.Add(xTsmiGantt);
            // The strip is shown at once; like the Durchlauf menu, it is not kept or returned.
            xTsContext.Show(Cursor.Position.X, Cursor.Position.Y);
        }

        /// <summary>
        /// Returns the context menu for gesamtansicht timebar
        /// </summary>
        /// <param name="xRefBetauf">Reference of the Production order</param>
        /// <returns>The context menu for gesamtansicht timebar</returns>
        public static ContextMenuStrip GetGesamtansichtTimeBarContextMenu(ubBoBetauf xRefBetauf)
        {
            // One details entry. xRefBetauf is not stored on the strip or its item.
            var xTsContext = new ContextMenuStrip();

            var xTsmiDetails = new ToolStripMenuItem(TextRessource.Detailsanzeige)
            {
                Image = ResourcesLayer.Properties.Resources.infoDetail
            };

            xTsmiDetails.Click += TsMenuItemDetailsGesamtClick;
            xTsContext.Items.Add(xTsmiDetails);

            return xTsContext;
        }

        /// <summary>
        /// Returns the context menu for the list item header
        /// </summary>
        /// <param name="xRefGrafik">The referenced gantt graph</param>
        /// <returns>The context menus List</returns>
        public static ContextMenuStrip GetListItemHeaderContextMenu(Control xRefGrafik)
        {
            // Builds header and time-axis font entries plus a row height submenu, and picks
            // handlers and settings by the kind of view passed in.
            var xTsContext = new ContextMenuStrip();

            var xTsmiHeader = new ToolStripMenuItem("Titel")
            {
                Image = ResourcesLayer.Properties.Resources.fontstyling
            };
            var xTsmiRuler = new ToolStripMenuItem("Zeitachse")
            {
                Image = ResourcesLayer.Properties.Resources.fontstyling
            };

            // Tag carries the font setting that the font handler works on. It starts with the
            // Gantt fonts and is replaced below for each specialised view type.
            var xTsmiHeaderFont = new ToolStripMenuItem(TextRessource.Schriftattribute)
            {
                Tag = SettingsHelper.IntSetting.GanttItemHeaderFont
            };

            var xTsmiRulerFont = new ToolStripMenuItem(TextRessource.Schriftattribute)
            {
                Tag = SettingsHelper.IntSetting.GanttItemRulerFont
            };

            var xTsmiAnzeige = new ToolStripMenuItem(TextRessource.Textanzeige);

            // The Gantt view is recognised by control name, the other views by type. A control
            // that matches none of these checks gets font items without a Click handler.
            if (xRefGrafik.Name == "SchedGantt")
            {
                xTsmiHeaderFont.Click += SchedGanttManager.TsMenuItemListHeaderFontChangedClick;
                xTsmiRulerFont.Click += SchedGanttManager.TsMenuItemListHeaderFontChangedClick;
            }

            // Only the Gebirge view also gets the number/description choice for its header text.
            // It is attached to the title submenu further below.
            if (xRefGrafik is ubDbiScheduleGebirge)
            {
                xTsmiHeaderFont.Tag = SettingsHelper.IntSetting.GebirgeItemHeaderFont;
                xTsmiRulerFont.Tag = SettingsHelper.IntSetting.GebirgeItemRulerFont;

                xTsmiHeaderFont.Click += schedGebirgeManager.TsMenuItemListHeaderFontChangedClick;
                xTsmiRulerFont.Click += schedGebirgeManager.TsMenuItemListHeaderFontChangedClick;

                // Checked mirrors GebirgeHeaderText. GebirgeNummerClick reads the state after the
                // CheckOnClick toggle and applies the header at once.
                var xTsmiGebirgeNummer = new ToolStripMenuItem
                {
                    Text = TextRessource.Nummer,
                    CheckOnClick = true,
                    Checked = SettingsHelper.IntSetting.GebirgeHeaderText == ubEnumKostenstellenTextAnzeige.Kostenstellennummer,
                };

                xTsmiGebirgeNummer.Click += GebirgeNummerClick;

                xTsmiAnzeige.DropDownItems.Add(xTsmiGebirgeNummer);

                var xTsmiGebirgeBezeichnung = new ToolStripMenuItem
                {
                    Text = TextRessource.Bezeichnung,
                    CheckOnClick = true,
                    Checked = SettingsHelper.IntSetting.GebirgeHeaderText == ubEnumKostenstellenTextAnzeige.Kostenstellenbezeichnung,
                };

                xTsmiGebirgeBezeichnung.Click += GebirgeBezeichnungClick;

                xTsmiAnzeige.DropDownItems.Add(xTsmiGebirgeBezeichnung);
            }
            if (xRefGrafik is ubDbiScheduleDurchlauf)
            {
                xTsmiHeaderFont.Tag = SettingsHelper.IntSetting.DurchlaufItemHeaderFont;
                xTsmiRulerFont.Tag = SettingsHelper.IntSetting.DurchlaufItemRulerFont;

                xTsmiHeaderFont.Click += SchedDurchlaufManager.TsMenuItemListHeaderFontChangedClick;
                xTsmiRulerFont.Click += SchedDurchlaufManager.TsMenuItemListHeaderFontChangedClick;
            }
            if (xRefGrafik is ubDbiScheduleStruktur)
            {
                xTsmiHeaderFont.Tag = SettingsHelper.IntSetting.StrukturItemHeaderFont;
                xTsmiRulerFont.Tag = SettingsHelper.IntSetting.StrukturItemRulerFont;

                xTsmiHeaderFont.Click += SchedStrukturManager.TsMenuItemListHeaderFontChangedClick;
                xTsmiRulerFont.Click += SchedStrukturManager.TsMenuItemListHeaderFontChangedClick;
            }
            if (xRefGrafik is ubDbiScheduleRessourcen)
            {
                xTsmiHeaderFont.Tag = SettingsHelper.IntSetting.RessourcenItemHeaderFont;
                xTsmiRulerFont.Tag = SettingsHelper.IntSetting.RessourcenItemRulerFont;

                xTsmiHeaderFont.Click += schedRessourcenManager.TsMenuItemListHeaderFontChangedClick;
                xTsmiRulerFont.Click += schedRessourcenManager.TsMenuItemListHeaderFontChangedClick;
            }

            xTsmiHeader.DropDownItems.Add(xTsmiHeaderFont);
            xTsmiRuler.DropDownItems.Add(xTsmiRulerFont);

            // Same type test as above, so the text display submenu (filled only in the Gebirge
            // branch) appears only for that view.
            if (xRefGrafik is ubDbiScheduleGebirge)
            {
                xTsmiHeader.DropDownItems.Add(xTsmiAnzeige);
            }

            xTsContext.Items.Add(xTsmiHeader);

            xTsContext.Items.Add(xTsmiRuler);

            xTsContext.Items.Add(new ToolStripSeparator());

            var xTsmiZeilenhoehe = new ToolStripMenuItem(TextRessource.Zeilenhoehe);
            // Offers 19 heights, 10 to 100 in steps of 5. When the stored height is 0 or less, 40
            // is marked as the default. A stored value that is not one of these steps marks no
            // item. Height items get a Click handler only for the four typed views.
            for (var i = 10; i <= 100; i += 5)
            {
                var xTsmiHoehe = new ToolStripMenuItem(i.ToString());
                if (xRefGrafik is ubDbiScheduleGebirge)
                {
                    xTsmiHoehe.Click += schedGebirgeManager.TsMenuHoeheClick;
                    if (SettingsHelper.IntSetting.GebirgeHeaderHeight <= 0 && i == 40)
                        xTsmiHoehe.Checked = true;
                    if (SettingsHelper.IntSetting.GebirgeHeaderHeight == i)
                        xTsmiHoehe.Checked = true;
                }
                if (xRefGrafik is ubDbiScheduleDurchlauf)
                {
                    xTsmiHoehe.Click += SchedDurchlaufManager.TsMenuHoeheClick;
                    if (SettingsHelper.IntSetting.DurchlaufHeaderHeight <= 0 && i == 40)
                        xTsmiHoehe.Checked = true;
                    if (SettingsHelper.IntSetting.DurchlaufHeaderHeight == i)
                        xTsmiHoehe.Checked = true;
                }
                if (xRefGrafik is ubDbiScheduleStruktur)
                {
                    xTsmiHoehe.Click += SchedStrukturManager.TsMenuHoeheClick;
                    if (SettingsHelper.IntSetting.StrukturHeaderHeight <= 0 && i == 40)
                        xTsmiHoehe.Checked = true;
                    if (SettingsHelper.IntSetting.StrukturHeaderHeight == i)
                        xTsmiHoehe.Checked = true;
                }
                if (xRefGrafik is ubDbiScheduleRessourcen)
                {
                    xTsmiHoehe.Click += schedRessourcenManager.TsMenuHoeheClick;
                    if (SettingsHelper.IntSetting.RessourcenHeaderHeight <= 0 && i == 40)
                        xTsmiHoehe.Checked = true;
                    if (SettingsHelper.IntSetting.RessourcenHeaderHeight == i)
                        xTsmiHoehe.Checked = true;
                }
                xTsmiZeilenhoehe.DropDownItems.Add(xTsmiHoehe);
            }

            xTsContext.Items.Add(xTsmiZeilenhoehe);

            return xTsContext;
        }

        /// <summary>
        /// Returns the schedGantt timebar context menu
        /// </summary>
        /// <param name="xRefArbgang">Reference to the Opeartion</param>
        /// <returns>The schedGantt timebar context menu</returns>
        public static ContextMenuStrip GetSchedGanttTimeBarContextMenu(ubBoArbeitsgang xRefArbgang)
        {
            // The menu for one operation bar: details, release with its options, fix, stop,
            // chaining, the function submenu from PopulateAgFunktionenQuersprung, and style
            // settings.
            var xTsContext = new ContextMenuStrip();
            var xTsmiDetails = new ToolStripMenuItem(TextRessource.Detailsanzeige)
            {
                Image = ResourcesLayer.Properties.Resources.infoDetail
            };

            xTsmiDetails.Click += SchedGanttManager.TsMenuItemDetailClick;
            xTsContext.Items.Add(xTsmiDetails);

            xTsContext.Items.Add(new ToolStripSeparator());

            var xTsmiFreigeben = new ToolStripMenuItem(TextRessource.Freigeben)
            {
                Image = ResourcesLayer.Properties.Resources.freigegeben,
                CheckOnClick = true
            };

            // The handler is attached before Checked is assigned from Freigegeben, so an operation
            // that is already released raises CheckStateChanged once while the menu is being
            // built. Reordering these two lines changes whether the handler runs at build time.
            xTsmiFreigeben.CheckStateChanged += SchedGanttManager.TsMenuItemFreigegebenCheckStateChanged;
            xTsmiFreigeben.Checked = xRefArbgang.Freigegeben;

            var xTsmiFreigabeOption = new ToolStripMenuItem(TextRessource.Freigabeoptionen);

            // The three release options are set in the initializer before their handlers are
            // attached, so building raises no CheckedChanged. The handlers keep them mutually
            // exclusive: checking one unchecks the other checked items in the same dropdown, and
            // each of those then writes false to its own setting.
            var xTsmiFreigebenAlle = new ToolStripMenuItem(TextRessource.AlleAnderenZugehoerigenArbeitsgaengeAuchFreigeben)
            {
                CheckOnClick = true,
                Checked = SettingsHelper.ExtSetting.ContextmenuFreigebenAlleArbeitsgaenge
            };

            xTsmiFreigebenAlle.CheckedChanged += TsMenuItemFreigegebenAlleCheckedChanged;

            xTsmiFreigabeOption.DropDownItems.Add(xTsmiFreigebenAlle);

            var xTsmiFreigebenAlleDerMaschine = new ToolStripMenuItem(TextRessource.AlleAnderenZugehoerigenArbeitsgaengeAufDerSelbenMaschineAuchFreigeben)
            {
                CheckOnClick = true,
                Checked = SettingsHelper.ExtSetting.ContextmenuFreigebenAlleArbeitsgaengeSelbeMaschine
            };

            xTsmiFreigebenAlleDerMaschine.CheckedChanged += TsMenuItemFreigegebenAlleGleicheMaschineCheckedChanged;

            xTsmiFreigabeOption.DropDownItems.Add(xTsmiFreigebenAlleDerMaschine);

            var xTsmiFreigebenAlleDerMaschineMitMaschinenwechsel = new ToolStripMenuItem(TextRessource.AlleAnderenZugehoerigenArbeitsgaengeAufDerSelbenMaschineBisZumArbeitsplaninternenMaschinenwechselAuchFreigeben)
            {
                CheckOnClick = true,
                Checked = SettingsHelper.ExtSetting.ContextmenuFreigebenAlleArbeitsgaengeSelbeMaschineBisZuMaschinenwechsel
            };

            xTsmiFreigebenAlleDerMaschineMitMaschinenwechsel.CheckedChanged += TsMenuItemFreigegebenAlleGleicheMaschineBisZuMaschinenwechselCheckedChanged;

            xTsmiFreigabeOption.DropDownItems.Add(xTsmiFreigebenAlleDerMaschineMitMaschinenwechsel);

            xTsContext.Items.Add(xTsmiFreigeben);
            xTsContext.Items.Add(xTsmiFreigabeOption);

            xTsContext.Items.Add(new ToolStripSeparator());

            var xTsmiFixieren = new ToolStripMenuItem(TextRessource.Fixieren)
            {
                Image = ResourcesLayer.Properties.Resources.fixieren,
                CheckOnClick = true,
            };

            // As with release, the handler is attached before Checked is set from Fixiert, so a
            // fixed operation raises the event during the build.
            xTsmiFixieren.CheckStateChanged += SchedGanttManager.TsMenuItemFixiertCheckStateChanged;
            xTsmiFixieren.Checked = xRefArbgang.Fixiert;
            xTsContext.Items.Add(xTsmiFixieren);

            var xTsmiGestoppt = new ToolStripMenuItem(TextRessource.Stoppen)
            {
                Image = ResourcesLayer.Properties.Resources.stop,
                CheckOnClick = true,
            };

            // Gestoppt is assigned after the handler is attached, so the event can fire during the
            // build. Only after that is the item disabled.
            xTsmiGestoppt.CheckStateChanged += SchedGanttManager.TsMenuItemGestopptCheckStateChanged;
            xTsmiGestoppt.Checked = xRefArbgang.Gestoppt;

            // Stopping is offered only while the operation is in the Produzieren state. In every
            // other state the item stays visible with its checked state but is disabled.
            if (xRefArbgang.Zustand != ubEnumArbgangZustand.Produzieren)
                xTsmiGestoppt.Enabled = false;

            xTsContext.Items.Add(xTsmiGestoppt);

            xTsContext.Items.Add(new ToolStripSeparator());

            // Chaining needs at least two selected timebars. With one or none the item is
            // disabled.
            var xTsmiAneinanderReihen = new ToolStripMenuItem(TextRessource.AusgewaehlteArbeitsgaengeAneinanderReihen)
            {
                Enabled = SchedGanttManager.ManageScheduleGantt.SelectedTimebars.Count > 1
            };

            xTsmiAneinanderReihen.Click += TsMenuItemPlanungsFunktionAneinanderReihenClick;

            var xTsmiAneinanderReihenOption = new ToolStripMenuItem("Aneinanderreihen-Optionen");

            var xTsmiAnRoptChornBeruecksichtigen = new ToolStripMenuItem("Chronologie der Kommissionen berücksichtigen")
            {
                CheckOnClick = true,
                Checked = SettingsHelper.ExtSetting.TerminierOptionenChronologieDerKundentermineBeruecksichtigen
            };

            // Click comes after the CheckOnClick toggle, so the handler stores the new chronology
            // option state.
            xTsmiAnRoptChornBeruecksichtigen.Click += TsMenuItemPlanungsFunktionAneinanderReihenOptionChronologieBeruecksichtigenClick;

            xTsmiAneinanderReihenOption.DropDownItems.Add(xTsmiAnRoptChornBeruecksichtigen);

            xTsContext.Items.Add(xTsmiAneinanderReihen);
            xTsContext.Items.Add(xTsmiAneinanderReihenOption);

            // Appends a separator and the Funktionen/Optionen submenu after the chaining entries,
            // and points the shared manager at this operation. Calling it later would move that
            // block further down the menu.
            PopulateAgFunktionenQuersprung(xRefArbgang, ref xTsContext);

            xTsContext.Items.Add(new ToolStripSeparator());

            var xTsmiStyleEinstellungen = new ToolStripMenuItem(TextRessource.StyleEinstellungen)
            {
                Image = ResourcesLayer.Properties.Resources.fontstyling
            };

            var xTsmiTextattribute = new ToolStripMenuItem(TextRessource.Schriftattribute);

            var xTsmiFarbattribute = new ToolStripMenuItem(TextRessource.Farbattribute);

            xTsmiFarbattribute.Click += SchedGanttManager.TsMenuItemFarbenClick;
            xTsmiTextattribute.Click += SchedGanttManager.TsMenuItemFontClick;

            var xTsmiBalkenHoehe = new ToolStripMenuItem(TextRessource.Balkenhoehe);

            // Same 19 steps as the row height menu, but the default mark for a non-positive
            // BalkenHeight is 20.
            for (var i = 10; i <= 100; i += 5)
            {
                var xTsmiHoehe = new ToolStripMenuItem(i.ToString());
                xTsmiHoehe.Click += SchedGanttManager.TsMenuBalkenHoeheClick;
                if (SettingsHelper.IntSetting.BalkenHeight <= 0 && i == 20)
                    xTsmiHoehe.Checked = true;

                if (SettingsHelper.IntSetting.BalkenHeight == i)
                    xTsmiHoehe.Checked = true;

                xTsmiBalkenHoehe.DropDownItems.Add(xTsmiHoehe);
            }

            xTsmiStyleEinstellungen.DropDownItems.Add(xTsmiTextattribute);
            xTsmiStyleEinstellungen.DropDownItems.Add(xTsmiFarbattribute);
            xTsmiStyleEinstellungen.DropDownItems.Add(xTsmiBalkenHoehe);
            xTsContext.Items.Add(xTsmiStyleEinstellungen);

            return xTsContext;
        }

        /// <summary>
        /// Points the shared ArbgangFunkOptManager at xRefArbgang and its article, then adds a
        /// submenu with three groups (display, function, cross-jump). Each group holds one item per
        /// enum value, titled by its description and sorted by that text. xRefArbgang.BetaufItem is
        /// read here, so it must not be null. The manager keeps these references after the menu
        /// closes.
        /// </summary>
        public static void PopulateAgFunktionenQuersprung(ubBoArbeitsgang xRefArbgang, ref ContextMenuStrip xContextTimeBarItem)
        {
            ArbgangFunkOptManager.RefArbgang = xRefArbgang;
            ArbgangFunkOptManager.RefArtikelItem = xRefArbgang.BetaufItem.ArtikelItem;

            var xTsSeperator = new ToolStripSeparator
            {
                Name = "FunkSepearator"
            };
            xContextTimeBarItem.Items.Add(xTsSeperator);

            var xTsFunkOptionen = new ToolStripMenuItem
            {
                Text = TextRessource.FunktionenOptionen,
                Name = "FunkOptionen"
            };

            var xTsFunkAnzeige = new ToolStripMenuItem(TextRessource.Anzeige);
            // Each item stores its enum value in Tag, but FuncAnzItemClick finds the value again
            // by comparing the item text with the enum descriptions.
            foreach (ubEnumFuncAnzeige funkItemsAnz in Enum.GetValues(typeof(ubEnumFuncAnzeige)))
            {
                var xMItemAnz = new ToolStripMenuItem
                {
                    Text = BusinessLayer.Manager.EnumDescriptionManager.GetEnumDescription(funkItemsAnz),
                    Tag = funkItemsAnz
                };

                xMItemAnz.Click += FuncAnzItemClick;
                xTsFunkAnzeige.DropDownItems.Add(xMItemAnz);
            }
            // Sorts alphabetically by text: copy the items out, order them, clear the collection
            // and add them back. For example, descriptions such as "Zeichnung" and "Auftrag" end
            // up as "Auftrag", "Zeichnung".
            var xTsitemsAnz = xTsFunkAnzeige.DropDownItems.OfType<ToolStripItem>().OrderBy(x => x.Text).ToArray();
            xTsFunkAnzeige.DropDownItems.Clear();
            xTsFunkAnzeige.DropDownItems.AddRange(xTsitemsAnz);

            var xTsFunkQuersprung = new ToolStripMenuItem(TextRessource.Quersprung);
            foreach (ubEnumFuncQuersprung funkItemsQuer in Enum.GetValues(typeof(ubEnumFuncQuersprung)))
            {
                var xMItemQuer = new ToolStripMenuItem
                {
                    Text = BusinessLayer.Manager.EnumDescriptionManager.GetEnumDescription(funkItemsQuer),
                    Tag = funkItemsQuer
                };

                xMItemQuer.Click += FuncQuerItemClick;
                xTsFunkQuersprung.DropDownItems.Add(xMItemQuer);
            }
            var xTsitemsQuer = xTsFunkQuersprung.DropDownItems.OfType<ToolStripItem>().OrderBy(x => x.Text).ToArray();
            xTsFunkQuersprung.DropDownItems.Clear();
            xTsFunkQuersprung.DropDownItems.AddRange(xTsitemsQuer);

            var xTsFunkAblauf = new ToolStripMenuItem(TextRessource.Funktion);
            foreach (ubEnumFuncs funkItemsAb in Enum.GetValues(typeof(ubEnumFuncs)))
            {
                // Wiedervorlage gets no entry in the function list.
                if (funkItemsAb == ubEnumFuncs.Wiedervorlage) continue;

                var xMItemAb = new ToolStripMenuItem
                {
                    Text = BusinessLayer.Manager.EnumDescriptionManager.GetEnumDescription(funkItemsAb),
                    Tag = funkItemsAb,
                };

                // Only the reminder function gets an icon.
                if (funkItemsAb == ubEnumFuncs.ProdReminderErstellen)
                    xMItemAb.Image = ResourcesLayer.Properties.Resources.Reminder;
                xMItemAb.Click += FuncItemClick;

                xTsFunkAblauf.DropDownItems.Add(xMItemAb);
            }
            var xTsItemsAb = xTsFunkAblauf.DropDownItems.OfType<ToolStripItem>().OrderBy(x => x.Text).ToArray();
            xTsFunkAblauf.DropDownItems.Clear();
            xTsFunkAblauf.DropDownItems.AddRange(xTsItemsAb);

            // The fixed group order is display, function, cross-jump. Inside each group the order
            // is alphabetical.
            xTsFunkOptionen.DropDownItems.Add(xTsFunkAnzeige);
            xTsFunkOptionen.DropDownItems.Add(xTsFunkAblauf);
            xTsFunkOptionen.DropDownItems.Add(xTsFunkQuersprung);

            xContextTimeBarItem.Items.Add(xTsFunkOptionen);
        }

        /// <summary>
        /// CheckOnClick has already toggled Checked. Checked chooses the description and unchecked
        /// falls back to the number. Only the setting changes; nothing here redraws the Durchlauf
        /// view.
        /// </summary>
        private static void DurchlaufBezeichnungClick(object xSender, System.EventArgs xE)
        {
            var xMenuItem = xSender as ToolStripMenuItem;
            if (xMenuItem == null) return;

            SettingsHelper.IntSetting.DurchlaufKoststText = xMenuItem.Checked
                ? ubEnumKostenstellenTextAnzeige.Kostenstellenbezeichnung
                : ubEnumKostenstellenTextAnzeige.Kostenstellennummer;
        }

        /// <summary>
        /// The mirror of DurchlaufBezeichnungClick: checked chooses the number, unchecked the
        /// description.
        /// </summary>
        private static void DurchlaufNummerClick(object xSender, System.EventArgs xE)
        {
            var xMenuItem = xSender as ToolStripMenuItem;
            if (xMenuItem == null) return;

            SettingsHelper.IntSetting.DurchlaufKoststText = xMenuItem.Checked
                ? ubEnumKostenstellenTextAnzeige.Kostenstellennummer
                : ubEnumKostenstellenTextAnzeige.Kostenstellenbezeichnung;
        }

        /// <summary>
        /// Goes through the enum values in declaration order and compares each description with the
        /// sender's ToString, which is the item text for a ToolStripItem. The first match runs
        /// Anzeige and stops. With no match nothing happens, and if two values share a description
        /// only the first can be reached.
        /// </summary>
        private static void FuncAnzItemClick(object xSender, EventArgs xE)
        {
            foreach (ubEnumFuncAnzeige funkItems in Enum.GetValues(typeof(ubEnumFuncAnzeige)))
            {
                var xDes = BusinessLayer.Manager.EnumDescriptionManager.GetEnumDescription(funkItems);
                if (xDes != xSender.ToString()) continue;

                ArbgangFunkOptManager.Anzeige(funkItems);
                break;
            }
        }

        /// <summary>
        /// The same text-to-enum search as FuncAnzItemClick, but the match is passed to Funcs on
        /// the shared manager.
        /// </summary>
        private static void FuncItemClick(object xSender, EventArgs xE)
        {
            foreach (ubEnumFuncs funkItems in Enum.GetValues(typeof(ubEnumFuncs)))
            {
                var xDes = BusinessLayer.Manager.EnumDescriptionManager.GetEnumDescription(funkItems);
                if (xDes != xSender.ToString()) continue;

                ArbgangFunkOptManager.Funcs(funkItems);
                break;
            }
        }

        /// <summary>
        /// A match is stored in the shared manager's FuncEnum instead of being passed as an
        /// argument. FuncEnum keeps its value between clicks, and the manager runs only when it
        /// holds a value.
        /// </summary>
        private static void FuncQuerItemClick(object xSender, EventArgs xE)
        {
            foreach (ubEnumFuncQuersprung funkItems in Enum.GetValues(typeof(ubEnumFuncQuersprung)))
            {
                var xDes = BusinessLayer.Manager.EnumDescriptionManager.GetEnumDescription(funkItems);
                if (xDes != xSender.ToString()) continue;

                ArbgangFunkOptManager.FuncEnum = funkItems;
                break;
            }

            if (ArbgangFunkOptManager.FuncEnum == null) return;
            ArbgangFunkOptManager.DoArbgangFunktionenOptionenManager();
        }

        /// <summary>
        /// Unlike the Durchlauf handlers, this one also calls SetHeader so the Gebirge header shows
        /// the new text at once.
        /// </summary>
        private static void GebirgeNummerClick(object xSender, EventArgs xE)
        {
            var xMenuItem = xSender as ToolStripMenuItem;
            if (xMenuItem == null) return;

            SettingsHelper.IntSetting.GebirgeHeaderText = xMenuItem.Checked
                ? ubEnumKostenstellenTextAnzeige.Kostenstellennummer
                : ubEnumKostenstellenTextAnzeige.Kostenstellenbezeichnung;

            schedGebirgeManager.SetHeader(SettingsHelper.IntSetting.GebirgeHeaderText, null, null);
        }

        /// <summary>
        /// The mirror of GebirgeNummerClick: checked chooses the description, unchecked the number,
        /// and the header is applied right away.
        /// </summary>
        private static void GebirgeBezeichnungClick(object xSender, EventArgs xE)
        {
            var xMenuItem = xSender as ToolStripMenuItem;
            if (xMenuItem == null) return;

            SettingsHelper.IntSetting.GebirgeHeaderText = xMenuItem.Checked
                ? ubEnumKostenstellenTextAnzeige.Kostenstellenbezeichnung
                : ubEnumKostenstellenTextAnzeige.Kostenstellennummer;

            schedGebirgeManager.SetHeader(SettingsHelper.IntSetting.GebirgeHeaderText, null, null);
        }

        private static void TsMenuItemAhBestelllisteClick(object xSender, EventArgs xE)
        {
            // Works on the cost centre last clicked in the Gantt view, not on anything stored on
            // the menu.
            SchedGanttManager.AhBestellListe(SchedGanttManager.ClickedKostst);
        }

        private static void TsMenuItemBetriebsauftragFreigabeClick(object xSender, EventArgs xE)
        {
            // Passes both the clicked group and the clicked cost centre. Which of them is set
            // depends on the row that opened the menu.
            SchedGanttManager.BetriebsauftragFreigebenListe(SchedGanttManager.ClickedKostgru, SchedGanttManager.ClickedKostst);
        }

        private static void TsMenuItemDetailsGesamtClick(object xSender, EventArgs xE)
        {
        }

        /// <summary>
        /// Stores the option and, only when it is checked, unchecks every other menu item in the
        /// same dropdown. Unchecking fires their CheckedChanged handlers, which write false to
        /// their settings, so at most one release option stays set.
        /// </summary>
        private static void TsMenuItemFreigegebenAlleCheckedChanged(object xSender, EventArgs xE)
        {
            var xTsMenuItem = xSender as ToolStripMenuItem;
            if (xTsMenuItem == null) return;

            SettingsHelper.ExtSetting.ContextmenuFreigebenAlleArbeitsgaenge = xTsMenuItem.Checked;

            if (!xTsMenuItem.Checked) return;
            foreach (var xItem in xTsMenuItem.GetCurrentParent().Items)
            {
                var xTs = xItem as ToolStripMenuItem;
                if (xTs == null) continue;
                if (xItem.Equals(xTsMenuItem)) continue;
                xTs.Checked = false;
            }
        }

        /// <summary>
        /// The same exclusive behaviour as TsMenuItemFreigegebenAlleCheckedChanged, for the option
        /// that stops at a machine change in the routing.
        /// </summary>
        private static void TsMenuItemFreigegebenAlleGleicheMaschineBisZuMaschinenwechselCheckedChanged(object xSender, EventArgs xE)
        {
            var xTsMenuItem = xSender as ToolStripMenuItem;
            if (xTsMenuItem == null) return;

            SettingsHelper.ExtSetting.ContextmenuFreigebenAlleArbeitsgaengeSelbeMaschineBisZuMaschinenwechsel = xTsMenuItem.Checked;

            if (!xTsMenuItem.Checked) return;
            foreach (var xItem in xTsMenuItem.GetCurrentParent().Items)
            {
                var xTs = xItem as ToolStripMenuItem;
                if (xTs == null) continue;
                if (xItem.Equals(xTsMenuItem)) continue;
                xTs.Checked = false;
            }
        }

        /// <summary>
        /// The same exclusive behaviour as TsMenuItemFreigegebenAlleCheckedChanged, for the option
        /// limited to the same machine.
        /// </summary>
        private static void TsMenuItemFreigegebenAlleGleicheMaschineCheckedChanged(object xSender, EventArgs xE)
        {
            var xTsMenuItem = xSender as ToolStripMenuItem;
            if (xTsMenuItem == null) return;

            SettingsHelper.ExtSetting.ContextmenuFreigebenAlleArbeitsgaengeSelbeMaschine = xTsMenuItem.Checked;

            if (!xTsMenuItem.Checked) return;
            foreach (var xItem in xTsMenuItem.GetCurrentParent().Items)
            {
                var xTs = xItem as ToolStripMenuItem;
                if (xTs == null) continue;
                if (xItem.Equals(xTsMenuItem)) continue;
                xTs.Checked = false;
            }
        }

        private static void TsMenuItemMaschlistClick(object xSender, EventArgs xE)
        {
            // The three machine list handlers differ only in the two flags: (false, false) here,
            // (false, true) for the quick print entry and (true, false) for the group-and-machines
            // entry.
            SchedGanttManager.Arbeitsvorratsliste(SchedGanttManager.ClickedKostgru, SchedGanttManager.ClickedKostst, false, false);
        }

        private static void TsMenuItemMaschlistDirektDruckClick(object xSender, EventArgs xE)
        {
            // Same call as the plain machine list, with the fourth flag set. This is the quick
            // print entry.
            SchedGanttManager.Arbeitsvorratsliste(SchedGanttManager.ClickedKostgru, SchedGanttManager.ClickedKostst, false, true);
        }

        private static void TsMenuItemMaschlistGesamtClick(object xSender, EventArgs xE)
        {
            // Same call as the plain machine list, with the third flag set. Only cost group rows
            // offer this entry.
            SchedGanttManager.Arbeitsvorratsliste(SchedGanttManager.ClickedKostgru, SchedGanttManager.ClickedKostst, true, false);
        }

        private static void TsMenuItemMdeClick(object xSender, EventArgs xE)
        {
            SchedGanttManager.MdeAnzeige(SchedGanttManager.ClickedKostgru, SchedGanttManager.ClickedKostst);
        }

        private static void TsMenuItemPlanungsFunktionAneinanderReihenClick(object xSender, EventArgs xE)
        {
            // Works on SchedGanttManager's current multi-selection. The menu enables this entry
            // only when more than one timebar is selected.
            SchedGanttManager.MultiselectedArbeitsgaengeAneinanderReihen();
        }

        private static void TsMenuItemPlanungsFunktionAneinanderReihenOptionChronologieBeruecksichtigenClick(object xSender, EventArgs xE)
        {
            var xMi = xSender as ToolStripMenuItem;
            if (xMi != null)
                SettingsHelper.ExtSetting.TerminierOptionenChronologieDerKundentermineBeruecksichtigen = xMi.Checked;
        }

        private static void TsMenuItemPoolplaner_Click(object sender, EventArgs e)
        {
            // For a group row, this looks up the cost centre whose KoststID equals the group's
            // KostgruID. A clicked cost centre replaces that result. If neither gives a cost
            // centre, no form opens.
            ubBoKostst xRefKostst = null;
            if (SchedGanttManager.ClickedKostgru != null)
                xRefKostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == SchedGanttManager.ClickedKostgru.ItemKostgru.KostgruID);

            if (SchedGanttManager.ClickedKostst != null)
                xRefKostst = SchedGanttManager.ClickedKostst.ItemKostst;

            if (xRefKostst == null)
                return;

            // Opened modeless and owned by the main form, so it stays in front of that form and
            // closes with it.
            new Forms.Poolplaner.lanveNiaPoolplaner(xRefKostst) { Owner = SchedMainManager.HandleForm }.Show();
        }

        private static void TsMenuItemStoerungClick(object xSender, EventArgs xE)
        {
            // Needs a clicked single cost centre. Cost group rows already have this entry
            // disabled, and a null check here covers the rest.
            if (SchedGanttManager.ClickedKostst == null)
                return;

            new Forms.lanveNiaWartung(SchedGanttManager.ClickedKostst.ItemKostst) { Owner = SchedMainManager.HandleForm }.Show();
        }
    }
}
