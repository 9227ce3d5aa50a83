using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    partial class lanveNiaStrukturTreeView
    {
        private IContainer components;
        private TreeView treeViewStruktur;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            treeViewStruktur = new TreeView();
            SuspendLayout();
            // 
            // treeViewStruktur
            // 
            treeViewStruktur.Dock = DockStyle.Fill;
            treeViewStruktur.HideSelection = false;
            treeViewStruktur.Location = new Point(0, 0);
            treeViewStruktur.Name = "treeViewStruktur";
            treeViewStruktur.Size = new Size(531, 439);
            treeViewStruktur.TabIndex = 0;
            // 
            // lanveNiaStrukturTreeView
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(treeViewStruktur);
            Name = "lanveNiaStrukturTreeView";
            Size = new Size(531, 439);
            ResumeLayout(false);
        }
    }
}
