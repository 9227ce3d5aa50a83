namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class lanveNiaTerminierungsOptionen : System.Windows.Forms.UserControl
    {
        #region member

        #region Designer-generierter Teil
        private System.ComponentModel.IContainer components;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkIstanpassungParallelFremdFolgeAfosVerschieben;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkIstanpassungPreventEigeneAGMitschieben;
        private System.Windows.Forms.GroupBox groupBox14;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkIstanpassungOptionenStrukturLueckenFuellen;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkIstanpassungKonsistenzInnerhalbDesArbeitsplans;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkAlleAGOhneISTZustandVerschieben;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkHinterFreigegebeneAnhaengen;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkFixierungenNichtAufheben;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkIstanpassungNurFuerFreigegebene;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkStartPlanBAInVergangenheit;
        private System.Windows.Forms.GroupBox grpSchiebeoptionen;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton rbPassivMitschieben;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton rbBeiLinksNachf;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton rbNurVorherige;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton rbNurNachfolgende;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton rbAlleAnderenArbeitsgaenge;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton rbNurDiesenArbeitsgang;

        #endregion

        #endregion

        #region construction / destruction

        public lanveNiaTerminierungsOptionen()
        {
            this.InitializeComponent();
        }

        #endregion

        #region proceedings

        public BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.ubTerminierungsOptionen getOptionen()
        {
            BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.ubTerminierungsOptionen options;

            options = new BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.ubTerminierungsOptionen();
            if (this.rbAlleAnderenArbeitsgaenge.Checked)
            {
                options.SchiebeArt = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumSchiebeArt.AlleAnderenArbeitsgaenge;
            }
            if (this.rbNurNachfolgende.Checked)
            {
                options.SchiebeArt = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumSchiebeArt.NurDieNachfolgenden;
            }
            if (this.rbNurVorherige.Checked)
            {
                options.SchiebeArt = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumSchiebeArt.NurDieVorherigen;
            }
            if (this.rbBeiLinksNachf.Checked)
            {
                options.SchiebeArt = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumSchiebeArt.BeiLinksNachfuellenHalten;
            }
            if (this.rbPassivMitschieben.Checked)
            {
                options.SchiebeArt = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumSchiebeArt.PassiveMitschieben;
            }

            options.SchiebeArtStrukturen.NurDiesen = this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.Checked;
            options.SchiebeArtStrukturen.AlleAnderen = this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.Checked;
            options.SchiebeArtStrukturen.NurDieUeberGeordneten = this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Checked;
            options.SchiebeArtStrukturen.NurDieUnterGeordneten = this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Checked;
            options.StrukturenLueckenFuellen = this.chkIstanpassungOptionenStrukturLueckenFuellen.Checked;
            options.StartVonPlanBAInVergangenheit = this.chkStartPlanBAInVergangenheit.Checked;
            options.IstanpassungNurFuerFreigegebene = this.chkIstanpassungNurFuerFreigegebene.Checked;
            options.FixierungNichtAufheben = this.chkFixierungenNichtAufheben.Checked;
            options.HinterDieFreigegebenenAnhaengen = this.chkHinterFreigegebeneAnhaengen.Checked;
            options.AGZeitichVorISTAGmitnehmen = this.chkAlleAGOhneISTZustandVerschieben.Checked;
            options.KonsistenzNichtBeruecksichtigen = this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.Checked;
            options.EigeneAGdesISTAGNichtMitschieben = this.chkIstanpassungPreventEigeneAGMitschieben.Checked;
            options.BeiParallelenKoststFremdeAfoAuchVerschieben = this.chkIstanpassungParallelFremdFolgeAfosVerschieben.Checked;

            return (options);
        }

        public void loadOptionen(BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.ubTerminierungsOptionen options)
        {
            if (options == null)
            {
                return;
            }
            switch (options.SchiebeArt)
            {
                case BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumSchiebeArt.NurDiesenArbeitsgang:
                    this.rbNurDiesenArbeitsgang.Checked = true;
                    break;
                case BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumSchiebeArt.AlleAnderenArbeitsgaenge:
                    this.rbAlleAnderenArbeitsgaenge.Checked = true;
                    break;
                case BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumSchiebeArt.NurDieNachfolgenden:
                    this.rbNurNachfolgende.Checked = true;
                    break;
                case BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumSchiebeArt.NurDieVorherigen:
                    this.rbNurVorherige.Checked = true;
                    break;
                case BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumSchiebeArt.BeiLinksNachfuellenHalten:
                    this.rbBeiLinksNachf.Checked = true;
                    break;
                case BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumSchiebeArt.PassiveMitschieben:
                    this.rbPassivMitschieben.Checked = true;
                    break;
            }

            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.Checked = options.SchiebeArtStrukturen.NurDiesen;
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.Checked = options.SchiebeArtStrukturen.AlleAnderen;
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Checked = options.SchiebeArtStrukturen.NurDieUeberGeordneten;
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Checked = options.SchiebeArtStrukturen.NurDieUnterGeordneten;
            this.chkIstanpassungOptionenStrukturLueckenFuellen.Checked = options.StrukturenLueckenFuellen;
            this.chkStartPlanBAInVergangenheit.Checked = options.StartVonPlanBAInVergangenheit;
            this.chkIstanpassungNurFuerFreigegebene.Checked = options.IstanpassungNurFuerFreigegebene;
            this.chkFixierungenNichtAufheben.Checked = options.FixierungNichtAufheben;
            this.chkHinterFreigegebeneAnhaengen.Checked = options.HinterDieFreigegebenenAnhaengen;
            this.chkAlleAGOhneISTZustandVerschieben.Checked = options.AGZeitichVorISTAGmitnehmen;
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.Checked = options.KonsistenzNichtBeruecksichtigen;
            this.chkIstanpassungPreventEigeneAGMitschieben.Checked = options.EigeneAGdesISTAGNichtMitschieben;
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.Checked = options.BeiParallelenKoststFremdeAfoAuchVerschieben;
        }

        #endregion

        #region implements

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkIstanpassungPreventEigeneAGMitschieben = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.chkIstanpassungOptionenStrukturLueckenFuellen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkAlleAGOhneISTZustandVerschieben = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkHinterFreigegebeneAnhaengen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkFixierungenNichtAufheben = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkIstanpassungNurFuerFreigegebene = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.chkStartPlanBAInVergangenheit = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.grpSchiebeoptionen = new System.Windows.Forms.GroupBox();
            this.rbPassivMitschieben = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.rbBeiLinksNachf = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.rbNurVorherige = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.rbNurNachfolgende = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.rbAlleAnderenArbeitsgaenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.rbNurDiesenArbeitsgang = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaOptionButton(this.components);
            this.groupBox14.SuspendLayout();
            this.grpSchiebeoptionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkIstanpassungParallelFremdFolgeAfosVerschieben
            // 
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.AutoSize = true;
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.ControlBOProperty = "";
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.Location = new System.Drawing.Point(3, 340);
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.Name = "chkIstanpassungParallelFremdFolgeAfosVerschieben";
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.Size = new System.Drawing.Size(509, 17);
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.TabIndex = 146;
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.Text = "Bei parallelen Kostenstellen (z.B. AH) fremde Folgearbeitsgänge auf der Kostenste" +
                "lle auch verschieben";
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.UseVisualStyleBackColor = true;
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.VorbelegungAktiv = false;
            // 
            // chkIstanpassungPreventEigeneAGMitschieben
            // 
            this.chkIstanpassungPreventEigeneAGMitschieben.AutoSize = true;
            this.chkIstanpassungPreventEigeneAGMitschieben.ControlBOProperty = "";
            this.chkIstanpassungPreventEigeneAGMitschieben.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkIstanpassungPreventEigeneAGMitschieben.Location = new System.Drawing.Point(3, 316);
            this.chkIstanpassungPreventEigeneAGMitschieben.Name = "chkIstanpassungPreventEigeneAGMitschieben";
            this.chkIstanpassungPreventEigeneAGMitschieben.Size = new System.Drawing.Size(313, 17);
            this.chkIstanpassungPreventEigeneAGMitschieben.TabIndex = 145;
            this.chkIstanpassungPreventEigeneAGMitschieben.Text = "Eigene Arbeitsgänge des IST-Arbeitsgangs nicht mitschieben";
            this.chkIstanpassungPreventEigeneAGMitschieben.UseVisualStyleBackColor = true;
            this.chkIstanpassungPreventEigeneAGMitschieben.VorbelegungAktiv = false;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.chkIstanpassungOptionenStrukturLueckenFuellen);
            this.groupBox14.Controls.Add(this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA);
            this.groupBox14.Controls.Add(this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA);
            this.groupBox14.Controls.Add(this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA);
            this.groupBox14.Controls.Add(this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA);
            this.groupBox14.Location = new System.Drawing.Point(310, 3);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(296, 164);
            this.groupBox14.TabIndex = 144;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Schiebevariante für zusammenhängende Betriebsaufträge";
            // 
            // chkIstanpassungOptionenStrukturLueckenFuellen
            // 
            this.chkIstanpassungOptionenStrukturLueckenFuellen.AutoSize = true;
            this.chkIstanpassungOptionenStrukturLueckenFuellen.ControlBOProperty = "";
            this.chkIstanpassungOptionenStrukturLueckenFuellen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkIstanpassungOptionenStrukturLueckenFuellen.Location = new System.Drawing.Point(10, 121);
            this.chkIstanpassungOptionenStrukturLueckenFuellen.Name = "chkIstanpassungOptionenStrukturLueckenFuellen";
            this.chkIstanpassungOptionenStrukturLueckenFuellen.Size = new System.Drawing.Size(110, 17);
            this.chkIstanpassungOptionenStrukturLueckenFuellen.TabIndex = 105;
            this.chkIstanpassungOptionenStrukturLueckenFuellen.Text = "Lücken erst füllen";
            this.chkIstanpassungOptionenStrukturLueckenFuellen.UseVisualStyleBackColor = true;
            this.chkIstanpassungOptionenStrukturLueckenFuellen.VorbelegungAktiv = false;
            // 
            // IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA
            // 
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.AutoSize = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.ControlBOProperty = null;
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Location = new System.Drawing.Point(10, 95);
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Name = "IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA";
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Size = new System.Drawing.Size(215, 17);
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.TabIndex = 3;
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Text = "nur die übergeordneten Betriebsaufträge";
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.UseVisualStyleBackColor = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.VorbelegungAktiv = true;
            // 
            // IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA
            // 
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.AutoSize = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.ControlBOProperty = null;
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Location = new System.Drawing.Point(10, 70);
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Name = "IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA";
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Size = new System.Drawing.Size(224, 17);
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.TabIndex = 2;
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Text = "nur die untergeordnenten Betriebsaufträge";
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.UseVisualStyleBackColor = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.VorbelegungAktiv = true;
            // 
            // IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA
            // 
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.AutoSize = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.ControlBOProperty = null;
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.Location = new System.Drawing.Point(10, 45);
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.Name = "IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA";
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.Size = new System.Drawing.Size(222, 17);
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.TabIndex = 1;
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.Text = "alle anderen Betriebsaufträge mitschieben";
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.UseVisualStyleBackColor = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.VorbelegungAktiv = true;
            // 
            // IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA
            // 
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.AutoSize = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.Checked = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.ControlBOProperty = null;
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.Location = new System.Drawing.Point(10, 20);
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.Name = "IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA";
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.Size = new System.Drawing.Size(148, 17);
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.TabIndex = 0;
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.TabStop = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.Text = "nur diesen Betriebsauftrag";
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.UseVisualStyleBackColor = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.VorbelegungAktiv = true;
            // 
            // chkIstanpassungKonsistenzInnerhalbDesArbeitsplans
            // 
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.AutoSize = true;
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.ControlBOProperty = "";
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.Location = new System.Drawing.Point(3, 292);
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.Name = "chkIstanpassungKonsistenzInnerhalbDesArbeitsplans";
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.Size = new System.Drawing.Size(312, 17);
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.TabIndex = 143;
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.Text = "Konsistenz innerhalb des Arbeitsplan NICHT berücksichtigen";
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.UseVisualStyleBackColor = true;
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.VorbelegungAktiv = false;
            // 
            // chkAlleAGOhneISTZustandVerschieben
            // 
            this.chkAlleAGOhneISTZustandVerschieben.AutoSize = true;
            this.chkAlleAGOhneISTZustandVerschieben.ControlBOProperty = "";
            this.chkAlleAGOhneISTZustandVerschieben.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkAlleAGOhneISTZustandVerschieben.Location = new System.Drawing.Point(3, 268);
            this.chkAlleAGOhneISTZustandVerschieben.Name = "chkAlleAGOhneISTZustandVerschieben";
            this.chkAlleAGOhneISTZustandVerschieben.Size = new System.Drawing.Size(489, 17);
            this.chkAlleAGOhneISTZustandVerschieben.TabIndex = 142;
            this.chkAlleAGOhneISTZustandVerschieben.Text = "Auch die Arbeitsgänge auf der Kostenstelle mitnehmen, die zeitlich vor dem IST-Ar" +
                "beitsgang liegen";
            this.chkAlleAGOhneISTZustandVerschieben.UseVisualStyleBackColor = true;
            this.chkAlleAGOhneISTZustandVerschieben.VorbelegungAktiv = false;
            // 
            // chkHinterFreigegebeneAnhaengen
            // 
            this.chkHinterFreigegebeneAnhaengen.AutoSize = true;
            this.chkHinterFreigegebeneAnhaengen.ControlBOProperty = "";
            this.chkHinterFreigegebeneAnhaengen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkHinterFreigegebeneAnhaengen.Location = new System.Drawing.Point(3, 244);
            this.chkHinterFreigegebeneAnhaengen.Name = "chkHinterFreigegebeneAnhaengen";
            this.chkHinterFreigegebeneAnhaengen.Size = new System.Drawing.Size(258, 17);
            this.chkHinterFreigegebeneAnhaengen.TabIndex = 141;
            this.chkHinterFreigegebeneAnhaengen.Text = "Hinter die freigegebenen Arbeitsgänge anhängen";
            this.chkHinterFreigegebeneAnhaengen.UseVisualStyleBackColor = true;
            this.chkHinterFreigegebeneAnhaengen.VorbelegungAktiv = false;
            // 
            // chkFixierungenNichtAufheben
            // 
            this.chkFixierungenNichtAufheben.AutoSize = true;
            this.chkFixierungenNichtAufheben.ControlBOProperty = "";
            this.chkFixierungenNichtAufheben.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkFixierungenNichtAufheben.Location = new System.Drawing.Point(3, 220);
            this.chkFixierungenNichtAufheben.Name = "chkFixierungenNichtAufheben";
            this.chkFixierungenNichtAufheben.Size = new System.Drawing.Size(154, 17);
            this.chkFixierungenNichtAufheben.TabIndex = 140;
            this.chkFixierungenNichtAufheben.Text = "Fixierungen nicht aufheben";
            this.chkFixierungenNichtAufheben.UseVisualStyleBackColor = true;
            this.chkFixierungenNichtAufheben.VorbelegungAktiv = false;
            // 
            // chkIstanpassungNurFuerFreigegebene
            // 
            this.chkIstanpassungNurFuerFreigegebene.AutoSize = true;
            this.chkIstanpassungNurFuerFreigegebene.ControlBOProperty = "";
            this.chkIstanpassungNurFuerFreigegebene.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkIstanpassungNurFuerFreigegebene.Location = new System.Drawing.Point(3, 196);
            this.chkIstanpassungNurFuerFreigegebene.Name = "chkIstanpassungNurFuerFreigegebene";
            this.chkIstanpassungNurFuerFreigegebene.Size = new System.Drawing.Size(252, 17);
            this.chkIstanpassungNurFuerFreigegebene.TabIndex = 139;
            this.chkIstanpassungNurFuerFreigegebene.Text = "Istanpassung nur für freigegebene Arbeitsgänge\r\n";
            this.chkIstanpassungNurFuerFreigegebene.UseVisualStyleBackColor = true;
            this.chkIstanpassungNurFuerFreigegebene.VorbelegungAktiv = false;
            // 
            // chkStartPlanBAInVergangenheit
            // 
            this.chkStartPlanBAInVergangenheit.AutoSize = true;
            this.chkStartPlanBAInVergangenheit.ControlBOProperty = "";
            this.chkStartPlanBAInVergangenheit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkStartPlanBAInVergangenheit.Location = new System.Drawing.Point(3, 173);
            this.chkStartPlanBAInVergangenheit.Name = "chkStartPlanBAInVergangenheit";
            this.chkStartPlanBAInVergangenheit.Size = new System.Drawing.Size(320, 17);
            this.chkStartPlanBAInVergangenheit.TabIndex = 138;
            this.chkStartPlanBAInVergangenheit.Text = "Start von Planbetriebsaufträgen in der Vergangenheit zulassen";
            this.chkStartPlanBAInVergangenheit.UseVisualStyleBackColor = true;
            this.chkStartPlanBAInVergangenheit.VorbelegungAktiv = false;
            // 
            // grpSchiebeoptionen
            // 
            this.grpSchiebeoptionen.BackColor = System.Drawing.Color.Transparent;
            this.grpSchiebeoptionen.Controls.Add(this.rbPassivMitschieben);
            this.grpSchiebeoptionen.Controls.Add(this.rbBeiLinksNachf);
            this.grpSchiebeoptionen.Controls.Add(this.rbNurVorherige);
            this.grpSchiebeoptionen.Controls.Add(this.rbNurNachfolgende);
            this.grpSchiebeoptionen.Controls.Add(this.rbAlleAnderenArbeitsgaenge);
            this.grpSchiebeoptionen.Controls.Add(this.rbNurDiesenArbeitsgang);
            this.grpSchiebeoptionen.Location = new System.Drawing.Point(3, 3);
            this.grpSchiebeoptionen.Name = "grpSchiebeoptionen";
            this.grpSchiebeoptionen.Size = new System.Drawing.Size(297, 164);
            this.grpSchiebeoptionen.TabIndex = 137;
            this.grpSchiebeoptionen.TabStop = false;
            this.grpSchiebeoptionen.Text = "Schiebeoptionen innerhalb des Arbeitsplans";
            // 
            // rbPassivMitschieben
            // 
            this.rbPassivMitschieben.AutoSize = true;
            this.rbPassivMitschieben.ControlBOProperty = "";
            this.rbPassivMitschieben.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbPassivMitschieben.Location = new System.Drawing.Point(7, 144);
            this.rbPassivMitschieben.Name = "rbPassivMitschieben";
            this.rbPassivMitschieben.Size = new System.Drawing.Size(186, 17);
            this.rbPassivMitschieben.TabIndex = 59;
            this.rbPassivMitschieben.Text = "Passive Arbeitsgänge mitschieben";
            this.rbPassivMitschieben.UseVisualStyleBackColor = true;
            this.rbPassivMitschieben.VorbelegungAktiv = true;
            // 
            // rbBeiLinksNachf
            // 
            this.rbBeiLinksNachf.AutoSize = true;
            this.rbBeiLinksNachf.ControlBOProperty = "";
            this.rbBeiLinksNachf.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbBeiLinksNachf.Location = new System.Drawing.Point(7, 120);
            this.rbBeiLinksNachf.Name = "rbBeiLinksNachf";
            this.rbBeiLinksNachf.Size = new System.Drawing.Size(225, 17);
            this.rbBeiLinksNachf.TabIndex = 5;
            this.rbBeiLinksNachf.Text = "bei links Nachf. halten, bei rechts auffüllen";
            this.rbBeiLinksNachf.UseVisualStyleBackColor = true;
            this.rbBeiLinksNachf.VorbelegungAktiv = true;
            // 
            // rbNurVorherige
            // 
            this.rbNurVorherige.AutoSize = true;
            this.rbNurVorherige.ControlBOProperty = "";
            this.rbNurVorherige.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbNurVorherige.Location = new System.Drawing.Point(7, 95);
            this.rbNurVorherige.Name = "rbNurVorherige";
            this.rbNurVorherige.Size = new System.Drawing.Size(175, 17);
            this.rbNurVorherige.TabIndex = 4;
            this.rbNurVorherige.Text = "nur die vorherigen Arbeitsgänge";
            this.rbNurVorherige.UseVisualStyleBackColor = true;
            this.rbNurVorherige.VorbelegungAktiv = true;
            // 
            // rbNurNachfolgende
            // 
            this.rbNurNachfolgende.AutoSize = true;
            this.rbNurNachfolgende.ControlBOProperty = "";
            this.rbNurNachfolgende.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbNurNachfolgende.Location = new System.Drawing.Point(7, 70);
            this.rbNurNachfolgende.Name = "rbNurNachfolgende";
            this.rbNurNachfolgende.Size = new System.Drawing.Size(196, 17);
            this.rbNurNachfolgende.TabIndex = 3;
            this.rbNurNachfolgende.Text = "nur die nachfolgenden Arbeitsgänge";
            this.rbNurNachfolgende.UseVisualStyleBackColor = true;
            this.rbNurNachfolgende.VorbelegungAktiv = true;
            // 
            // rbAlleAnderenArbeitsgaenge
            // 
            this.rbAlleAnderenArbeitsgaenge.AutoSize = true;
            this.rbAlleAnderenArbeitsgaenge.ControlBOProperty = "";
            this.rbAlleAnderenArbeitsgaenge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbAlleAnderenArbeitsgaenge.Location = new System.Drawing.Point(7, 45);
            this.rbAlleAnderenArbeitsgaenge.Name = "rbAlleAnderenArbeitsgaenge";
            this.rbAlleAnderenArbeitsgaenge.Size = new System.Drawing.Size(207, 17);
            this.rbAlleAnderenArbeitsgaenge.TabIndex = 1;
            this.rbAlleAnderenArbeitsgaenge.Text = "alle anderen Arbeitsgänge mitschieben";
            this.rbAlleAnderenArbeitsgaenge.UseVisualStyleBackColor = true;
            this.rbAlleAnderenArbeitsgaenge.VorbelegungAktiv = true;
            // 
            // rbNurDiesenArbeitsgang
            // 
            this.rbNurDiesenArbeitsgang.AutoSize = true;
            this.rbNurDiesenArbeitsgang.Checked = true;
            this.rbNurDiesenArbeitsgang.ControlBOProperty = "";
            this.rbNurDiesenArbeitsgang.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rbNurDiesenArbeitsgang.Location = new System.Drawing.Point(7, 20);
            this.rbNurDiesenArbeitsgang.Name = "rbNurDiesenArbeitsgang";
            this.rbNurDiesenArbeitsgang.Size = new System.Drawing.Size(133, 17);
            this.rbNurDiesenArbeitsgang.TabIndex = 0;
            this.rbNurDiesenArbeitsgang.TabStop = true;
            this.rbNurDiesenArbeitsgang.Text = "nur diesen Arbeitsgang";
            this.rbNurDiesenArbeitsgang.UseVisualStyleBackColor = true;
            this.rbNurDiesenArbeitsgang.VorbelegungAktiv = true;
            // 
            // lanveNiaTerminierungsOptionen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkIstanpassungParallelFremdFolgeAfosVerschieben);
            this.Controls.Add(this.chkIstanpassungPreventEigeneAGMitschieben);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans);
            this.Controls.Add(this.chkAlleAGOhneISTZustandVerschieben);
            this.Controls.Add(this.chkHinterFreigegebeneAnhaengen);
            this.Controls.Add(this.chkFixierungenNichtAufheben);
            this.Controls.Add(this.chkIstanpassungNurFuerFreigegebene);
            this.Controls.Add(this.chkStartPlanBAInVergangenheit);
            this.Controls.Add(this.grpSchiebeoptionen);
            this.Name = "lanveNiaTerminierungsOptionen";
            this.Size = new System.Drawing.Size(608, 357);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.grpSchiebeoptionen.ResumeLayout(false);
            this.grpSchiebeoptionen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        
    }
}
