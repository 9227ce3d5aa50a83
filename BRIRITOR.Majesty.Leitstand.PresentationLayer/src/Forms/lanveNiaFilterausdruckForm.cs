/*
 * Dialog for editing one filter: the caller presets FilterAusdruck, Operator and
 * GrossKleinschreibungBeachten, shows the form, and reads the same fields back after it closes.
 * The Shown handler copies the presets into the controls. Each button then closes the form and
 * leaves its outcome in FilterAusdruck: null for Abbrechen, the empty string for Filterausdruck
 * löschen, and the entered text for OK or Enter. Operator and the case flag are written back only
 * on the OK path, so after abort or delete they keep their preset values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public class lanveNiaFilterausdruckForm : lanveNiaMetroForm
    {
        /// <summary>
        /// Serves as both input and result: null after abort, empty after delete, otherwise the
        /// validated text from the text box.
        /// </summary>
        public string FilterAusdruck;
        public bool GrossKleinschreibungBeachten = false;
        public string Operator;

        #region #### Windows Forms Designer generated code ####

        private IContainer components = null;
        private lanveNiaLabel lanveNiaLabel1;
        private lanveNiaTextbox txtFilterAusdruck;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdAbort;
        private lanveNiaLabel lanveNiaLabel2;
        private lanveNiaCombobox cmbOperator;
        private System.Windows.Forms.Button cmdDeleteFilter;
        private System.Windows.Forms.CheckBox chkGrossKleinSchreibungBeachten;

        public lanveNiaFilterausdruckForm()
        {
            InitializeComponent();
        }

        private void CmdAbortClick(object xSender, EventArgs xE)
        {
            this.FilterAusdruck = null;
            this.Close();
        }

        private void CmdDeleteFilterClick(object xSender, EventArgs xE)
        {
            this.FilterAusdruck = string.Empty;
            this.Close();
        }

        private void CmdOkClick(object xSender, EventArgs xE)
        {
            ubClose();
        }

        /// <summary>
        /// Shared by the OK button and the Enter key. The wildcard operators ("*Filterwert",
        /// "Filterwert*", "*Filterwert*") already carry a '*' themselves. So a value such as "ab*"
        /// is rejected with any of them: a warning is shown, the dialog stays open and focus
        /// returns to the text box. With "=" the same value passes.
        /// </summary>
        private void ubClose()
        {
            if (this.cmbOperator.Text.Contains("*") && this.txtFilterAusdruck.Text.Contains("*"))
            {
                MessageBox.Show("Der Filterausdruck " + this.txtFilterAusdruck.Text + " beinhaltet einen '*' und ist somit in Kombination mit dem Operator " + this.cmbOperator.Text + " nicht gültig!" + Environment.NewLine + @"Bitte Filterausdruck ändern oder auf den '='-Operator umstellen.", @"Ungültiger Filterausdruck",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                this.txtFilterAusdruck.Focus();
                return;
            }

            this.FilterAusdruck = this.txtFilterAusdruck.Text;
            this.Operator = this.cmbOperator.Text;
            this.GrossKleinschreibungBeachten = this.chkGrossKleinSchreibungBeachten.Checked;

            this.Close();
        }

        private void LanveNiaFilterausdruckFormKeyDown(object xSender, KeyEventArgs xE)
        {
            if (xE.KeyCode == Keys.Return)
            {
                ubClose();
            }
        }

        private void LanveNiaFilterausdruckFormShown(object xSender, EventArgs xE)
        {
            txtFilterAusdruck.Text = FilterAusdruck;
            // A null or empty Operator selects index 8, which is the last item, "*Filterwert*". A
            // value not in the list makes FindString return -1, which leaves no item selected.
            this.cmbOperator.SelectedIndex = (Operator != null && !string.IsNullOrEmpty(this.Operator) ? this.cmbOperator.FindString(Operator) : 8);

            // Unless the preset is the empty string, the delete button is enabled and the text is
            // selected, so typing replaces it.
            if (FilterAusdruck != string.Empty)
            {
                txtFilterAusdruck.SelectAll();
                cmdDeleteFilter.Enabled = true;
            }

            this.chkGrossKleinSchreibungBeachten.Checked = this.GrossKleinschreibungBeachten;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdAbort = new System.Windows.Forms.Button();
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmbOperator = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox(this.components);
            this.txtFilterAusdruck = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmdDeleteFilter = new System.Windows.Forms.Button();
            this.chkGrossKleinSchreibungBeachten = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(29, 123);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(87, 25);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.CmdOkClick);
            // 
            // cmdAbort
            // 
            this.cmdAbort.Location = new System.Drawing.Point(124, 123);
            this.cmdAbort.Name = "cmdAbort";
            this.cmdAbort.Size = new System.Drawing.Size(87, 25);
            this.cmdAbort.TabIndex = 3;
            this.cmdAbort.Text = "Abbrechen";
            this.cmdAbort.UseVisualStyleBackColor = true;
            this.cmdAbort.Click += new System.EventHandler(this.CmdAbortClick);
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel2.Location = new System.Drawing.Point(26, 65);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(60, 14);
            this.lanveNiaLabel2.TabIndex = 5;
            this.lanveNiaLabel2.Text = "Operator:";
            // 
            // cmbOperator
            // 
            this.cmbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperator.FormattingEnabled = true;
            this.cmbOperator.Items.AddRange(new object[] {
            "=",
            "!=",
            ">",
            ">=",
            "<",
            "<=",
            "*Filterwert",
            "Filterwert*",
            "*Filterwert*"});
            this.cmbOperator.Location = new System.Drawing.Point(124, 63);
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.Size = new System.Drawing.Size(87, 22);
            this.cmbOperator.TabIndex = 4;
            // 
            // txtFilterAusdruck
            // 
            this.txtFilterAusdruck.ControlBOProperty = null;
            this.txtFilterAusdruck.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilterAusdruck.Location = new System.Drawing.Point(124, 92);
            this.txtFilterAusdruck.Name = "txtFilterAusdruck";
            this.txtFilterAusdruck.Size = new System.Drawing.Size(294, 22);
            this.txtFilterAusdruck.TabIndex = 1;
            this.txtFilterAusdruck.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel1.Location = new System.Drawing.Point(26, 95);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(63, 14);
            this.lanveNiaLabel1.TabIndex = 0;
            this.lanveNiaLabel1.Text = "Filterwert:";
            // 
            // cmdDeleteFilter
            // 
            this.cmdDeleteFilter.Enabled = false;
            this.cmdDeleteFilter.Location = new System.Drawing.Point(274, 123);
            this.cmdDeleteFilter.Name = "cmdDeleteFilter";
            this.cmdDeleteFilter.Size = new System.Drawing.Size(144, 25);
            this.cmdDeleteFilter.TabIndex = 6;
            this.cmdDeleteFilter.Text = "Filterausdruck löschen";
            this.cmdDeleteFilter.UseVisualStyleBackColor = true;
            this.cmdDeleteFilter.Click += new System.EventHandler(this.CmdDeleteFilterClick);
            // 
            // chkGrossKleinSchreibungBeachten
            // 
            this.chkGrossKleinSchreibungBeachten.AutoSize = true;
            this.chkGrossKleinSchreibungBeachten.Location = new System.Drawing.Point(217, 65);
            this.chkGrossKleinSchreibungBeachten.Name = "chkGrossKleinSchreibungBeachten";
            this.chkGrossKleinSchreibungBeachten.Size = new System.Drawing.Size(201, 18);
            this.chkGrossKleinSchreibungBeachten.TabIndex = 7;
            this.chkGrossKleinSchreibungBeachten.Text = "Groß-/Kleinschreibung beachten";
            this.chkGrossKleinSchreibungBeachten.UseVisualStyleBackColor = true;
            // 
            // lanveNiaFilterausdruckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 172);
            this.Controls.Add(this.chkGrossKleinSchreibungBeachten);
            this.Controls.Add(this.cmdDeleteFilter);
            this.Controls.Add(this.lanveNiaLabel2);
            this.Controls.Add(this.cmbOperator);
            this.Controls.Add(this.cmdAbort);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtFilterAusdruck);
            this.Controls.Add(this.lanveNiaLabel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaFilterausdruckForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Filterausdruck";
            this.Shown += new System.EventHandler(this.LanveNiaFilterausdruckFormShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LanveNiaFilterausdruckFormKeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
