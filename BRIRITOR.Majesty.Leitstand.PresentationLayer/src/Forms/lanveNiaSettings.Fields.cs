using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    // Controls that InitializeComponent (lanveNiaSettings.InitializeComponent.cs) creates and the designer parts lay out.
    public partial class lanveNiaSettings
    {
        /// <summary>
        /// Each field stays null until InitializeComponent assigns it. No part of this form may
        /// touch a control, or components, before that call. Renaming a field means renaming it in
        /// every part of this partial class, because the designer parts refer to each control by
        /// name.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Because these fields are private, only the parts of lanveNiaSettings and types nested in
        /// it can reach them. The order of names in a list sets neither layout nor tab order.
        /// </summary>
        private lanveNiaCheckbox chkBetriebsauftragstermineAktualisieren, chkInfoNachUpdateUnterdruecken,
            chkDontShowReleaseNotes, chkDisableAutomatischeUpdates, chkSaveSicherheitsabfrageDeaktivieren,
            chkNotSendErrors, lanveNiaCheckbox19, chkAlternativeMengeneinheitUmrechnen, chkArbgangLogging,
            chkTablCheckAHLieferantenSave, chkTableSettingsSave, chkFormPosSpeichern, chkAutoKapaz,
            chkTerminuebersichtAutostart, chkSucheAutostart, chkFreigegebenFixiertFarbeInBalkenDeaktiviert,
            chkFixiertFarbeDeaktiviert, chkFreigegebenFarbeDeaktiviert, chkGanttInfoIconsTerminartenmarkierungAnzeigen,
            lanveNiaCheckbox28, chkKapazanzeigeProKostenstelle, chkShowAlignmentLines, chkShowTimeLines,
            chkVersatzOptimierung, chkWochenansicht, lanveNiaCheckbox12, lanveNiaCheckbox9, lanveNiaCheckbox7,
            lanveNiaCheckbox8, lanveNiaCheckbox3, lanveNiaCheckbox4, chkKapazitaetsLueckenMarkieren, chkGanttZugAGFarbig,
            lanveNiaCheckbox11, lanveNiaCheckbox5, lanveNiaCheckbox6, lanveNiaCheckbox10, lanveNiaCheckbox1,
            chkLieferterminMarkierung, chkErledigteArbeitsgaengeAusblenden, chkKapfaktorAusKostenstelleUebernehmen,
            chkAlternativeKostengruppenzuordnungVerwenden, chkShowUserToolstripFullscreen, chkArrangeToday,
            chkVollbildBeimStart, chkVollbildBearbschutz, chkVollbildWerkzeugleiste, chkVollbildMenueleiste,
            chkZoomingFixieren, lanveNiaCheckboxHideFehlerhafteVorgabezeitenInformation,
            lanveNiaCheckboxHideNeueBAInformation, lanveNiaCheckboxHideProdUnterbrechnungInformation,
            lanveNiaCheckboxHideRuestenInformation, lanveNiaCheckboxHideProduzierenInformation, chkWarnhinweiseAusblenden,
            chkHinweiseAusblenden, chkShowStartUpInfo, chkMDEAktiv, chkBAEingelastet,
            chkTerminierungISTArbeitsgaengePlanbar, chkAusschussWirdGenerellNachproduziert, chkMdeMengeStattGutmenge,
            chkTerminierungAHISTArbeitsgaengePlanbar, chkTerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden,
            chkBeiPassivenArbeitsgaengenAufNaechstenAktivenArbeitsgangBeziehen, chkUeberlappungsfaktorBeruecksichtigen,
            chkDurchschnittswerteBeiIstArbeitsgaenge, lanveNiaCheckbox18, chkRealerAHTerminAlsEnde,
            chkWarteLiegezeitInnerhalbSelberMaschineBeruecksichtigen, chkIstAGerstemStartBeginnen, chkPausenBerueck,
            lanveNiaCheckbox25, chkIstanpassungParallelFremdFolgeAfosVerschieben,
            chkIstanpassungPreventEigeneAGMitschieben, chkIstanpassungOptionenStrukturLueckenFuellen,
            chkIstanpassungKonsistenzInnerhalbDesArbeitsplans, chkAlleAGOhneISTZustandVerschieben,
            chkFixierungenNichtAufheben, chkIstanpassungNurFuerFreigegebene, chkStartPlanBAInVergangenheit,
            chkIstanpassungsOptionenPassivMitschieben, chkTerminierOptionenInVergangenheitZulassen,
            chkTerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen,
            chkTerminierOptionenStrukturLueckenFuellen, chkTerminierOptionenPassiveAGMitschieben,
            chkPermSachkontoParallel, chkSachkontoBestellungenInVergangenheitMitMengeNullBetrachten,
            chkSachkontoMindestbestandBeruecksichtigen, chkSachkontoUngepruefteWareneingaengeBeruecksichtigen,
            lanveNiaCheckbox24, lanveNiaCheckbox22, lanveNiaCheckbox17, lanveNiaCheckbox16, lanveNiaCheckbox15,
            lanveNiaCheckbox14, lanveNiaCheckbox13, chkSachkontoNurBARelevanteStuliAnzeigen, chkPermSachkontoAktiv,
            chkArbeitsgangPrioritaetInAlleArbeitsgaenge, chkShowMaschlistFullscreen, chkTakeMouseCursorMaschinenliste,
            lanveNiaCheckbox2, chkUseMaschlistAsReportDatasource, chkAHBestelllistDeaktVONDatum, chkDisableSchraffuren,
            chkLiefermkonfliktAuftragsmengeVerwendenAlleKommissionen, chkLiefermkonfliktAuftragsmengeVerwenden,
            chkStrukturAufloesungFremdeBAAnzeigen, chkAufloesungNurNachUnten, chkTooltipsNachLinksAufgehenLassen,
            chkGlobaleTooltips, lanveNiaCheckboxHideFormsOnTooltip, lanveNiaCheckbox29,
            chkDurchlaufInfoIconsTerminartenmarkierungAnzeigen, chkDurchlaufTerminartenmarkierungAnzeigen,
            lanveNiaCheckboxShowLinksInDurchlauf, chkWorkflowBelegeDirektImAusgang, chkColumnHeaderCenter,
            chkTableShowBorder, chkMaschlistUserDefinedToolbar, chkRessourcenInfoIconsTerminartenmarkierungAnzeigen,
            chkRessourcenTerminartenmarkierungAnzeigen, chkRessourcenKeineBalkenAnzeigen, lanveNiaCheckbox21,
            lanveNiaCheckbox20;
        private lanveNiaLabel lanveNiaLabel122, lanveNiaLabel123, lanveNiaLabel119, lanveNiaLabel118, lanveNiaLabel90,
            lanveNiaLabel89, lanveNiaLabel88, lanveNiaLabel7, lblLanguage, lblBDEMDETimerIntervall, lanveNiaLabel44,
            lanveNiaLabel86, lanveNiaLabel63, lanveNiaLabel62, lanveNiaLabel27, lanveNiaLabel40, lanveNiaLabel34,
            lanveNiaLabel35, lblBDEWebUrl, lanveNiaLabel41, lanveNiaLabel102, lanveNiaLabel103, lanveNiaLabel36,
            lanveNiaLabel37, lanveNiaLabel38, lanveNiaLabel39, lanveNiaLabel67, lanveNiaLabel73, lanveNiaLabel61,
            lanveNiaLabel60, lanveNiaLabel68, lanveNiaLabel66, lanveNiaLabel93, lanveNiaLabel64, lanveNiaLabel72,
            lanveNiaLabel65, lanveNiaLabel45, lanveNiaLabel49, lanveNiaLabel33, lanveNiaLabel42, lanveNiaLabel8,
            lanveNiaLabel21, lanveNiaLabel48, lanveNiaLabel47, lanveNiaLabel15, lanveNiaLabel32, lanveNiaLabel20,
            lblGlobaleTooltipsaktiv, lanveNiaLabel46, lanveNiaLabel22, lanveNiaLabel121, lanveNiaLabel120,
            lanveNiaLabel12, lblLeitstandPasswort, lanveNiaLabel9, lblZeithorizontZukunft, lblZeithorizontVergangenheit,
            lanveNiaLabel11, lanveNiaLabel1, lanveNiaLabel10, lblSekunden, lanveNiaLabel43, lanveNiaLabel5,
            lanveNiaLabel23, lanveNiaLabel31, lanveNiaLabel30, lanveNiaLabel29, lblServer, lanveNiaLabel28,
            lanveNiaLabel24, lanveNiaLabel84, lanveNiaLabel83, lanveNiaLabel78, lanveNiaLabel77, lanveNiaLabel76,
            lanveNiaLabel25, lanveNiaLabel108, lanveNiaLabel109, lanveNiaLabel26, lanveNiaLabel75, lanveNiaLabel50,
            lanveNiaLabel74, lanveNiaLabel53, lanveNiaLabel52, lanveNiaLabel51, lanveNiaLabel4, lanveNiaLabel13,
            lanveNiaLabel14, lanveNiaLabel19, lanveNiaLabel18, lanveNiaLabel16, lanveNiaLabel17, lanveNiaLabel55,
            lanveNiaLabel54, lanveNiaLabel56, lanveNiaLabel57, lanveNiaLabel58, lanveNiaLabel59, lanveNiaLabel6,
            lanveNiaLabel2, lanveNiaLabel3, lanveNiaLabel69, lanveNiaLabel79, lanveNiaLabel101, lanveNiaLabel70,
            lanveNiaLabel71, lanveNiaLabel95, lblTextBeiF6, lanveNiaLabel81, lanveNiaLabel82, lanveNiaLabel80,
            lanveNiaLabel100, lanveNiaLabel85;
        /// <summary>
        /// opgSchnellstart and optSchraffurBAWunschtermin are GroupBoxes.
        /// opgSchnellleisteAusblenden, opgMenue, opgTerminierung and opgIstanpassung are option
        /// buttons.
        /// </summary>
        private GroupBox groupBox24, grpQuellsystem, groupBox4, groupBox28, groupBox5, groupBox25, groupBox17,
            groupBox18, groupBox10, grpWunschterminmarkierung, grpWochenendeKeineKapazitaet, groupBox1,
            grpBestellTerminMarkierung, groupBox6, groupBox3, groupBox7, groupBox8, groupMDE,
            grpBoxArbeitsgangDlzNotwendig, opgSchnellstart, groupBox14, grpSchiebeoptionen,
            grpSchiebenZusammenhaengendeBetriebsauftraege, groupBox2, groupBox19, groupBox30, groupBox16, groupBox15,
            optSchraffurBAWunschtermin, groupBox12, grpLieferterminkonfliktVorschauPrio2, groupBox9,
            grpLieferterminkonfliktVorschau, groupBox11, grpSachkontokonfliktVorschau, groupBox13,
            grpSachkontoUndLieferterminkonfliktVorschau, grpStrukturdarstellungAufloesungsOptionen, groupBox26,
            groupBox20, groupBox27, groupBox22, groupBox21;
        private Panel panelTabcontrol, panel2, panel19, panel41, panel33, panel32, panel14, panel16, panel17, panel3,
            panel8, panel23, panel22, panel31, panel20, panel7, panel21, panel9, panel6, panel4, panel5, panel18, panel26,
            panel10, panel15, panel11, panel12, panel13, panel37, panel24, panel25, panel30, panel27, panel28, panel29,
            panel34, panel38, panel35, panel36, panel39, panel40, panel42;
        private lanveNiaMetroBaseTabPage tabPageAllgemein, tabPageAutostart, tabPageBerechtigungen, tabPageERPSystem,
            tabPageMajestyVFP, tabPageMajestyNET, tabPageGrafik, tabPageFarben, tabPageGesamtansicht,
            tabPageKostengruppenUndKostenstellen, tabPageTooltips, tabPageBeschriftungen, tabPageVollbild,
            tabPageZeithorizont, tabPageZooming, tabMeldungen, tabPageProduktionsErinnerungen,
            tabPageMeldungsUndHinweissystem, tabPageMDE, tabPageTerminierung, tabPageIstanpassungsoptionen,
            tabPageTerminierungsoptionen, tabPageKonsistenzauomatikoptionen, tabPageSachkonto, tabPageMaschinenliste,
            tabPageAHBestellliste, tabPageSchraffuren, tabPageSchraffurenLieferterminkonflikt,
            tabPageSchraffurenSachkontokonflikt, tabPageSchraffurenLieferterminUndSachkontokonflikt,
            tabPageStrukturdarstellung, tabPageMeldungsbeschriftungen, tabPageVorarbeitsgang, tabPageNacharbeitsgang,
            tabPageTooltipsUndBeschriftungen, tabPageDurchlaufansicht, tabPageWorkflow, tabPageBerichteListe,
            tabPageRessourcengrafik;
        private lanveNiaFarbpanel lanveNiaFarbpanel31, lanveNiaFarbpanel32, lanveNiaFarbpanel33, lanveNiaFarbpanel34,
            lanveNiaFarbpanel35, lanveNiaFarbpanel36, lanveNiaFarbpanel37, lanveNiaFarbpanel38, lanveNiaFarbpanel39,
            lanveNiaFarbpanel40, lanveNiaFarbpanel41, lanveNiaFarbpanel42, lanveNiaFarbpanel43, lanveNiaFarbpanel44,
            lanveNiaFarbpanel45, lanveNiaFarbpanel46, lanveNiaFarbpanel47, lanveNiaFarbpanel48, lanveNiaFarbpanel49,
            lanveNiaFarbpanel50, lanveNiaFarbpanel51, lanveNiaFarbpanel52, lanveNiaFarbpanel53, lanveNiaFarbpanel54,
            lanveNiaFarbpanel55, lanveNiaFarbpanel56, lanveNiaFarbpanel57, lanveNiaFarbpanel58, lanveNiaFarbpanel59,
            lanveNiaFarbpanel60;
        /// <summary>
        /// Every field in this list is a lanveNiaOptionButton, whatever its prefix: opt, opg, rb or
        /// none. The RadioButton fields below are plain WinForms radio buttons and a separate type.
        /// </summary>
        private lanveNiaOptionButton optZeithorizontInMonaten, optZeithorizontInTagen,
            optMajestyDlzTerminierungNichtNotwendig, optMajestyDlzTerminierungNotwendig, opgSchnellleisteAusblenden,
            opgMenue, opgTerminierung, opgIstanpassung, IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA,
            IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA,
            IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA,
            IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA, rbBeiLinksNachf, rbNurVorherige, rbNurNachfolgende,
            rbAlleAnderenArbeitsgaenge, rbNurDiesenArbeitsgang, SchiebeVarianteStrukturUeberGeordnetenBA,
            SchiebeVarianteStrukturUnterGeordnetenBA, SchiebeVarianteStrukturAlleAnderenBA,
            SchiebeVarianteStrukturNurDiesenBA, optTerminierOptionenLinksNachfuellen,
            optTerminierOptionenNurDieVorherigenAG, optTerminierOptionenNurDieNachfolgendenAG,
            optTerminierOptionenAlleAnderenAG, optTerminierOptionenNurDiesenAG, optBaWunschtermLiefertermKonflikt,
            optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen, optIgnoreBaWunschtermLiefertermKonflikt;
        /// <summary>
        /// A field's declared type decides what it is, not its prefix.
        /// cmbLieferterminkonflikteSchraffurfarbePrio2, cmbLieferterminkonflikteSchraffurfarbe,
        /// cmbSachkontoKonfliktFarbe and cmbLieferterminUndSachkontoKonflikt are Buttons.
        /// cmdSettingsLanguage is a combobox. Check the type before calling control-specific
        /// members.
        /// </summary>
        private Button cmdGetVFPDBFSFolder, cmdFolder, cmdCheckMajestyDotConnection, cmdKDWunschterminMarkierungFarbe,
            cmdWunschterminMarkierungFarbe, cmdWochentag, cmdKeineKapazFarbe, cmdKostgruFarbe, cmdWochenendfarbe,
            cmdZugAGGantttFarbe, cmdAktiverAGGanttFarbe, cmdBestellterminmarkierungFarbe, cmdLieferterminmarkierungFarbe,
            cmdTestMDEConnection, cmdRemoveMaschinenListeSchnelldruckSetting, cmdMaschlistPrinterSettingsAuswahl,
            cmbLieferterminkonflikteSchraffurfarbePrio2, cmbLieferterminkonflikteSchraffurfarbe,
            cmbSachkontoKonfliktFarbe, cmbLieferterminUndSachkontoKonflikt, cmdConfigMaschlistUserDefinedToolbar;
        private lanveNiaTextbox txtAutoRestart, txtVFPQuellDBFS, txtVFPInstallVerz, txtBdeWebUrl,
            txtMajestyDotNetMandantenServer, txtMajestyDotNetMajestyUser, txtMajestyDotNetMajestyMandant,
            txtMajestyDotNetMandantenPasswort, txtMajestyDotNetMandantenBenutzer, txtMajestyDotNetMandantenDatenbank,
            lanveNiaTextbox4, txtFullscreenRestartTimes, txtVollbildPasswort, txtMDEPasswort, txtMDEBenutzer,
            txtMDEDatenbank, txtMDEServer, txtMaschlistSchnelldruckDrucker, lanveNiaTextboxSpezifischeArbeitsgang,
            txtWorkflowF6Kuerzel;
        /// <summary>
        /// txtIstanpassungAbstand, txtIstanpassungBisTage and txtTerminierOptionenMindestabstand
        /// are numeric up-downs despite the txt prefix.
        /// </summary>
        private lanveNiaNumericUpDown numVerticalScrollOffset, bdeTimerIntervall, bdeTimerOffset,
            numUpDownStartzeitWertRelativ, numUpDownStartzeitWert, numAlternativeKostengruppenzuordnungVariante,
            numMonateZukunft, numMonateVergangenheit, lanveNiaNumericUpDown1, numAzeigeDauerWarnhinweise,
            numAnzeigeDauerNotifications, numProzAufschlagBeiUeberproduktion, txtIstanpassungAbstand,
            txtIstanpassungBisTage, txtTerminierOptionenMindestabstand, lanveNiaNumericUpDown2,
            numAHBestelllisteBisKWSummand, lanveNiaNumericUpDown3, lanveNiaNumericUpDownWorkflowBisKW,
            numMinimumTableHeight;
        private RadioButton btnMAJESTYNET, btnMAJESTYVFP, optGrafStartzeitpunktRelativ, optGrafStartzeitpunktAbsolut,
            radioButton2, radioButton1, optStrukturdarstellungAufloesungsOptionenBetstuli,
            optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli;
        private lanveNiaCombobox cmdSettingsLanguage, cmbRealerLT, cmbLieferterminkonflikteHatchstylesPrio2,
            cmbLieferterminkonflikteHatchstyles, cmbSachkontokonflikteHatchstyles,
            cmbLieferterminUndSachkontokonflikteHatchstyles;
        /// <summary>
        /// The three toolbar buttons are ToolStripButtons, not Controls, so they are not part of
        /// any Controls collection.
        /// </summary>
        private ToolStripButton toolStripButtonSave, tsImportExport, tsCopySettings;
        /// <summary>
        /// These three are System.Windows.Forms.CheckBox, not lanveNiaCheckbox, so members declared
        /// only on lanveNiaCheckbox are not available on them.
        /// </summary>
        private CheckBox chkUseOldWebbrowserversion, chkIstanpassungBisDatum, ckIstanpassungBisTage;
        /// <summary>
        /// pictureMDETest and picMajestyDotNetConnectionTest sit beside cmdTestMDEConnection and
        /// cmdCheckMajestyDotConnection in the Button list.
        /// </summary>
        private PictureBox picMajestyDotNetConnectionTest, pictureBox3, pictureMDETest;
        /// <summary>
        /// Plain WinForms labels, separate from the lanveNiaLabel fields above.
        /// </summary>
        private Label label2, label1, label3;
        private TreeView treeViewAuswahl, treeViewBerechtigungenUser;
        /// <summary>
        /// lanveNiaBOReferenzwert shares its name with its type, and so do
        /// lanveNiaMandantenSettings, lanveNiaPassiveMaschinen, lanveNiaMaschinenSettings,
        /// lanveNiaTooltips, lanveNiaBeschriftungen and lanveNiaKonsistenzautomatikOptionen below.
        /// C#'s same-name rule lets a member access on such a name reach both the field's instance
        /// members and the type's static members.
        /// </summary>
        private lanveNiaBOReferenzwert lanveNiaBOReferenzwert, lanveNiaBOReferenzwertNacharbeitsgang;
        private ToolStrip toolStrip1;
        /// <summary>
        /// In expressions inside this class, TabControl means this wizardTabControl field, not
        /// System.Windows.Forms.TabControl. The field's type has a different name, so a member
        /// access on TabControl always binds to the field. Qualify the framework type when its
        /// static members are needed here.
        /// </summary>
        private wizardTabControl TabControl;
        private CheckedListBox BerechtigungsCheckListBox;
        private lanveNiaMandantenSettings lanveNiaMandantenSettings;
        private lanveNiaBOTreeView lanveNiaBOTreeViewGruppierung;
        private lanveNiaPassiveMaschinen lanveNiaPassiveMaschinen;
        /// <summary>
        /// lanveNiaMaschinenSettings and lanveNiaMandantenSettings are separate types from this
        /// form, though all three names end in Settings.
        /// </summary>
        private lanveNiaMaschinenSettings lanveNiaMaschinenSettings;
        private lanveNiaTooltips lanveNiaTooltips;
        private lanveNiaBeschriftungen lanveNiaBeschriftungen;
        private lanveNiaMeldungsCenterAnzeige lanveNiaMeldungsCenterAnzeige1;
        /// <summary>
        /// This is a date box, not a textbox. Its partner chkIstanpassungBisDatum is a plain
        /// CheckBox.
        /// </summary>
        private lanveNiaDateTimeBox txtIstanpassungBisDatum;
        private lanveNiaKonsistenzautomatikOptionen lanveNiaKonsistenzautomatikOptionen;
        /// <summary>
        /// A second tab control, separate from the wizardTabControl field TabControl.
        /// </summary>
        private lanveNiaMetroBaseTabControl tabSchraffurenKonflikte;
        private lanveNiaBeschriftungenProdHinweise lanveNiaBeschriftungenProdHinweise1;
    }
}
