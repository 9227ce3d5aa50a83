using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Vorbelegungen;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Laden, Bestätigen und die Optionen des Arbeitsgangdialogs. Die Felder schreiben beim Verlassen direkt in den
    /// Arbeitsgang; OK terminiert ihn mit den gewählten Schiebeoptionen, ohne OK setzt der Manager ihn zurück.
    /// </summary>
    public partial class lanveNiaArbgang
    {
        #region Laden und Schließen

        private void LeitstandArbgangLoad(object xSender, EventArgs xE)
        {
            // Registers this dialog as the one being moved; the closing handler clears it.
            SchedGanttManager.TbMoving = this;
            // E.g. "Arbeitsgang verschieben 4711 / 20"; without BetaufItem the number before the
            // slash is empty.
            Text = $"{(Modus == ubEnumArbgangDetail.SchiebeModus ? "Arbeitsgang verschieben" : "Arbeitsgang")} {_RefArbgangObject.BetaufItem?.Betaufnr} / {_RefArbgangObject.Arbposnr}";

            foreach (var xControl in components.Components)
            {
                (xControl as lanveNiaTextbox)?.SetValue();
                (xControl as lanveNiaF12Textbox)?.SetValue(null);
                (xControl as lanveNiaCheckbox)?.setValue();
            }
            lanveNiaDateTimeTextBox1.setValue();
            tsWartezeit.setValue();
            tsLiegezeit.setValue();
            // Im Schiebemodus gibt der Balken den Start vor, das Ende berechnet immer die Terminierung.
            lanveNiaDateTimeTextBox1.ubEnabledStartDatum(Modus == ubEnumArbgangDetail.DetailAnzeigeModus);
            lanveNiaDateTimeTextBox1.ubEnabledEndeDatum(false);

            txtStatus.Text = EnumDescriptionManager.GetEnumDescription(_RefArbgangObject.Zustand);
            checkBoxStoppen.Checked = _RefArbgangObject.Gestoppt;
            checkBoxStoppen.Enabled = _RefArbgangObject.Zustand == ubEnumArbgangZustand.Produzieren;
            cmdMaschwechsel.DataSource = Enum.GetValues(typeof(ubEnumKoststwech)).Cast<ubEnumKoststwech>().ToList();
            // The list holds the enum values themselves, so the current value selects its entry.
            cmdMaschwechsel.SelectedItem = _RefArbgangObject.Koststwech;
            lanveNiaBrowseGridKDAuftrag.RefList = _RefArbgangObject.BetaufItem?.BetaufKommListe;
            lanveNiaBrowseGridBestellungen.RefList = _RefArbgangObject.Bestpolist;
            lanveNiaFunctionList.RefArbgang = _RefArbgangObject;

            // Without a connected structure the variant buttons get no tooltips; "all others"
            // shows the higher and lower orders together.
            if (_RefArbgangObject.BetaufItem?.StrukturItemConnected != null)
            {
                var xUeber = string.Empty;
                var xUnter = string.Empty;
                GetUeberBa(ref xUeber, _RefArbgangObject.BetaufItem);
                GetUnterBa(ref xUnter, _RefArbgangObject.BetaufItem);
                toolTip.SetToolTip(SchiebeVarianteStrukturUeberGeordnetenBA, xUeber);
                toolTip.SetToolTip(SchiebeVarianteStrukturUnterGeordnetenBA, xUnter);
                toolTip.SetToolTip(SchiebeVarianteStrukturAlleAnderenBA, xUeber + xUnter);
            }

            // The per-dialog switch starts from the global value saved when the dialog opened.
            _EinzelPlausibilitaetsPruefungAktiv = _RettPlausiCheck;
            PlausiAnzeigen();
            // Setting Checked fires only CheckedChanged, not Click, so loading copies the stored
            // choice without writing it back.
            tsPermanenterApsLauf.Checked = SettingsHelper.ExtSetting.PermanenterApsLaufAktiv;
            // Called directly so the tooltip matches the initial state even when no later change
            // fires the event.
            TsAgStartSzenarioKonfliktIgnorierenCheckedChanged(tsAGStartSzenarioKonfliktIgnorieren, EventArgs.Empty);

            foreach (var xVorbelegung in VorbelegungsHelper.VorbelegungsListe.Where(xF => !xF.IstSammelArbgang))
            {
                // At start only standard presets count as loaded, and they fill only controls
                // marked for presets; with several standards, the later one wins where they
                // overlap.
                xVorbelegung.Geladen = xVorbelegung.IstStandard;
                if (xVorbelegung.IstStandard) VorbelegungAnwenden(xVorbelegung, true);
            }

            // Die Automatik schlägt die kleinste Schiebeart und Strukturvariante vor, die die Reihenfolge hält.
            automatikVorbelegungToolStripMenuItem.Checked = SettingsHelper.ExtSetting.ArbeitsgangSchiebeArtAutomatikVorbelegungAktiv;
            // This runs after the standard presets, so its move type and structure variant
            // override theirs.
            if (!SettingsHelper.ExtSetting.ArbeitsgangSchiebeArtAutomatikVorbelegungAktiv) return;
            // BeiLinksNachfuellenHalten has no case, so that suggestion leaves the preset's
            // choice. Checking a button fires its CheckedChanged, which sets _SchiebeArt.
            switch (_RefArbgangObject.GetLogicalSchiebeArt())
            {
                case ubEnumSchiebeArt.NurDiesenArbeitsgang: rbNurDiesenArbeitsgang.Checked = true; break;
                case ubEnumSchiebeArt.AlleAnderenArbeitsgaenge: rbAlleAnderenArbeitsgaenge.Checked = true; break;
                case ubEnumSchiebeArt.NurDieNachfolgenden: rbNurNachfolgende.Checked = true; break;
                case ubEnumSchiebeArt.NurDieVorherigen: rbNurVorherige.Checked = true; break;
            }
            var xStruktur = _RefArbgangObject.GetLogicalSchiebeVarianteStruktur();
            // Each assignment fires StrukturVarianteSetzen, so _StrukturVariante follows the
            // suggestion.
            if (xStruktur.NurDiesen) SchiebeVarianteStrukturNurDiesenBA.Checked = true;
            if (xStruktur.NurDieUnterGeordneten) SchiebeVarianteStrukturUnterGeordnetenBA.Checked = true;
            if (xStruktur.NurDieUeberGeordneten) SchiebeVarianteStrukturUeberGeordnetenBA.Checked = true;
            if (xStruktur.AlleAnderen) SchiebeVarianteStrukturAlleAnderenBA.Checked = true;
        }

        private void LeitstandArbgangFormClosing(object xSender, FormClosingEventArgs xE)
        {
            SchedGanttManager.TbMoving = null;
            // Restores the global plausibility setting that OK may have overwritten; this also
            // runs when the dialog closes without OK.
            SettingsHelper.IntSetting.PlausipruefungAktiv = _RettPlausiCheck;
            // The navigator holds a reference to this dialog, so it closes with it.
            if (_Navigator != null && !_Navigator.IsDisposed) _Navigator.Close();
        }

        private void TsOkClick(object xSender, EventArgs xE)
        {
            // Anschließen braucht eine Wahl zwischen Anfang und Ende und zwischen nächstem und berührtem Arbeitsgang.
            _ErrorProviderOptEnde.SetError(grpAnfangEnde, chkAnschluss.Checked && !optAnDenAnfang.Checked && !optAnDasEnde.Checked ? "Bitte Anfang oder Ende wählen" : string.Empty);
            _ErrorProviderNaechsten.SetError(grpBeruehrtNaechst, chkAnschluss.Checked && !optAnDenNaechsten.Checked && !optAnDenBeruehrten.Checked ? "Bitte nächsten oder berührten Arbeitsgang wählen" : string.Empty);
            // Any error keeps the dialog open and brings up the tab with the connection options.
            if (_ErrorProviderOptEnde.GetError(grpAnfangEnde) != string.Empty || _ErrorProviderNaechsten.GetError(grpBeruehrtNaechst) != string.Empty)
            {
                tabControl1.SelectedTab = tabPageBasis;
                grpSchiebeoptionen.SelectedTab = tabPageSchiebeOptionen1;
                return;
            }

            // Ok is set only after the move returns; if it throws, the dialog stays open and Ok is
            // unchanged.
            SchiebenDurchfuehren();
            Ok = true;
            Close();
        }

        /// <summary>
        /// Übernimmt Eingaben, die nicht beim Verlassen geschrieben werden, und terminiert den Arbeitsgang mit den
        /// gewählten Optionen.
        /// </summary>
        private void SchiebenDurchfuehren()
        {
            // Only in detail mode is the start editable; in move mode the bar sets it and the
            // field is not read.
            if (Modus == ubEnumArbgangDetail.DetailAnzeigeModus) lanveNiaDateTimeTextBox1.ubValidate();
            _RefArbgangObject.Wartezeit = tsWartezeit.getValue();
            _RefArbgangObject.Liegezeit = tsLiegezeit.getValue();
            if (cmdMaschwechsel.SelectedItem is ubEnumKoststwech xKoststwech) _RefArbgangObject.Koststwech = xKoststwech;
            // The stop flag is written only when the box was enabled, that is for a producing
            // operation; otherwise Gestoppt keeps its value.
            if (checkBoxStoppen.Enabled) _RefArbgangObject.Gestoppt = checkBoxStoppen.Checked;
            // The current operation is left out here; its own release flag is not touched by this
            // loop.
            if (checkBoxFreigebenAlle.Checked)
                foreach (var xArbgang in _RefArbgangObject.ArbeitsgangListe.Where(xF => xF != _RefArbgangObject && xF.Freigegeben != chkFreigabe.Checked))
                {
                    // The undo record is taken before the release flag changes, so undo restores
                    // the old value; operations already at the target value are skipped and add no
                    // undo entry.
                    Manager.UndoItem.GruppenItems.Add(UndoRedoManager.UndoRedoItemErzeugen(xArbgang));
                    xArbgang.Freigegeben = chkFreigabe.Checked;
                }

            // The per-dialog plausibility choice goes into the global setting before the move,
            // which runs right after; the closing handler puts the saved value back, so it lasts
            // for this one move only.
            SettingsHelper.IntSetting.PlausipruefungAktiv = _EinzelPlausibilitaetsPruefungAktiv;
            Manager.EinzelApsLaufAktiv = _EinzelApsLaufAktiv;
            Manager.ArbgangMovingManuell(_SchiebeArt, _AnschlussVariante, _FolgeArbeitsgaengeschieben, _StrukturVariante,
                chkPassiveArbeitsgaengeMitschieben.Checked, tsAGStartSzenarioKonfliktIgnorieren.Checked);
        }

        private void TxtKoststValidated(object xSender, EventArgs xE)
        {
            // Only a different cost centre is taken over; an empty or unrelated lookup leaves the
            // current one and skips the refresh.
            if (!(txtKostst.RefObject is ubBoKostst xKostst) || xKostst == _RefArbgangObject.KoststItem) return;
            _RefArbgangObject.KoststItem = xKostst;
            txtKoststBez.SetValue();
            lanveNiaTextbox3.SetValue();
        }

        #endregion

        #region Schiebeoptionen

        private void SchiebeArtSetzen(RadioButton xOption, ubEnumSchiebeArt xSchiebeArt)
        {
            // CheckedChanged also fires for the button being cleared, so only the newly checked
            // one sets the move type and notifies.
            if (!xOption.Checked) return;
            _SchiebeArt = xSchiebeArt;
            SchiebeArtChanged?.Invoke(xSchiebeArt, EventArgs.Empty);
        }

        private void RbNurDiesenArbeitsgangCheckedChanged(object xSender, EventArgs xE) => SchiebeArtSetzen(rbNurDiesenArbeitsgang, ubEnumSchiebeArt.NurDiesenArbeitsgang);

        private void RbAlleAnderenArbeitsgaengeCheckedChanged(object xSender, EventArgs xE) => SchiebeArtSetzen(rbAlleAnderenArbeitsgaenge, ubEnumSchiebeArt.AlleAnderenArbeitsgaenge);

        private void RbNurNachfolgendeCheckedChanged(object xSender, EventArgs xE) => SchiebeArtSetzen(rbNurNachfolgende, ubEnumSchiebeArt.NurDieNachfolgenden);

        private void RbNurVorherigeCheckedChanged(object xSender, EventArgs xE) => SchiebeArtSetzen(rbNurVorherige, ubEnumSchiebeArt.NurDieVorherigen);

        private void RbBeiLinksNachfCheckedChanged(object xSender, EventArgs xE) => SchiebeArtSetzen(rbBeiLinksNachf, ubEnumSchiebeArt.BeiLinksNachfuellenHalten);

        /// <summary>Die vier Strukturvarianten schließen sich aus; jede Änderung geht auch an den Navigator.</summary>
        private void StrukturVarianteSetzen()
        {
            // Every variant button that changes calls this, so one switch notifies twice; all four
            // flags are reread each time, so the last call carries the final state.
            _StrukturVariante.NurDiesen = SchiebeVarianteStrukturNurDiesenBA.Checked;
            _StrukturVariante.AlleAnderen = SchiebeVarianteStrukturAlleAnderenBA.Checked;
            _StrukturVariante.NurDieUeberGeordneten = SchiebeVarianteStrukturUeberGeordnetenBA.Checked;
            _StrukturVariante.NurDieUnterGeordneten = SchiebeVarianteStrukturUnterGeordnetenBA.Checked;
            SchiebeArtStrukturChanged?.Invoke(_StrukturVariante, EventArgs.Empty);
        }

        private void SchiebeVarianteStrukturNurDiesenBaCheckedChanged(object xSender, EventArgs xE) => StrukturVarianteSetzen();

        private void SchiebeVarianteStrukturAlleAnderenBaCheckedChanged(object xSender, EventArgs xE) => StrukturVarianteSetzen();

        private void SchiebeVarianteStrukturUeberGeordnetenBaCheckedChanged(object xSender, EventArgs xE) => StrukturVarianteSetzen();

        private void SchiebeVarianteStrukturUnterGeordnetenBaCheckedChanged(object xSender, EventArgs xE) => StrukturVarianteSetzen();

        private void OptAnDenAnfangCheckedChanged(object xSender, EventArgs xE)
        {
            _AnschlussVariante.StandardAnschluss.AnschlussAnAnfang = optAnDenAnfang.Checked;
            // Clear removes every error of this provider, which marks only this option group.
            _ErrorProviderOptEnde.Clear();
        }

        private void OptAnDasEndeCheckedChanged(object xSender, EventArgs xE)
        {
            _AnschlussVariante.StandardAnschluss.AnschlussAnEnde = optAnDasEnde.Checked;
            _ErrorProviderOptEnde.Clear();
        }

        private void OptAnDenNaechstenCheckedChanged(object xSender, EventArgs xE)
        {
            _AnschlussVariante.StandardAnschluss.AnschlussAnNachste = optAnDenNaechsten.Checked;
            _ErrorProviderNaechsten.Clear();
        }

        private void OptAnDenBeruehrtenCheckedChanged(object xSender, EventArgs xE)
        {
            _AnschlussVariante.StandardAnschluss.AnschlussAnBeruehrte = optAnDenBeruehrten.Checked;
            _ErrorProviderNaechsten.Clear();
        }

        /// <summary>
        /// The cast drops any fraction, e.g. 2.7 becomes 2.
        /// </summary>
        private void NumericUpDown1ValueChanged(object xSender, EventArgs xE) =>
            _AnschlussVariante.StandardAnschluss.AnschlussMinuten = (int)numericUpDown1.Value;

        private void OptFolgeAgZustandVorDemVerschiebenCheckedChanged(object xSender, EventArgs xE) =>
            _FolgeArbeitsgaengeschieben.ZustandVorDemVerschieben = optFolgeAGZustandVorDemVerschieben.Checked;

        /// <summary>
        /// Both options write the same flag, this one inverted, so whichever fires last leaves the
        /// same value.
        /// </summary>
        private void OptFolgeAgZustandNachDemVerschiebenCheckedChanged(object xSender, EventArgs xE) =>
            _FolgeArbeitsgaengeschieben.ZustandVorDemVerschieben = !optFolgeAGZustandNachDemVerschieben.Checked;

        #endregion

        #region Werkzeugleiste

        private void PlausiAnzeigen()
        {
            tsPlausibilitätscheck.Image = _EinzelPlausibilitaetsPruefungAktiv ? Resources.checkedGreen : Resources.checkedBlue;
            tsPlausibilitätscheck.ForeColor = _EinzelPlausibilitaetsPruefungAktiv ? SystemColors.ControlText : SystemColors.InactiveCaptionText;
            tsPlausibilitätscheck.ToolTipText = _EinzelPlausibilitaetsPruefungAktiv ? TextRessource.PlausibilitaetscheckAktiv : TextRessource.PlausibilitaetscheckInaktiv;
        }

        /// <summary>Schaltet die Plausibilitätsprüfung nur für diese Terminierung um.</summary>
        private void TsPlausibilitätscheckClick(object xSender, EventArgs xE)
        {
            // Toggles only this dialog's value; the global setting changes only when OK runs the
            // move.
            _EinzelPlausibilitaetsPruefungAktiv = !_EinzelPlausibilitaetsPruefungAktiv;
            PlausiAnzeigen();
        }

        /// <summary>
        /// Affects only this dialog's run; the click handler stores the choice for later dialogs.
        /// </summary>
        private void TsPermanenterApsLaufCheckedChanged(object xSender, EventArgs xE) => _EinzelApsLaufAktiv = tsPermanenterApsLauf.Checked;

        /// <summary>Ein Klick merkt die Wahl auch für die nächsten Dialoge.</summary>
        private void TsPermanenterApsLaufClick(object xSender, EventArgs xE) =>
            SettingsHelper.ExtSetting.PermanenterApsLaufAktiv = tsPermanenterApsLauf.Checked;

        private void TsAgStartSzenarioKonfliktIgnorierenCheckedChanged(object xSender, EventArgs xE) =>
            tsAGStartSzenarioKonfliktIgnorieren.ToolTipText = tsAGStartSzenarioKonfliktIgnorieren.Checked
                ? "Das Arbeitsgangstartszenario der Maschine wird bei dieser Terminierung ignoriert."
                : TextRessource.ZumGewaehltenStartterminUhrGibtEsKeinPassendesArbeitsgangstartszenarioKlickenSieHierWennDieserKonfliktIgnoriertWerdenSoll;

        /// <summary>Der Navigator zeigt die Strukturaufträge, die mit der gewählten Variante mitgeschoben werden.</summary>
        private void TsStrukturbaum_CheckedChanged(object xSender, EventArgs xE)
        {
            // Created on first use or after the user closed it, with the state at that moment;
            // later changes reach it through the change events. Focus then returns to the dialog.
            if (_Navigator == null || _Navigator.IsDisposed)
                _Navigator = new lanveNiaNavigator(_RefArbgangObject, _SchiebeArt, _StrukturVariante, this) { Owner = SchedMainManager.HandleForm };
            _Navigator.Visible = tsNavigator.Checked;
            Focus();
        }

        #endregion

        #region Vorbelegungen

        private void TsVorbelegungDropDownOpening(object xSender, EventArgs xE)
        {
            // Rebuilt on every opening so the menus show the current list and loaded flags.
            vorbelegungLadenToolStripMenuItem.DropDownItems.Clear();
            vorbelegungLöschenToolStripMenuItem.DropDownItems.Clear();
            foreach (var xVorbelegung in VorbelegungsHelper.VorbelegungsListe.Where(xF => !xF.IstSammelArbgang))
            {
                var xText = xVorbelegung.VorbelegungsName + (xVorbelegung.IstStandard ? " " + TextRessource.StandardGeklammert : string.Empty);
                var xLaden = new ToolStripMenuItem(xText) { Tag = xVorbelegung.VorbelegungsID, ToolTipText = xVorbelegung.VorbelegungsBeschreibung, Checked = xVorbelegung.Geladen };
                try
                {
                    if (!string.IsNullOrEmpty(xVorbelegung.Shortcut)) xLaden.ShortcutKeys = (Keys)new KeysConverter().ConvertFromString(xVorbelegung.Shortcut);
                }
                catch (ArgumentException)
                {
                    // Ein unlesbares Tastenkürzel lässt den Eintrag nur ohne Kürzel.
                }
                xLaden.Click += VorbelegungsMenuItemClick;
                vorbelegungLadenToolStripMenuItem.DropDownItems.Add(xLaden);

                var xLoeschen = new ToolStripMenuItem(xText) { Tag = xVorbelegung.VorbelegungsID };
                xLoeschen.Click += VorbelegungsMenuItemDeleteClick;
                vorbelegungLöschenToolStripMenuItem.DropDownItems.Add(xLoeschen);
            }
        }

        private void VorbelegungsMenuItemClick(object xSender, EventArgs xE)
        {
            // The menu Tag holds the ID and both sides compare as strings; an entry gone from the
            // list since the menu opened is ignored.
            var xVorbelegung = VorbelegungsHelper.VorbelegungsListe.FirstOrDefault(xF => xF.VorbelegungsID.ToString() == (xSender as ToolStripMenuItem)?.Tag?.ToString());
            if (xVorbelegung == null) return;
            VorbelegungAnwenden(xVorbelegung, false);
            // Marks exactly this preset as loaded across the whole list, grouped-operation presets
            // included.
            foreach (var xItem in VorbelegungsHelper.VorbelegungsListe) xItem.Geladen = xItem == xVorbelegung;
            NotificationManager.ShowNotification(string.Format(TextRessource.VorbelegungWwurdeGeladen, xVorbelegung.VorbelegungsName), ubEnumHinweisArt.AllgemeinerHinweis);
        }

        /// <summary>Setzt die gespeicherten Werte; beim Laden der Standardvorbelegung nur in vorbelegbare Felder.</summary>
        private void VorbelegungAnwenden(ubVorbelegungen xVorbelegung, bool xNurVorbelegbare)
        {
            foreach (var xWert in xVorbelegung.Vorbelegung)
            {
                // This tool strip button is matched by name on its own and set regardless of
                // xNurVorbelegbare.
                if (xWert.ControlName == tsAGStartSzenarioKonfliktIgnorieren.Name)
                    tsAGStartSzenarioKonfliktIgnorieren.Checked = bool.Parse(xWert.ControlValue);
                foreach (Component xControl in components.Components)
                {
                    // bool.Parse accepts only "True" or "False" in any case; other stored text
                    // throws FormatException. Values naming no control are skipped.
                    if (xControl is lanveNiaCheckbox xCheckbox && xCheckbox.Name == xWert.ControlName && (xCheckbox.VorbelegungAktiv || !xNurVorbelegbare))
                        xCheckbox.Checked = bool.Parse(xWert.ControlValue);
                    if (xControl is lanveNiaOptionButton xOption && xOption.Name == xWert.ControlName && (xOption.VorbelegungAktiv || !xNurVorbelegbare))
                        xOption.Checked = bool.Parse(xWert.ControlValue);
                    // Stored numbers use the invariant culture, e.g. "12.5"; a value outside the
                    // control's Minimum to Maximum throws ArgumentOutOfRangeException.
                    if (xControl is lanveNiaNumericUpDown xZahl && xZahl.Name == xWert.ControlName && (xZahl.VorbelegungAktiv || !xNurVorbelegbare))
                        xZahl.Value = decimal.Parse(xWert.ControlValue, CultureInfo.InvariantCulture);
                }
            }
        }

        #endregion
    }
}
