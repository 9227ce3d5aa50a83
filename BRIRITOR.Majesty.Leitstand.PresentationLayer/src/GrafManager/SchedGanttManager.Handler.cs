using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using Keyboard = System.Windows.Input.Keyboard;
using Key = System.Windows.Input.Key;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager
{
    /// <summary>
    /// Balken der Planungstafel und die Ereignisse, die InitialScheduleGantt anhängt: Klick, Doppelklick,
    /// Verschieben, Tooltip, Klick in die Maschinenliste und Breite der Liste.
    /// </summary>
    public static partial class SchedGanttManager
    {
        #region Balken

        /// <summary>
        /// Der Balken zur Balkenreferenz eines Arbeitsgangs. Ein Arbeitsgang mit Referenz, aber ohne Balken bekommt
        /// ihn hier; eine unbekannte Referenz liefert einen leeren Balken, der nirgends steht.
        /// </summary>
        public static ubDbiArbgang GetDbiObject(Guid xDbiRefArbgang)
        {
            // A known reference is answered from the dictionary. Guid.Empty is never looked up, so
            // a work step without a reference ends in the empty-bar case below.
            if (DbiArbgangDict.TryGetValue(xDbiRefArbgang, out var xBalken)) return xBalken;
            var xArbgang = xDbiRefArbgang == Guid.Empty ? null : GetTimeBarItemManager.GetTimeBarItem(xDbiRefArbgang);
            // An unknown reference gets a fresh ubDbiArbgang that is not in DbiArbgangDict and not
            // in any row. Each such call returns a different object, so comparing these by
            // reference never matches.
            return xArbgang == null ? new ubDbiArbgang() : BalkenErzeugen(xArbgang);
        }

        private static ubDbiArbgang BalkenErzeugen(ubBoArbeitsgang xArbgang)
        {
            // A missing reference is created here and written back to the work step, so Guid.Empty
            // is never used as a dictionary key.
            if (xArbgang.dbiRefArbgang == Guid.Empty) xArbgang.dbiRefArbgang = Guid.NewGuid();
            // An existing bar is reused and only its properties are overwritten, so repeated loads
            // update one bar per work step instead of adding duplicates.
            if (!DbiArbgangDict.TryGetValue(xArbgang.dbiRefArbgang, out var xBalken))
                DbiArbgangDict.Add(xArbgang.dbiRefArbgang, xBalken = new ubDbiArbgang { ID = xArbgang.dbiRefArbgang });

            xBalken.Tag = xArbgang;
            xBalken.Start = xArbgang.StartTermin;
            xBalken.End = xArbgang.EndeTermin;
            xBalken.Height = SettingsHelper.IntSetting.BalkenHeight;
            xBalken.Text = ToolTipHelper.GetLogicalExpression(xArbgang, SettingsHelper.ExtSetting.BalkenText, false);
            // Fallback when the template gives no text, e.g. order 1234 and position 10 give "1234
            // / 10". Without a production order the text starts with " / ".
            if (string.IsNullOrEmpty(xBalken.Text)) xBalken.Text = $"{xArbgang.BetaufItem?.Betaufnr} / {xArbgang.Arbposnr}";
            // LadeBalken2Gantt may override this afterwards with true in read-only mode.
            xBalken.Locked = xArbgang.DbiRefArbgangLocked;
            return xBalken;
        }

        /// <summary>
        /// Die Zeile der Kostenstelle: die Kostengruppenzeile für den Stellvertreter der Gruppe, sonst die
        /// Maschinenzeile; null, wenn die Zeile ausgeblendet ist.
        /// </summary>
        public static RessourceItem GetZeile(ubBoKostst xKostst)
        {
            // A machine without a cost group gets no row, even if a machine row exists for it.
            if (xKostst?.KostgruItem == null || ManageScheduleGantt == null) return null;
            // The representative of a group is drawn in the top-level group row, matched by
            // KostgruID.
            if (xKostst.IstKostengruppenStellvertreter)
                return ManageScheduleGantt.RessourceItems.OfType<ubDbiKostgru>().FirstOrDefault(xF => xF.ItemKostgru.KostgruID == xKostst.KostgruItem.KostgruID);
            // Machine rows sit one level below the group rows. Capacity rows tagged
            // "KapazitaetsItem" carry the same machine, so they are skipped to keep bars off the
            // capacity line.
            return ManageScheduleGantt.RessourceItems.SelectMany(xF => xF.RessourceItems).OfType<ubDbiKostst>()
                .FirstOrDefault(xF => !"KapazitaetsItem".Equals(xF.Tag) && xF.ItemKostst.KoststID == xKostst.KoststID);
        }

        /// <summary>Setzt den Balken des Arbeitsgangs wieder in die Zeile seiner Kostenstelle und auf seine Termine.</summary>
        public static void BalkenEinordnen(ubBoArbeitsgang xArbgang)
        {
            // Only bars already placed by LadeBalken2Gantt are moved. Pooled work steps stay out
            // of the chart.
            if (xArbgang == null || !xArbgang.DbiRefArbgangAddedToGraphic) return;
            var xBalken = GetDbiObject(xArbgang.dbiRefArbgang);
            var xZeile = GetZeile(xArbgang.KoststItem);
            // With no row found, the bar stays in its current row but still gets the new dates.
            // Removing before adding keeps a bar in exactly one row.
            if (xZeile != null && xBalken.Ressource != xZeile)
            {
                xBalken.Ressource?.RemoveTimebarItem(xBalken);
                xZeile.AddTimebarItem(xBalken);
            }
            xBalken.Start = xArbgang.StartTermin;
            xBalken.End = xArbgang.EndeTermin;
        }

        /// <summary>
        /// Legt für jeden Arbeitsgang den Balken an und stellt ihn in die Zeile seiner Kostenstelle; Arbeitsgänge
        /// einer Kostenstelle mit Gruppenplanung bleiben im Pool, erledigte bei ErledigteAGAusblenden draußen.
        /// Mit xNurNeue nur die Arbeitsgänge, die noch nicht in der Grafik sind (z.B. nach einem Import).
        /// </summary>
        public static void LadeBalken2Gantt(bool xNurNeue = false)
        {
            // Iterating over a snapshot lets handlers raised in the loop, such as the Zustand
            // assignment, change the list without breaking the enumeration.
            lock (DataStoreManager.ArbeitsgangList)
            {
                foreach (var xArbgang in DataStoreManager.ArbeitsgangList.ToList())
                {
                    if (xNurNeue && xArbgang.DbiRefArbgangAddedToGraphic) continue;
                    var xBalken = BalkenErzeugen(xArbgang);
                    // Handlers are attached before the placement checks, so pooled work steps also
                    // report their changes.
                    EreignisseAnhaengen(xArbgang);

                    // No machine, group planning, no start date, or finished work steps while
                    // ErledigteAGAusblenden is on: the step is not placed and
                    // DbiRefArbgangAddedToGraphic stays unchanged.
                    var xZeile = xArbgang.KoststItem == null || xArbgang.KoststItem.Gruppenplanung ||
                                 xArbgang.StartTermin == default(DateTime) ||
                                 SettingsHelper.ExtSetting.ErledigteAGAusblenden && xArbgang.Zustand == ubEnumArbgangZustand.FertigenBeendet
                        ? null
                        : GetZeile(xArbgang.KoststItem);
                    if (xZeile == null) continue;

                    xBalken.Ressource?.RemoveTimebarItem(xBalken);
                    xZeile.AddTimebarItem(xBalken);
                    // Read-only access locks every placed bar, overriding the value taken from
                    // DbiRefArbgangLocked.
                    if (SchedMainManager.NurLeseZugriff) xBalken.Locked = true;
                    // The flag is set only after the bar is in a row. BalkenEinordnen and
                    // RefreshStati act only on work steps with this flag.
                    xArbgang.DbiRefArbgangAddedToGraphic = true;
                    // Färbt den Balken über die Zustands-, Freigabe- und Fixierungsereignisse ein.
                    xArbgang.Zustand = xArbgang.Zustand;
                }
            }
        }

        private static void EreignisseAnhaengen(ubBoArbeitsgang xArbgang)
        {
            // Removing before adding keeps exactly one subscription per handler, however often the
            // bars are loaded.
            xArbgang.EndDatumChangedEvent -= ArbeitsgangEndDatumChangedEvent;
            xArbgang.EndDatumChangedEvent += ArbeitsgangEndDatumChangedEvent;
            xArbgang.StartDatumChangedEvent -= ArbeitsgangStartDatumChangedEvent;
            xArbgang.StartDatumChangedEvent += ArbeitsgangStartDatumChangedEvent;
            xArbgang.APSFixiertChangedEvent -= ArbeitsgangAPSFixiertChangedEvent;
            xArbgang.APSFixiertChangedEvent += ArbeitsgangAPSFixiertChangedEvent;
            xArbgang.FixiertChangedEvent -= ArbeitsgangFixiertChangedEvent;
            xArbgang.FixiertChangedEvent += ArbeitsgangFixiertChangedEvent;
            xArbgang.FreigegebenChangedEvent -= ArbeitsgangFreigegebenChangedEvent;
            xArbgang.FreigegebenChangedEvent += ArbeitsgangFreigegebenChangedEvent;
            xArbgang.GestopptChangedEvent -= ArbeitsgangGestopptChangedEvent;
            xArbgang.GestopptChangedEvent += ArbeitsgangGestopptChangedEvent;
            xArbgang.KoststChangedEvent -= ArbeitsgangKoststChanged;
            xArbgang.KoststChangedEvent += ArbeitsgangKoststChanged;
            xArbgang.StatusAenderungEvent -= ArbeitsgangStatusAenderungEvent;
            xArbgang.StatusAenderungEvent += ArbeitsgangStatusAenderungEvent;
            xArbgang.ZustandsAenderungEvent -= ArbeitsgangZustandsAenderungEvent;
            xArbgang.ZustandsAenderungEvent += ArbeitsgangZustandsAenderungEvent;
            // Work steps without a production order get no order end-date handler.
            if (xArbgang.BetaufItem == null) return;
            xArbgang.BetaufItem.BAEndDatumChangedEvent -= BetaufItemBaEndDatumChangedEvent;
            xArbgang.BetaufItem.BAEndDatumChangedEvent += BetaufItemBaEndDatumChangedEvent;
        }

        /// <summary>Zeilenhöhen aus den Einstellungen (ItemHeightList, je Kostenstelle bzw. Kostengruppe).</summary>
        private static void LadeItemHeights()
        {
            // Prepend includes each group row along with its machine rows.
            foreach (var xZeile in ManageScheduleGantt.RessourceItems.SelectMany(xF => xF.RessourceItems.Prepend(xF)))
            {
                // Rows that are neither machine nor group rows yield null and are skipped.
                var xId = (xZeile as ubDbiKostst)?.ItemKostst?.KoststID ?? (xZeile as ubDbiKostgru)?.ItemKostgru?.KostgruID;
                if ("KapazitaetsItem".Equals(xZeile.Tag) || xId == null) continue;
                var xHoehe = SettingsHelper.IntSetting.ItemHeightList.FirstOrDefault(xF => xF.ID == xId);
                // Stored heights of 0 or less are ignored, and the row keeps its current height.
                if (xHoehe != null && xHoehe.Height > 0) xZeile.Height = xHoehe.Height;
            }
        }

        public static void TsMenuBalkenHoeheClick(object xSender, EventArgs xE)
        {
            // The menu item text is the height itself, e.g. "20". Non-numeric text changes
            // nothing.
            if (!int.TryParse((xSender as ToolStripMenuItem)?.Text, out var xHoehe)) return;
            SettingsHelper.IntSetting.BalkenHeight = xHoehe;
            // All bars in the dictionary get the height, including those not currently in a row.
            foreach (var xBalken in DbiArbgangDict.Values) xBalken.Height = xHoehe;
            ManageScheduleGantt.Refresh();
        }

        #endregion

        #region Ereignisse der Planungstafel

        /// <summary>
        /// The work step in Tag is used first. The lookup by ID is the fallback. Other timebar
        /// types give null.
        /// </summary>
        private static ubBoArbeitsgang ArbgangZuBalken(GanttTimebarItem xBalken) =>
            xBalken is ubDbiArbgang ? xBalken.Tag as ubBoArbeitsgang ?? GetTimeBarItemManager.GetTimeBarItem(xBalken.ID) : null;

        /// <summary>
        /// Links: Arbeitsgang auswählen. Rechts: auswählen und das Kontextmenü des Balkens zeigen; der Arbeitsgang
        /// muss vorher ClickedArbgang sein, weil das Menü beim Aufbau seine Häkchen setzt.
        /// </summary>
        private static void SchedGanttTimeBarClick(object xSender, EventArgs xE)
        {
            if (!(xE is TimebarClickedEventArgs xArgs)) return;
            // Any open tooltip is closed on every bar click, before the selection changes.
            TooltipSchliessen();
            var xArbgang = ArbgangZuBalken(xArgs.TimebarItem);
            if (xArbgang == null) return;

            ArbgangClicked(xArbgang);
            if (xArgs.MouseButton == MouseButtons.Right)
                ContextMenuManager.GetSchedGanttTimeBarContextMenu(xArbgang).Show(Cursor.Position);
        }

        private static void SchedGanttTimeBarDoubleClick(object xSender, EventArgs xE)
        {
            var xArbgang = ArbgangZuBalken((xE as TimebarClickedEventArgs)?.TimebarItem);
            // A double-click schedules without move data, unlike the drag case below.
            if (xArbgang != null) new ArbgangTerminierungsManagerLeitstand(xArbgang, null, true);
        }

        /// <summary>
        /// Nach dem Ziehen eines Balkens: Maschine und Start gehen an die Terminierung, die im Schiebedialog bestätigt
        /// wird. Ohne Schreibrecht springt der Balken zurück.
        /// </summary>
        private static void SchedGanttAfterTimeBarMoved(object xSender, EventArgs xE)
        {
            var xArgs = xE as AfterTimebarItemMovedEventArgs;
            var xArbgang = ArbgangZuBalken(xArgs?.TimebarItem);
            // The moving state is cleared before the null check, so dragging any timebar ends it.
            TimeBarMoving = null;
            TimeBarIsMoving = false;
            if (xArbgang == null) return;

            // Full-screen mode with FullscreenReadonly counts as read-only. BalkenEinordnen puts
            // the dragged bar back on the stored dates, because the drag has not changed the work
            // step.
            if (SchedMainManager.NurLeseZugriff || SchedMainManager.InFullScreenMode && SettingsHelper.ExtSetting.FullscreenReadonly)
            {
                BalkenEinordnen(xArbgang);
                ManageScheduleGantt.Refresh();
                return;
            }

            new ArbgangTerminierungsManagerLeitstand(xArbgang, xArgs, true);
        }

        /// <summary>
        /// Klick in die Maschinenliste merkt die Kostengruppe oder Kostenstelle. Rechts öffnet ihr Kontextmenü, links
        /// in der Schnellleisten-Spalte die eingestellte Schnellfunktion.
        /// </summary>
        private static void SchedGanttListClick(object xSender, EventArgs xE)
        {
            if (!(xE is RessourceItemClickedEventArgs xArgs)) return;
            // ListItemClicked is true only while this handler runs. The finally block resets it on
            // every return path.
            ListItemClicked = true;
            try
            {
                ClickedKostgru = xArgs.RessourceItem as ubDbiKostgru;
                ClickedKostst = xArgs.RessourceItem as ubDbiKostst;
                // Clicks on other row types leave both ClickedKostgru and ClickedKostst null and
                // do nothing more.
                if (ClickedKostgru == null && ClickedKostst == null) return;
                // Das Kapazitätsgebirge zeigt die Auslastung der angeklickten Kostengruppe oder Kostenstelle.
                schedGebirgeManager.RefKostgru = ClickedKostgru?.ItemKostgru;
                schedGebirgeManager.RefKostst = ClickedKostst?.ItemKostst;
                schedGebirgeManager.SetHeader(SettingsHelper.IntSetting.GebirgeHeaderText, null, null);
                schedGebirgeManager.LoadGebirgeItems();
                // For a group, the machine whose KoststID equals the group's KostgruID stands in
                // for the group.
                var xKostst = ClickedKostst?.ItemKostst ??
                              DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == ClickedKostgru.ItemKostgru.KostgruID);

                if (xArgs.MouseButton == MouseButtons.Right)
                {
                    ContextMenuManager.GetGanttItemContextMenu(ClickedKostgru != null,
                        xKostst != null && (xKostst.Extern || xKostst.LieferantItem != null), xKostst, ClickedKostgru?.ItemKostgru);
                    return;
                }

                // The quick function runs only on a left click in column 1.
                if (xArgs.MouseButton != MouseButtons.Left || xArgs.Column != 1) return;
                switch (SettingsHelper.IntSetting.SchnellLeisteItem)
                {
                    case ubEnumSchnellLeisteItem.Istanpassung:
                        Istanpassung(ClickedKostgru, ClickedKostst);
                        break;
                    case ubEnumSchnellLeisteItem.Terminierung:
                        ListItemTerminierung(xKostst?.KoststID);
                        break;
                    case ubEnumSchnellLeisteItem.Menue:
                        ListItemMenu();
                        break;
                }
            }
            finally
            {
                ListItemClicked = false;
            }
        }

        /// <summary>Terminierung der angeklickten Maschine (Schnellleisten-Menü).</summary>
        public static void TsMenuItemTerminierungClick(object xSender, EventArgs xE) =>
            ListItemTerminierung(ClickedKostst?.ItemKostst.KoststID ?? ClickedKostgru?.ItemKostgru.KostgruID);

        private static void SchedGanttListWidthChanged(object xSender, EventArgs xE)
        {
            // The width is stored and handed to the other charts, so their lists stay aligned with
            // this one.
            SettingsHelper.IntSetting.GanttListWidth = ManageScheduleGantt.RessourceListWidth;
            schedGebirgeManager.SetListWidth(SettingsHelper.IntSetting.GanttListWidth);
            SchedDurchlaufManager.SetListWidth(SettingsHelper.IntSetting.GanttListWidth);
            SchedStrukturManager.SetListWidth(SettingsHelper.IntSetting.GanttListWidth);
            schedRessourcenManager.SetListWidth(SettingsHelper.IntSetting.GanttListWidth);
        }

        #endregion

        #region Tooltip

        /// <summary>
        /// Zeigt zum Balken unter der Maus den eingestellten Tooltip (globale oder eigene Vorlage, mit gedrückter 1 oder
        /// 2 die Alternativen) als RTF-Feld neben dem Mauszeiger; mit gedrückter 3 das erste Bild des Artikels.
        /// </summary>
        private static void SchedGanttBeforeToolTips(object xSender, EventArgs xE)
        {
            var xArbgang = ArbgangZuBalken((xE as TimebarMouseOverEventArgs)?.TimebarItem);
            // No tooltip is shown while a bar is being dragged.
            if (xArbgang == null || TimeBarIsMoving || RefMainForm == null) return;

            var xVorlage = SettingsHelper.ExtSetting.GlobaleTooltipsAktiv ? SettingsHelper.GlobalTooltipsSetting.ToolTip : SettingsHelper.ExtSetting.ToolTip;
            // Keys are checked in order. With 1 and 2 both held, the second alternative wins. Key
            // 3 shows the picture instead of any text.
            if (Keyboard.IsKeyDown(Key.D1))
                xVorlage = SettingsHelper.ExtSetting.GlobaleTooltipsAktiv ? SettingsHelper.GlobalTooltipsSetting.ToolTipAlternative : SettingsHelper.ExtSetting.ToolTipAlternative;
            if (Keyboard.IsKeyDown(Key.D2))
                xVorlage = SettingsHelper.ExtSetting.GlobaleTooltipsAktiv ? SettingsHelper.GlobalTooltipsSetting.ToolTipAlternative2 : SettingsHelper.ExtSetting.ToolTipAlternative2;
            if (Keyboard.IsKeyDown(Key.D3))
            {
                BildTooltipZeigen(xArbgang);
                return;
            }

            var xText = ToolTipHelper.GetLogicalExpression(xArbgang, xVorlage);
            if (string.IsNullOrEmpty(xText)) return;

            // Different text rebuilds the box. The same text reuses it and only moves it.
            if (_ToolTipBox != null && xText != _RettTooltipText) TooltipSchliessen();
            if (_ToolTipBox == null)
            {
                _RettTooltipText = xText;
                _ToolTipBox = new lanveNiaRichTextBox
                {
                    BackColor = xArbgang.BetaufItem != null && xArbgang.BetaufItem.Status_LG ? Color.FromArgb(255, 0, 255, 130) : Color.LightYellow,
                    BorderStyle = BorderStyle.None,
                    ReadOnly = true
                };
                RefMainForm.Controls.Add(_ToolTipBox);
                // Text starting with the RTF header is loaded as RTF. Anything else is shown as
                // plain text.
                if (xText.StartsWith(@"{\rtf")) _ToolTipBox.Rtf = xText;
                else _ToolTipBox.Text = xText;
                _ToolTipBox.ArrangeSize();
            }

            // Rechts unter dem Mauszeiger; links davon, wenn eingestellt oder rechts kein Platz ist; nach oben, bis es passt.
            var xPunkt = RefMainForm.PointToClient(Cursor.Position);
            // Example: cursor at X 900, box 300 wide, client width 1100. 910 + 300 exceeds 1100,
            // so the box goes to X 590, provided that is not negative.
            var xOrt = new Point(xPunkt.X + 10, xPunkt.Y + 2);
            if ((SettingsHelper.ExtSetting.TooltipsLinksGerichtetOeffnen || xOrt.X + _ToolTipBox.Width > RefMainForm.ClientSize.Width) && xPunkt.X - 10 - _ToolTipBox.Width >= 0)
                xOrt.X = xPunkt.X - 10 - _ToolTipBox.Width;
            // When the box is taller than the client area, Y becomes 0 and the box runs off the
            // bottom.
            xOrt.Y = Math.Max(0, Math.Min(xOrt.Y, RefMainForm.ClientSize.Height - _ToolTipBox.Height));
            _ToolTipBox.Location = xOrt;
            _ToolTipBox.Show();
            _ToolTipBox.BringToFront();

            if (!SettingsHelper.ExtSetting.HideFormsOnTooltip) return;
            foreach (var xForm in RefMainForm.OwnedForms.OfType<lanveNiaMetroForm>())
            {
                // The three holder windows stay visible even when the tooltip covers them.
                if (xForm.Name == "lanveNiaStrukturHolderForm" || xForm.Name == "lanveNiaDurchlaufHolderForm" || xForm.Name == "lanveNiaRessourcenHolderForm") continue;
                if (!xForm.Bounds.IntersectsWith(_ToolTipBox.RectangleToScreen(_ToolTipBox.ClientRectangle))) continue;
                xForm.Visible = false;
                // ubTooltipVisible false marks the windows hidden by the tooltip, so
                // TooltipSchliessen shows only those again.
                xForm.ubTooltipVisible = false;
            }
        }

        private static void BildTooltipZeigen(ubBoArbeitsgang xArbgang)
        {
            var xBild = xArbgang.BetaufItem?.ArtikelItem?.BilderListe.FirstOrDefault()?.Bildpfad;
            // Only one picture tooltip exists at a time. A missing path or file shows nothing. The
            // size is at least 200 × 150.
            if (_ImageTooltipControl != null || string.IsNullOrEmpty(xBild) || !File.Exists(xBild)) return;
            _ImageTooltipControl = new lanveNiaImageTooltip(xBild)
            {
                TopLevel = false,
                Location = ManageScheduleGantt.PointToClient(Cursor.Position),
                Size = new Size(Math.Max(200, SettingsHelper.IntSetting.ImageTooltipWidth), Math.Max(150, SettingsHelper.IntSetting.ImageTooltipHeight))
            };
            ManageScheduleGantt.Controls.Add(_ImageTooltipControl);
            _ImageTooltipControl.Show();
            _ImageTooltipControl.BringToFront();
        }

        private static void SchedGanttTimeBarMouseLeave(object xSender, EventArgs xE)
        {
            if (xE is TimebarMouseOutEventArgs) TooltipSchliessen();
        }

        /// <summary>Schließt den Tooltip und zeigt die Fenster wieder, die er verdeckt hatte.</summary>
        private static void TooltipSchliessen()
        {
            if (_ToolTipBox == null) return;
            // The saved text is cleared so the next tooltip always builds a new box.
            _RettTooltipText = string.Empty;
            _ToolTipBox.Dispose();
            _ToolTipBox = null;

            // Hidden windows are only restored when HideFormsOnTooltip is on, the same condition
            // under which they were hidden.
            if (!SettingsHelper.ExtSetting.HideFormsOnTooltip || RefMainForm == null) return;
            foreach (var xForm in RefMainForm.OwnedForms.OfType<lanveNiaMetroForm>().Where(xF => !xF.ubTooltipVisible))
            {
                xForm.Visible = true;
                xForm.ubTooltipVisible = true;
            }
        }

        #endregion
    }
}
