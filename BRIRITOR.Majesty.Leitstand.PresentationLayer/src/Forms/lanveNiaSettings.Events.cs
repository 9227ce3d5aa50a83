using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaSettings
    {
        /// <summary>
        /// Paths and grouping as loaded, so saving can tell what the user changed.
        /// </summary>
        private string _OrigVFPQuellDbfs, _OrigVFPClient, _GesamtansichtGruppierungNode;

        #region Speichern

        /// <summary>
        /// Takes the values of the controls without a ControlBOProperty and of the sub controls
        /// into the settings copy, makes the copy the live ExtSetting and stores the rights, main
        /// and global tooltip settings. The user's XML files are written afterwards by
        /// ApplySettingsAndSaveSettings.
        /// </summary>
        private void SaveSettings()
        {
            // Bound text boxes write back on Leave, which a click on the tool strip does not raise.
            foreach (IComponent xControl in components.Components)
            {
                (xControl as lanveNiaTextbox)?.ubValidate();
            }

            var xExt = _TempExtSettings;
            xExt.StartzeitpunktWert = numUpDownStartzeitWert.Value.ToString();
            xExt.StartzeitpunktWertRelativ = numUpDownStartzeitWertRelativ.Value.ToString();
            xExt.StartzeitpunktWertRelativAktiv = optGrafStartzeitpunktRelativ.Checked;
            xExt.GesamtansichtGruppierung = _GesamtansichtGruppierungNode;
            xExt.TerminierOptionenStruktur = Struktur(SchiebeVarianteStrukturNurDiesenBA, SchiebeVarianteStrukturAlleAnderenBA,
                SchiebeVarianteStrukturUeberGeordnetenBA, SchiebeVarianteStrukturUnterGeordnetenBA, chkTerminierOptionenStrukturLueckenFuellen);
            xExt.IstanpassungTerminierOptionenStruktur = Struktur(IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA,
                IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA, IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA,
                IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA, chkIstanpassungOptionenStrukturLueckenFuellen);
            xExt.TerminierOptionenMindestabstand = (int) txtTerminierOptionenMindestabstand.Value;
            xExt.IstanpassungBisDatum = txtIstanpassungBisDatum.Value.Date;
            xExt.IstanpassungBisDatumAktiv = chkIstanpassungBisDatum.Checked;
            xExt.IstanpassungBisTage = (int) txtIstanpassungBisTage.Value;
            xExt.IstanpassungBisTageAktiv = ckIstanpassungBisTage.Checked;
            xExt.IstanpassungAbstand = (int) txtIstanpassungAbstand.Value;
            xExt.AlternativeKostengruppenzuordnungVerwenden = chkAlternativeKostengruppenzuordnungVerwenden.Checked;
            xExt.IgnoreBaWunschtermLiefertermKonflikt = optIgnoreBaWunschtermLiefertermKonflikt.Checked;
            xExt.IgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen = optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen.Checked;
            xExt.GrobTerminierungsArt = optMajestyDlzTerminierungNichtNotwendig.Checked
                ? ubEnumDlzTerminierungsart.MajestyDlzTerminierungNichtNotwendig
                : ubEnumDlzTerminierungsart.MajestyDlzTerminierungNotwendig;
            xExt.ImmerSpaetesterRealerAHTermin = cmbRealerLT.SelectedIndex == 1;
            // These two handlers write only the live settings, which the copy replaces below.
            xExt.UseOldWebbrowserVersion = chkUseOldWebbrowserversion.Checked;
            xExt.StrukturdarstellungAuflosungsOptionen = SettingsHelper.ExtSetting.StrukturdarstellungAuflosungsOptionen;

            lanveNiaTooltips.SaveTooltipContents();
            SaveBeschriftungen(xExt);
            if (lanveNiaMeldungsCenterAnzeige1.MeldungsCenterMeldungForChanging != null)
            {
                xExt.MeldungsCenterMeldungsAnzeige = lanveNiaMeldungsCenterAnzeige1.MeldungsCenterMeldungForChanging;
            }
            // The condition editors show only one condition each; an empty editor keeps the
            // stored conditions.
            var xVor = lanveNiaBOReferenzwert.GetBedingung();
            if (xVor != null) xExt.ListVorArbgangBedingung = new List<ubVorArbgangBedingung> {xVor};
            var xNach = lanveNiaBOReferenzwertNacharbeitsgang.GetBedingung();
            if (xNach != null) xExt.ListNachArbgangBedingung = new List<ubVorArbgangBedingung> {xNach};

            SettingsHelper.ExtSetting = xExt;
            // These sub controls write into the live settings themselves.
            lanveNiaKonsistenzautomatikOptionen.SaveOptionen();
            lanveNiaPassiveMaschinen.SaveSettings();
            // The machine order is rebuilt completely from the tree.
            SettingsHelper.ExtSetting.SortMaschinen.Clear();
            lanveNiaMaschinenSettings.SaveSettings();
            lanveNiaMandantenSettings.SaveMandanten();
            SettingsHelper.SetMainSettings2XML();

            SettingsHelper.BerechtigungenSetting = _TmpBerechtigungsSettings;
            if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                SettingsHelperDotNet.SetUserrightsSetting2XML();
            }
            else
            {
                SettingsHelper.SetBerechtigungenSettings2XML();
            }

            if (xExt.GlobaleTooltipsAktiv)
            {
                SettingsHelper.SetGlobalTooltips();
            }

            SettingsChanged = false;
        }

        private static ubBoSchiebeVarianteStruktur Struktur(RadioButton xNurDiesen, RadioButton xAlleAnderen,
            RadioButton xUeberGeordneten, RadioButton xUnterGeordneten, CheckBox xLueckenFuellen)
        {
            return new ubBoSchiebeVarianteStruktur
            {
                NurDiesen = xNurDiesen.Checked,
                AlleAnderen = xAlleAnderen.Checked,
                NurDieUeberGeordneten = xUeberGeordneten.Checked,
                NurDieUnterGeordneten = xUnterGeordneten.Checked,
                LueckenErstFuellen = xLueckenFuellen.Checked
            };
        }

        private void SaveBeschriftungen(externalSetting xExt)
        {
            var xB = lanveNiaBeschriftungen;
            // Fills the editors from the settings if the page was never shown, then writes the
            // cost group and cost centre editors back into the texts of the chosen chart.
            xExt.BalkenText = xB.getBalkenText();
            xB.loadMaschinenTexte();
            xExt.KostgruTextGantt = xB.KostgruTextGantt;
            xExt.KoststTextGantt = xB.KoststTextGantt;
            xExt.KostgruTextDurchlauf = xB.KostgruTextDurchlauf;
            xExt.KoststTextDurchlauf = xB.KoststTextDurchlauf;
            xExt.KostgruTextRessourcen = xB.KostgruTextRessource;
            xExt.KoststTextRessourcen = xB.KoststTextRessource;
            xExt.StrukturText = xB.getStrukturText();
            xExt.StrukturTextBetriebsauftrag = xB.getStrukturBetriebsauftrag();
            xExt.GesamtArtikelBeschriftung = xB.getGesamtArtikel();
            xExt.GesamtBetriebsauftragBeschriftung = xB.getGesamtBetriebsauftrag();
            xExt.SucheExpression = xB.getSuche();
            xExt.SchnellsucheExpression = xB.getSchnellsuche();
            xExt.PoolItemText = xB.getPool();
            xExt.ProzentAnzeigeISTAGHide = xB.getProzAnzHide();
            xExt.SuchfeldWidth = (int) xB.getSearchLength();

            var xP = lanveNiaBeschriftungenProdHinweise1;
            xExt.ProdHinweisNeueBAText = xP.GetNeueBaText();
            xExt.ProdHinweisProdLaeuftText = xP.GetProdLaeuftText();
            xExt.ProdHinweisProdUnterbrochenText = xP.GetProdUnterbrochenText();
            xExt.ProdHinweisRuestenLaeuftText = xP.GetRuestenLaeuftText();
        }

        #endregion

        #region Form

        private void SettingsShown(object xSender, EventArgs xE)
        {
            // Values set while loading are not edits.
            SettingsChanged = false;
            Cursor.Current = Cursors.Default;
            if (treeViewAuswahl.Nodes.Count > 0)
            {
                treeViewAuswahl.SelectedNode = treeViewAuswahl.Nodes[0];
            }
            treeViewAuswahl.Focus();
        }

        /// <summary>
        /// Closing after edits asks whether to save them; Cancel keeps the dialog open. Users whose
        /// profile may not save the settings are not asked.
        /// </summary>
        private void SettingsFormClosing(object xSender, FormClosingEventArgs xE)
        {
            if (!SettingsChanged || !toolStripButtonSave.Enabled || xE.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            switch (MessageBox.Show(TextRessource.EsWurdenEinstellungenGeaendertSollendieseVorDemSchließenGespeichertWerden,
                        TextRessource.Einstellungen, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    ApplySettingsAndSaveSettings();
                    break;
                case DialogResult.Cancel:
                    xE.Cancel = true;
                    break;
            }
        }

        #endregion

        #region Seiten

        /// <summary>
        /// Offers every hatch style by name and selects the stored ones.
        /// </summary>
        private void tabPageLieferterminkonflikte_Enter(object xSender, EventArgs xE)
        {
            var xCombos = new Dictionary<ComboBox, string>
            {
                {cmbLieferterminkonflikteHatchstyles, _TempExtSettings.LieferterminKonfliktHatchStyle},
                {cmbLieferterminkonflikteHatchstylesPrio2, _TempExtSettings.LieferterminKonfliktHatchStylePrio2},
                {cmbSachkontokonflikteHatchstyles, _TempExtSettings.SachkontoKonfliktHatchStyle},
                {cmbLieferterminUndSachkontokonflikteHatchstyles, _TempExtSettings.LieferterminUndSachkontoKonfliktHatchStyle}
            };
            foreach (var xPair in xCombos.Where(xF => xF.Key.Items.Count == 0))
            {
                // Min and Max only repeat Horizontal and the last style.
                xPair.Key.Items.AddRange(Enum.GetNames(typeof(HatchStyle)).Where(xF => xF != "Min" && xF != "Max").ToArray<object>());
                xPair.Key.SelectedItem = ubHatchStyleConverter.GetHatchStyleByName(xPair.Value).ToString();
            }
        }

        /// <summary>
        /// The colour and style handlers invalidate only the pages; the previews are child
        /// controls and are repainted here.
        /// </summary>
        private void tabPageLieferterminkonflikte_Paint(object xSender, PaintEventArgs xE)
        {
            grpLieferterminkonfliktVorschau.Invalidate();
            grpLieferterminkonfliktVorschauPrio2.Invalidate();
            grpSachkontokonfliktVorschau.Invalidate();
            grpSachkontoUndLieferterminkonfliktVorschau.Invalidate();
        }

        /// <summary>
        /// Shows whether the MDE database answers with the entered values.
        /// </summary>
        private void tabPageMDE_Enter(object xSender, EventArgs xE)
        {
            groupMDE.Enabled = chkMDEAktiv.Checked;
            TestSQLConnection(1);
        }

        /// <summary>
        /// Fills the order fields once and checks the stored grouping field.
        /// </summary>
        private void tabPageGesamtansicht_Enter(object xSender, EventArgs xE)
        {
            if (lanveNiaBOTreeViewGruppierung.RefTreeView.Nodes.Count > 0)
            {
                return;
            }
            lanveNiaBOTreeViewGruppierung.LoadTreeView(typeof(ubBoBetauf), true);
            lanveNiaBOTreeViewGruppierung.CheckTreeNode(_GesamtansichtGruppierungNode);
            lanveNiaBOTreeViewGruppierung.TreeViewAfterChecked += LanveNiaBOTreeViewGruppierung_ubTreeViewAfterChecked;
        }

        /// <summary>
        /// Loaded on the first visit, so later visits keep unsaved edits.
        /// </summary>
        private void TabPageTooltips_Enter(object xSender, EventArgs xE)
        {
            if (!lanveNiaTooltips.Geladen)
            {
                lanveNiaTooltips.ReloadTooltipContents(_TempExtSettings.GlobaleTooltipsAktiv);
            }
        }

        /// <summary>
        /// Counterpart of OptZeithorizontInMonatenCheckedChanged for days.
        /// </summary>
        private void OptZeithorizontInTagenCheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ZeitHorizontInTage = optZeithorizontInTagen.Checked;
            _TempExtSettings.ZeitHorizontInTage = optZeithorizontInTagen.Checked;
            if (optZeithorizontInTagen.Checked)
            {
                lblZeithorizontVergangenheit.Text = "Tage Vergangenheit";
                lblZeithorizontZukunft.Text = "Tage Zukunft";
            }
        }

        /// <summary>
        /// Passive operations move along anyway when all other operations are moved.
        /// </summary>
        private void rbAlleAnderenArbeitsgaenge_CheckedChanged(object xSender, EventArgs xE)
        {
            chkIstanpassungsOptionenPassivMitschieben.Enabled = !rbAlleAnderenArbeitsgaenge.Checked;
        }

        /// <summary>
        /// Connection test of the Majesty.NET client database, reporting the same codes as
        /// testMDEBackground_DoWork.
        /// </summary>
        private void testMajestyDotNetBackground_DoWork(object xSender, DoWorkEventArgs xE)
        {
            var xBuilder = new SqlConnectionStringBuilder
            {
                UserID = txtMajestyDotNetMandantenBenutzer.Text,
                Password = txtMajestyDotNetMandantenPasswort.Text,
                DataSource = txtMajestyDotNetMandantenServer.Text,
                IntegratedSecurity = false,
                InitialCatalog = txtMajestyDotNetMandantenDatenbank.Text,
                ConnectTimeout = 30
            };
            var xWorker = (BackgroundWorker) xSender;
            using (var xConnection = new SqlConnection(xBuilder.ConnectionString))
            {
                try
                {
                    xConnection.Open();
                }
                catch (Exception)
                {
                    xWorker.ReportProgress(1);
                }
                xWorker.ReportProgress(xConnection.State == System.Data.ConnectionState.Open ? 10 : 20);
            }
        }

        #endregion
    }
}
