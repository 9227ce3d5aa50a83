using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// UserControl um Maschnnengruppen die zu einem Pool gehören in Zeilenweisen Dgv anzuzeigen.
    /// </summary>
    partial class lanveNiaPoolplanerControlItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Panel panelDay1;
        private Panel panelHeaderinfosDay;
        private Label lblProz;
        private Label lblVerfuegbareKapaz;
        private Label lblKapaz;
        private Label lblTime1;
        private SplitContainer splitContainer;
        private lanveNiaBrowseGrid PoolplanerControlItemGrid;
        private Label lblTime2;
        private Label lblRessourcenAnzahl;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.panelDay1 = new System.Windows.Forms.Panel();
            this.panelHeaderinfosDay = new System.Windows.Forms.Panel();
            this.lblProz = new System.Windows.Forms.Label();
            this.lblVerfuegbareKapaz = new System.Windows.Forms.Label();
            this.lblKapaz = new System.Windows.Forms.Label();
            this.lblTime1 = new System.Windows.Forms.Label();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.PoolplanerControlItemGrid = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.lblTime2 = new System.Windows.Forms.Label();
            this.lblRessourcenAnzahl = new System.Windows.Forms.Label();
            this.panelDay1.SuspendLayout();
            this.panelHeaderinfosDay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDay1
            // 
            this.panelDay1.Controls.Add(this.splitContainer);
            this.panelDay1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDay1.Location = new System.Drawing.Point(0, 0);
            this.panelDay1.Name = "panelDay1";
            this.panelDay1.Size = new System.Drawing.Size(260, 345);
            this.panelDay1.TabIndex = 1;
            // 
            // panelHeaderinfosDay
            // 
            this.panelHeaderinfosDay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeaderinfosDay.Controls.Add(this.lblRessourcenAnzahl);
            this.panelHeaderinfosDay.Controls.Add(this.lblTime2);
            this.panelHeaderinfosDay.Controls.Add(this.lblProz);
            this.panelHeaderinfosDay.Controls.Add(this.lblVerfuegbareKapaz);
            this.panelHeaderinfosDay.Controls.Add(this.lblKapaz);
            this.panelHeaderinfosDay.Controls.Add(this.lblTime1);
            this.panelHeaderinfosDay.Location = new System.Drawing.Point(3, 3);
            this.panelHeaderinfosDay.Name = "panelHeaderinfosDay";
            this.panelHeaderinfosDay.Size = new System.Drawing.Size(246, 69);
            this.panelHeaderinfosDay.TabIndex = 3;
            // 
            // lblProz
            // 
            this.lblProz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProz.BackColor = System.Drawing.Color.Transparent;
            this.lblProz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProz.Location = new System.Drawing.Point(205, 47);
            this.lblProz.Name = "lblProz";
            this.lblProz.Size = new System.Drawing.Size(38, 13);
            this.lblProz.TabIndex = 9;
            this.lblProz.Text = "100%";
            this.lblProz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVerfuegbareKapaz
            // 
            this.lblVerfuegbareKapaz.AutoSize = true;
            this.lblVerfuegbareKapaz.BackColor = System.Drawing.Color.Transparent;
            this.lblVerfuegbareKapaz.Location = new System.Drawing.Point(3, 47);
            this.lblVerfuegbareKapaz.Name = "lblVerfuegbareKapaz";
            this.lblVerfuegbareKapaz.Size = new System.Drawing.Size(32, 13);
            this.lblVerfuegbareKapaz.TabIndex = 8;
            this.lblVerfuegbareKapaz.Text = "Verf.:";
            // 
            // lblKapaz
            // 
            this.lblKapaz.AutoSize = true;
            this.lblKapaz.BackColor = System.Drawing.Color.Transparent;
            this.lblKapaz.Location = new System.Drawing.Point(3, 31);
            this.lblKapaz.Name = "lblKapaz";
            this.lblKapaz.Size = new System.Drawing.Size(43, 13);
            this.lblKapaz.TabIndex = 7;
            this.lblKapaz.Text = "Kapaz.:";
            // 
            // lblTime1
            // 
            this.lblTime1.AutoSize = true;
            this.lblTime1.BackColor = System.Drawing.Color.Transparent;
            this.lblTime1.Location = new System.Drawing.Point(3, 0);
            this.lblTime1.Name = "lblTime1";
            this.lblTime1.Size = new System.Drawing.Size(32, 13);
            this.lblTime1.TabIndex = 6;
            this.lblTime1.Text = "Tag1";
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(3, 3);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panelHeaderinfosDay);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.PoolplanerControlItemGrid);
            this.splitContainer.Size = new System.Drawing.Size(254, 339);
            this.splitContainer.SplitterDistance = 78;
            this.splitContainer.TabIndex = 4;
            // 
            // PoolplanerControlItemGrid
            // 
            this.PoolplanerControlItemGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PoolplanerControlItemGrid.BrowseTableSetting = null;
            this.PoolplanerControlItemGrid.GridPreference = "PoolplanerControlItemGrid";
            this.PoolplanerControlItemGrid.HideActRectangle = false;
            this.PoolplanerControlItemGrid.Location = new System.Drawing.Point(3, 3);
            this.PoolplanerControlItemGrid.Name = "PoolplanerControlItemGrid";
            this.PoolplanerControlItemGrid.PreventSetFocusOnMouseEnter = false;
            this.PoolplanerControlItemGrid.RefList = null;
            this.PoolplanerControlItemGrid.Size = new System.Drawing.Size(246, 249);
            this.PoolplanerControlItemGrid.TabIndex = 3;
            // 
            // lblTime2
            // 
            this.lblTime2.AutoSize = true;
            this.lblTime2.BackColor = System.Drawing.Color.Transparent;
            this.lblTime2.Location = new System.Drawing.Point(3, 15);
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.Size = new System.Drawing.Size(46, 13);
            this.lblTime2.TabIndex = 10;
            this.lblTime2.Text = "lblTime2";
            // 
            // lblRessourcenAnzahl
            // 
            this.lblRessourcenAnzahl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRessourcenAnzahl.BackColor = System.Drawing.Color.Transparent;
            this.lblRessourcenAnzahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRessourcenAnzahl.Location = new System.Drawing.Point(205, 31);
            this.lblRessourcenAnzahl.Name = "lblRessourcenAnzahl";
            this.lblRessourcenAnzahl.Size = new System.Drawing.Size(38, 13);
            this.lblRessourcenAnzahl.TabIndex = 11;
            this.lblRessourcenAnzahl.Text = "Res: 5";
            this.lblRessourcenAnzahl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lanveNiaPoolplanerControlItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelDay1);
            this.Name = "lanveNiaPoolplanerControlItem";
            this.Size = new System.Drawing.Size(260, 345);
            this.panelDay1.ResumeLayout(false);
            this.panelHeaderinfosDay.ResumeLayout(false);
            this.panelHeaderinfosDay.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
