// Stand-in for PerpetuumSoft.Reporting's ReportViewer and ReportScriptBase: the viewer shows the slot's rendered
// tables in a grid, one table per page (PageIndex), and offers printing and the export filters that sit in the
// same container as its report.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.Export;

namespace PerpetuumSoft.Reporting.Rendering
{
    /// <summary>Base class of report template scripts; the plain tables run no script.</summary>
    public abstract class ReportScriptBase
    {
    }
}

namespace PerpetuumSoft.Reporting.View
{
    public enum ViewMode { Pages }

    public class ReportViewer : UserControl
    {
        private readonly DataGridView _Grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells, BackgroundColor = System.Drawing.Color.White
        };
        private ReportSlot _Source;
        private int _PageIndex;

        public ReportViewer()
        {
            Controls.Add(_Grid);
            _Grid.ContextMenuStrip = new ContextMenuStrip();
            _Grid.ContextMenuStrip.Opening += (s, e) => FillMenu(_Grid.ContextMenuStrip);
        }

        /// <summary>
        /// ViewMode is stored but never read, so it changes nothing in this stub, whereas the
        /// library's viewer changes its display with it.
        /// </summary>
        public ViewMode ViewMode { get; set; }

        /// <summary>Shown while the report renders.</summary>
        public Form SplashForm { get; set; }

        public int PageIndex { get => _PageIndex; set { _PageIndex = value; ShowPage(); } }

        public ReportSlot Source
        {
            get => _Source;
            set
            {
                if (_Source != null)
                {
                    _Source.RenderCompleted -= SourceRenderCompleted;
                    _Source.RenderStarting -= SourceRenderStarting;
                }
                _Source = value;
                if (_Source == null)
                    return;
                _Source.RenderCompleted += SourceRenderCompleted;
                _Source.RenderStarting += SourceRenderStarting;
                ShowPage();
            }
        }

        private void SourceRenderStarting(object xSender, EventArgs xE) => SplashForm?.Show();

        private void SourceRenderCompleted(object xSender, EventArgs xE)
        {
            SplashForm?.Hide();
            ShowPage();
        }

        private void ShowPage()
        {
            var tTables = _Source?.Document?.Tables;
            _Grid.DataSource = tTables != null && _PageIndex >= 0 && _PageIndex < tTables.Count ? tTables[_PageIndex] : null;
        }

        private void FillMenu(ContextMenuStrip xMenu)
        {
            xMenu.Items.Clear();
            if (_Source?.Document == null)
                return;
            if (_Source.Document.Tables.Count > 1)
                for (int i = 0; i < _Source.Document.Tables.Count; i++)
                {
                    int tPage = i;
                    xMenu.Items.Add("Seite " + (i + 1) + ": " + _Source.Document.Tables[i].TableName, null, (s, e) => PageIndex = tPage);
                }
            xMenu.Items.Add("Drucken...", null, (s, e) => Print());
            foreach (var tFilter in _Source.Container?.Components.OfType<ExportFilter>() ?? Enumerable.Empty<ExportFilter>())
                xMenu.Items.Add("Exportieren als " + tFilter.FileFilter.Split('|')[0] + "...", null, (s, e) => Export(tFilter));
        }

        private void Print()
        {
            using (var tDocument = new ReportPrintDocument { Source = _Source })
            using (var tDialog = new PrintDialog { Document = tDocument, UseEXDialog = true })
                if (tDialog.ShowDialog(this) == DialogResult.OK)
                    tDocument.Print();
        }

        private void Export(ExportFilter xFilter)
        {
            using (var tDialog = new SaveFileDialog { Filter = xFilter.FileFilter, FileName = _Source.Document.Title })
                if (tDialog.ShowDialog(this) == DialogResult.OK)
                    xFilter.Export(_Source.Document, tDialog.FileName);
        }
    }
}
