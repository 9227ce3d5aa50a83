 using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaCreateReminderEntry : lanveNiaMetroForm
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubBoBetauf _BetaufItem;



        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaCreateReminderEntry));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl();
            this.tabPage1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.lanveNiaLabel6 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.checkedListBoxEmpfaenger = new System.Windows.Forms.CheckedListBox();
            this.lanveNiaLabel5 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaTextboxBemerkung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaDateTimeBoxUhr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaDateTimeBox(this.components);
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaDateTimeBoxDatum = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaDateTimeBox(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaF12TextboxBetauf = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.txtWert = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel7 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtArtikelBezeichnung1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblArtikel = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtArtikel = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.lanveNiaF12TextboxBetauf.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSave});
            this.toolStrip1.Location = new System.Drawing.Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(605, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsSave.Image")));
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "Speichern";
            this.tsSave.Click += new System.EventHandler(this.tsSave_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(20, 88);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(602, 525);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lanveNiaLabel7);
            this.tabPage1.Controls.Add(this.lblArtikel);
            this.tabPage1.Controls.Add(this.txtArtikelBezeichnung1);
            this.tabPage1.Controls.Add(this.txtArtikel);
            this.tabPage1.Controls.Add(this.lanveNiaLabel6);
            this.tabPage1.Controls.Add(this.checkedListBoxEmpfaenger);
            this.tabPage1.Controls.Add(this.lanveNiaLabel5);
            this.tabPage1.Controls.Add(this.lanveNiaTextboxBemerkung);
            this.tabPage1.Controls.Add(this.lanveNiaLabel4);
            this.tabPage1.Controls.Add(this.lanveNiaLabel3);
            this.tabPage1.Controls.Add(this.lanveNiaDateTimeBoxUhr);
            this.tabPage1.Controls.Add(this.lanveNiaLabel2);
            this.tabPage1.Controls.Add(this.lanveNiaDateTimeBoxDatum);
            this.tabPage1.Controls.Add(this.lanveNiaLabel1);
            this.tabPage1.Controls.Add(this.lanveNiaF12TextboxBetauf);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(594, 483);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Basisdaten";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // lanveNiaLabel6
            // 
            this.lanveNiaLabel6.LabeledControl = this.checkedListBoxEmpfaenger;
            this.lanveNiaLabel6.Location = new System.Drawing.Point(20, 282);
            this.lanveNiaLabel6.Name = "lanveNiaLabel6";
            this.lanveNiaLabel6.Size = new System.Drawing.Size(76, 191);
            this.lanveNiaLabel6.TabIndex = 14;
            this.lanveNiaLabel6.Text = "Empfänger";
            this.lanveNiaLabel6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // checkedListBoxEmpfaenger
            // 
            this.checkedListBoxEmpfaenger.CheckOnClick = true;
            this.checkedListBoxEmpfaenger.FormattingEnabled = true;
            this.checkedListBoxEmpfaenger.Location = new System.Drawing.Point(98, 282);
            this.checkedListBoxEmpfaenger.Name = "checkedListBoxEmpfaenger";
            this.checkedListBoxEmpfaenger.Size = new System.Drawing.Size(496, 191);
            this.checkedListBoxEmpfaenger.TabIndex = 13;
            // 
            // lanveNiaLabel5
            // 
            this.lanveNiaLabel5.LabeledControl = this.lanveNiaTextboxBemerkung;
            this.lanveNiaLabel5.Location = new System.Drawing.Point(17, 117);
            this.lanveNiaLabel5.Name = "lanveNiaLabel5";
            this.lanveNiaLabel5.Size = new System.Drawing.Size(79, 159);
            this.lanveNiaLabel5.TabIndex = 12;
            this.lanveNiaLabel5.Text = "Bemerkung";
            this.lanveNiaLabel5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lanveNiaTextboxBemerkung
            // 
            this.lanveNiaTextboxBemerkung.ControlBOProperty = null;
            this.lanveNiaTextboxBemerkung.Location = new System.Drawing.Point(98, 117);
            this.lanveNiaTextboxBemerkung.Multiline = true;
            this.lanveNiaTextboxBemerkung.Name = "lanveNiaTextboxBemerkung";
            this.lanveNiaTextboxBemerkung.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.lanveNiaTextboxBemerkung.Size = new System.Drawing.Size(496, 159);
            this.lanveNiaTextboxBemerkung.TabIndex = 11;
            this.lanveNiaTextboxBemerkung.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel4
            // 
            this.lanveNiaLabel4.LabeledControl = this.lanveNiaDateTimeBoxUhr;
            this.lanveNiaLabel4.LabelPosition = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations.EArrangeDirection.Right;
            this.lanveNiaLabel4.Location = new System.Drawing.Point(377, 89);
            this.lanveNiaLabel4.Name = "lanveNiaLabel4";
            this.lanveNiaLabel4.Size = new System.Drawing.Size(36, 22);
            this.lanveNiaLabel4.TabIndex = 10;
            this.lanveNiaLabel4.Text = "Uhr";
            this.lanveNiaLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lanveNiaLabel4.Visible = false;
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.LabeledControl = this.lanveNiaDateTimeBoxUhr;
            this.lanveNiaLabel3.Location = new System.Drawing.Point(237, 89);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(34, 22);
            this.lanveNiaLabel3.TabIndex = 9;
            this.lanveNiaLabel3.Text = "um";
            this.lanveNiaLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lanveNiaLabel3.Visible = false;
            // 
            // lanveNiaDateTimeBoxUhr
            // 
            this.lanveNiaDateTimeBoxUhr.Checked = false;
            this.lanveNiaDateTimeBoxUhr.ControlBOProperty = null;
            this.lanveNiaDateTimeBoxUhr.CustomFormat = "hh:mm";
            this.lanveNiaDateTimeBoxUhr.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.lanveNiaDateTimeBoxUhr.Location = new System.Drawing.Point(273, 89);
            this.lanveNiaDateTimeBoxUhr.Name = "lanveNiaDateTimeBoxUhr";
            this.lanveNiaDateTimeBoxUhr.ShowCheckBox = true;
            this.lanveNiaDateTimeBoxUhr.ShowUpDown = true;
            this.lanveNiaDateTimeBoxUhr.Size = new System.Drawing.Size(102, 22);
            this.lanveNiaDateTimeBoxUhr.TabIndex = 8;
            this.lanveNiaDateTimeBoxUhr.Visible = false;
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.LabeledControl = this.lanveNiaDateTimeBoxDatum;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(14, 89);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(82, 22);
            this.lanveNiaLabel2.TabIndex = 6;
            this.lanveNiaLabel2.Text = "Erinnern am";
            this.lanveNiaLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaDateTimeBoxDatum
            // 
            this.lanveNiaDateTimeBoxDatum.ControlBOProperty = null;
            this.lanveNiaDateTimeBoxDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.lanveNiaDateTimeBoxDatum.Location = new System.Drawing.Point(98, 89);
            this.lanveNiaDateTimeBoxDatum.Name = "lanveNiaDateTimeBoxDatum";
            this.lanveNiaDateTimeBoxDatum.Size = new System.Drawing.Size(139, 22);
            this.lanveNiaDateTimeBoxDatum.TabIndex = 5;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.LabeledControl = this.lanveNiaF12TextboxBetauf;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(44, 6);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(52, 22);
            this.lanveNiaLabel1.TabIndex = 4;
            this.lanveNiaLabel1.Text = "BA-Nr.";
            this.lanveNiaLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaF12TextboxBetauf
            // 
            this.lanveNiaF12TextboxBetauf.BackColor = System.Drawing.Color.Transparent;
            this.lanveNiaF12TextboxBetauf.CallByParameter = false;
            this.lanveNiaF12TextboxBetauf.CanBeNull = false;
            this.lanveNiaF12TextboxBetauf.ControlBO = "ubBoBetauf";
            this.lanveNiaF12TextboxBetauf.ControlBOProperty = "Betaufnr";
            this.lanveNiaF12TextboxBetauf.Controls.Add(this.txtWert);
            this.lanveNiaF12TextboxBetauf.ExternalAutoCompleteStringCollection = null;
            this.lanveNiaF12TextboxBetauf.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaF12TextboxBetauf.HideAutoComplete = false;
            this.lanveNiaF12TextboxBetauf.Location = new System.Drawing.Point(98, 6);
            this.lanveNiaF12TextboxBetauf.Name = "lanveNiaF12TextboxBetauf";
            this.lanveNiaF12TextboxBetauf.Parameter = null;
            this.lanveNiaF12TextboxBetauf.QuersprungAktiv = false;
            this.lanveNiaF12TextboxBetauf.RefObject = resources.GetObject("lanveNiaF12TextboxBetauf.RefObject");
            this.lanveNiaF12TextboxBetauf.Size = new System.Drawing.Size(170, 22);
            this.lanveNiaF12TextboxBetauf.TabIndex = 3;
            this.lanveNiaF12TextboxBetauf.TextFieldNumericOnly = false;
            this.lanveNiaF12TextboxBetauf.TextFieldOnlyUpperCase = false;
            this.lanveNiaF12TextboxBetauf.TextFieldReadonly = false;
            this.lanveNiaF12TextboxBetauf.ubName = "CreateReminderEntryBetauf";
            this.lanveNiaF12TextboxBetauf.ubSelectAllOnEnter = false;
            this.lanveNiaF12TextboxBetauf.VorbelegungAktiv = false;
            this.lanveNiaF12TextboxBetauf.Wert = "";
            this.lanveNiaF12TextboxBetauf.ZielMaske = null;
            // 
            // txtWert
            // 
            this.txtWert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWert.ControlBOProperty = null;
            this.txtWert.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWert.Location = new System.Drawing.Point(0, 0);
            this.txtWert.Name = "txtWert";
            this.txtWert.Size = new System.Drawing.Size(139, 22);
            this.txtWert.TabIndex = 0;
            this.txtWert.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel7
            // 
            this.lanveNiaLabel7.LabeledControl = this.txtArtikelBezeichnung1;
            this.lanveNiaLabel7.Location = new System.Drawing.Point(45, 62);
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            this.lanveNiaLabel7.Size = new System.Drawing.Size(51, 22);
            this.lanveNiaLabel7.TabIndex = 18;
            this.lanveNiaLabel7.Text = "Bez. 1";
            this.lanveNiaLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtArtikelBezeichnung1
            // 
            this.txtArtikelBezeichnung1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtArtikelBezeichnung1.ControlBOProperty = null;
            this.txtArtikelBezeichnung1.Location = new System.Drawing.Point(98, 62);
            this.txtArtikelBezeichnung1.Name = "txtArtikelBezeichnung1";
            this.txtArtikelBezeichnung1.ReadOnly = true;
            this.txtArtikelBezeichnung1.Size = new System.Drawing.Size(296, 22);
            this.txtArtikelBezeichnung1.TabIndex = 16;
            this.txtArtikelBezeichnung1.VorbelegungAktiv = false;
            // 
            // lblArtikel
            // 
            this.lblArtikel.LabeledControl = this.txtArtikel;
            this.lblArtikel.Location = new System.Drawing.Point(45, 34);
            this.lblArtikel.Name = "lblArtikel";
            this.lblArtikel.Size = new System.Drawing.Size(51, 22);
            this.lblArtikel.TabIndex = 17;
            this.lblArtikel.Text = "Artikel";
            this.lblArtikel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtArtikel
            // 
            this.txtArtikel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtArtikel.ControlBOProperty = null;
            this.txtArtikel.Location = new System.Drawing.Point(98, 34);
            this.txtArtikel.Name = "txtArtikel";
            this.txtArtikel.ReadOnly = true;
            this.txtArtikel.Size = new System.Drawing.Size(296, 22);
            this.txtArtikel.TabIndex = 15;
            this.txtArtikel.VorbelegungAktiv = false;
            // 
            // lanveNiaCreateReminderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 623);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaCreateReminderEntry";
            this.ShowInTaskbar = false;
            this.Text = "Erstellung Produktions-Erinnerung";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lanveNiaCreateReminderEntry_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.lanveNiaF12TextboxBetauf.ResumeLayout(false);
            this.lanveNiaF12TextboxBetauf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private ToolStrip toolStrip1;
        private ToolStripButton tsSave;
        private lanveNiaLabel lanveNiaLabel4;
        private lanveNiaLabel lanveNiaLabel3;
        private lanveNiaDateTimeBox lanveNiaDateTimeBoxUhr;
        private lanveNiaLabel lanveNiaLabel2;
        private lanveNiaDateTimeBox lanveNiaDateTimeBoxDatum;
        private lanveNiaLabel lanveNiaLabel1;
        private lanveNiaF12Textbox lanveNiaF12TextboxBetauf;
        private lanveNiaTextbox txtWert;
        private lanveNiaLabel lanveNiaLabel6;
        private CheckedListBox checkedListBoxEmpfaenger;
        private lanveNiaLabel lanveNiaLabel5;
        private lanveNiaTextbox lanveNiaTextboxBemerkung;
        private lanveNiaMetroBaseTabControl tabControl1;
        private lanveNiaMetroBaseTabPage tabPage1;
        private ubControls.lanveNiaLabel lanveNiaLabel7;
        private ubControls.lanveNiaTextbox txtArtikelBezeichnung1;
        private ubControls.lanveNiaLabel lblArtikel;
        private ubControls.lanveNiaTextbox txtArtikel;
    }
}
