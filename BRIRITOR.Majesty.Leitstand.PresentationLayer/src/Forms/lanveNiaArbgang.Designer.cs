using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaArbgang : lanveNiaMetroForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaArbgang));
            imageList = new ImageList(components);
            toolTip = new System.Windows.Forms.ToolTip(components);
            tabControl1 = new lanveNiaMetroBaseTabControl();
            tabPageBasis = new lanveNiaMetroBaseTabPage();
            lanveNiaLabel19 = new lanveNiaLabel(components);
            txtKoststBez = new lanveNiaTextbox(components);
            lanveNiaLabel17 = new lanveNiaLabel(components);
            txtKostst = new lanveNiaF12Textbox(components);
            lanveNiaLabel15 = new lanveNiaLabel(components);
            txtArbgangNr = new lanveNiaF12Textbox(components);
            lanveNiaLabel14 = new lanveNiaLabel(components);
            txtBetaufnr = new lanveNiaF12Textbox(components);
            lanveNiaLabel13 = new lanveNiaLabel(components);
            lanveNiaTextbox2 = new lanveNiaTextbox(components);
            lanveNiaLabel12 = new lanveNiaLabel(components);
            txtArtnr = new lanveNiaF12Textbox(components);
            txtMeinheitRestMenge = new lanveNiaTextbox(components);
            txtMeinheitMenge = new lanveNiaTextbox(components);
            showPictures = new PictureBox();
            lblBemmem = new lanveNiaLabel(components);
            txtBemmem = new lanveNiaTextbox(components);
            txtArbgang = new lanveNiaF12Textbox(components);
            grpSchiebeoptionen = new lanveNiaMetroBaseTabControl();
            tabPageSchiebeOptionen1 = new lanveNiaMetroBaseTabPage();
            grpFolgeArbgangOptionenMaschinen = new GroupBox();
            lblgrpFolgeArbgangOptionenMaschinen = new Label();
            optFolgeAGZustandNachDemVerschieben = new lanveNiaOptionButton(components);
            optFolgeAGZustandVorDemVerschieben = new lanveNiaOptionButton(components);
            chkMaschwechselAndereAg = new lanveNiaCheckbox(components);
            lanveNiaLabel22 = new lanveNiaLabel(components);
            FolgeAGNachRechtsAnzahl = new NumericUpDown();
            dtFolgeAGNachRechtsDatum = new lanveNiaDateTimeBox(components);
            chkFolgeAGNachRechts = new lanveNiaCheckbox(components);
            groupBox5 = new GroupBox();
            chkPassiveArbeitsgaengeMitschieben = new lanveNiaCheckbox(components);
            rbBeiLinksNachf = new lanveNiaOptionButton(components);
            rbNurVorherige = new lanveNiaOptionButton(components);
            rbNurNachfolgende = new lanveNiaOptionButton(components);
            rbAlleAnderenArbeitsgaenge = new lanveNiaOptionButton(components);
            rbNurDiesenArbeitsgang = new lanveNiaOptionButton(components);
            groupBoxAnschluss = new GroupBox();
            lblgrpAnschlussOptionenMaschinen = new Label();
            grpAnfangEnde = new GroupBox();
            optAnDasEnde = new lanveNiaOptionButton(components);
            optAnDenAnfang = new lanveNiaOptionButton(components);
            grpBeruehrtNaechst = new GroupBox();
            optAnDenNaechsten = new lanveNiaOptionButton(components);
            optAnDenBeruehrten = new lanveNiaOptionButton(components);
            chkAnschluss = new lanveNiaCheckbox(components);
            chkEigenenNachfolger = new lanveNiaCheckbox(components);
            chkEigenenVorgaenger = new lanveNiaCheckbox(components);
            numericUpDown1 = new lanveNiaNumericUpDown(components);
            lanveNiaLabel16 = new lanveNiaLabel(components);
            groupBoxArbgangOptionen = new GroupBox();
            chkApsFixiert = new lanveNiaCheckbox(components);
            chkFreigabe = new lanveNiaCheckbox(components);
            chkFixieren = new lanveNiaCheckbox(components);
            checkBoxStoppen = new CheckBox();
            checkBoxFreigebenAlle = new CheckBox();
            tabPageSchiebeOptionen2 = new lanveNiaMetroBaseTabPage();
            chkStrukturLueckenFuellen = new lanveNiaCheckbox(components);
            grpSchiebenZusammenhaengendeBetriebsauftraege = new GroupBox();
            SchiebeVarianteStrukturUeberGeordnetenBA = new lanveNiaOptionButton(components);
            SchiebeVarianteStrukturUnterGeordnetenBA = new lanveNiaOptionButton(components);
            SchiebeVarianteStrukturAlleAnderenBA = new lanveNiaOptionButton(components);
            SchiebeVarianteStrukturNurDiesenBA = new lanveNiaOptionButton(components);
            lanveNiaDateTimeTextBox1 = new lanveNiaDateTimeTextBox();
            txtArbposnr = new lanveNiaTextbox(components);
            lblStatus = new lanveNiaLabel(components);
            txtStatus = new lanveNiaTextbox(components);
            lblRestmenge = new lanveNiaLabel(components);
            txtRestmenge = new lanveNiaTextbox(components);
            lblMenge = new lanveNiaLabel(components);
            txtMenge = new lanveNiaTextbox(components);
            label4 = new Label();
            tabPageFertigungsdaten = new lanveNiaMetroBaseTabPage();
            lblMaschwechsel = new lanveNiaLabel(components);
            cmdMaschwechsel = new lanveNiaCombobox(components);
            tsWartezeit = new lanveNiaTimespanBox();
            tsLiegezeit = new lanveNiaTimespanBox();
            lblEinheit = new lanveNiaLabel(components);
            txtFuerStueckzeit = new lanveNiaTextbox(components);
            lanveNiaLabel26 = new lanveNiaLabel(components);
            txtStueckzeit = new lanveNiaTextbox(components);
            lanveNiaLabel25 = new lanveNiaLabel(components);
            txtRuestzeitsoll = new lanveNiaTextbox(components);
            lblKoststKapfaktProz = new lanveNiaLabel(components);
            lanveNiaTextbox3 = new lanveNiaTextbox(components);
            lanveNiaLabel18 = new lanveNiaLabel(components);
            lblKapfaktProzent = new lanveNiaLabel(components);
            txtKapfaktor = new lanveNiaTextbox(components);
            lblUeberlappfakt = new lanveNiaLabel(components);
            txtUeberlappfaktor = new lanveNiaTextbox(components);
            lblMinproh = new lanveNiaLabel(components);
            txtAnglfaktor = new lanveNiaTextbox(components);
            lblKalender = new lanveNiaLabel(components);
            txtKalender = new lanveNiaF12Textbox(components);
            lanveNiaLabel11 = new lanveNiaLabel(components);
            lanveNiaTextbox1 = new lanveNiaTextbox(components);
            lanveNiaLabel10 = new lanveNiaLabel(components);
            lanveNiaLabel9 = new lanveNiaLabel(components);
            txtZusStangen = new lanveNiaTextbox(components);
            lanveNiaLabel8 = new lanveNiaLabel(components);
            lanveNiaLabel7 = new lanveNiaLabel(components);
            txtBedienfaktor = new lanveNiaTextbox(components);
            lanveNiaLabel6 = new lanveNiaLabel(components);
            lblStueckzeitSoll = new lanveNiaLabel(components);
            lanveNiaLabel4 = new lanveNiaLabel(components);
            txtAnzress = new lanveNiaTextbox(components);
            lanveNiaLabel3 = new lanveNiaLabel(components);
            txtStdproTag = new lanveNiaTextbox(components);
            lanveNiaLabel2 = new lanveNiaLabel(components);
            lanveNiaLabel1 = new lanveNiaLabel(components);
            lblAnglFaktor = new lanveNiaLabel(components);
            lblRuestzeit = new lanveNiaLabel(components);
            tabPageKundenauftrag = new lanveNiaMetroBaseTabPage();
            lanveNiaBrowseGridKDAuftrag = new lanveNiaBrowseGrid();
            tabPageBestellungen = new lanveNiaMetroBaseTabPage();
            lanveNiaBrowseGridBestellungen = new lanveNiaBrowseGrid();
            tabPageFunktOpt = new lanveNiaMetroBaseTabPage();
            lanveNiaFunctionList = new lanveNiaFunctionList();
            toolStrip1 = new ToolStrip();
            tsOK = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            tsVorbelegung = new ToolStripDropDownButton();
            vorbelegungLadenToolStripMenuItem = new ToolStripMenuItem();
            vorbelegungLöschenToolStripMenuItem = new ToolStripMenuItem();
            vorbelegungSpeichernToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator5 = new ToolStripSeparator();
            automatikVorbelegungToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            tsPlausibilitätscheck = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            tsPermanenterApsLauf = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            tsAGStartSzenarioKonfliktIgnorieren = new ToolStripButton();
            tsNavigator = new ToolStripButton();
            tabControl1.SuspendLayout();
            tabPageBasis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(showPictures)).BeginInit();
            grpSchiebeoptionen.SuspendLayout();
            tabPageSchiebeOptionen1.SuspendLayout();
            grpFolgeArbgangOptionenMaschinen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(FolgeAGNachRechtsAnzahl)).BeginInit();
            groupBox5.SuspendLayout();
            groupBoxAnschluss.SuspendLayout();
            grpAnfangEnde.SuspendLayout();
            grpBeruehrtNaechst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).BeginInit();
            groupBoxArbgangOptionen.SuspendLayout();
            tabPageSchiebeOptionen2.SuspendLayout();
            grpSchiebenZusammenhaengendeBetriebsauftraege.SuspendLayout();
            tabPageFertigungsdaten.SuspendLayout();
            tabPageKundenauftrag.SuspendLayout();
            tabPageBestellungen.SuspendLayout();
            tabPageFunktOpt.SuspendLayout();
            toolStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // imageList
            // 
            imageList.ColorDepth = ColorDepth.Depth8Bit;
            resources.ApplyResources(imageList, "imageList");
            imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tabControl1
            // 
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Controls.Add(tabPageBasis);
            tabControl1.Controls.Add(tabPageFertigungsdaten);
            tabControl1.Controls.Add(tabPageKundenauftrag);
            tabControl1.Controls.Add(tabPageBestellungen);
            tabControl1.Controls.Add(tabPageFunktOpt);
            tabControl1.Multiline = true;
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.UseSelectable = true;
            // 
            // tabPageBasis
            // 
            tabPageBasis.Controls.Add(lanveNiaLabel19);
            tabPageBasis.Controls.Add(lanveNiaLabel17);
            tabPageBasis.Controls.Add(lanveNiaLabel15);
            tabPageBasis.Controls.Add(lanveNiaLabel14);
            tabPageBasis.Controls.Add(lanveNiaLabel13);
            tabPageBasis.Controls.Add(lanveNiaLabel12);
            tabPageBasis.Controls.Add(txtMeinheitRestMenge);
            tabPageBasis.Controls.Add(txtMeinheitMenge);
            tabPageBasis.Controls.Add(showPictures);
            tabPageBasis.Controls.Add(lblBemmem);
            tabPageBasis.Controls.Add(txtBemmem);
            tabPageBasis.Controls.Add(txtKoststBez);
            tabPageBasis.Controls.Add(txtArbgangNr);
            tabPageBasis.Controls.Add(txtArbgang);
            tabPageBasis.Controls.Add(grpSchiebeoptionen);
            tabPageBasis.Controls.Add(lanveNiaDateTimeTextBox1);
            tabPageBasis.Controls.Add(lanveNiaTextbox2);
            tabPageBasis.Controls.Add(txtBetaufnr);
            tabPageBasis.Controls.Add(txtKostst);
            tabPageBasis.Controls.Add(txtArbposnr);
            tabPageBasis.Controls.Add(txtArtnr);
            tabPageBasis.Controls.Add(lblStatus);
            tabPageBasis.Controls.Add(txtStatus);
            tabPageBasis.Controls.Add(lblRestmenge);
            tabPageBasis.Controls.Add(lblMenge);
            tabPageBasis.Controls.Add(txtRestmenge);
            tabPageBasis.Controls.Add(txtMenge);
            tabPageBasis.Controls.Add(label4);
            tabPageBasis.HorizontalScrollbarBarColor = true;
            tabPageBasis.HorizontalScrollbarHighlightOnWheel = false;
            tabPageBasis.HorizontalScrollbarSize = 10;
            resources.ApplyResources(tabPageBasis, "tabPageBasis");
            tabPageBasis.Name = "tabPageBasis";
            tabPageBasis.UseVisualStyleBackColor = true;
            tabPageBasis.VerticalScrollbarBarColor = true;
            tabPageBasis.VerticalScrollbarHighlightOnWheel = false;
            tabPageBasis.VerticalScrollbarSize = 10;
            // 
            // lanveNiaLabel19
            // 
            lanveNiaLabel19.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel19, "lanveNiaLabel19");
            lanveNiaLabel19.LabeledControl = txtKoststBez;
            lanveNiaLabel19.Name = "lanveNiaLabel19";
            // 
            // txtKoststBez
            // 
            txtKoststBez.ControlBOProperty = "KoststItem.Bezeichnung1";
            resources.ApplyResources(txtKoststBez, "txtKoststBez");
            txtKoststBez.Name = "txtKoststBez";
            txtKoststBez.ReadOnly = true;
            txtKoststBez.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel17
            // 
            lanveNiaLabel17.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel17, "lanveNiaLabel17");
            lanveNiaLabel17.LabeledControl = txtKostst;
            lanveNiaLabel17.Name = "lanveNiaLabel17";
            // 
            // txtKostst
            // 
            txtKostst.BackColor = System.Drawing.Color.White;
            txtKostst.CallByParameter = false;
            txtKostst.CanBeNull = false;
            txtKostst.ControlBO = "ubBoKostst";
            txtKostst.ControlBOProperty = "KoststItem.KoststID";
            txtKostst.ExternalAutoCompleteStringCollection = null;
            resources.ApplyResources(txtKostst, "txtKostst");
            txtKostst.HideAutoComplete = false;
            txtKostst.Name = "txtKostst";
            txtKostst.Parameter = null;
            txtKostst.QuersprungAktiv = true;
            txtKostst.RefObject = resources.GetObject("txtKostst.RefObject");
            txtKostst.TextFieldNumericOnly = false;
            txtKostst.TextFieldOnlyUpperCase = true;
            txtKostst.TextFieldReadonly = false;
            txtKostst.ubName = "Kostenstelle";
            txtKostst.ubSelectAllOnEnter = false;
            txtKostst.VorbelegungAktiv = false;
            txtKostst.Wert = "";
            txtKostst.ZielMaske = "KOSTST";
            txtKostst.Validated += TxtKoststValidated;
            // 
            // lanveNiaLabel15
            // 
            resources.ApplyResources(lanveNiaLabel15, "lanveNiaLabel15");
            lanveNiaLabel15.LabeledControl = txtArbgangNr;
            lanveNiaLabel15.Name = "lanveNiaLabel15";
            // 
            // txtArbgangNr
            // 
            txtArbgangNr.BackColor = System.Drawing.Color.White;
            txtArbgangNr.CallByParameter = false;
            txtArbgangNr.CanBeNull = false;
            txtArbgangNr.ControlBO = "ubBoArbeitsgang";
            txtArbgangNr.ControlBOProperty = "ArbgangNr";
            txtArbgangNr.ExternalAutoCompleteStringCollection = null;
            resources.ApplyResources(txtArbgangNr, "txtArbgangNr");
            txtArbgangNr.HideAutoComplete = true;
            txtArbgangNr.Name = "txtArbgangNr";
            txtArbgangNr.Parameter = null;
            txtArbgangNr.QuersprungAktiv = false;
            txtArbgangNr.RefObject = resources.GetObject("txtArbgangNr.RefObject");
            txtArbgangNr.TextFieldNumericOnly = false;
            txtArbgangNr.TextFieldOnlyUpperCase = false;
            txtArbgangNr.TextFieldReadonly = true;
            txtArbgangNr.ubName = "ArbeitsgangNr";
            txtArbgangNr.ubSelectAllOnEnter = false;
            txtArbgangNr.VorbelegungAktiv = false;
            txtArbgangNr.Wert = "";
            txtArbgangNr.ZielMaske = "ARBGANGNR";
            // 
            // lanveNiaLabel14
            // 
            resources.ApplyResources(lanveNiaLabel14, "lanveNiaLabel14");
            lanveNiaLabel14.LabeledControl = txtBetaufnr;
            lanveNiaLabel14.Name = "lanveNiaLabel14";
            // 
            // txtBetaufnr
            // 
            txtBetaufnr.BackColor = System.Drawing.Color.White;
            txtBetaufnr.CallByParameter = false;
            txtBetaufnr.CanBeNull = false;
            txtBetaufnr.ControlBO = "";
            txtBetaufnr.ControlBOProperty = "BetaufItem.Betaufnr";
            txtBetaufnr.ExternalAutoCompleteStringCollection = null;
            resources.ApplyResources(txtBetaufnr, "txtBetaufnr");
            txtBetaufnr.HideAutoComplete = true;
            txtBetaufnr.Name = "txtBetaufnr";
            txtBetaufnr.Parameter = null;
            txtBetaufnr.QuersprungAktiv = true;
            txtBetaufnr.RefObject = resources.GetObject("txtBetaufnr.RefObject");
            txtBetaufnr.TextFieldNumericOnly = false;
            txtBetaufnr.TextFieldOnlyUpperCase = false;
            txtBetaufnr.TextFieldReadonly = true;
            txtBetaufnr.ubName = "Betriebsauftrag";
            txtBetaufnr.ubSelectAllOnEnter = false;
            txtBetaufnr.VorbelegungAktiv = false;
            txtBetaufnr.Wert = "";
            txtBetaufnr.ZielMaske = "BETAUF";
            // 
            // lanveNiaLabel13
            // 
            resources.ApplyResources(lanveNiaLabel13, "lanveNiaLabel13");
            lanveNiaLabel13.LabeledControl = lanveNiaTextbox2;
            lanveNiaLabel13.Name = "lanveNiaLabel13";
            // 
            // lanveNiaTextbox2
            // 
            lanveNiaTextbox2.ControlBOProperty = "BetaufItem.ArtikelItem.Matchcode";
            resources.ApplyResources(lanveNiaTextbox2, "lanveNiaTextbox2");
            lanveNiaTextbox2.Name = "lanveNiaTextbox2";
            lanveNiaTextbox2.ReadOnly = true;
            lanveNiaTextbox2.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel12
            // 
            lanveNiaLabel12.LabeledControl = txtArtnr;
            resources.ApplyResources(lanveNiaLabel12, "lanveNiaLabel12");
            lanveNiaLabel12.Name = "lanveNiaLabel12";
            // 
            // txtArtnr
            // 
            txtArtnr.BackColor = System.Drawing.Color.White;
            txtArtnr.CallByParameter = true;
            txtArtnr.CanBeNull = false;
            txtArtnr.ControlBO = "";
            txtArtnr.ControlBOProperty = "BetaufItem.ArtikelItem.Artnr";
            txtArtnr.ExternalAutoCompleteStringCollection = null;
            resources.ApplyResources(txtArtnr, "txtArtnr");
            txtArtnr.HideAutoComplete = true;
            txtArtnr.Name = "txtArtnr";
            txtArtnr.Parameter = null;
            txtArtnr.QuersprungAktiv = true;
            txtArtnr.RefObject = resources.GetObject("txtArtnr.RefObject");
            txtArtnr.TextFieldNumericOnly = false;
            txtArtnr.TextFieldOnlyUpperCase = false;
            txtArtnr.TextFieldReadonly = true;
            txtArtnr.ubName = "Artikel";
            txtArtnr.ubSelectAllOnEnter = false;
            txtArtnr.VorbelegungAktiv = false;
            txtArtnr.Wert = "";
            txtArtnr.ZielMaske = "ARTST";
            // 
            // txtMeinheitRestMenge
            // 
            txtMeinheitRestMenge.ControlBOProperty = "BetaufItem.ArtikelItem.Mengeneinheit";
            resources.ApplyResources(txtMeinheitRestMenge, "txtMeinheitRestMenge");
            txtMeinheitRestMenge.Name = "txtMeinheitRestMenge";
            txtMeinheitRestMenge.ReadOnly = true;
            txtMeinheitRestMenge.VorbelegungAktiv = false;
            // 
            // txtMeinheitMenge
            // 
            txtMeinheitMenge.ControlBOProperty = "BetaufItem.ArtikelItem.Mengeneinheit";
            resources.ApplyResources(txtMeinheitMenge, "txtMeinheitMenge");
            txtMeinheitMenge.Name = "txtMeinheitMenge";
            txtMeinheitMenge.ReadOnly = true;
            txtMeinheitMenge.VorbelegungAktiv = false;
            // 
            // showPictures
            // 
            resources.ApplyResources(showPictures, "showPictures");
            showPictures.Name = "showPictures";
            showPictures.TabStop = false;
            showPictures.Click += CmdBilderClick;
            // 
            // lblBemmem
            // 
            lblBemmem.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblBemmem, "lblBemmem");
            lblBemmem.LabeledControl = txtBemmem;
            lblBemmem.Name = "lblBemmem";
            // 
            // txtBemmem
            // 
            resources.ApplyResources(txtBemmem, "txtBemmem");
            txtBemmem.ControlBOProperty = "Bemmem";
            txtBemmem.Name = "txtBemmem";
            txtBemmem.VorbelegungAktiv = false;
            // 
            // txtArbgang
            // 
            txtArbgang.BackColor = System.Drawing.Color.White;
            txtArbgang.CallByParameter = false;
            txtArbgang.CanBeNull = false;
            txtArbgang.ControlBO = "ubBoArbeitsgang";
            txtArbgang.ControlBOProperty = "ArbBezeich1";
            txtArbgang.ExternalAutoCompleteStringCollection = null;
            resources.ApplyResources(txtArbgang, "txtArbgang");
            txtArbgang.HideAutoComplete = true;
            txtArbgang.Name = "txtArbgang";
            txtArbgang.Parameter = null;
            txtArbgang.QuersprungAktiv = false;
            txtArbgang.RefObject = resources.GetObject("txtArbgang.RefObject");
            txtArbgang.TextFieldNumericOnly = false;
            txtArbgang.TextFieldOnlyUpperCase = false;
            txtArbgang.TextFieldReadonly = true;
            txtArbgang.ubName = "Arbeitsgang";
            txtArbgang.ubSelectAllOnEnter = false;
            txtArbgang.VorbelegungAktiv = false;
            txtArbgang.Wert = "";
            txtArbgang.ZielMaske = "ARBGANG";
            // 
            // grpSchiebeoptionen
            // 
            resources.ApplyResources(grpSchiebeoptionen, "grpSchiebeoptionen");
            grpSchiebeoptionen.Controls.Add(tabPageSchiebeOptionen1);
            grpSchiebeoptionen.Controls.Add(tabPageSchiebeOptionen2);
            grpSchiebeoptionen.Name = "grpSchiebeoptionen";
            grpSchiebeoptionen.SelectedIndex = 0;
            grpSchiebeoptionen.UseSelectable = true;
            // 
            // tabPageSchiebeOptionen1
            // 
            tabPageSchiebeOptionen1.Controls.Add(grpFolgeArbgangOptionenMaschinen);
            tabPageSchiebeOptionen1.Controls.Add(groupBox5);
            tabPageSchiebeOptionen1.Controls.Add(groupBoxAnschluss);
            tabPageSchiebeOptionen1.Controls.Add(groupBoxArbgangOptionen);
            tabPageSchiebeOptionen1.HorizontalScrollbarBarColor = true;
            tabPageSchiebeOptionen1.HorizontalScrollbarHighlightOnWheel = false;
            tabPageSchiebeOptionen1.HorizontalScrollbarSize = 10;
            resources.ApplyResources(tabPageSchiebeOptionen1, "tabPageSchiebeOptionen1");
            tabPageSchiebeOptionen1.Name = "tabPageSchiebeOptionen1";
            tabPageSchiebeOptionen1.Style = MetroFramework.MetroColorStyle.Black;
            tabPageSchiebeOptionen1.UseVisualStyleBackColor = true;
            tabPageSchiebeOptionen1.VerticalScrollbarBarColor = true;
            tabPageSchiebeOptionen1.VerticalScrollbarHighlightOnWheel = false;
            tabPageSchiebeOptionen1.VerticalScrollbarSize = 10;
            // 
            // grpFolgeArbgangOptionenMaschinen
            // 
            resources.ApplyResources(grpFolgeArbgangOptionenMaschinen, "grpFolgeArbgangOptionenMaschinen");
            grpFolgeArbgangOptionenMaschinen.BackColor = System.Drawing.Color.White;
            grpFolgeArbgangOptionenMaschinen.Controls.Add(lblgrpFolgeArbgangOptionenMaschinen);
            grpFolgeArbgangOptionenMaschinen.Controls.Add(optFolgeAGZustandNachDemVerschieben);
            grpFolgeArbgangOptionenMaschinen.Controls.Add(optFolgeAGZustandVorDemVerschieben);
            grpFolgeArbgangOptionenMaschinen.Controls.Add(chkMaschwechselAndereAg);
            grpFolgeArbgangOptionenMaschinen.Controls.Add(lanveNiaLabel22);
            grpFolgeArbgangOptionenMaschinen.Controls.Add(FolgeAGNachRechtsAnzahl);
            grpFolgeArbgangOptionenMaschinen.Controls.Add(dtFolgeAGNachRechtsDatum);
            grpFolgeArbgangOptionenMaschinen.Controls.Add(chkFolgeAGNachRechts);
            grpFolgeArbgangOptionenMaschinen.Name = "grpFolgeArbgangOptionenMaschinen";
            grpFolgeArbgangOptionenMaschinen.TabStop = false;
            // 
            // lblgrpFolgeArbgangOptionenMaschinen
            // 
            resources.ApplyResources(lblgrpFolgeArbgangOptionenMaschinen, "lblgrpFolgeArbgangOptionenMaschinen");
            lblgrpFolgeArbgangOptionenMaschinen.BackColor = System.Drawing.SystemColors.ControlLightLight;
            lblgrpFolgeArbgangOptionenMaschinen.Name = "lblgrpFolgeArbgangOptionenMaschinen";
            // 
            // optFolgeAGZustandNachDemVerschieben
            // 
            resources.ApplyResources(optFolgeAGZustandNachDemVerschieben, "optFolgeAGZustandNachDemVerschieben");
            optFolgeAGZustandNachDemVerschieben.ControlBOProperty = null;
            optFolgeAGZustandNachDemVerschieben.Name = "optFolgeAGZustandNachDemVerschieben";
            optFolgeAGZustandNachDemVerschieben.TabStop = true;
            optFolgeAGZustandNachDemVerschieben.UseVisualStyleBackColor = true;
            optFolgeAGZustandNachDemVerschieben.VorbelegungAktiv = true;
            optFolgeAGZustandNachDemVerschieben.CheckedChanged += OptFolgeAgZustandNachDemVerschiebenCheckedChanged;
            // 
            // optFolgeAGZustandVorDemVerschieben
            // 
            resources.ApplyResources(optFolgeAGZustandVorDemVerschieben, "optFolgeAGZustandVorDemVerschieben");
            optFolgeAGZustandVorDemVerschieben.ControlBOProperty = null;
            optFolgeAGZustandVorDemVerschieben.Name = "optFolgeAGZustandVorDemVerschieben";
            optFolgeAGZustandVorDemVerschieben.TabStop = true;
            optFolgeAGZustandVorDemVerschieben.UseVisualStyleBackColor = true;
            optFolgeAGZustandVorDemVerschieben.VorbelegungAktiv = true;
            optFolgeAGZustandVorDemVerschieben.CheckedChanged += OptFolgeAgZustandVorDemVerschiebenCheckedChanged;
            // 
            // chkMaschwechselAndereAg
            // 
            resources.ApplyResources(chkMaschwechselAndereAg, "chkMaschwechselAndereAg");
            chkMaschwechselAndereAg.ControlBOProperty = null;
            chkMaschwechselAndereAg.Name = "chkMaschwechselAndereAg";
            chkMaschwechselAndereAg.UseVisualStyleBackColor = true;
            chkMaschwechselAndereAg.VorbelegungAktiv = true;
            chkMaschwechselAndereAg.CheckedChanged += ChkMaschwechselAndereAgCheckedChanged;
            // 
            // lanveNiaLabel22
            // 
            resources.ApplyResources(lanveNiaLabel22, "lanveNiaLabel22");
            lanveNiaLabel22.LabeledControl = null;
            lanveNiaLabel22.Name = "lanveNiaLabel22";
            // 
            // FolgeAGNachRechtsAnzahl
            // 
            resources.ApplyResources(FolgeAGNachRechtsAnzahl, "FolgeAGNachRechtsAnzahl");
            FolgeAGNachRechtsAnzahl.Name = "FolgeAGNachRechtsAnzahl";
            FolgeAGNachRechtsAnzahl.ValueChanged += FolgeAgNachRechtsAnzahlValueChanged;
            // 
            // dtFolgeAGNachRechtsDatum
            // 
            dtFolgeAGNachRechtsDatum.ControlBOProperty = null;
            resources.ApplyResources(dtFolgeAGNachRechtsDatum, "dtFolgeAGNachRechtsDatum");
            dtFolgeAGNachRechtsDatum.Format = DateTimePickerFormat.Short;
            dtFolgeAGNachRechtsDatum.Name = "dtFolgeAGNachRechtsDatum";
            dtFolgeAGNachRechtsDatum.ValueChanged += DtFolgeAgNachRechtsDatumValueChanged;
            // 
            // chkFolgeAGNachRechts
            // 
            resources.ApplyResources(chkFolgeAGNachRechts, "chkFolgeAGNachRechts");
            chkFolgeAGNachRechts.ControlBOProperty = "";
            chkFolgeAGNachRechts.Name = "chkFolgeAGNachRechts";
            chkFolgeAGNachRechts.UseVisualStyleBackColor = true;
            chkFolgeAGNachRechts.VorbelegungAktiv = true;
            chkFolgeAGNachRechts.CheckedChanged += ChkFolgeAgNachRechtsCheckedChanged;
            // 
            // groupBox5
            // 
            resources.ApplyResources(groupBox5, "groupBox5");
            groupBox5.BackColor = System.Drawing.Color.White;
            groupBox5.Controls.Add(chkPassiveArbeitsgaengeMitschieben);
            groupBox5.Controls.Add(rbBeiLinksNachf);
            groupBox5.Controls.Add(rbNurVorherige);
            groupBox5.Controls.Add(rbNurNachfolgende);
            groupBox5.Controls.Add(rbAlleAnderenArbeitsgaenge);
            groupBox5.Controls.Add(rbNurDiesenArbeitsgang);
            groupBox5.Name = "groupBox5";
            groupBox5.TabStop = false;
            // 
            // chkPassiveArbeitsgaengeMitschieben
            // 
            resources.ApplyResources(chkPassiveArbeitsgaengeMitschieben, "chkPassiveArbeitsgaengeMitschieben");
            chkPassiveArbeitsgaengeMitschieben.ControlBOProperty = null;
            chkPassiveArbeitsgaengeMitschieben.Name = "chkPassiveArbeitsgaengeMitschieben";
            chkPassiveArbeitsgaengeMitschieben.UseVisualStyleBackColor = true;
            chkPassiveArbeitsgaengeMitschieben.VorbelegungAktiv = true;
            chkPassiveArbeitsgaengeMitschieben.CheckedChanged += ChkPassiveArbeitsgaengeMitschiebenCheckedChanged;
            // 
            // rbBeiLinksNachf
            // 
            resources.ApplyResources(rbBeiLinksNachf, "rbBeiLinksNachf");
            rbBeiLinksNachf.ControlBOProperty = null;
            rbBeiLinksNachf.Name = "rbBeiLinksNachf";
            rbBeiLinksNachf.UseVisualStyleBackColor = true;
            rbBeiLinksNachf.VorbelegungAktiv = true;
            rbBeiLinksNachf.CheckedChanged += RbBeiLinksNachfCheckedChanged;
            // 
            // rbNurVorherige
            // 
            resources.ApplyResources(rbNurVorherige, "rbNurVorherige");
            rbNurVorherige.ControlBOProperty = null;
            rbNurVorherige.Name = "rbNurVorherige";
            rbNurVorherige.UseVisualStyleBackColor = true;
            rbNurVorherige.VorbelegungAktiv = true;
            rbNurVorherige.CheckedChanged += RbNurVorherigeCheckedChanged;
            // 
            // rbNurNachfolgende
            // 
            resources.ApplyResources(rbNurNachfolgende, "rbNurNachfolgende");
            rbNurNachfolgende.ControlBOProperty = null;
            rbNurNachfolgende.Name = "rbNurNachfolgende";
            rbNurNachfolgende.UseVisualStyleBackColor = true;
            rbNurNachfolgende.VorbelegungAktiv = true;
            rbNurNachfolgende.CheckedChanged += RbNurNachfolgendeCheckedChanged;
            // 
            // rbAlleAnderenArbeitsgaenge
            // 
            resources.ApplyResources(rbAlleAnderenArbeitsgaenge, "rbAlleAnderenArbeitsgaenge");
            rbAlleAnderenArbeitsgaenge.ControlBOProperty = null;
            rbAlleAnderenArbeitsgaenge.Name = "rbAlleAnderenArbeitsgaenge";
            rbAlleAnderenArbeitsgaenge.UseVisualStyleBackColor = true;
            rbAlleAnderenArbeitsgaenge.VorbelegungAktiv = true;
            rbAlleAnderenArbeitsgaenge.CheckedChanged += RbAlleAnderenArbeitsgaengeCheckedChanged;
            // 
            // rbNurDiesenArbeitsgang
            // 
            resources.ApplyResources(rbNurDiesenArbeitsgang, "rbNurDiesenArbeitsgang");
            rbNurDiesenArbeitsgang.Checked = true;
            rbNurDiesenArbeitsgang.ControlBOProperty = null;
            rbNurDiesenArbeitsgang.Name = "rbNurDiesenArbeitsgang";
            rbNurDiesenArbeitsgang.TabStop = true;
            rbNurDiesenArbeitsgang.UseVisualStyleBackColor = true;
            rbNurDiesenArbeitsgang.VorbelegungAktiv = true;
            rbNurDiesenArbeitsgang.CheckedChanged += RbNurDiesenArbeitsgangCheckedChanged;
            // 
            // groupBoxAnschluss
            // 
            resources.ApplyResources(groupBoxAnschluss, "groupBoxAnschluss");
            groupBoxAnschluss.BackColor = System.Drawing.Color.White;
            groupBoxAnschluss.Controls.Add(lblgrpAnschlussOptionenMaschinen);
            groupBoxAnschluss.Controls.Add(grpAnfangEnde);
            groupBoxAnschluss.Controls.Add(grpBeruehrtNaechst);
            groupBoxAnschluss.Controls.Add(chkAnschluss);
            groupBoxAnschluss.Controls.Add(chkEigenenNachfolger);
            groupBoxAnschluss.Controls.Add(chkEigenenVorgaenger);
            groupBoxAnschluss.Controls.Add(numericUpDown1);
            groupBoxAnschluss.Controls.Add(lanveNiaLabel16);
            groupBoxAnschluss.Name = "groupBoxAnschluss";
            groupBoxAnschluss.TabStop = false;
            // 
            // lblgrpAnschlussOptionenMaschinen
            // 
            resources.ApplyResources(lblgrpAnschlussOptionenMaschinen, "lblgrpAnschlussOptionenMaschinen");
            lblgrpAnschlussOptionenMaschinen.BackColor = System.Drawing.SystemColors.ControlLightLight;
            lblgrpAnschlussOptionenMaschinen.Name = "lblgrpAnschlussOptionenMaschinen";
            // 
            // grpAnfangEnde
            // 
            grpAnfangEnde.Controls.Add(optAnDasEnde);
            grpAnfangEnde.Controls.Add(optAnDenAnfang);
            grpAnfangEnde.FlatStyle = FlatStyle.Popup;
            resources.ApplyResources(grpAnfangEnde, "grpAnfangEnde");
            grpAnfangEnde.Name = "grpAnfangEnde";
            grpAnfangEnde.TabStop = false;
            // 
            // optAnDasEnde
            // 
            resources.ApplyResources(optAnDasEnde, "optAnDasEnde");
            optAnDasEnde.ControlBOProperty = null;
            optAnDasEnde.Name = "optAnDasEnde";
            optAnDasEnde.TabStop = true;
            optAnDasEnde.UseVisualStyleBackColor = true;
            optAnDasEnde.VorbelegungAktiv = true;
            optAnDasEnde.CheckedChanged += OptAnDasEndeCheckedChanged;
            // 
            // optAnDenAnfang
            // 
            resources.ApplyResources(optAnDenAnfang, "optAnDenAnfang");
            optAnDenAnfang.ControlBOProperty = null;
            optAnDenAnfang.Name = "optAnDenAnfang";
            optAnDenAnfang.TabStop = true;
            optAnDenAnfang.UseVisualStyleBackColor = true;
            optAnDenAnfang.VorbelegungAktiv = true;
            optAnDenAnfang.CheckedChanged += OptAnDenAnfangCheckedChanged;
            // 
            // grpBeruehrtNaechst
            // 
            grpBeruehrtNaechst.Controls.Add(optAnDenNaechsten);
            grpBeruehrtNaechst.Controls.Add(optAnDenBeruehrten);
            resources.ApplyResources(grpBeruehrtNaechst, "grpBeruehrtNaechst");
            grpBeruehrtNaechst.Name = "grpBeruehrtNaechst";
            grpBeruehrtNaechst.TabStop = false;
            // 
            // optAnDenNaechsten
            // 
            resources.ApplyResources(optAnDenNaechsten, "optAnDenNaechsten");
            optAnDenNaechsten.ControlBOProperty = null;
            optAnDenNaechsten.Name = "optAnDenNaechsten";
            optAnDenNaechsten.TabStop = true;
            optAnDenNaechsten.UseVisualStyleBackColor = true;
            optAnDenNaechsten.VorbelegungAktiv = true;
            optAnDenNaechsten.CheckedChanged += OptAnDenNaechstenCheckedChanged;
            // 
            // optAnDenBeruehrten
            // 
            resources.ApplyResources(optAnDenBeruehrten, "optAnDenBeruehrten");
            optAnDenBeruehrten.ControlBOProperty = null;
            optAnDenBeruehrten.Name = "optAnDenBeruehrten";
            optAnDenBeruehrten.TabStop = true;
            optAnDenBeruehrten.UseVisualStyleBackColor = true;
            optAnDenBeruehrten.VorbelegungAktiv = true;
            optAnDenBeruehrten.CheckedChanged += OptAnDenBeruehrtenCheckedChanged;
            // 
            // chkAnschluss
            // 
            resources.ApplyResources(chkAnschluss, "chkAnschluss");
            chkAnschluss.ControlBOProperty = null;
            chkAnschluss.Name = "chkAnschluss";
            chkAnschluss.UseVisualStyleBackColor = true;
            chkAnschluss.VorbelegungAktiv = true;
            chkAnschluss.CheckedChanged += ChkAnschlussCheckedChanged;
            // 
            // chkEigenenNachfolger
            // 
            resources.ApplyResources(chkEigenenNachfolger, "chkEigenenNachfolger");
            chkEigenenNachfolger.ControlBOProperty = null;
            chkEigenenNachfolger.Name = "chkEigenenNachfolger";
            chkEigenenNachfolger.UseVisualStyleBackColor = true;
            chkEigenenNachfolger.VorbelegungAktiv = true;
            chkEigenenNachfolger.CheckedChanged += ChkEigenenNachfolgerCheckedChanged;
            // 
            // chkEigenenVorgaenger
            // 
            resources.ApplyResources(chkEigenenVorgaenger, "chkEigenenVorgaenger");
            chkEigenenVorgaenger.ControlBOProperty = null;
            chkEigenenVorgaenger.Name = "chkEigenenVorgaenger";
            chkEigenenVorgaenger.UseVisualStyleBackColor = true;
            chkEigenenVorgaenger.VorbelegungAktiv = true;
            chkEigenenVorgaenger.CheckedChanged += ChkEigenenVorgaengerCheckedChanged;
            // 
            // numericUpDown1
            // 
            numericUpDown1.ControlBOProperty = null;
            resources.ApplyResources(numericUpDown1, "numericUpDown1");
            numericUpDown1.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.ReadOnly = true;
            numericUpDown1.VorbelegungAktiv = true;
            numericUpDown1.ValueChanged += NumericUpDown1ValueChanged;
            // 
            // lanveNiaLabel16
            // 
            resources.ApplyResources(lanveNiaLabel16, "lanveNiaLabel16");
            lanveNiaLabel16.LabeledControl = numericUpDown1;
            lanveNiaLabel16.LabelPosition = EArrangeDirection.Left;
            lanveNiaLabel16.Name = "lanveNiaLabel16";
            // 
            // groupBoxArbgangOptionen
            // 
            resources.ApplyResources(groupBoxArbgangOptionen, "groupBoxArbgangOptionen");
            groupBoxArbgangOptionen.BackColor = System.Drawing.Color.White;
            groupBoxArbgangOptionen.Controls.Add(chkApsFixiert);
            groupBoxArbgangOptionen.Controls.Add(chkFreigabe);
            groupBoxArbgangOptionen.Controls.Add(chkFixieren);
            groupBoxArbgangOptionen.Controls.Add(checkBoxStoppen);
            groupBoxArbgangOptionen.Controls.Add(checkBoxFreigebenAlle);
            groupBoxArbgangOptionen.Name = "groupBoxArbgangOptionen";
            groupBoxArbgangOptionen.TabStop = false;
            // 
            // chkApsFixiert
            // 
            resources.ApplyResources(chkApsFixiert, "chkApsFixiert");
            chkApsFixiert.ControlBOProperty = "APSFixiert";
            chkApsFixiert.Name = "chkApsFixiert";
            chkApsFixiert.UseVisualStyleBackColor = true;
            chkApsFixiert.VorbelegungAktiv = false;
            // 
            // chkFreigabe
            // 
            resources.ApplyResources(chkFreigabe, "chkFreigabe");
            chkFreigabe.ControlBOProperty = "Freigegeben";
            chkFreigabe.Name = "chkFreigabe";
            chkFreigabe.UseVisualStyleBackColor = true;
            chkFreigabe.VorbelegungAktiv = false;
            // 
            // chkFixieren
            // 
            resources.ApplyResources(chkFixieren, "chkFixieren");
            chkFixieren.ControlBOProperty = "Fixiert";
            chkFixieren.Name = "chkFixieren";
            chkFixieren.UseVisualStyleBackColor = true;
            chkFixieren.VorbelegungAktiv = false;
            chkFixieren.CheckedChanged += chkFixieren_CheckedChanged;
            // 
            // checkBoxStoppen
            // 
            resources.ApplyResources(checkBoxStoppen, "checkBoxStoppen");
            checkBoxStoppen.Name = "checkBoxStoppen";
            checkBoxStoppen.UseVisualStyleBackColor = true;
            // 
            // checkBoxFreigebenAlle
            // 
            resources.ApplyResources(checkBoxFreigebenAlle, "checkBoxFreigebenAlle");
            checkBoxFreigebenAlle.Name = "checkBoxFreigebenAlle";
            checkBoxFreigebenAlle.UseVisualStyleBackColor = true;
            // 
            // tabPageSchiebeOptionen2
            // 
            tabPageSchiebeOptionen2.Controls.Add(chkStrukturLueckenFuellen);
            tabPageSchiebeOptionen2.Controls.Add(grpSchiebenZusammenhaengendeBetriebsauftraege);
            tabPageSchiebeOptionen2.HorizontalScrollbarBarColor = true;
            tabPageSchiebeOptionen2.HorizontalScrollbarHighlightOnWheel = false;
            tabPageSchiebeOptionen2.HorizontalScrollbarSize = 10;
            resources.ApplyResources(tabPageSchiebeOptionen2, "tabPageSchiebeOptionen2");
            tabPageSchiebeOptionen2.Name = "tabPageSchiebeOptionen2";
            tabPageSchiebeOptionen2.UseVisualStyleBackColor = true;
            tabPageSchiebeOptionen2.VerticalScrollbarBarColor = true;
            tabPageSchiebeOptionen2.VerticalScrollbarHighlightOnWheel = false;
            tabPageSchiebeOptionen2.VerticalScrollbarSize = 10;
            // 
            // chkStrukturLueckenFuellen
            // 
            resources.ApplyResources(chkStrukturLueckenFuellen, "chkStrukturLueckenFuellen");
            chkStrukturLueckenFuellen.ControlBOProperty = null;
            chkStrukturLueckenFuellen.Name = "chkStrukturLueckenFuellen";
            chkStrukturLueckenFuellen.UseVisualStyleBackColor = true;
            chkStrukturLueckenFuellen.VorbelegungAktiv = false;
            chkStrukturLueckenFuellen.CheckedChanged += ChkStrukturLueckenFuellenCheckedChanged;
            // 
            // grpSchiebenZusammenhaengendeBetriebsauftraege
            // 
            grpSchiebenZusammenhaengendeBetriebsauftraege.BackColor = System.Drawing.Color.White;
            grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(SchiebeVarianteStrukturUeberGeordnetenBA);
            grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(SchiebeVarianteStrukturUnterGeordnetenBA);
            grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(SchiebeVarianteStrukturAlleAnderenBA);
            grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(SchiebeVarianteStrukturNurDiesenBA);
            resources.ApplyResources(grpSchiebenZusammenhaengendeBetriebsauftraege, "grpSchiebenZusammenhaengendeBetriebsauftraege");
            grpSchiebenZusammenhaengendeBetriebsauftraege.Name = "grpSchiebenZusammenhaengendeBetriebsauftraege";
            grpSchiebenZusammenhaengendeBetriebsauftraege.TabStop = false;
            // 
            // SchiebeVarianteStrukturUeberGeordnetenBA
            // 
            resources.ApplyResources(SchiebeVarianteStrukturUeberGeordnetenBA, "SchiebeVarianteStrukturUeberGeordnetenBA");
            SchiebeVarianteStrukturUeberGeordnetenBA.ControlBOProperty = null;
            SchiebeVarianteStrukturUeberGeordnetenBA.Name = "SchiebeVarianteStrukturUeberGeordnetenBA";
            SchiebeVarianteStrukturUeberGeordnetenBA.UseVisualStyleBackColor = true;
            SchiebeVarianteStrukturUeberGeordnetenBA.VorbelegungAktiv = true;
            SchiebeVarianteStrukturUeberGeordnetenBA.CheckedChanged += SchiebeVarianteStrukturUeberGeordnetenBaCheckedChanged;
            // 
            // SchiebeVarianteStrukturUnterGeordnetenBA
            // 
            resources.ApplyResources(SchiebeVarianteStrukturUnterGeordnetenBA, "SchiebeVarianteStrukturUnterGeordnetenBA");
            SchiebeVarianteStrukturUnterGeordnetenBA.ControlBOProperty = null;
            SchiebeVarianteStrukturUnterGeordnetenBA.Name = "SchiebeVarianteStrukturUnterGeordnetenBA";
            SchiebeVarianteStrukturUnterGeordnetenBA.UseVisualStyleBackColor = true;
            SchiebeVarianteStrukturUnterGeordnetenBA.VorbelegungAktiv = true;
            SchiebeVarianteStrukturUnterGeordnetenBA.CheckedChanged += SchiebeVarianteStrukturUnterGeordnetenBaCheckedChanged;
            // 
            // SchiebeVarianteStrukturAlleAnderenBA
            // 
            resources.ApplyResources(SchiebeVarianteStrukturAlleAnderenBA, "SchiebeVarianteStrukturAlleAnderenBA");
            SchiebeVarianteStrukturAlleAnderenBA.ControlBOProperty = null;
            SchiebeVarianteStrukturAlleAnderenBA.Name = "SchiebeVarianteStrukturAlleAnderenBA";
            SchiebeVarianteStrukturAlleAnderenBA.UseVisualStyleBackColor = true;
            SchiebeVarianteStrukturAlleAnderenBA.VorbelegungAktiv = true;
            SchiebeVarianteStrukturAlleAnderenBA.CheckedChanged += SchiebeVarianteStrukturAlleAnderenBaCheckedChanged;
            // 
            // SchiebeVarianteStrukturNurDiesenBA
            // 
            resources.ApplyResources(SchiebeVarianteStrukturNurDiesenBA, "SchiebeVarianteStrukturNurDiesenBA");
            SchiebeVarianteStrukturNurDiesenBA.Checked = true;
            SchiebeVarianteStrukturNurDiesenBA.ControlBOProperty = null;
            SchiebeVarianteStrukturNurDiesenBA.Name = "SchiebeVarianteStrukturNurDiesenBA";
            SchiebeVarianteStrukturNurDiesenBA.TabStop = true;
            SchiebeVarianteStrukturNurDiesenBA.UseVisualStyleBackColor = true;
            SchiebeVarianteStrukturNurDiesenBA.VorbelegungAktiv = true;
            SchiebeVarianteStrukturNurDiesenBA.CheckedChanged += SchiebeVarianteStrukturNurDiesenBaCheckedChanged;
            // 
            // lanveNiaDateTimeTextBox1
            // 
            lanveNiaDateTimeTextBox1.BackColor = System.Drawing.Color.White;
            lanveNiaDateTimeTextBox1.ControlBOPropertyEndeDateTime = "EndeTermin";
            lanveNiaDateTimeTextBox1.ControlBOPropertyStartDateTime = "StartTermin";
            resources.ApplyResources(lanveNiaDateTimeTextBox1, "lanveNiaDateTimeTextBox1");
            lanveNiaDateTimeTextBox1.Name = "lanveNiaDateTimeTextBox1";
            // 
            // txtArbposnr
            // 
            txtArbposnr.ControlBOProperty = "Arbposnr";
            resources.ApplyResources(txtArbposnr, "txtArbposnr");
            txtArbposnr.Name = "txtArbposnr";
            txtArbposnr.ReadOnly = true;
            txtArbposnr.VorbelegungAktiv = false;
            // 
            // lblStatus
            // 
            lblStatus.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblStatus, "lblStatus");
            lblStatus.LabeledControl = txtStatus;
            lblStatus.Name = "lblStatus";
            // 
            // txtStatus
            // 
            txtStatus.ControlBOProperty = null;
            resources.ApplyResources(txtStatus, "txtStatus");
            txtStatus.Name = "txtStatus";
            txtStatus.VorbelegungAktiv = false;
            // 
            // lblRestmenge
            // 
            lblRestmenge.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblRestmenge, "lblRestmenge");
            lblRestmenge.LabeledControl = txtRestmenge;
            lblRestmenge.Name = "lblRestmenge";
            // 
            // txtRestmenge
            // 
            txtRestmenge.ControlBOProperty = "Restmenge";
            resources.ApplyResources(txtRestmenge, "txtRestmenge");
            txtRestmenge.Name = "txtRestmenge";
            txtRestmenge.ReadOnly = true;
            txtRestmenge.VorbelegungAktiv = false;
            // 
            // lblMenge
            // 
            lblMenge.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblMenge, "lblMenge");
            lblMenge.LabeledControl = txtMenge;
            lblMenge.Name = "lblMenge";
            // 
            // txtMenge
            // 
            txtMenge.ControlBOProperty = "BetaufItem.Menge";
            resources.ApplyResources(txtMenge, "txtMenge");
            txtMenge.Name = "txtMenge";
            txtMenge.ReadOnly = true;
            txtMenge.VorbelegungAktiv = false;
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // tabPageFertigungsdaten
            // 
            tabPageFertigungsdaten.Controls.Add(lblMaschwechsel);
            tabPageFertigungsdaten.Controls.Add(cmdMaschwechsel);
            tabPageFertigungsdaten.Controls.Add(tsWartezeit);
            tabPageFertigungsdaten.Controls.Add(tsLiegezeit);
            tabPageFertigungsdaten.Controls.Add(lblEinheit);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel26);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel25);
            tabPageFertigungsdaten.Controls.Add(lblKoststKapfaktProz);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel18);
            tabPageFertigungsdaten.Controls.Add(lanveNiaTextbox3);
            tabPageFertigungsdaten.Controls.Add(lblKapfaktProzent);
            tabPageFertigungsdaten.Controls.Add(lblUeberlappfakt);
            tabPageFertigungsdaten.Controls.Add(lblMinproh);
            tabPageFertigungsdaten.Controls.Add(lblKalender);
            tabPageFertigungsdaten.Controls.Add(txtKalender);
            tabPageFertigungsdaten.Controls.Add(txtRuestzeitsoll);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel11);
            tabPageFertigungsdaten.Controls.Add(lanveNiaTextbox1);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel10);
            tabPageFertigungsdaten.Controls.Add(txtFuerStueckzeit);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel9);
            tabPageFertigungsdaten.Controls.Add(txtZusStangen);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel8);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel7);
            tabPageFertigungsdaten.Controls.Add(txtBedienfaktor);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel6);
            tabPageFertigungsdaten.Controls.Add(txtKapfaktor);
            tabPageFertigungsdaten.Controls.Add(lblStueckzeitSoll);
            tabPageFertigungsdaten.Controls.Add(txtStueckzeit);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel4);
            tabPageFertigungsdaten.Controls.Add(txtAnzress);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel3);
            tabPageFertigungsdaten.Controls.Add(txtStdproTag);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel2);
            tabPageFertigungsdaten.Controls.Add(lanveNiaLabel1);
            tabPageFertigungsdaten.Controls.Add(txtUeberlappfaktor);
            tabPageFertigungsdaten.Controls.Add(lblAnglFaktor);
            tabPageFertigungsdaten.Controls.Add(txtAnglfaktor);
            tabPageFertigungsdaten.Controls.Add(lblRuestzeit);
            tabPageFertigungsdaten.HorizontalScrollbarBarColor = true;
            tabPageFertigungsdaten.HorizontalScrollbarHighlightOnWheel = false;
            tabPageFertigungsdaten.HorizontalScrollbarSize = 10;
            resources.ApplyResources(tabPageFertigungsdaten, "tabPageFertigungsdaten");
            tabPageFertigungsdaten.Name = "tabPageFertigungsdaten";
            tabPageFertigungsdaten.UseVisualStyleBackColor = true;
            tabPageFertigungsdaten.VerticalScrollbarBarColor = true;
            tabPageFertigungsdaten.VerticalScrollbarHighlightOnWheel = false;
            tabPageFertigungsdaten.VerticalScrollbarSize = 10;
            // 
            // lblMaschwechsel
            // 
            lblMaschwechsel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblMaschwechsel, "lblMaschwechsel");
            lblMaschwechsel.LabeledControl = cmdMaschwechsel;
            lblMaschwechsel.Name = "lblMaschwechsel";
            // 
            // cmdMaschwechsel
            // 
            cmdMaschwechsel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmdMaschwechsel.FormattingEnabled = true;
            resources.ApplyResources(cmdMaschwechsel, "cmdMaschwechsel");
            cmdMaschwechsel.Name = "cmdMaschwechsel";
            // 
            // tsWartezeit
            // 
            tsWartezeit.BackColor = System.Drawing.Color.White;
            tsWartezeit.ControlBOProperty = "Wartezeit";
            resources.ApplyResources(tsWartezeit, "tsWartezeit");
            tsWartezeit.Name = "tsWartezeit";
            // 
            // tsLiegezeit
            // 
            tsLiegezeit.BackColor = System.Drawing.Color.White;
            tsLiegezeit.ControlBOProperty = "Liegezeit";
            resources.ApplyResources(tsLiegezeit, "tsLiegezeit");
            tsLiegezeit.Name = "tsLiegezeit";
            // 
            // lblEinheit
            // 
            lblEinheit.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblEinheit, "lblEinheit");
            lblEinheit.LabeledControl = txtFuerStueckzeit;
            lblEinheit.LabelPosition = EArrangeDirection.Left;
            lblEinheit.Name = "lblEinheit";
            // 
            // txtFuerStueckzeit
            // 
            txtFuerStueckzeit.ControlBOProperty = "Stzeitpro";
            resources.ApplyResources(txtFuerStueckzeit, "txtFuerStueckzeit");
            txtFuerStueckzeit.Name = "txtFuerStueckzeit";
            txtFuerStueckzeit.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel26
            // 
            lanveNiaLabel26.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel26, "lanveNiaLabel26");
            lanveNiaLabel26.LabeledControl = txtStueckzeit;
            lanveNiaLabel26.LabelPosition = EArrangeDirection.Left;
            lanveNiaLabel26.Name = "lanveNiaLabel26";
            // 
            // txtStueckzeit
            // 
            txtStueckzeit.ControlBOProperty = "Stueckzeit";
            resources.ApplyResources(txtStueckzeit, "txtStueckzeit");
            txtStueckzeit.Name = "txtStueckzeit";
            txtStueckzeit.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel25
            // 
            lanveNiaLabel25.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel25, "lanveNiaLabel25");
            lanveNiaLabel25.LabeledControl = txtRuestzeitsoll;
            lanveNiaLabel25.LabelPosition = EArrangeDirection.Left;
            lanveNiaLabel25.Name = "lanveNiaLabel25";
            // 
            // txtRuestzeitsoll
            // 
            txtRuestzeitsoll.ControlBOProperty = "Ruestzeit";
            resources.ApplyResources(txtRuestzeitsoll, "txtRuestzeitsoll");
            txtRuestzeitsoll.Name = "txtRuestzeitsoll";
            txtRuestzeitsoll.VorbelegungAktiv = false;
            // 
            // lblKoststKapfaktProz
            // 
            lblKoststKapfaktProz.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblKoststKapfaktProz, "lblKoststKapfaktProz");
            lblKoststKapfaktProz.LabeledControl = lanveNiaTextbox3;
            lblKoststKapfaktProz.LabelPosition = EArrangeDirection.Left;
            lblKoststKapfaktProz.Name = "lblKoststKapfaktProz";
            // 
            // lanveNiaTextbox3
            // 
            lanveNiaTextbox3.ControlBOProperty = "KoststItem.Kapfaktor";
            resources.ApplyResources(lanveNiaTextbox3, "lanveNiaTextbox3");
            lanveNiaTextbox3.Name = "lanveNiaTextbox3";
            lanveNiaTextbox3.ReadOnly = true;
            lanveNiaTextbox3.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel18
            // 
            lanveNiaLabel18.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel18, "lanveNiaLabel18");
            lanveNiaLabel18.LabeledControl = lanveNiaTextbox3;
            lanveNiaLabel18.Name = "lanveNiaLabel18";
            // 
            // lblKapfaktProzent
            // 
            lblKapfaktProzent.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblKapfaktProzent, "lblKapfaktProzent");
            lblKapfaktProzent.LabeledControl = txtKapfaktor;
            lblKapfaktProzent.LabelPosition = EArrangeDirection.Left;
            lblKapfaktProzent.Name = "lblKapfaktProzent";
            // 
            // txtKapfaktor
            // 
            txtKapfaktor.ControlBOProperty = "Kapfaktor";
            resources.ApplyResources(txtKapfaktor, "txtKapfaktor");
            txtKapfaktor.Name = "txtKapfaktor";
            txtKapfaktor.VorbelegungAktiv = false;
            // 
            // lblUeberlappfakt
            // 
            lblUeberlappfakt.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblUeberlappfakt, "lblUeberlappfakt");
            lblUeberlappfakt.LabeledControl = txtUeberlappfaktor;
            lblUeberlappfakt.LabelPosition = EArrangeDirection.Left;
            lblUeberlappfakt.Name = "lblUeberlappfakt";
            // 
            // txtUeberlappfaktor
            // 
            txtUeberlappfaktor.ControlBOProperty = "Ueberlappungsfaktor";
            resources.ApplyResources(txtUeberlappfaktor, "txtUeberlappfaktor");
            txtUeberlappfaktor.Name = "txtUeberlappfaktor";
            txtUeberlappfaktor.VorbelegungAktiv = false;
            // 
            // lblMinproh
            // 
            lblMinproh.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblMinproh, "lblMinproh");
            lblMinproh.LabeledControl = txtAnglfaktor;
            lblMinproh.LabelPosition = EArrangeDirection.Left;
            lblMinproh.Name = "lblMinproh";
            // 
            // txtAnglfaktor
            // 
            txtAnglfaktor.ControlBOProperty = "Anglfaktor";
            resources.ApplyResources(txtAnglfaktor, "txtAnglfaktor");
            txtAnglfaktor.Name = "txtAnglfaktor";
            txtAnglfaktor.VorbelegungAktiv = false;
            // 
            // lblKalender
            // 
            lblKalender.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblKalender, "lblKalender");
            lblKalender.LabeledControl = txtKalender;
            lblKalender.Name = "lblKalender";
            // 
            // txtKalender
            // 
            txtKalender.BackColor = System.Drawing.Color.White;
            txtKalender.CallByParameter = false;
            txtKalender.CanBeNull = false;
            txtKalender.ControlBO = "BOTerminierungKalender";
            txtKalender.ControlBOProperty = "Kalender.KalenderName";
            txtKalender.ExternalAutoCompleteStringCollection = null;
            resources.ApplyResources(txtKalender, "txtKalender");
            txtKalender.HideAutoComplete = false;
            txtKalender.Name = "txtKalender";
            txtKalender.Parameter = null;
            txtKalender.QuersprungAktiv = false;
            txtKalender.RefObject = resources.GetObject("txtKalender.RefObject");
            txtKalender.TextFieldNumericOnly = false;
            txtKalender.TextFieldOnlyUpperCase = false;
            txtKalender.TextFieldReadonly = false;
            txtKalender.ubName = "Kalender";
            txtKalender.ubSelectAllOnEnter = false;
            txtKalender.VorbelegungAktiv = false;
            txtKalender.Wert = "";
            txtKalender.ZielMaske = null;
            // 
            // lanveNiaLabel11
            // 
            lanveNiaLabel11.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel11, "lanveNiaLabel11");
            lanveNiaLabel11.LabeledControl = lanveNiaTextbox1;
            lanveNiaLabel11.Name = "lanveNiaLabel11";
            // 
            // lanveNiaTextbox1
            // 
            lanveNiaTextbox1.ControlBOProperty = "Einlegzeit";
            resources.ApplyResources(lanveNiaTextbox1, "lanveNiaTextbox1");
            lanveNiaTextbox1.Name = "lanveNiaTextbox1";
            lanveNiaTextbox1.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel10
            // 
            lanveNiaLabel10.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel10, "lanveNiaLabel10");
            lanveNiaLabel10.LabeledControl = txtFuerStueckzeit;
            lanveNiaLabel10.Name = "lanveNiaLabel10";
            // 
            // lanveNiaLabel9
            // 
            lanveNiaLabel9.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel9, "lanveNiaLabel9");
            lanveNiaLabel9.LabeledControl = txtZusStangen;
            lanveNiaLabel9.Name = "lanveNiaLabel9";
            // 
            // txtZusStangen
            // 
            txtZusStangen.ControlBOProperty = "ZusStang";
            resources.ApplyResources(txtZusStangen, "txtZusStangen");
            txtZusStangen.Name = "txtZusStangen";
            txtZusStangen.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel8
            // 
            lanveNiaLabel8.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel8, "lanveNiaLabel8");
            lanveNiaLabel8.LabeledControl = tsWartezeit;
            lanveNiaLabel8.Name = "lanveNiaLabel8";
            // 
            // lanveNiaLabel7
            // 
            lanveNiaLabel7.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel7, "lanveNiaLabel7");
            lanveNiaLabel7.LabeledControl = txtBedienfaktor;
            lanveNiaLabel7.Name = "lanveNiaLabel7";
            // 
            // txtBedienfaktor
            // 
            txtBedienfaktor.ControlBOProperty = "Bedienfakt";
            resources.ApplyResources(txtBedienfaktor, "txtBedienfaktor");
            txtBedienfaktor.Name = "txtBedienfaktor";
            txtBedienfaktor.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel6
            // 
            lanveNiaLabel6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel6, "lanveNiaLabel6");
            lanveNiaLabel6.LabeledControl = txtKapfaktor;
            lanveNiaLabel6.Name = "lanveNiaLabel6";
            // 
            // lblStueckzeitSoll
            // 
            lblStueckzeitSoll.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblStueckzeitSoll, "lblStueckzeitSoll");
            lblStueckzeitSoll.LabeledControl = txtStueckzeit;
            lblStueckzeitSoll.Name = "lblStueckzeitSoll";
            // 
            // lanveNiaLabel4
            // 
            lanveNiaLabel4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel4, "lanveNiaLabel4");
            lanveNiaLabel4.LabeledControl = txtAnzress;
            lanveNiaLabel4.Name = "lanveNiaLabel4";
            // 
            // txtAnzress
            // 
            txtAnzress.ControlBOProperty = "Anzres";
            resources.ApplyResources(txtAnzress, "txtAnzress");
            txtAnzress.Name = "txtAnzress";
            txtAnzress.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel3
            // 
            lanveNiaLabel3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel3, "lanveNiaLabel3");
            lanveNiaLabel3.LabeledControl = txtStdproTag;
            lanveNiaLabel3.Name = "lanveNiaLabel3";
            // 
            // txtStdproTag
            // 
            txtStdproTag.ControlBOProperty = "StdProTag";
            resources.ApplyResources(txtStdproTag, "txtStdproTag");
            txtStdproTag.Name = "txtStdproTag";
            txtStdproTag.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel2
            // 
            lanveNiaLabel2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel2, "lanveNiaLabel2");
            lanveNiaLabel2.LabeledControl = tsLiegezeit;
            lanveNiaLabel2.Name = "lanveNiaLabel2";
            // 
            // lanveNiaLabel1
            // 
            lanveNiaLabel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lanveNiaLabel1, "lanveNiaLabel1");
            lanveNiaLabel1.LabeledControl = txtUeberlappfaktor;
            lanveNiaLabel1.Name = "lanveNiaLabel1";
            // 
            // lblAnglFaktor
            // 
            lblAnglFaktor.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblAnglFaktor, "lblAnglFaktor");
            lblAnglFaktor.LabeledControl = txtAnglfaktor;
            lblAnglFaktor.Name = "lblAnglFaktor";
            // 
            // lblRuestzeit
            // 
            lblRuestzeit.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(lblRuestzeit, "lblRuestzeit");
            lblRuestzeit.LabeledControl = txtRuestzeitsoll;
            lblRuestzeit.Name = "lblRuestzeit";
            // 
            // tabPageKundenauftrag
            // 
            tabPageKundenauftrag.Controls.Add(lanveNiaBrowseGridKDAuftrag);
            resources.ApplyResources(tabPageKundenauftrag, "tabPageKundenauftrag");
            tabPageKundenauftrag.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            tabPageKundenauftrag.HorizontalScrollbarBarColor = true;
            tabPageKundenauftrag.HorizontalScrollbarHighlightOnWheel = false;
            tabPageKundenauftrag.HorizontalScrollbarSize = 10;
            tabPageKundenauftrag.Name = "tabPageKundenauftrag";
            tabPageKundenauftrag.UseVisualStyleBackColor = true;
            tabPageKundenauftrag.VerticalScrollbarBarColor = true;
            tabPageKundenauftrag.VerticalScrollbarHighlightOnWheel = false;
            tabPageKundenauftrag.VerticalScrollbarSize = 10;
            // 
            // lanveNiaBrowseGridKDAuftrag
            // 
            resources.ApplyResources(lanveNiaBrowseGridKDAuftrag, "lanveNiaBrowseGridKDAuftrag");
            lanveNiaBrowseGridKDAuftrag.BrowseTableSetting = null;
            lanveNiaBrowseGridKDAuftrag.GridPreference = "ArbgangKommissionsliste";
            lanveNiaBrowseGridKDAuftrag.HideActRectangle = false;
            lanveNiaBrowseGridKDAuftrag.Name = "lanveNiaBrowseGridKDAuftrag";
            lanveNiaBrowseGridKDAuftrag.PreventSetFocusOnMouseEnter = false;
            lanveNiaBrowseGridKDAuftrag.RefList = null;
            // 
            // tabPageBestellungen
            // 
            tabPageBestellungen.Controls.Add(lanveNiaBrowseGridBestellungen);
            tabPageBestellungen.HorizontalScrollbarBarColor = true;
            tabPageBestellungen.HorizontalScrollbarHighlightOnWheel = false;
            tabPageBestellungen.HorizontalScrollbarSize = 10;
            resources.ApplyResources(tabPageBestellungen, "tabPageBestellungen");
            tabPageBestellungen.Name = "tabPageBestellungen";
            tabPageBestellungen.UseVisualStyleBackColor = true;
            tabPageBestellungen.VerticalScrollbarBarColor = true;
            tabPageBestellungen.VerticalScrollbarHighlightOnWheel = false;
            tabPageBestellungen.VerticalScrollbarSize = 10;
            // 
            // lanveNiaBrowseGridBestellungen
            // 
            resources.ApplyResources(lanveNiaBrowseGridBestellungen, "lanveNiaBrowseGridBestellungen");
            lanveNiaBrowseGridBestellungen.BrowseTableSetting = null;
            lanveNiaBrowseGridBestellungen.GridPreference = "BestellungenAnzeige";
            lanveNiaBrowseGridBestellungen.HideActRectangle = false;
            lanveNiaBrowseGridBestellungen.Name = "lanveNiaBrowseGridBestellungen";
            lanveNiaBrowseGridBestellungen.PreventSetFocusOnMouseEnter = false;
            lanveNiaBrowseGridBestellungen.RefList = null;
            // 
            // tabPageFunktOpt
            // 
            tabPageFunktOpt.Controls.Add(lanveNiaFunctionList);
            tabPageFunktOpt.HorizontalScrollbarBarColor = true;
            tabPageFunktOpt.HorizontalScrollbarHighlightOnWheel = false;
            tabPageFunktOpt.HorizontalScrollbarSize = 10;
            resources.ApplyResources(tabPageFunktOpt, "tabPageFunktOpt");
            tabPageFunktOpt.Name = "tabPageFunktOpt";
            tabPageFunktOpt.UseVisualStyleBackColor = true;
            tabPageFunktOpt.VerticalScrollbarBarColor = true;
            tabPageFunktOpt.VerticalScrollbarHighlightOnWheel = false;
            tabPageFunktOpt.VerticalScrollbarSize = 10;
            // 
            // lanveNiaFunctionList
            // 
            resources.ApplyResources(lanveNiaFunctionList, "lanveNiaFunctionList");
            lanveNiaFunctionList.BackColor = System.Drawing.Color.Transparent;
            lanveNiaFunctionList.Name = "lanveNiaFunctionList";
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.Color.White;
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new ToolStripItem[] {
            tsOK,
            toolStripSeparator1,
            tsVorbelegung,
            toolStripSeparator3,
            tsPlausibilitätscheck,
            toolStripSeparator2,
            tsPermanenterApsLauf,
            toolStripSeparator4,
            tsAGStartSzenarioKonfliktIgnorieren,
            tsNavigator});
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Name = "toolStrip1";
            // 
            // tsOK
            // 
            tsOK.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(tsOK, "tsOK");
            tsOK.Name = "tsOK";
            tsOK.Click += TsOkClick;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsVorbelegung
            // 
            tsVorbelegung.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsVorbelegung.DropDownItems.AddRange(new ToolStripItem[] {
            vorbelegungLadenToolStripMenuItem,
            vorbelegungLöschenToolStripMenuItem,
            vorbelegungSpeichernToolStripMenuItem,
            toolStripSeparator5,
            automatikVorbelegungToolStripMenuItem});
            resources.ApplyResources(tsVorbelegung, "tsVorbelegung");
            tsVorbelegung.Name = "tsVorbelegung";
            tsVorbelegung.DropDownOpening += TsVorbelegungDropDownOpening;
            // 
            // vorbelegungLadenToolStripMenuItem
            // 
            vorbelegungLadenToolStripMenuItem.Name = "vorbelegungLadenToolStripMenuItem";
            resources.ApplyResources(vorbelegungLadenToolStripMenuItem, "vorbelegungLadenToolStripMenuItem");
            // 
            // vorbelegungLöschenToolStripMenuItem
            // 
            vorbelegungLöschenToolStripMenuItem.Name = "vorbelegungLöschenToolStripMenuItem";
            resources.ApplyResources(vorbelegungLöschenToolStripMenuItem, "vorbelegungLöschenToolStripMenuItem");
            // 
            // vorbelegungSpeichernToolStripMenuItem
            // 
            vorbelegungSpeichernToolStripMenuItem.Name = "vorbelegungSpeichernToolStripMenuItem";
            resources.ApplyResources(vorbelegungSpeichernToolStripMenuItem, "vorbelegungSpeichernToolStripMenuItem");
            vorbelegungSpeichernToolStripMenuItem.Click += VorbelegungSpeichernToolStripMenuItemClick;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            // 
            // automatikVorbelegungToolStripMenuItem
            // 
            automatikVorbelegungToolStripMenuItem.CheckOnClick = true;
            automatikVorbelegungToolStripMenuItem.Name = "automatikVorbelegungToolStripMenuItem";
            resources.ApplyResources(automatikVorbelegungToolStripMenuItem, "automatikVorbelegungToolStripMenuItem");
            automatikVorbelegungToolStripMenuItem.CheckedChanged += AutomatikVorbelegungToolStripMenuItemCheckedChanged;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsPlausibilitätscheck
            // 
            resources.ApplyResources(tsPlausibilitätscheck, "tsPlausibilitätscheck");
            tsPlausibilitätscheck.Name = "tsPlausibilitätscheck";
            tsPlausibilitätscheck.Click += TsPlausibilitätscheckClick;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsPermanenterApsLauf
            // 
            tsPermanenterApsLauf.CheckOnClick = true;
            resources.ApplyResources(tsPermanenterApsLauf, "tsPermanenterApsLauf");
            tsPermanenterApsLauf.Name = "tsPermanenterApsLauf";
            tsPermanenterApsLauf.CheckedChanged += TsPermanenterApsLaufCheckedChanged;
            tsPermanenterApsLauf.Click += TsPermanenterApsLaufClick;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsAGStartSzenarioKonfliktIgnorieren
            // 
            tsAGStartSzenarioKonfliktIgnorieren.CheckOnClick = true;
            resources.ApplyResources(tsAGStartSzenarioKonfliktIgnorieren, "tsAGStartSzenarioKonfliktIgnorieren");
            tsAGStartSzenarioKonfliktIgnorieren.Name = "tsAGStartSzenarioKonfliktIgnorieren";
            tsAGStartSzenarioKonfliktIgnorieren.CheckedChanged += TsAgStartSzenarioKonfliktIgnorierenCheckedChanged;
            // 
            // tsNavigator
            // 
            tsNavigator.CheckOnClick = true;
            resources.ApplyResources(tsNavigator, "tsNavigator");
            tsNavigator.Name = "tsNavigator";
            tsNavigator.CheckedChanged += TsStrukturbaum_CheckedChanged;
            // 
            // lanveNiaArbgang
            // 
            AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            Controls.Add(tabControl1);
            Controls.Add(toolStrip1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "lanveNiaArbgang";
            ShowInTaskbar = false;
            FormClosing += LeitstandArbgangFormClosing;
            Load += LeitstandArbgangLoad;
            KeyDown += ArbgangDetailKeyDown;
            tabControl1.ResumeLayout(false);
            tabPageBasis.ResumeLayout(false);
            tabPageBasis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(showPictures)).EndInit();
            grpSchiebeoptionen.ResumeLayout(false);
            tabPageSchiebeOptionen1.ResumeLayout(false);
            grpFolgeArbgangOptionenMaschinen.ResumeLayout(false);
            grpFolgeArbgangOptionenMaschinen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(FolgeAGNachRechtsAnzahl)).EndInit();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBoxAnschluss.ResumeLayout(false);
            groupBoxAnschluss.PerformLayout();
            grpAnfangEnde.ResumeLayout(false);
            grpAnfangEnde.PerformLayout();
            grpBeruehrtNaechst.ResumeLayout(false);
            grpBeruehrtNaechst.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).EndInit();
            groupBoxArbgangOptionen.ResumeLayout(false);
            groupBoxArbgangOptionen.PerformLayout();
            tabPageSchiebeOptionen2.ResumeLayout(false);
            tabPageSchiebeOptionen2.PerformLayout();
            grpSchiebenZusammenhaengendeBetriebsauftraege.ResumeLayout(false);
            grpSchiebenZusammenhaengendeBetriebsauftraege.PerformLayout();
            tabPageFertigungsdaten.ResumeLayout(false);
            tabPageFertigungsdaten.PerformLayout();
            tabPageKundenauftrag.ResumeLayout(false);
            tabPageBestellungen.ResumeLayout(false);
            tabPageFunktOpt.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
