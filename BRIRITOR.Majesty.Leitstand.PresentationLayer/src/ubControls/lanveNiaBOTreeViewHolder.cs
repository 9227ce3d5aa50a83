/*
 * A resizable tool window that lets the user check one entry in a property tree built for the type
 * passed to the constructor. The caller can preset the checked entry through SelectedBOItem, then
 * read it back as a value or as a node. The OK toolbar button only sets DialogResult to OK, which
 * ends the dialog when the form is shown modally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class lanveNiaBOTreeViewHolder : lanveNiaForm
    {
        private System.ComponentModel.IContainer components;
        private BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.lanveNiaBOTreeView lanveNiaBOTreeView;
        private ToolStrip toolStrip1;
        private ToolStripButton tsOK;

        public lanveNiaBOTreeViewHolder(Type xRefType)
        {
            this.InitializeComponent();

            // The tree exists only after InitializeComponent, so loading must come after it.
            this.lanveNiaBOTreeView.LoadTreeView(xRefType, true);
        }

        #region Properties

        public Object SelectedBOItem
        {
            // Returns whatever the tree reports as checked; the other controls compare that result
            // with string.Empty.
            get { return this.lanveNiaBOTreeView.GetCheckedProperty(); }
            // Only string values are forwarded to CheckTreeNode; other values and a missing tree
            // are ignored silently.
            set { if (this.lanveNiaBOTreeView != null && value is string) this.lanveNiaBOTreeView.CheckTreeNode(value.ToString()); }
        }

        public TreeNode SelectedBONode
        {
            get { return this.lanveNiaBOTreeView.GetCheckedNode(); }
        }

        #endregion

        #region Control-Ereignishandling
        private void tsOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown with ShowDialog closes it, and the caller then
            // reads the selection properties.
            this.DialogResult = DialogResult.OK;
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
            this.lanveNiaBOTreeView = new BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.lanveNiaBOTreeView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsOK = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lanveNiaBOTreeView
            // 
            this.lanveNiaBOTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBOTreeView.Location = new System.Drawing.Point(0, 28);
            this.lanveNiaBOTreeView.Name = "lanveNiaBOTreeView";
            this.lanveNiaBOTreeView.Size = new System.Drawing.Size(387, 613);
            this.lanveNiaBOTreeView.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsOK});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(387, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsOK
            // 
            this.tsOK.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsOK.Image = ((System.Drawing.Image)(BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.freigegeben));
            this.tsOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsOK.Name = "tsOK";
            this.tsOK.Size = new System.Drawing.Size(23, 22);
            this.tsOK.Text = "OK";
            this.tsOK.Click += new System.EventHandler(this.tsOK_Click);
            // 
            // lanveNiaBOTreeViewHolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 641);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lanveNiaBOTreeView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "lanveNiaBOTreeViewHolder";
            this.PreventSetFormFactorProportional = true;
            this.Text = "Objektauswahl";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
