namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaSettings
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaSettings));
            this.tabPageGesamtansicht.Controls.Add(this.lanveNiaTextbox4);
            this.tabPageGesamtansicht.Controls.Add(this.lanveNiaBOTreeViewGruppierung);
            this.tabPageGesamtansicht.Controls.Add(this.pictureBox3);
            this.tabPageGesamtansicht.Controls.Add(this.panel23);
            this.tabPageGesamtansicht.Controls.Add(this.panel22);
            this.tabPageGesamtansicht.HorizontalScrollbarBarColor = true;
            this.tabPageGesamtansicht.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageGesamtansicht.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageGesamtansicht, "tabPageGesamtansicht");
            this.tabPageGesamtansicht.Name = "tabPageGesamtansicht";
            this.tabPageGesamtansicht.UseVisualStyleBackColor = true;
            this.tabPageGesamtansicht.VerticalScrollbarBarColor = true;
            this.tabPageGesamtansicht.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageGesamtansicht.VerticalScrollbarSize = 10;
            this.tabPageGesamtansicht.Enter += new System.EventHandler(this.tabPageGesamtansicht_Enter);
            // 
            // lanveNiaTextbox4
            // 
            this.lanveNiaTextbox4.BackColor = System.Drawing.SystemColors.Info;
            this.lanveNiaTextbox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lanveNiaTextbox4.ControlBOProperty = null;
            resources.ApplyResources(this.lanveNiaTextbox4, "lanveNiaTextbox4");
            this.lanveNiaTextbox4.Name = "lanveNiaTextbox4";
            this.lanveNiaTextbox4.ReadOnly = true;
            this.lanveNiaTextbox4.VorbelegungAktiv = false;
            // 
            // lanveNiaBOTreeViewGruppierung
            // 
            resources.ApplyResources(this.lanveNiaBOTreeViewGruppierung, "lanveNiaBOTreeViewGruppierung");
            this.lanveNiaBOTreeViewGruppierung.Name = "lanveNiaBOTreeViewGruppierung";
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // panel23
            // 
            this.panel23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel23.Controls.Add(this.lanveNiaLabel48);
            resources.ApplyResources(this.panel23, "panel23");
            this.panel23.Name = "panel23";
            // 
            // lanveNiaLabel48
            // 
            resources.ApplyResources(this.lanveNiaLabel48, "lanveNiaLabel48");
            this.lanveNiaLabel48.LabeledControl = null;
            this.lanveNiaLabel48.Name = "lanveNiaLabel48";
            // 
            // panel22
            // 
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel22.Controls.Add(this.lanveNiaLabel47);
            this.panel22.Name = "panel22";
            // 
            // lanveNiaLabel47
            // 
            resources.ApplyResources(this.lanveNiaLabel47, "lanveNiaLabel47");
            this.lanveNiaLabel47.LabeledControl = null;
            this.lanveNiaLabel47.Name = "lanveNiaLabel47";
            // 
            // tabPageKostengruppenUndKostenstellen
            // 
            this.tabPageKostengruppenUndKostenstellen.Controls.Add(this.chkKapfaktorAusKostenstelleUebernehmen);
            this.tabPageKostengruppenUndKostenstellen.Controls.Add(this.numAlternativeKostengruppenzuordnungVariante);
            this.tabPageKostengruppenUndKostenstellen.Controls.Add(this.chkAlternativeKostengruppenzuordnungVerwenden);
            this.tabPageKostengruppenUndKostenstellen.Controls.Add(this.lanveNiaPassiveMaschinen);
            this.tabPageKostengruppenUndKostenstellen.Controls.Add(this.panel31);
            this.tabPageKostengruppenUndKostenstellen.Controls.Add(this.panel20);
            this.tabPageKostengruppenUndKostenstellen.Controls.Add(this.panel7);
            this.tabPageKostengruppenUndKostenstellen.Controls.Add(this.lanveNiaMaschinenSettings);
            this.tabPageKostengruppenUndKostenstellen.HorizontalScrollbarBarColor = true;
            this.tabPageKostengruppenUndKostenstellen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageKostengruppenUndKostenstellen.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageKostengruppenUndKostenstellen, "tabPageKostengruppenUndKostenstellen");
            this.tabPageKostengruppenUndKostenstellen.Name = "tabPageKostengruppenUndKostenstellen";
            this.tabPageKostengruppenUndKostenstellen.UseVisualStyleBackColor = true;
            this.tabPageKostengruppenUndKostenstellen.VerticalScrollbarBarColor = true;
            this.tabPageKostengruppenUndKostenstellen.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageKostengruppenUndKostenstellen.VerticalScrollbarSize = 10;
            // 
            // chkKapfaktorAusKostenstelleUebernehmen
            // 
            resources.ApplyResources(this.chkKapfaktorAusKostenstelleUebernehmen, "chkKapfaktorAusKostenstelleUebernehmen");
            this.chkKapfaktorAusKostenstelleUebernehmen.ControlBOProperty = "";
            this.chkKapfaktorAusKostenstelleUebernehmen.Name = "chkKapfaktorAusKostenstelleUebernehmen";
            this.chkKapfaktorAusKostenstelleUebernehmen.UseVisualStyleBackColor = true;
            this.chkKapfaktorAusKostenstelleUebernehmen.VorbelegungAktiv = false;
            this.chkKapfaktorAusKostenstelleUebernehmen.CheckedChanged += new System.EventHandler(this.chkKapfaktorAusKostenstelleUebernehmen_CheckedChanged);
            // 
            // numAlternativeKostengruppenzuordnungVariante
            // 
            this.numAlternativeKostengruppenzuordnungVariante.ControlBOProperty = "AlternativeKostengruppenzuordnungVariantennummer";
            resources.ApplyResources(this.numAlternativeKostengruppenzuordnungVariante, "numAlternativeKostengruppenzuordnungVariante");
            this.numAlternativeKostengruppenzuordnungVariante.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numAlternativeKostengruppenzuordnungVariante.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numAlternativeKostengruppenzuordnungVariante.Name = "numAlternativeKostengruppenzuordnungVariante";
            this.numAlternativeKostengruppenzuordnungVariante.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numAlternativeKostengruppenzuordnungVariante.VorbelegungAktiv = false;
            // 
            // chkAlternativeKostengruppenzuordnungVerwenden
            // 
            resources.ApplyResources(this.chkAlternativeKostengruppenzuordnungVerwenden, "chkAlternativeKostengruppenzuordnungVerwenden");
            this.chkAlternativeKostengruppenzuordnungVerwenden.ControlBOProperty = null;
            this.chkAlternativeKostengruppenzuordnungVerwenden.Name = "chkAlternativeKostengruppenzuordnungVerwenden";
            this.chkAlternativeKostengruppenzuordnungVerwenden.UseVisualStyleBackColor = true;
            this.chkAlternativeKostengruppenzuordnungVerwenden.VorbelegungAktiv = false;
            // 
            // lanveNiaPassiveMaschinen
            // 
            this.lanveNiaPassiveMaschinen.AllowDrop = true;
            resources.ApplyResources(this.lanveNiaPassiveMaschinen, "lanveNiaPassiveMaschinen");
            this.lanveNiaPassiveMaschinen.Name = "lanveNiaPassiveMaschinen";
            // 
            // panel31
            // 
            this.panel31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel31.Controls.Add(this.lanveNiaLabel15);
            resources.ApplyResources(this.panel31, "panel31");
            this.panel31.Name = "panel31";
            // 
            // lanveNiaLabel15
            // 
            resources.ApplyResources(this.lanveNiaLabel15, "lanveNiaLabel15");
            this.lanveNiaLabel15.LabeledControl = null;
            this.lanveNiaLabel15.Name = "lanveNiaLabel15";
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel20.Controls.Add(this.lanveNiaLabel32);
            resources.ApplyResources(this.panel20, "panel20");
            this.panel20.Name = "panel20";
            // 
            // lanveNiaLabel32
            // 
            resources.ApplyResources(this.lanveNiaLabel32, "lanveNiaLabel32");
            this.lanveNiaLabel32.LabeledControl = null;
            this.lanveNiaLabel32.Name = "lanveNiaLabel32";
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.lanveNiaLabel20);
            this.panel7.Name = "panel7";
            // 
            // lanveNiaLabel20
            // 
            resources.ApplyResources(this.lanveNiaLabel20, "lanveNiaLabel20");
            this.lanveNiaLabel20.LabeledControl = null;
            this.lanveNiaLabel20.Name = "lanveNiaLabel20";
            // 
            // lanveNiaMaschinenSettings
            // 
            this.lanveNiaMaschinenSettings.AllowDrop = true;
            resources.ApplyResources(this.lanveNiaMaschinenSettings, "lanveNiaMaschinenSettings");
            this.lanveNiaMaschinenSettings.Name = "lanveNiaMaschinenSettings";
            // 
            // tabPageTooltips
            // 
            this.tabPageTooltips.Controls.Add(this.lblGlobaleTooltipsaktiv);
            this.tabPageTooltips.Controls.Add(this.lanveNiaTooltips);
            this.tabPageTooltips.Controls.Add(this.panel21);
            this.tabPageTooltips.HorizontalScrollbarBarColor = true;
            this.tabPageTooltips.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageTooltips.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageTooltips, "tabPageTooltips");
            this.tabPageTooltips.Name = "tabPageTooltips";
            this.tabPageTooltips.UseVisualStyleBackColor = true;
            this.tabPageTooltips.VerticalScrollbarBarColor = true;
            this.tabPageTooltips.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageTooltips.VerticalScrollbarSize = 10;
            this.tabPageTooltips.Enter += new System.EventHandler(this.TabPageTooltips_Enter);
            // 
            // lblGlobaleTooltipsaktiv
            // 
            resources.ApplyResources(this.lblGlobaleTooltipsaktiv, "lblGlobaleTooltipsaktiv");
            this.lblGlobaleTooltipsaktiv.ForeColor = System.Drawing.Color.Red;
            this.lblGlobaleTooltipsaktiv.LabeledControl = null;
            this.lblGlobaleTooltipsaktiv.Name = "lblGlobaleTooltipsaktiv";
            // 
            // lanveNiaTooltips
            // 
            this.lanveNiaTooltips.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.lanveNiaTooltips, "lanveNiaTooltips");
            this.lanveNiaTooltips.Name = "lanveNiaTooltips";
            // 
            // panel21
            // 
            resources.ApplyResources(this.panel21, "panel21");
            this.panel21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel21.Controls.Add(this.lanveNiaLabel46);
            this.panel21.Name = "panel21";
            // 
            // lanveNiaLabel46
            // 
            resources.ApplyResources(this.lanveNiaLabel46, "lanveNiaLabel46");
            this.lanveNiaLabel46.LabeledControl = null;
            this.lanveNiaLabel46.Name = "lanveNiaLabel46";
            // 
            // tabPageBeschriftungen
            // 
            this.tabPageBeschriftungen.Controls.Add(this.panel9);
            this.tabPageBeschriftungen.Controls.Add(this.lanveNiaBeschriftungen);
            this.tabPageBeschriftungen.HorizontalScrollbarBarColor = true;
            this.tabPageBeschriftungen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageBeschriftungen.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageBeschriftungen, "tabPageBeschriftungen");
            this.tabPageBeschriftungen.Name = "tabPageBeschriftungen";
            this.tabPageBeschriftungen.UseVisualStyleBackColor = true;
            this.tabPageBeschriftungen.VerticalScrollbarBarColor = true;
            this.tabPageBeschriftungen.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageBeschriftungen.VerticalScrollbarSize = 10;
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.lanveNiaLabel22);
            this.panel9.Name = "panel9";
            // 
            // lanveNiaLabel22
            // 
            resources.ApplyResources(this.lanveNiaLabel22, "lanveNiaLabel22");
            this.lanveNiaLabel22.LabeledControl = null;
            this.lanveNiaLabel22.Name = "lanveNiaLabel22";
            // 
            // lanveNiaBeschriftungen
            // 
            this.lanveNiaBeschriftungen.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.lanveNiaBeschriftungen, "lanveNiaBeschriftungen");
            this.lanveNiaBeschriftungen.Name = "lanveNiaBeschriftungen";
            // 
            // tabPageVollbild
            // 
            this.tabPageVollbild.Controls.Add(this.txtFullscreenRestartTimes);
            this.tabPageVollbild.Controls.Add(this.lanveNiaLabel121);
            this.tabPageVollbild.Controls.Add(this.lanveNiaLabel120);
            this.tabPageVollbild.Controls.Add(this.txtVollbildPasswort);
            this.tabPageVollbild.Controls.Add(this.chkShowUserToolstripFullscreen);
            this.tabPageVollbild.Controls.Add(this.chkArrangeToday);
            this.tabPageVollbild.Controls.Add(this.chkVollbildBeimStart);
            this.tabPageVollbild.Controls.Add(this.panel6);
            this.tabPageVollbild.Controls.Add(this.lblLeitstandPasswort);
            this.tabPageVollbild.Controls.Add(this.chkVollbildBearbschutz);
            this.tabPageVollbild.Controls.Add(this.chkVollbildWerkzeugleiste);
            this.tabPageVollbild.Controls.Add(this.chkVollbildMenueleiste);
            this.tabPageVollbild.HorizontalScrollbarBarColor = true;
            this.tabPageVollbild.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageVollbild.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageVollbild, "tabPageVollbild");
            this.tabPageVollbild.Name = "tabPageVollbild";
            this.tabPageVollbild.UseVisualStyleBackColor = true;
            this.tabPageVollbild.VerticalScrollbarBarColor = true;
            this.tabPageVollbild.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageVollbild.VerticalScrollbarSize = 10;
            // 
            // txtFullscreenRestartTimes
            // 
            this.txtFullscreenRestartTimes.ControlBOProperty = "FullscreenRestartTimes";
            resources.ApplyResources(this.txtFullscreenRestartTimes, "txtFullscreenRestartTimes");
            this.txtFullscreenRestartTimes.Name = "txtFullscreenRestartTimes";
            this.txtFullscreenRestartTimes.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel121
            // 
            resources.ApplyResources(this.lanveNiaLabel121, "lanveNiaLabel121");
            this.lanveNiaLabel121.LabeledControl = null;
            this.lanveNiaLabel121.Name = "lanveNiaLabel121";
            // 
            // lanveNiaLabel120
            // 
            resources.ApplyResources(this.lanveNiaLabel120, "lanveNiaLabel120");
            this.lanveNiaLabel120.LabeledControl = null;
            this.lanveNiaLabel120.Name = "lanveNiaLabel120";
            // 
            // txtVollbildPasswort
            // 
            this.txtVollbildPasswort.ControlBOProperty = "FullscreenPassword";
            resources.ApplyResources(this.txtVollbildPasswort, "txtVollbildPasswort");
            this.txtVollbildPasswort.Name = "txtVollbildPasswort";
            this.txtVollbildPasswort.VorbelegungAktiv = false;
            // 
            // chkShowUserToolstripFullscreen
            // 
            resources.ApplyResources(this.chkShowUserToolstripFullscreen, "chkShowUserToolstripFullscreen");
            this.chkShowUserToolstripFullscreen.ControlBOProperty = "FullscreenShowCustomizedToolstrip";
            this.chkShowUserToolstripFullscreen.Name = "chkShowUserToolstripFullscreen";
            this.chkShowUserToolstripFullscreen.UseVisualStyleBackColor = true;
            this.chkShowUserToolstripFullscreen.VorbelegungAktiv = false;
            // 
            // chkArrangeToday
            // 
            resources.ApplyResources(this.chkArrangeToday, "chkArrangeToday");
            this.chkArrangeToday.ControlBOProperty = "FullscreenTagesdatumAusrichtung";
            this.chkArrangeToday.Name = "chkArrangeToday";
            this.chkArrangeToday.UseVisualStyleBackColor = true;
            this.chkArrangeToday.VorbelegungAktiv = false;
            // 
            // chkVollbildBeimStart
            // 
            resources.ApplyResources(this.chkVollbildBeimStart, "chkVollbildBeimStart");
            this.chkVollbildBeimStart.ControlBOProperty = "FullscreenOnStartup";
            this.chkVollbildBeimStart.Name = "chkVollbildBeimStart";
            this.chkVollbildBeimStart.UseVisualStyleBackColor = true;
            this.chkVollbildBeimStart.VorbelegungAktiv = false;
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.lanveNiaLabel12);
            this.panel6.Name = "panel6";
            // 
            // lanveNiaLabel12
            // 
            resources.ApplyResources(this.lanveNiaLabel12, "lanveNiaLabel12");
            this.lanveNiaLabel12.LabeledControl = null;
            this.lanveNiaLabel12.Name = "lanveNiaLabel12";
            // 
            // lblLeitstandPasswort
            // 
            resources.ApplyResources(this.lblLeitstandPasswort, "lblLeitstandPasswort");
            this.lblLeitstandPasswort.LabeledControl = null;
            this.lblLeitstandPasswort.Name = "lblLeitstandPasswort";
            // 
            // chkVollbildBearbschutz
            // 
            resources.ApplyResources(this.chkVollbildBearbschutz, "chkVollbildBearbschutz");
            this.chkVollbildBearbschutz.ControlBOProperty = "FullscreenReadonly";
            this.chkVollbildBearbschutz.Name = "chkVollbildBearbschutz";
            this.chkVollbildBearbschutz.UseVisualStyleBackColor = true;
            this.chkVollbildBearbschutz.VorbelegungAktiv = false;
            this.chkVollbildBearbschutz.CheckedChanged += new System.EventHandler(this.chkVollbildBearbschutz_CheckedChanged);
            // 
            // chkVollbildWerkzeugleiste
            // 
            resources.ApplyResources(this.chkVollbildWerkzeugleiste, "chkVollbildWerkzeugleiste");
            this.chkVollbildWerkzeugleiste.ControlBOProperty = "FullscreenShowToolstrip";
            this.chkVollbildWerkzeugleiste.Name = "chkVollbildWerkzeugleiste";
            this.chkVollbildWerkzeugleiste.UseVisualStyleBackColor = true;
            this.chkVollbildWerkzeugleiste.VorbelegungAktiv = false;
            // 
            // chkVollbildMenueleiste
            // 
            resources.ApplyResources(this.chkVollbildMenueleiste, "chkVollbildMenueleiste");
            this.chkVollbildMenueleiste.ControlBOProperty = "FullscreenShowMenu";
            this.chkVollbildMenueleiste.Name = "chkVollbildMenueleiste";
            this.chkVollbildMenueleiste.UseVisualStyleBackColor = true;
            this.chkVollbildMenueleiste.VorbelegungAktiv = false;
            // 
            // tabPageZeithorizont
            // 
            this.tabPageZeithorizont.Controls.Add(this.groupBox3);
            this.tabPageZeithorizont.Controls.Add(this.panel4);
            this.tabPageZeithorizont.Controls.Add(this.numMonateZukunft);
            this.tabPageZeithorizont.Controls.Add(this.numMonateVergangenheit);
            this.tabPageZeithorizont.Controls.Add(this.lblZeithorizontZukunft);
            this.tabPageZeithorizont.Controls.Add(this.lblZeithorizontVergangenheit);
            this.tabPageZeithorizont.HorizontalScrollbarBarColor = true;
            this.tabPageZeithorizont.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageZeithorizont.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageZeithorizont, "tabPageZeithorizont");
            this.tabPageZeithorizont.Name = "tabPageZeithorizont";
            this.tabPageZeithorizont.UseVisualStyleBackColor = true;
            this.tabPageZeithorizont.VerticalScrollbarBarColor = true;
            this.tabPageZeithorizont.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageZeithorizont.VerticalScrollbarSize = 10;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.optZeithorizontInMonaten);
            this.groupBox3.Controls.Add(this.optZeithorizontInTagen);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // optZeithorizontInMonaten
            // 
            resources.ApplyResources(this.optZeithorizontInMonaten, "optZeithorizontInMonaten");
            this.optZeithorizontInMonaten.ControlBOProperty = null;
            this.optZeithorizontInMonaten.Name = "optZeithorizontInMonaten";
            this.optZeithorizontInMonaten.TabStop = true;
            this.optZeithorizontInMonaten.UseVisualStyleBackColor = true;
            this.optZeithorizontInMonaten.VorbelegungAktiv = false;
            this.optZeithorizontInMonaten.CheckedChanged += new System.EventHandler(this.OptZeithorizontInMonatenCheckedChanged);
            // 
            // optZeithorizontInTagen
            // 
            resources.ApplyResources(this.optZeithorizontInTagen, "optZeithorizontInTagen");
            this.optZeithorizontInTagen.ControlBOProperty = null;
            this.optZeithorizontInTagen.Name = "optZeithorizontInTagen";
            this.optZeithorizontInTagen.TabStop = true;
            this.optZeithorizontInTagen.UseVisualStyleBackColor = true;
            this.optZeithorizontInTagen.VorbelegungAktiv = false;
            this.optZeithorizontInTagen.CheckedChanged += new System.EventHandler(this.OptZeithorizontInTagenCheckedChanged);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lanveNiaLabel9);
            this.panel4.Name = "panel4";
            // 
            // lanveNiaLabel9
            // 
            resources.ApplyResources(this.lanveNiaLabel9, "lanveNiaLabel9");
            this.lanveNiaLabel9.LabeledControl = null;
            this.lanveNiaLabel9.Name = "lanveNiaLabel9";
            // 
            // numMonateZukunft
            // 
            this.numMonateZukunft.ControlBOProperty = "ZeitHorizontMonateZukunft";
            resources.ApplyResources(this.numMonateZukunft, "numMonateZukunft");
            this.numMonateZukunft.Maximum = new decimal(new int[] {
            -727379969,
            232,
            0,
            0});
            this.numMonateZukunft.Name = "numMonateZukunft";
            this.numMonateZukunft.VorbelegungAktiv = false;
            // 
            // numMonateVergangenheit
            // 
            this.numMonateVergangenheit.ControlBOProperty = "ZeitHorizontMonateVergangenheit";
            resources.ApplyResources(this.numMonateVergangenheit, "numMonateVergangenheit");
            this.numMonateVergangenheit.Maximum = new decimal(new int[] {
            -727379969,
            232,
            0,
            0});
            this.numMonateVergangenheit.Name = "numMonateVergangenheit";
            this.numMonateVergangenheit.VorbelegungAktiv = false;
            // 
            // lblZeithorizontZukunft
            // 
            resources.ApplyResources(this.lblZeithorizontZukunft, "lblZeithorizontZukunft");
            this.lblZeithorizontZukunft.LabeledControl = null;
            this.lblZeithorizontZukunft.Name = "lblZeithorizontZukunft";
            // 
            // lblZeithorizontVergangenheit
            // 
            resources.ApplyResources(this.lblZeithorizontVergangenheit, "lblZeithorizontVergangenheit");
            this.lblZeithorizontVergangenheit.LabeledControl = null;
            this.lblZeithorizontVergangenheit.Name = "lblZeithorizontVergangenheit";
            // 
            // tabPageZooming
            // 
            this.tabPageZooming.Controls.Add(this.panel5);
            this.tabPageZooming.Controls.Add(this.lanveNiaNumericUpDown1);
            this.tabPageZooming.Controls.Add(this.lanveNiaLabel1);
            this.tabPageZooming.Controls.Add(this.chkZoomingFixieren);
            this.tabPageZooming.HorizontalScrollbarBarColor = true;
            this.tabPageZooming.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageZooming.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageZooming, "tabPageZooming");
            this.tabPageZooming.Name = "tabPageZooming";
            this.tabPageZooming.UseVisualStyleBackColor = true;
            this.tabPageZooming.VerticalScrollbarBarColor = true;
            this.tabPageZooming.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageZooming.VerticalScrollbarSize = 10;
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.lanveNiaLabel11);
            this.panel5.Name = "panel5";
            // 
            // lanveNiaLabel11
            // 
            resources.ApplyResources(this.lanveNiaLabel11, "lanveNiaLabel11");
            this.lanveNiaLabel11.LabeledControl = null;
            this.lanveNiaLabel11.Name = "lanveNiaLabel11";
            // 
            // lanveNiaNumericUpDown1
            // 
            this.lanveNiaNumericUpDown1.ControlBOProperty = "ZoomingSchrittweite";
            resources.ApplyResources(this.lanveNiaNumericUpDown1, "lanveNiaNumericUpDown1");
            this.lanveNiaNumericUpDown1.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.lanveNiaNumericUpDown1.Name = "lanveNiaNumericUpDown1";
            this.lanveNiaNumericUpDown1.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel1
            // 
            resources.ApplyResources(this.lanveNiaLabel1, "lanveNiaLabel1");
            this.lanveNiaLabel1.LabeledControl = null;
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            // 
            // chkZoomingFixieren
            // 
            resources.ApplyResources(this.chkZoomingFixieren, "chkZoomingFixieren");
            this.chkZoomingFixieren.ControlBOProperty = "ZoomingFixieren";
            this.chkZoomingFixieren.Name = "chkZoomingFixieren";
            this.chkZoomingFixieren.UseVisualStyleBackColor = true;
            this.chkZoomingFixieren.VorbelegungAktiv = false;
            // 
            // tabMeldungen
            // 
            this.tabMeldungen.Controls.Add(this.groupBox7);
            this.tabMeldungen.Controls.Add(this.chkWarnhinweiseAusblenden);
            this.tabMeldungen.Controls.Add(this.lanveNiaLabel10);
            this.tabMeldungen.Controls.Add(this.numAzeigeDauerWarnhinweise);
            this.tabMeldungen.Controls.Add(this.chkHinweiseAusblenden);
            this.tabMeldungen.Controls.Add(this.lblSekunden);
            this.tabMeldungen.Controls.Add(this.chkShowStartUpInfo);
            this.tabMeldungen.Controls.Add(this.numAnzeigeDauerNotifications);
            this.tabMeldungen.Controls.Add(this.panel18);
            this.tabMeldungen.HorizontalScrollbarBarColor = true;
            this.tabMeldungen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabMeldungen.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabMeldungen, "tabMeldungen");
            this.tabMeldungen.Name = "tabMeldungen";
            this.tabMeldungen.UseVisualStyleBackColor = true;
            this.tabMeldungen.VerticalScrollbarBarColor = true;
            this.tabMeldungen.VerticalScrollbarHighlightOnWheel = false;
            this.tabMeldungen.VerticalScrollbarSize = 10;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lanveNiaCheckboxHideFehlerhafteVorgabezeitenInformation);
            this.groupBox7.Controls.Add(this.lanveNiaCheckboxHideNeueBAInformation);
            this.groupBox7.Controls.Add(this.lanveNiaCheckboxHideProdUnterbrechnungInformation);
            this.groupBox7.Controls.Add(this.lanveNiaCheckboxHideRuestenInformation);
            this.groupBox7.Controls.Add(this.lanveNiaCheckboxHideProduzierenInformation);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // lanveNiaCheckboxHideFehlerhafteVorgabezeitenInformation
            // 
            resources.ApplyResources(this.lanveNiaCheckboxHideFehlerhafteVorgabezeitenInformation, "lanveNiaCheckboxHideFehlerhafteVorgabezeitenInformation");
            this.lanveNiaCheckboxHideFehlerhafteVorgabezeitenInformation.ControlBOProperty = "HideFehlerhafteVorgabezeitenInformation";
            this.lanveNiaCheckboxHideFehlerhafteVorgabezeitenInformation.Name = "lanveNiaCheckboxHideFehlerhafteVorgabezeitenInformation";
            this.lanveNiaCheckboxHideFehlerhafteVorgabezeitenInformation.UseVisualStyleBackColor = true;
            this.lanveNiaCheckboxHideFehlerhafteVorgabezeitenInformation.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckboxHideNeueBAInformation
            // 
            resources.ApplyResources(this.lanveNiaCheckboxHideNeueBAInformation, "lanveNiaCheckboxHideNeueBAInformation");
            this.lanveNiaCheckboxHideNeueBAInformation.ControlBOProperty = "HideNeueBAInformation";
            this.lanveNiaCheckboxHideNeueBAInformation.Name = "lanveNiaCheckboxHideNeueBAInformation";
            this.lanveNiaCheckboxHideNeueBAInformation.UseVisualStyleBackColor = true;
            this.lanveNiaCheckboxHideNeueBAInformation.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckboxHideProdUnterbrechnungInformation
            // 
            resources.ApplyResources(this.lanveNiaCheckboxHideProdUnterbrechnungInformation, "lanveNiaCheckboxHideProdUnterbrechnungInformation");
            this.lanveNiaCheckboxHideProdUnterbrechnungInformation.ControlBOProperty = "HideProdUnterbrechnungInformation";
            this.lanveNiaCheckboxHideProdUnterbrechnungInformation.Name = "lanveNiaCheckboxHideProdUnterbrechnungInformation";
            this.lanveNiaCheckboxHideProdUnterbrechnungInformation.UseVisualStyleBackColor = true;
            this.lanveNiaCheckboxHideProdUnterbrechnungInformation.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckboxHideRuestenInformation
            // 
            resources.ApplyResources(this.lanveNiaCheckboxHideRuestenInformation, "lanveNiaCheckboxHideRuestenInformation");
            this.lanveNiaCheckboxHideRuestenInformation.ControlBOProperty = "HideRuestenInformation";
            this.lanveNiaCheckboxHideRuestenInformation.Name = "lanveNiaCheckboxHideRuestenInformation";
            this.lanveNiaCheckboxHideRuestenInformation.UseVisualStyleBackColor = true;
            this.lanveNiaCheckboxHideRuestenInformation.VorbelegungAktiv = false;
            // 
            // lanveNiaCheckboxHideProduzierenInformation
            // 
            resources.ApplyResources(this.lanveNiaCheckboxHideProduzierenInformation, "lanveNiaCheckboxHideProduzierenInformation");
            this.lanveNiaCheckboxHideProduzierenInformation.ControlBOProperty = "HideProduzierenInformation";
            this.lanveNiaCheckboxHideProduzierenInformation.Name = "lanveNiaCheckboxHideProduzierenInformation";
            this.lanveNiaCheckboxHideProduzierenInformation.UseVisualStyleBackColor = true;
            this.lanveNiaCheckboxHideProduzierenInformation.VorbelegungAktiv = false;
            // 
            // chkWarnhinweiseAusblenden
            // 
            resources.ApplyResources(this.chkWarnhinweiseAusblenden, "chkWarnhinweiseAusblenden");
            this.chkWarnhinweiseAusblenden.ControlBOProperty = "WarnHinweiseAusblenden";
            this.chkWarnhinweiseAusblenden.Name = "chkWarnhinweiseAusblenden";
            this.chkWarnhinweiseAusblenden.UseVisualStyleBackColor = true;
            this.chkWarnhinweiseAusblenden.VorbelegungAktiv = false;
            this.chkWarnhinweiseAusblenden.CheckedChanged += new System.EventHandler(this.chkWarnhinweiseAusblenden_CheckedChanged);
            // 
            // lanveNiaLabel10
            // 
            resources.ApplyResources(this.lanveNiaLabel10, "lanveNiaLabel10");
            this.lanveNiaLabel10.LabeledControl = null;
            this.lanveNiaLabel10.Name = "lanveNiaLabel10";
            // 
            // numAzeigeDauerWarnhinweise
            // 
            this.numAzeigeDauerWarnhinweise.ControlBOProperty = "AnzeigeDauerWarnNotifications";
            resources.ApplyResources(this.numAzeigeDauerWarnhinweise, "numAzeigeDauerWarnhinweise");
            this.numAzeigeDauerWarnhinweise.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numAzeigeDauerWarnhinweise.Name = "numAzeigeDauerWarnhinweise";
            this.numAzeigeDauerWarnhinweise.ReadOnly = true;
            this.numAzeigeDauerWarnhinweise.VorbelegungAktiv = false;
            // 
            // chkHinweiseAusblenden
            // 
            resources.ApplyResources(this.chkHinweiseAusblenden, "chkHinweiseAusblenden");
            this.chkHinweiseAusblenden.ControlBOProperty = "HinweiseAusblenden";
            this.chkHinweiseAusblenden.Name = "chkHinweiseAusblenden";
            this.chkHinweiseAusblenden.UseVisualStyleBackColor = true;
            this.chkHinweiseAusblenden.VorbelegungAktiv = false;
            this.chkHinweiseAusblenden.CheckedChanged += new System.EventHandler(this.chkHinweiseAusblenden_CheckedChanged);
            // 
            // lblSekunden
            // 
            resources.ApplyResources(this.lblSekunden, "lblSekunden");
            this.lblSekunden.LabeledControl = null;
            this.lblSekunden.Name = "lblSekunden";
            // 
            // chkShowStartUpInfo
            // 
            resources.ApplyResources(this.chkShowStartUpInfo, "chkShowStartUpInfo");
            this.chkShowStartUpInfo.ControlBOProperty = "HideStartUpInformation";
            this.chkShowStartUpInfo.Name = "chkShowStartUpInfo";
            this.chkShowStartUpInfo.UseVisualStyleBackColor = true;
            this.chkShowStartUpInfo.VorbelegungAktiv = false;
            // 
            // numAnzeigeDauerNotifications
            // 
            this.numAnzeigeDauerNotifications.ControlBOProperty = "AnzeigeDauerNotifications";
            resources.ApplyResources(this.numAnzeigeDauerNotifications, "numAnzeigeDauerNotifications");
            this.numAnzeigeDauerNotifications.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numAnzeigeDauerNotifications.Name = "numAnzeigeDauerNotifications";
            this.numAnzeigeDauerNotifications.ReadOnly = true;
            this.numAnzeigeDauerNotifications.VorbelegungAktiv = false;
            // 
            // panel18
            // 
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel18.Controls.Add(this.lanveNiaLabel43);
            this.panel18.Name = "panel18";
            // 
            // lanveNiaLabel43
            // 
            resources.ApplyResources(this.lanveNiaLabel43, "lanveNiaLabel43");
            this.lanveNiaLabel43.LabeledControl = null;
            this.lanveNiaLabel43.Name = "lanveNiaLabel43";
            // 
            // tabPageProduktionsErinnerungen
            // 
            this.tabPageProduktionsErinnerungen.Controls.Add(this.panel26);
            this.tabPageProduktionsErinnerungen.Controls.Add(this.groupBox8);
            this.tabPageProduktionsErinnerungen.HorizontalScrollbarBarColor = true;
            this.tabPageProduktionsErinnerungen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageProduktionsErinnerungen.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageProduktionsErinnerungen, "tabPageProduktionsErinnerungen");
            this.tabPageProduktionsErinnerungen.Name = "tabPageProduktionsErinnerungen";
            this.tabPageProduktionsErinnerungen.UseVisualStyleBackColor = true;
            this.tabPageProduktionsErinnerungen.VerticalScrollbarBarColor = true;
            this.tabPageProduktionsErinnerungen.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageProduktionsErinnerungen.VerticalScrollbarSize = 10;
            // 
            // panel26
            // 
            resources.ApplyResources(this.panel26, "panel26");
            this.panel26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel26.Controls.Add(this.lanveNiaLabel5);
            this.panel26.Name = "panel26";
            // 
            // lanveNiaLabel5
            // 
            resources.ApplyResources(this.lanveNiaLabel5, "lanveNiaLabel5");
            this.lanveNiaLabel5.LabeledControl = null;
            this.lanveNiaLabel5.Name = "lanveNiaLabel5";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radioButton2);
            this.groupBox8.Controls.Add(this.radioButton1);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // tabPageMeldungsUndHinweissystem
            // 
            this.tabPageMeldungsUndHinweissystem.Controls.Add(this.lanveNiaMeldungsCenterAnzeige1);
            this.tabPageMeldungsUndHinweissystem.Controls.Add(this.panel10);
            this.tabPageMeldungsUndHinweissystem.HorizontalScrollbarBarColor = true;
            this.tabPageMeldungsUndHinweissystem.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageMeldungsUndHinweissystem.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageMeldungsUndHinweissystem, "tabPageMeldungsUndHinweissystem");
            this.tabPageMeldungsUndHinweissystem.Name = "tabPageMeldungsUndHinweissystem";
            this.tabPageMeldungsUndHinweissystem.UseVisualStyleBackColor = true;
            this.tabPageMeldungsUndHinweissystem.VerticalScrollbarBarColor = true;
            this.tabPageMeldungsUndHinweissystem.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageMeldungsUndHinweissystem.VerticalScrollbarSize = 10;
            // 
            // lanveNiaMeldungsCenterAnzeige1
            // 
            this.lanveNiaMeldungsCenterAnzeige1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.lanveNiaMeldungsCenterAnzeige1, "lanveNiaMeldungsCenterAnzeige1");
            this.lanveNiaMeldungsCenterAnzeige1.Name = "lanveNiaMeldungsCenterAnzeige1";
            // 
            // panel10
            // 
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.lanveNiaLabel23);
            this.panel10.Name = "panel10";
            // 
            // lanveNiaLabel23
            // 
            resources.ApplyResources(this.lanveNiaLabel23, "lanveNiaLabel23");
            this.lanveNiaLabel23.LabeledControl = null;
            this.lanveNiaLabel23.Name = "lanveNiaLabel23";
            // 
            // tabPageMDE
            // 
            this.tabPageMDE.Controls.Add(this.chkMDEAktiv);
            this.tabPageMDE.Controls.Add(this.groupMDE);
            this.tabPageMDE.Controls.Add(this.panel15);
            this.tabPageMDE.HorizontalScrollbarBarColor = true;
            this.tabPageMDE.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageMDE.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageMDE, "tabPageMDE");
            this.tabPageMDE.Name = "tabPageMDE";
            this.tabPageMDE.UseVisualStyleBackColor = true;
            this.tabPageMDE.VerticalScrollbarBarColor = true;
            this.tabPageMDE.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageMDE.VerticalScrollbarSize = 10;
            this.tabPageMDE.Enter += new System.EventHandler(this.tabPageMDE_Enter);
            // 
            // chkMDEAktiv
            // 
            resources.ApplyResources(this.chkMDEAktiv, "chkMDEAktiv");
            this.chkMDEAktiv.BackColor = System.Drawing.SystemColors.Window;
            this.chkMDEAktiv.ControlBOProperty = "MDEAktiv";
            this.chkMDEAktiv.Name = "chkMDEAktiv";
            this.chkMDEAktiv.UseVisualStyleBackColor = false;
            this.chkMDEAktiv.VorbelegungAktiv = false;
            this.chkMDEAktiv.CheckedChanged += new System.EventHandler(this.chkMDEAktiv_CheckedChanged);
            // 
            // groupMDE
            // 
            this.groupMDE.Controls.Add(this.pictureMDETest);
            this.groupMDE.Controls.Add(this.cmdTestMDEConnection);
            this.groupMDE.Controls.Add(this.txtMDEPasswort);
            this.groupMDE.Controls.Add(this.lanveNiaLabel31);
            this.groupMDE.Controls.Add(this.txtMDEBenutzer);
            this.groupMDE.Controls.Add(this.lanveNiaLabel30);
            this.groupMDE.Controls.Add(this.txtMDEDatenbank);
            this.groupMDE.Controls.Add(this.lanveNiaLabel29);
            this.groupMDE.Controls.Add(this.txtMDEServer);
            this.groupMDE.Controls.Add(this.lblServer);
            resources.ApplyResources(this.groupMDE, "groupMDE");
            this.groupMDE.Name = "groupMDE";
            this.groupMDE.TabStop = false;
            // 
            // pictureMDETest
            // 
            resources.ApplyResources(this.pictureMDETest, "pictureMDETest");
            this.pictureMDETest.Name = "pictureMDETest";
            this.pictureMDETest.TabStop = false;
            // 
            // cmdTestMDEConnection
            // 
            resources.ApplyResources(this.cmdTestMDEConnection, "cmdTestMDEConnection");
            this.cmdTestMDEConnection.Name = "cmdTestMDEConnection";
            this.cmdTestMDEConnection.UseVisualStyleBackColor = true;
            this.cmdTestMDEConnection.Click += new System.EventHandler(this.cmdTestMDEConnection_Click);
            // 
            // txtMDEPasswort
            // 
            this.txtMDEPasswort.ControlBOProperty = "MDEPasswort";
            resources.ApplyResources(this.txtMDEPasswort, "txtMDEPasswort");
            this.txtMDEPasswort.Name = "txtMDEPasswort";
            this.txtMDEPasswort.UseSystemPasswordChar = true;
            this.txtMDEPasswort.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel31
            // 
            resources.ApplyResources(this.lanveNiaLabel31, "lanveNiaLabel31");
            this.lanveNiaLabel31.LabeledControl = null;
            this.lanveNiaLabel31.Name = "lanveNiaLabel31";
            // 
            // txtMDEBenutzer
            // 
            this.txtMDEBenutzer.ControlBOProperty = "MDEBenutzer";
            resources.ApplyResources(this.txtMDEBenutzer, "txtMDEBenutzer");
            this.txtMDEBenutzer.Name = "txtMDEBenutzer";
            this.txtMDEBenutzer.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel30
            // 
            resources.ApplyResources(this.lanveNiaLabel30, "lanveNiaLabel30");
            this.lanveNiaLabel30.LabeledControl = null;
            this.lanveNiaLabel30.Name = "lanveNiaLabel30";
            // 
            // txtMDEDatenbank
            // 
            this.txtMDEDatenbank.ControlBOProperty = "MDEDatenbank";
            resources.ApplyResources(this.txtMDEDatenbank, "txtMDEDatenbank");
            this.txtMDEDatenbank.Name = "txtMDEDatenbank";
            this.txtMDEDatenbank.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel29
            // 
            resources.ApplyResources(this.lanveNiaLabel29, "lanveNiaLabel29");
            this.lanveNiaLabel29.LabeledControl = null;
            this.lanveNiaLabel29.Name = "lanveNiaLabel29";
            // 
            // txtMDEServer
            // 
            this.txtMDEServer.ControlBOProperty = "MDEServer";
            resources.ApplyResources(this.txtMDEServer, "txtMDEServer");
            this.txtMDEServer.Name = "txtMDEServer";
            this.txtMDEServer.VorbelegungAktiv = false;
            // 
            // lblServer
            // 
            resources.ApplyResources(this.lblServer, "lblServer");
            this.lblServer.LabeledControl = null;
            this.lblServer.Name = "lblServer";
            // 
            // panel15
            // 
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Controls.Add(this.lanveNiaLabel28);
            this.panel15.Name = "panel15";
            // 
            // lanveNiaLabel28
            // 
            resources.ApplyResources(this.lanveNiaLabel28, "lanveNiaLabel28");
            this.lanveNiaLabel28.LabeledControl = null;
            this.lanveNiaLabel28.Name = "lanveNiaLabel28";
            // 
            // tabPageTerminierung
            // 
            this.tabPageTerminierung.Controls.Add(this.grpBoxArbeitsgangDlzNotwendig);
            this.tabPageTerminierung.Controls.Add(this.chkTerminierungISTArbeitsgaengePlanbar);
            this.tabPageTerminierung.Controls.Add(this.chkAusschussWirdGenerellNachproduziert);
            this.tabPageTerminierung.Controls.Add(this.chkMdeMengeStattGutmenge);
            this.tabPageTerminierung.Controls.Add(this.chkTerminierungAHISTArbeitsgaengePlanbar);
            this.tabPageTerminierung.Controls.Add(this.chkTerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden);
            this.tabPageTerminierung.Controls.Add(this.numProzAufschlagBeiUeberproduktion);
            this.tabPageTerminierung.Controls.Add(this.label2);
            this.tabPageTerminierung.Controls.Add(this.label1);
            this.tabPageTerminierung.Controls.Add(this.chkBeiPassivenArbeitsgaengenAufNaechstenAktivenArbeitsgangBeziehen);
            this.tabPageTerminierung.Controls.Add(this.chkUeberlappungsfaktorBeruecksichtigen);
            this.tabPageTerminierung.Controls.Add(this.chkDurchschnittswerteBeiIstArbeitsgaenge);
            this.tabPageTerminierung.Controls.Add(this.lanveNiaCheckbox18);
            this.tabPageTerminierung.Controls.Add(this.cmbRealerLT);
            this.tabPageTerminierung.Controls.Add(this.chkRealerAHTerminAlsEnde);
            this.tabPageTerminierung.Controls.Add(this.chkWarteLiegezeitInnerhalbSelberMaschineBeruecksichtigen);
            this.tabPageTerminierung.Controls.Add(this.chkIstAGerstemStartBeginnen);
            this.tabPageTerminierung.Controls.Add(this.panel11);
            this.tabPageTerminierung.Controls.Add(this.chkPausenBerueck);
            this.tabPageTerminierung.Controls.Add(this.opgSchnellstart);
            this.tabPageTerminierung.HorizontalScrollbarBarColor = true;
            this.tabPageTerminierung.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageTerminierung.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageTerminierung, "tabPageTerminierung");
            this.tabPageTerminierung.Name = "tabPageTerminierung";
            this.tabPageTerminierung.UseVisualStyleBackColor = true;
            this.tabPageTerminierung.VerticalScrollbarBarColor = true;
            this.tabPageTerminierung.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageTerminierung.VerticalScrollbarSize = 10;
            // 
            // grpBoxArbeitsgangDlzNotwendig
            // 
            this.grpBoxArbeitsgangDlzNotwendig.Controls.Add(this.chkBAEingelastet);
            this.grpBoxArbeitsgangDlzNotwendig.Controls.Add(this.optMajestyDlzTerminierungNichtNotwendig);
            this.grpBoxArbeitsgangDlzNotwendig.Controls.Add(this.optMajestyDlzTerminierungNotwendig);
            resources.ApplyResources(this.grpBoxArbeitsgangDlzNotwendig, "grpBoxArbeitsgangDlzNotwendig");
            this.grpBoxArbeitsgangDlzNotwendig.Name = "grpBoxArbeitsgangDlzNotwendig";
            this.grpBoxArbeitsgangDlzNotwendig.TabStop = false;
            // 
            // chkBAEingelastet
            // 
            resources.ApplyResources(this.chkBAEingelastet, "chkBAEingelastet");
            this.chkBAEingelastet.ControlBOProperty = "NurEingelasteteBaBeruecksichtigen";
            this.chkBAEingelastet.Name = "chkBAEingelastet";
            this.chkBAEingelastet.UseVisualStyleBackColor = true;
            this.chkBAEingelastet.VorbelegungAktiv = false;
            // 
            // optMajestyDlzTerminierungNichtNotwendig
            // 
            resources.ApplyResources(this.optMajestyDlzTerminierungNichtNotwendig, "optMajestyDlzTerminierungNichtNotwendig");
            this.optMajestyDlzTerminierungNichtNotwendig.ControlBOProperty = null;
            this.optMajestyDlzTerminierungNichtNotwendig.Name = "optMajestyDlzTerminierungNichtNotwendig";
            this.optMajestyDlzTerminierungNichtNotwendig.TabStop = true;
            this.optMajestyDlzTerminierungNichtNotwendig.UseVisualStyleBackColor = true;
            this.optMajestyDlzTerminierungNichtNotwendig.VorbelegungAktiv = false;
            // 
            // optMajestyDlzTerminierungNotwendig
            // 
            resources.ApplyResources(this.optMajestyDlzTerminierungNotwendig, "optMajestyDlzTerminierungNotwendig");
            this.optMajestyDlzTerminierungNotwendig.ControlBOProperty = null;
            this.optMajestyDlzTerminierungNotwendig.Name = "optMajestyDlzTerminierungNotwendig";
            this.optMajestyDlzTerminierungNotwendig.TabStop = true;
            this.optMajestyDlzTerminierungNotwendig.UseVisualStyleBackColor = true;
            this.optMajestyDlzTerminierungNotwendig.VorbelegungAktiv = false;
            // 
            // chkTerminierungISTArbeitsgaengePlanbar
            // 
            resources.ApplyResources(this.chkTerminierungISTArbeitsgaengePlanbar, "chkTerminierungISTArbeitsgaengePlanbar");
            this.chkTerminierungISTArbeitsgaengePlanbar.ControlBOProperty = "TerminierungIstArbeitsgaengePlanbar";
            this.chkTerminierungISTArbeitsgaengePlanbar.Name = "chkTerminierungISTArbeitsgaengePlanbar";
            this.chkTerminierungISTArbeitsgaengePlanbar.UseVisualStyleBackColor = true;
            this.chkTerminierungISTArbeitsgaengePlanbar.VorbelegungAktiv = false;
            // 
            // chkAusschussWirdGenerellNachproduziert
            // 
            resources.ApplyResources(this.chkAusschussWirdGenerellNachproduziert, "chkAusschussWirdGenerellNachproduziert");
            this.chkAusschussWirdGenerellNachproduziert.ControlBOProperty = "AusschussWirdGenerellNachproduziert";
            this.chkAusschussWirdGenerellNachproduziert.Name = "chkAusschussWirdGenerellNachproduziert";
            this.chkAusschussWirdGenerellNachproduziert.UseVisualStyleBackColor = true;
            this.chkAusschussWirdGenerellNachproduziert.VorbelegungAktiv = false;
            // 
            // chkMdeMengeStattGutmenge
            // 
            resources.ApplyResources(this.chkMdeMengeStattGutmenge, "chkMdeMengeStattGutmenge");
            this.chkMdeMengeStattGutmenge.ControlBOProperty = "MdeMengeStattGutmengeVerwenden";
            this.chkMdeMengeStattGutmenge.Name = "chkMdeMengeStattGutmenge";
            this.chkMdeMengeStattGutmenge.UseVisualStyleBackColor = true;
            this.chkMdeMengeStattGutmenge.VorbelegungAktiv = false;
            // 
            // chkTerminierungAHISTArbeitsgaengePlanbar
            // 
            resources.ApplyResources(this.chkTerminierungAHISTArbeitsgaengePlanbar, "chkTerminierungAHISTArbeitsgaengePlanbar");
            this.chkTerminierungAHISTArbeitsgaengePlanbar.ControlBOProperty = "TerminierungAHISTArbeitsgaengePlanbar";
            this.chkTerminierungAHISTArbeitsgaengePlanbar.Name = "chkTerminierungAHISTArbeitsgaengePlanbar";
            this.chkTerminierungAHISTArbeitsgaengePlanbar.UseVisualStyleBackColor = true;
            this.chkTerminierungAHISTArbeitsgaengePlanbar.VorbelegungAktiv = false;
            // 
            // chkTerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden
            // 
            resources.ApplyResources(this.chkTerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden, "chkTerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden");
            this.chkTerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden.ControlBOProperty = "TerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden";
            this.chkTerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden.Name = "chkTerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden";
            this.chkTerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden.UseVisualStyleBackColor = true;
            this.chkTerminierungBARestmengeAlsArbeitsgangRestmengeVerwenden.VorbelegungAktiv = false;
            // 
            // numProzAufschlagBeiUeberproduktion
            // 
            this.numProzAufschlagBeiUeberproduktion.ControlBOProperty = "ProzAufschlagBeiUeberproduktion";
            resources.ApplyResources(this.numProzAufschlagBeiUeberproduktion, "numProzAufschlagBeiUeberproduktion");
            this.numProzAufschlagBeiUeberproduktion.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numProzAufschlagBeiUeberproduktion.Name = "numProzAufschlagBeiUeberproduktion";
            this.numProzAufschlagBeiUeberproduktion.VorbelegungAktiv = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkBeiPassivenArbeitsgaengenAufNaechstenAktivenArbeitsgangBeziehen
            // 
            resources.ApplyResources(this.chkBeiPassivenArbeitsgaengenAufNaechstenAktivenArbeitsgangBeziehen, "chkBeiPassivenArbeitsgaengenAufNaechstenAktivenArbeitsgangBeziehen");
            this.chkBeiPassivenArbeitsgaengenAufNaechstenAktivenArbeitsgangBeziehen.ControlBOProperty = "UeberlappungsfaktorBeiPassivenAufNaechstenAktivenBeziehen";
            this.chkBeiPassivenArbeitsgaengenAufNaechstenAktivenArbeitsgangBeziehen.Name = "chkBeiPassivenArbeitsgaengenAufNaechstenAktivenArbeitsgangBeziehen";
            this.chkBeiPassivenArbeitsgaengenAufNaechstenAktivenArbeitsgangBeziehen.UseVisualStyleBackColor = true;
            this.chkBeiPassivenArbeitsgaengenAufNaechstenAktivenArbeitsgangBeziehen.VorbelegungAktiv = false;
            // 
            // chkUeberlappungsfaktorBeruecksichtigen
            // 
            resources.ApplyResources(this.chkUeberlappungsfaktorBeruecksichtigen, "chkUeberlappungsfaktorBeruecksichtigen");
            this.chkUeberlappungsfaktorBeruecksichtigen.ControlBOProperty = "UeberlappungsfaktorBeruecksichtigen";
            this.chkUeberlappungsfaktorBeruecksichtigen.Name = "chkUeberlappungsfaktorBeruecksichtigen";
            this.chkUeberlappungsfaktorBeruecksichtigen.UseVisualStyleBackColor = true;
            this.chkUeberlappungsfaktorBeruecksichtigen.VorbelegungAktiv = false;
            this.chkUeberlappungsfaktorBeruecksichtigen.CheckedChanged += new System.EventHandler(this.chkUeberlappungsfaktorBeruecksichtigen_CheckedChanged);
            // 
            // chkDurchschnittswerteBeiIstArbeitsgaenge
            // 
            resources.ApplyResources(this.chkDurchschnittswerteBeiIstArbeitsgaenge, "chkDurchschnittswerteBeiIstArbeitsgaenge");
            this.chkDurchschnittswerteBeiIstArbeitsgaenge.ControlBOProperty = "DurchschnittswerteBeiIstArbeitsgaenge";
            this.chkDurchschnittswerteBeiIstArbeitsgaenge.Name = "chkDurchschnittswerteBeiIstArbeitsgaenge";
            this.chkDurchschnittswerteBeiIstArbeitsgaenge.UseVisualStyleBackColor = true;
            this.chkDurchschnittswerteBeiIstArbeitsgaenge.VorbelegungAktiv = false;
            this.chkDurchschnittswerteBeiIstArbeitsgaenge.CheckedChanged += new System.EventHandler(this.ChkDurchschnittswerteBeiIstArbeitsgaengeCheckedChanged);
            // 
            // lanveNiaCheckbox18
            // 
            resources.ApplyResources(this.lanveNiaCheckbox18, "lanveNiaCheckbox18");
            this.lanveNiaCheckbox18.ControlBOProperty = "ISTAGNichtInVergangenheitLiegenLassen";
            this.lanveNiaCheckbox18.Name = "lanveNiaCheckbox18";
            this.lanveNiaCheckbox18.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox18.VorbelegungAktiv = false;
            // 
            // cmbRealerLT
            // 
            this.cmbRealerLT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbRealerLT, "cmbRealerLT");
            this.cmbRealerLT.FormattingEnabled = true;
            this.cmbRealerLT.Items.AddRange(new object[] {
            resources.GetString("cmbRealerLT.Items"),
            resources.GetString("cmbRealerLT.Items1")});
            this.cmbRealerLT.Name = "cmbRealerLT";
            // 
            // chkRealerAHTerminAlsEnde
            // 
            resources.ApplyResources(this.chkRealerAHTerminAlsEnde, "chkRealerAHTerminAlsEnde");
            this.chkRealerAHTerminAlsEnde.ControlBOProperty = "RealerAHTerminAlsEnde";
            this.chkRealerAHTerminAlsEnde.Name = "chkRealerAHTerminAlsEnde";
            this.chkRealerAHTerminAlsEnde.UseVisualStyleBackColor = true;
            this.chkRealerAHTerminAlsEnde.VorbelegungAktiv = false;
            this.chkRealerAHTerminAlsEnde.CheckedChanged += new System.EventHandler(this.chkRealerAHTerminAlsEnde_CheckedChanged);
            // 
            // chkWarteLiegezeitInnerhalbSelberMaschineBeruecksichtigen
            // 
            resources.ApplyResources(this.chkWarteLiegezeitInnerhalbSelberMaschineBeruecksichtigen, "chkWarteLiegezeitInnerhalbSelberMaschineBeruecksichtigen");
            this.chkWarteLiegezeitInnerhalbSelberMaschineBeruecksichtigen.ControlBOProperty = "WarteLiegezeitInnerhalbSelbenMaschineBeruecksichtigen";
            this.chkWarteLiegezeitInnerhalbSelberMaschineBeruecksichtigen.Name = "chkWarteLiegezeitInnerhalbSelberMaschineBeruecksichtigen";
            this.chkWarteLiegezeitInnerhalbSelberMaschineBeruecksichtigen.UseVisualStyleBackColor = true;
            this.chkWarteLiegezeitInnerhalbSelberMaschineBeruecksichtigen.VorbelegungAktiv = false;
            // 
            // chkIstAGerstemStartBeginnen
            // 
            resources.ApplyResources(this.chkIstAGerstemStartBeginnen, "chkIstAGerstemStartBeginnen");
            this.chkIstAGerstemStartBeginnen.ControlBOProperty = "ISTAGAktuellerStart";
            this.chkIstAGerstemStartBeginnen.Name = "chkIstAGerstemStartBeginnen";
            this.chkIstAGerstemStartBeginnen.UseVisualStyleBackColor = true;
            this.chkIstAGerstemStartBeginnen.VorbelegungAktiv = false;
            // 
            // panel11
            // 
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.lanveNiaLabel24);
            this.panel11.Name = "panel11";
            // 
            // lanveNiaLabel24
            // 
            resources.ApplyResources(this.lanveNiaLabel24, "lanveNiaLabel24");
            this.lanveNiaLabel24.LabeledControl = null;
            this.lanveNiaLabel24.Name = "lanveNiaLabel24";
            // 
            // chkPausenBerueck
            // 
            resources.ApplyResources(this.chkPausenBerueck, "chkPausenBerueck");
            this.chkPausenBerueck.ControlBOProperty = "PausenBerueck";
            this.chkPausenBerueck.Name = "chkPausenBerueck";
            this.chkPausenBerueck.UseVisualStyleBackColor = true;
            this.chkPausenBerueck.VorbelegungAktiv = false;
            // 
            // opgSchnellstart
            // 
            this.opgSchnellstart.Controls.Add(this.opgSchnellleisteAusblenden);
            this.opgSchnellstart.Controls.Add(this.opgMenue);
            this.opgSchnellstart.Controls.Add(this.opgTerminierung);
            this.opgSchnellstart.Controls.Add(this.opgIstanpassung);
            resources.ApplyResources(this.opgSchnellstart, "opgSchnellstart");
            this.opgSchnellstart.Name = "opgSchnellstart";
            this.opgSchnellstart.TabStop = false;
            // 
            // opgSchnellleisteAusblenden
            // 
            resources.ApplyResources(this.opgSchnellleisteAusblenden, "opgSchnellleisteAusblenden");
            this.opgSchnellleisteAusblenden.ControlBOProperty = null;
            this.opgSchnellleisteAusblenden.Name = "opgSchnellleisteAusblenden";
            this.opgSchnellleisteAusblenden.TabStop = true;
            this.opgSchnellleisteAusblenden.UseVisualStyleBackColor = true;
            this.opgSchnellleisteAusblenden.VorbelegungAktiv = false;
            this.opgSchnellleisteAusblenden.CheckedChanged += new System.EventHandler(this.opgSchnellleisteAusblenden_CheckedChanged);
            // 
            // opgMenue
            // 
            resources.ApplyResources(this.opgMenue, "opgMenue");
            this.opgMenue.ControlBOProperty = null;
        }
    }
}
