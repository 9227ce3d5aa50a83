using System;
using System.Collections.Generic;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using static BRIRITOR.Majesty.Leitstand.DataLayer.Settings.SettingsDataLayer;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
    /// <summary>
    /// Die externen (vom Anwender gepflegten) Einstellungen eines Profils. Sie werden von
    /// SettingsHelper als lanveNiaExtsettings*.xml bzw. von SettingsHelperDotNet in
    /// tab_sys_LeitstandExternalSetting gespeichert und mit dem XmlSerializer gelesen; nicht
    /// gespeicherte Werte behalten die Vorgaben dieser Klasse.
    /// </summary>
    [Serializable]
    public class externalSetting : ICloneable
    {
        #region Zeithorizont und Laden

        /// <summary>
        /// Bei True zählen ZeitHorizontMonateVergangenheit/-Zukunft Tage statt Monate.
        /// </summary>
        public bool ZeitHorizontInTage { get; set; }
        /// <summary>
        /// The defaults are 3 back and 12 ahead. Nothing converts them when ZeitHorizontInTage is
        /// switched on, so the same numbers then mean 3 and 12 days.
        /// </summary>
        public int ZeitHorizontMonateVergangenheit { get; set; } = 3;
        public int ZeitHorizontMonateZukunft { get; set; } = 12;
        /// <summary>
        /// Enum properties without an initializer, like this one, start at the member whose value
        /// is 0.
        /// </summary>
        public ubEnumDlzTerminierungsart GrobTerminierungsArt { get; set; }
        public bool BetriebsauftragstermineAktualisieren { get; set; }
        public bool NurEingelasteteBaBeruecksichtigen { get; set; }
        public bool AbrufAuftraegeNichtUeberRahmenAufloesen { get; set; }
        public bool BereitgestellteAuftragspositionenIgnorieren { get; set; }
        public bool KommissionenNichtUeberHauptbetriebsauftragErmitteln { get; set; }
        public bool AlternativeMengeneinheitUmrechnen { get; set; }
        public bool AlternativeKostengruppenzuordnungVerwenden { get; set; }
        public int AlternativeKostengruppenzuordnungVariantennummer { get; set; } = 2;
        public bool AusschussWirdGenerellNachproduziert { get; set; }
        public decimal ProzAufschlagBeiUeberproduktion { get; set; }
        public bool MdeMengeStattGutmengeVerwenden { get; set; }
        public bool ISTAGAktuellerStart { get; set; }
        public bool PausenBerueck { get; set; }
        public bool ArbgangLogging { get; set; }
        public bool TerminierungAHISTArbeitsgaengePlanbar { get; set; }
        public bool TerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden { get; set; }
        public bool PersonalKapazitaetSchichtplanerVerwenden { get; set; }
        public string SpezifischerArbeitsgang { get; set; } = string.Empty;

        #endregion

        #region MDE / BDE

        /// <summary>
        /// MDEAktiv is stored in this object, unlike the connection values, which live in
        /// SettingsMde.
        /// </summary>
        public bool MDEAktiv { get; set; }
        // Server, Datenbank, Benutzer und Passwort gelten für die Verbindung der Datenschicht (SettingsMde).
        public string MDEServer { get => SettingsMde.MdeServer ?? string.Empty; set => SettingsMde.MdeServer = value; }
        /// <summary>
        /// MDEServer above and this property hold no value in this object. Both read from and write
        /// to SettingsMde in the data layer. A null there reads as an empty string here, and
        /// setting null passes the null on unchanged. Every externalSetting instance, clones
        /// included, shows the same values, and setting the property on any one instance changes
        /// them for all of them.
        /// </summary>
        public string MDEDatenbank { get => SettingsMde.MdeDatenbank ?? string.Empty; set => SettingsMde.MdeDatenbank = value; }

        /// <summary>
        /// Intervall des BDE/MDE-Aktualisierungstimers in Millisekunden.
        /// </summary>
        public int MDEBDETimerIntervall { get; set; } = 60000;

        /// <summary>
        /// Minuten, um die beim Abgleich mit BDE-Meldungen zurückgegangen wird.
        /// </summary>
        public int MDEBDETimerOffset { get; set; }
        public string BDEDotNetWebURL { get; set; } = string.Empty;

        #endregion

        #region Speichern, Start und Vollbild

        public bool SpeicherAutomatikAktiv { get; set; }
        public bool SpeicherAutomatikPrevent { get; set; }
        public bool SaveSicherheitsabfrageInaktiv { get; set; }
        public bool FehlerNichtSenden { get; set; }
        public bool ReleaseNotesUnterdruecken { get; set; }
        /// <summary>
        /// One of the few switches that default to true. A profile that stores no value for it gets
        /// it switched on.
        /// </summary>
        public bool FormSettingsSave { get; set; } = true;
        /// <summary>
        /// Each list and nested settings object in this class starts as a new empty instance per
        /// object. A fresh instance therefore never returns null for them; only an explicit null
        /// assignment makes one null.
        /// </summary>
        public List<string> AutostartForms { get; set; } = new List<string>();
        public bool SucheAutostart { get; set; }
        public bool TerminuebersichtAutostart { get; set; }
        public bool SachkontoAutostart { get; set; }
        public bool KapazitaetsauslastungAutostart { get; set; }
        public bool OwnDurchlaufAutostart { get; set; }
        public bool OwnStrukturAutostart { get; set; }
        public bool OwnDurchlaufSync { get; set; }
        public bool OwnStrukturSync { get; set; }
        public bool OwnRessourceSync { get; set; }
        public bool PreventOpenMaschinenListenOnStartup { get; set; }

        /// <summary>
        /// Uhrzeiten (z.B. "06:00;14:00"), zu denen der Leitstand neu startet.
        /// </summary>
        public string AutoRestartTimes { get; set; } = string.Empty;
        /// <summary>
        /// Stored as text like AutoRestartTimes and empty by default.
        /// </summary>
        public string FullscreenRestartTimes { get; set; } = string.Empty;
        public bool FullscreenOnStartup { get; set; }
        public string FullscreenPassword { get; set; } = string.Empty;
        public bool FullscreenReadonly { get; set; }
        public bool FullscreenShowMenu { get; set; }
        public bool FullscreenShowToolstrip { get; set; }
        public bool FullscreenShowCustomizedToolstrip { get; set; }
        public bool FullscreenTagesdatumAusrichtung { get; set; }
        public bool ShowMaschlistFullscreen { get; set; }

        #endregion

        #region Hinweise und Meldungen

        public bool HideStartUpInformation { get; set; }
        public bool HideRuestenInformation { get; set; }
        public bool HideProdUnterbrechnungInformation { get; set; }
        public bool HideNeueBAInformation { get; set; }
        public bool HideFehlerhafteVorgabezeitenInformation { get; set; }
        public bool HinweiseAusblenden { get; set; }

        /// <summary>
        /// Anzeigedauer der Benachrichtigungen in Sekunden.
        /// </summary>
        public int AnzeigeDauerNotifications { get; set; } = 5;
        public List<ubBoMeldungsCenterMeldung> MeldungsCenterMeldungsAnzeige { get; set; } = new List<ubBoMeldungsCenterMeldung>();
        public string ProdHinweisNeueBAText { get; set; } = string.Empty;
        public string ProdHinweisProdLaeuftText { get; set; } = string.Empty;
        public string ProdHinweisProdUnterbrochenText { get; set; } = string.Empty;
        public string ProdHinweisRuestenLaeuftText { get; set; } = string.Empty;

        #endregion

        #region Grafik und Maschinen

        public ubEnumGrafikVariante GrafikVariante { get; set; }
        public EnumTimeType TimeType { get; set; } = EnumTimeType.Days;
        public EnumTimeType TimeTypeOwnDurchlauf { get; set; } = EnumTimeType.Days;
        public EnumTimeType TimeTypeOwnStruktur { get; set; } = EnumTimeType.Days;
        public EnumTimeType TimeTypeOwnRessource { get; set; } = EnumTimeType.Days;
        public bool Wochenansicht { get; set; }
        public int ZoomingSchrittweite { get; set; } = 10;
        public bool ZoomingFixieren { get; set; }
        /// <summary>
        /// Nullable, with no default. Null stands for "no value stored", which a plain int could
        /// not tell apart from 0.
        /// </summary>
        public int? VertikalScrolloffset { get; set; }

        /// <summary>
        /// Wo die Grafik beim Start steht: StartzeitpunktWert ist der Bildlaufwert (als Text einer
        /// Ganzzahl), bei StartzeitpunktWertRelativAktiv gilt der relative Wert.
        /// </summary>
        public string StartzeitpunktWert { get; set; } = "3";
        /// <summary>
        /// Both start values are strings, not ints, and this class does not parse them. Only the
        /// one chosen by StartzeitpunktWertRelativAktiv applies; the other keeps whatever it holds.
        /// </summary>
        public string StartzeitpunktWertRelativ { get; set; } = "0";
        public bool StartzeitpunktWertRelativAktiv { get; set; }
        public bool ShowAlignmentLines { get; set; }
        public bool ShowTimeLines { get; set; }
        public bool ShowLinksInGantt { get; set; }
        public bool VersatzOptimierung { get; set; }
        public bool ErledigteAGAusblenden { get; set; }
        public bool ProzentAnzeigeISTAGHide { get; set; }
        public bool KapazitaetsanzeigeProKostenstelle { get; set; }
        public bool SchraffurenDeaktiviert { get; set; }
        public bool FixiertFarbeDeaktiviert { get; set; }
        public bool FreigegebenFarbeDeaktiviert { get; set; }
        public bool FreigegebenFixiertFarbeInBalkenDeaktiviert { get; set; }
        public bool ZugAGMarkieren { get; set; }
        public bool RessourcenKeineBalkenAnzeigen { get; set; }
        public bool RessourcenGrafikNurBetroffeneRessourcenAnzeigen { get; set; }
        public bool RessourcenEinzelGrafikNurBetroffeneRessourcenAnzeigen { get; set; }
        public List<openedKostgru> OpenedKostgru { get; set; } = new List<openedKostgru>();
        public List<OpenedKostst> OpenedKostst { get; set; } = new List<OpenedKostst>();
        public List<string> HiddenKostgru { get; set; } = new List<string>();
        public List<string> HiddenKostst { get; set; } = new List<string>();
        public List<string> PassivKostgru { get; set; } = new List<string>();
        public List<string> PassivKostst { get; set; } = new List<string>();
        public List<ubBoMaschinenSort> SortMaschinen { get; set; } = new List<ubBoMaschinenSort>();
        public ubBalkenInBalkenSetting BalkenInBalkenSetting { get; set; } = new ubBalkenInBalkenSetting();
        public List<LogicalColorMarkierung> MarkierungsFarbenListe { get; set; } = new List<LogicalColorMarkierung>();
        public bool StrukturdarstellungBetstuliNurNachUnten { get; set; }
        public bool StrukturdarstellungFremdeBAAnzeigen { get; set; }
        public ubEnumStrukturdarstellungAufloesungsOptionen StrukturdarstellungAuflosungsOptionen { get; set; }

        #endregion

        #region Farben und Schraffuren

        /// <summary>
        /// Each default colour is a new ubColor per object with Alpha set to 255. Channels not
        /// listed keep the default of ubColor itself.
        /// </summary>
        public ubColor AktiverAGMarkierungColor { get; set; } = new ubColor { Alpha = 255, Red = 255, Green = 140 };
        public ubColor ZugAGMarkierungColor { get; set; } = new ubColor { Alpha = 255, Red = 255, Green = 215 };
        public ubColor KeineKapazColor { get; set; } = new ubColor { Alpha = 255, Red = 211, Green = 211, Blue = 211 };
        public ubColor LieferterminVerschiebungColor { get; set; } = new ubColor { Alpha = 255, Red = 255 };
        public ubColor WunschterminVerschiebungColor { get; set; } = new ubColor { Alpha = 255, Red = 255, Green = 165 };
        public ubColor KDWunschterminVerschiebungColor { get; set; } = new ubColor { Alpha = 255, Blue = 255 };
        public ubColor BestellterminVerschiebungColor { get; set; } = new ubColor { Alpha = 255, Green = 128 };
        public bool LieferterminMarkierungEinblendenAktivierung { get; set; }
        public bool WunschterminMarkierungEinblendenAktivierung { get; set; }
        public bool KDWunschterminMarkierungEinblendenAktivierung { get; set; }
        public bool BestellterminMarkierungEinblendenAktivierung { get; set; }

        /// <summary>
        /// Namen von System.Drawing.Drawing2D.HatchStyle.
        /// </summary>
        public string LieferterminKonfliktHatchStyle { get; set; } = "BackwardDiagonal";
        /// <summary>
        /// Each default is a HatchStyle member name. A changed default must still be a valid member
        /// name, because the value is kept as text, not as the enum.
        /// </summary>
        public string LieferterminKonfliktHatchStylePrio2 { get; set; } = "ForwardDiagonal";
        public string SachkontoKonfliktHatchStyle { get; set; } = "Cross";
        public string LieferterminUndSachkontoKonfliktHatchStyle { get; set; } = "DiagonalCross";
        /// <summary>
        /// The colour defaults repeat channel values from the marking colours above. This one
        /// matches LieferterminVerschiebungColor, Prio2 matches WunschterminVerschiebungColor, and
        /// the Sachkonto colour matches KDWunschterminVerschiebungColor. Each property gets its own
        /// instance, so changing one leaves the matching one as it is.
        /// </summary>
        public ubColor LieferterminKonfliktSchraffurFarbe { get; set; } = new ubColor { Alpha = 255, Red = 255 };
        public ubColor LieferterminKonfliktSchraffurFarbePrio2 { get; set; } = new ubColor { Alpha = 255, Red = 255, Green = 165 };
        public ubColor SachkontoKonfliktSchraffurFarbe { get; set; } = new ubColor { Alpha = 255, Blue = 255 };
        public ubColor LieferterminUndSachkontoKonfliktSchraffurFarbe { get; set; } = new ubColor { Alpha = 255, Red = 128, Blue = 128 };

        #endregion

        #region Beschriftungen, Tooltips und Suche

        /// <summary>
        /// Logische Ausdrücke (ToolTipHelper.GetLogicalExpression) für Balken, Zeilenköpfe und Tooltips.
        /// </summary>
        public string BalkenText { get; set; } = "[BetaufItem.Betaufnr]/[Arbposnr] [ArbBezeich1]";
        /// <summary>
        /// The Gantt, Durchlauf and Ressourcen variants start with identical expressions but are
        /// stored separately, so each view can be changed on its own.
        /// </summary>
        public string KostgruTextGantt { get; set; } = "[KostgruID] [Bezeichnung]";
        public string KoststTextGantt { get; set; } = "[KoststID] [Bezeichnung1]";
        public string KostgruTextDurchlauf { get; set; } = "[KostgruID] [Bezeichnung]";
        public string KoststTextDurchlauf { get; set; } = "[KoststID] [Bezeichnung1]";
        public string KostgruTextRessourcen { get; set; } = "[KostgruID] [Bezeichnung]";
        public string KoststTextRessourcen { get; set; } = "[KoststID] [Bezeichnung1]";
        public string StrukturText { get; set; } = "[Artnr] [Bezeichnung1]";
        public string StrukturTextBetriebsauftrag { get; set; } = "[Betaufnr] [ArtikelItem.Artnr]";
        public string GesamtArtikelBeschriftung { get; set; } = string.Empty;
        public string GesamtBetriebsauftragBeschriftung { get; set; } = string.Empty;
        public string GesamtansichtGruppierung { get; set; } = string.Empty;
        public string PoolItemText { get; set; } = "[Betriebsauftrag.Betaufnr] [Betriebsauftrag.ArtikelItem.Artnr]";
        public string ToolTip { get; set; } = "BA [BetaufItem.Betaufnr] / AG [Arbposnr] [ArbBezeich1]: [StartTermin] - [EndeTermin]";
        public string ToolTipAlternative { get; set; } = string.Empty;
        public string ToolTipAlternative2 { get; set; } = string.Empty;
        public string ToolTipStruktur { get; set; } = "BA [Betaufnr]: [ArtikelItem.Artnr] [ArtikelItem.Bezeichnung1]";
        public string ToolTipGesamt { get; set; } = string.Empty;
        public bool GlobaleTooltipsAktiv { get; set; }
        public bool HideFormsOnTooltip { get; set; }
        public bool TooltipsLinksGerichtetOeffnen { get; set; }
        /// <summary>
        /// Both stay null unless a limit is stored; a stored 0 is a value, not the absence of one.
        /// </summary>
        public int? TooltipMaxHeight { get; set; }
        public int? TooltipMaxWidth { get; set; }
        public bool TabellenTooltips { get; set; }
        public List<string> TabellenTooltipsColumns { get; set; } = new List<string>();
        public List<ubBoTabellenTooltipsVarianten> TabellenTooltipsColumnsVarianten { get; set; } = new List<ubBoTabellenTooltipsVarianten>();
        public int TabellenTooltipsDelay { get; set; } = 500;
        public string SucheExpression { get; set; } = "[Arbposnr] [ArbBezeich1]";
        public string SchnellsucheExpression { get; set; } = string.Empty;
        public int SuchfeldWidth { get; set; } = 150;

        #endregion

        #region Tabellen, Listen und Funktionsleisten

        public bool TableShowBorder { get; set; }
        public bool TableColumnHeaderCenter { get; set; }
        public int TableMinimumHeight { get; set; } = 22;
        public bool ShowCustomizedToolstrip { get; set; }
        public List<ubBoFunktionen> FunctionsList { get; set; } = new List<ubBoFunktionen>();
        public List<ubBoFunktionen> FunctionsList2 { get; set; } = new List<ubBoFunktionen>();
        public List<ubBoFunktionen> FunctionsListArbgangList { get; set; } = new List<ubBoFunktionen>();
        public List<ubBoFunktionen> FunctionsListArbgangList2 { get; set; } = new List<ubBoFunktionen>();
        /// <summary>
        /// FunktionenListe is set to an empty list, so a fresh setting gives an empty nested list
        /// rather than null. The same holds for the three cockpit entries below.
        /// </summary>
        public ubBoFunktionenListItem InformationsCockpitArtikelAnzeige { get; set; } = new ubBoFunktionenListItem { FunktionenListe = new List<ubBoFunktionen>() };
        public ubBoFunktionenListItem InformationsCockpitArtikelQuersprung { get; set; } = new ubBoFunktionenListItem { FunktionenListe = new List<ubBoFunktionen>() };
        public ubBoFunktionenListItem InformationsCockpitBetriebsauftragAnzeige { get; set; } = new ubBoFunktionenListItem { FunktionenListe = new List<ubBoFunktionen>() };
        public ubBoFunktionenListItem InformationsCockpitBetriebsauftragQuersprung { get; set; } = new ubBoFunktionenListItem { FunktionenListe = new List<ubBoFunktionen>() };
        public List<LogicalQuery> BenutzerdefinierteAbfragenListe { get; set; } = new List<LogicalQuery>();
        public List<ubBoPrinterSetting> ReportPrinterSettingsList { get; set; } = new List<ubBoPrinterSetting>();
        public int MaschinenListeBisKWSummand { get; set; }
        public bool MaschlistDeaktVONDatum { get; set; }
        public bool MaschinenlisteArbeitsgaengeMitverschieben { get; set; }
        public bool UseMaschlistAsReportDatasource { get; set; }
        public bool TakeMouseCursorMaschinenliste { get; set; }
        public bool UngedruckteBASchnelldruck { get; set; }
        public bool UngedruckteWBSBASchnelldruck { get; set; }
        public bool UseOldWebbrowserVersion { get; set; }
        /// <summary>
        /// Defaults to true, while the Saturday and Sunday switches default to false. With nothing
        /// stored, only this one of the three is on.
        /// </summary>
        public bool ExcelmatrixInklMontagBisFreitag { get; set; } = true;
        public bool ExcelmatrixInklSamstag { get; set; }
        public bool ExcelmatrixInklSonntag { get; set; }
        public bool ContextmenuFreigebenAlleArbeitsgaenge { get; set; }
        public bool ContextmenuFreigebenAlleArbeitsgaengeSelbeMaschine { get; set; }
        public bool ContextmenuFreigebenAlleArbeitsgaengeSelbeMaschineBisZuMaschinenwechsel { get; set; }

        #endregion

        #region Terminierung

        public bool UeberlappungsfaktorBeruecksichtigen { get; set; }
        public bool UeberlappungsfaktorBeiPassivenAufNaechstenAktivenBeziehen { get; set; }
        public bool WarteLiegezeitInnerhalbSelbenMaschineBeruecksichtigen { get; set; }
        public bool RealerAHTerminAlsEnde { get; set; }
        public bool ImmerSpaetesterRealerAHTermin { get; set; }
        public bool DurchschnittswerteBeiIstArbeitsgaenge { get; set; }
        public bool ArbeitsgangPrioritaetInAlleArbeitsgaenge { get; set; }
        public List<ubVorArbgangBedingung> ListVorArbgangBedingung { get; set; } = new List<ubVorArbgangBedingung>();
        public List<ubVorArbgangBedingung> ListNachArbgangBedingung { get; set; } = new List<ubVorArbgangBedingung>();
        public ubEnumSchiebeArt TerminierOptionen { get; set; }
        public ubBoSchiebeVarianteStruktur TerminierOptionenStruktur { get; set; } = new ubBoSchiebeVarianteStruktur();
        public bool TerminierOptionenNurDiesenAG { get; set; }
        public bool TerminierOptionenAlleAnderenAG { get; set; }
        public bool TerminierOptionenNurDieNachfolgendenAG { get; set; }
        public bool TerminierOptionenNurDieVorherigenAG { get; set; }
        public bool TerminierOptionenLinksNachfuellen { get; set; }
        public bool TerminierOptionenPassiveAGMitschieben { get; set; }
        public bool TerminierOptionenInVergangenheitZulassen { get; set; }
        public bool TerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen { get; set; }
        public bool TerminierOptionenChronologieDerKundentermineBeruecksichtigen { get; set; }

        /// <summary>
        /// Mindestabstand in Minuten zwischen zwei Arbeitsgängen derselben Maschine.
        /// </summary>
        public int TerminierOptionenMindestabstand { get; set; }
        public ubEnumSchiebeArt KonsistenzautomatikOptionen { get; set; }
        public ubBoSchiebeVarianteStruktur KonsistenzautomatikOptionenStruktur { get; set; } = new ubBoSchiebeVarianteStruktur();
        public bool KonsistenzautomatikEigeneArbeitsgaengeVorziehen { get; set; }
        public List<ubBoMultiterminierungsJobVariante> MutliTerminierungsVariantenListe { get; set; } = new List<ubBoMultiterminierungsJobVariante>();
        public bool ArbeitsgangSchiebeArtAutomatikVorbelegungAktiv { get; set; }
        /// <summary>
        /// As with the scroll offset, null means nothing is stored for that direction, which
        /// differs from 0.0.
        /// </summary>
        public double? ArbeitsgangSchiebeArtAutomatikVorbelegungTageVorgaenger { get; set; }
        public double? ArbeitsgangSchiebeArtAutomatikVorbelegungTageNachfolger { get; set; }
        public string FixiertPasswort { get; set; } = string.Empty;

        /// <summary>
        /// Tage ab heute, in denen fixierte Arbeitsgänge nur mit FixiertPasswort geändert werden.
        /// </summary>
        public int FixiertPasswortZeithorizont { get; set; }

        #endregion

        #region IST-Anpassung

        public ubEnumSchiebeArt IstanpassungTerminierOptionen { get; set; }
        public ubBoSchiebeVarianteStruktur IstanpassungTerminierOptionenStruktur { get; set; } = new ubBoSchiebeVarianteStruktur();
        public bool IstanpassungOptionenNurDiesenAG { get; set; }
        public bool IstanpassungOptionenAlleAnderenAG { get; set; }
        public bool IstanpassungOptionenNurDieNachfolgendenAG { get; set; }
        public bool IstanpassungOptionenNurDieVorherigenAG { get; set; }
        public bool IstanpassungOptionenLinksNachfuellen { get; set; }
        public bool IstanpassungOptionenPassiveAGMitschieben { get; set; }
        public bool IstanpassungAlleAGOhneISTZustandVerschieben { get; set; }
        public bool IstanpassungParallelFremdFolgeAfosVerschieben { get; set; }
        public bool IstanpassungPreventEigeneAGMitschieben { get; set; }
        public bool IstanpassungFixierungNichtAufheben { get; set; }
        public bool IstanpassungHinterDieFreigegebenenAnhaengen { get; set; }
        public bool IstanpassungNurFuerFreigegebene { get; set; }
        public bool IstanpassungKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen { get; set; }
        public bool IstanpassungInVergangenheitZulassen { get; set; }
        public bool IstanpassungFreigegebeneNachVorneZiehen { get; set; }
        public bool IstanpassungBisTageAktiv { get; set; }
        public int IstanpassungBisTage { get; set; }
        public bool IstanpassungBisDatumAktiv { get; set; }
        /// <summary>
        /// Stays default(DateTime), that is DateTime.MinValue, until a date is set.
        /// IstanpassungBisTage likewise starts at 0.
        /// </summary>
        public DateTime IstanpassungBisDatum { get; set; }

        /// <summary>
        /// Mindestabstand in Minuten hinter dem IST-Arbeitsgang.
        /// </summary>
        public int IstanpassungAbstand { get; set; }

        #endregion

        #region Konflikte, Sachkonto und Lieferkonflikte

        public List<string> KonflKostgruAuslassen { get; set; } = new List<string>();
        public List<string> KonflKoststAuslassen { get; set; } = new List<string>();
        public bool KonfliktmodulAktuelleWocheSelektion { get; set; }
        public int KonfliktmodulVonKWSummand { get; set; }
        public int KonfliktmodulBisKWSummand { get; set; } = 4;
        public bool KonfliktmodulFehlteileSanktionierteAnzeige { get; set; }
        public bool KonfliktmanagerShowNavigator { get; set; }
        public string KonfliktentwicklungVorlagendateiPfad { get; set; } = string.Empty;
        public bool IgnoreBaWunschtermLiefertermKonflikt { get; set; }
        public bool IgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen { get; set; }
        public bool LiefermkonfliktAuftragsmengeVerwenden { get; set; }
        public bool LieferkonfliktAuftragsmengeVerwendenAlleKommissionen { get; set; }
        public bool LeereWunschterminAusgabeAlsMaxValue { get; set; }
        public bool WunschterminAusStrukturParentVerwenden { get; set; }
        public bool PermanentesSachkontoAktiv { get; set; }
        public bool PermanentesSachkontoParallelErstellen { get; set; }
        public ubBoSachkontoSettings PermSachkontoSettings { get; set; } = new ubBoSachkontoSettings();
        public bool SachkontoNurBARelevanteStuliAnzeigen { get; set; }
        public bool SachkontoBestellungenInVergangenheitMitMengeNullBetrachten { get; set; }

        #endregion

        #region Module (APS, Poolplaner, Workflow, Freigabecenter, Versand)

        public ubBoApsSettings ApsSettings { get; set; } = new ubBoApsSettings();
        public bool PermanenterApsLaufAktiv { get; set; }
        public bool PermanenterApsLaufSpeicherautomatikAktiv { get; set; }
        public bool PermanenterApsLaufMaschinenlisteAktiv { get; set; }
        public bool PermanenterApsLaufKonfliktmanagerAktiv { get; set; }
        public ubBoPermanenterApsLaufKonfliktmanagerSettings PermanenterApsLaufKonfliktmanagerSettings { get; set; } = new ubBoPermanenterApsLaufKonfliktmanagerSettings();
        public ubBoPoolplanerSettings PoolplanerSettings { get; set; } = new ubBoPoolplanerSettings();
        public ubBoWorkflowSettings WorkflowSettings { get; set; } = new ubBoWorkflowSettings();
        public bool WorkflowBelegeDirektImAusgang { get; set; }
        public int WorkflowVorbelegungZusatztage { get; set; }
        public ubBoFreigabecenterSettings FreigabecenterSettings { get; set; } = new ubBoFreigabecenterSettings();
        public bool VersandplanungscenterArbeitsvorrat { get; set; }
        public bool VersandplanungscenterNurBereitgestellteAuftraege { get; set; }
        public bool VersandplanungscenterPrioNurFuerFreigegebene { get; set; }

        #endregion

        #region Weitere Optionen des Einstellungsdialogs

        /// <summary>
        /// Bound to the settings dialog by name (ControlBOProperty); false, 0 or empty until set.
        /// </summary>
        public bool Projektplanungsmodus { get; set; }
        public bool InfoNachUpdateUnterdruecken { get; set; }
        public bool AutomatischeUpdatesDeaktivieren { get; set; }
        public bool MaximizeMajestyBeiQuersprung { get; set; }
        public bool AHKoststCheckMode { get; set; }
        public bool TableSettingsSave { get; set; }
        public bool GanttTerminartenmarkierungAnzeigen { get; set; }
        public bool GanttInfoIconsTerminartenmarkierungAnzeigen { get; set; }
        public bool DurchlaufTerminartenmarkierungAnzeigen { get; set; }
        public bool DurchlaufInfoIconsTerminartenmarkierungAnzeigen { get; set; }
        public bool RessourcenTerminartenmarkierungAnzeigen { get; set; }
        public bool RessourcenInfoIconsTerminartenmarkierungAnzeigen { get; set; }
        public bool LieferterminMarkierungEinblendenVerschiebung { get; set; }
        public bool LieferterminRahmenAuslassen { get; set; }
        public bool WunschterminMarkierungEinblendenVerschiebung { get; set; }
        public bool KDWunschterminMarkierungEinblendenVerschiebung { get; set; }
        public bool KDWunschterminRahmenAuslassen { get; set; }
        public bool BestellterminMarkierungEinblendenVerschiebung { get; set; }
        public bool BestellterminRahmenAuslassen { get; set; }
        public bool KapazitaetsLueckenMarkieren { get; set; }
        public bool DurchlaufansichtAndereArbeitsgaengeFarblichAbschwaechen { get; set; }
        public bool ShowLinksInDurchlauf { get; set; }
        public bool ShowMaschlistUserDefinedToolbar { get; set; }
        public bool HideProduzierenInformation { get; set; }
        public bool WarnHinweiseAusblenden { get; set; }
        public bool TerminierungIstArbeitsgaengePlanbar { get; set; }
        public bool ISTAGNichtInVergangenheitLiegenLassen { get; set; }
        public bool AHBestelllistDeaktVONDatum { get; set; }
        /// <summary>
        /// Kept apart from AnzeigeDauerNotifications, though it has the same default of 5.
        /// </summary>
        public int AnzeigeDauerWarnNotifications { get; set; } = 5;
        public int AHBestelllisteBisKWSummand { get; set; }
        /// <summary>
        /// Like MDEServer, the user name and password live only in SettingsMde. Memberwise cloning
        /// copies nothing for these. A clone kept to compare or undo edits still sees later changes
        /// made through the original. Anything that sets public properties, such as XmlSerializer
        /// when it reads a stored profile, writes the stored values straight into SettingsMde.
        /// </summary>
        public string MDEBenutzer { get => SettingsMde.MdeBenutzer ?? string.Empty; set => SettingsMde.MdeBenutzer = value; }
        /// <summary>
        /// An unset password in SettingsMde and an empty one read the same here.
        /// </summary>
        public string MDEPasswort { get => SettingsMde.MdePasswort ?? string.Empty; set => SettingsMde.MdePasswort = value; }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Flache Kopie wie bei internalSetting: Listen und geschachtelte Objekte bleiben geteilt.
        /// </summary>
        public object Clone() => MemberwiseClone();

        #endregion
    }
}
