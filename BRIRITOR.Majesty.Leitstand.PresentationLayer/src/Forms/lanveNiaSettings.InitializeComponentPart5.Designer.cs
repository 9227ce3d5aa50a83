namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaSettings
    {
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponentPart5()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaSettings));

            // 
            // opgMenue
            // 
            this.opgMenue.Name = "opgMenue";
            this.opgMenue.TabStop = true;
            this.opgMenue.UseVisualStyleBackColor = true;
            this.opgMenue.VorbelegungAktiv = false;
            this.opgMenue.CheckedChanged += new System.EventHandler(this.opgMenue_CheckedChanged);
            // 
            // opgTerminierung
            // 
            resources.ApplyResources(this.opgTerminierung, "opgTerminierung");
            this.opgTerminierung.ControlBOProperty = null;
            this.opgTerminierung.Name = "opgTerminierung";
            this.opgTerminierung.TabStop = true;
            this.opgTerminierung.UseVisualStyleBackColor = true;
            this.opgTerminierung.VorbelegungAktiv = false;
            this.opgTerminierung.CheckedChanged += new System.EventHandler(this.opgTerminierung_CheckedChanged);
            // 
            // opgIstanpassung
            // 
            resources.ApplyResources(this.opgIstanpassung, "opgIstanpassung");
            this.opgIstanpassung.ControlBOProperty = null;
            this.opgIstanpassung.Name = "opgIstanpassung";
            this.opgIstanpassung.TabStop = true;
            this.opgIstanpassung.UseVisualStyleBackColor = true;
            this.opgIstanpassung.VorbelegungAktiv = false;
            this.opgIstanpassung.CheckedChanged += new System.EventHandler(this.opgIstanpassung_CheckedChanged);
            // 
            // tabPageIstanpassungsoptionen
            // 
            this.tabPageIstanpassungsoptionen.Controls.Add(this.lanveNiaCheckbox25);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.lanveNiaLabel84);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.txtIstanpassungAbstand);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.lanveNiaLabel83);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.chkIstanpassungBisDatum);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.ckIstanpassungBisTage);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.lanveNiaLabel78);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.txtIstanpassungBisTage);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.lanveNiaLabel77);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.lanveNiaLabel76);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.txtIstanpassungBisDatum);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.chkIstanpassungParallelFremdFolgeAfosVerschieben);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.chkIstanpassungPreventEigeneAGMitschieben);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.groupBox14);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.chkAlleAGOhneISTZustandVerschieben);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.panel12);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.chkFixierungenNichtAufheben);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.chkIstanpassungNurFuerFreigegebene);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.chkStartPlanBAInVergangenheit);
            this.tabPageIstanpassungsoptionen.Controls.Add(this.grpSchiebeoptionen);
            this.tabPageIstanpassungsoptionen.HorizontalScrollbarBarColor = true;
            this.tabPageIstanpassungsoptionen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageIstanpassungsoptionen.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageIstanpassungsoptionen, "tabPageIstanpassungsoptionen");
            this.tabPageIstanpassungsoptionen.Name = "tabPageIstanpassungsoptionen";
            this.tabPageIstanpassungsoptionen.UseVisualStyleBackColor = true;
            this.tabPageIstanpassungsoptionen.VerticalScrollbarBarColor = true;
            this.tabPageIstanpassungsoptionen.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageIstanpassungsoptionen.VerticalScrollbarSize = 10;
            // 
            // lanveNiaCheckbox25
            // 
            resources.ApplyResources(this.lanveNiaCheckbox25, "lanveNiaCheckbox25");
            this.lanveNiaCheckbox25.ControlBOProperty = "IstanpassungFreigegebeneNachVorneZiehen";
            this.lanveNiaCheckbox25.Name = "lanveNiaCheckbox25";
            this.lanveNiaCheckbox25.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox25.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel84
            // 
            resources.ApplyResources(this.lanveNiaLabel84, "lanveNiaLabel84");
            this.lanveNiaLabel84.LabeledControl = null;
            this.lanveNiaLabel84.Name = "lanveNiaLabel84";

            // 
            // txtIstanpassungAbstand
            // 
            this.txtIstanpassungAbstand.ControlBOProperty = null;
            resources.ApplyResources(this.txtIstanpassungAbstand, "txtIstanpassungAbstand");
            this.txtIstanpassungAbstand.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.txtIstanpassungAbstand.Name = "txtIstanpassungAbstand";
            this.txtIstanpassungAbstand.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel83
            // 
            resources.ApplyResources(this.lanveNiaLabel83, "lanveNiaLabel83");
            this.lanveNiaLabel83.LabeledControl = null;
            this.lanveNiaLabel83.Name = "lanveNiaLabel83";

            // 
            // chkIstanpassungBisDatum
            // 
            resources.ApplyResources(this.chkIstanpassungBisDatum, "chkIstanpassungBisDatum");
            this.chkIstanpassungBisDatum.Name = "chkIstanpassungBisDatum";
            this.chkIstanpassungBisDatum.UseVisualStyleBackColor = true;
            this.chkIstanpassungBisDatum.CheckedChanged += new System.EventHandler(this.chkIstanpassungBisDatum_CheckedChanged);
            // 
            // ckIstanpassungBisTage
            // 
            resources.ApplyResources(this.ckIstanpassungBisTage, "ckIstanpassungBisTage");
            this.ckIstanpassungBisTage.Name = "ckIstanpassungBisTage";
            this.ckIstanpassungBisTage.UseVisualStyleBackColor = true;
            this.ckIstanpassungBisTage.CheckedChanged += new System.EventHandler(this.ckIstanpassungBisTage_CheckedChanged);
            // 
            // lanveNiaLabel78
            // 
            resources.ApplyResources(this.lanveNiaLabel78, "lanveNiaLabel78");
            this.lanveNiaLabel78.LabeledControl = null;
            this.lanveNiaLabel78.Name = "lanveNiaLabel78";

            // 
            // txtIstanpassungBisTage
            // 
            this.txtIstanpassungBisTage.ControlBOProperty = null;
            resources.ApplyResources(this.txtIstanpassungBisTage, "txtIstanpassungBisTage");
            this.txtIstanpassungBisTage.Name = "txtIstanpassungBisTage";
            this.txtIstanpassungBisTage.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel77
            // 
            resources.ApplyResources(this.lanveNiaLabel77, "lanveNiaLabel77");
            this.lanveNiaLabel77.LabeledControl = null;
            this.lanveNiaLabel77.Name = "lanveNiaLabel77";
            // 
            // lanveNiaLabel76
            // 
            resources.ApplyResources(this.lanveNiaLabel76, "lanveNiaLabel76");
            this.lanveNiaLabel76.LabeledControl = null;
            this.lanveNiaLabel76.Name = "lanveNiaLabel76";

            // 
            // txtIstanpassungBisDatum
            // 
            this.txtIstanpassungBisDatum.ControlBOProperty = null;
            this.txtIstanpassungBisDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.txtIstanpassungBisDatum, "txtIstanpassungBisDatum");
            this.txtIstanpassungBisDatum.Name = "txtIstanpassungBisDatum";
            // 
            // chkIstanpassungParallelFremdFolgeAfosVerschieben
            // 
            resources.ApplyResources(this.chkIstanpassungParallelFremdFolgeAfosVerschieben, "chkIstanpassungParallelFremdFolgeAfosVerschieben");
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.ControlBOProperty = "IstanpassungParallelFremdFolgeAfosVerschieben";
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.Name = "chkIstanpassungParallelFremdFolgeAfosVerschieben";
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.UseVisualStyleBackColor = true;
            this.chkIstanpassungParallelFremdFolgeAfosVerschieben.VorbelegungAktiv = false;
            // 
            // chkIstanpassungPreventEigeneAGMitschieben
            // 
            resources.ApplyResources(this.chkIstanpassungPreventEigeneAGMitschieben, "chkIstanpassungPreventEigeneAGMitschieben");
            this.chkIstanpassungPreventEigeneAGMitschieben.ControlBOProperty = "IstanpassungPreventEigeneAGMitschieben";
            this.chkIstanpassungPreventEigeneAGMitschieben.Name = "chkIstanpassungPreventEigeneAGMitschieben";
            this.chkIstanpassungPreventEigeneAGMitschieben.UseVisualStyleBackColor = true;
            this.chkIstanpassungPreventEigeneAGMitschieben.VorbelegungAktiv = false;
            
            // 
            //	groupBox14
            // 
            this.groupBox14.Controls.Add(this.chkIstanpassungOptionenStrukturLueckenFuellen);
            this.groupBox14.Controls.Add(this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA);
            this.groupBox14.Controls.Add(this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA);
            this.groupBox14.Controls.Add(this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA);
            this.groupBox14.Controls.Add(this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA);
            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;
            // 
            //	chkIstanpassungOptionenStrukturLueckenFuellen
            // 
            resources.ApplyResources(this.chkIstanpassungOptionenStrukturLueckenFuellen, "chkIstanpassungOptionenStrukturLueckenFuellen");
            this.chkIstanpassungOptionenStrukturLueckenFuellen.ControlBOProperty = "";
            this.chkIstanpassungOptionenStrukturLueckenFuellen.Name = "chkIstanpassungOptionenStrukturLueckenFuellen";
            this.chkIstanpassungOptionenStrukturLueckenFuellen.UseVisualStyleBackColor = true;
            this.chkIstanpassungOptionenStrukturLueckenFuellen.VorbelegungAktiv = false;
            // 
            //	IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA
            // 
            resources.ApplyResources(this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA, "IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA");
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.ControlBOProperty = null;
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Name = "IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA";
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.UseVisualStyleBackColor = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.VorbelegungAktiv = true;

            // 
            //	IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA
            // 
            resources.ApplyResources(this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA, "IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA");
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.ControlBOProperty = null;
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Name = "IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA";
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.UseVisualStyleBackColor = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.VorbelegungAktiv = true;

            // 
            //	IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA
            // 
            resources.ApplyResources(this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA, "IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA");
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.ControlBOProperty = null;
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.Name = "IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA";
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.UseVisualStyleBackColor = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.VorbelegungAktiv = true;

            // 
            //	IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA
            // 
            resources.ApplyResources(this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA, "IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA");
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.Checked = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.ControlBOProperty = null;
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.Name = "IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA";
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.TabStop = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.UseVisualStyleBackColor = true;
            this.IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.VorbelegungAktiv = true;
            // 
            // chkIstanpassungKonsistenzInnerhalbDesArbeitsplans
            // 
            resources.ApplyResources(this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans, "chkIstanpassungKonsistenzInnerhalbDesArbeitsplans");
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.ControlBOProperty = "IstanpassungKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen";
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.Name = "chkIstanpassungKonsistenzInnerhalbDesArbeitsplans";
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.UseVisualStyleBackColor = true;
            this.chkIstanpassungKonsistenzInnerhalbDesArbeitsplans.VorbelegungAktiv = false;
            // 
            // chkAlleAGOhneISTZustandVerschieben
            // 
            resources.ApplyResources(this.chkAlleAGOhneISTZustandVerschieben, "chkAlleAGOhneISTZustandVerschieben");
            this.chkAlleAGOhneISTZustandVerschieben.ControlBOProperty = "IstanpassungAlleAGOhneISTZustandVerschieben";
            this.chkAlleAGOhneISTZustandVerschieben.Name = "chkAlleAGOhneISTZustandVerschieben";
            this.chkAlleAGOhneISTZustandVerschieben.UseVisualStyleBackColor = true;
            this.chkAlleAGOhneISTZustandVerschieben.VorbelegungAktiv = false;
            // 
            //	panel12
            // 
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.BackColor = System.Drawing.Color.FromArgb(246, 136, 34);
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.lanveNiaLabel25);
            this.panel12.Name = "panel12";
            // 
            // lanveNiaLabel25
            // 
            resources.ApplyResources(this.lanveNiaLabel25, "lanveNiaLabel25");
            this.lanveNiaLabel25.LabeledControl = null;
            this.lanveNiaLabel25.Name = "lanveNiaLabel25";
            // 
            // chkFixierungenNichtAufheben
            // 
            resources.ApplyResources(this.chkFixierungenNichtAufheben, "chkFixierungenNichtAufheben");
            this.chkFixierungenNichtAufheben.ControlBOProperty = "IstanpassungFixierungNichtAufheben";
            this.chkFixierungenNichtAufheben.Name = "chkFixierungenNichtAufheben";
            this.chkFixierungenNichtAufheben.UseVisualStyleBackColor = true;
            this.chkFixierungenNichtAufheben.VorbelegungAktiv = false;
            // 
            // chkIstanpassungNurFuerFreigegebene
            // 
            resources.ApplyResources(this.chkIstanpassungNurFuerFreigegebene, "chkIstanpassungNurFuerFreigegebene");
            this.chkIstanpassungNurFuerFreigegebene.ControlBOProperty = "IstanpassungNurFuerFreigegebene";
            this.chkIstanpassungNurFuerFreigegebene.Name = "chkIstanpassungNurFuerFreigegebene";
            this.chkIstanpassungNurFuerFreigegebene.UseVisualStyleBackColor = true;
            this.chkIstanpassungNurFuerFreigegebene.VorbelegungAktiv = false;
            // 
            // chkStartPlanBAInVergangenheit
            // 
            resources.ApplyResources(this.chkStartPlanBAInVergangenheit, "chkStartPlanBAInVergangenheit");
            this.chkStartPlanBAInVergangenheit.ControlBOProperty = "IstanpassungInVergangenheitZulassen";
            this.chkStartPlanBAInVergangenheit.Name = "chkStartPlanBAInVergangenheit";
            this.chkStartPlanBAInVergangenheit.UseVisualStyleBackColor = true;
            this.chkStartPlanBAInVergangenheit.VorbelegungAktiv = false;
            // 
            // grpSchiebeoptionen
            // 
            this.grpSchiebeoptionen.BackColor = System.Drawing.Color.Transparent;
            this.grpSchiebeoptionen.Controls.Add(this.chkIstanpassungsOptionenPassivMitschieben);
            this.grpSchiebeoptionen.Controls.Add(this.rbBeiLinksNachf);
            this.grpSchiebeoptionen.Controls.Add(this.rbNurVorherige);
            this.grpSchiebeoptionen.Controls.Add(this.rbNurNachfolgende);
            this.grpSchiebeoptionen.Controls.Add(this.rbAlleAnderenArbeitsgaenge);
            this.grpSchiebeoptionen.Controls.Add(this.rbNurDiesenArbeitsgang);
            resources.ApplyResources(this.grpSchiebeoptionen, "grpSchiebeoptionen");
            this.grpSchiebeoptionen.Name = "grpSchiebeoptionen";
            this.grpSchiebeoptionen.TabStop = false;
            // 
            // chkIstanpassungsOptionenPassivMitschieben
            // 
            resources.ApplyResources(this.chkIstanpassungsOptionenPassivMitschieben, "chkIstanpassungsOptionenPassivMitschieben");
            this.chkIstanpassungsOptionenPassivMitschieben.ControlBOProperty = "IstanpassungOptionenPassiveAGMitschieben";
            this.chkIstanpassungsOptionenPassivMitschieben.Name = "chkIstanpassungsOptionenPassivMitschieben";
            this.chkIstanpassungsOptionenPassivMitschieben.UseVisualStyleBackColor = true;
            this.chkIstanpassungsOptionenPassivMitschieben.VorbelegungAktiv = false;
            // 
            // rbBeiLinksNachf
            // 
            resources.ApplyResources(this.rbBeiLinksNachf, "rbBeiLinksNachf");
            this.rbBeiLinksNachf.ControlBOProperty = "IstanpassungOptionenLinksNachfuellen";
            this.rbBeiLinksNachf.Name = "rbBeiLinksNachf";
            this.rbBeiLinksNachf.UseVisualStyleBackColor = true;
            this.rbBeiLinksNachf.VorbelegungAktiv = true;
            // 
            // rbNurVorherige
            // 
            resources.ApplyResources(this.rbNurVorherige, "rbNurVorherige");
            this.rbNurVorherige.ControlBOProperty = "IstanpassungOptionenNurDieVorherigenAG";
            this.rbNurVorherige.Name = "rbNurVorherige";
            this.rbNurVorherige.UseVisualStyleBackColor = true;
            this.rbNurVorherige.VorbelegungAktiv = true;
            // 
            // rbNurNachfolgende
            // 
            resources.ApplyResources(this.rbNurNachfolgende, "rbNurNachfolgende");
            this.rbNurNachfolgende.ControlBOProperty = "IstanpassungOptionenNurDieNachfolgendenAG";
            this.rbNurNachfolgende.Name = "rbNurNachfolgende";
            this.rbNurNachfolgende.UseVisualStyleBackColor = true;
            this.rbNurNachfolgende.VorbelegungAktiv = true;
            // 
            // rbAlleAnderenArbeitsgaenge
            // 
            resources.ApplyResources(this.rbAlleAnderenArbeitsgaenge, "rbAlleAnderenArbeitsgaenge");
            this.rbAlleAnderenArbeitsgaenge.ControlBOProperty = "IstanpassungOptionenAlleAnderenAG";
            this.rbAlleAnderenArbeitsgaenge.Name = "rbAlleAnderenArbeitsgaenge";
            this.rbAlleAnderenArbeitsgaenge.UseVisualStyleBackColor = true;
            this.rbAlleAnderenArbeitsgaenge.VorbelegungAktiv = true;
            this.rbAlleAnderenArbeitsgaenge.CheckedChanged += new System.EventHandler(this.rbAlleAnderenArbeitsgaenge_CheckedChanged);
            // 
            // rbNurDiesenArbeitsgang
            // 
            resources.ApplyResources(this.rbNurDiesenArbeitsgang, "rbNurDiesenArbeitsgang");
            this.rbNurDiesenArbeitsgang.Checked = true;
            this.rbNurDiesenArbeitsgang.ControlBOProperty = "IstanpassungOptionenNurDiesenAG";
            this.rbNurDiesenArbeitsgang.Name = "rbNurDiesenArbeitsgang";
            this.rbNurDiesenArbeitsgang.TabStop = true;
            this.rbNurDiesenArbeitsgang.UseVisualStyleBackColor = true;
            this.rbNurDiesenArbeitsgang.VorbelegungAktiv = true;
            // 
            // tabPageTerminierungsoptionen
            // 
            this.tabPageTerminierungsoptionen.Controls.Add(this.lanveNiaLabel108);
            this.tabPageTerminierungsoptionen.Controls.Add(this.txtTerminierOptionenMindestabstand);
            this.tabPageTerminierungsoptionen.Controls.Add(this.lanveNiaLabel109);
            this.tabPageTerminierungsoptionen.Controls.Add(this.chkTerminierOptionenInVergangenheitZulassen);
            this.tabPageTerminierungsoptionen.Controls.Add(this.chkTerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen);
            this.tabPageTerminierungsoptionen.Controls.Add(this.grpSchiebenZusammenhaengendeBetriebsauftraege);
            this.tabPageTerminierungsoptionen.Controls.Add(this.panel13);
            this.tabPageTerminierungsoptionen.Controls.Add(this.groupBox2);
            this.tabPageTerminierungsoptionen.HorizontalScrollbarBarColor = true;
            this.tabPageTerminierungsoptionen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageTerminierungsoptionen.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageTerminierungsoptionen, "tabPageTerminierungsoptionen");
            this.tabPageTerminierungsoptionen.Name = "tabPageTerminierungsoptionen";
            this.tabPageTerminierungsoptionen.UseVisualStyleBackColor = true;
            this.tabPageTerminierungsoptionen.VerticalScrollbarBarColor = true;
            this.tabPageTerminierungsoptionen.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageTerminierungsoptionen.VerticalScrollbarSize = 10;
            // 
            // lanveNiaLabel108
            // 
            resources.ApplyResources(this.lanveNiaLabel108, "lanveNiaLabel108");
            this.lanveNiaLabel108.LabeledControl = null;
            this.lanveNiaLabel108.Name = "lanveNiaLabel108";

            // 
            // txtTerminierOptionenMindestabstand
            // 
            this.txtTerminierOptionenMindestabstand.ControlBOProperty = null;
            resources.ApplyResources(this.txtTerminierOptionenMindestabstand, "txtTerminierOptionenMindestabstand");
            this.txtTerminierOptionenMindestabstand.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.txtTerminierOptionenMindestabstand.Name = "txtTerminierOptionenMindestabstand";
            this.txtTerminierOptionenMindestabstand.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel109
            // 
            resources.ApplyResources(this.lanveNiaLabel109, "lanveNiaLabel109");
            this.lanveNiaLabel109.LabeledControl = null;
            this.lanveNiaLabel109.Name = "lanveNiaLabel109";

            // 
            // chkTerminierOptionenInVergangenheitZulassen
            // 
            resources.ApplyResources(this.chkTerminierOptionenInVergangenheitZulassen, "chkTerminierOptionenInVergangenheitZulassen");
            this.chkTerminierOptionenInVergangenheitZulassen.ControlBOProperty = "TerminierOptionenInVergangenheitZulassen";
            this.chkTerminierOptionenInVergangenheitZulassen.Name = "chkTerminierOptionenInVergangenheitZulassen";
            this.chkTerminierOptionenInVergangenheitZulassen.UseVisualStyleBackColor = true;
            this.chkTerminierOptionenInVergangenheitZulassen.VorbelegungAktiv = false;
            // 
            // chkTerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen
            // 
            resources.ApplyResources(this.chkTerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen, "chkTerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen");
            this.chkTerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen.ControlBOProperty = "TerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen";
            this.chkTerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen.Name = "chkTerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen";
            this.chkTerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen.UseVisualStyleBackColor = true;
            this.chkTerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen.VorbelegungAktiv = false;
            // 
            //	grpSchiebenZusammenhaengendeBetriebsauftraege
            // 
            this.grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(this.chkTerminierOptionenStrukturLueckenFuellen);
            this.grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(this.SchiebeVarianteStrukturUeberGeordnetenBA);
            this.grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(this.SchiebeVarianteStrukturUnterGeordnetenBA);
            this.grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(this.SchiebeVarianteStrukturAlleAnderenBA);
            this.grpSchiebenZusammenhaengendeBetriebsauftraege.Controls.Add(this.SchiebeVarianteStrukturNurDiesenBA);
            resources.ApplyResources(this.grpSchiebenZusammenhaengendeBetriebsauftraege, "grpSchiebenZusammenhaengendeBetriebsauftraege");
            this.grpSchiebenZusammenhaengendeBetriebsauftraege.Name = "grpSchiebenZusammenhaengendeBetriebsauftraege";
            this.grpSchiebenZusammenhaengendeBetriebsauftraege.TabStop = false;
            // 
            //	chkTerminierOptionenStrukturLueckenFuellen
            // 
            resources.ApplyResources(this.chkTerminierOptionenStrukturLueckenFuellen, "chkTerminierOptionenStrukturLueckenFuellen");
            this.chkTerminierOptionenStrukturLueckenFuellen.ControlBOProperty = "";
            this.chkTerminierOptionenStrukturLueckenFuellen.Name = "chkTerminierOptionenStrukturLueckenFuellen";
            this.chkTerminierOptionenStrukturLueckenFuellen.UseVisualStyleBackColor = true;
            this.chkTerminierOptionenStrukturLueckenFuellen.VorbelegungAktiv = false;
            // 
            //	SchiebeVarianteStrukturUeberGeordnetenBA
            // 
            resources.ApplyResources(this.SchiebeVarianteStrukturUeberGeordnetenBA, "SchiebeVarianteStrukturUeberGeordnetenBA");
            this.SchiebeVarianteStrukturUeberGeordnetenBA.ControlBOProperty = null;
            this.SchiebeVarianteStrukturUeberGeordnetenBA.Name = "SchiebeVarianteStrukturUeberGeordnetenBA";
            this.SchiebeVarianteStrukturUeberGeordnetenBA.UseVisualStyleBackColor = true;
            this.SchiebeVarianteStrukturUeberGeordnetenBA.VorbelegungAktiv = true;

            // 
            //	SchiebeVarianteStrukturUnterGeordnetenBA
            // 
            resources.ApplyResources(this.SchiebeVarianteStrukturUnterGeordnetenBA, "SchiebeVarianteStrukturUnterGeordnetenBA");
            this.SchiebeVarianteStrukturUnterGeordnetenBA.ControlBOProperty = null;
            this.SchiebeVarianteStrukturUnterGeordnetenBA.Name = "SchiebeVarianteStrukturUnterGeordnetenBA";
            this.SchiebeVarianteStrukturUnterGeordnetenBA.UseVisualStyleBackColor = true;
            this.SchiebeVarianteStrukturUnterGeordnetenBA.VorbelegungAktiv = true;

            // 
            //	SchiebeVarianteStrukturAlleAnderenBA
            // 
            resources.ApplyResources(this.SchiebeVarianteStrukturAlleAnderenBA, "SchiebeVarianteStrukturAlleAnderenBA");
            this.SchiebeVarianteStrukturAlleAnderenBA.ControlBOProperty = null;
            this.SchiebeVarianteStrukturAlleAnderenBA.Name = "SchiebeVarianteStrukturAlleAnderenBA";
            this.SchiebeVarianteStrukturAlleAnderenBA.UseVisualStyleBackColor = true;
            this.SchiebeVarianteStrukturAlleAnderenBA.VorbelegungAktiv = true;

            // 
            //	SchiebeVarianteStrukturNurDiesenBA
            // 
            resources.ApplyResources(this.SchiebeVarianteStrukturNurDiesenBA, "SchiebeVarianteStrukturNurDiesenBA");
            this.SchiebeVarianteStrukturNurDiesenBA.Checked = true;
            this.SchiebeVarianteStrukturNurDiesenBA.ControlBOProperty = null;
            this.SchiebeVarianteStrukturNurDiesenBA.Name = "SchiebeVarianteStrukturNurDiesenBA";
            this.SchiebeVarianteStrukturNurDiesenBA.TabStop = true;
            this.SchiebeVarianteStrukturNurDiesenBA.UseVisualStyleBackColor = true;
            this.SchiebeVarianteStrukturNurDiesenBA.VorbelegungAktiv = true;
            // 
            //	panel13
            // 
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.BackColor = System.Drawing.Color.FromArgb(246, 136, 34);
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.Controls.Add(this.lanveNiaLabel26);
            this.panel13.Name = "panel13";
            // 
            // lanveNiaLabel26
            // 
            resources.ApplyResources(this.lanveNiaLabel26, "lanveNiaLabel26");
            this.lanveNiaLabel26.LabeledControl = null;
            this.lanveNiaLabel26.Name = "lanveNiaLabel26";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.chkTerminierOptionenPassiveAGMitschieben);
            this.groupBox2.Controls.Add(this.optTerminierOptionenLinksNachfuellen);
            this.groupBox2.Controls.Add(this.optTerminierOptionenNurDieVorherigenAG);
            this.groupBox2.Controls.Add(this.optTerminierOptionenNurDieNachfolgendenAG);
            this.groupBox2.Controls.Add(this.optTerminierOptionenAlleAnderenAG);
            this.groupBox2.Controls.Add(this.optTerminierOptionenNurDiesenAG);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // chkTerminierOptionenPassiveAGMitschieben
            // 
            resources.ApplyResources(this.chkTerminierOptionenPassiveAGMitschieben, "chkTerminierOptionenPassiveAGMitschieben");
            this.chkTerminierOptionenPassiveAGMitschieben.ControlBOProperty = "TerminierOptionenPassiveAGMitschieben";
            this.chkTerminierOptionenPassiveAGMitschieben.Name = "chkTerminierOptionenPassiveAGMitschieben";
            this.chkTerminierOptionenPassiveAGMitschieben.UseVisualStyleBackColor = true;
            this.chkTerminierOptionenPassiveAGMitschieben.VorbelegungAktiv = false;
            // 
            // optTerminierOptionenLinksNachfuellen
            // 
            resources.ApplyResources(this.optTerminierOptionenLinksNachfuellen, "optTerminierOptionenLinksNachfuellen");
            this.optTerminierOptionenLinksNachfuellen.ControlBOProperty = "TerminierOptionenLinksNachfuellen";
            this.optTerminierOptionenLinksNachfuellen.Name = "optTerminierOptionenLinksNachfuellen";
            this.optTerminierOptionenLinksNachfuellen.UseVisualStyleBackColor = true;
            this.optTerminierOptionenLinksNachfuellen.VorbelegungAktiv = true;
            // 
            // optTerminierOptionenNurDieVorherigenAG
            // 
            resources.ApplyResources(this.optTerminierOptionenNurDieVorherigenAG, "optTerminierOptionenNurDieVorherigenAG");
            this.optTerminierOptionenNurDieVorherigenAG.ControlBOProperty = "TerminierOptionenNurDieVorherigenAG";
            this.optTerminierOptionenNurDieVorherigenAG.Name = "optTerminierOptionenNurDieVorherigenAG";
            this.optTerminierOptionenNurDieVorherigenAG.UseVisualStyleBackColor = true;
            this.optTerminierOptionenNurDieVorherigenAG.VorbelegungAktiv = true;
            // 
            // optTerminierOptionenNurDieNachfolgendenAG
            // 
            resources.ApplyResources(this.optTerminierOptionenNurDieNachfolgendenAG, "optTerminierOptionenNurDieNachfolgendenAG");
            this.optTerminierOptionenNurDieNachfolgendenAG.ControlBOProperty = "TerminierOptionenNurDieNachfolgendenAG";
            this.optTerminierOptionenNurDieNachfolgendenAG.Name = "optTerminierOptionenNurDieNachfolgendenAG";
            this.optTerminierOptionenNurDieNachfolgendenAG.UseVisualStyleBackColor = true;
            this.optTerminierOptionenNurDieNachfolgendenAG.VorbelegungAktiv = true;
            // 
            // optTerminierOptionenAlleAnderenAG
            // 
            resources.ApplyResources(this.optTerminierOptionenAlleAnderenAG, "optTerminierOptionenAlleAnderenAG");
            this.optTerminierOptionenAlleAnderenAG.ControlBOProperty = "TerminierOptionenAlleAnderenAG";
            this.optTerminierOptionenAlleAnderenAG.Name = "optTerminierOptionenAlleAnderenAG";
            this.optTerminierOptionenAlleAnderenAG.UseVisualStyleBackColor = true;
            this.optTerminierOptionenAlleAnderenAG.VorbelegungAktiv = true;
            this.optTerminierOptionenAlleAnderenAG.CheckedChanged += new System.EventHandler(this.OptTerminierOptionenAlleAnderenAgCheckedChanged);
            // 
            // optTerminierOptionenNurDiesenAG
            // 
            resources.ApplyResources(this.optTerminierOptionenNurDiesenAG, "optTerminierOptionenNurDiesenAG");
            this.optTerminierOptionenNurDiesenAG.Checked = true;
            this.optTerminierOptionenNurDiesenAG.ControlBOProperty = "TerminierOptionenNurDiesenAG";
            this.optTerminierOptionenNurDiesenAG.Name = "optTerminierOptionenNurDiesenAG";
            this.optTerminierOptionenNurDiesenAG.TabStop = true;
            this.optTerminierOptionenNurDiesenAG.UseVisualStyleBackColor = true;
            this.optTerminierOptionenNurDiesenAG.VorbelegungAktiv = true;
            // 
            // tabPageKonsistenzauomatikoptionen
            // 
            this.tabPageKonsistenzauomatikoptionen.Controls.Add(this.lanveNiaKonsistenzautomatikOptionen);
            this.tabPageKonsistenzauomatikoptionen.Controls.Add(this.panel37);
            this.tabPageKonsistenzauomatikoptionen.HorizontalScrollbarBarColor = true;
            this.tabPageKonsistenzauomatikoptionen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageKonsistenzauomatikoptionen.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageKonsistenzauomatikoptionen, "tabPageKonsistenzauomatikoptionen");
            this.tabPageKonsistenzauomatikoptionen.Name = "tabPageKonsistenzauomatikoptionen";
            this.tabPageKonsistenzauomatikoptionen.UseVisualStyleBackColor = true;
            this.tabPageKonsistenzauomatikoptionen.VerticalScrollbarBarColor = true;
            this.tabPageKonsistenzauomatikoptionen.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageKonsistenzauomatikoptionen.VerticalScrollbarSize = 10;
            // 
            // lanveNiaKonsistenzautomatikOptionen
            // 
            resources.ApplyResources(this.lanveNiaKonsistenzautomatikOptionen, "lanveNiaKonsistenzautomatikOptionen");
            this.lanveNiaKonsistenzautomatikOptionen.Name = "lanveNiaKonsistenzautomatikOptionen";
            // 
            // panel37
            // 
            resources.ApplyResources(this.panel37, "panel37");
            this.panel37.BackColor = System.Drawing.Color.FromArgb(246, 136, 34);
            this.panel37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel37.Controls.Add(this.lanveNiaLabel75);
            this.panel37.Name = "panel37";
            // 
            // lanveNiaLabel75
            // 
            resources.ApplyResources(this.lanveNiaLabel75, "lanveNiaLabel75");
            this.lanveNiaLabel75.LabeledControl = null;
            this.lanveNiaLabel75.Name = "lanveNiaLabel75";
            // 
            // tabPageSachkonto
            // 
            this.tabPageSachkonto.Controls.Add(this.chkPermSachkontoParallel);
            this.tabPageSachkonto.Controls.Add(this.chkSachkontoBestellungenInVergangenheitMitMengeNullBetrachten);
            this.tabPageSachkonto.Controls.Add(this.groupBox19);
            this.tabPageSachkonto.Controls.Add(this.chkSachkontoNurBARelevanteStuliAnzeigen);
            this.tabPageSachkonto.Controls.Add(this.panel24);
            this.tabPageSachkonto.Controls.Add(this.chkPermSachkontoAktiv);
            this.tabPageSachkonto.HorizontalScrollbarBarColor = true;
            this.tabPageSachkonto.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageSachkonto.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageSachkonto, "tabPageSachkonto");
            this.tabPageSachkonto.Name = "tabPageSachkonto";
            this.tabPageSachkonto.UseVisualStyleBackColor = true;
            this.tabPageSachkonto.VerticalScrollbarBarColor = true;
            this.tabPageSachkonto.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageSachkonto.VerticalScrollbarSize = 10;
            // 
            // chkPermSachkontoParallel
            // 
            resources.ApplyResources(this.chkPermSachkontoParallel, "chkPermSachkontoParallel");
            this.chkPermSachkontoParallel.ControlBOProperty = "PermanentesSachkontoParallelErstellen";
            this.chkPermSachkontoParallel.Name = "chkPermSachkontoParallel";
            this.chkPermSachkontoParallel.UseVisualStyleBackColor = true;
            this.chkPermSachkontoParallel.VorbelegungAktiv = false;
            // 
            // chkSachkontoBestellungenInVergangenheitMitMengeNullBetrachten
            // 
            resources.ApplyResources(this.chkSachkontoBestellungenInVergangenheitMitMengeNullBetrachten, "chkSachkontoBestellungenInVergangenheitMitMengeNullBetrachten");
            this.chkSachkontoBestellungenInVergangenheitMitMengeNullBetrachten.ControlBOProperty = "SachkontoBestellungenInVergangenheitMitMengeNullBetrachten";
            this.chkSachkontoBestellungenInVergangenheitMitMengeNullBetrachten.Name = "chkSachkontoBestellungenInVergangenheitMitMengeNullBetrachten";
            this.chkSachkontoBestellungenInVergangenheitMitMengeNullBetrachten.UseVisualStyleBackColor = true;
            this.chkSachkontoBestellungenInVergangenheitMitMengeNullBetrachten.VorbelegungAktiv = false;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.chkSachkontoMindestbestandBeruecksichtigen);
            this.groupBox19.Controls.Add(this.chkSachkontoUngepruefteWareneingaengeBeruecksichtigen);
            this.groupBox19.Controls.Add(this.lanveNiaCheckbox24);
            this.groupBox19.Controls.Add(this.lanveNiaCheckbox22);
            this.groupBox19.Controls.Add(this.lanveNiaCheckbox17);
            this.groupBox19.Controls.Add(this.lanveNiaCheckbox16);
            this.groupBox19.Controls.Add(this.lanveNiaCheckbox15);
            this.groupBox19.Controls.Add(this.lanveNiaCheckbox14);
            this.groupBox19.Controls.Add(this.lanveNiaCheckbox13);
            resources.ApplyResources(this.groupBox19, "groupBox19");
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.TabStop = false;
            // 
            // chkSachkontoMindestbestandBeruecksichtigen
            // 
            resources.ApplyResources(this.chkSachkontoMindestbestandBeruecksichtigen, "chkSachkontoMindestbestandBeruecksichtigen");
            this.chkSachkontoMindestbestandBeruecksichtigen.ControlBOProperty = "PermSachkontoSettings.MindestbestandBeruecksichtigen";
            this.chkSachkontoMindestbestandBeruecksichtigen.Name = "chkSachkontoMindestbestandBeruecksichtigen";
            this.chkSachkontoMindestbestandBeruecksichtigen.UseVisualStyleBackColor = true;
            this.chkSachkontoMindestbestandBeruecksichtigen.VorbelegungAktiv = false;
            // 
            // chkSachkontoUngepruefteWareneingaengeBeruecksichtigen
            // 
            resources.ApplyResources(this.chkSachkontoUngepruefteWareneingaengeBeruecksichtigen, "chkSachkontoUngepruefteWareneingaengeBeruecksichtigen");
            this.chkSachkontoUngepruefteWareneingaengeBeruecksichtigen.ControlBOProperty = "PermSachkontoSettings.UngepruefteWareneingaengeBeruecksichtigen";
            this.chkSachkontoUngepruefteWareneingaengeBeruecksichtigen.Name = "chkSachkontoUngepruefteWareneingaengeBeruecksichtigen";
            this.chkSachkontoUngepruefteWareneingaengeBeruecksichtigen.UseVisualStyleBackColor = true;
            this.chkSachkontoUngepruefteWareneingaengeBeruecksichtigen.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckbox24
            // 
            resources.ApplyResources(this.lanveNiaCheckbox24, "lanveNiaCheckbox24");
            this.lanveNiaCheckbox24.ControlBOProperty = "PermSachkontoSettings.BereitgestWareBerueck";
            this.lanveNiaCheckbox24.Name = "lanveNiaCheckbox24";
            this.lanveNiaCheckbox24.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox24.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckbox22
            // 
            resources.ApplyResources(this.lanveNiaCheckbox22, "lanveNiaCheckbox22");
            this.lanveNiaCheckbox22.ControlBOProperty = "PermSachkontoSettings.MitReparaturauftraegen";
            this.lanveNiaCheckbox22.Name = "lanveNiaCheckbox22";
            this.lanveNiaCheckbox22.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox22.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckbox17
            // 
            resources.ApplyResources(this.lanveNiaCheckbox17, "lanveNiaCheckbox17");
            this.lanveNiaCheckbox17.ControlBOProperty = "PermSachkontoSettings.BereitgestMatBerueck";
            this.lanveNiaCheckbox17.Name = "lanveNiaCheckbox17";
            this.lanveNiaCheckbox17.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox17.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckbox16
            // 
            resources.ApplyResources(this.lanveNiaCheckbox16, "lanveNiaCheckbox16");
            this.lanveNiaCheckbox16.ControlBOProperty = "PermSachkontoSettings.MitMaterialbestellungen";
            this.lanveNiaCheckbox16.Name = "lanveNiaCheckbox16";
            this.lanveNiaCheckbox16.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox16.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckbox15
            // 
            resources.ApplyResources(this.lanveNiaCheckbox15, "lanveNiaCheckbox15");
            this.lanveNiaCheckbox15.ControlBOProperty = "PermSachkontoSettings.MitRahmenbestellungen";
            this.lanveNiaCheckbox15.Name = "lanveNiaCheckbox15";
            this.lanveNiaCheckbox15.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox15.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckbox14
            // 
            resources.ApplyResources(this.lanveNiaCheckbox14, "lanveNiaCheckbox14");
            this.lanveNiaCheckbox14.ControlBOProperty = "PermSachkontoSettings.MitRahmenauftraegen";
            this.lanveNiaCheckbox14.Name = "lanveNiaCheckbox14";
            this.lanveNiaCheckbox14.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox14.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckbox13
            // 
            resources.ApplyResources(this.lanveNiaCheckbox13, "lanveNiaCheckbox13");
            this.lanveNiaCheckbox13.ControlBOProperty = "PermSachkontoSettings.MitAHBestellung";
            this.lanveNiaCheckbox13.Name = "lanveNiaCheckbox13";
            this.lanveNiaCheckbox13.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox13.VorbelegungAktiv = false;
            // 
            // chkSachkontoNurBARelevanteStuliAnzeigen
            // 
            resources.ApplyResources(this.chkSachkontoNurBARelevanteStuliAnzeigen, "chkSachkontoNurBARelevanteStuliAnzeigen");
            this.chkSachkontoNurBARelevanteStuliAnzeigen.ControlBOProperty = "SachkontoNurBARelevanteStuliAnzeigen";
            this.chkSachkontoNurBARelevanteStuliAnzeigen.Name = "chkSachkontoNurBARelevanteStuliAnzeigen";
            this.chkSachkontoNurBARelevanteStuliAnzeigen.UseVisualStyleBackColor = true;
            this.chkSachkontoNurBARelevanteStuliAnzeigen.VorbelegungAktiv = false;
            // 
            // panel24
            // 
            resources.ApplyResources(this.panel24, "panel24");
            this.panel24.BackColor = System.Drawing.Color.FromArgb(246, 136, 34);
            this.panel24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel24.Controls.Add(this.lanveNiaLabel50);
            this.panel24.Name = "panel24";
            // 
            // lanveNiaLabel50
            // 
            resources.ApplyResources(this.lanveNiaLabel50, "lanveNiaLabel50");
            this.lanveNiaLabel50.LabeledControl = null;
            this.lanveNiaLabel50.Name = "lanveNiaLabel50";
            // 
            // chkPermSachkontoAktiv
            // 
            resources.ApplyResources(this.chkPermSachkontoAktiv, "chkPermSachkontoAktiv");
            this.chkPermSachkontoAktiv.ControlBOProperty = "PermanentesSachkontoAktiv";
            this.chkPermSachkontoAktiv.Name = "chkPermSachkontoAktiv";
            this.chkPermSachkontoAktiv.UseVisualStyleBackColor = true;
            this.chkPermSachkontoAktiv.VorbelegungAktiv = false;
            this.chkPermSachkontoAktiv.CheckedChanged += new System.EventHandler(this.ChkPermSachkontoAktivCheckedChanged);
            // 
            // tabPageMaschinenliste
            // 
            this.tabPageMaschinenliste.Controls.Add(this.groupBox30);
            this.tabPageMaschinenliste.Controls.Add(this.groupBox16);
            this.tabPageMaschinenliste.Controls.Add(this.groupBox15);
            this.tabPageMaschinenliste.Controls.Add(this.panel25);
            this.tabPageMaschinenliste.HorizontalScrollbarBarColor = true;
            this.tabPageMaschinenliste.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageMaschinenliste.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageMaschinenliste, "tabPageMaschinenliste");
            this.tabPageMaschinenliste.Name = "tabPageMaschinenliste";
            this.tabPageMaschinenliste.UseVisualStyleBackColor = true;
            this.tabPageMaschinenliste.VerticalScrollbarBarColor = true;
            this.tabPageMaschinenliste.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageMaschinenliste.VerticalScrollbarSize = 10;
            // 
            // groupBox30
            // 
            this.groupBox30.Controls.Add(this.chkArbeitsgangPrioritaetInAlleArbeitsgaenge);
            resources.ApplyResources(this.groupBox30, "groupBox30");
            this.groupBox30.Name = "groupBox30";
            this.groupBox30.TabStop = false;
            // 
            // chkArbeitsgangPrioritaetInAlleArbeitsgaenge
            // 
            resources.ApplyResources(this.chkArbeitsgangPrioritaetInAlleArbeitsgaenge, "chkArbeitsgangPrioritaetInAlleArbeitsgaenge");
            this.chkArbeitsgangPrioritaetInAlleArbeitsgaenge.ControlBOProperty = "ArbeitsgangPrioritaetInAlleArbeitsgaenge";
            this.chkArbeitsgangPrioritaetInAlleArbeitsgaenge.Name = "chkArbeitsgangPrioritaetInAlleArbeitsgaenge";
            this.chkArbeitsgangPrioritaetInAlleArbeitsgaenge.UseVisualStyleBackColor = true;
            this.chkArbeitsgangPrioritaetInAlleArbeitsgaenge.VorbelegungAktiv = false;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.chkShowMaschlistFullscreen);
            resources.ApplyResources(this.groupBox16, "groupBox16");
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.TabStop = false;
            // 
            // chkShowMaschlistFullscreen
            // 
            resources.ApplyResources(this.chkShowMaschlistFullscreen, "chkShowMaschlistFullscreen");
            this.chkShowMaschlistFullscreen.ControlBOProperty = "ShowMaschlistFullscreen";
            this.chkShowMaschlistFullscreen.Name = "chkShowMaschlistFullscreen";
            this.chkShowMaschlistFullscreen.UseVisualStyleBackColor = true;
            this.chkShowMaschlistFullscreen.VorbelegungAktiv = false;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.cmdRemoveMaschinenListeSchnelldruckSetting);
            this.groupBox15.Controls.Add(this.txtMaschlistSchnelldruckDrucker);
            this.groupBox15.Controls.Add(this.cmdMaschlistPrinterSettingsAuswahl);
            this.groupBox15.Controls.Add(this.lanveNiaLabel74);
            this.groupBox15.Controls.Add(this.chkTakeMouseCursorMaschinenliste);
            this.groupBox15.Controls.Add(this.lanveNiaLabel53);
            this.groupBox15.Controls.Add(this.lanveNiaCheckbox2);
            this.groupBox15.Controls.Add(this.lanveNiaLabel52);
            this.groupBox15.Controls.Add(this.chkUseMaschlistAsReportDatasource);
            this.groupBox15.Controls.Add(this.lanveNiaNumericUpDown2);
            resources.ApplyResources(this.groupBox15, "groupBox15");
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.TabStop = false;
            // 
            // cmdRemoveMaschinenListeSchnelldruckSetting
            // 
            resources.ApplyResources(this.cmdRemoveMaschinenListeSchnelldruckSetting, "cmdRemoveMaschinenListeSchnelldruckSetting");
            this.cmdRemoveMaschinenListeSchnelldruckSetting.Name = "cmdRemoveMaschinenListeSchnelldruckSetting";
            this.cmdRemoveMaschinenListeSchnelldruckSetting.UseVisualStyleBackColor = true;
            this.cmdRemoveMaschinenListeSchnelldruckSetting.Click += new System.EventHandler(this.cmdRemoveMaschinenListeSchnelldruckSetting_Click);
            // 
            // txtMaschlistSchnelldruckDrucker
            // 
            this.txtMaschlistSchnelldruckDrucker.ControlBOProperty = null;
            resources.ApplyResources(this.txtMaschlistSchnelldruckDrucker, "txtMaschlistSchnelldruckDrucker");
            this.txtMaschlistSchnelldruckDrucker.Name = "txtMaschlistSchnelldruckDrucker";
            this.txtMaschlistSchnelldruckDrucker.ReadOnly = true;
            this.txtMaschlistSchnelldruckDrucker.VorbelegungAktiv = false;
            // 
            // cmdMaschlistPrinterSettingsAuswahl
            // 
            resources.ApplyResources(this.cmdMaschlistPrinterSettingsAuswahl, "cmdMaschlistPrinterSettingsAuswahl");
            this.cmdMaschlistPrinterSettingsAuswahl.Name = "cmdMaschlistPrinterSettingsAuswahl";
            this.cmdMaschlistPrinterSettingsAuswahl.UseVisualStyleBackColor = true;
            this.cmdMaschlistPrinterSettingsAuswahl.Click += new System.EventHandler(this.cmdMaschlistPrinterSettingsAuswahl_Click);
            // 
            // lanveNiaLabel74
            // 
            resources.ApplyResources(this.lanveNiaLabel74, "lanveNiaLabel74");
            this.lanveNiaLabel74.LabeledControl = null;
            this.lanveNiaLabel74.Name = "lanveNiaLabel74";
            // 
            // chkTakeMouseCursorMaschinenliste
            // 
            resources.ApplyResources(this.chkTakeMouseCursorMaschinenliste, "chkTakeMouseCursorMaschinenliste");
            this.chkTakeMouseCursorMaschinenliste.ControlBOProperty = "TakeMouseCursorMaschinenliste";
            this.chkTakeMouseCursorMaschinenliste.Name = "chkTakeMouseCursorMaschinenliste";
            this.chkTakeMouseCursorMaschinenliste.UseVisualStyleBackColor = true;
            this.chkTakeMouseCursorMaschinenliste.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel53
            // 
            resources.ApplyResources(this.lanveNiaLabel53, "lanveNiaLabel53");
            this.lanveNiaLabel53.LabeledControl = null;
            this.lanveNiaLabel53.Name = "lanveNiaLabel53";
            // 
            // lanveNiaCheckbox2
            // 
            resources.ApplyResources(this.lanveNiaCheckbox2, "lanveNiaCheckbox2");
            this.lanveNiaCheckbox2.ControlBOProperty = "MaschlistDeaktVONDatum";
            this.lanveNiaCheckbox2.Name = "lanveNiaCheckbox2";
            this.lanveNiaCheckbox2.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox2.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel52
            // 
            resources.ApplyResources(this.lanveNiaLabel52, "lanveNiaLabel52");
            this.lanveNiaLabel52.LabeledControl = null;
            this.lanveNiaLabel52.Name = "lanveNiaLabel52";
            // 
            // chkUseMaschlistAsReportDatasource
            // 
            resources.ApplyResources(this.chkUseMaschlistAsReportDatasource, "chkUseMaschlistAsReportDatasource");
            this.chkUseMaschlistAsReportDatasource.ControlBOProperty = "UseMaschlistAsReportDatasource";
            this.chkUseMaschlistAsReportDatasource.Name = "chkUseMaschlistAsReportDatasource";
            this.chkUseMaschlistAsReportDatasource.UseVisualStyleBackColor = true;
            this.chkUseMaschlistAsReportDatasource.VorbelegungAktiv = false;
            this.chkUseMaschlistAsReportDatasource.CheckedChanged += new System.EventHandler(this.chkUseMaschlistAsReportDatasource_CheckedChanged);
            // 
            // lanveNiaNumericUpDown2
            // 
            this.lanveNiaNumericUpDown2.ControlBOProperty = "MaschinenListeBisKWSummand";
            resources.ApplyResources(this.lanveNiaNumericUpDown2, "lanveNiaNumericUpDown2");
            this.lanveNiaNumericUpDown2.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.lanveNiaNumericUpDown2.Name = "lanveNiaNumericUpDown2";
            this.lanveNiaNumericUpDown2.VorbelegungAktiv = false;
            // 
            // panel25
            // 
            resources.ApplyResources(this.panel25, "panel25");
            this.panel25.BackColor = System.Drawing.Color.FromArgb(246, 136, 34);
            this.panel25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel25.Controls.Add(this.lanveNiaLabel51);
            this.panel25.Name = "panel25";
            // 
            // lanveNiaLabel51
            // 
            resources.ApplyResources(this.lanveNiaLabel51, "lanveNiaLabel51");
            this.lanveNiaLabel51.LabeledControl = null;
            this.lanveNiaLabel51.Name = "lanveNiaLabel51";
            // 
            // tabPageAHBestellliste
            // 
            this.tabPageAHBestellliste.Controls.Add(this.chkAHBestelllistDeaktVONDatum);
            this.tabPageAHBestellliste.Controls.Add(this.lanveNiaLabel4);
            this.tabPageAHBestellliste.Controls.Add(this.panel30);
            this.tabPageAHBestellliste.Controls.Add(this.numAHBestelllisteBisKWSummand);
            this.tabPageAHBestellliste.Controls.Add(this.lanveNiaLabel14);
            this.tabPageAHBestellliste.HorizontalScrollbarBarColor = true;
            this.tabPageAHBestellliste.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageAHBestellliste.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageAHBestellliste, "tabPageAHBestellliste");
            this.tabPageAHBestellliste.Name = "tabPageAHBestellliste";
            this.tabPageAHBestellliste.UseVisualStyleBackColor = true;
            this.tabPageAHBestellliste.VerticalScrollbarBarColor = true;
            this.tabPageAHBestellliste.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageAHBestellliste.VerticalScrollbarSize = 10;
            // 
            // chkAHBestelllistDeaktVONDatum
            // 
            resources.ApplyResources(this.chkAHBestelllistDeaktVONDatum, "chkAHBestelllistDeaktVONDatum");
            this.chkAHBestelllistDeaktVONDatum.ControlBOProperty = "AHBestelllistDeaktVONDatum";
            this.chkAHBestelllistDeaktVONDatum.Name = "chkAHBestelllistDeaktVONDatum";
            this.chkAHBestelllistDeaktVONDatum.UseVisualStyleBackColor = true;
            this.chkAHBestelllistDeaktVONDatum.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel4
            // 
            resources.ApplyResources(this.lanveNiaLabel4, "lanveNiaLabel4");
            this.lanveNiaLabel4.LabeledControl = null;
            this.lanveNiaLabel4.Name = "lanveNiaLabel4";
            // 
            // panel30
            // 
            resources.ApplyResources(this.panel30, "panel30");
            this.panel30.BackColor = System.Drawing.Color.FromArgb(246, 136, 34);
            this.panel30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel30.Controls.Add(this.lanveNiaLabel13);
            this.panel30.Name = "panel30";
            // 
            // lanveNiaLabel13
            // 
            resources.ApplyResources(this.lanveNiaLabel13, "lanveNiaLabel13");
            this.lanveNiaLabel13.LabeledControl = null;
            this.lanveNiaLabel13.Name = "lanveNiaLabel13";
            // 
            // numAHBestelllisteBisKWSummand
            // 
            this.numAHBestelllisteBisKWSummand.ControlBOProperty = "AHBestelllisteBisKWSummand";
            resources.ApplyResources(this.numAHBestelllisteBisKWSummand, "numAHBestelllisteBisKWSummand");
            this.numAHBestelllisteBisKWSummand.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.numAHBestelllisteBisKWSummand.Name = "numAHBestelllisteBisKWSummand";
            this.numAHBestelllisteBisKWSummand.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel14
            // 
            resources.ApplyResources(this.lanveNiaLabel14, "lanveNiaLabel14");
            this.lanveNiaLabel14.LabeledControl = null;
            this.lanveNiaLabel14.Name = "lanveNiaLabel14";
            // 
            // tabPageSchraffuren
            // 
            this.tabPageSchraffuren.Controls.Add(this.chkDisableSchraffuren);
            this.tabPageSchraffuren.Controls.Add(this.tabSchraffurenKonflikte);
            this.tabPageSchraffuren.Controls.Add(this.panel27);
            this.tabPageSchraffuren.HorizontalScrollbarBarColor = true;
            this.tabPageSchraffuren.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageSchraffuren.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageSchraffuren, "tabPageSchraffuren");
            this.tabPageSchraffuren.Name = "tabPageSchraffuren";
            this.tabPageSchraffuren.UseVisualStyleBackColor = true;
            this.tabPageSchraffuren.VerticalScrollbarBarColor = true;
            this.tabPageSchraffuren.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageSchraffuren.VerticalScrollbarSize = 10;
            this.tabPageSchraffuren.Enter += new System.EventHandler(this.tabPageLieferterminkonflikte_Enter);
            // 
            // chkDisableSchraffuren
            // 
            resources.ApplyResources(this.chkDisableSchraffuren, "chkDisableSchraffuren");
            this.chkDisableSchraffuren.ControlBOProperty = "SchraffurenDeaktiviert";
            this.chkDisableSchraffuren.Name = "chkDisableSchraffuren";
            this.chkDisableSchraffuren.UseVisualStyleBackColor = true;
            this.chkDisableSchraffuren.VorbelegungAktiv = false;
            // 
            // tabSchraffurenKonflikte
            // 
            this.tabSchraffurenKonflikte.Controls.Add(this.tabPageSchraffurenLieferterminkonflikt);
            this.tabSchraffurenKonflikte.Controls.Add(this.tabPageSchraffurenSachkontokonflikt);
            this.tabSchraffurenKonflikte.Controls.Add(this.tabPageSchraffurenLieferterminUndSachkontokonflikt);
            resources.ApplyResources(this.tabSchraffurenKonflikte, "tabSchraffurenKonflikte");
            this.tabSchraffurenKonflikte.Name = "tabSchraffurenKonflikte";
            this.tabSchraffurenKonflikte.SelectedIndex = 0;
            this.tabSchraffurenKonflikte.UseSelectable = true;
            this.tabSchraffurenKonflikte.Enter += new System.EventHandler(this.tabPageLieferterminkonflikte_Enter);
            // 
            // tabPageSchraffurenLieferterminkonflikt
            // 
            this.tabPageSchraffurenLieferterminkonflikt.Controls.Add(this.chkLiefermkonfliktAuftragsmengeVerwendenAlleKommissionen);
            this.tabPageSchraffurenLieferterminkonflikt.Controls.Add(this.optSchraffurBAWunschtermin);
            this.tabPageSchraffurenLieferterminkonflikt.Controls.Add(this.chkLiefermkonfliktAuftragsmengeVerwenden);
            this.tabPageSchraffurenLieferterminkonflikt.Controls.Add(this.groupBox12);
            this.tabPageSchraffurenLieferterminkonflikt.Controls.Add(this.groupBox9);
            this.tabPageSchraffurenLieferterminkonflikt.HorizontalScrollbarBarColor = true;
            this.tabPageSchraffurenLieferterminkonflikt.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageSchraffurenLieferterminkonflikt.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageSchraffurenLieferterminkonflikt, "tabPageSchraffurenLieferterminkonflikt");
            this.tabPageSchraffurenLieferterminkonflikt.Name = "tabPageSchraffurenLieferterminkonflikt";
            this.tabPageSchraffurenLieferterminkonflikt.UseVisualStyleBackColor = true;
            this.tabPageSchraffurenLieferterminkonflikt.VerticalScrollbarBarColor = true;
            this.tabPageSchraffurenLieferterminkonflikt.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageSchraffurenLieferterminkonflikt.VerticalScrollbarSize = 10;
            // 
            // chkLiefermkonfliktAuftragsmengeVerwendenAlleKommissionen
            // 
            resources.ApplyResources(this.chkLiefermkonfliktAuftragsmengeVerwendenAlleKommissionen, "chkLiefermkonfliktAuftragsmengeVerwendenAlleKommissionen");
            this.chkLiefermkonfliktAuftragsmengeVerwendenAlleKommissionen.ControlBOProperty = "LieferkonfliktAuftragsmengeVerwendenAlleKommissionen";
            this.chkLiefermkonfliktAuftragsmengeVerwendenAlleKommissionen.Name = "chkLiefermkonfliktAuftragsmengeVerwendenAlleKommissionen";
            this.chkLiefermkonfliktAuftragsmengeVerwendenAlleKommissionen.UseVisualStyleBackColor = true;
            this.chkLiefermkonfliktAuftragsmengeVerwendenAlleKommissionen.VorbelegungAktiv = false;
            // 
            // optSchraffurBAWunschtermin
            // 
            this.optSchraffurBAWunschtermin.Controls.Add(this.optBaWunschtermLiefertermKonflikt);
            this.optSchraffurBAWunschtermin.Controls.Add(this.optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen);
            this.optSchraffurBAWunschtermin.Controls.Add(this.optIgnoreBaWunschtermLiefertermKonflikt);
            resources.ApplyResources(this.optSchraffurBAWunschtermin, "optSchraffurBAWunschtermin");
            this.optSchraffurBAWunschtermin.Name = "optSchraffurBAWunschtermin";
            this.optSchraffurBAWunschtermin.TabStop = false;
            // 
            // optBaWunschtermLiefertermKonflikt
            // 
            resources.ApplyResources(this.optBaWunschtermLiefertermKonflikt, "optBaWunschtermLiefertermKonflikt");
            this.optBaWunschtermLiefertermKonflikt.ControlBOProperty = "";
            this.optBaWunschtermLiefertermKonflikt.Name = "optBaWunschtermLiefertermKonflikt";
            this.optBaWunschtermLiefertermKonflikt.TabStop = true;
            this.optBaWunschtermLiefertermKonflikt.UseVisualStyleBackColor = true;
            this.optBaWunschtermLiefertermKonflikt.VorbelegungAktiv = false;
            // 
            // optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen
            // 
            resources.ApplyResources(this.optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen, "optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen");
            this.optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen.ControlBOProperty = "";
            this.optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen.Name = "optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen";
        }

        #endregion
    }
}
