namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    partial class lanveNiaFunctionList
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listViewFunctions;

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
            this.listViewFunctions = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listViewFunctions
            // 
            this.listViewFunctions.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewFunctions.AllowColumnReorder = true;
            this.listViewFunctions.BackColor = System.Drawing.Color.White;
            this.listViewFunctions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewFunctions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewFunctions.Location = new System.Drawing.Point(0, 0);
            this.listViewFunctions.MultiSelect = false;
            this.listViewFunctions.Name = "listViewFunctions";
            this.listViewFunctions.Size = new System.Drawing.Size(839, 491);
            this.listViewFunctions.TabIndex = 4;
            this.listViewFunctions.UseCompatibleStateImageBehavior = false;
            this.listViewFunctions.View = System.Windows.Forms.View.Tile;
            this.listViewFunctions.Click += new System.EventHandler(this.ListViewFunctionsClick);
            // 
            // lanveNiaFunctionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewFunctions);
            this.Name = "lanveNiaFunctionList";
            this.Size = new System.Drawing.Size(841, 492);
            this.ResumeLayout(false);
        }
    }
}
