using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaMDEForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl();
            this.tabPageGesamt = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lanveNiaLabel31 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel30 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtUnterbrech8Proz = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech7Proz = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech6Proz = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech5Proz = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech8Std = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech7Std = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech6Std = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech8 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech7 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech5Std = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech6 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech5 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech4Proz = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech3Proz = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech2Proz = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech1Proz = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech4Std = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech3Std = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech2Std = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech1Std = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel10 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel9 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lanveNiaLabel29 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel28 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtKapazfakt = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel27 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtAngfakt = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtGeslf3Ist = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel26 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtGeslf2Ist = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel25 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtGeslf2Plan = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtRestlf3ist = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel24 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel21 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtRestlf2ist = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel22 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel23 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtRestlf2plan = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtFertZeitAbw = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtTeAbw = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel20 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtRuestzeitabw = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtUnterbrech = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel19 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtFertZeitIst = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel18 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtFertZeitPlan = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtTeInclStillIst = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel17 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtTeIst = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.txtTePlan = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel16 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtRuestzeitIst = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel15 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel14 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtTePro = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel13 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtRuestzeitPlan = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lanveNiaLabel12 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtAusschuss = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel11 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtRestmenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel8 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtGutmenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel7 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtGesamtmenge = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtIstEndeUhr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaDateTimeBox(this.components);
            this.lanveNiaLabel5 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtIstEndeDatum = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaDateTimeBox(this.components);
            this.txtPlanendeUhr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaDateTimeBox(this.components);
            this.lanveNiaLabel6 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtPlanendeDatum = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaDateTimeBox(this.components);
            this.txtIstUhr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaDateTimeBox(this.components);
            this.lanveNiaLabel4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtIstDatum = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaDateTimeBox(this.components);
            this.txtPlanstartUhr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaDateTimeBox(this.components);
            this.lanveNiaLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtPlanstartDatum = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaDateTimeBox(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsRefresh = new System.Windows.Forms.ToolStripSplitButton();
            this.automatischerRefreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtKostst = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtArbgangnr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblBANr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtBetaufnr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblBezeichnung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtArtbez = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblArtikel = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtArtnr = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPageGesamt.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageGesamt);
            this.tabControl1.Location = new System.Drawing.Point(0, 81);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(839, 602);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageGesamt
            // 
            this.tabPageGesamt.Controls.Add(this.groupBox4);
            this.tabPageGesamt.Controls.Add(this.lanveNiaLabel10);
            this.tabPageGesamt.Controls.Add(this.lanveNiaLabel9);
            this.tabPageGesamt.Controls.Add(this.panel4);
            this.tabPageGesamt.Controls.Add(this.panel1);
            this.tabPageGesamt.Controls.Add(this.groupBox3);
            this.tabPageGesamt.Controls.Add(this.groupBox2);
            this.tabPageGesamt.Controls.Add(this.groupBox1);
            this.tabPageGesamt.Location = new System.Drawing.Point(4, 23);
            this.tabPageGesamt.Name = "tabPageGesamt";
            this.tabPageGesamt.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGesamt.Size = new System.Drawing.Size(831, 575);
            this.tabPageGesamt.TabIndex = 0;
            this.tabPageGesamt.Text = "Gesamt";
            this.tabPageGesamt.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lanveNiaLabel31);
            this.groupBox4.Controls.Add(this.lanveNiaLabel30);
            this.groupBox4.Controls.Add(this.txtUnterbrech8Proz);
            this.groupBox4.Controls.Add(this.txtUnterbrech7Proz);
            this.groupBox4.Controls.Add(this.txtUnterbrech6Proz);
            this.groupBox4.Controls.Add(this.txtUnterbrech5Proz);
            this.groupBox4.Controls.Add(this.txtUnterbrech8Std);
            this.groupBox4.Controls.Add(this.txtUnterbrech7Std);
            this.groupBox4.Controls.Add(this.txtUnterbrech6Std);
            this.groupBox4.Controls.Add(this.txtUnterbrech8);
            this.groupBox4.Controls.Add(this.txtUnterbrech7);
            this.groupBox4.Controls.Add(this.txtUnterbrech5Std);
            this.groupBox4.Controls.Add(this.txtUnterbrech6);
            this.groupBox4.Controls.Add(this.txtUnterbrech5);
            this.groupBox4.Controls.Add(this.txtUnterbrech4Proz);
            this.groupBox4.Controls.Add(this.txtUnterbrech3Proz);
            this.groupBox4.Controls.Add(this.txtUnterbrech2Proz);
            this.groupBox4.Controls.Add(this.txtUnterbrech1Proz);
            this.groupBox4.Controls.Add(this.txtUnterbrech4Std);
            this.groupBox4.Controls.Add(this.txtUnterbrech3Std);
            this.groupBox4.Controls.Add(this.txtUnterbrech2Std);
            this.groupBox4.Controls.Add(this.txtUnterbrech4);
            this.groupBox4.Controls.Add(this.txtUnterbrech3);
            this.groupBox4.Controls.Add(this.txtUnterbrech1Std);
            this.groupBox4.Controls.Add(this.txtUnterbrech2);
            this.groupBox4.Controls.Add(this.txtUnterbrech1);
            this.groupBox4.Location = new System.Drawing.Point(8, 379);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(822, 125);
            this.groupBox4.TabIndex = 39;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Unterbrechungen";
            // 
            // lanveNiaLabel31
            // 
            this.lanveNiaLabel31.AutoSize = true;
            this.lanveNiaLabel31.Location = new System.Drawing.Point(712, 13);
            this.lanveNiaLabel31.Name = "lanveNiaLabel31";
            this.lanveNiaLabel31.Size = new System.Drawing.Size(102, 14);
            this.lanveNiaLabel31.TabIndex = 67;
            this.lanveNiaLabel31.Text = "(Std.) Dauer (%)";
            // 
            // lanveNiaLabel30
            // 
            this.lanveNiaLabel30.AutoSize = true;
            this.lanveNiaLabel30.Location = new System.Drawing.Point(284, 13);
            this.lanveNiaLabel30.Name = "lanveNiaLabel30";
            this.lanveNiaLabel30.Size = new System.Drawing.Size(102, 14);
            this.lanveNiaLabel30.TabIndex = 66;
            this.lanveNiaLabel30.Text = "(Std.) Dauer (%)";
            // 
            // txtUnterbrech8Proz
            // 
            this.txtUnterbrech8Proz.ControlBOProperty = null;
            this.txtUnterbrech8Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech8Proz.Location = new System.Drawing.Point(765, 99);
            this.txtUnterbrech8Proz.Name = "txtUnterbrech8Proz";
            this.txtUnterbrech8Proz.ReadOnly = true;
            this.txtUnterbrech8Proz.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech8Proz.TabIndex = 65;
            this.txtUnterbrech8Proz.VorbelegungAktiv = false;
            // 
            // txtUnterbrech7Proz
            // 
            this.txtUnterbrech7Proz.ControlBOProperty = null;
            this.txtUnterbrech7Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech7Proz.Location = new System.Drawing.Point(765, 77);
            this.txtUnterbrech7Proz.Name = "txtUnterbrech7Proz";
            this.txtUnterbrech7Proz.ReadOnly = true;
            this.txtUnterbrech7Proz.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech7Proz.TabIndex = 64;
            this.txtUnterbrech7Proz.VorbelegungAktiv = false;
            // 
            // txtUnterbrech6Proz
            // 
            this.txtUnterbrech6Proz.ControlBOProperty = null;
            this.txtUnterbrech6Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech6Proz.Location = new System.Drawing.Point(765, 55);
            this.txtUnterbrech6Proz.Name = "txtUnterbrech6Proz";
            this.txtUnterbrech6Proz.ReadOnly = true;
            this.txtUnterbrech6Proz.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech6Proz.TabIndex = 63;
            this.txtUnterbrech6Proz.VorbelegungAktiv = false;
            // 
            // txtUnterbrech5Proz
            // 
            this.txtUnterbrech5Proz.ControlBOProperty = null;
            this.txtUnterbrech5Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech5Proz.Location = new System.Drawing.Point(765, 33);
            this.txtUnterbrech5Proz.Name = "txtUnterbrech5Proz";
            this.txtUnterbrech5Proz.ReadOnly = true;
            this.txtUnterbrech5Proz.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech5Proz.TabIndex = 62;
            this.txtUnterbrech5Proz.VorbelegungAktiv = false;
            // 
            // txtUnterbrech8Std
            // 
            this.txtUnterbrech8Std.ControlBOProperty = null;
            this.txtUnterbrech8Std.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech8Std.Location = new System.Drawing.Point(709, 99);
            this.txtUnterbrech8Std.Name = "txtUnterbrech8Std";
            this.txtUnterbrech8Std.ReadOnly = true;
            this.txtUnterbrech8Std.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech8Std.TabIndex = 61;
            this.txtUnterbrech8Std.VorbelegungAktiv = false;
            // 
            // txtUnterbrech7Std
            // 
            this.txtUnterbrech7Std.ControlBOProperty = null;
            this.txtUnterbrech7Std.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech7Std.Location = new System.Drawing.Point(709, 77);
            this.txtUnterbrech7Std.Name = "txtUnterbrech7Std";
            this.txtUnterbrech7Std.ReadOnly = true;
            this.txtUnterbrech7Std.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech7Std.TabIndex = 60;
            this.txtUnterbrech7Std.VorbelegungAktiv = false;
            // 
            // txtUnterbrech6Std
            // 
            this.txtUnterbrech6Std.ControlBOProperty = null;
            this.txtUnterbrech6Std.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech6Std.Location = new System.Drawing.Point(709, 55);
            this.txtUnterbrech6Std.Name = "txtUnterbrech6Std";
            this.txtUnterbrech6Std.ReadOnly = true;
            this.txtUnterbrech6Std.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech6Std.TabIndex = 59;
            this.txtUnterbrech6Std.VorbelegungAktiv = false;
            // 
            // txtUnterbrech8
            // 
            this.txtUnterbrech8.ControlBOProperty = null;
            this.txtUnterbrech8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech8.Location = new System.Drawing.Point(437, 99);
            this.txtUnterbrech8.Name = "txtUnterbrech8";
            this.txtUnterbrech8.ReadOnly = true;
            this.txtUnterbrech8.Size = new System.Drawing.Size(266, 22);
            this.txtUnterbrech8.TabIndex = 58;
            this.txtUnterbrech8.VorbelegungAktiv = false;
            // 
            // txtUnterbrech7
            // 
            this.txtUnterbrech7.ControlBOProperty = null;
            this.txtUnterbrech7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech7.Location = new System.Drawing.Point(437, 77);
            this.txtUnterbrech7.Name = "txtUnterbrech7";
            this.txtUnterbrech7.ReadOnly = true;
            this.txtUnterbrech7.Size = new System.Drawing.Size(266, 22);
            this.txtUnterbrech7.TabIndex = 57;
            this.txtUnterbrech7.VorbelegungAktiv = false;
            // 
            // txtUnterbrech5Std
            // 
            this.txtUnterbrech5Std.ControlBOProperty = null;
            this.txtUnterbrech5Std.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech5Std.Location = new System.Drawing.Point(709, 33);
            this.txtUnterbrech5Std.Name = "txtUnterbrech5Std";
            this.txtUnterbrech5Std.ReadOnly = true;
            this.txtUnterbrech5Std.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech5Std.TabIndex = 56;
            this.txtUnterbrech5Std.VorbelegungAktiv = false;
            // 
            // txtUnterbrech6
            // 
            this.txtUnterbrech6.ControlBOProperty = null;
            this.txtUnterbrech6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech6.Location = new System.Drawing.Point(437, 55);
            this.txtUnterbrech6.Name = "txtUnterbrech6";
            this.txtUnterbrech6.ReadOnly = true;
            this.txtUnterbrech6.Size = new System.Drawing.Size(266, 22);
            this.txtUnterbrech6.TabIndex = 55;
            this.txtUnterbrech6.VorbelegungAktiv = false;
            // 
            // txtUnterbrech5
            // 
            this.txtUnterbrech5.ControlBOProperty = null;
            this.txtUnterbrech5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech5.Location = new System.Drawing.Point(437, 33);
            this.txtUnterbrech5.Name = "txtUnterbrech5";
            this.txtUnterbrech5.ReadOnly = true;
            this.txtUnterbrech5.Size = new System.Drawing.Size(266, 22);
            this.txtUnterbrech5.TabIndex = 54;
            this.txtUnterbrech5.VorbelegungAktiv = false;
            // 
            // txtUnterbrech4Proz
            // 
            this.txtUnterbrech4Proz.ControlBOProperty = null;
            this.txtUnterbrech4Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech4Proz.Location = new System.Drawing.Point(337, 99);
            this.txtUnterbrech4Proz.Name = "txtUnterbrech4Proz";
            this.txtUnterbrech4Proz.ReadOnly = true;
            this.txtUnterbrech4Proz.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech4Proz.TabIndex = 53;
            this.txtUnterbrech4Proz.VorbelegungAktiv = false;
            // 
            // txtUnterbrech3Proz
            // 
            this.txtUnterbrech3Proz.ControlBOProperty = null;
            this.txtUnterbrech3Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech3Proz.Location = new System.Drawing.Point(337, 77);
            this.txtUnterbrech3Proz.Name = "txtUnterbrech3Proz";
            this.txtUnterbrech3Proz.ReadOnly = true;
            this.txtUnterbrech3Proz.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech3Proz.TabIndex = 52;
            this.txtUnterbrech3Proz.VorbelegungAktiv = false;
            // 
            // txtUnterbrech2Proz
            // 
            this.txtUnterbrech2Proz.ControlBOProperty = null;
            this.txtUnterbrech2Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech2Proz.Location = new System.Drawing.Point(337, 55);
            this.txtUnterbrech2Proz.Name = "txtUnterbrech2Proz";
            this.txtUnterbrech2Proz.ReadOnly = true;
            this.txtUnterbrech2Proz.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech2Proz.TabIndex = 51;
            this.txtUnterbrech2Proz.VorbelegungAktiv = false;
            // 
            // txtUnterbrech1Proz
            // 
            this.txtUnterbrech1Proz.ControlBOProperty = null;
            this.txtUnterbrech1Proz.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech1Proz.Location = new System.Drawing.Point(337, 33);
            this.txtUnterbrech1Proz.Name = "txtUnterbrech1Proz";
            this.txtUnterbrech1Proz.ReadOnly = true;
            this.txtUnterbrech1Proz.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech1Proz.TabIndex = 50;
            this.txtUnterbrech1Proz.VorbelegungAktiv = false;
            // 
            // txtUnterbrech4Std
            // 
            this.txtUnterbrech4Std.ControlBOProperty = null;
            this.txtUnterbrech4Std.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech4Std.Location = new System.Drawing.Point(281, 99);
            this.txtUnterbrech4Std.Name = "txtUnterbrech4Std";
            this.txtUnterbrech4Std.ReadOnly = true;
            this.txtUnterbrech4Std.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech4Std.TabIndex = 37;
            this.txtUnterbrech4Std.VorbelegungAktiv = false;
            // 
            // txtUnterbrech3Std
            // 
            this.txtUnterbrech3Std.ControlBOProperty = null;
            this.txtUnterbrech3Std.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech3Std.Location = new System.Drawing.Point(281, 77);
            this.txtUnterbrech3Std.Name = "txtUnterbrech3Std";
            this.txtUnterbrech3Std.ReadOnly = true;
            this.txtUnterbrech3Std.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech3Std.TabIndex = 35;
            this.txtUnterbrech3Std.VorbelegungAktiv = false;
            // 
            // txtUnterbrech2Std
            // 
            this.txtUnterbrech2Std.ControlBOProperty = null;
            this.txtUnterbrech2Std.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech2Std.Location = new System.Drawing.Point(281, 55);
            this.txtUnterbrech2Std.Name = "txtUnterbrech2Std";
            this.txtUnterbrech2Std.ReadOnly = true;
            this.txtUnterbrech2Std.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech2Std.TabIndex = 33;
            this.txtUnterbrech2Std.VorbelegungAktiv = false;
            // 
            // txtUnterbrech4
            // 
            this.txtUnterbrech4.ControlBOProperty = null;
            this.txtUnterbrech4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech4.Location = new System.Drawing.Point(9, 99);
            this.txtUnterbrech4.Name = "txtUnterbrech4";
            this.txtUnterbrech4.ReadOnly = true;
            this.txtUnterbrech4.Size = new System.Drawing.Size(266, 22);
            this.txtUnterbrech4.TabIndex = 31;
            this.txtUnterbrech4.VorbelegungAktiv = false;
            // 
            // txtUnterbrech3
            // 
            this.txtUnterbrech3.ControlBOProperty = null;
            this.txtUnterbrech3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech3.Location = new System.Drawing.Point(9, 77);
            this.txtUnterbrech3.Name = "txtUnterbrech3";
            this.txtUnterbrech3.ReadOnly = true;
            this.txtUnterbrech3.Size = new System.Drawing.Size(266, 22);
            this.txtUnterbrech3.TabIndex = 30;
            this.txtUnterbrech3.VorbelegungAktiv = false;
            // 
            // txtUnterbrech1Std
            // 
            this.txtUnterbrech1Std.ControlBOProperty = null;
            this.txtUnterbrech1Std.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech1Std.Location = new System.Drawing.Point(281, 33);
            this.txtUnterbrech1Std.Name = "txtUnterbrech1Std";
            this.txtUnterbrech1Std.ReadOnly = true;
            this.txtUnterbrech1Std.Size = new System.Drawing.Size(50, 22);
            this.txtUnterbrech1Std.TabIndex = 29;
            this.txtUnterbrech1Std.VorbelegungAktiv = false;
            // 
            // txtUnterbrech2
            // 
            this.txtUnterbrech2.ControlBOProperty = null;
            this.txtUnterbrech2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech2.Location = new System.Drawing.Point(9, 55);
            this.txtUnterbrech2.Name = "txtUnterbrech2";
            this.txtUnterbrech2.ReadOnly = true;
            this.txtUnterbrech2.Size = new System.Drawing.Size(266, 22);
            this.txtUnterbrech2.TabIndex = 28;
            this.txtUnterbrech2.VorbelegungAktiv = false;
            // 
            // txtUnterbrech1
            // 
            this.txtUnterbrech1.ControlBOProperty = null;
            this.txtUnterbrech1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech1.Location = new System.Drawing.Point(9, 33);
            this.txtUnterbrech1.Name = "txtUnterbrech1";
            this.txtUnterbrech1.ReadOnly = true;
            this.txtUnterbrech1.Size = new System.Drawing.Size(266, 22);
            this.txtUnterbrech1.TabIndex = 27;
            this.txtUnterbrech1.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel10
            // 
            this.lanveNiaLabel10.AutoSize = true;
            this.lanveNiaLabel10.Location = new System.Drawing.Point(14, 549);
            this.lanveNiaLabel10.Name = "lanveNiaLabel10";
            this.lanveNiaLabel10.Size = new System.Drawing.Size(28, 14);
            this.lanveNiaLabel10.TabIndex = 38;
            this.lanveNiaLabel10.Text = "Zeit";
            // 
            // lanveNiaLabel9
            // 
            this.lanveNiaLabel9.AutoSize = true;
            this.lanveNiaLabel9.Location = new System.Drawing.Point(14, 516);
            this.lanveNiaLabel9.Name = "lanveNiaLabel9";
            this.lanveNiaLabel9.Size = new System.Drawing.Size(44, 14);
            this.lanveNiaLabel9.TabIndex = 37;
            this.lanveNiaLabel9.Text = "Menge";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Location = new System.Drawing.Point(66, 543);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(764, 27);
            this.panel4.TabIndex = 35;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Maroon;
            this.panel3.Location = new System.Drawing.Point(0, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(638, 21);
            this.panel3.TabIndex = 34;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(66, 509);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 27);
            this.panel1.TabIndex = 33;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Lime;
            this.panel2.Location = new System.Drawing.Point(0, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(445, 21);
            this.panel2.TabIndex = 34;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lanveNiaLabel29);
            this.groupBox3.Controls.Add(this.lanveNiaLabel28);
            this.groupBox3.Controls.Add(this.txtKapazfakt);
            this.groupBox3.Controls.Add(this.lanveNiaLabel27);
            this.groupBox3.Controls.Add(this.txtAngfakt);
            this.groupBox3.Controls.Add(this.txtGeslf3Ist);
            this.groupBox3.Controls.Add(this.lanveNiaLabel26);
            this.groupBox3.Controls.Add(this.txtGeslf2Ist);
            this.groupBox3.Controls.Add(this.lanveNiaLabel25);
            this.groupBox3.Controls.Add(this.txtGeslf2Plan);
            this.groupBox3.Controls.Add(this.txtRestlf3ist);
            this.groupBox3.Controls.Add(this.lanveNiaLabel24);
            this.groupBox3.Controls.Add(this.lanveNiaLabel21);
            this.groupBox3.Controls.Add(this.txtRestlf2ist);
            this.groupBox3.Controls.Add(this.lanveNiaLabel22);
            this.groupBox3.Controls.Add(this.lanveNiaLabel23);
            this.groupBox3.Controls.Add(this.txtRestlf2plan);
            this.groupBox3.Controls.Add(this.txtFertZeitAbw);
            this.groupBox3.Controls.Add(this.txtTeAbw);
            this.groupBox3.Controls.Add(this.lanveNiaLabel20);
            this.groupBox3.Controls.Add(this.txtRuestzeitabw);
            this.groupBox3.Controls.Add(this.txtUnterbrech);
            this.groupBox3.Controls.Add(this.lanveNiaLabel19);
            this.groupBox3.Controls.Add(this.txtFertZeitIst);
            this.groupBox3.Controls.Add(this.lanveNiaLabel18);
            this.groupBox3.Controls.Add(this.txtFertZeitPlan);
            this.groupBox3.Controls.Add(this.txtTeInclStillIst);
            this.groupBox3.Controls.Add(this.lanveNiaLabel17);
            this.groupBox3.Controls.Add(this.txtTeIst);
            this.groupBox3.Controls.Add(this.txtTePlan);
            this.groupBox3.Controls.Add(this.lanveNiaLabel16);
            this.groupBox3.Controls.Add(this.txtRuestzeitIst);
            this.groupBox3.Controls.Add(this.lanveNiaLabel15);
            this.groupBox3.Controls.Add(this.lanveNiaLabel14);
            this.groupBox3.Controls.Add(this.txtTePro);
            this.groupBox3.Controls.Add(this.lanveNiaLabel13);
            this.groupBox3.Controls.Add(this.txtRuestzeitPlan);
            this.groupBox3.Location = new System.Drawing.Point(8, 168);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(822, 205);
            this.groupBox3.TabIndex = 32;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Zeiten / Faktoren";
            // 
            // lanveNiaLabel29
            // 
            this.lanveNiaLabel29.AutoSize = true;
            this.lanveNiaLabel29.Location = new System.Drawing.Point(452, 179);
            this.lanveNiaLabel29.Name = "lanveNiaLabel29";
            this.lanveNiaLabel29.Size = new System.Drawing.Size(19, 14);
            this.lanveNiaLabel29.TabIndex = 63;
            this.lanveNiaLabel29.Text = "%";
            // 
            // lanveNiaLabel28
            // 
            this.lanveNiaLabel28.AutoSize = true;
            this.lanveNiaLabel28.Location = new System.Drawing.Point(285, 179);
            this.lanveNiaLabel28.Name = "lanveNiaLabel28";
            this.lanveNiaLabel28.Size = new System.Drawing.Size(81, 14);
            this.lanveNiaLabel28.TabIndex = 62;
            this.lanveNiaLabel28.Text = "Kapazit.faktor";
            // 
            // txtKapazfakt
            // 
            this.txtKapazfakt.ControlBOProperty = null;
            this.txtKapazfakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtKapazfakt.Location = new System.Drawing.Point(386, 176);
            this.txtKapazfakt.Name = "txtKapazfakt";
            this.txtKapazfakt.ReadOnly = true;
            this.txtKapazfakt.Size = new System.Drawing.Size(60, 22);
            this.txtKapazfakt.TabIndex = 61;
            this.txtKapazfakt.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel27
            // 
            this.lanveNiaLabel27.AutoSize = true;
            this.lanveNiaLabel27.Location = new System.Drawing.Point(6, 179);
            this.lanveNiaLabel27.Name = "lanveNiaLabel27";
            this.lanveNiaLabel27.Size = new System.Drawing.Size(85, 14);
            this.lanveNiaLabel27.TabIndex = 60;
            this.lanveNiaLabel27.Text = "Angleichfaktor";
            // 
            // txtAngfakt
            // 
            this.txtAngfakt.ControlBOProperty = null;
            this.txtAngfakt.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAngfakt.Location = new System.Drawing.Point(176, 176);
            this.txtAngfakt.Name = "txtAngfakt";
            this.txtAngfakt.ReadOnly = true;
            this.txtAngfakt.Size = new System.Drawing.Size(99, 22);
            this.txtAngfakt.TabIndex = 59;
            this.txtAngfakt.VorbelegungAktiv = false;
            // 
            // txtGeslf3Ist
            // 
            this.txtGeslf3Ist.ControlBOProperty = null;
            this.txtGeslf3Ist.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGeslf3Ist.Location = new System.Drawing.Point(717, 118);
            this.txtGeslf3Ist.Name = "txtGeslf3Ist";
            this.txtGeslf3Ist.ReadOnly = true;
            this.txtGeslf3Ist.Size = new System.Drawing.Size(99, 22);
            this.txtGeslf3Ist.TabIndex = 58;
            this.txtGeslf3Ist.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel26
            // 
            this.lanveNiaLabel26.AutoSize = true;
            this.lanveNiaLabel26.Location = new System.Drawing.Point(452, 121);
            this.lanveNiaLabel26.Name = "lanveNiaLabel26";
            this.lanveNiaLabel26.Size = new System.Drawing.Size(156, 14);
            this.lanveNiaLabel26.TabIndex = 57;
            this.lanveNiaLabel26.Text = "Ges. Lf.zeit (Std.) nach (3)";
            // 
            // txtGeslf2Ist
            // 
            this.txtGeslf2Ist.ControlBOProperty = null;
            this.txtGeslf2Ist.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGeslf2Ist.Location = new System.Drawing.Point(717, 90);
            this.txtGeslf2Ist.Name = "txtGeslf2Ist";
            this.txtGeslf2Ist.ReadOnly = true;
            this.txtGeslf2Ist.Size = new System.Drawing.Size(99, 22);
            this.txtGeslf2Ist.TabIndex = 56;
            this.txtGeslf2Ist.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel25
            // 
            this.lanveNiaLabel25.AutoSize = true;
            this.lanveNiaLabel25.Location = new System.Drawing.Point(452, 93);
            this.lanveNiaLabel25.Name = "lanveNiaLabel25";
            this.lanveNiaLabel25.Size = new System.Drawing.Size(156, 14);
            this.lanveNiaLabel25.TabIndex = 55;
            this.lanveNiaLabel25.Text = "Ges. Lf.zeit (Std.) nach (2)";
            // 
            // txtGeslf2Plan
            // 
            this.txtGeslf2Plan.ControlBOProperty = null;
            this.txtGeslf2Plan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGeslf2Plan.Location = new System.Drawing.Point(612, 90);
            this.txtGeslf2Plan.Name = "txtGeslf2Plan";
            this.txtGeslf2Plan.ReadOnly = true;
            this.txtGeslf2Plan.Size = new System.Drawing.Size(99, 22);
            this.txtGeslf2Plan.TabIndex = 54;
            this.txtGeslf2Plan.VorbelegungAktiv = false;
            // 
            // txtRestlf3ist
            // 
            this.txtRestlf3ist.ControlBOProperty = null;
            this.txtRestlf3ist.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRestlf3ist.Location = new System.Drawing.Point(717, 62);
            this.txtRestlf3ist.Name = "txtRestlf3ist";
            this.txtRestlf3ist.ReadOnly = true;
            this.txtRestlf3ist.Size = new System.Drawing.Size(99, 22);
            this.txtRestlf3ist.TabIndex = 53;
            this.txtRestlf3ist.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel24
            // 
            this.lanveNiaLabel24.AutoSize = true;
            this.lanveNiaLabel24.Location = new System.Drawing.Point(452, 65);
            this.lanveNiaLabel24.Name = "lanveNiaLabel24";
            this.lanveNiaLabel24.Size = new System.Drawing.Size(148, 14);
            this.lanveNiaLabel24.TabIndex = 52;
            this.lanveNiaLabel24.Text = "Restlf.zeit (Std.) nach (3)";
            // 
            // lanveNiaLabel21
            // 
            this.lanveNiaLabel21.AutoSize = true;
            this.lanveNiaLabel21.Location = new System.Drawing.Point(753, 15);
            this.lanveNiaLabel21.Name = "lanveNiaLabel21";
            this.lanveNiaLabel21.Size = new System.Drawing.Size(26, 14);
            this.lanveNiaLabel21.TabIndex = 50;
            this.lanveNiaLabel21.Text = "IST";
            this.lanveNiaLabel21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtRestlf2ist
            // 
            this.txtRestlf2ist.ControlBOProperty = null;
            this.txtRestlf2ist.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRestlf2ist.Location = new System.Drawing.Point(717, 34);
            this.txtRestlf2ist.Name = "txtRestlf2ist";
            this.txtRestlf2ist.ReadOnly = true;
            this.txtRestlf2ist.Size = new System.Drawing.Size(99, 22);
            this.txtRestlf2ist.TabIndex = 49;
            this.txtRestlf2ist.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel22
            // 
            this.lanveNiaLabel22.AutoSize = true;
            this.lanveNiaLabel22.Location = new System.Drawing.Point(645, 15);
            this.lanveNiaLabel22.Name = "lanveNiaLabel22";
            this.lanveNiaLabel22.Size = new System.Drawing.Size(36, 14);
            this.lanveNiaLabel22.TabIndex = 48;
            this.lanveNiaLabel22.Text = "PLAN";
            this.lanveNiaLabel22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lanveNiaLabel23
            // 
            this.lanveNiaLabel23.AutoSize = true;
            this.lanveNiaLabel23.Location = new System.Drawing.Point(452, 37);
            this.lanveNiaLabel23.Name = "lanveNiaLabel23";
            this.lanveNiaLabel23.Size = new System.Drawing.Size(148, 14);
            this.lanveNiaLabel23.TabIndex = 47;
            this.lanveNiaLabel23.Text = "Restlf.zeit (Std.) nach (2)";
            // 
            // txtRestlf2plan
            // 
            this.txtRestlf2plan.ControlBOProperty = null;
            this.txtRestlf2plan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRestlf2plan.Location = new System.Drawing.Point(612, 34);
            this.txtRestlf2plan.Name = "txtRestlf2plan";
            this.txtRestlf2plan.ReadOnly = true;
            this.txtRestlf2plan.Size = new System.Drawing.Size(99, 22);
            this.txtRestlf2plan.TabIndex = 46;
            this.txtRestlf2plan.VorbelegungAktiv = false;
            // 
            // txtFertZeitAbw
            // 
            this.txtFertZeitAbw.ControlBOProperty = null;
            this.txtFertZeitAbw.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFertZeitAbw.Location = new System.Drawing.Point(386, 118);
            this.txtFertZeitAbw.Name = "txtFertZeitAbw";
            this.txtFertZeitAbw.ReadOnly = true;
            this.txtFertZeitAbw.Size = new System.Drawing.Size(60, 22);
            this.txtFertZeitAbw.TabIndex = 45;
            this.txtFertZeitAbw.VorbelegungAktiv = false;
            // 
            // txtTeAbw
            // 
            this.txtTeAbw.ControlBOProperty = null;
            this.txtTeAbw.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTeAbw.Location = new System.Drawing.Point(386, 62);
            this.txtTeAbw.Name = "txtTeAbw";
            this.txtTeAbw.ReadOnly = true;
            this.txtTeAbw.Size = new System.Drawing.Size(60, 22);
            this.txtTeAbw.TabIndex = 44;
            this.txtTeAbw.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel20
            // 
            this.lanveNiaLabel20.AutoSize = true;
            this.lanveNiaLabel20.Location = new System.Drawing.Point(399, 15);
            this.lanveNiaLabel20.Name = "lanveNiaLabel20";
            this.lanveNiaLabel20.Size = new System.Drawing.Size(36, 14);
            this.lanveNiaLabel20.TabIndex = 43;
            this.lanveNiaLabel20.Text = "Abw.";
            this.lanveNiaLabel20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtRuestzeitabw
            // 
            this.txtRuestzeitabw.ControlBOProperty = null;
            this.txtRuestzeitabw.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRuestzeitabw.Location = new System.Drawing.Point(386, 34);
            this.txtRuestzeitabw.Name = "txtRuestzeitabw";
            this.txtRuestzeitabw.ReadOnly = true;
            this.txtRuestzeitabw.Size = new System.Drawing.Size(60, 22);
            this.txtRuestzeitabw.TabIndex = 42;
            this.txtRuestzeitabw.VorbelegungAktiv = false;
            // 
            // txtUnterbrech
            // 
            this.txtUnterbrech.ControlBOProperty = null;
            this.txtUnterbrech.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnterbrech.Location = new System.Drawing.Point(281, 148);
            this.txtUnterbrech.Name = "txtUnterbrech";
            this.txtUnterbrech.ReadOnly = true;
            this.txtUnterbrech.Size = new System.Drawing.Size(99, 22);
            this.txtUnterbrech.TabIndex = 41;
            this.txtUnterbrech.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel19
            // 
            this.lanveNiaLabel19.AutoSize = true;
            this.lanveNiaLabel19.Location = new System.Drawing.Point(6, 151);
            this.lanveNiaLabel19.Name = "lanveNiaLabel19";
            this.lanveNiaLabel19.Size = new System.Drawing.Size(110, 14);
            this.lanveNiaLabel19.TabIndex = 40;
            this.lanveNiaLabel19.Text = "Unterbrech. (Std.)";
            // 
            // txtFertZeitIst
            // 
            this.txtFertZeitIst.ControlBOProperty = null;
            this.txtFertZeitIst.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFertZeitIst.Location = new System.Drawing.Point(281, 118);
            this.txtFertZeitIst.Name = "txtFertZeitIst";
            this.txtFertZeitIst.ReadOnly = true;
            this.txtFertZeitIst.Size = new System.Drawing.Size(99, 22);
            this.txtFertZeitIst.TabIndex = 39;
            this.txtFertZeitIst.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel18
            // 
            this.lanveNiaLabel18.AutoSize = true;
            this.lanveNiaLabel18.Location = new System.Drawing.Point(6, 121);
            this.lanveNiaLabel18.Name = "lanveNiaLabel18";
            this.lanveNiaLabel18.Size = new System.Drawing.Size(141, 14);
            this.lanveNiaLabel18.TabIndex = 38;
            this.lanveNiaLabel18.Text = "(4) Fertigungszeit (Std.)";
            // 
            // txtFertZeitPlan
            // 
            this.txtFertZeitPlan.ControlBOProperty = null;
            this.txtFertZeitPlan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFertZeitPlan.Location = new System.Drawing.Point(176, 118);
            this.txtFertZeitPlan.Name = "txtFertZeitPlan";
            this.txtFertZeitPlan.ReadOnly = true;
            this.txtFertZeitPlan.Size = new System.Drawing.Size(99, 22);
            this.txtFertZeitPlan.TabIndex = 37;
            this.txtFertZeitPlan.VorbelegungAktiv = false;
            // 
            // txtTeInclStillIst
            // 
            this.txtTeInclStillIst.ControlBOProperty = null;
            this.txtTeInclStillIst.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTeInclStillIst.Location = new System.Drawing.Point(281, 90);
            this.txtTeInclStillIst.Name = "txtTeInclStillIst";
            this.txtTeInclStillIst.ReadOnly = true;
            this.txtTeInclStillIst.Size = new System.Drawing.Size(99, 22);
            this.txtTeInclStillIst.TabIndex = 36;
            this.txtTeInclStillIst.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel17
            // 
            this.lanveNiaLabel17.AutoSize = true;
            this.lanveNiaLabel17.Location = new System.Drawing.Point(6, 93);
            this.lanveNiaLabel17.Name = "lanveNiaLabel17";
            this.lanveNiaLabel17.Size = new System.Drawing.Size(195, 14);
            this.lanveNiaLabel17.TabIndex = 35;
            this.lanveNiaLabel17.Text = "(3) Te (Min.) pro (incl. Stillstände)";
            // 
            // txtTeIst
            // 
            this.txtTeIst.ControlBOProperty = null;
            this.txtTeIst.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTeIst.Location = new System.Drawing.Point(281, 62);
            this.txtTeIst.Name = "txtTeIst";
            this.txtTeIst.ReadOnly = true;
            this.txtTeIst.Size = new System.Drawing.Size(99, 22);
            this.txtTeIst.TabIndex = 34;
            this.txtTeIst.VorbelegungAktiv = false;
            // 
            // txtTePlan
            // 
            this.txtTePlan.ControlBOProperty = null;
            this.txtTePlan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTePlan.Location = new System.Drawing.Point(176, 62);
            this.txtTePlan.Name = "txtTePlan";
            this.txtTePlan.ReadOnly = true;
            this.txtTePlan.Size = new System.Drawing.Size(99, 22);
            this.txtTePlan.TabIndex = 33;
            this.txtTePlan.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel16
            // 
            this.lanveNiaLabel16.AutoSize = true;
            this.lanveNiaLabel16.Location = new System.Drawing.Point(318, 15);
            this.lanveNiaLabel16.Name = "lanveNiaLabel16";
            this.lanveNiaLabel16.Size = new System.Drawing.Size(26, 14);
            this.lanveNiaLabel16.TabIndex = 32;
            this.lanveNiaLabel16.Text = "IST";
            this.lanveNiaLabel16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtRuestzeitIst
            // 
            this.txtRuestzeitIst.ControlBOProperty = null;
            this.txtRuestzeitIst.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRuestzeitIst.Location = new System.Drawing.Point(281, 34);
            this.txtRuestzeitIst.Name = "txtRuestzeitIst";
            this.txtRuestzeitIst.ReadOnly = true;
            this.txtRuestzeitIst.Size = new System.Drawing.Size(99, 22);
            this.txtRuestzeitIst.TabIndex = 31;
            this.txtRuestzeitIst.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel15
            // 
            this.lanveNiaLabel15.AutoSize = true;
            this.lanveNiaLabel15.Location = new System.Drawing.Point(209, 15);
            this.lanveNiaLabel15.Name = "lanveNiaLabel15";
            this.lanveNiaLabel15.Size = new System.Drawing.Size(36, 14);
            this.lanveNiaLabel15.TabIndex = 30;
            this.lanveNiaLabel15.Text = "PLAN";
            this.lanveNiaLabel15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lanveNiaLabel14
            // 
            this.lanveNiaLabel14.AutoSize = true;
            this.lanveNiaLabel14.Location = new System.Drawing.Point(6, 65);
            this.lanveNiaLabel14.Name = "lanveNiaLabel14";
            this.lanveNiaLabel14.Size = new System.Drawing.Size(101, 14);
            this.lanveNiaLabel14.TabIndex = 29;
            this.lanveNiaLabel14.Text = "(2) Te (Min.) pro";
            // 
            // txtTePro
            // 
            this.txtTePro.ControlBOProperty = null;
            this.txtTePro.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTePro.Location = new System.Drawing.Point(121, 62);
            this.txtTePro.Name = "txtTePro";
            this.txtTePro.ReadOnly = true;
            this.txtTePro.Size = new System.Drawing.Size(49, 22);
            this.txtTePro.TabIndex = 28;
            this.txtTePro.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel13
            // 
            this.lanveNiaLabel13.AutoSize = true;
            this.lanveNiaLabel13.Location = new System.Drawing.Point(6, 37);
            this.lanveNiaLabel13.Name = "lanveNiaLabel13";
            this.lanveNiaLabel13.Size = new System.Drawing.Size(108, 14);
            this.lanveNiaLabel13.TabIndex = 27;
            this.lanveNiaLabel13.Text = "(1) Rüstzeit (Std.)";
            // 
            // txtRuestzeitPlan
            // 
            this.txtRuestzeitPlan.ControlBOProperty = null;
            this.txtRuestzeitPlan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRuestzeitPlan.Location = new System.Drawing.Point(176, 34);
            this.txtRuestzeitPlan.Name = "txtRuestzeitPlan";
            this.txtRuestzeitPlan.ReadOnly = true;
            this.txtRuestzeitPlan.Size = new System.Drawing.Size(99, 22);
            this.txtRuestzeitPlan.TabIndex = 26;
            this.txtRuestzeitPlan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRuestzeitPlan.VorbelegungAktiv = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lanveNiaLabel12);
            this.groupBox2.Controls.Add(this.txtAusschuss);
            this.groupBox2.Controls.Add(this.lanveNiaLabel11);
            this.groupBox2.Controls.Add(this.txtRestmenge);
            this.groupBox2.Controls.Add(this.lanveNiaLabel8);
            this.groupBox2.Controls.Add(this.txtGutmenge);
            this.groupBox2.Controls.Add(this.lanveNiaLabel7);
            this.groupBox2.Controls.Add(this.txtGesamtmenge);
            this.groupBox2.Location = new System.Drawing.Point(8, 84);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(822, 78);
            this.groupBox2.TabIndex = 31;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Mengen";
            // 
            // lanveNiaLabel12
            // 
            this.lanveNiaLabel12.AutoSize = true;
            this.lanveNiaLabel12.Location = new System.Drawing.Point(409, 53);
            this.lanveNiaLabel12.Name = "lanveNiaLabel12";
            this.lanveNiaLabel12.Size = new System.Drawing.Size(62, 14);
            this.lanveNiaLabel12.TabIndex = 31;
            this.lanveNiaLabel12.Text = "Ausschuss";
            // 
            // txtAusschuss
            // 
            this.txtAusschuss.ControlBOProperty = null;
            this.txtAusschuss.Location = new System.Drawing.Point(483, 50);
            this.txtAusschuss.Name = "txtAusschuss";
            this.txtAusschuss.ReadOnly = true;
            this.txtAusschuss.Size = new System.Drawing.Size(99, 22);
            this.txtAusschuss.TabIndex = 30;
            this.txtAusschuss.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel11
            // 
            this.lanveNiaLabel11.AutoSize = true;
            this.lanveNiaLabel11.Location = new System.Drawing.Point(224, 53);
            this.lanveNiaLabel11.Name = "lanveNiaLabel11";
            this.lanveNiaLabel11.Size = new System.Drawing.Size(69, 14);
            this.lanveNiaLabel11.TabIndex = 29;
            this.lanveNiaLabel11.Text = "Restmenge";
            // 
            // txtRestmenge
            // 
            this.txtRestmenge.ControlBOProperty = null;
            this.txtRestmenge.Location = new System.Drawing.Point(299, 50);
            this.txtRestmenge.Name = "txtRestmenge";
            this.txtRestmenge.ReadOnly = true;
            this.txtRestmenge.Size = new System.Drawing.Size(99, 22);
            this.txtRestmenge.TabIndex = 28;
            this.txtRestmenge.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel8
            // 
            this.lanveNiaLabel8.AutoSize = true;
            this.lanveNiaLabel8.Location = new System.Drawing.Point(6, 53);
            this.lanveNiaLabel8.Name = "lanveNiaLabel8";
            this.lanveNiaLabel8.Size = new System.Drawing.Size(65, 14);
            this.lanveNiaLabel8.TabIndex = 27;
            this.lanveNiaLabel8.Text = "Gutmenge";
            // 
            // txtGutmenge
            // 
            this.txtGutmenge.ControlBOProperty = null;
            this.txtGutmenge.Location = new System.Drawing.Point(121, 50);
            this.txtGutmenge.Name = "txtGutmenge";
            this.txtGutmenge.ReadOnly = true;
            this.txtGutmenge.Size = new System.Drawing.Size(99, 22);
            this.txtGutmenge.TabIndex = 26;
            this.txtGutmenge.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel7
            // 
            this.lanveNiaLabel7.AutoSize = true;
            this.lanveNiaLabel7.Location = new System.Drawing.Point(6, 22);
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            this.lanveNiaLabel7.Size = new System.Drawing.Size(86, 14);
            this.lanveNiaLabel7.TabIndex = 25;
            this.lanveNiaLabel7.Text = "Gesamtmenge";
            // 
            // txtGesamtmenge
            // 
            this.txtGesamtmenge.ControlBOProperty = null;
            this.txtGesamtmenge.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGesamtmenge.Location = new System.Drawing.Point(121, 19);
            this.txtGesamtmenge.Name = "txtGesamtmenge";
            this.txtGesamtmenge.ReadOnly = true;
            this.txtGesamtmenge.Size = new System.Drawing.Size(99, 22);
            this.txtGesamtmenge.TabIndex = 24;
            this.txtGesamtmenge.VorbelegungAktiv = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtIstEndeUhr);
            this.groupBox1.Controls.Add(this.lanveNiaLabel5);
            this.groupBox1.Controls.Add(this.txtIstEndeDatum);
            this.groupBox1.Controls.Add(this.txtPlanendeUhr);
            this.groupBox1.Controls.Add(this.lanveNiaLabel6);
            this.groupBox1.Controls.Add(this.txtPlanendeDatum);
            this.groupBox1.Controls.Add(this.txtIstUhr);
            this.groupBox1.Controls.Add(this.lanveNiaLabel4);
            this.groupBox1.Controls.Add(this.txtIstDatum);
            this.groupBox1.Controls.Add(this.txtPlanstartUhr);
            this.groupBox1.Controls.Add(this.lanveNiaLabel3);
            this.groupBox1.Controls.Add(this.txtPlanstartDatum);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(822, 72);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Termine";
            // 
            // txtIstEndeUhr
            // 
            this.txtIstEndeUhr.ControlBOProperty = null;
            this.txtIstEndeUhr.Enabled = false;
            this.txtIstEndeUhr.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.txtIstEndeUhr.Location = new System.Drawing.Point(625, 43);
            this.txtIstEndeUhr.Name = "txtIstEndeUhr";
            this.txtIstEndeUhr.Size = new System.Drawing.Size(85, 22);
            this.txtIstEndeUhr.TabIndex = 33;
            // 
            // lanveNiaLabel5
            // 
            this.lanveNiaLabel5.AutoSize = true;
            this.lanveNiaLabel5.Location = new System.Drawing.Point(384, 49);
            this.lanveNiaLabel5.Name = "lanveNiaLabel5";
            this.lanveNiaLabel5.Size = new System.Drawing.Size(53, 14);
            this.lanveNiaLabel5.TabIndex = 32;
            this.lanveNiaLabel5.Text = "Ist-Ende";
            // 
            // txtIstEndeDatum
            // 
            this.txtIstEndeDatum.ControlBOProperty = null;
            this.txtIstEndeDatum.Enabled = false;
            this.txtIstEndeDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtIstEndeDatum.Location = new System.Drawing.Point(483, 43);
            this.txtIstEndeDatum.Name = "txtIstEndeDatum";
            this.txtIstEndeDatum.Size = new System.Drawing.Size(136, 22);
            this.txtIstEndeDatum.TabIndex = 31;
            // 
            // txtPlanendeUhr
            // 
            this.txtPlanendeUhr.ControlBOProperty = null;
            this.txtPlanendeUhr.Enabled = false;
            this.txtPlanendeUhr.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.txtPlanendeUhr.Location = new System.Drawing.Point(625, 15);
            this.txtPlanendeUhr.Name = "txtPlanendeUhr";
            this.txtPlanendeUhr.Size = new System.Drawing.Size(85, 22);
            this.txtPlanendeUhr.TabIndex = 30;
            // 
            // lanveNiaLabel6
            // 
            this.lanveNiaLabel6.AutoSize = true;
            this.lanveNiaLabel6.Location = new System.Drawing.Point(384, 21);
            this.lanveNiaLabel6.Name = "lanveNiaLabel6";
            this.lanveNiaLabel6.Size = new System.Drawing.Size(61, 14);
            this.lanveNiaLabel6.TabIndex = 29;
            this.lanveNiaLabel6.Text = "Plan-Ende";
            // 
            // txtPlanendeDatum
            // 
            this.txtPlanendeDatum.ControlBOProperty = null;
            this.txtPlanendeDatum.Enabled = false;
            this.txtPlanendeDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtPlanendeDatum.Location = new System.Drawing.Point(483, 15);
            this.txtPlanendeDatum.Name = "txtPlanendeDatum";
            this.txtPlanendeDatum.Size = new System.Drawing.Size(136, 22);
            this.txtPlanendeDatum.TabIndex = 28;
            // 
            // txtIstUhr
            // 
            this.txtIstUhr.ControlBOProperty = null;
            this.txtIstUhr.Enabled = false;
            this.txtIstUhr.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.txtIstUhr.Location = new System.Drawing.Point(263, 43);
            this.txtIstUhr.Name = "txtIstUhr";
            this.txtIstUhr.Size = new System.Drawing.Size(85, 22);
            this.txtIstUhr.TabIndex = 27;
            // 
            // lanveNiaLabel4
            // 
            this.lanveNiaLabel4.AutoSize = true;
            this.lanveNiaLabel4.Location = new System.Drawing.Point(10, 49);
            this.lanveNiaLabel4.Name = "lanveNiaLabel4";
            this.lanveNiaLabel4.Size = new System.Drawing.Size(52, 14);
            this.lanveNiaLabel4.TabIndex = 26;
            this.lanveNiaLabel4.Text = "Ist-Start";
            // 
            // txtIstDatum
            // 
            this.txtIstDatum.ControlBOProperty = null;
            this.txtIstDatum.Enabled = false;
            this.txtIstDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtIstDatum.Location = new System.Drawing.Point(121, 43);
            this.txtIstDatum.Name = "txtIstDatum";
            this.txtIstDatum.Size = new System.Drawing.Size(136, 22);
            this.txtIstDatum.TabIndex = 25;
            // 
            // txtPlanstartUhr
            // 
            this.txtPlanstartUhr.ControlBOProperty = null;
            this.txtPlanstartUhr.Enabled = false;
            this.txtPlanstartUhr.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.txtPlanstartUhr.Location = new System.Drawing.Point(263, 15);
            this.txtPlanstartUhr.Name = "txtPlanstartUhr";
            this.txtPlanstartUhr.Size = new System.Drawing.Size(85, 22);
            this.txtPlanstartUhr.TabIndex = 24;
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.AutoSize = true;
            this.lanveNiaLabel3.Location = new System.Drawing.Point(10, 21);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(60, 14);
            this.lanveNiaLabel3.TabIndex = 23;
            this.lanveNiaLabel3.Text = "Plan-Start";
            // 
            // txtPlanstartDatum
            // 
            this.txtPlanstartDatum.ControlBOProperty = null;
            this.txtPlanstartDatum.Enabled = false;
            this.txtPlanstartDatum.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtPlanstartDatum.Location = new System.Drawing.Point(121, 15);
            this.txtPlanstartDatum.Name = "txtPlanstartDatum";
            this.txtPlanstartDatum.Size = new System.Drawing.Size(136, 22);
            this.txtPlanstartDatum.TabIndex = 22;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(839, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRefresh.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.automatischerRefreshToolStripMenuItem});
            this.tsRefresh.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.History;
            this.tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new System.Drawing.Size(32, 22);
            this.tsRefresh.Text = "toolStripSplitButton1";
            this.tsRefresh.ButtonClick += new System.EventHandler(this.TsRefreshButtonClick);
            // 
            // automatischerRefreshToolStripMenuItem
            // 
            this.automatischerRefreshToolStripMenuItem.CheckOnClick = true;
            this.automatischerRefreshToolStripMenuItem.Name = "automatischerRefreshToolStripMenuItem";
            this.automatischerRefreshToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.automatischerRefreshToolStripMenuItem.Text = "Aktualisierungstimer aktiv";
            this.automatischerRefreshToolStripMenuItem.CheckStateChanged += new System.EventHandler(this.AutomatischerRefreshToolStripMenuItemCheckStateChanged);
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(397, 59);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(73, 14);
            this.lanveNiaLabel2.TabIndex = 29;
            this.lanveNiaLabel2.Text = "Kostenstelle";
            // 
            // txtKostst
            // 
            this.txtKostst.ControlBOProperty = null;
            this.txtKostst.Location = new System.Drawing.Point(496, 56);
            this.txtKostst.Name = "txtKostst";
            this.txtKostst.ReadOnly = true;
            this.txtKostst.Size = new System.Drawing.Size(201, 22);
            this.txtKostst.TabIndex = 28;
            this.txtKostst.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(624, 31);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(12, 14);
            this.lanveNiaLabel1.TabIndex = 27;
            this.lanveNiaLabel1.Text = "/";
            // 
            // txtArbgangnr
            // 
            this.txtArbgangnr.ControlBOProperty = null;
            this.txtArbgangnr.Location = new System.Drawing.Point(644, 28);
            this.txtArbgangnr.Name = "txtArbgangnr";
            this.txtArbgangnr.ReadOnly = true;
            this.txtArbgangnr.Size = new System.Drawing.Size(53, 22);
            this.txtArbgangnr.TabIndex = 26;
            this.txtArbgangnr.VorbelegungAktiv = false;
            // 
            // lblBANr
            // 
            this.lblBANr.AutoSize = true;
            this.lblBANr.Location = new System.Drawing.Point(397, 31);
            this.lblBANr.Name = "lblBANr";
            this.lblBANr.Size = new System.Drawing.Size(42, 14);
            this.lblBANr.TabIndex = 25;
            this.lblBANr.Text = "BA-Nr.";
            // 
            // txtBetaufnr
            // 
            this.txtBetaufnr.ControlBOProperty = null;
            this.txtBetaufnr.Location = new System.Drawing.Point(496, 28);
            this.txtBetaufnr.Name = "txtBetaufnr";
            this.txtBetaufnr.ReadOnly = true;
            this.txtBetaufnr.Size = new System.Drawing.Size(122, 22);
            this.txtBetaufnr.TabIndex = 24;
            this.txtBetaufnr.VorbelegungAktiv = false;
            // 
            // lblBezeichnung
            // 
            this.lblBezeichnung.AutoSize = true;
            this.lblBezeichnung.Location = new System.Drawing.Point(11, 59);
            this.lblBezeichnung.Name = "lblBezeichnung";
            this.lblBezeichnung.Size = new System.Drawing.Size(76, 14);
            this.lblBezeichnung.TabIndex = 23;
            this.lblBezeichnung.Text = "Bezeichnung";
            // 
            // txtArtbez
            // 
            this.txtArtbez.ControlBOProperty = null;
            this.txtArtbez.Location = new System.Drawing.Point(133, 56);
            this.txtArtbez.Name = "txtArtbez";
            this.txtArtbez.ReadOnly = true;
            this.txtArtbez.Size = new System.Drawing.Size(227, 22);
            this.txtArtbez.TabIndex = 22;
            this.txtArtbez.VorbelegungAktiv = false;
            // 
            // lblArtikel
            // 
            this.lblArtikel.AutoSize = true;
            this.lblArtikel.Location = new System.Drawing.Point(11, 31);
            this.lblArtikel.Name = "lblArtikel";
            this.lblArtikel.Size = new System.Drawing.Size(61, 14);
            this.lblArtikel.TabIndex = 21;
            this.lblArtikel.Text = "Artikel-Nr.";
            // 
            // txtArtnr
            // 
            this.txtArtnr.ControlBOProperty = null;
            this.txtArtnr.Location = new System.Drawing.Point(133, 28);
            this.txtArtnr.Name = "txtArtnr";
            this.txtArtnr.ReadOnly = true;
            this.txtArtnr.Size = new System.Drawing.Size(227, 22);
            this.txtArtnr.TabIndex = 20;
            this.txtArtnr.VorbelegungAktiv = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 678);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(839, 22);
            this.statusStrip1.TabIndex = 30;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 10000;
            this.timerRefresh.Tick += new System.EventHandler(this.TimerRefreshTick);
            // 
            // lanveNiaMDEForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 700);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lanveNiaLabel2);
            this.Controls.Add(this.txtKostst);
            this.Controls.Add(this.lanveNiaLabel1);
            this.Controls.Add(this.txtArbgangnr);
            this.Controls.Add(this.lblBANr);
            this.Controls.Add(this.txtBetaufnr);
            this.Controls.Add(this.lblBezeichnung);
            this.Controls.Add(this.txtArtbez);
            this.Controls.Add(this.lblArtikel);
            this.Controls.Add(this.txtArtnr);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.tabControl1);
            this.Name = "lanveNiaMDEForm";
            this.ShowInTaskbar = false;
            this.Text = "MDE-Anzeige";
            this.tabControl1.ResumeLayout(false);
            this.tabPageGesamt.ResumeLayout(false);
            this.tabPageGesamt.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageGesamt;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private lanveNiaLabel lanveNiaLabel2;
        private lanveNiaTextbox txtKostst;
        private lanveNiaLabel lanveNiaLabel1;
        private lanveNiaTextbox txtArbgangnr;
        private lanveNiaLabel lblBANr;
        private lanveNiaTextbox txtBetaufnr;
        private lanveNiaLabel lblBezeichnung;
        private lanveNiaTextbox txtArtbez;
        private lanveNiaLabel lblArtikel;
        private lanveNiaTextbox txtArtnr;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private lanveNiaLabel lanveNiaLabel12;
        private lanveNiaTextbox txtAusschuss;
        private lanveNiaLabel lanveNiaLabel11;
        private lanveNiaTextbox txtRestmenge;
        private lanveNiaLabel lanveNiaLabel8;
        private lanveNiaTextbox txtGutmenge;
        private lanveNiaLabel lanveNiaLabel7;
        private lanveNiaTextbox txtGesamtmenge;
        private System.Windows.Forms.GroupBox groupBox1;
        private lanveNiaDateTimeBox txtIstEndeUhr;
        private lanveNiaLabel lanveNiaLabel5;
        private lanveNiaDateTimeBox txtIstEndeDatum;
        private lanveNiaDateTimeBox txtPlanendeUhr;
        private lanveNiaLabel lanveNiaLabel6;
        private lanveNiaDateTimeBox txtPlanendeDatum;
        private lanveNiaDateTimeBox txtIstUhr;
        private lanveNiaLabel lanveNiaLabel4;
        private lanveNiaDateTimeBox txtIstDatum;
        private lanveNiaDateTimeBox txtPlanstartUhr;
        private lanveNiaLabel lanveNiaLabel3;
        private lanveNiaDateTimeBox txtPlanstartDatum;
        private System.Windows.Forms.ToolStripSplitButton tsRefresh;
        private System.Windows.Forms.ToolStripMenuItem automatischerRefreshToolStripMenuItem;
        private System.Windows.Forms.Timer timerRefresh;
        private System.Windows.Forms.Panel panel2;
        private lanveNiaLabel lanveNiaLabel10;
        private lanveNiaLabel lanveNiaLabel9;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private lanveNiaTextbox txtFertZeitAbw;
        private lanveNiaTextbox txtTeAbw;
        private lanveNiaLabel lanveNiaLabel20;
        private lanveNiaTextbox txtRuestzeitabw;
        private lanveNiaTextbox txtUnterbrech;
        private lanveNiaLabel lanveNiaLabel19;
        private lanveNiaTextbox txtFertZeitIst;
        private lanveNiaLabel lanveNiaLabel18;
        private lanveNiaTextbox txtFertZeitPlan;
        private lanveNiaTextbox txtTeInclStillIst;
        private lanveNiaLabel lanveNiaLabel17;
        private lanveNiaTextbox txtTeIst;
        private lanveNiaTextbox txtTePlan;
        private lanveNiaLabel lanveNiaLabel16;
        private lanveNiaTextbox txtRuestzeitIst;
        private lanveNiaLabel lanveNiaLabel15;
        private lanveNiaLabel lanveNiaLabel14;
        private lanveNiaTextbox txtTePro;
        private lanveNiaLabel lanveNiaLabel13;
        private lanveNiaTextbox txtRuestzeitPlan;
        private lanveNiaTextbox txtGeslf3Ist;
        private lanveNiaLabel lanveNiaLabel26;
        private lanveNiaTextbox txtGeslf2Ist;
        private lanveNiaLabel lanveNiaLabel25;
        private lanveNiaTextbox txtGeslf2Plan;
        private lanveNiaTextbox txtRestlf3ist;
        private lanveNiaLabel lanveNiaLabel24;
        private lanveNiaLabel lanveNiaLabel21;
        private lanveNiaTextbox txtRestlf2ist;
        private lanveNiaLabel lanveNiaLabel22;
        private lanveNiaLabel lanveNiaLabel23;
        private lanveNiaTextbox txtRestlf2plan;
        private System.Windows.Forms.GroupBox groupBox4;
        private lanveNiaTextbox txtUnterbrech4Proz;
        private lanveNiaTextbox txtUnterbrech3Proz;
        private lanveNiaTextbox txtUnterbrech2Proz;
        private lanveNiaTextbox txtUnterbrech1Proz;
        private lanveNiaTextbox txtUnterbrech4Std;
        private lanveNiaTextbox txtUnterbrech3Std;
        private lanveNiaTextbox txtUnterbrech2Std;
        private lanveNiaTextbox txtUnterbrech4;
        private lanveNiaTextbox txtUnterbrech3;
        private lanveNiaTextbox txtUnterbrech1Std;
        private lanveNiaTextbox txtUnterbrech2;
        private lanveNiaTextbox txtUnterbrech1;
        private lanveNiaLabel lanveNiaLabel29;
        private lanveNiaLabel lanveNiaLabel28;
        private lanveNiaTextbox txtKapazfakt;
        private lanveNiaLabel lanveNiaLabel27;
        private lanveNiaTextbox txtAngfakt;
        private lanveNiaTextbox txtUnterbrech8Proz;
        private lanveNiaTextbox txtUnterbrech7Proz;
        private lanveNiaTextbox txtUnterbrech6Proz;
        private lanveNiaTextbox txtUnterbrech5Proz;
        private lanveNiaTextbox txtUnterbrech8Std;
        private lanveNiaTextbox txtUnterbrech7Std;
        private lanveNiaTextbox txtUnterbrech6Std;
        private lanveNiaTextbox txtUnterbrech8;
        private lanveNiaTextbox txtUnterbrech7;
        private lanveNiaTextbox txtUnterbrech5Std;
        private lanveNiaTextbox txtUnterbrech6;
        private lanveNiaTextbox txtUnterbrech5;
        private lanveNiaLabel lanveNiaLabel31;
        private lanveNiaLabel lanveNiaLabel30;
    }
}
