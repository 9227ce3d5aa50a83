namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Kalenderverwaltung
{
  partial class lanveNiaKalenderverwaltung
  {
    /// <summary>
    /// Designer variable used to keep track of non-visual components.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Disposes resources used by the form.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaKalenderverwaltung));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.speichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.funktionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kalenderautomatikenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerMain = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.splitContainerKalenderTermine = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer();
            this.calendar = new System.Windows.Forms.MonthCalendar();
            this.panel33 = new System.Windows.Forms.Panel();
            this.lblSchichten = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.treeViewSchichtenTerminarten = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTreeView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsTag = new System.Windows.Forms.ToolStripButton();
            this.tsWoche = new System.Windows.Forms.ToolStripButton();
            this.tsMonat = new System.Windows.Forms.ToolStripButton();
            this.tsJahr = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerKalenderTermine)).BeginInit();
            this.splitContainerKalenderTermine.Panel1.SuspendLayout();
            this.splitContainerKalenderTermine.Panel2.SuspendLayout();
            this.splitContainerKalenderTermine.SuspendLayout();
            this.panel33.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.White;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.funktionenToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(20, 60);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1158, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.speichernToolStripMenuItem,
            this.toolStripSeparator2,
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.dateiToolStripMenuItem.Text = "Datei";
            // 
            // speichernToolStripMenuItem
            // 
            this.speichernToolStripMenuItem.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.SaveNew;
            this.speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
            this.speichernToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.speichernToolStripMenuItem.Text = "Speichern";
            this.speichernToolStripMenuItem.Click += new System.EventHandler(this.SpeichernToolStripMenuItemClick);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(123, 6);
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.beendenToolStripMenuItem.Text = "Beenden";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.BeendenToolStripMenuItemClick);
            // 
            // funktionenToolStripMenuItem
            // 
            this.funktionenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kalenderautomatikenToolStripMenuItem});
            this.funktionenToolStripMenuItem.Name = "funktionenToolStripMenuItem";
            this.funktionenToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.funktionenToolStripMenuItem.Text = "Fenster";
            // 
            // kalenderautomatikenToolStripMenuItem
            // 
            this.kalenderautomatikenToolStripMenuItem.Name = "kalenderautomatikenToolStripMenuItem";
            this.kalenderautomatikenToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.kalenderautomatikenToolStripMenuItem.Text = "Kalenderautomatiken";
            this.kalenderautomatikenToolStripMenuItem.Click += new System.EventHandler(this.KalenderautomatikenToolStripMenuItemClick);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainerMain.Location = new System.Drawing.Point(33, 87);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerKalenderTermine);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainerMain.SaveSplitterDistance = true;
            this.splitContainerMain.Size = new System.Drawing.Size(1145, 700);
            this.splitContainerMain.SplitterDistance = 182;
            this.splitContainerMain.TabIndex = 1;
            // 
            // splitContainerKalenderTermine
            // 
            this.splitContainerKalenderTermine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerKalenderTermine.Location = new System.Drawing.Point(0, 0);
            this.splitContainerKalenderTermine.Name = "splitContainerKalenderTermine";
            this.splitContainerKalenderTermine.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerKalenderTermine.Panel1
            // 
            this.splitContainerKalenderTermine.Panel1.Controls.Add(this.calendar);
            // 
            // splitContainerKalenderTermine.Panel2
            // 
            this.splitContainerKalenderTermine.Panel2.Controls.Add(this.panel33);
            this.splitContainerKalenderTermine.Panel2.Controls.Add(this.treeViewSchichtenTerminarten);
            this.splitContainerKalenderTermine.SaveSplitterDistance = true;
            this.splitContainerKalenderTermine.Size = new System.Drawing.Size(180, 698);
            this.splitContainerKalenderTermine.SplitterDistance = 211;
            this.splitContainerKalenderTermine.TabIndex = 0;
            // 
            // calendar
            // 
            this.calendar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.calendar.Location = new System.Drawing.Point(0, 0);
            this.calendar.Name = "calendar";
            this.calendar.TabIndex = 0;
            this.calendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalendarDateSelected);
            // 
            // panel33
            // 
            this.panel33.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel33.Controls.Add(this.lblSchichten);
            this.panel33.Location = new System.Drawing.Point(2, 2);
            this.panel33.Name = "panel33";
            this.panel33.Size = new System.Drawing.Size(180, 22);
            this.panel33.TabIndex = 44;
            // 
            // lblSchichten
            // 
            this.lblSchichten.AutoSize = true;
            this.lblSchichten.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.lblSchichten.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSchichten.LabeledControl = null;
            this.lblSchichten.Location = new System.Drawing.Point(8, 1);
            this.lblSchichten.Name = "lblSchichten";
            this.lblSchichten.Size = new System.Drawing.Size(104, 18);
            this.lblSchichten.TabIndex = 28;
            this.lblSchichten.Text = "Schichtauswahl";
            // 
            // treeViewSchichtenTerminarten
            // 
            this.treeViewSchichtenTerminarten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewSchichtenTerminarten.CheckBoxes = true;
            this.treeViewSchichtenTerminarten.Location = new System.Drawing.Point(2, 25);
            this.treeViewSchichtenTerminarten.Name = "treeViewSchichtenTerminarten";
            this.treeViewSchichtenTerminarten.Size = new System.Drawing.Size(180, 455);
            this.treeViewSchichtenTerminarten.TabIndex = 43;
            this.treeViewSchichtenTerminarten.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewSchichtenTerminartenAfterCheck);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsZoomIn,
            this.tsZoomOut,
            this.toolStripSeparator1,
            this.toolStripButton3,
            this.tsTag,
            this.tsWoche,
            this.tsMonat,
            this.tsJahr});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(957, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsZoomIn
            // 
            this.tsZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsZoomIn.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources._2392_ZoomIn_16x16;
            this.tsZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZoomIn.Name = "tsZoomIn";
            this.tsZoomIn.Size = new System.Drawing.Size(23, 22);
            this.tsZoomIn.Text = "ZoomIn";
            this.tsZoomIn.Click += new System.EventHandler(this.TsZoomInClick);
            // 
            // tsZoomOut
            // 
            this.tsZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsZoomOut.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources._2391_ZoomOut;
            this.tsZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsZoomOut.Name = "tsZoomOut";
            this.tsZoomOut.Size = new System.Drawing.Size(23, 22);
            this.tsZoomOut.Text = "toolStripButton2";
            this.tsZoomOut.Click += new System.EventHandler(this.TsZoomOutClick);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(43, 22);
            this.toolStripButton3.Text = "Heute";
            // 
            // tsTag
            // 
            this.tsTag.CheckOnClick = true;
            this.tsTag.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsTag.Image = ((System.Drawing.Image)(resources.GetObject("tsTag.Image")));
            this.tsTag.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsTag.Name = "tsTag";
            this.tsTag.Size = new System.Drawing.Size(30, 22);
            this.tsTag.Text = "Tag";
            this.tsTag.CheckedChanged += new System.EventHandler(this.TsTagCheckedChanged);
            // 
            // tsWoche
            // 
            this.tsWoche.CheckOnClick = true;
            this.tsWoche.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsWoche.Image = ((System.Drawing.Image)(resources.GetObject("tsWoche.Image")));
            this.tsWoche.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsWoche.Name = "tsWoche";
            this.tsWoche.Size = new System.Drawing.Size(48, 22);
            this.tsWoche.Text = "Woche";
            this.tsWoche.CheckedChanged += new System.EventHandler(this.TsWocheCheckedChanged);
            // 
            // tsMonat
            // 
            this.tsMonat.CheckOnClick = true;
            this.tsMonat.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsMonat.Image = ((System.Drawing.Image)(resources.GetObject("tsMonat.Image")));
            this.tsMonat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsMonat.Name = "tsMonat";
            this.tsMonat.Size = new System.Drawing.Size(46, 22);
            this.tsMonat.Text = "Monat";
            this.tsMonat.CheckedChanged += new System.EventHandler(this.TsMonatCheckedChanged);
            // 
            // tsJahr
            // 
            this.tsJahr.CheckOnClick = true;
            this.tsJahr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsJahr.Image = ((System.Drawing.Image)(resources.GetObject("tsJahr.Image")));
            this.tsJahr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsJahr.Name = "tsJahr";
            this.tsJahr.Size = new System.Drawing.Size(32, 22);
            this.tsJahr.Text = "Jahr";
            this.tsJahr.CheckedChanged += new System.EventHandler(this.TsJahrCheckedChanged);
            // 
            // lanveNiaKalenderverwaltung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new System.Drawing.Size(1198, 809);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "lanveNiaKalenderverwaltung";
            this.Text = "Kalenderverwaltung";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LeitstandKalenderverwaltungKeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerKalenderTermine.Panel1.ResumeLayout(false);
            this.splitContainerKalenderTermine.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerKalenderTermine)).EndInit();
            this.splitContainerKalenderTermine.ResumeLayout(false);
            this.panel33.ResumeLayout(false);
            this.panel33.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

    }

    #endregion
    private System.Windows.Forms.MenuStrip menuStrip1;
    private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
    private Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer splitContainerMain;
    private Leitstand.PresentationLayer.ubControls.lanveNiaSplitContainer splitContainerKalenderTermine;
    private System.Windows.Forms.MonthCalendar calendar;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem funktionenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem kalenderautomatikenToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem speichernToolStripMenuItem;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton tsZoomIn;
    private System.Windows.Forms.ToolStripButton tsZoomOut;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton toolStripButton3;
    private System.Windows.Forms.ToolStripButton tsTag;
    private System.Windows.Forms.ToolStripButton tsWoche;
    private System.Windows.Forms.ToolStripButton tsMonat;
    private System.Windows.Forms.ToolStripButton tsJahr;
    private System.Windows.Forms.Panel panel33;
    private Leitstand.PresentationLayer.ubControls.lanveNiaLabel lblSchichten;
    private Leitstand.PresentationLayer.ubControls.lanveNiaTreeView treeViewSchichtenTerminarten;
  }
}
