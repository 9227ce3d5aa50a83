using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class lanveNiaMaschinenTreeView : System.Windows.Forms.UserControl
    {

        #region Component Designer generated Code

        /// <summary>
        /// Kapselungsliste für die Komponentendeklarationen
        /// </summary>
        private IContainer? components = null;

        private bool _HideCheckbox;

        #region Controls overrides => Wrapper for the Dispose method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        /// <remarks>
        /// Wrapper for the Dispose method, so that all Controls are marked correctly as IsDisposed
        /// </remarks>
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose ();
                }
            }

            base.Dispose (disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        /// <remarks></remarks>
        private void InitializeComponent ()
        {
            treeViewItems = new System.Windows.Forms.TreeView();
            SuspendLayout();
            //
            //treeViewItems
            //
            treeViewItems.AllowDrop = true;
            treeViewItems.CheckBoxes = true;
            treeViewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            treeViewItems.Location = new System.Drawing.Point(0, 0);
            treeViewItems.Name = "treeViewItems";
            treeViewItems.Size = new System.Drawing.Size(377, 430);
            treeViewItems.TabIndex = 1;
            treeViewItems.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(TreeViewItemsAfterCheck);

            //
            //lanveNiaMaschinenSettings
            //
            AllowDrop = true;
            AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 14.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(treeViewItems);
            Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Name = "lanveNiaMaschinenSettings";
            Size = new System.Drawing.Size(377, 430);
            ResumeLayout(false);
        }

        private System.Windows.Forms.TreeView treeViewItems;
        #endregion

        #endregion

    }
}
