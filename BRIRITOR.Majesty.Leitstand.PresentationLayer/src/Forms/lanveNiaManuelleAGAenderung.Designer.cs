namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaManuelleAGAenderung
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaManuelleAGAenderung));
            this.tabControlManAenderung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl();
            this.tabPage1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.chkMDEFix = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.lanveNiaLabel5 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmdZustandNeu = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox(this.components);
            this.lanveNiaLabel4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaTextbox3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtBetauf = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaTextbox1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaF12Arbeitsgang = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.lanveNiaLabel6 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.lanveNiaCheckboxIstStartHeute = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox(this.components);
            this.tabControlManAenderung.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlManAenderung
            // 
            this.tabControlManAenderung.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlManAenderung.Controls.Add(this.tabPage1);
            this.tabControlManAenderung.Location = new System.Drawing.Point(23, 93);
            this.tabControlManAenderung.Name = "tabControlManAenderung";
            this.tabControlManAenderung.SelectedIndex = 0;
            this.tabControlManAenderung.Size = new System.Drawing.Size(387, 261);
            this.tabControlManAenderung.TabIndex = 0;
            this.tabControlManAenderung.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lanveNiaCheckboxIstStartHeute);
            this.tabPage1.Controls.Add(this.chkMDEFix);
            this.tabPage1.Controls.Add(this.lanveNiaLabel5);
            this.tabPage1.Controls.Add(this.cmdZustandNeu);
            this.tabPage1.Controls.Add(this.lanveNiaLabel4);
            this.tabPage1.Controls.Add(this.lanveNiaTextbox3);
            this.tabPage1.Controls.Add(this.lanveNiaLabel3);
            this.tabPage1.Controls.Add(this.txtBetauf);
            this.tabPage1.Controls.Add(this.lanveNiaLabel2);
            this.tabPage1.Controls.Add(this.lanveNiaTextbox1);
            this.tabPage1.Controls.Add(this.lanveNiaLabel1);
            this.tabPage1.Controls.Add(this.lanveNiaF12Arbeitsgang);
            this.tabPage1.Controls.Add(this.lanveNiaLabel6);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(379, 219);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Manuelle Änderung";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // chkMDEFix
            // 
            this.chkMDEFix.AutoSize = true;
            this.chkMDEFix.ControlBOProperty = null;
            this.chkMDEFix.Location = new System.Drawing.Point(108, 181);
            this.chkMDEFix.Name = "chkMDEFix";
            this.chkMDEFix.Size = new System.Drawing.Size(255, 18);
            this.chkMDEFix.TabIndex = 5;
            this.chkMDEFix.Text = "Zustand nicht mehr durch MDE verändern";
            this.chkMDEFix.UseVisualStyleBackColor = true;
            this.chkMDEFix.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel5
            // 
            this.lanveNiaLabel5.AutoSize = true;
            this.lanveNiaLabel5.LabeledControl = null;
            this.lanveNiaLabel5.Location = new System.Drawing.Point(14, 149);
            this.lanveNiaLabel5.Name = "lanveNiaLabel5";
            this.lanveNiaLabel5.Size = new System.Drawing.Size(88, 14);
            this.lanveNiaLabel5.TabIndex = 9;
            this.lanveNiaLabel5.Text = "Neuer Zustand";
            // 
            // cmdZustandNeu
            // 
            this.cmdZustandNeu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdZustandNeu.FormattingEnabled = true;
            this.cmdZustandNeu.Location = new System.Drawing.Point(108, 146);
            this.cmdZustandNeu.Name = "cmdZustandNeu";
            this.cmdZustandNeu.Size = new System.Drawing.Size(209, 22);
            this.cmdZustandNeu.TabIndex = 4;
            this.cmdZustandNeu.SelectedIndexChanged += new System.EventHandler(this.cmdZustandNeu_SelectedIndexChanged);
            // 
            // lanveNiaLabel4
            // 
            this.lanveNiaLabel4.AutoSize = true;
            this.lanveNiaLabel4.LabeledControl = null;
            this.lanveNiaLabel4.Location = new System.Drawing.Point(21, 103);
            this.lanveNiaLabel4.Name = "lanveNiaLabel4";
            this.lanveNiaLabel4.Size = new System.Drawing.Size(81, 14);
            this.lanveNiaLabel4.TabIndex = 7;
            this.lanveNiaLabel4.Text = "Alter Zustand";
            // 
            // lanveNiaTextbox3
            // 
            this.lanveNiaTextbox3.ControlBOProperty = "Zustand";
            this.lanveNiaTextbox3.Location = new System.Drawing.Point(108, 100);
            this.lanveNiaTextbox3.Name = "lanveNiaTextbox3";
            this.lanveNiaTextbox3.ReadOnly = true;
            this.lanveNiaTextbox3.Size = new System.Drawing.Size(209, 22);
            this.lanveNiaTextbox3.TabIndex = 3;
            this.lanveNiaTextbox3.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.AutoSize = true;
            this.lanveNiaLabel3.LabeledControl = null;
            this.lanveNiaLabel3.Location = new System.Drawing.Point(12, 47);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(90, 14);
            this.lanveNiaLabel3.TabIndex = 5;
            this.lanveNiaLabel3.Text = "Betriebsauftrag";
            // 
            // txtBetauf
            // 
            this.txtBetauf.ControlBOProperty = "BetaufItem.Betaufnr";
            this.txtBetauf.Location = new System.Drawing.Point(108, 44);
            this.txtBetauf.Name = "txtBetauf";
            this.txtBetauf.ReadOnly = true;
            this.txtBetauf.Size = new System.Drawing.Size(93, 22);
            this.txtBetauf.TabIndex = 1;
            this.txtBetauf.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.LabeledControl = null;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(61, 75);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(41, 14);
            this.lanveNiaLabel2.TabIndex = 3;
            this.lanveNiaLabel2.Text = "Artikel";
            // 
            // lanveNiaTextbox1
            // 
            this.lanveNiaTextbox1.ControlBOProperty = "BetaufItem.ArtikelItem.Matchcode";
            this.lanveNiaTextbox1.Location = new System.Drawing.Point(108, 72);
            this.lanveNiaTextbox1.Name = "lanveNiaTextbox1";
            this.lanveNiaTextbox1.ReadOnly = true;
            this.lanveNiaTextbox1.Size = new System.Drawing.Size(209, 22);
            this.lanveNiaTextbox1.TabIndex = 2;
            this.lanveNiaTextbox1.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.LabeledControl = null;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(30, 16);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(72, 14);
            this.lanveNiaLabel1.TabIndex = 1;
            this.lanveNiaLabel1.Text = "Arbeitsgang";
            // 
            // lanveNiaF12Arbeitsgang
            // 
            this.lanveNiaF12Arbeitsgang.BackColor = System.Drawing.Color.White;
            this.lanveNiaF12Arbeitsgang.CallByParameter = false;
            this.lanveNiaF12Arbeitsgang.CanBeNull = false;
            this.lanveNiaF12Arbeitsgang.ControlBO = "ubBoArbeitsgang";
            this.lanveNiaF12Arbeitsgang.ControlBOProperty = "ArbgangNr";
            this.lanveNiaF12Arbeitsgang.ExternalAutoCompleteStringCollection = null;
            this.lanveNiaF12Arbeitsgang.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaF12Arbeitsgang.HideAutoComplete = false;
            this.lanveNiaF12Arbeitsgang.Location = new System.Drawing.Point(108, 16);
            this.lanveNiaF12Arbeitsgang.Name = "lanveNiaF12Arbeitsgang";
            this.lanveNiaF12Arbeitsgang.Parameter = null;
            this.lanveNiaF12Arbeitsgang.QuersprungAktiv = false;
            this.lanveNiaF12Arbeitsgang.RefObject = resources.GetObject("lanveNiaF12Arbeitsgang.RefObject");
            this.lanveNiaF12Arbeitsgang.Size = new System.Drawing.Size(125, 22);
            this.lanveNiaF12Arbeitsgang.TabIndex = 0;
            this.lanveNiaF12Arbeitsgang.TextFieldNumericOnly = false;
            this.lanveNiaF12Arbeitsgang.TextFieldOnlyUpperCase = false;
            this.lanveNiaF12Arbeitsgang.TextFieldReadonly = false;
            this.lanveNiaF12Arbeitsgang.ubName = "Arbeitsgang";
            this.lanveNiaF12Arbeitsgang.ubSelectAllOnEnter = false;
            this.lanveNiaF12Arbeitsgang.VorbelegungAktiv = false;
            this.lanveNiaF12Arbeitsgang.Wert = "";
            this.lanveNiaF12Arbeitsgang.ZielMaske = null;
            this.lanveNiaF12Arbeitsgang.F12TextboxObjectChangedEvent += new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox.F12TextboxObjectChanged(this.LanveNiaF12ArbeitsgangF12TextboxObjectChangedEvent);
            // 
            // lanveNiaLabel6
            // 
            this.lanveNiaLabel6.AutoSize = true;
            this.lanveNiaLabel6.ForeColor = System.Drawing.Color.DarkGray;
            this.lanveNiaLabel6.LabeledControl = null;
            this.lanveNiaLabel6.Location = new System.Drawing.Point(-7, 117);
            this.lanveNiaLabel6.Name = "lanveNiaLabel6";
            this.lanveNiaLabel6.Size = new System.Drawing.Size(511, 14);
            this.lanveNiaLabel6.TabIndex = 10;
            this.lanveNiaLabel6.Text = "________________________________________________________________________";
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSave});
            this.toolStrip1.Location = new System.Drawing.Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(393, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = ((System.Drawing.Image)(resources.GetObject("tsSave.Image")));
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "Änderung speichern";
            this.tsSave.Click += new System.EventHandler(this.TsSaveClick);
            // 
            // lanveNiaCheckboxIstStartHeute
            // 
            this.lanveNiaCheckboxIstStartHeute.AutoSize = true;
            this.lanveNiaCheckboxIstStartHeute.ControlBOProperty = null;
            this.lanveNiaCheckboxIstStartHeute.Enabled = false;
            this.lanveNiaCheckboxIstStartHeute.Location = new System.Drawing.Point(108, 201);
            this.lanveNiaCheckboxIstStartHeute.Name = "lanveNiaCheckboxIstStartHeute";
            this.lanveNiaCheckboxIstStartHeute.Size = new System.Drawing.Size(179, 18);
            this.lanveNiaCheckboxIstStartHeute.TabIndex = 11;
            this.lanveNiaCheckboxIstStartHeute.Text = "IST-Start auf HEUTE setzen";
            this.lanveNiaCheckboxIstStartHeute.UseVisualStyleBackColor = true;
            this.lanveNiaCheckboxIstStartHeute.VorbelegungAktiv = false;
            // 
            // lanveNiaManuelleAGAenderung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 379);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControlManAenderung);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaManuelleAGAenderung";
            this.ShowInTaskbar = false;
            this.Text = "Manuelle Arbeitsgangänderung";
            this.Shown += new System.EventHandler(this.LeitstandManuelleAgAenderungShown);
            this.tabControlManAenderung.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsSave;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel5;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox cmdZustandNeu;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel4;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox lanveNiaTextbox3;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel3;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox txtBetauf;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel2;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox lanveNiaTextbox1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox lanveNiaF12Arbeitsgang;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel6;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox chkMDEFix;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl tabControlManAenderung;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage tabPage1;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCheckbox lanveNiaCheckboxIstStartHeute;
    }
}
