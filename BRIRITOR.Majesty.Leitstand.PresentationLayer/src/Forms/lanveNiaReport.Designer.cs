namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    partial class  lanveNiaReport
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaReport));
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters2 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters1 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters3 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters4 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters5 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            PerpetuumSoft.Reporting.Export.ExtraParameters extraParameters6 = new PerpetuumSoft.Reporting.Export.ExtraParameters();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonChangeReport = new System.Windows.Forms.ToolStripButton();
            this.tsComboboxReport = new System.Windows.Forms.ToolStripComboBox();
            this.fileReportSlot1 = new PerpetuumSoft.Reporting.Components.FileReportSlot(this.components);
            this.reportManager = new PerpetuumSoft.Reporting.Components.ReportManager(this.components);
            this.pngExportFilter1 = new PerpetuumSoft.Reporting.Export.Graph.PngExportFilter(this.components);
            this.pdfExportFilter1 = new PerpetuumSoft.Reporting.Export.Pdf.PdfExportFilter(this.components);
            this.htmlExportFilter1 = new PerpetuumSoft.Reporting.Export.Html.HtmlExportFilter(this.components);
            this.xpsExportFilter1 = new PerpetuumSoft.Reporting.Export.Xps.XpsExportFilter(this.components);
            this.csvExportFilter1 = new PerpetuumSoft.Reporting.Export.Csv.CsvExportFilter(this.components);
            this.excelExportFilter1 = new PerpetuumSoft.Reporting.Export.OpenXML.ExcelExportFilter(this.components);
            this.reportViewer1 = new PerpetuumSoft.Reporting.View.ReportViewer();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonChangeReport,
            this.tsComboboxReport});
            this.toolStrip1.Location = new System.Drawing.Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(988, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonChangeReport
            // 
            this.toolStripButtonChangeReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonChangeReport.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonChangeReport.Image")));
            this.toolStripButtonChangeReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonChangeReport.Name = "toolStripButtonChangeReport";
            this.toolStripButtonChangeReport.Size = new System.Drawing.Size(86, 22);
            this.toolStripButtonChangeReport.Text = "Report ändern";
            this.toolStripButtonChangeReport.Click += new System.EventHandler(this.ToolStripButtonChangeReportClick);
            // 
            // tsComboboxReport
            // 
            this.tsComboboxReport.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsComboboxReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsComboboxReport.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.tsComboboxReport.Name = "tsComboboxReport";
            this.tsComboboxReport.Size = new System.Drawing.Size(450, 25);
            // 
            // fileReportSlot1
            // 
            this.fileReportSlot1.FilePath = "";
            this.fileReportSlot1.ReportName = "";
            this.fileReportSlot1.ReportScriptType = typeof(PerpetuumSoft.Reporting.Rendering.ReportScriptBase);
            // 
            // reportManager
            // 
            this.reportManager.DataSources = new PerpetuumSoft.Reporting.Components.ObjectPointerCollection(new string[0], new object[0]);
            this.reportManager.OwnerForm = this;
            this.reportManager.Reports.AddRange(new PerpetuumSoft.Reporting.Components.ReportSlot[] {
            this.fileReportSlot1});
            // 
            // pngExportFilter1
            // 
            this.pngExportFilter1.ExtraParameters = extraParameters2;
            // 
            // pdfExportFilter1
            // 
            this.pdfExportFilter1.ChangePermissionsPassword = null;
            this.pdfExportFilter1.Compress = true;
            this.pdfExportFilter1.ExtraParameters = extraParameters1;
            this.pdfExportFilter1.UserPassword = null;
            // 
            // htmlExportFilter1
            // 
            this.htmlExportFilter1.AddSearchTags = false;
            this.htmlExportFilter1.ExportMode = PerpetuumSoft.Reporting.Export.Html.ExportMode.Frames;
            this.htmlExportFilter1.ExtraParameters = extraParameters3;
            this.htmlExportFilter1.ImagesFormat = PerpetuumSoft.Reporting.Export.Html.ImagesFormat.Png;
            // 
            // xpsExportFilter1
            // 
            this.xpsExportFilter1.ExtraParameters = extraParameters4;
            // 
            // csvExportFilter1
            // 
            this.csvExportFilter1.ExtraParameters = extraParameters5;
            // 
            // excelExportFilter1
            // 
            this.excelExportFilter1.ExportInLargePage = true;
            this.excelExportFilter1.ExportInOnePage = true;
            this.excelExportFilter1.ExportWithoutPageDelimeters = true;
            this.excelExportFilter1.ExtraParameters = extraParameters6;
            this.excelExportFilter1.SplitSettings = PerpetuumSoft.Reporting.Export.Tracing.SheetSplittingOptions.OnePage;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.reportViewer1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.reportViewer1.Location = new System.Drawing.Point(23, 88);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.PageIndex = 0;
            this.reportViewer1.Size = new System.Drawing.Size(985, 579);
            this.reportViewer1.Source = this.fileReportSlot1;
            this.reportViewer1.SplashForm = null;
            this.reportViewer1.TabIndex = 2;
            this.reportViewer1.ViewMode = PerpetuumSoft.Reporting.View.ViewMode.Pages;
            // 
            // lanveNiaReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 681);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "lanveNiaReport";
            this.Text = "Report-Viewer";
            this.Load += new System.EventHandler(this.LanveNiaReportLoad);
            this.Shown += new System.EventHandler(this.LanveNiaReportShown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private PerpetuumSoft.Reporting.Components.ReportManager reportManager;
        private PerpetuumSoft.Reporting.Components.FileReportSlot fileReportSlot1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonChangeReport;
        private PerpetuumSoft.Reporting.Export.Graph.PngExportFilter pngExportFilter1;
        private PerpetuumSoft.Reporting.Export.Pdf.PdfExportFilter pdfExportFilter1;
        private PerpetuumSoft.Reporting.Export.Html.HtmlExportFilter htmlExportFilter1;
        private PerpetuumSoft.Reporting.Export.Xps.XpsExportFilter xpsExportFilter1;
        private PerpetuumSoft.Reporting.Export.Csv.CsvExportFilter csvExportFilter1;
        private PerpetuumSoft.Reporting.Export.OpenXML.ExcelExportFilter excelExportFilter1;
        private System.Windows.Forms.ToolStripComboBox tsComboboxReport;
        private PerpetuumSoft.Reporting.View.ReportViewer reportViewer1;
        #endregion
    }
}
