namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    partial class lanveNiaBOTreeView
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeViewBO = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeViewBO
            // 
            this.treeViewBO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewBO.Location = new System.Drawing.Point(0, 0);
            this.treeViewBO.Name = "treeViewBO";
            this.treeViewBO.Size = new System.Drawing.Size(123, 104);
            this.treeViewBO.TabIndex = 0;
            this.treeViewBO.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewBOAfterCheck);
            // 
            // lanveNiaBOTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewBO);
            this.Name = "lanveNiaBOTreeView";
            this.Size = new System.Drawing.Size(123, 104);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeViewBO;
    }
}
