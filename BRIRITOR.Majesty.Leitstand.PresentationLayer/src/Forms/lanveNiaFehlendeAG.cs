/*
 * Shows the entries of DataStoreManager.FehlendeAgList in an upper grid, sorted by Betaufnr and
 * then Posnr. Selecting a row puts that entry's Gruende into the lower grid and enables the
 * tsQuersprung drop-down. Data loads on form Load and again on each click of the refresh button.
 * Each drop-down item holds one ubEnumFuncQuersprung value, which ItemClick passes to
 * ArbgangFunktionenOptionenManager together with the selected entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms {
    public class lanveNiaFehlendeAG : lanveNiaMetroForm {

        private IContainer                components;
        private lanveNiaBrowseGrid     lanveNiaBrowseGridFehlendeAG;
        private System.Windows.Forms.ToolStrip                  toolStrip1;
        private lanveNiaBrowseGrid     lanveNiaBrowseGridFehlgruende;
        private lanveNiaLabel          lanveNiaLabel7;
        private Panel                     panel2;
        private Label                     labelLoading;
        private ToolStripButton           tsRefresh;
        private ToolStripDropDownButton   tsQuersprung;

        public lanveNiaFehlendeAG() {
            InitializeComponent();

            // Adds one menu item per enum value, labelled by its description, with the value
            // stored in Tag so ItemClick can read it back.
            foreach (Enum xC in Enum.GetValues(typeof(ubEnumFuncQuersprung))) {
                ToolStripDropDownItem xI = new ToolStripMenuItem();
                xI.Text                  = EnumDescriptionManager.GetEnumDescription(xC);
                xI.Tag                   = xC;
                xI.Click                += ItemClick;
                tsQuersprung.DropDownItems.Add(xI);
            }
        }
        
        private void ItemClick(object xSender, EventArgs xE) {
	        // With no current cell there is no selected row, so the click does nothing.
	        if (lanveNiaBrowseGridFehlendeAG.RefDataGridView.CurrentCell == null) { return; }
	        
            ubBoFehlendeAG xBo;

            // If the row lookup throws, or the bound item is not a ubBoFehlendeAG, xBo is null and
            // the click is ignored.
            try {
                xBo = lanveNiaBrowseGridFehlendeAG.RefDataGridView.Rows[lanveNiaBrowseGridFehlendeAG.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoFehlendeAG;
            } catch (Exception) {
                xBo = null;
            }

            if (xBo == null) { return; }

            ArbgangFunktionenOptionenManager xM = new ArbgangFunktionenOptionenManager();
            // The constructor set this Tag, so the cast back to the enum holds for every item it
            // created.
            xM.FuncEnum                         = (ubEnumFuncQuersprung)(xSender as ToolStripMenuItem).Tag;
            xM.RefFehlenderArbgang              = xBo;
            xM.DoArbgangFunktionenOptionenManager();
        }
        
        private void LoadData() {
            labelLoading.Visible = true;

	        // The handler is detached while RefList is replaced, so rebinding does not update the
	        // detail grid; it is attached again at the end.
	        lanveNiaBrowseGridFehlendeAG.RefDataGridView.SelectionChanged -= RefDataGridViewSelectionChanged;
	        
	        // Rows with Betaufnr 7/Posnr 2, 5/3 and 5/1 come out as 5/1, 5/3, 7/2.
	        var xList                     = DataStoreManager.FehlendeAgList.OrderBy(xF => xF.Betaufnr).ThenBy(xF => xF.Posnr).ToList();
	        lanveNiaBrowseGridFehlendeAG.RefList = xList;

	        labelLoading.Visible          = false;

	        lanveNiaBrowseGridFehlendeAG.RefDataGridView.SelectionChanged += RefDataGridViewSelectionChanged;
        }
        
        private void RefDataGridViewSelectionChanged(object xSender, EventArgs xE) {

	        ubBoFehlendeAG xBo;

	        if (lanveNiaBrowseGridFehlendeAG.RefDataGridView.CurrentCell == null) { return; }
	        

	        try {
		        xBo = lanveNiaBrowseGridFehlendeAG.RefDataGridView.Rows[lanveNiaBrowseGridFehlendeAG.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoFehlendeAG;
	        } catch (Exception) {
		        xBo = null;
	        }

	        if (xBo == null) { return; }

	        // The button starts disabled and is enabled here once a valid row is selected; the
	        // shown code never disables it again.
	        tsQuersprung.Enabled = true;

	        lanveNiaBrowseGridFehlgruende.RefList = xBo.Gruende;
	        lanveNiaBrowseGridFehlgruende.RefDataGridView.ClearSelection();
	        lanveNiaBrowseGridFehlgruende.FirstRow();
        }
        
        private void TsRefreshClick(object xSender, EventArgs xE) {
            LoadData();
        }

		private void LanveNiaFehlendeAgLoad(object xSender, EventArgs xE) {
			LoadData();
		}

		protected override void Dispose(bool disposing) {
            // The designer's components are released only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaFehlendeAG));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsRefresh = new System.Windows.Forms.ToolStripButton();
            this.tsQuersprung = new System.Windows.Forms.ToolStripDropDownButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lanveNiaLabel7 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.lanveNiaBrowseGridFehlgruende = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.lanveNiaBrowseGridFehlendeAG = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.labelLoading = new System.Windows.Forms.Label();
            toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.BackColor = System.Drawing.Color.White;
            toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsRefresh,
            this.tsQuersprung});
            toolStrip1.Location = new System.Drawing.Point(23, 65);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(932, 25);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            // 
            // tsRefresh
            // 
            this.tsRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsRefresh.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Refresh;
            this.tsRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsRefresh.Name = "tsRefresh";
            this.tsRefresh.Size = new System.Drawing.Size(23, 22);
            this.tsRefresh.Text = "Aktualisieren";
            this.tsRefresh.Click += new System.EventHandler(this.TsRefreshClick);
            // 
            // tsQuersprung
            // 
            this.tsQuersprung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsQuersprung.Enabled = false;
            this.tsQuersprung.Image = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Import1;
            this.tsQuersprung.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsQuersprung.Name = "tsQuersprung";
            this.tsQuersprung.Size = new System.Drawing.Size(29, 22);
            this.tsQuersprung.Text = "toolStripDropDownButton1";
            this.tsQuersprung.ToolTipText = "Quersprünge";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lanveNiaLabel7);
            this.panel2.Location = new System.Drawing.Point(23, 315);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(932, 21);
            this.panel2.TabIndex = 36;
            // 
            // lanveNiaLabel7
            // 
            this.lanveNiaLabel7.AutoSize = true;
            this.lanveNiaLabel7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lanveNiaLabel7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel7.Location = new System.Drawing.Point(8, 3);
            this.lanveNiaLabel7.Name = "lanveNiaLabel7";
            this.lanveNiaLabel7.Size = new System.Drawing.Size(68, 14);
            this.lanveNiaLabel7.TabIndex = 28;
            this.lanveNiaLabel7.Text = "Fehlgründe";
            // 
            // lanveNiaBrowseGridFehlgruende
            // 
            this.lanveNiaBrowseGridFehlgruende.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridFehlgruende.BrowseTableSetting = null;
            this.lanveNiaBrowseGridFehlgruende.GridPreference = "fehlendeAGGruende";
            this.lanveNiaBrowseGridFehlgruende.HideActRectangle = false;
            this.lanveNiaBrowseGridFehlgruende.Location = new System.Drawing.Point(23, 336);
            this.lanveNiaBrowseGridFehlgruende.Name = "lanveNiaBrowseGridFehlgruende";
            this.lanveNiaBrowseGridFehlgruende.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridFehlgruende.RefList = null;
            this.lanveNiaBrowseGridFehlgruende.Size = new System.Drawing.Size(932, 113);
            this.lanveNiaBrowseGridFehlgruende.TabIndex = 2;
            // 
            // lanveNiaBrowseGridFehlendeAG
            // 
            this.lanveNiaBrowseGridFehlendeAG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lanveNiaBrowseGridFehlendeAG.BrowseTableSetting = null;
            this.lanveNiaBrowseGridFehlendeAG.GridPreference = "fehlendeAG";
            this.lanveNiaBrowseGridFehlendeAG.HideActRectangle = false;
            this.lanveNiaBrowseGridFehlendeAG.Location = new System.Drawing.Point(23, 93);
            this.lanveNiaBrowseGridFehlendeAG.Name = "lanveNiaBrowseGridFehlendeAG";
            this.lanveNiaBrowseGridFehlendeAG.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridFehlendeAG.RefList = null;
            this.lanveNiaBrowseGridFehlendeAG.Size = new System.Drawing.Size(932, 213);
            this.lanveNiaBrowseGridFehlendeAG.TabIndex = 0;
            // 
            // labelLoading
            // 
            this.labelLoading.AutoSize = true;
            this.labelLoading.BackColor = System.Drawing.SystemColors.Window;
            this.labelLoading.Location = new System.Drawing.Point(370, 170);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(238, 14);
            this.labelLoading.TabIndex = 37;
            this.labelLoading.Text = "Fehlende Arbeitsgänge werden geladen...";
            // 
            // lanveNiaFehlendeAG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 460);
            this.Controls.Add(this.labelLoading);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lanveNiaBrowseGridFehlgruende);
            this.Controls.Add(toolStrip1);
            this.Controls.Add(this.lanveNiaBrowseGridFehlendeAG);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaFehlendeAG";
            this.PreventSetFormFactorProportional = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Fehlende Arbeitsgänge";
            this.Load += new System.EventHandler(this.LanveNiaFehlendeAgLoad);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
