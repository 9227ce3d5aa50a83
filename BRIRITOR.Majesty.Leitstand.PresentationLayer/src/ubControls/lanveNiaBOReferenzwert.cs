/*
 * A user control for building one filter condition: the user checks a property in a tree of
 * ubBoArbeitsgang properties, picks one of nine comparison operators and types a reference value.
 * The constructor fills the tree first. Then, outside the designer and only when extended settings
 * exist, it prefills all three inputs from the first stored condition of one of two settings
 * lists. The list is chosen by the control's Name as it stands while the constructor runs.
 * GetBedingung reads the current inputs back as a condition object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class lanveNiaBOReferenzwert : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.lanveNiaBOTreeView treeviewBO;
        private lanveNiaLabel lanveNiaLabel70;
        private lanveNiaCombobox cmbOperatorFilter;
        private lanveNiaTextbox txtFilterwert;
        private lanveNiaLabel lanveNiaLabel71;

        public lanveNiaBOReferenzwert()
        {
            this.InitializeComponent();

            // The tree is filled before the early return below, so it is populated even in the
            // designer or when no extended settings are loaded.
            this.treeviewBO.LoadTreeView(typeof(ubBoArbeitsgang), true);

            // Stops here in the designer or without extended settings, because both blocks below
            // read ExtSetting.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || BusinessLayer.Settings.SettingsHelper.ExtSetting == null)
                return;

            // Only the first stored condition is used. The Count check keeps ElementAt(0) from
            // failing on an empty list.
            if (this.Name == "lanveNiaBOReferenzwert" && BusinessLayer.Settings.SettingsHelper.ExtSetting.ListVorArbgangBedingung.Count > 0)
            {
                var neueZuordnung = BusinessLayer.Settings.SettingsHelper.ExtSetting.ListVorArbgangBedingung.ElementAt(0);
                this.txtFilterwert.Text = neueZuordnung.Filter;
                this.cmbOperatorFilter.SelectedItem = neueZuordnung.Operator;
                this.treeviewBO.CheckTreeNode(neueZuordnung.Spalte);
            }

            // Same prefill as above, but from the follow-up list. It applies only when Name equals
            // this second value at construction time.
            if (this.Name == "lanveNiaBOReferenzwertNacharbeitsgang" && BusinessLayer.Settings.SettingsHelper.ExtSetting.ListNachArbgangBedingung.Count > 0)
            {
                var neueZuordnung = BusinessLayer.Settings.SettingsHelper.ExtSetting.ListNachArbgangBedingung.ElementAt(0);
                this.txtFilterwert.Text = neueZuordnung.Filter;
                this.cmbOperatorFilter.SelectedItem = neueZuordnung.Operator;
                this.treeviewBO.CheckTreeNode(neueZuordnung.Spalte);
            }
        }

        #region Properties

        /// <summary>
        /// Returns null unless a property is checked and a reference value is typed. Otherwise it
        /// returns a new object, e.g. checked property P, operator "&gt;=" and text "5" give Spalte
        /// P, Operator "&gt;=", Filter "5". The Operator text comes from SelectedItem.ToString().
        /// </summary>
        public ubVorArbgangBedingung GetBedingung()
        {
            if (treeviewBO.GetCheckedProperty() == string.Empty || txtFilterwert.Text == string.Empty)
                return null;

            return new ubVorArbgangBedingung { Spalte = treeviewBO.GetCheckedProperty(), Operator = cmbOperatorFilter.SelectedItem.ToString(), Filter = txtFilterwert.Text };
        }

        #endregion

        #region Control-Ereignishandling

        /// <summary>
        /// Wired to Load in InitializeComponent but does nothing.
        /// </summary>
        private void lanveNiaBOReferenzwert_Load(object xSender, EventArgs xE)
        {

        }

        #endregion

        #region "Component Designer generierter Code"

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeviewBO = new BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.lanveNiaBOTreeView();
            this.lanveNiaLabel70 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmbOperatorFilter = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox(this.components);
            this.txtFilterwert = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel71 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.SuspendLayout();
            // 
            // treeviewBO
            // 
            this.treeviewBO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.treeviewBO.Location = new System.Drawing.Point(3, 3);
            this.treeviewBO.Name = "treeviewBO";
            this.treeviewBO.Size = new System.Drawing.Size(286, 443);
            this.treeviewBO.TabIndex = 41;
            // 
            // lanveNiaLabel70
            // 
            this.lanveNiaLabel70.AutoSize = true;
            this.lanveNiaLabel70.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lanveNiaLabel70.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel70.Location = new System.Drawing.Point(295, 5);
            this.lanveNiaLabel70.Name = "lanveNiaLabel70";
            this.lanveNiaLabel70.Size = new System.Drawing.Size(60, 14);
            this.lanveNiaLabel70.TabIndex = 40;
            this.lanveNiaLabel70.Text = "Operator:";
            // 
            // cmbOperatorFilter
            // 
            this.cmbOperatorFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperatorFilter.FormattingEnabled = true;
            this.cmbOperatorFilter.Items.AddRange(new object[] {
            "=",
            "!=",
            ">",
            ">=",
            "<",
            "<=",
            "*Filterwert",
            "Filterwert*",
            "*Filterwert*"});
            this.cmbOperatorFilter.Location = new System.Drawing.Point(388, 3);
            this.cmbOperatorFilter.Name = "cmbOperatorFilter";
            this.cmbOperatorFilter.Size = new System.Drawing.Size(110, 21);
            this.cmbOperatorFilter.TabIndex = 39;
            // 
            // txtFilterwert
            // 
            this.txtFilterwert.ControlBOProperty = null;
            this.txtFilterwert.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtFilterwert.Location = new System.Drawing.Point(388, 34);
            this.txtFilterwert.Name = "txtFilterwert";
            this.txtFilterwert.Size = new System.Drawing.Size(216, 22);
            this.txtFilterwert.TabIndex = 38;
            this.txtFilterwert.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel71
            // 
            this.lanveNiaLabel71.AutoSize = true;
            this.lanveNiaLabel71.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lanveNiaLabel71.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel71.Location = new System.Drawing.Point(295, 37);
            this.lanveNiaLabel71.Name = "lanveNiaLabel71";
            this.lanveNiaLabel71.Size = new System.Drawing.Size(85, 14);
            this.lanveNiaLabel71.TabIndex = 36;
            this.lanveNiaLabel71.Text = "Referenzwert:";
            // 
            // lanveNiaBOReferenzwert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeviewBO);
            this.Controls.Add(this.lanveNiaLabel70);
            this.Controls.Add(this.cmbOperatorFilter);
            this.Controls.Add(this.txtFilterwert);
            this.Controls.Add(this.lanveNiaLabel71);
            this.Name = "lanveNiaBOReferenzwert";
            this.Size = new System.Drawing.Size(746, 477);
            this.Load += new System.EventHandler(this.lanveNiaBOReferenzwert_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
