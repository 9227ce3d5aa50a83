namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class lanveNiaSettingsStartupWizard
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaSettingsStartupWizard));
            this.cmdAbort = new System.Windows.Forms.Button();
            this.cmdWeiter = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.lblSchritt = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.cmdBack = new System.Windows.Forms.Button();
            this.wizardTabControl = new ubControls.wizardTabControl();
            this.tabPageInit = new ubControls.Base.lanveNiaMetroBaseTabPage();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbLanguage = new ubControls.lanveNiaCombobox(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPageERPAuswahl = new ubControls.Base.lanveNiaMetroBaseTabPage();
            this.opgERPAuswahl = new System.Windows.Forms.GroupBox();
            this.rbtnMJDotNet = new System.Windows.Forms.RadioButton();
            this.rbtnMJVFP = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.tabPageVFPSettings = new ubControls.Base.lanveNiaMetroBaseTabPage();
            this.lblVfpClientverzvalid = new System.Windows.Forms.Label();
            this.lblVfpQuellDbfsInvalid2 = new System.Windows.Forms.Label();
            this.lblVfpQuellDbfsInvalid = new System.Windows.Forms.Label();
            this.cmbQuelluser = new System.Windows.Forms.ComboBox();
            this.lblcmbQuelluser = new System.Windows.Forms.Label();
            this.cmdFolder = new System.Windows.Forms.Button();
            this.txtVFPClientPath = new ubControls.lanveNiaTextbox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.cmdGetVFPDBFSFolder = new System.Windows.Forms.Button();
            this.txtVFPDBFSPath = new ubControls.lanveNiaTextbox(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.tabPageDotNetSettings = new ubControls.Base.lanveNiaMetroBaseTabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtDotNetMajestyMandant = new ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel2 = new ubControls.lanveNiaLabel(this.components);
            this.txtDotNetMajestyUser = new ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel1 = new ubControls.lanveNiaLabel(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDotNetPasswort = new ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel31 = new ubControls.lanveNiaLabel(this.components);
            this.txtDotNetBenutzer = new ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel30 = new ubControls.lanveNiaLabel(this.components);
            this.txtDotNetDatenbank = new ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaLabel29 = new ubControls.lanveNiaLabel(this.components);
            this.txtDotNetServer = new ubControls.lanveNiaTextbox(this.components);
            this.lblServer = new ubControls.lanveNiaLabel(this.components);
            this.tabPageEnde = new ubControls.Base.lanveNiaMetroBaseTabPage();
            this.wizardTabControl.SuspendLayout();
            this.tabPageInit.SuspendLayout();
            this.tabPageERPAuswahl.SuspendLayout();
            this.opgERPAuswahl.SuspendLayout();
            this.tabPageVFPSettings.SuspendLayout();
            this.tabPageDotNetSettings.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAbort
            // 
            this.cmdAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.cmdAbort.Location = new System.Drawing.Point(23, 371);
            this.cmdAbort.Name = "cmdAbort";
            this.cmdAbort.Size = new System.Drawing.Size(75, 23);
            this.cmdAbort.TabIndex = 2;
            this.cmdAbort.Text = "Abbrechen";
            this.cmdAbort.UseVisualStyleBackColor = true;
            // 
            // cmdWeiter
            // 
            this.cmdWeiter.Location = new System.Drawing.Point(487, 371);
            this.cmdWeiter.Name = "cmdWeiter";
            this.cmdWeiter.Size = new System.Drawing.Size(75, 23);
            this.cmdWeiter.TabIndex = 0;
            this.cmdWeiter.Text = "Weiter";
            this.cmdWeiter.UseVisualStyleBackColor = true;
            this.cmdWeiter.Click += new System.EventHandler(this.CmdWeiterClick);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // lblSchritt
            // 
            this.lblSchritt.AutoSize = true;
            this.lblSchritt.BackColor = System.Drawing.Color.Transparent;
            this.lblSchritt.ForeColor = System.Drawing.Color.White;
            this.lblSchritt.Location = new System.Drawing.Point(14, 57);
            this.lblSchritt.Name = "lblSchritt";
            this.lblSchritt.Size = new System.Drawing.Size(76, 13);
            this.lblSchritt.TabIndex = 9;
            this.lblSchritt.Text = "Schritt 1 von 3";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.Location = new System.Drawing.Point(14, 169);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 16);
            this.label8.TabIndex = 15;
            // 
            // cmdBack
            // 
            this.cmdBack.Enabled = false;
            this.cmdBack.Location = new System.Drawing.Point(406, 371);
            this.cmdBack.Name = "cmdBack";
            this.cmdBack.Size = new System.Drawing.Size(75, 23);
            this.cmdBack.TabIndex = 1;
            this.cmdBack.Text = "Zurück";
            this.cmdBack.UseVisualStyleBackColor = true;
            this.cmdBack.Click += new System.EventHandler(this.CmdBackClick);
            // 
            // wizardTabControl
            // 
            this.wizardTabControl.Controls.Add(this.tabPageInit);
            this.wizardTabControl.Controls.Add(this.tabPageERPAuswahl);
            this.wizardTabControl.Controls.Add(this.tabPageVFPSettings);
            this.wizardTabControl.Controls.Add(this.tabPageDotNetSettings);
            this.wizardTabControl.Controls.Add(this.tabPageEnde);
            this.wizardTabControl.Location = new System.Drawing.Point(23, 73);
            this.wizardTabControl.Multiline = true;
            this.wizardTabControl.Name = "wizardTabControl";
            this.wizardTabControl.SelectedIndex = 0;
            this.wizardTabControl.Size = new System.Drawing.Size(567, 292);
            this.wizardTabControl.TabIndex = 16;
            // 
            // tabPageInit
            // 
            this.tabPageInit.Controls.Add(this.linkLabel1);
            this.tabPageInit.Controls.Add(this.label1);
            this.tabPageInit.Controls.Add(this.label14);
            this.tabPageInit.Controls.Add(this.cmbLanguage);
            this.tabPageInit.Controls.Add(this.label2);
            this.tabPageInit.Controls.Add(this.label7);
            this.tabPageInit.Controls.Add(this.label6);
            this.tabPageInit.Controls.Add(this.label5);
            this.tabPageInit.Controls.Add(this.label3);
            this.tabPageInit.Controls.Add(this.label10);
            this.tabPageInit.HorizontalScrollbarBarColor = true;
            this.tabPageInit.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageInit.HorizontalScrollbarSize = 10;
            this.tabPageInit.Location = new System.Drawing.Point(4, 22);
            this.tabPageInit.Name = "tabPageInit";
            this.tabPageInit.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInit.Size = new System.Drawing.Size(559, 266);
            this.tabPageInit.TabIndex = 0;
            this.tabPageInit.Text = "tabPageInit";
            this.tabPageInit.UseVisualStyleBackColor = true;
            this.tabPageInit.VerticalScrollbarBarColor = true;
            this.tabPageInit.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageInit.VerticalScrollbarSize = 10;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(9, 149);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(123, 13);
            this.linkLabel1.TabIndex = 36;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "support@vendor.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(6, 131);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(357, 16);
            this.label1.TabIndex = 35;
            this.label1.Text = "Für eine Trialversion wenden Sie sich bitte an Majesty:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label14.Location = new System.Drawing.Point(9, 191);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(255, 16);
            this.label14.TabIndex = 34;
            this.label14.Text = "Bitte wählen Sie die gewünschte Sprache:";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(270, 190);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(153, 21);
            this.cmbLanguage.TabIndex = 33;
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.CmbLanguageSelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(6, 112);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(479, 16);
            this.label2.TabIndex = 32;
            this.label2.Text = "Lizenzdatei sein, können Sie das Produkt auch als Trial-Version 30 Tage testen.\r\n";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label7.Location = new System.Drawing.Point(6, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(474, 16);
            this.label7.TabIndex = 29;
            this.label7.Text = "Bitte lizenzieren Sie Ihr Produkt im ersten Schritt. Sollten Sie nicht im Besitz einer";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label6.Location = new System.Drawing.Point(6, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 16);
            this.label6.TabIndex = 28;
            this.label6.Text = "durchgeführt.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(6, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(520, 16);
            this.label5.TabIndex = 27;
            this.label5.Text = "Dieser Einrichtungsassistent dient zur initialen Einrichtung und wird nur beim ersten Start";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(6, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 16);
            this.label3.TabIndex = 26;
            this.label3.Text = "von Majesty.Net.";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label10.Location = new System.Drawing.Point(6, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(524, 16);
            this.label10.TabIndex = 25;
            this.label10.Text = "Herzlich Willkommen zum Einrchtungsassistenten der graphischen Ressourcenplanung";
            // 
            // tabPageERPAuswahl
            // 
            this.tabPageERPAuswahl.Controls.Add(this.opgERPAuswahl);
            this.tabPageERPAuswahl.Controls.Add(this.label15);
            this.tabPageERPAuswahl.HorizontalScrollbarBarColor = true;
            this.tabPageERPAuswahl.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageERPAuswahl.HorizontalScrollbarSize = 10;
            this.tabPageERPAuswahl.Location = new System.Drawing.Point(4, 22);
            this.tabPageERPAuswahl.Name = "tabPageERPAuswahl";
            this.tabPageERPAuswahl.Size = new System.Drawing.Size(559, 266);
            this.tabPageERPAuswahl.TabIndex = 4;
            this.tabPageERPAuswahl.Text = "tabPageERPAuswahl";
            this.tabPageERPAuswahl.UseVisualStyleBackColor = true;
            this.tabPageERPAuswahl.VerticalScrollbarBarColor = true;
            this.tabPageERPAuswahl.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageERPAuswahl.VerticalScrollbarSize = 10;
            // 
            // opgERPAuswahl
            // 
            this.opgERPAuswahl.Controls.Add(this.rbtnMJDotNet);
            this.opgERPAuswahl.Controls.Add(this.rbtnMJVFP);
            this.opgERPAuswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.opgERPAuswahl.Location = new System.Drawing.Point(11, 40);
            this.opgERPAuswahl.Name = "opgERPAuswahl";
            this.opgERPAuswahl.Size = new System.Drawing.Size(329, 76);
            this.opgERPAuswahl.TabIndex = 43;
            this.opgERPAuswahl.TabStop = false;
            this.opgERPAuswahl.Text = "ERP-System";
            // 
            // rbtnMJDotNet
            // 
            this.rbtnMJDotNet.AutoSize = true;
            this.rbtnMJDotNet.Location = new System.Drawing.Point(6, 41);
            this.rbtnMJDotNet.Name = "rbtnMJDotNet";
            this.rbtnMJDotNet.Size = new System.Drawing.Size(94, 19);
            this.rbtnMJDotNet.TabIndex = 1;
            this.rbtnMJDotNet.Text = "Majesty.NET";
            this.rbtnMJDotNet.UseVisualStyleBackColor = true;
            // 
            // rbtnMJVFP
            // 
            this.rbtnMJVFP.AutoSize = true;
            this.rbtnMJVFP.Checked = true;
            this.rbtnMJVFP.Location = new System.Drawing.Point(6, 19);
            this.rbtnMJVFP.Name = "rbtnMJVFP";
            this.rbtnMJVFP.Size = new System.Drawing.Size(92, 19);
            this.rbtnMJVFP.TabIndex = 0;
            this.rbtnMJVFP.TabStop = true;
            this.rbtnMJVFP.Text = "Majesty.VFP";
            this.rbtnMJVFP.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label15.Location = new System.Drawing.Point(9, 12);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(331, 16);
            this.label15.TabIndex = 42;
            this.label15.Text = "Bitte wählen Sie das zu verbindende ERP-System aus:";
            // 
            // tabPageVFPSettings
            // 
            this.tabPageVFPSettings.Controls.Add(this.lblVfpClientverzvalid);
            this.tabPageVFPSettings.Controls.Add(this.lblVfpQuellDbfsInvalid2);
            this.tabPageVFPSettings.Controls.Add(this.lblVfpQuellDbfsInvalid);
            this.tabPageVFPSettings.Controls.Add(this.cmbQuelluser);
            this.tabPageVFPSettings.Controls.Add(this.lblcmbQuelluser);
            this.tabPageVFPSettings.Controls.Add(this.cmdFolder);
            this.tabPageVFPSettings.Controls.Add(this.txtVFPClientPath);
            this.tabPageVFPSettings.Controls.Add(this.label4);
            this.tabPageVFPSettings.Controls.Add(this.cmdGetVFPDBFSFolder);
            this.tabPageVFPSettings.Controls.Add(this.txtVFPDBFSPath);
            this.tabPageVFPSettings.Controls.Add(this.label11);
            this.tabPageVFPSettings.HorizontalScrollbarBarColor = true;
            this.tabPageVFPSettings.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageVFPSettings.HorizontalScrollbarSize = 10;
            this.tabPageVFPSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageVFPSettings.Name = "tabPageVFPSettings";
            this.tabPageVFPSettings.Size = new System.Drawing.Size(559, 266);
            this.tabPageVFPSettings.TabIndex = 2;
            this.tabPageVFPSettings.Text = "tabPageVFPSettings";
            this.tabPageVFPSettings.UseVisualStyleBackColor = true;
            this.tabPageVFPSettings.VerticalScrollbarBarColor = true;
            this.tabPageVFPSettings.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageVFPSettings.VerticalScrollbarSize = 10;
            // 
            // lblVfpClientverzvalid
            // 
            this.lblVfpClientverzvalid.AutoSize = true;
            this.lblVfpClientverzvalid.BackColor = System.Drawing.Color.Transparent;
            this.lblVfpClientverzvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.lblVfpClientverzvalid.ForeColor = System.Drawing.Color.Red;
            this.lblVfpClientverzvalid.Location = new System.Drawing.Point(9, 63);
            this.lblVfpClientverzvalid.Name = "lblVfpClientverzvalid";
            this.lblVfpClientverzvalid.Size = new System.Drawing.Size(462, 16);
            this.lblVfpClientverzvalid.TabIndex = 36;
            this.lblVfpClientverzvalid.Text = "Dies ist kein gültiger MAJESTY-Client-Ordner! (Beispiele: C:\\MAJESTY2 etc.)";
            this.lblVfpClientverzvalid.Visible = false;
            // 
            // lblVfpQuellDbfsInvalid2
            // 
            this.lblVfpQuellDbfsInvalid2.AutoSize = true;
            this.lblVfpQuellDbfsInvalid2.BackColor = System.Drawing.Color.Transparent;
            this.lblVfpQuellDbfsInvalid2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.lblVfpQuellDbfsInvalid2.ForeColor = System.Drawing.Color.Red;
            this.lblVfpQuellDbfsInvalid2.Location = new System.Drawing.Point(9, 155);
            this.lblVfpQuellDbfsInvalid2.Name = "lblVfpQuellDbfsInvalid2";
            this.lblVfpQuellDbfsInvalid2.Size = new System.Drawing.Size(523, 16);
            this.lblVfpQuellDbfsInvalid2.TabIndex = 35;
            this.lblVfpQuellDbfsInvalid2.Text = "Sie kennen den DBFS-Ordner nicht?  support@vendor.example oder Tel.: 00000/00000-0";
            this.lblVfpQuellDbfsInvalid2.Visible = false;
            // 
            // lblVfpQuellDbfsInvalid
            // 
            this.lblVfpQuellDbfsInvalid.AutoSize = true;
            this.lblVfpQuellDbfsInvalid.BackColor = System.Drawing.Color.Transparent;
            this.lblVfpQuellDbfsInvalid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            this.lblVfpQuellDbfsInvalid.ForeColor = System.Drawing.Color.Red;
            this.lblVfpQuellDbfsInvalid.Location = new System.Drawing.Point(9, 135);
            this.lblVfpQuellDbfsInvalid.Name = "lblVfpQuellDbfsInvalid";
            this.lblVfpQuellDbfsInvalid.Size = new System.Drawing.Size(473, 16);
            this.lblVfpQuellDbfsInvalid.TabIndex = 34;
            this.lblVfpQuellDbfsInvalid.Text = "Dies ist kein gültiger DBFS-Ordner! (Beispiele: U:\\DBFS.001, M:\\DBFS.001 etc.)";
            this.lblVfpQuellDbfsInvalid.Visible = false;
            // 
            // cmbQuelluser
            // 
            this.cmbQuelluser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQuelluser.Enabled = false;
            this.cmbQuelluser.FormattingEnabled = true;
            this.cmbQuelluser.Location = new System.Drawing.Point(12, 197);
            this.cmbQuelluser.Name = "cmbQuelluser";
            this.cmbQuelluser.Size = new System.Drawing.Size(353, 21);
            this.cmbQuelluser.TabIndex = 33;
            this.cmbQuelluser.Visible = false;
            // 
            // lblcmbQuelluser
            // 
            this.lblcmbQuelluser.AutoSize = true;
            this.lblcmbQuelluser.BackColor = System.Drawing.Color.Transparent;
            this.lblcmbQuelluser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblcmbQuelluser.Location = new System.Drawing.Point(9, 178);
            this.lblcmbQuelluser.Name = "lblcmbQuelluser";
            this.lblcmbQuelluser.Size = new System.Drawing.Size(387, 16);
            this.lblcmbQuelluser.TabIndex = 32;
            this.lblcmbQuelluser.Text = "Quelluser, von welchem die Einstellungen kopiert werden sollen:";
            this.lblcmbQuelluser.Visible = false;
            // 
            // cmdFolder
            // 
            this.cmdFolder.Location = new System.Drawing.Point(372, 37);
            this.cmdFolder.Name = "cmdFolder";
            this.cmdFolder.Size = new System.Drawing.Size(35, 23);
            this.cmdFolder.TabIndex = 1;
            this.cmdFolder.Text = "...";
            this.cmdFolder.UseVisualStyleBackColor = true;
            this.cmdFolder.Click += new System.EventHandler(this.CmdFolderClick);
            // 
            // txtVFPClientPath
            // 
            this.txtVFPClientPath.ControlBOProperty = null;
            this.txtVFPClientPath.Location = new System.Drawing.Point(12, 38);
            this.txtVFPClientPath.Name = "txtVFPClientPath";
            this.txtVFPClientPath.Size = new System.Drawing.Size(353, 20);
            this.txtVFPClientPath.TabIndex = 0;
            this.txtVFPClientPath.VorbelegungAktiv = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(9, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(453, 16);
            this.label4.TabIndex = 31;
            this.label4.Text = "Bitte wählen Sie das Installationsverzeichnis des MAJESTY.VFP Client aus:\r\n";
            // 
            // cmdGetVFPDBFSFolder
            // 
            this.cmdGetVFPDBFSFolder.Location = new System.Drawing.Point(372, 107);
            this.cmdGetVFPDBFSFolder.Name = "cmdGetVFPDBFSFolder";
            this.cmdGetVFPDBFSFolder.Size = new System.Drawing.Size(35, 23);
            this.cmdGetVFPDBFSFolder.TabIndex = 3;
            this.cmdGetVFPDBFSFolder.Text = "...";
            this.cmdGetVFPDBFSFolder.UseVisualStyleBackColor = true;
            this.cmdGetVFPDBFSFolder.Click += new System.EventHandler(this.CmdGetVfpdbfsFolderClick);
            // 
            // txtVFPDBFSPath
            // 
            this.txtVFPDBFSPath.ControlBOProperty = null;
            this.txtVFPDBFSPath.Location = new System.Drawing.Point(12, 109);
            this.txtVFPDBFSPath.Name = "txtVFPDBFSPath";
            this.txtVFPDBFSPath.Size = new System.Drawing.Size(353, 20);
            this.txtVFPDBFSPath.TabIndex = 2;
            this.txtVFPDBFSPath.VorbelegungAktiv = false;
            this.txtVFPDBFSPath.Validated += new System.EventHandler(this.TxtVfpdbfsPathValidated);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label11.Location = new System.Drawing.Point(9, 84);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(356, 16);
            this.label11.TabIndex = 27;
            this.label11.Text = "Bitte wählen Sie den gewünschten Quell-DBFS-Ordner aus:";
            // 
            // tabPageDotNetSettings
            // 
            this.tabPageDotNetSettings.Controls.Add(this.groupBox2);
            this.tabPageDotNetSettings.Controls.Add(this.groupBox1);
            this.tabPageDotNetSettings.HorizontalScrollbarBarColor = true;
            this.tabPageDotNetSettings.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageDotNetSettings.HorizontalScrollbarSize = 10;
            this.tabPageDotNetSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageDotNetSettings.Name = "tabPageDotNetSettings";
            this.tabPageDotNetSettings.Size = new System.Drawing.Size(559, 266);
            this.tabPageDotNetSettings.TabIndex = 5;
            this.tabPageDotNetSettings.Text = "tabPageDotNetSettings";
            this.tabPageDotNetSettings.UseVisualStyleBackColor = true;
            this.tabPageDotNetSettings.VerticalScrollbarBarColor = true;
            this.tabPageDotNetSettings.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageDotNetSettings.VerticalScrollbarSize = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtDotNetMajestyMandant);
            this.groupBox2.Controls.Add(this.lanveNiaLabel2);
            this.groupBox2.Controls.Add(this.txtDotNetMajestyUser);
            this.groupBox2.Controls.Add(this.lanveNiaLabel1);
            this.groupBox2.Location = new System.Drawing.Point(3, 143);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(528, 77);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Majesty-Einstellungen";
            // 
            // txtDotNetMajestyMandant
            // 
            this.txtDotNetMajestyMandant.ControlBOProperty = "";
            this.txtDotNetMajestyMandant.Location = new System.Drawing.Point(183, 19);
            this.txtDotNetMajestyMandant.Name = "txtDotNetMajestyMandant";
            this.txtDotNetMajestyMandant.Size = new System.Drawing.Size(208, 20);
            this.txtDotNetMajestyMandant.TabIndex = 0;
            this.txtDotNetMajestyMandant.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lanveNiaLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel2.LabeledControl = null;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(4, 23);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(174, 16);
            this.lanveNiaLabel2.TabIndex = 62;
            this.lanveNiaLabel2.Text = "Majesty-Mandantennummer";
            // 
            // txtDotNetMajestyUser
            // 
            this.txtDotNetMajestyUser.ControlBOProperty = "";
            this.txtDotNetMajestyUser.Location = new System.Drawing.Point(183, 45);
            this.txtDotNetMajestyUser.Name = "txtDotNetMajestyUser";
            this.txtDotNetMajestyUser.Size = new System.Drawing.Size(208, 20);
            this.txtDotNetMajestyUser.TabIndex = 1;
            this.txtDotNetMajestyUser.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lanveNiaLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel1.LabeledControl = null;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(90, 45);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(88, 16);
            this.lanveNiaLabel1.TabIndex = 60;
            this.lanveNiaLabel1.Text = "Majesty-User";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDotNetPasswort);
            this.groupBox1.Controls.Add(this.lanveNiaLabel31);
            this.groupBox1.Controls.Add(this.txtDotNetBenutzer);
            this.groupBox1.Controls.Add(this.lanveNiaLabel30);
            this.groupBox1.Controls.Add(this.txtDotNetDatenbank);
            this.groupBox1.Controls.Add(this.lanveNiaLabel29);
            this.groupBox1.Controls.Add(this.txtDotNetServer);
            this.groupBox1.Controls.Add(this.lblServer);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(528, 134);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mandanten-Einstellungen";
            // 
            // txtDotNetPasswort
            // 
            this.txtDotNetPasswort.ControlBOProperty = "";
            this.txtDotNetPasswort.Location = new System.Drawing.Point(183, 105);
            this.txtDotNetPasswort.Name = "txtDotNetPasswort";
            this.txtDotNetPasswort.Size = new System.Drawing.Size(208, 20);
            this.txtDotNetPasswort.TabIndex = 3;
            this.txtDotNetPasswort.UseSystemPasswordChar = true;
            this.txtDotNetPasswort.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel31
            // 
            this.lanveNiaLabel31.AutoSize = true;
            this.lanveNiaLabel31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lanveNiaLabel31.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel31.LabeledControl = null;
            this.lanveNiaLabel31.Location = new System.Drawing.Point(44, 106);
            this.lanveNiaLabel31.Name = "lanveNiaLabel31";
            this.lanveNiaLabel31.Size = new System.Drawing.Size(134, 16);
            this.lanveNiaLabel31.TabIndex = 62;
            this.lanveNiaLabel31.Text = "Mandanten-Passwort";
            // 
            // txtDotNetBenutzer
            // 
            this.txtDotNetBenutzer.ControlBOProperty = "";
            this.txtDotNetBenutzer.Location = new System.Drawing.Point(183, 77);
            this.txtDotNetBenutzer.Name = "txtDotNetBenutzer";
            this.txtDotNetBenutzer.Size = new System.Drawing.Size(208, 20);
            this.txtDotNetBenutzer.TabIndex = 2;
            this.txtDotNetBenutzer.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel30
            // 
            this.lanveNiaLabel30.AutoSize = true;
            this.lanveNiaLabel30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lanveNiaLabel30.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel30.LabeledControl = null;
            this.lanveNiaLabel30.Location = new System.Drawing.Point(47, 78);
            this.lanveNiaLabel30.Name = "lanveNiaLabel30";
            this.lanveNiaLabel30.Size = new System.Drawing.Size(131, 16);
            this.lanveNiaLabel30.TabIndex = 60;
            this.lanveNiaLabel30.Text = "Mandanten-Benutzer";
            // 
            // txtDotNetDatenbank
            // 
            this.txtDotNetDatenbank.ControlBOProperty = "";
            this.txtDotNetDatenbank.Location = new System.Drawing.Point(183, 49);
            this.txtDotNetDatenbank.Name = "txtDotNetDatenbank";
            this.txtDotNetDatenbank.Size = new System.Drawing.Size(208, 20);
            this.txtDotNetDatenbank.TabIndex = 1;
            this.txtDotNetDatenbank.VorbelegungAktiv = false;
            // 
            // lanveNiaLabel29
            // 
            this.lanveNiaLabel29.AutoSize = true;
            this.lanveNiaLabel29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lanveNiaLabel29.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel29.LabeledControl = null;
            this.lanveNiaLabel29.Location = new System.Drawing.Point(33, 50);
            this.lanveNiaLabel29.Name = "lanveNiaLabel29";
            this.lanveNiaLabel29.Size = new System.Drawing.Size(145, 16);
            this.lanveNiaLabel29.TabIndex = 58;
            this.lanveNiaLabel29.Text = "Mandanten-Datenbank";
            // 
            // txtDotNetServer
            // 
            this.txtDotNetServer.ControlBOProperty = "";
            this.txtDotNetServer.Location = new System.Drawing.Point(183, 21);
            this.txtDotNetServer.Name = "txtDotNetServer";
            this.txtDotNetServer.Size = new System.Drawing.Size(208, 20);
            this.txtDotNetServer.TabIndex = 0;
            this.txtDotNetServer.VorbelegungAktiv = false;
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblServer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblServer.LabeledControl = null;
            this.lblServer.Location = new System.Drawing.Point(59, 22);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(119, 16);
            this.lblServer.TabIndex = 56;
            this.lblServer.Text = "Mandanten-Server";
            // 
            // tabPageEnde
            // 
            this.tabPageEnde.HorizontalScrollbarBarColor = true;
            this.tabPageEnde.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageEnde.HorizontalScrollbarSize = 10;
            this.tabPageEnde.Location = new System.Drawing.Point(4, 22);
            this.tabPageEnde.Name = "tabPageEnde";
            this.tabPageEnde.Size = new System.Drawing.Size(559, 266);
            this.tabPageEnde.TabIndex = 6;
            this.tabPageEnde.Text = "tabPageEnde";
            this.tabPageEnde.UseVisualStyleBackColor = true;
            this.tabPageEnde.VerticalScrollbarBarColor = true;
            this.tabPageEnde.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageEnde.VerticalScrollbarSize = 10;
            // 
            // lanveNiaSettingsStartupWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(613, 415);
            this.ControlBox = false;
            this.Controls.Add(this.cmdBack);
            this.Controls.Add(this.wizardTabControl);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblSchritt);
            this.Controls.Add(this.cmdAbort);
            this.Controls.Add(this.cmdWeiter);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.Name = "lanveNiaSettingsStartupWizard";
            this.Resizable = false;
            this.Style = MetroFramework.MetroColorStyle.Orange;
            this.Text = "Leitstand.Net - Einrichtungsassistent";
            this.Shown += new System.EventHandler(this.LanveNiaSettingsStartupWizardShown);
            this.wizardTabControl.ResumeLayout(false);
            this.tabPageInit.ResumeLayout(false);
            this.tabPageInit.PerformLayout();
            this.tabPageERPAuswahl.ResumeLayout(false);
            this.tabPageERPAuswahl.PerformLayout();
            this.opgERPAuswahl.ResumeLayout(false);
            this.opgERPAuswahl.PerformLayout();
            this.tabPageVFPSettings.ResumeLayout(false);
            this.tabPageVFPSettings.PerformLayout();
            this.tabPageDotNetSettings.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button cmdAbort;
        private System.Windows.Forms.Button cmdWeiter;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label lblSchritt;
        private System.Windows.Forms.Label label8;
        private ubControls.wizardTabControl wizardTabControl;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button cmdGetVFPDBFSFolder;
        private ubControls.lanveNiaTextbox txtVFPDBFSPath;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdFolder;
        private ubControls.lanveNiaTextbox txtVFPClientPath;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label14;
        private ubControls.lanveNiaCombobox cmbLanguage;
        private System.Windows.Forms.GroupBox opgERPAuswahl;
        private System.Windows.Forms.RadioButton rbtnMJDotNet;
        private System.Windows.Forms.RadioButton rbtnMJVFP;
        private System.Windows.Forms.Label label15;
        private ubControls.Base.lanveNiaMetroBaseTabPage tabPageInit;
        private ubControls.Base.lanveNiaMetroBaseTabPage tabPageVFPSettings;
        private ubControls.Base.lanveNiaMetroBaseTabPage tabPageERPAuswahl;
        private ubControls.Base.lanveNiaMetroBaseTabPage tabPageDotNetSettings;
        private ubControls.Base.lanveNiaMetroBaseTabPage tabPageEnde;
        private System.Windows.Forms.GroupBox groupBox2;
        private ubControls.lanveNiaTextbox txtDotNetMajestyMandant;
        private ubControls.lanveNiaLabel lanveNiaLabel2;
        private ubControls.lanveNiaTextbox txtDotNetMajestyUser;
        private ubControls.lanveNiaLabel lanveNiaLabel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private ubControls.lanveNiaTextbox txtDotNetPasswort;
        private ubControls.lanveNiaLabel lanveNiaLabel31;
        private ubControls.lanveNiaTextbox txtDotNetBenutzer;
        private ubControls.lanveNiaLabel lanveNiaLabel30;
        private ubControls.lanveNiaTextbox txtDotNetDatenbank;
        private ubControls.lanveNiaLabel lanveNiaLabel29;
        private ubControls.lanveNiaTextbox txtDotNetServer;
        private ubControls.lanveNiaLabel lblServer;
        private System.Windows.Forms.ComboBox cmbQuelluser;
        private System.Windows.Forms.Label lblcmbQuelluser;
        private System.Windows.Forms.Label lblVfpQuellDbfsInvalid;
        private System.Windows.Forms.Label lblVfpQuellDbfsInvalid2;
        private System.Windows.Forms.Label lblVfpClientverzvalid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
