namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaDurchlaufHolderForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaDurchlaufHolderForm));
            this.panel = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsSync = new System.Windows.Forms.ToolStripDropDownButton();
            this.automatischeGrafiksynchronisationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonZoomIn = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.DayTimeType = new System.Windows.Forms.ToolStripButton();
            this.WeekTimeType = new System.Windows.Forms.ToolStripButton();
            this.MonthTimeType = new System.Windows.Forms.ToolStripButton();
            this.YearTimeType = new System.Windows.Forms.ToolStripButton();
            this.showCalendar = new System.Windows.Forms.ToolStripButton();
            this.scrollToToday = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.Location = new System.Drawing.Point(23, 93);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1111, 371);
            this.panel.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSync,
            this.toolStripSeparator1,
            this.toolStripButtonZoomIn,
            this.toolStripButtonZoomOut,
            this.DayTimeType,
            this.WeekTimeType,
            this.MonthTimeType,
            this.YearTimeType,
            this.showCalendar,
            this.scrollToToday});
            this.toolStrip1.Location = new System.Drawing.Point(23, 65);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1111, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsSync
            // 
            this.tsSync.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSync.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.automatischeGrafiksynchronisationToolStripMenuItem});
            this.tsSync.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.RelationshipsHS;
            this.tsSync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSync.Name = "tsSync";
            this.tsSync.Size = new System.Drawing.Size(29, 22);
            this.tsSync.Text = "Mit Hauptgrafik synchronisieren";
            // 
            // automatischeGrafiksynchronisationToolStripMenuItem
            // 
            this.automatischeGrafiksynchronisationToolStripMenuItem.CheckOnClick = true;
            this.automatischeGrafiksynchronisationToolStripMenuItem.Name = "automatischeGrafiksynchronisationToolStripMenuItem";
            this.automatischeGrafiksynchronisationToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.automatischeGrafiksynchronisationToolStripMenuItem.Text = "Automatische Grafiksynchronisation";
            this.automatischeGrafiksynchronisationToolStripMenuItem.CheckedChanged += new System.EventHandler(this.automatischeGrafiksynchronisationToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonZoomIn
            // 
            this.toolStripButtonZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomIn.Image")));
            this.toolStripButtonZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomIn.Name = "toolStripButtonZoomIn";
            this.toolStripButtonZoomIn.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomIn.Text = "Darstellung vergrößern";
            this.toolStripButtonZoomIn.Click += new System.EventHandler(this.toolStripButtonZoomIn_Click);
            // 
            // toolStripButtonZoomOut
            // 
            this.toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonZoomOut.Image")));
            this.toolStripButtonZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
            this.toolStripButtonZoomOut.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonZoomOut.Text = "Darstellung verkleinern";
            this.toolStripButtonZoomOut.Click += new System.EventHandler(this.toolStripButtonZoomOut_Click);
            // 
            // DayTimeType
            // 
            this.DayTimeType.CheckOnClick = true;
            this.DayTimeType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DayTimeType.Image = ((System.Drawing.Image)(resources.GetObject("DayTimeType.Image")));
            this.DayTimeType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DayTimeType.Name = "DayTimeType";
            this.DayTimeType.Size = new System.Drawing.Size(30, 22);
            this.DayTimeType.Text = "Tag";
            this.DayTimeType.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.DayTimeType.CheckedChanged += new System.EventHandler(this.DayTimeType_CheckedChanged);
            // 
            // WeekTimeType
            // 
            this.WeekTimeType.CheckOnClick = true;
            this.WeekTimeType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.WeekTimeType.Image = ((System.Drawing.Image)(resources.GetObject("WeekTimeType.Image")));
            this.WeekTimeType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WeekTimeType.Name = "WeekTimeType";
            this.WeekTimeType.Size = new System.Drawing.Size(48, 22);
            this.WeekTimeType.Text = "Woche";
            this.WeekTimeType.CheckedChanged += new System.EventHandler(this.WeekTimeType_CheckedChanged);
            // 
            // MonthTimeType
            // 
            this.MonthTimeType.CheckOnClick = true;
            this.MonthTimeType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MonthTimeType.Image = ((System.Drawing.Image)(resources.GetObject("MonthTimeType.Image")));
            this.MonthTimeType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MonthTimeType.Name = "MonthTimeType";
            this.MonthTimeType.Size = new System.Drawing.Size(46, 22);
            this.MonthTimeType.Text = "Monat";
            this.MonthTimeType.CheckedChanged += new System.EventHandler(this.MonthTimeType_CheckedChanged);
            // 
            // YearTimeType
            // 
            this.YearTimeType.CheckOnClick = true;
            this.YearTimeType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.YearTimeType.Image = ((System.Drawing.Image)(resources.GetObject("YearTimeType.Image")));
            this.YearTimeType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.YearTimeType.Name = "YearTimeType";
            this.YearTimeType.Size = new System.Drawing.Size(32, 22);
            this.YearTimeType.Text = "Jahr";
            this.YearTimeType.CheckedChanged += new System.EventHandler(this.YearTimeType_CheckedChanged);
            // 
            // showCalendar
            // 
            this.showCalendar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showCalendar.Image = ((System.Drawing.Image)(resources.GetObject("showCalendar.Image")));
            this.showCalendar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showCalendar.Name = "showCalendar";
            this.showCalendar.Size = new System.Drawing.Size(23, 22);
            this.showCalendar.ToolTipText = "Kalender anzeigen";
            this.showCalendar.Click += new System.EventHandler(this.showCalendar_Click);
            // 
            // scrollToToday
            // 
            this.scrollToToday.CheckOnClick = true;
            this.scrollToToday.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.scrollToToday.Image = ((System.Drawing.Image)(resources.GetObject("scrollToToday.Image")));
            this.scrollToToday.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.scrollToToday.Name = "scrollToToday";
            this.scrollToToday.Size = new System.Drawing.Size(43, 22);
            this.scrollToToday.Text = "Heute";
            this.scrollToToday.CheckedChanged += new System.EventHandler(this.scrollToToday_CheckedChanged);
            // 
            // lanveNiaDurchlaufHolderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1157, 467);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel);
            this.Name = "lanveNiaDurchlaufHolderForm";
            this.Text = "Durchlaufgrafik";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.lanveNiaDurchlaufHolderForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MonthCalendar MonatsKalender;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton tsSync;
        private System.Windows.Forms.ToolStripMenuItem automatischeGrafiksynchronisationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomIn;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomOut;
        private System.Windows.Forms.ToolStripButton DayTimeType;
        private System.Windows.Forms.ToolStripButton WeekTimeType;
        private System.Windows.Forms.ToolStripButton MonthTimeType;
        private System.Windows.Forms.ToolStripButton YearTimeType;
        private System.Windows.Forms.ToolStripButton showCalendar;
        private System.Windows.Forms.ToolStripButton scrollToToday;
    }
}
