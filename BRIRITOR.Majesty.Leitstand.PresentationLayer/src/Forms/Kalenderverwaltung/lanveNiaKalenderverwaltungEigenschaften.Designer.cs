namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Kalenderverwaltung
{
    partial class lanveNiaKalenderverwaltungEigenschaften
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaKalenderverwaltungEigenschaften));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsOK = new System.Windows.Forms.ToolStripButton();
            this.tsRemove = new System.Windows.Forms.ToolStripButton();
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.numKapazitaet = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaNumericUpDown(this.components);
            this.lblSchicht = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.f12Schicht = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKapazitaet)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsOK,
            this.tsRemove});
            this.toolStrip1.Location = new System.Drawing.Point(23, 65);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(492, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsOK
            // 
            this.tsOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOK.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.freigegeben;
            this.tsOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOK.Name = "tsOK";
            this.tsOK.Size = new System.Drawing.Size(23, 22);
            this.tsOK.Text = "OK";
            this.tsOK.Click += new System.EventHandler(this.TsOkClick);
            // 
            // tsRemove
            // 
            this.tsRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRemove.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.crossRed;
            this.tsRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRemove.Name = "tsRemove";
            this.tsRemove.Size = new System.Drawing.Size(23, 22);
            this.tsRemove.Text = "Löschen";
            this.tsRemove.Click += new System.EventHandler(this.TsRemoveClick);
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.LabeledControl = this.numKapazitaet;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(31, 141);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(66, 22);
            this.lanveNiaLabel1.TabIndex = 4;
            this.lanveNiaLabel1.Text = "Kapazität";
            this.lanveNiaLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numKapazitaet
            // 
            this.numKapazitaet.ControlBOProperty = null;
            this.numKapazitaet.Location = new System.Drawing.Point(99, 141);
            this.numKapazitaet.Name = "numKapazitaet";
            this.numKapazitaet.Size = new System.Drawing.Size(83, 22);
            this.numKapazitaet.TabIndex = 3;
            this.numKapazitaet.VorbelegungAktiv = false;
            // 
            // lblSchicht
            // 
            this.lblSchicht.LabeledControl = this.f12Schicht;
            this.lblSchicht.Location = new System.Drawing.Point(40, 113);
            this.lblSchicht.Name = "lblSchicht";
            this.lblSchicht.Size = new System.Drawing.Size(57, 22);
            this.lblSchicht.TabIndex = 2;
            this.lblSchicht.Text = "Schicht";
            this.lblSchicht.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // f12Schicht
            // 
            this.f12Schicht.BackColor = System.Drawing.Color.White;
            this.f12Schicht.CallByParameter = false;
            this.f12Schicht.CanBeNull = false;
            this.f12Schicht.ControlBO = "BOTerminierungSchicht";
            this.f12Schicht.ControlBOProperty = "Schichtnr";
            this.f12Schicht.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.f12Schicht.HideAutoComplete = false;
            this.f12Schicht.Location = new System.Drawing.Point(99, 113);
            this.f12Schicht.Name = "f12Schicht";
            this.f12Schicht.Parameter = null;
            this.f12Schicht.QuersprungAktiv = false;
            this.f12Schicht.RefObject = ((object)(resources.GetObject("f12Schicht.RefObject")));
            this.f12Schicht.Size = new System.Drawing.Size(207, 22);
            this.f12Schicht.TabIndex = 1;
            this.f12Schicht.TextFieldNumericOnly = false;
            this.f12Schicht.TextFieldOnlyUpperCase = false;
            this.f12Schicht.TextFieldReadonly = false;
            this.f12Schicht.ubName = null;
            this.f12Schicht.ubSelectAllOnEnter = false;
            this.f12Schicht.VorbelegungAktiv = false;
            this.f12Schicht.Wert = "";
            this.f12Schicht.ZielMaske = null;
            // 
            // lanveNiaKalenderverwaltungEigenschaften
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 379);
            this.Controls.Add(this.lanveNiaLabel1);
            this.Controls.Add(this.numKapazitaet);
            this.Controls.Add(this.lblSchicht);
            this.Controls.Add(this.f12Schicht);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaKalenderverwaltungEigenschaften";
            this.Padding = new System.Windows.Forms.Padding(23, 65, 23, 0);
            this.ShowInTaskbar = false;
            this.Text = "Kalendereintrag - Eigenschaften";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKapazitaet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsOK;
        private System.Windows.Forms.ToolStripButton tsRemove;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaF12Textbox f12Schicht;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblSchicht;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaNumericUpDown numKapazitaet;
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel lanveNiaLabel1;
    }
}
