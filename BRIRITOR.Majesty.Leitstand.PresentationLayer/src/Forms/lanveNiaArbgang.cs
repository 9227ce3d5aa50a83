/*
 * Provides the dialog for editing one work operation from the Gantt schedule and for choosing how
 * it is moved. The constructor stores the clicked operation, the bar-move event data, the manager
 * and the mode before the designer controls are built. The check-box, option and value handlers
 * copy each choice straight into three option objects: the connection variant, the
 * follow-on-operation settings and the structure variant. Pressing Return or F2 in move mode
 * validates the focused F12 field, carries out the move, sets Ok and closes the form. Turning
 * fixing on or off can require a password, and two static helpers list the parent or child
 * production orders of an order recursively.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Vorbelegungen;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Terminierung;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>Ein Winform zur Anzeige der bearbeitbaren Felder</summary>
    public partial class lanveNiaArbgang : lanveNiaMetroForm
    {


        #region Felder

        public ArbgangTerminierungsManagerLeitstand Manager;
        /// <summary>
        /// Decides what Return and F2 do in ArbgangDetailKeyDown: only SchiebeModus makes them
        /// carry out the move, and in any other mode they do nothing.
        /// </summary>
        public ubEnumArbgangDetail Modus;
        /// <summary>
        /// Stays false unless ArbgangDetailKeyDown has finished SchiebenDurchfuehren without an
        /// exception, and it is set just before the form closes.
        /// </summary>
        public bool Ok;

        /// <summary>
        /// ProgrammIntern: Fehleranzeige im GUI für Direkt unter Optionen -> Anschluss
        /// </summary>
        private readonly ErrorProvider _ErrorProviderNaechsten = new ErrorProvider();

        /// <summary>
        /// Read once from the settings when the form is created, so changing the setting later does
        /// not affect a dialog that is already open.
        /// </summary>
        private readonly bool _RettPlausiCheck = SettingsHelper.IntSetting.PlausipruefungAktiv;

        /// <summary>
        /// ProgrammIntern: Fehleranzeige im GUI für unter Optionen -> Anschluss
        /// </summary>
        private readonly ErrorProvider _ErrorProviderOptEnde = new ErrorProvider();

        /// <summary>
        /// ProgrammIntern: Für die Rechts-Klick-Menu-Verwaltung und Parameterizung des Arbeitsgangs
        /// </summary>
        private readonly ArbgangFunktionenOptionenManager _ArbgangFunkOptManager = new ArbgangFunktionenOptionenManager();

        /// <summary>
        /// ProgrammIntern: Für die Anschluss-Parameterizung des Arbeitsgangs
        /// </summary>
        private readonly ubBoAnschlussvariante _AnschlussVariante = new ubBoAnschlussvariante();

        /// <summary>
        /// The clicked work operation from the constructor. chkFixieren_CheckedChanged reads its
        /// StartTermin, and CmdBilderClick reads the article of its production order.
        /// </summary>
        private readonly ubBoArbeitsgang _RefArbgangObject;
        private readonly AfterTimebarItemMovedEventArgs _TimeBarMovedEvent;
        private bool _EinzelApsLaufAktiv = false;
        private bool _EinzelPlausibilitaetsPruefungAktiv = false;
        private lanveNiaNavigator _Navigator;

        /// <summary>
        /// ProgrammIntern: Für die Folge-Arbeitsgang-Parameterizung des Arbeitsgangs
        /// </summary>
        private readonly ubBoFolgeArbeitsgaengeSchieben _FolgeArbeitsgaengeschieben = new ubBoFolgeArbeitsgaengeSchieben();
        /// <summary>
        /// ProgrammIntern: Für die Struktur-Verschube-Parameterizung des zugeordneten Betriebsauftrags
        /// </summary>
        private readonly ubBoSchiebeVarianteStruktur _StrukturVariante = new ubBoSchiebeVarianteStruktur();
        private ubEnumSchiebeArt _SchiebeArt;

        #endregion


        #region Steuerelemente

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton tsOK;
        private ToolStripSeparator toolStripSeparator1;
        private GanttControl dbiScheduleObject1;
        private lanveNiaLabel lblStatus;
        private lanveNiaTextbox txtStatus;
        private lanveNiaLabel lblRestmenge;
        private lanveNiaLabel lblMenge;
        private lanveNiaTextbox txtRestmenge;
        private lanveNiaTextbox txtMenge;
        private Label label4;
        private lanveNiaLabel lanveNiaLabel11;
        private lanveNiaTextbox lanveNiaTextbox1;
        private lanveNiaLabel lanveNiaLabel10;
        private lanveNiaTextbox txtFuerStueckzeit;
        private lanveNiaLabel lanveNiaLabel9;
        private lanveNiaTextbox txtZusStangen;
        private lanveNiaLabel lanveNiaLabel8;
        private lanveNiaLabel lanveNiaLabel7;
        private lanveNiaTextbox txtBedienfaktor;
        private lanveNiaLabel lanveNiaLabel6;
        private lanveNiaTextbox txtKapfaktor;
        private lanveNiaLabel lblStueckzeitSoll;
        private lanveNiaTextbox txtStueckzeit;
        private lanveNiaLabel lanveNiaLabel4;
        private lanveNiaTextbox txtAnzress;
        private lanveNiaLabel lanveNiaLabel3;
        private lanveNiaTextbox txtStdproTag;
        private lanveNiaLabel lanveNiaLabel2;
        private lanveNiaLabel lanveNiaLabel1;
        private lanveNiaTextbox txtUeberlappfaktor;
        private lanveNiaLabel lblAnglFaktor;
        private lanveNiaTextbox txtAnglfaktor;
        private lanveNiaLabel lblRuestzeit;
        private lanveNiaTextbox txtArbposnr;
        private lanveNiaTextbox txtRuestzeitsoll;
        private lanveNiaTextbox lanveNiaTextbox2;
        private ToolStripDropDownButton tsVorbelegung;
        private ToolStripMenuItem vorbelegungLadenToolStripMenuItem;
        private ToolStripMenuItem vorbelegungSpeichernToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsPlausibilitätscheck;
        private lanveNiaLabel lblKalender;
        private lanveNiaLabel lblKapfaktProzent;
        private lanveNiaLabel lblUeberlappfakt;
        private lanveNiaLabel lblMinproh;
        private lanveNiaLabel lanveNiaLabel18;
        private lanveNiaTextbox lanveNiaTextbox3;
        private lanveNiaLabel lblKoststKapfaktProz;
        private lanveNiaF12Textbox txtBetaufnr;
        private lanveNiaF12Textbox txtKostst;
        private lanveNiaF12Textbox txtKalender;
        private lanveNiaF12Textbox txtArtnr;
        private lanveNiaDateTimeTextBox lanveNiaDateTimeTextBox1;
        private GroupBox groupBoxArbgangOptionen;
        private lanveNiaCheckbox chkFreigabe;
        private lanveNiaCheckbox chkFixieren;
        private CheckBox checkBoxStoppen;
        private CheckBox checkBoxFreigebenAlle;
        private GroupBox groupBoxAnschluss;
        private lanveNiaCheckbox chkEigenenNachfolger;
        private lanveNiaCheckbox chkEigenenVorgaenger;
        private GroupBox grpSchiebenZusammenhaengendeBetriebsauftraege;
        private lanveNiaOptionButton SchiebeVarianteStrukturUeberGeordnetenBA;
        private lanveNiaOptionButton SchiebeVarianteStrukturUnterGeordnetenBA;
        private lanveNiaOptionButton SchiebeVarianteStrukturAlleAnderenBA;
        private lanveNiaOptionButton SchiebeVarianteStrukturNurDiesenBA;
        private ImageList imageList;
        private lanveNiaFunctionList lanveNiaFunctionList;
        private lanveNiaBrowseGrid lanveNiaBrowseGridKDAuftrag;
        private GroupBox grpFolgeArbgangOptionenMaschinen;
        private lanveNiaCheckbox chkFolgeAGNachRechts;
        private GroupBox groupBox5;
        private lanveNiaOptionButton rbBeiLinksNachf;
        private lanveNiaOptionButton rbNurVorherige;
        private lanveNiaOptionButton rbNurNachfolgende;
        private lanveNiaOptionButton rbAlleAnderenArbeitsgaenge;
        private lanveNiaOptionButton rbNurDiesenArbeitsgang;
        private lanveNiaLabel lanveNiaLabel22;
        private NumericUpDown FolgeAGNachRechtsAnzahl;
        private lanveNiaDateTimeBox dtFolgeAGNachRechtsDatum;
        private GroupBox grpAnfangEnde;
        private lanveNiaOptionButton optAnDasEnde;
        private lanveNiaOptionButton optAnDenAnfang;
        private lanveNiaCheckbox chkAnschluss;
        private lanveNiaNumericUpDown numericUpDown1;
        private lanveNiaLabel lanveNiaLabel16;
        private GroupBox grpBeruehrtNaechst;
        private lanveNiaOptionButton optAnDenNaechsten;
        private lanveNiaOptionButton optAnDenBeruehrten;
        private lanveNiaCheckbox chkMaschwechselAndereAg;
        private lanveNiaBrowseGrid lanveNiaBrowseGridBestellungen;
        private lanveNiaF12Textbox txtArbgangNr;
        private lanveNiaF12Textbox txtArbgang;
        private lanveNiaTextbox txtKoststBez;
        private lanveNiaLabel lanveNiaLabel25;
        private lanveNiaLabel lanveNiaLabel26;
        private lanveNiaLabel lblEinheit;
        private lanveNiaTimespanBox tsWartezeit;
        private lanveNiaTimespanBox tsLiegezeit;
        private lanveNiaLabel lblMaschwechsel;
        private lanveNiaCombobox cmdMaschwechsel;
        private lanveNiaLabel lblBemmem;
        private lanveNiaTextbox txtBemmem;
        private PictureBox showPictures;
        private lanveNiaTextbox txtMeinheitRestMenge;
        private lanveNiaTextbox txtMeinheitMenge;
        private System.Windows.Forms.ToolTip toolTip;
        private lanveNiaOptionButton optFolgeAGZustandNachDemVerschieben;
        private lanveNiaOptionButton optFolgeAGZustandVorDemVerschieben;
        private Label lblgrpFolgeArbgangOptionenMaschinen;
        private Label lblgrpAnschlussOptionenMaschinen;
        private lanveNiaCheckbox chkStrukturLueckenFuellen;
        private ToolStripMenuItem vorbelegungLöschenToolStripMenuItem;
        private lanveNiaMetroBaseTabPage tabPageBasis;
        private lanveNiaMetroBaseTabPage tabPageFertigungsdaten;
        private lanveNiaMetroBaseTabPage tabPageKundenauftrag;
        private lanveNiaMetroBaseTabPage tabPageFunktOpt;
        private lanveNiaMetroBaseTabPage tabPageSchiebeOptionen1;
        private lanveNiaMetroBaseTabPage tabPageSchiebeOptionen2;
        private lanveNiaMetroBaseTabPage tabPageBestellungen;
        private lanveNiaMetroBaseTabControl tabControl1;
        private lanveNiaMetroBaseTabControl grpSchiebeoptionen;
        private lanveNiaLabel lanveNiaLabel12;
        private lanveNiaLabel lanveNiaLabel19;
        private lanveNiaLabel lanveNiaLabel17;
        private lanveNiaLabel lanveNiaLabel15;
        private lanveNiaLabel lanveNiaLabel14;
        private lanveNiaLabel lanveNiaLabel13;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsPermanenterApsLauf;
        private lanveNiaCheckbox chkPassiveArbeitsgaengeMitschieben;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsAGStartSzenarioKonfliktIgnorieren;
        private ToolStripButton tsNavigator;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem automatikVorbelegungToolStripMenuItem;
        private lanveNiaCheckbox chkApsFixiert;

        #endregion


        #region Properties
        #endregion


        #region Events

        public event EventHandler SchiebeArtChanged;
        public event EventHandler SchiebeArtStrukturChanged;
        #endregion


        #region Construct & Destruct

        /// <summary>
        /// All fields are assigned before InitializeComponent, so any handler that runs while the
        /// designer sets up the controls already sees the work operation, the manager and the mode.
        /// The same operation object is handed to RefBusinessObject and to the options manager.
        /// </summary>
        public lanveNiaArbgang(ubBoArbeitsgang xArbeitsgangClicked, AfterTimebarItemMovedEventArgs xTimeBarMovedEvent, ArbgangTerminierungsManagerLeitstand xManager, ubEnumArbgangDetail xModus)
        {
            _RefArbgangObject = xArbeitsgangClicked;
            this.RefBusinessObject = xArbeitsgangClicked;
            _TimeBarMovedEvent = xTimeBarMovedEvent;
            this.Manager = xManager;
            this.Modus = xModus;
            _ArbgangFunkOptManager.RefArbgang = xArbeitsgangClicked;

            InitializeComponent();
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Walks the parent orders depth first and appends each order number followed by " \n".
        /// Example: order 100 has parents 200 and 300, and 200 has parent 400; the text grows to
        /// "200 \n400 \n" and then "300 \n". Because each step first appends a number that was not
        /// yet in the text, the walk ends even if the structure loops back on itself.
        /// </summary>
        private static void GetUeberBa(ref string xText, ubBoBetauf xChildBa)
        {
            // A null xChildBa, StrukturItemConnected or ParentBetaufs throws a
            // NullReferenceException here.
            foreach (ubBoBetauf _Item in xChildBa.StrukturItemConnected.ParentBetaufs)
            {
                // The test searches the whole accumulated text, so an order number that is already
                // listed is skipped together with all of its ancestors.
                if (xText.Contains(_Item.Betaufnr.ToString()))
                {
                    continue;
                }

                // Strings are immutable, so the longer text reaches the caller only through the
                // ref parameter.
                xText = xText + $"{_Item.Betaufnr} \n";

                GetUeberBa(ref xText, _Item);
            }
        }

        /// <summary>
        /// Mirror of GetUeberBa that follows ChildrenBetaufs instead of ParentBetaufs, with the
        /// same depth-first order, the same text format and the same skip rule.
        /// </summary>
        private static void GetUnterBa(ref string xText, ubBoBetauf xParentBa)
        {
            foreach (ubBoBetauf _Item in xParentBa.StrukturItemConnected.ChildrenBetaufs)
            {
                if (xText.Contains(_Item.Betaufnr.ToString()))
                {
                    continue;
                }

                xText = xText + $"{_Item.Betaufnr} \n";

                GetUnterBa(ref xText, _Item);
            }
		}

        /// <summary>
        /// Finds the preset whose VorbelegungsID, as a string, equals the menu item's Tag, and
        /// removes it from the list once the user agrees. It returns without change if the sender
        /// is not a menu item, if no preset matches or if the answer is No. A null Tag throws at
        /// ToString.
        /// </summary>
        private static void VorbelegungsMenuItemDeleteClick(object xSender, EventArgs xE)
        {
            ToolStripMenuItem _ToolstripMenuItem = xSender as ToolStripMenuItem;

            if (_ToolstripMenuItem == null)
            {
                return;
            }

            ubVorbelegungen _Vorbelegung = VorbelegungsHelper.VorbelegungsListe.FirstOrDefault(xF => xF.VorbelegungsID.ToString() == _ToolstripMenuItem.Tag.ToString());

            if (_Vorbelegung == null)
            {
                return;
            }

            // With YesNo buttons the box returns only Yes or No, so any answer other than No goes
            // on to the removal.
            if (MessageBox.Show(TextRessource.SollDieVorbelegungWirklichGeloeschtWerden, TextRessource.VorbelegungLoeschen, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

            VorbelegungsHelper.VorbelegungsListe.Remove(_Vorbelegung);
        }


        /// <summary>
        /// Achtet auf Eingaben im den Feldern, validiert diese
        /// </summary>
        private void ArbgangDetailKeyDown(object xSender, KeyEventArgs xE)
        {
            // Only Return and F2 confirm the dialog; every other key is left alone.
            if (xE.KeyCode != Keys.Return && xE.KeyCode != Keys.F2)
            {
                return;
            }
            // The control name is compared as a string, so renaming the txtBemmem field in the
            // designer would let Return in that field confirm the dialog.
            if (ActiveControl != null && ActiveControl.Name == "txtBemmem")
            {
                xE.Handled = false;
                return;
            }
            // Keyboard confirmation applies only in the SchiebeModus (move) mode. In every other mode
            // the keys do nothing here.
            if (Modus != ubEnumArbgangDetail.SchiebeModus)
            {
                return;
            }

            // The exact type is compared, so a subclass of lanveNiaF12Textbox would not be
            // validated here. An invalid value stops the dialog from closing, and no move is done.
            if (ActiveControl != null && ActiveControl.GetType() == typeof(lanveNiaF12Textbox))
            {
                lanveNiaF12Textbox _ControlValidation = ActiveControl as lanveNiaF12Textbox;
                if (_ControlValidation != null)
                {
                    if (_ControlValidation.Validate() == false)
                    {
                        NotificationManager.ShowNotification("Dieser Wert ist ungültig, bitte geben Sie zuerst einen gültigen Wert ein!", ubEnumHinweisArt.UngueltigeSchiebeoperation, false);
                        xE.Handled = false;
                        return;
                    }
                }
            }

            // The move runs before Ok is set and before the form closes. If SchiebenDurchfuehren
            // throws, Ok stays false and the dialog stays open.
            SchiebenDurchfuehren();
            this.Ok = true;
            this.Close();
        }

        /// <summary>
        /// Writes the menu item's checked state into the extended settings every time it toggles.
        /// </summary>
        private void AutomatikVorbelegungToolStripMenuItemCheckedChanged(object xSender, EventArgs xE)
        {
            SettingsHelper.ExtSetting.ArbeitsgangSchiebeArtAutomatikVorbelegungAktiv = automatikVorbelegungToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Checking connection unchecks the own-predecessor and own-successor boxes. Their handlers
        /// then clear the matching flags, so only one of the three connection kinds stays active.
        /// </summary>
        private void ChkAnschlussCheckedChanged(object xSender, EventArgs xE)
        {
            if (chkAnschluss.Checked)
            {
                _AnschlussVariante.Anschluss = true;
                _AnschlussVariante.StandardAnschluss.StandardAnschlussAktiv = true;
                this.chkEigenenVorgaenger.Checked = false;
                this.chkEigenenNachfolger.Checked = false;
                this.numericUpDown1.ReadOnly = false;
                this.grpAnfangEnde.Enabled = true;
                this.grpBeruehrtNaechst.Enabled = true;
            }
            else
            {
                // Unchecking disables both option groups and clears all four option buttons, so
                // checking connection again starts with no start/end or touched/next option
                // chosen.
                this.numericUpDown1.ReadOnly = true;

                _AnschlussVariante.Anschluss = false;
                this.grpAnfangEnde.Enabled = false;
                this.grpBeruehrtNaechst.Enabled = false;
                this.optAnDenAnfang.Checked = false;
                this.optAnDasEnde.Checked = false;
                this.optAnDenNaechsten.Checked = false;
                this.optAnDenBeruehrten.Checked = false;
            }
        }

        /// <summary>
        /// Checking own successor unchecks the other two boxes. Unchecking chkAnschluss runs its
        /// else branch, which clears the Anschluss flag, disables its groups and clears its
        /// options. The error markers of those groups are removed because they no longer apply.
        /// </summary>
        private void ChkEigenenNachfolgerCheckedChanged(object xSender, EventArgs xE)
        {
            if (chkEigenenNachfolger.Checked)
            {
                _AnschlussVariante.AnschlussAnEigenenNachfolger = true;
                // This sets chkAnschluss to false, which cannot re-check this box, so the cascade
                // ends after one round.
                chkAnschluss.Checked = false;
                chkEigenenVorgaenger.Checked = false;
                _ErrorProviderNaechsten.Clear();
                _ErrorProviderOptEnde.Clear();
            }
            else
            {
                _AnschlussVariante.AnschlussAnEigenenNachfolger = false;
            }
        }

        /// <summary>
        /// Same as ChkEigenenNachfolgerCheckedChanged with the roles swapped: checking own
        /// predecessor clears the connection and own-successor choices and removes both error
        /// markers.
        /// </summary>
        private void ChkEigenenVorgaengerCheckedChanged(object xSender, EventArgs xE)
        {
            if (this.chkEigenenVorgaenger.Checked)
            {
                _AnschlussVariante.AnschlussAnEigenenVorgaenger = true;
                this.chkAnschluss.Checked = false;
                this.chkEigenenNachfolger.Checked = false;
                this._ErrorProviderNaechsten.Clear();
                this._ErrorProviderOptEnde.Clear();
            }
            else
            {
                _AnschlussVariante.AnschlussAnEigenenVorgaenger = false;
            }
        }

        /// <summary>
        /// Asks for a password only when one is configured and the horizon is 0 or the operation
        /// starts no later than midnight today plus the horizon in days. Example: with a horizon of
        /// 3, a start at or before midnight three days ahead needs the password, while a start
        /// later that day does not. Starts in the past always qualify.
        /// </summary>
        private void chkFixieren_CheckedChanged(object xSender, EventArgs xE)
        {
            if (string.IsNullOrEmpty(SettingsHelper.ExtSetting.FixiertPasswort) == false)
            {
                if (SettingsHelper.ExtSetting.FixiertPasswortZeithorizont == 0 ||
                    this._RefArbgangObject.StartTermin <= DateTime.Now.Date.AddDays(SettingsHelper.ExtSetting.FixiertPasswortZeithorizont))
                {
                    Form _Form = new lanveNiaPasswort(SettingsHelper.ExtSetting.FixiertPasswort);
                    _Form.TopMost = true;
                    // A correct password keeps the state the user just clicked.
                    if (_Form.ShowDialog(this) == DialogResult.OK)
                    {
                        return;
                    }

                    // The handler is detached while the box is toggled back, so the revert does
                    // not run this handler again and ask for the password a second time.
                    chkFixieren.CheckedChanged -= chkFixieren_CheckedChanged;
                    chkFixieren.Checked = !chkFixieren.Checked;
                    chkFixieren.CheckedChanged += chkFixieren_CheckedChanged;
                }
            }
        }

        /// <summary>
        /// Copies the checked state into FolgeArbeitsgaengeSchieben, then enables or disables the
        /// date, the count and both state options together, so they can only be edited while the
        /// box is checked.
        /// </summary>
        private void ChkFolgeAgNachRechtsCheckedChanged(object xSender, System.EventArgs xE)
        {
            if (chkFolgeAGNachRechts.Checked)
            {
                _FolgeArbeitsgaengeschieben.FolgeArbeitsgaengeSchieben = chkFolgeAGNachRechts.Checked;
                this.dtFolgeAGNachRechtsDatum.Enabled = true;
                this.FolgeAGNachRechtsAnzahl.Enabled = true;
                this.optFolgeAGZustandVorDemVerschieben.Enabled = true;
                this.optFolgeAGZustandNachDemVerschieben.Enabled = true;
            }
            else
            {
                _FolgeArbeitsgaengeschieben.FolgeArbeitsgaengeSchieben = chkFolgeAGNachRechts.Checked;
                this.dtFolgeAGNachRechtsDatum.Enabled = false;
                this.FolgeAGNachRechtsAnzahl.Enabled = false;
                this.optFolgeAGZustandVorDemVerschieben.Enabled = false;
                this.optFolgeAGZustandNachDemVerschieben.Enabled = false;
            }
        }

        /// <summary>
        /// Copies the check box state straight into MaschWechselEigeneAG. No other control in this
        /// form changes that value.
        /// </summary>
        private void ChkMaschwechselAndereAgCheckedChanged(object xSender, System.EventArgs xE)
        {
            _FolgeArbeitsgaengeschieben.MaschWechselEigeneAG = chkMaschwechselAndereAg.Checked;
        }


        private void ChkPassiveArbeitsgaengeMitschiebenCheckedChanged(object xSender, EventArgs xE)
        {
        }

        /// <summary>
        /// Copies the check box state into LueckenErstFuellen of the structure variant.
        /// </summary>
        private void ChkStrukturLueckenFuellenCheckedChanged(object xSender, EventArgs xE)
        {
            _StrukturVariante.LueckenErstFuellen = chkStrukturLueckenFuellen.Checked;
        }

        /// <summary>
        /// Opens the picture path selection as a non-modal window owned by the main form.
        /// RefArtikel is assigned after Show, so it is not yet set while that form's Load runs.
        /// </summary>
        private void CmdBilderClick(object xSender, EventArgs xE)
        {
            lanveNiaBildpfadAuswahl _Form = new lanveNiaBildpfadAuswahl
            {
                Owner = SchedMainManager.HandleForm
            };
            _Form.Show();
            _Form.RefArtikel = _RefArbgangObject.BetaufItem.ArtikelItem;
        }

        private void DtFolgeAgNachRechtsDatumValueChanged(object xSender, EventArgs xE)
        {
            // The picker is switched to the short date format on each value change, and the chosen
            // date becomes BisZuDatum.
            this.dtFolgeAGNachRechtsDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            _FolgeArbeitsgaengeschieben.BisZuDatum = this.dtFolgeAGNachRechtsDatum.Value;
        }

        private void FolgeAgNachRechtsAnzahlValueChanged(object xSender, EventArgs xE)
        {
            // The decimal value is truncated toward zero by the cast, so 2.7 becomes 2. A value
            // outside the int range would throw an OverflowException.
            _FolgeArbeitsgaengeschieben.Anzahl = (int)this.FolgeAGNachRechtsAnzahl.Value;
        }

        #endregion
    }
}
