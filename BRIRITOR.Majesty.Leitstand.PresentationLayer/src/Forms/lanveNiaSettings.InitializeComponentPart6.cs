using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using HtmlAgilityPack;
using log4net;
using PerpetuumSoft.Reporting.DOM;
using PerpetuumSoft.Reporting.Export.Csv;
using PerpetuumSoft.Reporting.Export.Html;
using PerpetuumSoft.Reporting.Export.Pdf;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using Microsoft.Web.WebView2.WinForms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Definitions;
using System.Linq.Expressions;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Updating;
using BRIRITOR.Majesty.Terminierung;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Einstellungsfenster der Konfigurationsdaten für den Majesty-Leitstand.
    /// </summary>
    public partial class lanveNiaSettings
    {
        /// <summary>
        /// Every control field is used here, so all of them must exist before this runs. Layout and
        /// texts come from the lanveNiaSettings resources. The week summands accept 0 to 999 and
        /// the extra days up to 1000. The minimum table height starts at 20 and cannot go lower.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaSettings));
            this.optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen.TabStop         = true;
            this.optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen.UseVisualStyleBackColor = true;
            this.optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen.VorbelegungAktiv        = false;
            //
            // optIgnoreBaWunschtermLiefertermKonflikt
            //
            resources.ApplyResources(this.optIgnoreBaWunschtermLiefertermKonflikt, "optIgnoreBaWunschtermLiefertermKonflikt");
            this.optIgnoreBaWunschtermLiefertermKonflikt.ControlBOProperty        = "";
            this.optIgnoreBaWunschtermLiefertermKonflikt.Name                     = "optIgnoreBaWunschtermLiefertermKonflikt";
            this.optIgnoreBaWunschtermLiefertermKonflikt.TabStop                  = true;
            this.optIgnoreBaWunschtermLiefertermKonflikt.UseVisualStyleBackColor  = true;
            this.optIgnoreBaWunschtermLiefertermKonflikt.VorbelegungAktiv         = false;
            //
            // chkLiefermkonfliktAuftragsmengeVerwenden
            //
            resources.ApplyResources(this.chkLiefermkonfliktAuftragsmengeVerwenden, "chkLiefermkonfliktAuftragsmengeVerwenden");
            this.chkLiefermkonfliktAuftragsmengeVerwenden.ControlBOProperty = "LiefermkonfliktAuftragsmengeVerwenden";
            this.chkLiefermkonfliktAuftragsmengeVerwenden.Name = "chkLiefermkonfliktAuftragsmengeVerwenden";
            this.chkLiefermkonfliktAuftragsmengeVerwenden.UseVisualStyleBackColor = true;
            this.chkLiefermkonfliktAuftragsmengeVerwenden.VorbelegungAktiv = false;
            this.chkLiefermkonfliktAuftragsmengeVerwenden.CheckedChanged += new System.EventHandler(this.ChkLiefermkonfliktAuftragsmengeVerwendenCheckedChanged);
            //
            // groupBox12
            //
            this.groupBox12.Controls.Add(this.lanveNiaLabel19);
            this.groupBox12.Controls.Add(this.lanveNiaLabel18);
            this.groupBox12.Controls.Add(this.grpLieferterminkonfliktVorschauPrio2);
            this.groupBox12.Controls.Add(this.cmbLieferterminkonflikteSchraffurfarbePrio2);
            this.groupBox12.Controls.Add(this.lanveNiaLabel16);
            this.groupBox12.Controls.Add(this.lanveNiaLabel17);
            this.groupBox12.Controls.Add(this.cmbLieferterminkonflikteHatchstylesPrio2);
            resources.ApplyResources(this.groupBox12, "groupBox12");
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabStop = false;
            //
            // lanveNiaLabel19
            //
            resources.ApplyResources(this.lanveNiaLabel19, "lanveNiaLabel19");
            this.lanveNiaLabel19.LabeledControl = null;
            this.lanveNiaLabel19.Name = "lanveNiaLabel19";
            //
            // lanveNiaLabel18
            //
            resources.ApplyResources(this.lanveNiaLabel18, "lanveNiaLabel18");
            this.lanveNiaLabel18.LabeledControl = null;
            this.lanveNiaLabel18.Name = "lanveNiaLabel18";
            //
            // grpLieferterminkonfliktVorschauPrio2
            //
            resources.ApplyResources(this.grpLieferterminkonfliktVorschauPrio2, "grpLieferterminkonfliktVorschauPrio2");
            this.grpLieferterminkonfliktVorschauPrio2.Name = "grpLieferterminkonfliktVorschauPrio2";
            this.grpLieferterminkonfliktVorschauPrio2.TabStop = false;
            this.grpLieferterminkonfliktVorschauPrio2.Paint += new System.Windows.Forms.PaintEventHandler(this.grpLieferterminkonfliktVorschauPrio2_Paint);
            //
            // cmbLieferterminkonflikteSchraffurfarbePrio2
            //
            this.cmbLieferterminkonflikteSchraffurfarbePrio2.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cmbLieferterminkonflikteSchraffurfarbePrio2, "cmbLieferterminkonflikteSchraffurfarbePrio2");
            this.cmbLieferterminkonflikteSchraffurfarbePrio2.Name = "cmbLieferterminkonflikteSchraffurfarbePrio2";
            this.cmbLieferterminkonflikteSchraffurfarbePrio2.UseVisualStyleBackColor = false;
            this.cmbLieferterminkonflikteSchraffurfarbePrio2.Click += new System.EventHandler(this.CmbLieferterminkonflikteSchraffurfarbePrio2Click);
            //
            // lanveNiaLabel16
            //
            resources.ApplyResources(this.lanveNiaLabel16, "lanveNiaLabel16");
            this.lanveNiaLabel16.LabeledControl               = null;
            this.lanveNiaLabel16.Name                         = "lanveNiaLabel16";
            //
            // lanveNiaLabel17
            //
            resources.ApplyResources(this.lanveNiaLabel17, "lanveNiaLabel17");
            this.lanveNiaLabel17.LabeledControl               = null;
            this.lanveNiaLabel17.Name                         = "lanveNiaLabel17";
            //
            // cmbLieferterminkonflikteHatchstylesPrio2
            //
            this.cmbLieferterminkonflikteHatchstylesPrio2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLieferterminkonflikteHatchstylesPrio2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLieferterminkonflikteHatchstylesPrio2, "cmbLieferterminkonflikteHatchstylesPrio2");
            this.cmbLieferterminkonflikteHatchstylesPrio2.Name = "cmbLieferterminkonflikteHatchstylesPrio2";
            this.cmbLieferterminkonflikteHatchstylesPrio2.SelectedIndexChanged += new System.EventHandler(this.cmbLieferterminkonflikteHatchstylesPrio2_SelectedIndexChanged);
            //
            // groupBox9
            //
            this.groupBox9.Controls.Add(this.grpLieferterminkonfliktVorschau);
            this.groupBox9.Controls.Add(this.cmbLieferterminkonflikteSchraffurfarbe);
            this.groupBox9.Controls.Add(this.lanveNiaLabel55);
            this.groupBox9.Controls.Add(this.lanveNiaLabel54);
            this.groupBox9.Controls.Add(this.cmbLieferterminkonflikteHatchstyles);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            //
            // grpLieferterminkonfliktVorschau
            //
            resources.ApplyResources(this.grpLieferterminkonfliktVorschau, "grpLieferterminkonfliktVorschau");
            this.grpLieferterminkonfliktVorschau.Name = "grpLieferterminkonfliktVorschau";
            this.grpLieferterminkonfliktVorschau.TabStop = false;
            this.grpLieferterminkonfliktVorschau.Paint += new System.Windows.Forms.PaintEventHandler(this.grpLieferterminkonfliktVorschau_Paint);
            //
            // cmbLieferterminkonflikteSchraffurfarbe
            //
            this.cmbLieferterminkonflikteSchraffurfarbe.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cmbLieferterminkonflikteSchraffurfarbe, "cmbLieferterminkonflikteSchraffurfarbe");
            this.cmbLieferterminkonflikteSchraffurfarbe.Name = "cmbLieferterminkonflikteSchraffurfarbe";
            this.cmbLieferterminkonflikteSchraffurfarbe.UseVisualStyleBackColor = false;
            this.cmbLieferterminkonflikteSchraffurfarbe.Click += new System.EventHandler(this.cmbLieferterminkonflikteSchraffurfarbe_Click);
            //
            // lanveNiaLabel55
            //
            resources.ApplyResources(this.lanveNiaLabel55, "lanveNiaLabel55");
            this.lanveNiaLabel55.LabeledControl = null;
            this.lanveNiaLabel55.Name = "lanveNiaLabel55";
            //
            // lanveNiaLabel54
            //
            resources.ApplyResources(this.lanveNiaLabel54, "lanveNiaLabel54");
            this.lanveNiaLabel54.LabeledControl = null;
            this.lanveNiaLabel54.Name = "lanveNiaLabel54";
            //
            // cmbLieferterminkonflikteHatchstyles
            //
            this.cmbLieferterminkonflikteHatchstyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLieferterminkonflikteHatchstyles.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLieferterminkonflikteHatchstyles, "cmbLieferterminkonflikteHatchstyles");
            this.cmbLieferterminkonflikteHatchstyles.Name = "cmbLieferterminkonflikteHatchstyles";
            this.cmbLieferterminkonflikteHatchstyles.SelectedIndexChanged += new System.EventHandler(this.cmbLieferterminkonflikteHatchstyles_SelectedIndexChanged);
            //
            // tabPageSchraffurenSachkontokonflikt
            //
            this.tabPageSchraffurenSachkontokonflikt.Controls.Add(this.groupBox11);
            this.tabPageSchraffurenSachkontokonflikt.HorizontalScrollbarBarColor = true;
            this.tabPageSchraffurenSachkontokonflikt.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageSchraffurenSachkontokonflikt.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageSchraffurenSachkontokonflikt, "tabPageSchraffurenSachkontokonflikt");
            this.tabPageSchraffurenSachkontokonflikt.Name = "tabPageSchraffurenSachkontokonflikt";
            this.tabPageSchraffurenSachkontokonflikt.UseVisualStyleBackColor = true;
            this.tabPageSchraffurenSachkontokonflikt.VerticalScrollbarBarColor = true;
            this.tabPageSchraffurenSachkontokonflikt.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageSchraffurenSachkontokonflikt.VerticalScrollbarSize = 10;
            //
            // groupBox11
            //
            this.groupBox11.Controls.Add(this.grpSachkontokonfliktVorschau);
            this.groupBox11.Controls.Add(this.cmbSachkontoKonfliktFarbe);
            this.groupBox11.Controls.Add(this.lanveNiaLabel56);
            this.groupBox11.Controls.Add(this.lanveNiaLabel57);
            this.groupBox11.Controls.Add(this.cmbSachkontokonflikteHatchstyles);
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            //
            // grpSachkontokonfliktVorschau
            //
            resources.ApplyResources(this.grpSachkontokonfliktVorschau, "grpSachkontokonfliktVorschau");
            this.grpSachkontokonfliktVorschau.Name = "grpSachkontokonfliktVorschau";
            this.grpSachkontokonfliktVorschau.TabStop = false;
            this.grpSachkontokonfliktVorschau.Paint += new System.Windows.Forms.PaintEventHandler(this.grpSachkontokonfliktVorschau_Paint);
            //
            // cmbSachkontoKonfliktFarbe
            //
            this.cmbSachkontoKonfliktFarbe.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cmbSachkontoKonfliktFarbe, "cmbSachkontoKonfliktFarbe");
            this.cmbSachkontoKonfliktFarbe.Name = "cmbSachkontoKonfliktFarbe";
            this.cmbSachkontoKonfliktFarbe.UseVisualStyleBackColor = false;
            this.cmbSachkontoKonfliktFarbe.Click += new System.EventHandler(this.cmbSachkontoKonfliktFarbe_Click);
            //
            // lanveNiaLabel56
            //
            resources.ApplyResources(this.lanveNiaLabel56, "lanveNiaLabel56");
            this.lanveNiaLabel56.LabeledControl = null;
            this.lanveNiaLabel56.Name = "lanveNiaLabel56";
            //
            // lanveNiaLabel57
            //
            resources.ApplyResources(this.lanveNiaLabel57, "lanveNiaLabel57");
            this.lanveNiaLabel57.LabeledControl = null;
            this.lanveNiaLabel57.Name = "lanveNiaLabel57";
            //
            // cmbSachkontokonflikteHatchstyles
            //
            this.cmbSachkontokonflikteHatchstyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSachkontokonflikteHatchstyles.FormattingEnabled = true;
            resources.ApplyResources(this.cmbSachkontokonflikteHatchstyles, "cmbSachkontokonflikteHatchstyles");
            this.cmbSachkontokonflikteHatchstyles.Name = "cmbSachkontokonflikteHatchstyles";
            this.cmbSachkontokonflikteHatchstyles.SelectedIndexChanged += new System.EventHandler(this.cmbSachkontokonflikteHatchstyles_SelectedIndexChanged);
            //
            // tabPageSchraffurenLieferterminUndSachkontokonflikt
            //
            this.tabPageSchraffurenLieferterminUndSachkontokonflikt.Controls.Add(this.groupBox13);
            this.tabPageSchraffurenLieferterminUndSachkontokonflikt.HorizontalScrollbarBarColor = true;
            this.tabPageSchraffurenLieferterminUndSachkontokonflikt.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageSchraffurenLieferterminUndSachkontokonflikt.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageSchraffurenLieferterminUndSachkontokonflikt, "tabPageSchraffurenLieferterminUndSachkontokonflikt");
            this.tabPageSchraffurenLieferterminUndSachkontokonflikt.Name = "tabPageSchraffurenLieferterminUndSachkontokonflikt";
            this.tabPageSchraffurenLieferterminUndSachkontokonflikt.UseVisualStyleBackColor = true;
            this.tabPageSchraffurenLieferterminUndSachkontokonflikt.VerticalScrollbarBarColor = true;
            this.tabPageSchraffurenLieferterminUndSachkontokonflikt.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageSchraffurenLieferterminUndSachkontokonflikt.VerticalScrollbarSize = 10;
            //
            // groupBox13
            //
            this.groupBox13.Controls.Add(this.grpSachkontoUndLieferterminkonfliktVorschau);
            this.groupBox13.Controls.Add(this.cmbLieferterminUndSachkontoKonflikt);
            this.groupBox13.Controls.Add(this.lanveNiaLabel58);
            this.groupBox13.Controls.Add(this.lanveNiaLabel59);
            this.groupBox13.Controls.Add(this.cmbLieferterminUndSachkontokonflikteHatchstyles);
            resources.ApplyResources(this.groupBox13, "groupBox13");
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.TabStop = false;
            //
            // grpSachkontoUndLieferterminkonfliktVorschau
            //
            resources.ApplyResources(this.grpSachkontoUndLieferterminkonfliktVorschau, "grpSachkontoUndLieferterminkonfliktVorschau");
            this.grpSachkontoUndLieferterminkonfliktVorschau.Name = "grpSachkontoUndLieferterminkonfliktVorschau";
            this.grpSachkontoUndLieferterminkonfliktVorschau.TabStop = false;
            this.grpSachkontoUndLieferterminkonfliktVorschau.Paint += new System.Windows.Forms.PaintEventHandler(this.grpSachkontoUndLieferterminkonfliktVorschau_Paint);
            //
            // cmbLieferterminUndSachkontoKonflikt
            //
            this.cmbLieferterminUndSachkontoKonflikt.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cmbLieferterminUndSachkontoKonflikt, "cmbLieferterminUndSachkontoKonflikt");
            this.cmbLieferterminUndSachkontoKonflikt.Name = "cmbLieferterminUndSachkontoKonflikt";
            this.cmbLieferterminUndSachkontoKonflikt.UseVisualStyleBackColor = false;
            this.cmbLieferterminUndSachkontoKonflikt.Click += new System.EventHandler(this.CmbLieferterminUndSachkontoKonfliktClick);
            //
            // lanveNiaLabel58
            //
            resources.ApplyResources(this.lanveNiaLabel58, "lanveNiaLabel58");
            this.lanveNiaLabel58.LabeledControl = null;
            this.lanveNiaLabel58.Name = "lanveNiaLabel58";
            //
            // lanveNiaLabel59
            //
            resources.ApplyResources(this.lanveNiaLabel59, "lanveNiaLabel59");
            this.lanveNiaLabel59.LabeledControl = null;
            this.lanveNiaLabel59.Name = "lanveNiaLabel59";
            //
            // cmbLieferterminUndSachkontokonflikteHatchstyles
            //
            this.cmbLieferterminUndSachkontokonflikteHatchstyles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLieferterminUndSachkontokonflikteHatchstyles.FormattingEnabled = true;
            resources.ApplyResources(this.cmbLieferterminUndSachkontokonflikteHatchstyles, "cmbLieferterminUndSachkontokonflikteHatchstyles");
            this.cmbLieferterminUndSachkontokonflikteHatchstyles.Name = "cmbLieferterminUndSachkontokonflikteHatchstyles";
            this.cmbLieferterminUndSachkontokonflikteHatchstyles.SelectedIndexChanged += new System.EventHandler(this.cmbLieferterminUndSachkontokonflikteHatchstyles_SelectedIndexChanged);
            //
            // panel27
            //
            resources.ApplyResources(this.panel27, "panel27");
            this.panel27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel27.Controls.Add(this.lanveNiaLabel6);
            this.panel27.Name = "panel27";
            //
            // lanveNiaLabel6
            //
            resources.ApplyResources(this.lanveNiaLabel6, "lanveNiaLabel6");
            this.lanveNiaLabel6.LabeledControl = null;
            this.lanveNiaLabel6.Name = "lanveNiaLabel6";
            //
            // tabPageStrukturdarstellung
            //
            this.tabPageStrukturdarstellung.Controls.Add(this.chkStrukturAufloesungFremdeBAAnzeigen);
            this.tabPageStrukturdarstellung.Controls.Add(this.grpStrukturdarstellungAufloesungsOptionen);
            this.tabPageStrukturdarstellung.Controls.Add(this.panel28);
            this.tabPageStrukturdarstellung.HorizontalScrollbarBarColor = true;
            this.tabPageStrukturdarstellung.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageStrukturdarstellung.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageStrukturdarstellung, "tabPageStrukturdarstellung");
            this.tabPageStrukturdarstellung.Name = "tabPageStrukturdarstellung";
            this.tabPageStrukturdarstellung.UseVisualStyleBackColor = true;
            this.tabPageStrukturdarstellung.VerticalScrollbarBarColor = true;
            this.tabPageStrukturdarstellung.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageStrukturdarstellung.VerticalScrollbarSize = 10;
            //
            // chkStrukturAufloesungFremdeBAAnzeigen
            //
            resources.ApplyResources(this.chkStrukturAufloesungFremdeBAAnzeigen, "chkStrukturAufloesungFremdeBAAnzeigen");
            this.chkStrukturAufloesungFremdeBAAnzeigen.ControlBOProperty = "StrukturdarstellungFremdeBAAnzeigen";
            this.chkStrukturAufloesungFremdeBAAnzeigen.Name = "chkStrukturAufloesungFremdeBAAnzeigen";
            this.chkStrukturAufloesungFremdeBAAnzeigen.UseVisualStyleBackColor = true;
            this.chkStrukturAufloesungFremdeBAAnzeigen.VorbelegungAktiv = false;
            //
            // grpStrukturdarstellungAufloesungsOptionen
            //
            this.grpStrukturdarstellungAufloesungsOptionen.Controls.Add(this.chkAufloesungNurNachUnten);
            this.grpStrukturdarstellungAufloesungsOptionen.Controls.Add(this.optStrukturdarstellungAufloesungsOptionenBetstuli);
            this.grpStrukturdarstellungAufloesungsOptionen.Controls.Add(this.optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli);
            resources.ApplyResources(this.grpStrukturdarstellungAufloesungsOptionen, "grpStrukturdarstellungAufloesungsOptionen");
            this.grpStrukturdarstellungAufloesungsOptionen.Name = "grpStrukturdarstellungAufloesungsOptionen";
            this.grpStrukturdarstellungAufloesungsOptionen.TabStop = false;
            //
            // chkAufloesungNurNachUnten
            //
            resources.ApplyResources(this.chkAufloesungNurNachUnten, "chkAufloesungNurNachUnten");
            this.chkAufloesungNurNachUnten.ControlBOProperty = "StrukturdarstellungBetstuliNurNachUnten";
            this.chkAufloesungNurNachUnten.Name = "chkAufloesungNurNachUnten";
            this.chkAufloesungNurNachUnten.UseVisualStyleBackColor = true;
            this.chkAufloesungNurNachUnten.VorbelegungAktiv = false;
            //
            // optStrukturdarstellungAufloesungsOptionenBetstuli
            //
            resources.ApplyResources(this.optStrukturdarstellungAufloesungsOptionenBetstuli, "optStrukturdarstellungAufloesungsOptionenBetstuli");
            this.optStrukturdarstellungAufloesungsOptionenBetstuli.Name = "optStrukturdarstellungAufloesungsOptionenBetstuli";
            this.optStrukturdarstellungAufloesungsOptionenBetstuli.TabStop = true;
            this.optStrukturdarstellungAufloesungsOptionenBetstuli.UseVisualStyleBackColor = true;
            this.optStrukturdarstellungAufloesungsOptionenBetstuli.CheckedChanged += new System.EventHandler(this.OptStrukturdarstellungAufloesungsOptionenBetstuliCheckedChanged);
            //
            // optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli
            //
            resources.ApplyResources(this.optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli, "optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli");
            this.optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli.Name = "optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli";
            this.optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli.TabStop = true;
            this.optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli.UseVisualStyleBackColor = true;
            this.optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli.CheckedChanged += new System.EventHandler(this.OptStrukturdarstellungAufloesungsOptionenStulipoUndBetstuliClick);
            this.optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli.Click += new System.EventHandler(this.OptStrukturdarstellungAufloesungsOptionenStulipoUndBetstuliClick);
            //
            // panel28
            //
            resources.ApplyResources(this.panel28, "panel28");
            this.panel28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel28.Controls.Add(this.lanveNiaLabel2);
            this.panel28.Name = "panel28";
            //
            // lanveNiaLabel2
            //
            resources.ApplyResources(this.lanveNiaLabel2, "lanveNiaLabel2");
            this.lanveNiaLabel2.LabeledControl = null;
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            //
            // tabPageMeldungsbeschriftungen
            //
            this.tabPageMeldungsbeschriftungen.Controls.Add(this.lanveNiaBeschriftungenProdHinweise1);
            this.tabPageMeldungsbeschriftungen.Controls.Add(this.panel29);
            this.tabPageMeldungsbeschriftungen.HorizontalScrollbarBarColor = true;
            this.tabPageMeldungsbeschriftungen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageMeldungsbeschriftungen.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageMeldungsbeschriftungen, "tabPageMeldungsbeschriftungen");
            this.tabPageMeldungsbeschriftungen.Name = "tabPageMeldungsbeschriftungen";
            this.tabPageMeldungsbeschriftungen.UseVisualStyleBackColor = true;
            this.tabPageMeldungsbeschriftungen.VerticalScrollbarBarColor = true;
            this.tabPageMeldungsbeschriftungen.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageMeldungsbeschriftungen.VerticalScrollbarSize = 10;
            //
            // lanveNiaBeschriftungenProdHinweise1
            //
            this.lanveNiaBeschriftungenProdHinweise1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.lanveNiaBeschriftungenProdHinweise1, "lanveNiaBeschriftungenProdHinweise1");
            this.lanveNiaBeschriftungenProdHinweise1.Name = "lanveNiaBeschriftungenProdHinweise1";
            //
            // panel29
            //
            resources.ApplyResources(this.panel29, "panel29");
            this.panel29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel29.Controls.Add(this.lanveNiaLabel3);
            this.panel29.Name = "panel29";
            //
            // lanveNiaLabel3
            //
            resources.ApplyResources(this.lanveNiaLabel3, "lanveNiaLabel3");
            this.lanveNiaLabel3.LabeledControl = null;
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            //
            // tabPageVorarbeitsgang
            //
            this.tabPageVorarbeitsgang.Controls.Add(this.lanveNiaBOReferenzwert);
            this.tabPageVorarbeitsgang.Controls.Add(this.panel34);
            this.tabPageVorarbeitsgang.HorizontalScrollbarBarColor = true;
            this.tabPageVorarbeitsgang.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageVorarbeitsgang.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageVorarbeitsgang, "tabPageVorarbeitsgang");
            this.tabPageVorarbeitsgang.Name = "tabPageVorarbeitsgang";
            this.tabPageVorarbeitsgang.UseVisualStyleBackColor = true;
            this.tabPageVorarbeitsgang.VerticalScrollbarBarColor = true;
            this.tabPageVorarbeitsgang.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageVorarbeitsgang.VerticalScrollbarSize = 10;
            //
            // lanveNiaBOReferenzwert
            //
            resources.ApplyResources(this.lanveNiaBOReferenzwert, "lanveNiaBOReferenzwert");
            this.lanveNiaBOReferenzwert.Name = "lanveNiaBOReferenzwert";
            //
            // panel34
            //
            resources.ApplyResources(this.panel34, "panel34");
            this.panel34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel34.Controls.Add(this.lanveNiaLabel69);
            this.panel34.Name = "panel34";
            //
            // lanveNiaLabel69
            //
            resources.ApplyResources(this.lanveNiaLabel69, "lanveNiaLabel69");
            this.lanveNiaLabel69.LabeledControl = null;
            this.lanveNiaLabel69.Name = "lanveNiaLabel69";
            //
            // tabPageNacharbeitsgang
            //
            this.tabPageNacharbeitsgang.Controls.Add(this.lanveNiaBOReferenzwertNacharbeitsgang);
            this.tabPageNacharbeitsgang.Controls.Add(this.panel38);
            this.tabPageNacharbeitsgang.HorizontalScrollbarBarColor = true;
            this.tabPageNacharbeitsgang.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageNacharbeitsgang.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageNacharbeitsgang, "tabPageNacharbeitsgang");
            this.tabPageNacharbeitsgang.Name = "tabPageNacharbeitsgang";
            this.tabPageNacharbeitsgang.UseVisualStyleBackColor = true;
            this.tabPageNacharbeitsgang.VerticalScrollbarBarColor = true;
            this.tabPageNacharbeitsgang.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageNacharbeitsgang.VerticalScrollbarSize = 10;
            //
            // lanveNiaBOReferenzwertNacharbeitsgang
            //
            resources.ApplyResources(this.lanveNiaBOReferenzwertNacharbeitsgang, "lanveNiaBOReferenzwertNacharbeitsgang");
            this.lanveNiaBOReferenzwertNacharbeitsgang.Name = "lanveNiaBOReferenzwertNacharbeitsgang";
            //
            // panel38
            //
            resources.ApplyResources(this.panel38, "panel38");
            this.panel38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel38.Controls.Add(this.lanveNiaLabel79);
            this.panel38.Name = "panel38";
            //
            // lanveNiaLabel79
            //
            resources.ApplyResources(this.lanveNiaLabel79, "lanveNiaLabel79");
            this.lanveNiaLabel79.LabeledControl = null;
            this.lanveNiaLabel79.Name = "lanveNiaLabel79";
            //
            // tabPageTooltipsUndBeschriftungen
            //
            this.tabPageTooltipsUndBeschriftungen.Controls.Add(this.chkTooltipsNachLinksAufgehenLassen);
            this.tabPageTooltipsUndBeschriftungen.Controls.Add(this.chkGlobaleTooltips);
            this.tabPageTooltipsUndBeschriftungen.Controls.Add(this.lanveNiaTextboxSpezifischeArbeitsgang);
            this.tabPageTooltipsUndBeschriftungen.Controls.Add(this.lanveNiaLabel101);
            this.tabPageTooltipsUndBeschriftungen.Controls.Add(this.lanveNiaCheckboxHideFormsOnTooltip);
            this.tabPageTooltipsUndBeschriftungen.Controls.Add(this.panel35);
            this.tabPageTooltipsUndBeschriftungen.HorizontalScrollbarBarColor = true;
            this.tabPageTooltipsUndBeschriftungen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageTooltipsUndBeschriftungen.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageTooltipsUndBeschriftungen, "tabPageTooltipsUndBeschriftungen");
            this.tabPageTooltipsUndBeschriftungen.Name = "tabPageTooltipsUndBeschriftungen";
            this.tabPageTooltipsUndBeschriftungen.UseVisualStyleBackColor = true;
            this.tabPageTooltipsUndBeschriftungen.VerticalScrollbarBarColor = true;
            this.tabPageTooltipsUndBeschriftungen.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageTooltipsUndBeschriftungen.VerticalScrollbarSize = 10;
            //
            // chkTooltipsNachLinksAufgehenLassen
            //
            resources.ApplyResources(this.chkTooltipsNachLinksAufgehenLassen, "chkTooltipsNachLinksAufgehenLassen");
            this.chkTooltipsNachLinksAufgehenLassen.ControlBOProperty = "TooltipsLinksGerichtetOeffnen";
            this.chkTooltipsNachLinksAufgehenLassen.Name = "chkTooltipsNachLinksAufgehenLassen";
            this.chkTooltipsNachLinksAufgehenLassen.UseVisualStyleBackColor = true;
            this.chkTooltipsNachLinksAufgehenLassen.VorbelegungAktiv = false;
            //
            // chkGlobaleTooltips
            //
            resources.ApplyResources(this.chkGlobaleTooltips, "chkGlobaleTooltips");
            this.chkGlobaleTooltips.ControlBOProperty = "GlobaleTooltipsAktiv";
            this.chkGlobaleTooltips.Name = "chkGlobaleTooltips";
            this.chkGlobaleTooltips.UseVisualStyleBackColor = true;
            this.chkGlobaleTooltips.VorbelegungAktiv = false;
            this.chkGlobaleTooltips.CheckedChanged += new System.EventHandler(this.ChkGlobaleTooltipsCheckedChanged);
            //
            // lanveNiaTextboxSpezifischeArbeitsgang
            //
            this.lanveNiaTextboxSpezifischeArbeitsgang.ControlBOProperty = "SpezifischerArbeitsgang";
            resources.ApplyResources(this.lanveNiaTextboxSpezifischeArbeitsgang, "lanveNiaTextboxSpezifischeArbeitsgang");
            this.lanveNiaTextboxSpezifischeArbeitsgang.Name = "lanveNiaTextboxSpezifischeArbeitsgang";
            this.lanveNiaTextboxSpezifischeArbeitsgang.VorbelegungAktiv = false;
            //
            // lanveNiaLabel101
            //
            this.lanveNiaLabel101.LabeledControl = this.lanveNiaTextboxSpezifischeArbeitsgang;
            resources.ApplyResources(this.lanveNiaLabel101, "lanveNiaLabel101");
            this.lanveNiaLabel101.Name = "lanveNiaLabel101";
            //
            // lanveNiaCheckboxHideFormsOnTooltip
            //
            resources.ApplyResources(this.lanveNiaCheckboxHideFormsOnTooltip, "lanveNiaCheckboxHideFormsOnTooltip");
            this.lanveNiaCheckboxHideFormsOnTooltip.ControlBOProperty = "HideFormsOnTooltip";
            this.lanveNiaCheckboxHideFormsOnTooltip.Name = "lanveNiaCheckboxHideFormsOnTooltip";
            this.lanveNiaCheckboxHideFormsOnTooltip.UseVisualStyleBackColor = true;
            this.lanveNiaCheckboxHideFormsOnTooltip.VorbelegungAktiv = false;
            //
            // panel35
            //
            resources.ApplyResources(this.panel35, "panel35");
            this.panel35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel35.Controls.Add(this.lanveNiaLabel70);
            this.panel35.Name = "panel35";
            //
            // lanveNiaLabel70
            //
            resources.ApplyResources(this.lanveNiaLabel70, "lanveNiaLabel70");
            this.lanveNiaLabel70.LabeledControl = null;
            this.lanveNiaLabel70.Name = "lanveNiaLabel70";
            //
            // tabPageDurchlaufansicht
            //
            this.tabPageDurchlaufansicht.Controls.Add(this.lanveNiaCheckbox29);
            this.tabPageDurchlaufansicht.Controls.Add(this.groupBox26);
            this.tabPageDurchlaufansicht.Controls.Add(this.lanveNiaCheckboxShowLinksInDurchlauf);
            this.tabPageDurchlaufansicht.Controls.Add(this.panel36);
            this.tabPageDurchlaufansicht.HorizontalScrollbarBarColor = true;
            this.tabPageDurchlaufansicht.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageDurchlaufansicht.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageDurchlaufansicht, "tabPageDurchlaufansicht");
            this.tabPageDurchlaufansicht.Name = "tabPageDurchlaufansicht";
            this.tabPageDurchlaufansicht.UseVisualStyleBackColor = true;
            this.tabPageDurchlaufansicht.VerticalScrollbarBarColor = true;
            this.tabPageDurchlaufansicht.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageDurchlaufansicht.VerticalScrollbarSize = 10;
            //
            // lanveNiaCheckbox29
            //
            resources.ApplyResources(this.lanveNiaCheckbox29, "lanveNiaCheckbox29");
            this.lanveNiaCheckbox29.ControlBOProperty = "DurchlaufansichtAndereArbeitsgaengeFarblichAbschwaechen";
            this.lanveNiaCheckbox29.Name = "lanveNiaCheckbox29";
            this.lanveNiaCheckbox29.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox29.VorbelegungAktiv = false;
            //
            // groupBox26
            //
            this.groupBox26.Controls.Add(this.chkDurchlaufInfoIconsTerminartenmarkierungAnzeigen);
            this.groupBox26.Controls.Add(this.chkDurchlaufTerminartenmarkierungAnzeigen);
            resources.ApplyResources(this.groupBox26, "groupBox26");
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.TabStop = false;
            //
            // chkDurchlaufInfoIconsTerminartenmarkierungAnzeigen
            //
            resources.ApplyResources(this.chkDurchlaufInfoIconsTerminartenmarkierungAnzeigen, "chkDurchlaufInfoIconsTerminartenmarkierungAnzeigen");
            this.chkDurchlaufInfoIconsTerminartenmarkierungAnzeigen.ControlBOProperty = "DurchlaufInfoIconsTerminartenmarkierungAnzeigen";
            this.chkDurchlaufInfoIconsTerminartenmarkierungAnzeigen.Name = "chkDurchlaufInfoIconsTerminartenmarkierungAnzeigen";
            this.chkDurchlaufInfoIconsTerminartenmarkierungAnzeigen.UseVisualStyleBackColor = true;
            this.chkDurchlaufInfoIconsTerminartenmarkierungAnzeigen.VorbelegungAktiv = false;
            //
            // chkDurchlaufTerminartenmarkierungAnzeigen
            //
            resources.ApplyResources(this.chkDurchlaufTerminartenmarkierungAnzeigen, "chkDurchlaufTerminartenmarkierungAnzeigen");
            this.chkDurchlaufTerminartenmarkierungAnzeigen.ControlBOProperty = "DurchlaufTerminartenmarkierungAnzeigen";
            this.chkDurchlaufTerminartenmarkierungAnzeigen.Name = "chkDurchlaufTerminartenmarkierungAnzeigen";
            this.chkDurchlaufTerminartenmarkierungAnzeigen.UseVisualStyleBackColor = true;
            this.chkDurchlaufTerminartenmarkierungAnzeigen.VorbelegungAktiv = false;
            //
            // lanveNiaCheckboxShowLinksInDurchlauf
            //
            resources.ApplyResources(this.lanveNiaCheckboxShowLinksInDurchlauf, "lanveNiaCheckboxShowLinksInDurchlauf");
            this.lanveNiaCheckboxShowLinksInDurchlauf.ControlBOProperty = "ShowLinksInDurchlauf";
            this.lanveNiaCheckboxShowLinksInDurchlauf.Name = "lanveNiaCheckboxShowLinksInDurchlauf";
            this.lanveNiaCheckboxShowLinksInDurchlauf.UseVisualStyleBackColor = true;
            this.lanveNiaCheckboxShowLinksInDurchlauf.VorbelegungAktiv = false;
            //
            // panel36
            //
            resources.ApplyResources(this.panel36, "panel36");
            this.panel36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel36.Controls.Add(this.lanveNiaLabel71);
            this.panel36.Name = "panel36";
            //
            // lanveNiaLabel71
            //
            resources.ApplyResources(this.lanveNiaLabel71, "lanveNiaLabel71");
            this.lanveNiaLabel71.LabeledControl = null;
            this.lanveNiaLabel71.Name = "lanveNiaLabel71";
            //
            // tabPageWorkflow
            //
            this.tabPageWorkflow.Controls.Add(this.txtWorkflowF6Kuerzel);
            this.tabPageWorkflow.Controls.Add(this.chkWorkflowBelegeDirektImAusgang);
            this.tabPageWorkflow.Controls.Add(this.lanveNiaLabel95);
            this.tabPageWorkflow.Controls.Add(this.lanveNiaNumericUpDown3);
            this.tabPageWorkflow.Controls.Add(this.label3);
            this.tabPageWorkflow.Controls.Add(this.lblTextBeiF6);
            this.tabPageWorkflow.Controls.Add(this.lanveNiaLabel81);
            this.tabPageWorkflow.Controls.Add(this.lanveNiaLabel82);
            this.tabPageWorkflow.Controls.Add(this.lanveNiaNumericUpDownWorkflowBisKW);
            this.tabPageWorkflow.Controls.Add(this.panel39);
            this.tabPageWorkflow.HorizontalScrollbarBarColor = true;
            this.tabPageWorkflow.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageWorkflow.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageWorkflow, "tabPageWorkflow");
            this.tabPageWorkflow.Name = "tabPageWorkflow";
            this.tabPageWorkflow.UseVisualStyleBackColor = true;
            this.tabPageWorkflow.VerticalScrollbarBarColor = true;
            this.tabPageWorkflow.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageWorkflow.VerticalScrollbarSize = 10;
            //
            // txtWorkflowF6Kuerzel
            //
            this.txtWorkflowF6Kuerzel.ControlBOProperty = "WorkflowSettings.F6Kuerzel";
            resources.ApplyResources(this.txtWorkflowF6Kuerzel, "txtWorkflowF6Kuerzel");
            this.txtWorkflowF6Kuerzel.Name = "txtWorkflowF6Kuerzel";
            this.txtWorkflowF6Kuerzel.VorbelegungAktiv = false;
            //
            // chkWorkflowBelegeDirektImAusgang
            //
            resources.ApplyResources(this.chkWorkflowBelegeDirektImAusgang, "chkWorkflowBelegeDirektImAusgang");
            this.chkWorkflowBelegeDirektImAusgang.ControlBOProperty = "WorkflowBelegeDirektImAusgang";
            this.chkWorkflowBelegeDirektImAusgang.Name = "chkWorkflowBelegeDirektImAusgang";
            this.chkWorkflowBelegeDirektImAusgang.UseVisualStyleBackColor = true;
            this.chkWorkflowBelegeDirektImAusgang.VorbelegungAktiv = false;
            //
            // lanveNiaLabel95
            //
            resources.ApplyResources(this.lanveNiaLabel95, "lanveNiaLabel95");
            this.lanveNiaLabel95.LabeledControl = null;
            this.lanveNiaLabel95.Name = "lanveNiaLabel95";
            //
            // lanveNiaNumericUpDown3
            //
            this.lanveNiaNumericUpDown3.ControlBOProperty = "WorkflowVorbelegungZusatztage";
            resources.ApplyResources(this.lanveNiaNumericUpDown3, "lanveNiaNumericUpDown3");
            this.lanveNiaNumericUpDown3.Maximum = new decimal(new int[] {1000,0,0,0});
            this.lanveNiaNumericUpDown3.Name = "lanveNiaNumericUpDown3";
            this.lanveNiaNumericUpDown3.VorbelegungAktiv = false;
            //
            // label3
            //
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            //
            // lblTextBeiF6
            //
            resources.ApplyResources(this.lblTextBeiF6, "lblTextBeiF6");
            this.lblTextBeiF6.LabeledControl = null;
            this.lblTextBeiF6.Name = "lblTextBeiF6";
            //
            // lanveNiaLabel81
            //
            resources.ApplyResources(this.lanveNiaLabel81, "lanveNiaLabel81");
            this.lanveNiaLabel81.LabeledControl = null;
            this.lanveNiaLabel81.Name = "lanveNiaLabel81";
            //
            // lanveNiaLabel82
            //
            resources.ApplyResources(this.lanveNiaLabel82, "lanveNiaLabel82");
            this.lanveNiaLabel82.LabeledControl = null;
            this.lanveNiaLabel82.Name = "lanveNiaLabel82";
            //
            // lanveNiaNumericUpDownWorkflowBisKW
            //
            this.lanveNiaNumericUpDownWorkflowBisKW.ControlBOProperty = "WorkflowSettings.WorkflowBisKWSummand";
            resources.ApplyResources(this.lanveNiaNumericUpDownWorkflowBisKW, "lanveNiaNumericUpDownWorkflowBisKW");
            this.lanveNiaNumericUpDownWorkflowBisKW.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.lanveNiaNumericUpDownWorkflowBisKW.Name = "lanveNiaNumericUpDownWorkflowBisKW";
            this.lanveNiaNumericUpDownWorkflowBisKW.VorbelegungAktiv = false;
            //
            // panel39
            //
            resources.ApplyResources(this.panel39, "panel39");
            this.panel39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel39.Controls.Add(this.lanveNiaLabel80);
            this.panel39.Name = "panel39";
            //
            // lanveNiaLabel80
            //
            resources.ApplyResources(this.lanveNiaLabel80, "lanveNiaLabel80");
            this.lanveNiaLabel80.LabeledControl = null;
            this.lanveNiaLabel80.Name = "lanveNiaLabel80";
            //
            // tabPageBerichteListe
            //
            this.tabPageBerichteListe.Controls.Add(this.chkColumnHeaderCenter);
            this.tabPageBerichteListe.Controls.Add(this.chkTableShowBorder);
            this.tabPageBerichteListe.Controls.Add(this.lanveNiaLabel100);
            this.tabPageBerichteListe.Controls.Add(this.numMinimumTableHeight);
            this.tabPageBerichteListe.Controls.Add(this.panel40);
            this.tabPageBerichteListe.Controls.Add(this.groupBox20);
            this.tabPageBerichteListe.HorizontalScrollbarBarColor = true;
            this.tabPageBerichteListe.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageBerichteListe.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageBerichteListe, "tabPageBerichteListe");
            this.tabPageBerichteListe.Name = "tabPageBerichteListe";
            this.tabPageBerichteListe.UseVisualStyleBackColor = true;
            this.tabPageBerichteListe.VerticalScrollbarBarColor = true;
            this.tabPageBerichteListe.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageBerichteListe.VerticalScrollbarSize = 10;
            //
            // chkColumnHeaderCenter
            //
            resources.ApplyResources(this.chkColumnHeaderCenter, "chkColumnHeaderCenter");
            this.chkColumnHeaderCenter.ControlBOProperty = "TableColumnHeaderCenter";
            this.chkColumnHeaderCenter.Name = "chkColumnHeaderCenter";
            this.chkColumnHeaderCenter.UseVisualStyleBackColor = true;
            this.chkColumnHeaderCenter.VorbelegungAktiv = false;
            //
            // chkTableShowBorder
            //
            resources.ApplyResources(this.chkTableShowBorder, "chkTableShowBorder");
            this.chkTableShowBorder.ControlBOProperty = "TableShowBorder";
            this.chkTableShowBorder.Name = "chkTableShowBorder";
            this.chkTableShowBorder.UseVisualStyleBackColor = true;
            this.chkTableShowBorder.VorbelegungAktiv = false;
            //
            // lanveNiaLabel100
            //
            resources.ApplyResources(this.lanveNiaLabel100, "lanveNiaLabel100");
            this.lanveNiaLabel100.LabeledControl = null;
            this.lanveNiaLabel100.Name = "lanveNiaLabel100";
            //
            // numMinimumTableHeight
            //
            this.numMinimumTableHeight.ControlBOProperty = "TableMinimumHeight";
            resources.ApplyResources(this.numMinimumTableHeight, "numMinimumTableHeight");
            this.numMinimumTableHeight.Minimum = new decimal(new int[] { 20,
                                                                               0,
                                                                               0,
                                                                               0});
            this.numMinimumTableHeight.Name = "numMinimumTableHeight";
            this.numMinimumTableHeight.Value = new decimal(new int[] { 20,
                                                                         0,
                                                                         0,
                                                                         0});
            this.numMinimumTableHeight.VorbelegungAktiv = false;
            //
            // panel40
            //
            resources.ApplyResources(this.panel40, "panel40");
            this.panel40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel40.Controls.Add(this.lanveNiaLabel85);
            this.panel40.Name = "panel40";
            //
            // lanveNiaLabel85
            //
            resources.ApplyResources(this.lanveNiaLabel85, "lanveNiaLabel85");
            this.lanveNiaLabel85.LabeledControl = null;
            this.lanveNiaLabel85.Name = "lanveNiaLabel85";
            //
            // groupBox20
            //
            this.groupBox20.Controls.Add(this.cmdConfigMaschlistUserDefinedToolbar);
            this.groupBox20.Controls.Add(this.chkMaschlistUserDefinedToolbar);
            resources.ApplyResources(this.groupBox20, "groupBox20");
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.TabStop = false;
            //
            // cmdConfigMaschlistUserDefinedToolbar
            //
            resources.ApplyResources(this.cmdConfigMaschlistUserDefinedToolbar, "cmdConfigMaschlistUserDefinedToolbar");
            this.cmdConfigMaschlistUserDefinedToolbar.Name = "cmdConfigMaschlistUserDefinedToolbar";
            this.cmdConfigMaschlistUserDefinedToolbar.UseVisualStyleBackColor = true;
            this.cmdConfigMaschlistUserDefinedToolbar.Click += new System.EventHandler(this.cmdConfigMaschlistUserDefinedToolbar_Click);
            //
            // chkMaschlistUserDefinedToolbar
            //
            resources.ApplyResources(this.chkMaschlistUserDefinedToolbar, "chkMaschlistUserDefinedToolbar");
            this.chkMaschlistUserDefinedToolbar.ControlBOProperty = "ShowMaschlistUserDefinedToolbar";
            this.chkMaschlistUserDefinedToolbar.Name = "chkMaschlistUserDefinedToolbar";
            this.chkMaschlistUserDefinedToolbar.UseVisualStyleBackColor = true;
            this.chkMaschlistUserDefinedToolbar.VorbelegungAktiv = false;
            //
            // tabPageRessourcengrafik
            //
            this.tabPageRessourcengrafik.Controls.Add(this.groupBox27);
            this.tabPageRessourcengrafik.Controls.Add(this.chkRessourcenKeineBalkenAnzeigen);
            this.tabPageRessourcengrafik.Controls.Add(this.groupBox22);
            this.tabPageRessourcengrafik.Controls.Add(this.groupBox21);
            this.tabPageRessourcengrafik.Controls.Add(this.panel42);
            this.tabPageRessourcengrafik.HorizontalScrollbarBarColor = true;
            this.tabPageRessourcengrafik.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageRessourcengrafik.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageRessourcengrafik, "tabPageRessourcengrafik");
            this.tabPageRessourcengrafik.Name = "tabPageRessourcengrafik";
            this.tabPageRessourcengrafik.UseVisualStyleBackColor = true;
            this.tabPageRessourcengrafik.VerticalScrollbarBarColor = true;
            this.tabPageRessourcengrafik.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageRessourcengrafik.VerticalScrollbarSize = 10;
            //
            // groupBox27
            //
            this.groupBox27.Controls.Add(this.chkRessourcenInfoIconsTerminartenmarkierungAnzeigen);
            this.groupBox27.Controls.Add(this.chkRessourcenTerminartenmarkierungAnzeigen);
            resources.ApplyResources(this.groupBox27, "groupBox27");
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.TabStop = false;
            //
            // chkRessourcenInfoIconsTerminartenmarkierungAnzeigen
            //
            resources.ApplyResources(this.chkRessourcenInfoIconsTerminartenmarkierungAnzeigen, "chkRessourcenInfoIconsTerminartenmarkierungAnzeigen");
            this.chkRessourcenInfoIconsTerminartenmarkierungAnzeigen.ControlBOProperty = "RessourcenInfoIconsTerminartenmarkierungAnzeigen";
            this.chkRessourcenInfoIconsTerminartenmarkierungAnzeigen.Name = "chkRessourcenInfoIconsTerminartenmarkierungAnzeigen";
            this.chkRessourcenInfoIconsTerminartenmarkierungAnzeigen.UseVisualStyleBackColor = true;
            this.chkRessourcenInfoIconsTerminartenmarkierungAnzeigen.VorbelegungAktiv = false;
            //
            // chkRessourcenTerminartenmarkierungAnzeigen
            //
            resources.ApplyResources(this.chkRessourcenTerminartenmarkierungAnzeigen, "chkRessourcenTerminartenmarkierungAnzeigen");
            this.chkRessourcenTerminartenmarkierungAnzeigen.ControlBOProperty = "RessourcenTerminartenmarkierungAnzeigen";
            this.chkRessourcenTerminartenmarkierungAnzeigen.Name = "chkRessourcenTerminartenmarkierungAnzeigen";
            this.chkRessourcenTerminartenmarkierungAnzeigen.UseVisualStyleBackColor = true;
            this.chkRessourcenTerminartenmarkierungAnzeigen.VorbelegungAktiv = false;
            //
            // chkRessourcenKeineBalkenAnzeigen
            //
            resources.ApplyResources(this.chkRessourcenKeineBalkenAnzeigen, "chkRessourcenKeineBalkenAnzeigen");
            this.chkRessourcenKeineBalkenAnzeigen.ControlBOProperty = "RessourcenKeineBalkenAnzeigen";
            this.chkRessourcenKeineBalkenAnzeigen.Name = "chkRessourcenKeineBalkenAnzeigen";
            this.chkRessourcenKeineBalkenAnzeigen.UseVisualStyleBackColor = true;
            this.chkRessourcenKeineBalkenAnzeigen.VorbelegungAktiv = false;
            //
            // groupBox22
            //
            this.groupBox22.Controls.Add(this.lanveNiaCheckbox21);
            resources.ApplyResources(this.groupBox22, "groupBox22");
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.TabStop = false;
            //
            // lanveNiaCheckbox21
            //
            resources.ApplyResources(this.lanveNiaCheckbox21, "lanveNiaCheckbox21");
            this.lanveNiaCheckbox21.ControlBOProperty = "RessourcenEinzelGrafikNurBetroffeneRessourcenAnzeigen";
            this.lanveNiaCheckbox21.Name = "lanveNiaCheckbox21";
            this.lanveNiaCheckbox21.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox21.VorbelegungAktiv = false;
            //
            // groupBox21
            //
            this.groupBox21.Controls.Add(this.lanveNiaCheckbox20);
            resources.ApplyResources(this.groupBox21, "groupBox21");
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.TabStop = false;
            //
            // lanveNiaCheckbox20
            //
            resources.ApplyResources(this.lanveNiaCheckbox20, "lanveNiaCheckbox20");
            this.lanveNiaCheckbox20.ControlBOProperty = "RessourcenGrafikNurBetroffeneRessourcenAnzeigen";
            this.lanveNiaCheckbox20.Name = "lanveNiaCheckbox20";
            this.lanveNiaCheckbox20.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox20.VorbelegungAktiv = false;
            //
            // panel42
            //
            resources.ApplyResources(this.panel42, "panel42");
            this.panel42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel42.Controls.Add(this.lanveNiaLabel87);
            this.panel42.Name = "panel42";
            //
            // lanveNiaLabel87
            //
            resources.ApplyResources(this.lanveNiaLabel87, "lanveNiaLabel87");
            this.lanveNiaLabel87.LabeledControl = null;
            this.lanveNiaLabel87.Name = "lanveNiaLabel87";
            //
            // tabPageKommissionen
            //
            this.tabPageKommissionen.Controls.Add(this.chkKommissionenNichtUeberHauptbetriebsauftragErmitteln);
            this.tabPageKommissionen.Controls.Add(this.chkAbrufeNichtUeberRahmenErmitteln);
            this.tabPageKommissionen.Controls.Add(this.panel43);
            this.tabPageKommissionen.Controls.Add(this.lanveNiaCheckbox23);
            this.tabPageKommissionen.HorizontalScrollbarBarColor = true;
            this.tabPageKommissionen.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageKommissionen.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageKommissionen, "tabPageKommissionen");
            this.tabPageKommissionen.Name = "tabPageKommissionen";
            this.tabPageKommissionen.UseVisualStyleBackColor = true;
            this.tabPageKommissionen.VerticalScrollbarBarColor = true;
            this.tabPageKommissionen.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageKommissionen.VerticalScrollbarSize = 10;
            //
            // chkKommissionenNichtUeberHauptbetriebsauftragErmitteln
            //
            resources.ApplyResources(this.chkKommissionenNichtUeberHauptbetriebsauftragErmitteln, "chkKommissionenNichtUeberHauptbetriebsauftragErmitteln");
            this.chkKommissionenNichtUeberHauptbetriebsauftragErmitteln.ControlBOProperty = "KommissionenNichtUeberHauptbetriebsauftragErmitteln";
            this.chkKommissionenNichtUeberHauptbetriebsauftragErmitteln.Name = "chkKommissionenNichtUeberHauptbetriebsauftragErmitteln";
            this.chkKommissionenNichtUeberHauptbetriebsauftragErmitteln.UseVisualStyleBackColor = true;
            this.chkKommissionenNichtUeberHauptbetriebsauftragErmitteln.VorbelegungAktiv = false;
            //
            // chkAbrufeNichtUeberRahmenErmitteln
            //
            resources.ApplyResources(this.chkAbrufeNichtUeberRahmenErmitteln, "chkAbrufeNichtUeberRahmenErmitteln");
            this.chkAbrufeNichtUeberRahmenErmitteln.ControlBOProperty = "AbrufAuftraegeNichtUeberRahmenAufloesen";
            this.chkAbrufeNichtUeberRahmenErmitteln.Name = "chkAbrufeNichtUeberRahmenErmitteln";
            this.chkAbrufeNichtUeberRahmenErmitteln.UseVisualStyleBackColor = true;
            this.chkAbrufeNichtUeberRahmenErmitteln.VorbelegungAktiv = false;
            //
            // panel43
            //
            resources.ApplyResources(this.panel43, "panel43");
            this.panel43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel43.Controls.Add(this.lanveNiaLabel91);
            this.panel43.Name = "panel43";
            //
            // lanveNiaLabel91
            //
            resources.ApplyResources(this.lanveNiaLabel91, "lanveNiaLabel91");
            this.lanveNiaLabel91.ForeColor = System.Drawing.Color.Black;
            this.lanveNiaLabel91.LabeledControl = null;
            this.lanveNiaLabel91.Name = "lanveNiaLabel91";
            //
            // lanveNiaCheckbox23
            //
            resources.ApplyResources(this.lanveNiaCheckbox23, "lanveNiaCheckbox23");
            this.lanveNiaCheckbox23.ControlBOProperty = "BereitgestellteAuftragspositionenIgnorieren";
            this.lanveNiaCheckbox23.Name = "lanveNiaCheckbox23";
            this.lanveNiaCheckbox23.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox23.VorbelegungAktiv = false;
            //
            // tabPageKonfliktauswertung
            //
            this.tabPageKonfliktauswertung.Controls.Add(this.lanveNiaLabel98);
            this.tabPageKonfliktauswertung.Controls.Add(this.lanveNiaLabel99);
            this.tabPageKonfliktauswertung.Controls.Add(this.lanveNiaNumericUpDown4);
            this.tabPageKonfliktauswertung.Controls.Add(this.lanveNiaCheckbox27);
            this.tabPageKonfliktauswertung.Controls.Add(this.lanveNiaLabel96);
            this.tabPageKonfliktauswertung.Controls.Add(this.lanveNiaLabel97);
            this.tabPageKonfliktauswertung.Controls.Add(this.lanveNiaNumericUpDownKonflBisKWSummand);
            this.tabPageKonfliktauswertung.Controls.Add(this.groupBox23);
            this.tabPageKonfliktauswertung.Controls.Add(this.panel44);
            this.tabPageKonfliktauswertung.HorizontalScrollbarBarColor = true;
            this.tabPageKonfliktauswertung.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageKonfliktauswertung.HorizontalScrollbarSize = 10;
            resources.ApplyResources(this.tabPageKonfliktauswertung, "tabPageKonfliktauswertung");
            this.tabPageKonfliktauswertung.Name = "tabPageKonfliktauswertung";
            this.tabPageKonfliktauswertung.UseVisualStyleBackColor = true;
            this.tabPageKonfliktauswertung.VerticalScrollbarBarColor = true;
            this.tabPageKonfliktauswertung.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageKonfliktauswertung.VerticalScrollbarSize = 10;
            //
            // lanveNiaLabel98
            //
            resources.ApplyResources(this.lanveNiaLabel98, "lanveNiaLabel98");
            this.lanveNiaLabel98.LabeledControl = null;
            this.lanveNiaLabel98.Name = "lanveNiaLabel98";
            //
            // lanveNiaLabel99
            //
            resources.ApplyResources(this.lanveNiaLabel99, "lanveNiaLabel99");
            this.lanveNiaLabel99.LabeledControl = null;
            this.lanveNiaLabel99.Name = "lanveNiaLabel99";
            //
            // lanveNiaNumericUpDown4
            //
            this.lanveNiaNumericUpDown4.ControlBOProperty = "KonfliktmodulVonKWSummand";
            resources.ApplyResources(this.lanveNiaNumericUpDown4, "lanveNiaNumericUpDown4");
            this.lanveNiaNumericUpDown4.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.lanveNiaNumericUpDown4.Name = "lanveNiaNumericUpDown4";
            this.lanveNiaNumericUpDown4.VorbelegungAktiv = false;
            //
            // lanveNiaCheckbox27
            //
            resources.ApplyResources(this.lanveNiaCheckbox27, "lanveNiaCheckbox27");
            this.lanveNiaCheckbox27.ControlBOProperty = "KonfliktmodulAktuelleWocheSelektion";
            this.lanveNiaCheckbox27.Name = "lanveNiaCheckbox27";
            this.lanveNiaCheckbox27.UseVisualStyleBackColor = true;
            this.lanveNiaCheckbox27.VorbelegungAktiv = false;
            //
            // lanveNiaLabel96
            //
            resources.ApplyResources(this.lanveNiaLabel96, "lanveNiaLabel96");
            this.lanveNiaLabel96.LabeledControl = null;
            this.lanveNiaLabel96.Name = "lanveNiaLabel96";
            //
            // lanveNiaLabel97
            //
            resources.ApplyResources(this.lanveNiaLabel97, "lanveNiaLabel97");
            this.lanveNiaLabel97.LabeledControl = null;
            this.lanveNiaLabel97.Name = "lanveNiaLabel97";
            //
            // lanveNiaNumericUpDownKonflBisKWSummand
            //
            this.lanveNiaNumericUpDownKonflBisKWSummand.ControlBOProperty = "KonfliktmodulBisKWSummand";
            resources.ApplyResources(this.lanveNiaNumericUpDownKonflBisKWSummand, "lanveNiaNumericUpDownKonflBisKWSummand");
            this.lanveNiaNumericUpDownKonflBisKWSummand.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.lanveNiaNumericUpDownKonflBisKWSummand.Name = "lanveNiaNumericUpDownKonflBisKWSummand";
            this.lanveNiaNumericUpDownKonflBisKWSummand.VorbelegungAktiv = false;
            //
            // groupBox23
            //
            this.groupBox23.Controls.Add(this.cmdKonfliktentwicklungExcelpfadAuswahl);
            this.groupBox23.Controls.Add(this.txtKonfliktentwicklungExcelpfad);
            this.groupBox23.Controls.Add(this.lanveNiaLabel94);
            resources.ApplyResources(this.groupBox23, "groupBox23");
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.TabStop = false;
            //
            // cmdKonfliktentwicklungExcelpfadAuswahl
            //
            resources.ApplyResources(this.cmdKonfliktentwicklungExcelpfadAuswahl, "cmdKonfliktentwicklungExcelpfadAuswahl");
            this.cmdKonfliktentwicklungExcelpfadAuswahl.Name = "cmdKonfliktentwicklungExcelpfadAuswahl";
            this.cmdKonfliktentwicklungExcelpfadAuswahl.UseVisualStyleBackColor = true;
            this.cmdKonfliktentwicklungExcelpfadAuswahl.Click += new System.EventHandler(this.cmdKonfliktentwicklungExcelpfadAuswahl_Click);
            //
            // txtKonfliktentwicklungExcelpfad
            //
            this.txtKonfliktentwicklungExcelpfad.ControlBOProperty = null;
            resources.ApplyResources(this.txtKonfliktentwicklungExcelpfad, "txtKonfliktentwicklungExcelpfad");
            this.txtKonfliktentwicklungExcelpfad.Name = "txtKonfliktentwicklungExcelpfad";
            this.txtKonfliktentwicklungExcelpfad.VorbelegungAktiv = false;
            //
            // lanveNiaLabel94
            //
            resources.ApplyResources(this.lanveNiaLabel94, "lanveNiaLabel94");
            this.lanveNiaLabel94.LabeledControl = null;
            this.lanveNiaLabel94.Name = "lanveNiaLabel94";
            //
            // panel44
            //
            resources.ApplyResources(this.panel44, "panel44");
            this.panel44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel44.Controls.Add(this.lanveNiaLabel92);
            this.panel44.Name = "panel44";
            //
            // lanveNiaLabel92
            //
            resources.ApplyResources(this.lanveNiaLabel92, "lanveNiaLabel92");
            this.lanveNiaLabel92.LabeledControl = null;
            this.lanveNiaLabel92.Name = "lanveNiaLabel92";
            //
            // tabPageBalkenInBalken
            //
            this.tabPageBalkenInBalken.Controls.Add(this.groupBox29);
            this.tabPageBalkenInBalken.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabPageBalkenInBalken, "tabPageBalkenInBalken");
            this.tabPageBalkenInBalken.Name = "tabPageBalkenInBalken";
            this.tabPageBalkenInBalken.UseVisualStyleBackColor = true;
            //
            // groupBox29
            //
            this.groupBox29.Controls.Add(this.lanveNiaLabel106);
            this.groupBox29.Controls.Add(this.cmdBalkenInBalkenKommissionierteMengeFarbe);
            this.groupBox29.Controls.Add(this.lanveNiaLabel107);
            this.groupBox29.Controls.Add(this.chkBalkenInBalkenSettingKommissionenBalkenAnzeigen);
            this.groupBox29.Controls.Add(this.lanveNiaLabel105);
            resources.ApplyResources(this.groupBox29, "groupBox29");
            this.groupBox29.Name = "groupBox29";
            this.groupBox29.TabStop = false;
            //
            // lanveNiaLabel106
            //
            resources.ApplyResources(this.lanveNiaLabel106, "lanveNiaLabel106");
            this.lanveNiaLabel106.LabeledControl = null;
            this.lanveNiaLabel106.Name = "lanveNiaLabel106";
            //
            // cmdBalkenInBalkenKommissionierteMengeFarbe
            //
            this.cmdBalkenInBalkenKommissionierteMengeFarbe.BackColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.cmdBalkenInBalkenKommissionierteMengeFarbe, "cmdBalkenInBalkenKommissionierteMengeFarbe");
            this.cmdBalkenInBalkenKommissionierteMengeFarbe.Name = "cmdBalkenInBalkenKommissionierteMengeFarbe";
            this.cmdBalkenInBalkenKommissionierteMengeFarbe.UseVisualStyleBackColor = false;
            this.cmdBalkenInBalkenKommissionierteMengeFarbe.Click += new System.EventHandler(this.CmdBalkenInBalkenKommissionierteMengeFarbeClick);
            //
            // lanveNiaLabel107
            //
            resources.ApplyResources(this.lanveNiaLabel107, "lanveNiaLabel107");
            this.lanveNiaLabel107.LabeledControl = null;
            this.lanveNiaLabel107.Name = "lanveNiaLabel107";
            //
            // chkBalkenInBalkenSettingKommissionenBalkenAnzeigen
            //
            resources.ApplyResources(this.chkBalkenInBalkenSettingKommissionenBalkenAnzeigen, "chkBalkenInBalkenSettingKommissionenBalkenAnzeigen");
        }
    }
}
