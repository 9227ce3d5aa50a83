/*
 * Window that shows the structure tree for one ubBoBetauf item, using a lanveNiaStrukturTreeView
 * that fills most of the form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public class lanveNiaStrukturView : lanveNiaMetroForm
    {

        #region #### Windows Forms Designer generated code ####

        private IContainer components = null;
        /// <summary>
        /// The only control added to the form; it is created in InitializeComponent, so it exists
        /// as soon as the constructor returns.
        /// </summary>
        private lanveNiaStrukturTreeView lanveNiaStrukturTreeView;

        public lanveNiaStrukturView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the item straight to the tree view, which does the loading. The form itself keeps
        /// no reference to the item, so calling this again simply hands the tree view a new item.
        /// </summary>
        public void loadStruktur(ubBoBetauf xBetaufItem)
        {
            lanveNiaStrukturTreeView.LoadStrukturTreeView(xBetaufItem);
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
            this.lanveNiaStrukturTreeView = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaStrukturTreeView();
            this.SuspendLayout();
            // 
            // lanveNiaStrukturTreeView
            // 
            this.lanveNiaStrukturTreeView.Location = new System.Drawing.Point(26, 68);
            this.lanveNiaStrukturTreeView.Name = "lanveNiaStrukturTreeView";
            this.lanveNiaStrukturTreeView.Size = new System.Drawing.Size(787, 406);
            this.lanveNiaStrukturTreeView.TabIndex = 0;
            // 
            // lanveNiaStrukturView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 499);
            this.Controls.Add(this.lanveNiaStrukturTreeView);
            this.Name = "lanveNiaStrukturView";
            this.Text = "Strukturbaum";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
