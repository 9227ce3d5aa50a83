namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaSettings
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaSettings));
            this.tabPageGrafik.Controls.Add(this.chkShowAlignmentLines);
            this.tabPageGrafik.Controls.Add(this.chkShowTimeLines);
            this.tabPageGrafik.Controls.Add(this.chkVersatzOptimierung);
            this.tabPageGrafik.Controls.Add(this.groupBox17);
            this.tabPageGrafik.Controls.Add(this.lanveNiaCheckbox12);
            this.tabPageGrafik.Controls.Add(this.groupBox10);
            this.tabPageGrafik.Controls.Add(this.grpWunschterminmarkierung);
            this.tabPageGrafik.Controls.Add(this.grpWochenendeKeineKapazitaet);
            this.tabPageGrafik.Controls.Add(this.groupBox1);
            this.tabPageGrafik.Controls.Add(this.grpBestellTerminMarkierung);
            this.tabPageGrafik.Controls.Add(this.groupBox6);
            this.tabPageGrafik.Controls.Add(this.panel3);
            this.tabPageGrafik.Controls.Add(this.chkErledigteArbeitsgaengeAusblenden);
            this.tabPageGrafik.HorizontalScrollbarBarColor = true;
            this.tabPageGrafik.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageGrafik.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageGrafik, "tabPageGrafik");
            this.tabPageGrafik.Name = "tabPageGrafik";
            this.tabPageGrafik.UseVisualStyleBackColor = true;
            this.tabPageGrafik.VerticalScrollbarBarColor = true;
            this.tabPageGrafik.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageGrafik.VerticalScrollbarSize = 10;
            // 
            // chkFreigegebenFixiertFarbeInBalkenDeaktiviert
            // 
            resources.ApplyResources(this.chkFreigegebenFixiertFarbeInBalkenDeaktiviert, "chkFreigegebenFixiertFarbeInBalkenDeaktiviert");
            this.chkFreigegebenFixiertFarbeInBalkenDeaktiviert.ControlBOProperty = "FreigegebenFixiertFarbeInBalkenDeaktiviert";
            this.chkFreigegebenFixiertFarbeInBalkenDeaktiviert.Name = "chkFreigegebenFixiertFarbeInBalkenDeaktiviert";
            this.chkFreigegebenFixiertFarbeInBalkenDeaktiviert.UseVisualStyleBackColor = true;
            this.chkFreigegebenFixiertFarbeInBalkenDeaktiviert.VorbelegungAktiv = false;
            // 
            // chkFixiertFarbeDeaktiviert
            // 
            resources.ApplyResources(this.chkFixiertFarbeDeaktiviert, "chkFixiertFarbeDeaktiviert");
            this.chkFixiertFarbeDeaktiviert.ControlBOProperty = "FixiertFarbeDeaktiviert";
            this.chkFixiertFarbeDeaktiviert.Name = "chkFixiertFarbeDeaktiviert";
            this.chkFixiertFarbeDeaktiviert.UseVisualStyleBackColor = true;
            this.chkFixiertFarbeDeaktiviert.VorbelegungAktiv = false;
            // 
            // chkFreigegebenFarbeDeaktiviert
            // 
            resources.ApplyResources(this.chkFreigegebenFarbeDeaktiviert, "chkFreigegebenFarbeDeaktiviert");
            this.chkFreigegebenFarbeDeaktiviert.ControlBOProperty = "FreigegebenFarbeDeaktiviert";
            this.chkFreigegebenFarbeDeaktiviert.Name = "chkFreigegebenFarbeDeaktiviert";
            this.chkFreigegebenFarbeDeaktiviert.UseVisualStyleBackColor = true;
            this.chkFreigegebenFarbeDeaktiviert.VorbelegungAktiv = false;
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.chkGanttInfoIconsTerminartenmarkierungAnzeigen);
            this.groupBox25.Controls.Add(this.lanveNiaCheckbox28);
            resources.ApplyResources(this.groupBox25, "groupBox25");
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.TabStop = false;
            // 
            // chkGanttInfoIconsTerminartenmarkierungAnzeigen
            // 
            resources.ApplyResources(this.chkGanttInfoIconsTerminartenmarkierungAnzeigen, "chkGanttInfoIconsTerminartenmarkierungAnzeigen");
            this.chkGanttInfoIconsTerminartenmarkierungAnzeigen.ControlBOProperty = "GanttInfoIconsTerminartenmarkierungAnzeigen";
            this.chkGanttInfoIconsTerminartenmarkierungAnzeigen.Name = "chkGanttInfoIconsTerminartenmarkierungAnzeigen";
            this.chkGanttInfoIconsTerminartenmarkierungAnzeigen.UseVisualStyleBackColor = true;
            this.chkGanttInfoIconsTerminartenmarkierungAnzeigen.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckbox28
            // 
            resources.ApplyResources(this.lanveNiaCheckbox28, "lanveNiaCheckbox28");
            this.lanveNiaCheckbox28.ControlBOProperty = "GanttTerminartenmarkierungAnzeigen";
            this.lanveNiaCheckbox28.Name = "lanveNiaCheckbox28";
            this.lanveNiaCheckbox28.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox28.VorbelegungAktiv = false;
            // 
            // chkKapazanzeigeProKostenstelle
            // 
            this.chkKapazanzeigeProKostenstelle.ControlBOProperty = "KapazitaetsanzeigeProKostenstelle";
            resources.ApplyResources(this.chkKapazanzeigeProKostenstelle, "chkKapazanzeigeProKostenstelle");
            this.chkKapazanzeigeProKostenstelle.Name = "chkKapazanzeigeProKostenstelle";
            this.chkKapazanzeigeProKostenstelle.UseVisualStyleBackColor = true;
            this.chkKapazanzeigeProKostenstelle.VorbelegungAktiv = false;
            // 
            // chkShowAlignmentLines
            // 
            this.chkShowAlignmentLines.ControlBOProperty = "ShowAlignmentLines";
            resources.ApplyResources(this.chkShowAlignmentLines, "chkShowAlignmentLines");
            this.chkShowAlignmentLines.Name = "chkShowAlignmentLines";
            this.chkShowAlignmentLines.UseVisualStyleBackColor = true;
            this.chkShowAlignmentLines.VorbelegungAktiv = false;
            // 
            // chkShowTimeLines
            // 
            this.chkShowTimeLines.ControlBOProperty = "ShowTimeLines";
            resources.ApplyResources(this.chkShowTimeLines, "chkShowTimeLines");
            this.chkShowTimeLines.Name = "chkShowTimeLines";
            this.chkShowTimeLines.UseVisualStyleBackColor = true;
            this.chkShowTimeLines.VorbelegungAktiv = false;
            // 
            // chkVersatzOptimierung
            // 
            resources.ApplyResources(this.chkVersatzOptimierung, "chkVersatzOptimierung");
            this.chkVersatzOptimierung.ControlBOProperty = "VersatzOptimierung";
            this.chkVersatzOptimierung.Name = "chkVersatzOptimierung";
            this.chkVersatzOptimierung.UseVisualStyleBackColor = true;
            this.chkVersatzOptimierung.VorbelegungAktiv = false;
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.chkWochenansicht);
            this.groupBox17.Controls.Add(this.lanveNiaLabel67);
            this.groupBox17.Controls.Add(this.numUpDownStartzeitWertRelativ);
            this.groupBox17.Controls.Add(this.lanveNiaLabel73);
            this.groupBox17.Controls.Add(this.groupBox18);
            this.groupBox17.Controls.Add(this.lanveNiaLabel61);
            this.groupBox17.Controls.Add(this.numUpDownStartzeitWert);
            this.groupBox17.Controls.Add(this.lanveNiaLabel60);
            resources.ApplyResources(this.groupBox17, "groupBox17");
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.TabStop = false;
            // 
            // chkWochenansicht
            // 
            resources.ApplyResources(this.chkWochenansicht, "chkWochenansicht");
            this.chkWochenansicht.ControlBOProperty = "Wochenansicht";
            this.chkWochenansicht.Name = "chkWochenansicht";
            this.chkWochenansicht.UseVisualStyleBackColor = true;
            this.chkWochenansicht.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel67
            // 
            resources.ApplyResources(this.lanveNiaLabel67, "lanveNiaLabel67");
            this.lanveNiaLabel67.LabeledControl = null;
            this.lanveNiaLabel67.Name = "lanveNiaLabel67";
            // 
            // numUpDownStartzeitWertRelativ
            // 
            this.numUpDownStartzeitWertRelativ.ControlBOProperty = "";
            resources.ApplyResources(this.numUpDownStartzeitWertRelativ, "numUpDownStartzeitWertRelativ");
            this.numUpDownStartzeitWertRelativ.Name = "numUpDownStartzeitWertRelativ";
            this.numUpDownStartzeitWertRelativ.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel73
            // 
            resources.ApplyResources(this.lanveNiaLabel73, "lanveNiaLabel73");
            this.lanveNiaLabel73.LabeledControl = null;
            this.lanveNiaLabel73.Name = "lanveNiaLabel73";
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.optGrafStartzeitpunktRelativ);
            this.groupBox18.Controls.Add(this.optGrafStartzeitpunktAbsolut);
            resources.ApplyResources(this.groupBox18, "groupBox18");
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.TabStop = false;
            // 
            // optGrafStartzeitpunktRelativ
            // 
            resources.ApplyResources(this.optGrafStartzeitpunktRelativ, "optGrafStartzeitpunktRelativ");
            this.optGrafStartzeitpunktRelativ.Name = "optGrafStartzeitpunktRelativ";
            this.optGrafStartzeitpunktRelativ.TabStop = true;
            this.optGrafStartzeitpunktRelativ.UseVisualStyleBackColor = true;
            this.optGrafStartzeitpunktRelativ.CheckedChanged += new System.EventHandler(this.optGrafStartzeitpunktRelativ_CheckedChanged);
            // 
            // optGrafStartzeitpunktAbsolut
            // 
            resources.ApplyResources(this.optGrafStartzeitpunktAbsolut, "optGrafStartzeitpunktAbsolut");
            this.optGrafStartzeitpunktAbsolut.Name = "optGrafStartzeitpunktAbsolut";
            this.optGrafStartzeitpunktAbsolut.TabStop = true;
            this.optGrafStartzeitpunktAbsolut.UseVisualStyleBackColor = true;
            this.optGrafStartzeitpunktAbsolut.CheckedChanged += new System.EventHandler(this.optGrafStartzeitpunktAbsolut_CheckedChanged);
            // 
            // lanveNiaLabel61
            // 
            resources.ApplyResources(this.lanveNiaLabel61, "lanveNiaLabel61");
            this.lanveNiaLabel61.LabeledControl = null;
            this.lanveNiaLabel61.Name = "lanveNiaLabel61";
            // 
            // numUpDownStartzeitWert
            // 
            this.numUpDownStartzeitWert.ControlBOProperty = "";
            resources.ApplyResources(this.numUpDownStartzeitWert, "numUpDownStartzeitWert");
            this.numUpDownStartzeitWert.Name = "numUpDownStartzeitWert";
            this.numUpDownStartzeitWert.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel60
            // 
            resources.ApplyResources(this.lanveNiaLabel60, "lanveNiaLabel60");
            this.lanveNiaLabel60.LabeledControl = null;
            this.lanveNiaLabel60.Name = "lanveNiaLabel60";
            // 
            // lanveNiaCheckbox12
            // 
            this.lanveNiaCheckbox12.ControlBOProperty = "ShowLinksInGantt";
            resources.ApplyResources(this.lanveNiaCheckbox12, "lanveNiaCheckbox12");
            this.lanveNiaCheckbox12.Name = "lanveNiaCheckbox12";
            this.lanveNiaCheckbox12.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox12.VorbelegungAktiv = false;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.lanveNiaCheckbox9);
            this.groupBox10.Controls.Add(this.cmdKDWunschterminMarkierungFarbe);
            this.groupBox10.Controls.Add(this.lanveNiaLabel68);
            this.groupBox10.Controls.Add(this.lanveNiaCheckbox7);
            this.groupBox10.Controls.Add(this.lanveNiaCheckbox8);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // lanveNiaCheckbox9
            // 
            resources.ApplyResources(this.lanveNiaCheckbox9, "lanveNiaCheckbox9");
            this.lanveNiaCheckbox9.ControlBOProperty = "KDWunschterminRahmenAuslassen";
            this.lanveNiaCheckbox9.Name = "lanveNiaCheckbox9";
            this.lanveNiaCheckbox9.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox9.VorbelegungAktiv = false;
            // 
            // cmdKDWunschterminMarkierungFarbe
            // 
            this.cmdKDWunschterminMarkierungFarbe.BackColor = System.Drawing.Color.Green;
            resources.ApplyResources(this.cmdKDWunschterminMarkierungFarbe, "cmdKDWunschterminMarkierungFarbe");
            this.cmdKDWunschterminMarkierungFarbe.Name = "cmdKDWunschterminMarkierungFarbe";
            this.cmdKDWunschterminMarkierungFarbe.UseVisualStyleBackColor = false;
            this.cmdKDWunschterminMarkierungFarbe.Click += new System.EventHandler(this.cmdKDWunschterminMarkierungFarbe_Click);
            // 
            // lanveNiaLabel68
            // 
            resources.ApplyResources(this.lanveNiaLabel68, "lanveNiaLabel68");
            this.lanveNiaLabel68.LabeledControl = null;
            this.lanveNiaLabel68.Name = "lanveNiaLabel68";
            // 
            // lanveNiaCheckbox7
            // 
            resources.ApplyResources(this.lanveNiaCheckbox7, "lanveNiaCheckbox7");
            this.lanveNiaCheckbox7.ControlBOProperty = "KDWunschterminMarkierungEinblendenVerschiebung";
            this.lanveNiaCheckbox7.Name = "lanveNiaCheckbox7";
            this.lanveNiaCheckbox7.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox7.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckbox8
            // 
            resources.ApplyResources(this.lanveNiaCheckbox8, "lanveNiaCheckbox8");
            this.lanveNiaCheckbox8.ControlBOProperty = "KDWunschterminMarkierungEinblendenAktivierung";
            this.lanveNiaCheckbox8.Name = "lanveNiaCheckbox8";
            this.lanveNiaCheckbox8.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox8.VorbelegungAktiv = false;
            // 
            // grpWunschterminmarkierung
            // 
            this.grpWunschterminmarkierung.Controls.Add(this.cmdWunschterminMarkierungFarbe);
            this.grpWunschterminmarkierung.Controls.Add(this.lanveNiaLabel66);
            this.grpWunschterminmarkierung.Controls.Add(this.lanveNiaCheckbox3);
            this.grpWunschterminmarkierung.Controls.Add(this.lanveNiaCheckbox4);
            resources.ApplyResources(this.grpWunschterminmarkierung, "grpWunschterminmarkierung");
            this.grpWunschterminmarkierung.Name = "grpWunschterminmarkierung";
            this.grpWunschterminmarkierung.TabStop = false;
            // 
            // cmdWunschterminMarkierungFarbe
            // 
            this.cmdWunschterminMarkierungFarbe.BackColor = System.Drawing.Color.Blue;
            resources.ApplyResources(this.cmdWunschterminMarkierungFarbe, "cmdWunschterminMarkierungFarbe");
            this.cmdWunschterminMarkierungFarbe.Name = "cmdWunschterminMarkierungFarbe";
            this.cmdWunschterminMarkierungFarbe.UseVisualStyleBackColor = false;
            this.cmdWunschterminMarkierungFarbe.Click += new System.EventHandler(this.cmdWunschterminMarkierungFarbe_Click);
            // 
            // lanveNiaLabel66
            // 
            resources.ApplyResources(this.lanveNiaLabel66, "lanveNiaLabel66");
            this.lanveNiaLabel66.LabeledControl = null;
            this.lanveNiaLabel66.Name = "lanveNiaLabel66";
            // 
            // lanveNiaCheckbox3
            // 
            resources.ApplyResources(this.lanveNiaCheckbox3, "lanveNiaCheckbox3");
            this.lanveNiaCheckbox3.ControlBOProperty = "WunschterminMarkierungEinblendenVerschiebung";
            this.lanveNiaCheckbox3.Name = "lanveNiaCheckbox3";
            this.lanveNiaCheckbox3.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox3.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckbox4
            // 
            resources.ApplyResources(this.lanveNiaCheckbox4, "lanveNiaCheckbox4");
            this.lanveNiaCheckbox4.ControlBOProperty = "WunschterminMarkierungEinblendenAktivierung";
            this.lanveNiaCheckbox4.Name = "lanveNiaCheckbox4";
            this.lanveNiaCheckbox4.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox4.VorbelegungAktiv = false;
            // 
            // grpWochenendeKeineKapazitaet
            // 
            this.grpWochenendeKeineKapazitaet.Controls.Add(this.chkKapazitaetsLueckenMarkieren);
            this.grpWochenendeKeineKapazitaet.Controls.Add(this.cmdWochentag);
            this.grpWochenendeKeineKapazitaet.Controls.Add(this.lanveNiaLabel93);
            this.grpWochenendeKeineKapazitaet.Controls.Add(this.cmdKeineKapazFarbe);
            this.grpWochenendeKeineKapazitaet.Controls.Add(this.cmdKostgruFarbe);
            this.grpWochenendeKeineKapazitaet.Controls.Add(this.lanveNiaLabel64);
            this.grpWochenendeKeineKapazitaet.Controls.Add(this.lanveNiaLabel72);
            this.grpWochenendeKeineKapazitaet.Controls.Add(this.cmdWochenendfarbe);
            this.grpWochenendeKeineKapazitaet.Controls.Add(this.lanveNiaLabel65);
            resources.ApplyResources(this.grpWochenendeKeineKapazitaet, "grpWochenendeKeineKapazitaet");
            this.grpWochenendeKeineKapazitaet.Name = "grpWochenendeKeineKapazitaet";
            this.grpWochenendeKeineKapazitaet.TabStop = false;
            // 
            // chkKapazitaetsLueckenMarkieren
            // 
            resources.ApplyResources(this.chkKapazitaetsLueckenMarkieren, "chkKapazitaetsLueckenMarkieren");
            this.chkKapazitaetsLueckenMarkieren.ControlBOProperty = "KapazitaetsLueckenMarkieren";
            this.chkKapazitaetsLueckenMarkieren.Name = "chkKapazitaetsLueckenMarkieren";
            this.chkKapazitaetsLueckenMarkieren.UseVisualStyleBackColor = true;
            this.chkKapazitaetsLueckenMarkieren.VorbelegungAktiv = false;
            // 
            // cmdWochentag
            // 
            this.cmdWochentag.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.cmdWochentag, "cmdWochentag");
            this.cmdWochentag.Name = "cmdWochentag";
            this.cmdWochentag.UseVisualStyleBackColor = false;
            this.cmdWochentag.Click += new System.EventHandler(this.CmdWochentagClick);
            // 
            // lanveNiaLabel93
            // 
            resources.ApplyResources(this.lanveNiaLabel93, "lanveNiaLabel93");
            this.lanveNiaLabel93.LabeledControl = this.cmdWochentag;
            this.lanveNiaLabel93.Name = "lanveNiaLabel93";
            // 
            // cmdKeineKapazFarbe
            // 
            this.cmdKeineKapazFarbe.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cmdKeineKapazFarbe, "cmdKeineKapazFarbe");
            this.cmdKeineKapazFarbe.Name = "cmdKeineKapazFarbe";
            this.cmdKeineKapazFarbe.UseVisualStyleBackColor = false;
            this.cmdKeineKapazFarbe.Click += new System.EventHandler(this.cmdKeineKapazFarbe_Click);
            // 
            // cmdKostgruFarbe
            // 
            this.cmdKostgruFarbe.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cmdKostgruFarbe, "cmdKostgruFarbe");
            this.cmdKostgruFarbe.Name = "cmdKostgruFarbe";
            this.cmdKostgruFarbe.UseVisualStyleBackColor = false;
            this.cmdKostgruFarbe.Click += new System.EventHandler(this.cmdKostgruFarbe_Click);
            // 
            // lanveNiaLabel64
            // 
            resources.ApplyResources(this.lanveNiaLabel64, "lanveNiaLabel64");
            this.lanveNiaLabel64.LabeledControl = this.cmdKeineKapazFarbe;
            this.lanveNiaLabel64.Name = "lanveNiaLabel64";
            // 
            // lanveNiaLabel72
            // 
            resources.ApplyResources(this.lanveNiaLabel72, "lanveNiaLabel72");
            this.lanveNiaLabel72.LabeledControl = this.cmdKostgruFarbe;
            this.lanveNiaLabel72.Name = "lanveNiaLabel72";
            // 
            // cmdWochenendfarbe
            // 
            this.cmdWochenendfarbe.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cmdWochenendfarbe, "cmdWochenendfarbe");
            this.cmdWochenendfarbe.Name = "cmdWochenendfarbe";
            this.cmdWochenendfarbe.UseVisualStyleBackColor = false;
            this.cmdWochenendfarbe.Click += new System.EventHandler(this.cmdWochenendfarbe_Click);
            // 
            // lanveNiaLabel65
            // 
            resources.ApplyResources(this.lanveNiaLabel65, "lanveNiaLabel65");
            this.lanveNiaLabel65.LabeledControl = this.cmdWochenendfarbe;
            this.lanveNiaLabel65.Name = "lanveNiaLabel65";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdZugAGGantttFarbe);
            this.groupBox1.Controls.Add(this.lanveNiaLabel45);
            this.groupBox1.Controls.Add(this.chkGanttZugAGFarbig);
            this.groupBox1.Controls.Add(this.cmdAktiverAGGanttFarbe);
            this.groupBox1.Controls.Add(this.lanveNiaLabel49);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cmdZugAGGantttFarbe
            // 
            this.cmdZugAGGantttFarbe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.cmdZugAGGantttFarbe, "cmdZugAGGantttFarbe");
            this.cmdZugAGGantttFarbe.Name = "cmdZugAGGantttFarbe";
            this.cmdZugAGGantttFarbe.UseVisualStyleBackColor = false;
            this.cmdZugAGGantttFarbe.Click += new System.EventHandler(this.cmdZugAGGantttFarbe_Click);
            // 
            // lanveNiaLabel45
            // 
            resources.ApplyResources(this.lanveNiaLabel45, "lanveNiaLabel45");
            this.lanveNiaLabel45.LabeledControl = null;
            this.lanveNiaLabel45.Name = "lanveNiaLabel45";
            // 
            // chkGanttZugAGFarbig
            // 
            resources.ApplyResources(this.chkGanttZugAGFarbig, "chkGanttZugAGFarbig");
            this.chkGanttZugAGFarbig.ControlBOProperty = "ZugAGMarkieren";
            this.chkGanttZugAGFarbig.Name = "chkGanttZugAGFarbig";
            this.chkGanttZugAGFarbig.UseVisualStyleBackColor = true;
            this.chkGanttZugAGFarbig.VorbelegungAktiv = false;
            // 
            // cmdAktiverAGGanttFarbe
            // 
            this.cmdAktiverAGGanttFarbe.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cmdAktiverAGGanttFarbe, "cmdAktiverAGGanttFarbe");
            this.cmdAktiverAGGanttFarbe.Name = "cmdAktiverAGGanttFarbe";
            this.cmdAktiverAGGanttFarbe.UseVisualStyleBackColor = false;
            this.cmdAktiverAGGanttFarbe.Click += new System.EventHandler(this.cmdAktiverAGGanttFarbe_Click);
            // 
            // lanveNiaLabel49
            // 
            resources.ApplyResources(this.lanveNiaLabel49, "lanveNiaLabel49");
            this.lanveNiaLabel49.LabeledControl = null;
            this.lanveNiaLabel49.Name = "lanveNiaLabel49";
            // 
            // grpBestellTerminMarkierung
            // 
            this.grpBestellTerminMarkierung.Controls.Add(this.lanveNiaCheckbox11);
            this.grpBestellTerminMarkierung.Controls.Add(this.cmdBestellterminmarkierungFarbe);
            this.grpBestellTerminMarkierung.Controls.Add(this.lanveNiaLabel33);
            this.grpBestellTerminMarkierung.Controls.Add(this.lanveNiaCheckbox5);
            this.grpBestellTerminMarkierung.Controls.Add(this.lanveNiaCheckbox6);
            resources.ApplyResources(this.grpBestellTerminMarkierung, "grpBestellTerminMarkierung");
            this.grpBestellTerminMarkierung.Name = "grpBestellTerminMarkierung";
            this.grpBestellTerminMarkierung.TabStop = false;
            // 
            // lanveNiaCheckbox11
            // 
            resources.ApplyResources(this.lanveNiaCheckbox11, "lanveNiaCheckbox11");
            this.lanveNiaCheckbox11.ControlBOProperty = "BestellterminRahmenAuslassen";
            this.lanveNiaCheckbox11.Name = "lanveNiaCheckbox11";
            this.lanveNiaCheckbox11.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox11.VorbelegungAktiv = false;
            // 
            // cmdBestellterminmarkierungFarbe
            // 
            this.cmdBestellterminmarkierungFarbe.BackColor = System.Drawing.Color.Yellow;
            resources.ApplyResources(this.cmdBestellterminmarkierungFarbe, "cmdBestellterminmarkierungFarbe");
            this.cmdBestellterminmarkierungFarbe.Name = "cmdBestellterminmarkierungFarbe";
            this.cmdBestellterminmarkierungFarbe.UseVisualStyleBackColor = false;
            this.cmdBestellterminmarkierungFarbe.Click += new System.EventHandler(this.cmdBestellterminmarkierungFarbe_Click);
            // 
            // lanveNiaLabel33
            // 
            resources.ApplyResources(this.lanveNiaLabel33, "lanveNiaLabel33");
            this.lanveNiaLabel33.LabeledControl = null;
            this.lanveNiaLabel33.Name = "lanveNiaLabel33";
            // 
            // lanveNiaCheckbox5
            // 
            resources.ApplyResources(this.lanveNiaCheckbox5, "lanveNiaCheckbox5");
            this.lanveNiaCheckbox5.ControlBOProperty = "BestellterminMarkierungEinblendenVerschiebung";
            this.lanveNiaCheckbox5.Name = "lanveNiaCheckbox5";
            this.lanveNiaCheckbox5.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox5.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckbox6
            // 
            resources.ApplyResources(this.lanveNiaCheckbox6, "lanveNiaCheckbox6");
            this.lanveNiaCheckbox6.ControlBOProperty = "BestellterminMarkierungEinblendenAktivierung";
            this.lanveNiaCheckbox6.Name = "lanveNiaCheckbox6";
            this.lanveNiaCheckbox6.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox6.VorbelegungAktiv = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lanveNiaCheckbox10);
            this.groupBox6.Controls.Add(this.cmdLieferterminmarkierungFarbe);
            this.groupBox6.Controls.Add(this.lanveNiaLabel42);
            this.groupBox6.Controls.Add(this.lanveNiaCheckbox1);
            this.groupBox6.Controls.Add(this.chkLieferterminMarkierung);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // lanveNiaCheckbox10
            // 
            resources.ApplyResources(this.lanveNiaCheckbox10, "lanveNiaCheckbox10");
            this.lanveNiaCheckbox10.ControlBOProperty = "LieferterminRahmenAuslassen";
            this.lanveNiaCheckbox10.Name = "lanveNiaCheckbox10";
            this.lanveNiaCheckbox10.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox10.VorbelegungAktiv = false;
            // 
            // cmdLieferterminmarkierungFarbe
            // 
            this.cmdLieferterminmarkierungFarbe.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cmdLieferterminmarkierungFarbe, "cmdLieferterminmarkierungFarbe");
            this.cmdLieferterminmarkierungFarbe.Name = "cmdLieferterminmarkierungFarbe";
            this.cmdLieferterminmarkierungFarbe.UseVisualStyleBackColor = false;
            this.cmdLieferterminmarkierungFarbe.Click += new System.EventHandler(this.cmdLieferterminmarkierungFarbe_Click);
            // 
            // lanveNiaLabel42
            // 
            resources.ApplyResources(this.lanveNiaLabel42, "lanveNiaLabel42");
            this.lanveNiaLabel42.LabeledControl = null;
            this.lanveNiaLabel42.Name = "lanveNiaLabel42";
            // 
            // lanveNiaCheckbox1
            // 
            resources.ApplyResources(this.lanveNiaCheckbox1, "lanveNiaCheckbox1");
            this.lanveNiaCheckbox1.ControlBOProperty = "LieferterminMarkierungEinblendenVerschiebung";
            this.lanveNiaCheckbox1.Name = "lanveNiaCheckbox1";
            this.lanveNiaCheckbox1.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox1.VorbelegungAktiv = false;
            // 
            // chkLieferterminMarkierung
            // 
            resources.ApplyResources(this.chkLieferterminMarkierung, "chkLieferterminMarkierung");
            this.chkLieferterminMarkierung.ControlBOProperty = "LieferterminMarkierungEinblendenAktivierung";
            this.chkLieferterminMarkierung.Name = "chkLieferterminMarkierung";
            this.chkLieferterminMarkierung.UseVisualStyleBackColor = true;
            this.chkLieferterminMarkierung.VorbelegungAktiv = false;
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lanveNiaLabel8);
            this.panel3.Name = "panel3";
            // 
            // lanveNiaLabel8
            // 
            resources.ApplyResources(this.lanveNiaLabel8, "lanveNiaLabel8");
            this.lanveNiaLabel8.LabeledControl = null;
            this.lanveNiaLabel8.Name = "lanveNiaLabel8";
            // 
            // chkErledigteArbeitsgaengeAusblenden
            // 
            resources.ApplyResources(this.chkErledigteArbeitsgaengeAusblenden, "chkErledigteArbeitsgaengeAusblenden");
            this.chkErledigteArbeitsgaengeAusblenden.ControlBOProperty = "ErledigteAGAusblenden";
            this.chkErledigteArbeitsgaengeAusblenden.Name = "chkErledigteArbeitsgaengeAusblenden";
            this.chkErledigteArbeitsgaengeAusblenden.UseVisualStyleBackColor = true;
            this.chkErledigteArbeitsgaengeAusblenden.VorbelegungAktiv = false;
            // 
            // tabPageFarben
            // 
            this.tabPageFarben.Controls.Add(this.panel8);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel31);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel32);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel33);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel34);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel35);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel36);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel37);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel38);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel39);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel40);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel41);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel42);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel43);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel44);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel45);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel46);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel47);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel48);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel49);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel50);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel51);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel52);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel53);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel54);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel55);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel56);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel57);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel58);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel59);
            this.tabPageFarben.Controls.Add(this.lanveNiaFarbpanel60);
            this.tabPageFarben.HorizontalScrollbarBarColor = true;
            this.tabPageFarben.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageFarben.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageFarben, "tabPageFarben");
            this.tabPageFarben.Name = "tabPageFarben";
            this.tabPageFarben.UseVisualStyleBackColor = true;
            this.tabPageFarben.VerticalScrollbarBarColor = true;
            this.tabPageFarben.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageFarben.VerticalScrollbarSize = 10;
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.lanveNiaLabel21);
            this.panel8.Name = "panel8";
            // 
            // lanveNiaLabel21
            // 
            resources.ApplyResources(this.lanveNiaLabel21, "lanveNiaLabel21");
            this.lanveNiaLabel21.LabeledControl = null;
            this.lanveNiaLabel21.Name = "lanveNiaLabel21";
            // 
            // lanveNiaFarbpanel31
            // 
            this.lanveNiaFarbpanel31.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel31.BackColorChanged = false;
            this.lanveNiaFarbpanel31.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel31.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel31.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel31.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel31.FarbPanelNr = 30;
            this.lanveNiaFarbpanel31.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel31, "lanveNiaFarbpanel31");
            this.lanveNiaFarbpanel31.Name = "lanveNiaFarbpanel31";
            this.lanveNiaFarbpanel31.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel31.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel32
            // 
            this.lanveNiaFarbpanel32.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel32.BackColorChanged = false;
            this.lanveNiaFarbpanel32.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel32.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel32.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel32.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel32.FarbPanelNr = 29;
            this.lanveNiaFarbpanel32.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel32, "lanveNiaFarbpanel32");
            this.lanveNiaFarbpanel32.Name = "lanveNiaFarbpanel32";
            this.lanveNiaFarbpanel32.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel32.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel33
            // 
            this.lanveNiaFarbpanel33.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel33.BackColorChanged = false;
            this.lanveNiaFarbpanel33.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel33.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel33.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel33.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel33.FarbPanelNr = 28;
            this.lanveNiaFarbpanel33.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel33, "lanveNiaFarbpanel33");
            this.lanveNiaFarbpanel33.Name = "lanveNiaFarbpanel33";
            this.lanveNiaFarbpanel33.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel33.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel34
            // 
            this.lanveNiaFarbpanel34.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel34.BackColorChanged = false;
            this.lanveNiaFarbpanel34.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel34.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel34.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel34.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel34.FarbPanelNr = 27;
            this.lanveNiaFarbpanel34.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel34, "lanveNiaFarbpanel34");
            this.lanveNiaFarbpanel34.Name = "lanveNiaFarbpanel34";
            this.lanveNiaFarbpanel34.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel34.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel35
            // 
            this.lanveNiaFarbpanel35.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel35.BackColorChanged = false;
            this.lanveNiaFarbpanel35.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel35.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel35.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel35.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel35.FarbPanelNr = 26;
            this.lanveNiaFarbpanel35.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel35, "lanveNiaFarbpanel35");
            this.lanveNiaFarbpanel35.Name = "lanveNiaFarbpanel35";
            this.lanveNiaFarbpanel35.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel35.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel36
            // 
            this.lanveNiaFarbpanel36.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel36.BackColorChanged = false;
            this.lanveNiaFarbpanel36.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel36.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel36.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel36.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel36.FarbPanelNr = 25;
            this.lanveNiaFarbpanel36.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel36, "lanveNiaFarbpanel36");
            this.lanveNiaFarbpanel36.Name = "lanveNiaFarbpanel36";
            this.lanveNiaFarbpanel36.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel36.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel37
            // 
            this.lanveNiaFarbpanel37.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel37.BackColorChanged = false;
            this.lanveNiaFarbpanel37.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel37.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel37.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel37.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel37.FarbPanelNr = 24;
            this.lanveNiaFarbpanel37.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel37, "lanveNiaFarbpanel37");
            this.lanveNiaFarbpanel37.Name = "lanveNiaFarbpanel37";
            this.lanveNiaFarbpanel37.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel37.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel38
            // 
            this.lanveNiaFarbpanel38.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel38.BackColorChanged = false;
            this.lanveNiaFarbpanel38.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel38.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel38.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel38.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel38.FarbPanelNr = 23;
            this.lanveNiaFarbpanel38.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel38, "lanveNiaFarbpanel38");
            this.lanveNiaFarbpanel38.Name = "lanveNiaFarbpanel38";
            this.lanveNiaFarbpanel38.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel38.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel39
            // 
            this.lanveNiaFarbpanel39.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel39.BackColorChanged = false;
            this.lanveNiaFarbpanel39.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel39.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel39.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel39.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel39.FarbPanelNr = 22;
            this.lanveNiaFarbpanel39.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel39, "lanveNiaFarbpanel39");
            this.lanveNiaFarbpanel39.Name = "lanveNiaFarbpanel39";
            this.lanveNiaFarbpanel39.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel39.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel40
            // 
            this.lanveNiaFarbpanel40.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel40.BackColorChanged = false;
            this.lanveNiaFarbpanel40.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel40.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel40.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel40.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel40.FarbPanelNr = 21;
            this.lanveNiaFarbpanel40.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel40, "lanveNiaFarbpanel40");
            this.lanveNiaFarbpanel40.Name = "lanveNiaFarbpanel40";
            this.lanveNiaFarbpanel40.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel40.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel41
            // 
            this.lanveNiaFarbpanel41.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel41.BackColorChanged = false;
            this.lanveNiaFarbpanel41.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel41.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel41.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel41.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel41.FarbPanelNr = 20;
            this.lanveNiaFarbpanel41.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel41, "lanveNiaFarbpanel41");
            this.lanveNiaFarbpanel41.Name = "lanveNiaFarbpanel41";
            this.lanveNiaFarbpanel41.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel41.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel42
            // 
            this.lanveNiaFarbpanel42.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel42.BackColorChanged = false;
            this.lanveNiaFarbpanel42.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel42.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel42.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel42.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel42.FarbPanelNr = 19;
            this.lanveNiaFarbpanel42.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel42, "lanveNiaFarbpanel42");
            this.lanveNiaFarbpanel42.Name = "lanveNiaFarbpanel42";
            this.lanveNiaFarbpanel42.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel42.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel43
            // 
            this.lanveNiaFarbpanel43.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel43.BackColorChanged = false;
            this.lanveNiaFarbpanel43.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel43.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel43.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel43.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel43.FarbPanelNr = 18;
            this.lanveNiaFarbpanel43.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel43, "lanveNiaFarbpanel43");
            this.lanveNiaFarbpanel43.Name = "lanveNiaFarbpanel43";
            this.lanveNiaFarbpanel43.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel43.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel44
            // 
            this.lanveNiaFarbpanel44.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel44.BackColorChanged = false;
            this.lanveNiaFarbpanel44.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel44.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel44.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel44.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel44.FarbPanelNr = 17;
            this.lanveNiaFarbpanel44.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel44, "lanveNiaFarbpanel44");
            this.lanveNiaFarbpanel44.Name = "lanveNiaFarbpanel44";
            this.lanveNiaFarbpanel44.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel44.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel45
            // 
            this.lanveNiaFarbpanel45.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel45.BackColorChanged = false;
            this.lanveNiaFarbpanel45.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel45.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel45.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel45.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel45.FarbPanelNr = 16;
            this.lanveNiaFarbpanel45.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel45, "lanveNiaFarbpanel45");
            this.lanveNiaFarbpanel45.Name = "lanveNiaFarbpanel45";
            this.lanveNiaFarbpanel45.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel45.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel46
            // 
            this.lanveNiaFarbpanel46.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel46.BackColorChanged = false;
            this.lanveNiaFarbpanel46.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel46.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel46.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel46.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel46.FarbPanelNr = 15;
            this.lanveNiaFarbpanel46.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel46, "lanveNiaFarbpanel46");
            this.lanveNiaFarbpanel46.Name = "lanveNiaFarbpanel46";
            this.lanveNiaFarbpanel46.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel46.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel47
            // 
            this.lanveNiaFarbpanel47.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel47.BackColorChanged = false;
            this.lanveNiaFarbpanel47.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel47.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel47.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel47.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel47.FarbPanelNr = 14;
            this.lanveNiaFarbpanel47.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel47, "lanveNiaFarbpanel47");
            this.lanveNiaFarbpanel47.Name = "lanveNiaFarbpanel47";
            this.lanveNiaFarbpanel47.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel47.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel48
            // 
            this.lanveNiaFarbpanel48.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel48.BackColorChanged = false;
            this.lanveNiaFarbpanel48.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel48.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel48.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel48.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel48.FarbPanelNr = 13;
            this.lanveNiaFarbpanel48.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel48, "lanveNiaFarbpanel48");
            this.lanveNiaFarbpanel48.Name = "lanveNiaFarbpanel48";
            this.lanveNiaFarbpanel48.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel48.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel49
            // 
            this.lanveNiaFarbpanel49.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel49.BackColorChanged = false;
            this.lanveNiaFarbpanel49.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel49.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel49.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel49.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel49.FarbPanelNr = 12;
            this.lanveNiaFarbpanel49.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel49, "lanveNiaFarbpanel49");
            this.lanveNiaFarbpanel49.Name = "lanveNiaFarbpanel49";
            this.lanveNiaFarbpanel49.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel49.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel50
            // 
            this.lanveNiaFarbpanel50.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel50.BackColorChanged = false;
            this.lanveNiaFarbpanel50.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel50.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel50.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel50.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel50.FarbPanelNr = 11;
            this.lanveNiaFarbpanel50.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel50, "lanveNiaFarbpanel50");
            this.lanveNiaFarbpanel50.Name = "lanveNiaFarbpanel50";
            this.lanveNiaFarbpanel50.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel50.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel51
            // 
            this.lanveNiaFarbpanel51.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel51.BackColorChanged = false;
            this.lanveNiaFarbpanel51.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel51.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel51.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel51.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel51.FarbPanelNr = 10;
            this.lanveNiaFarbpanel51.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel51, "lanveNiaFarbpanel51");
            this.lanveNiaFarbpanel51.Name = "lanveNiaFarbpanel51";
            this.lanveNiaFarbpanel51.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel51.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel52
            // 
            this.lanveNiaFarbpanel52.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel52.BackColorChanged = false;
            this.lanveNiaFarbpanel52.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel52.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel52.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel52.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel52.FarbPanelNr = 9;
            this.lanveNiaFarbpanel52.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel52, "lanveNiaFarbpanel52");
            this.lanveNiaFarbpanel52.Name = "lanveNiaFarbpanel52";
            this.lanveNiaFarbpanel52.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel52.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel53
            // 
            this.lanveNiaFarbpanel53.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel53.BackColorChanged = false;
            this.lanveNiaFarbpanel53.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel53.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel53.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel53.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel53.FarbPanelNr = 8;
            this.lanveNiaFarbpanel53.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel53, "lanveNiaFarbpanel53");
            this.lanveNiaFarbpanel53.Name = "lanveNiaFarbpanel53";
            this.lanveNiaFarbpanel53.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel53.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel54
            // 
            this.lanveNiaFarbpanel54.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel54.BackColorChanged = false;
            this.lanveNiaFarbpanel54.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel54.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel54.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel54.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel54.FarbPanelNr = 7;
            this.lanveNiaFarbpanel54.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel54, "lanveNiaFarbpanel54");
            this.lanveNiaFarbpanel54.Name = "lanveNiaFarbpanel54";
            this.lanveNiaFarbpanel54.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel54.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel55
            // 
            this.lanveNiaFarbpanel55.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel55.BackColorChanged = false;
            this.lanveNiaFarbpanel55.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel55.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel55.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel55.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel55.FarbPanelNr = 6;
            this.lanveNiaFarbpanel55.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel55, "lanveNiaFarbpanel55");
            this.lanveNiaFarbpanel55.Name = "lanveNiaFarbpanel55";
            this.lanveNiaFarbpanel55.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel55.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel56
            // 
            this.lanveNiaFarbpanel56.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel56.BackColorChanged = false;
            this.lanveNiaFarbpanel56.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel56.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel56.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel56.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel56.FarbPanelNr = 5;
            this.lanveNiaFarbpanel56.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel56, "lanveNiaFarbpanel56");
            this.lanveNiaFarbpanel56.Name = "lanveNiaFarbpanel56";
            this.lanveNiaFarbpanel56.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel56.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel57
            // 
            this.lanveNiaFarbpanel57.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel57.BackColorChanged = false;
            this.lanveNiaFarbpanel57.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel57.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel57.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel57.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel57.FarbPanelNr = 4;
            this.lanveNiaFarbpanel57.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel57, "lanveNiaFarbpanel57");
            this.lanveNiaFarbpanel57.Name = "lanveNiaFarbpanel57";
            this.lanveNiaFarbpanel57.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel57.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel58
            // 
            this.lanveNiaFarbpanel58.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel58.BackColorChanged = false;
            this.lanveNiaFarbpanel58.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel58.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel58.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel58.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel58.FarbPanelNr = 3;
            this.lanveNiaFarbpanel58.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel58, "lanveNiaFarbpanel58");
            this.lanveNiaFarbpanel58.Name = "lanveNiaFarbpanel58";
            this.lanveNiaFarbpanel58.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel58.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel59
            // 
            this.lanveNiaFarbpanel59.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel59.BackColorChanged = false;
            this.lanveNiaFarbpanel59.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel59.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel59.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel59.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel59.FarbPanelNr = 2;
            this.lanveNiaFarbpanel59.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel59, "lanveNiaFarbpanel59");
            this.lanveNiaFarbpanel59.Name = "lanveNiaFarbpanel59";
            this.lanveNiaFarbpanel59.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel59.OldForeColor = System.Drawing.Color.Empty;
            // 
            // lanveNiaFarbpanel60
            // 
            this.lanveNiaFarbpanel60.ArbgangZustand = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
            this.lanveNiaFarbpanel60.BackColorChanged = false;
            this.lanveNiaFarbpanel60.FarbInnerPanelBezeichnung = null;
            this.lanveNiaFarbpanel60.FarbInnerPanelForeColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel60.FarbPanelBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel60.FarbPanelBezeichnung = "";
            this.lanveNiaFarbpanel60.FarbPanelNr = 1;
            this.lanveNiaFarbpanel60.ForeColorChanged = false;
            resources.ApplyResources(this.lanveNiaFarbpanel60, "lanveNiaFarbpanel60");
            this.lanveNiaFarbpanel60.Name = "lanveNiaFarbpanel60";
            this.lanveNiaFarbpanel60.OldBackColor = System.Drawing.Color.Empty;
            this.lanveNiaFarbpanel60.OldForeColor = System.Drawing.Color.Empty;
        }
    }
}
