/*
 * Shows a read-only information dialog about the running application and its loaded data. The
 * constructor runs InitializeComponent first, so the designer-built labels and text boxes exist
 * before it fills them once with job and bar counts from DataStoreManager.ArbeitsgangList, the
 * data load time, the OLEDB driver version, the application version, two folder paths, a computed
 * timestamp and the processor count. Nothing refreshes afterwards. Two buttons pass the shown
 * folder paths to Process.Start, and the link opens the license dialog modally.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using log4net.Appender;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using ubEnumerations = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using lanveNiaLicenseInfo = BRIRITOR.Selbetra.Leitstand.PresentationLayer.Forms.lanveNiaLicenseInfo;

using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
// ReSharper disable InconsistentNaming

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary> 
    /// Summary description for lanveNiaInfo.
    /// </summary>
    public class lanveNiaInfo : lanveNiaMetroForm
    {
        #region Components
        private Label lblVersionsinfo;
        private lanveNiaTextbox txtAnwendungsdaten;
        private GroupBox groupBox1;
        private Button cmdApplikationspfadOpen;
        private lanveNiaLabel lanveNiaLabel4;
        private lanveNiaTextbox txtApplikation;
        private Button cmdAnwendungspfad;
        private lanveNiaLabel lanveNiaLabel2;
        private GroupBox groupBox2;
        private lanveNiaLabel lblAnzalBAMitKommissionen;
        private lanveNiaLabel lanveNiaLabel3;
        private lanveNiaLabel lblAnzBalken;
        private lanveNiaLabel lblAnzalBA;
        private lanveNiaLabel lanveNiaLabel1;
        private lanveNiaLabel lblAnzBA;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private lanveNiaLabel lblLadeZeitDaten;
        private lanveNiaLabel lanveNiaLabel5;
        private lanveNiaLabel lblOleDBDriver;
        private lanveNiaLabel lanveNiaLabel7;
        private lanveNiaLabel lblTimestamp;
        private lanveNiaLabel lanveNiaLabel8;
        private LinkLabel linkLabel2;
        private lanveNiaLabel lblCpuAnzahl;
        private lanveNiaLabel lanveNiaLabel9;
        #endregion
        /// <summary>
        /// Default constructor.
        /// </summary>
        public lanveNiaInfo()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Counts distinct Betaufnr values among items whose BetaufItem has at least one
            // BetaufKommListe entry. For example, two items with Betaufnr 10 that have entries and
            // one with 11 that has none give 1.
            lblAnzalBAMitKommissionen.Text = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.BetaufItem.BetaufKommListe.Count > 0).GroupBy(xF => xF.BetaufItem.Betaufnr).Count().ToString();
            // Counts items, not distinct Betaufnr values, whose Zustand is anything other than
            // FertigenBeendet.
            lblAnzBalken.Text = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Zustand != ubEnumerations.ubEnumArbgangZustand.FertigenBeendet).Count().ToString();
            // Counts distinct Betaufnr values over all items, whatever their state.
            lblAnzalBA.Text = DataStoreManager.ArbeitsgangList.GroupBy(xF => xF.BetaufItem.Betaufnr).Count().ToString();
            // TotalSeconds keeps its fraction and is formatted with the current culture.
            lblLadeZeitDaten.Text = String.Format("{0} Sekunden", DataStoreManager.DataLoadingTime.TotalSeconds);
             
            lblOleDBDriver.Text = SettingsBusinessLayer.OleDbVersion;

            lblVersionsinfo.Text = VersioninfoManager.Version;
            txtAnwendungsdaten.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"LeitstandDotNet\");
            txtApplikation.Text = Path.GetDirectoryName(Application.ExecutablePath);

            double TimeStamp;
            DateTime CurrentTime = DateTime.Now;
            double y = CurrentTime.ToOADate();
            // Adding the offset to the OA date and rounding yields one whole number per calendar
            // day, scaled to leave five decimal digits free. For example, 45000.75 + 2415018.5 =
            // 2460019.25, which rounds to 2460019, giving 246001900000.
            TimeStamp = double.Parse(Math.Round(y + 2415018.5, 0).ToString()) * 100000;
            // Seconds since midnight stay below 86400, so they fit in the five free digits. At
            // 18:00 the example becomes 246001964800.
            TimeStamp = TimeStamp + double.Parse(Math.Round((DateTime.Now - DateTime.Today).TotalSeconds).ToString());
            lblTimestamp.Text = TimeStamp.ToString();

            // If reading the processor count throws, the label shows "n/a" instead.
            try
            {
                lblCpuAnzahl.Text = Environment.ProcessorCount.ToString();
            }
            catch (Exception)
            {
                lblCpuAnzahl.Text = "n/a";
            }
        }

        private void CmdAnwendungspfadClick(object xSender, EventArgs xE)
        {
            // The path passed to Process.Start is the text in the read-only box, which is set once
            // in the constructor.
            Process.Start(txtAnwendungsdaten.Text);
        }

        private void CmdApplikationspfadOpenClick(object xSender, EventArgs xE)
        {
            Process.Start(txtApplikation.Text);
        }

        private void LinkLabel2LinkClicked(object xSender, LinkLabelLinkClickedEventArgs xE)
        {
            lanveNiaLicenseInfo MyChildForm = new lanveNiaLicenseInfo();
            // Passing this as the owner makes the license dialog modal over the info form.
            MyChildForm.ShowDialog(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed, and only on an explicit Dispose call, not
            // from a finalizer.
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
        /// Controls created with this.components are registered in that container, which Dispose
        /// releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaInfo));
            this.lblVersionsinfo = new System.Windows.Forms.Label();
            this.txtAnwendungsdaten = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdApplikationspfadOpen = new System.Windows.Forms.Button();
            this.lanveNiaLabel4 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.txtApplikation = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.cmdAnwendungspfad = new System.Windows.Forms.Button();
            this.lanveNiaLabel2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblTimestamp = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel8 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblOleDBDriver = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel7 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblLadeZeitDaten = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel5 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblAnzalBAMitKommissionen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel3 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblAnzBalken = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblAnzalBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lblAnzBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.lblCpuAnzahl = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaLabel9 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblVersionsinfo
            // 
            this.lblVersionsinfo.AutoSize = true;
            this.lblVersionsinfo.BackColor = System.Drawing.Color.Transparent;
            this.lblVersionsinfo.ForeColor = System.Drawing.Color.Black;
            this.lblVersionsinfo.Location = new System.Drawing.Point(462, 360);
            this.lblVersionsinfo.Name = "lblVersionsinfo";
            this.lblVersionsinfo.Size = new System.Drawing.Size(72, 14);
            this.lblVersionsinfo.TabIndex = 15;
            this.lblVersionsinfo.Text = "Versionsinfo";
            this.lblVersionsinfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAnwendungsdaten
            // 
            this.txtAnwendungsdaten.ControlBOProperty = null;
            this.txtAnwendungsdaten.Location = new System.Drawing.Point(130, 21);
            this.txtAnwendungsdaten.Name = "txtAnwendungsdaten";
            this.txtAnwendungsdaten.ReadOnly = true;
            this.txtAnwendungsdaten.Size = new System.Drawing.Size(320, 22);
            this.txtAnwendungsdaten.TabIndex = 20;
            this.txtAnwendungsdaten.VorbelegungAktiv = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.cmdApplikationspfadOpen);
            this.groupBox1.Controls.Add(this.lanveNiaLabel4);
            this.groupBox1.Controls.Add(this.txtApplikation);
            this.groupBox1.Controls.Add(this.cmdAnwendungspfad);
            this.groupBox1.Controls.Add(this.lanveNiaLabel2);
            this.groupBox1.Controls.Add(this.txtAnwendungsdaten);
            this.groupBox1.Location = new System.Drawing.Point(17, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(517, 86);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Applikationsinformationen";
            // 
            // cmdApplikationspfadOpen
            // 
            this.cmdApplikationspfadOpen.Location = new System.Drawing.Point(453, 49);
            this.cmdApplikationspfadOpen.Name = "cmdApplikationspfadOpen";
            this.cmdApplikationspfadOpen.Size = new System.Drawing.Size(54, 23);
            this.cmdApplikationspfadOpen.TabIndex = 25;
            this.cmdApplikationspfadOpen.Text = "Öffnen";
            this.cmdApplikationspfadOpen.UseVisualStyleBackColor = true;
            this.cmdApplikationspfadOpen.Click += new System.EventHandler(this.CmdApplikationspfadOpenClick);
            // 
            // lanveNiaLabel4
            // 
            this.lanveNiaLabel4.AutoSize = true;
            this.lanveNiaLabel4.LabeledControl = null;
            this.lanveNiaLabel4.Location = new System.Drawing.Point(29, 52);
            this.lanveNiaLabel4.Name = "lanveNiaLabel4";
            this.lanveNiaLabel4.Size = new System.Drawing.Size(95, 14);
            this.lanveNiaLabel4.TabIndex = 24;
            this.lanveNiaLabel4.Text = "Applikationspfad";
            // 
            // txtApplikation
            // 
            this.txtApplikation.ControlBOProperty = null;
            this.txtApplikation.Location = new System.Drawing.Point(130, 49);
            this.txtApplikation.Name = "txtApplikation";
            this.txtApplikation.ReadOnly = true;
            this.txtApplikation.Size = new System.Drawing.Size(320, 22);
            this.txtApplikation.TabIndex = 23;
            this.txtApplikation.VorbelegungAktiv = false;
            // 
            // cmdAnwendungspfad
            // 
            this.cmdAnwendungspfad.Location = new System.Drawing.Point(453, 21);
            this.cmdAnwendungspfad.Name = "cmdAnwendungspfad";
            this.cmdAnwendungspfad.Size = new System.Drawing.Size(54, 23);
            this.cmdAnwendungspfad.TabIndex = 22;
            this.cmdAnwendungspfad.Text = "Öffnen";
            this.cmdAnwendungspfad.UseVisualStyleBackColor = true;
            this.cmdAnwendungspfad.Click += new System.EventHandler(this.CmdAnwendungspfadClick);
            // 
            // lanveNiaLabel2
            // 
            this.lanveNiaLabel2.AutoSize = true;
            this.lanveNiaLabel2.LabeledControl = null;
            this.lanveNiaLabel2.Location = new System.Drawing.Point(13, 24);
            this.lanveNiaLabel2.Name = "lanveNiaLabel2";
            this.lanveNiaLabel2.Size = new System.Drawing.Size(111, 14);
            this.lanveNiaLabel2.TabIndex = 21;
            this.lanveNiaLabel2.Text = "Anwendungsdaten";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.lblCpuAnzahl);
            this.groupBox2.Controls.Add(this.lanveNiaLabel9);
            this.groupBox2.Controls.Add(this.lblTimestamp);
            this.groupBox2.Controls.Add(this.lanveNiaLabel8);
            this.groupBox2.Controls.Add(this.lblOleDBDriver);
            this.groupBox2.Controls.Add(this.lanveNiaLabel7);
            this.groupBox2.Controls.Add(this.lblLadeZeitDaten);
            this.groupBox2.Controls.Add(this.lanveNiaLabel5);
            this.groupBox2.Controls.Add(this.lblAnzalBAMitKommissionen);
            this.groupBox2.Controls.Add(this.lanveNiaLabel3);
            this.groupBox2.Controls.Add(this.lblAnzBalken);
            this.groupBox2.Controls.Add(this.lblAnzalBA);
            this.groupBox2.Controls.Add(this.lanveNiaLabel1);
            this.groupBox2.Controls.Add(this.lblAnzBA);
            this.groupBox2.Location = new System.Drawing.Point(17, 161);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(517, 196);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Allgemein";
            // 
            // lblTimestamp
            // 
            this.lblTimestamp.AutoSize = true;
            this.lblTimestamp.BackColor = System.Drawing.Color.Transparent;
            this.lblTimestamp.LabeledControl = null;
            this.lblTimestamp.Location = new System.Drawing.Point(263, 149);
            this.lblTimestamp.Name = "lblTimestamp";
            this.lblTimestamp.Size = new System.Drawing.Size(64, 14);
            this.lblTimestamp.TabIndex = 23;
            this.lblTimestamp.Text = "timestamp";
            // 
            // lanveNiaLabel8
            // 
            this.lanveNiaLabel8.AutoSize = true;
            this.lanveNiaLabel8.BackColor = System.Drawing.Color.Transparent;
            this.lanveNiaLabel8.LabeledControl = null;
            this.lanveNiaLabel8.Location = new System.Drawing.Point(106, 149);
            this.lanveNiaLabel8.Name = "lanveNiaLabel8";
            this.lanveNiaLabel8.Size = new System.Drawing.Size(148, 14);
            this.lanveNiaLabel8.TabIndex = 22;
            this.lanveNiaLabel8.Text = "Verwendeter Timestamp:";
            // 
            // lblOleDBDriver
            // 
            this.lblOleDBDriver.AutoSize = true;
            this.lblOleDBDriver.BackColor = System.Drawing.Color.Transparent;
            this.lblOleDBDriver.LabeledControl = null;
            this.lblOleDBDriver.Location = new System.Drawing.Point(263, 125);
            this.lblOleDBDriver.Name = "lblOleDBDriver";
            this.lblOleDBDriver.Size = new System.Drawing.Size(51, 14);
            this.lblOleDBDriver.TabIndex = 21;
            this.lblOleDBDriver.Text = "dbdriver";
            // 
            // lanveNiaLabel7
            // 
            this.lanveNiaLabel7.AutoSize = true;
            this.lanveNiaLabel7.BackColor = System.Drawing.Color.Transparent;
            this.lanveNiaLabel7.LabeledControl = null;
            this.lanveNiaLabel7.Location = new System.Drawing.Point(119, 125);
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            this.lanveNiaLabel7.Size = new System.Drawing.Size(135, 14);
            this.lanveNiaLabel7.TabIndex = 20;
            this.lanveNiaLabel7.Text = "OLEDB-Treiber Version:";
            // 
            // lblLadeZeitDaten
            // 
            this.lblLadeZeitDaten.AutoSize = true;
            this.lblLadeZeitDaten.BackColor = System.Drawing.Color.Transparent;
            this.lblLadeZeitDaten.LabeledControl = null;
            this.lblLadeZeitDaten.Location = new System.Drawing.Point(263, 102);
            this.lblLadeZeitDaten.Name = "lblLadeZeitDaten";
            this.lblLadeZeitDaten.Size = new System.Drawing.Size(106, 14);
            this.lblLadeZeitDaten.TabIndex = 19;
            this.lblLadeZeitDaten.Text = "lanveNiaLabel3";
            // 
            // lanveNiaLabel5
            // 
            this.lanveNiaLabel5.AutoSize = true;
            this.lanveNiaLabel5.BackColor = System.Drawing.Color.Transparent;
            this.lanveNiaLabel5.LabeledControl = null;
            this.lanveNiaLabel5.Location = new System.Drawing.Point(161, 102);
            this.lanveNiaLabel5.Name = "lanveNiaLabel5";
            this.lanveNiaLabel5.Size = new System.Drawing.Size(93, 14);
            this.lanveNiaLabel5.TabIndex = 18;
            this.lanveNiaLabel5.Text = "Ladezeit Daten:";
            // 
            // lblAnzalBAMitKommissionen
            // 
            this.lblAnzalBAMitKommissionen.AutoSize = true;
            this.lblAnzalBAMitKommissionen.BackColor = System.Drawing.Color.Transparent;
            this.lblAnzalBAMitKommissionen.LabeledControl = null;
            this.lblAnzalBAMitKommissionen.Location = new System.Drawing.Point(263, 27);
            this.lblAnzalBAMitKommissionen.Name = "lblAnzalBAMitKommissionen";
            this.lblAnzalBAMitKommissionen.Size = new System.Drawing.Size(106, 14);
            this.lblAnzalBAMitKommissionen.TabIndex = 17;
            this.lblAnzalBAMitKommissionen.Text = "lanveNiaLabel2";
            // 
            // lanveNiaLabel3
            // 
            this.lanveNiaLabel3.AutoSize = true;
            this.lanveNiaLabel3.BackColor = System.Drawing.Color.Transparent;
            this.lanveNiaLabel3.LabeledControl = null;
            this.lanveNiaLabel3.Location = new System.Drawing.Point(13, 27);
            this.lanveNiaLabel3.Name = "lanveNiaLabel3";
            this.lanveNiaLabel3.Size = new System.Drawing.Size(241, 14);
            this.lanveNiaLabel3.TabIndex = 16;
            this.lanveNiaLabel3.Text = "Anzahl Betriebsaufträge mit Kommissionen:";
            // 
            // lblAnzBalken
            // 
            this.lblAnzBalken.AutoSize = true;
            this.lblAnzBalken.BackColor = System.Drawing.Color.Transparent;
            this.lblAnzBalken.LabeledControl = null;
            this.lblAnzBalken.Location = new System.Drawing.Point(263, 78);
            this.lblAnzBalken.Name = "lblAnzBalken";
            this.lblAnzBalken.Size = new System.Drawing.Size(106, 14);
            this.lblAnzBalken.TabIndex = 15;
            this.lblAnzBalken.Text = "lanveNiaLabel3";
            // 
            // lblAnzalBA
            // 
            this.lblAnzalBA.AutoSize = true;
            this.lblAnzalBA.BackColor = System.Drawing.Color.Transparent;
            this.lblAnzalBA.LabeledControl = null;
            this.lblAnzalBA.Location = new System.Drawing.Point(263, 52);
            this.lblAnzalBA.Name = "lblAnzalBA";
            this.lblAnzalBA.Size = new System.Drawing.Size(106, 14);
            this.lblAnzalBA.TabIndex = 14;
            this.lblAnzalBA.Text = "lanveNiaLabel2";
            // 
            // lanveNiaLabel1
            // 
            this.lanveNiaLabel1.AutoSize = true;
            this.lanveNiaLabel1.BackColor = System.Drawing.Color.Transparent;
            this.lanveNiaLabel1.LabeledControl = null;
            this.lanveNiaLabel1.Location = new System.Drawing.Point(169, 78);
            this.lanveNiaLabel1.Name = "lanveNiaLabel1";
            this.lanveNiaLabel1.Size = new System.Drawing.Size(85, 14);
            this.lanveNiaLabel1.TabIndex = 13;
            this.lanveNiaLabel1.Text = "Anzahl Balken:";
            // 
            // lblAnzBA
            // 
            this.lblAnzBA.AutoSize = true;
            this.lblAnzBA.BackColor = System.Drawing.Color.Transparent;
            this.lblAnzBA.LabeledControl = null;
            this.lblAnzBA.Location = new System.Drawing.Point(114, 52);
            this.lblAnzBA.Name = "lblAnzBA";
            this.lblAnzBA.Size = new System.Drawing.Size(140, 14);
            this.lblAnzBA.TabIndex = 12;
            this.lblAnzBA.Text = "Anzahl Betriebsaufträge:";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkLabel2.Location = new System.Drawing.Point(14, 360);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(188, 14);
            this.linkLabel2.TabIndex = 35;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Copyright && Lizenz-Informationen";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel2LinkClicked);
            // 
            // lblCpuAnzahl
            // 
            this.lblCpuAnzahl.AutoSize = true;
            this.lblCpuAnzahl.BackColor = System.Drawing.Color.Transparent;
            this.lblCpuAnzahl.LabeledControl = null;
            this.lblCpuAnzahl.Location = new System.Drawing.Point(263, 172);
            this.lblCpuAnzahl.Name = "lblCpuAnzahl";
            this.lblCpuAnzahl.Size = new System.Drawing.Size(60, 14);
            this.lblCpuAnzahl.TabIndex = 25;
            this.lblCpuAnzahl.Text = "cpuanzahl";
            // 
            // lanveNiaLabel9
            // 
            this.lanveNiaLabel9.AutoSize = true;
            this.lanveNiaLabel9.BackColor = System.Drawing.Color.Transparent;
            this.lanveNiaLabel9.LabeledControl = null;
            this.lanveNiaLabel9.Location = new System.Drawing.Point(182, 172);
            this.lanveNiaLabel9.Name = "lanveNiaLabel9";
            this.lanveNiaLabel9.Size = new System.Drawing.Size(72, 14);
            this.lanveNiaLabel9.TabIndex = 24;
            this.lanveNiaLabel9.Text = "CPU-Anzahl:";
            // 
            // lanveNiaInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 398);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblVersionsinfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "lanveNiaInfo";
            this.Text = "MAJESTY Leitstand.Net - Information";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
