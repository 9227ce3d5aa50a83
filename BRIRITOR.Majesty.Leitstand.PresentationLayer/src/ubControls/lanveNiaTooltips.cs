using System;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Settings page for the tooltip expressions of the bars (with two alternatives for empty
    /// results) and of the structure view. With global tooltips the expressions shared by all
    /// users (SettingsHelper.GlobalTooltipsSetting) are edited, otherwise those of the settings
    /// copy the dialog works on. A double click on a field inserts it as "[Field]".
    /// </summary>
    public class lanveNiaTooltips : UserControl
    {
        private readonly TabControl _Seiten = new TabControl { Dock = DockStyle.Fill };
        private readonly TreeView _Felder = new TreeView { Dock = DockStyle.Left, Width = 230 };
        private readonly ubRTFEditor _ToolTip = NeuerEditor(), _Alternative = NeuerEditor(),
            _Alternative2 = NeuerEditor(), _Struktur = NeuerEditor();
        private bool _Global;

        public lanveNiaTooltips()
        {
            Seite("Balken", _ToolTip, typeof(ubBoArbeitsgang));
            Seite("Alternative", _Alternative, typeof(ubBoArbeitsgang));
            Seite("Alternative 2", _Alternative2, typeof(ubBoArbeitsgang));
            Seite("Struktur", _Struktur, typeof(ubBoBetauf));
            _Seiten.SelectedIndexChanged += (xS, xE) => LadeFelder();
            _Felder.BeforeExpand += TypeTreeViewManager.TreeViewBOBeforeExpand;
            _Felder.NodeMouseDoubleClick += (xS, xE) => FeldEinfuegen(xE.Node);
            Controls.Add(_Seiten);
            Controls.Add(_Felder);
        }

        /// <summary>
        /// True after the first ReloadTooltipContents; before that the editors hold nothing that
        /// could be saved.
        /// </summary>
        public bool Geladen { get; private set; }

        /// <summary>
        /// Shows the global expressions (xGlobal) or those of the user's settings.
        /// </summary>
        public void ReloadTooltipContents(bool xGlobal)
        {
            _Global = xGlobal;
            if (xGlobal)
            {
                // Read from the shared file, so changes of other users show.
                var xG = SettingsHelper.LoadGlobalTooltips();
                Zeige(xG.ToolTip, xG.ToolTipAlternative, xG.ToolTipAlternative2, xG.ToolTipStruktur);
            }
            else
            {
                var xE = Einstellungen;
                Zeige(xE.ToolTip, xE.ToolTipAlternative, xE.ToolTipAlternative2, xE.ToolTipStruktur);
            }
            Geladen = true;
            LadeFelder();
        }

        /// <summary>
        /// Writes the editors back to where ReloadTooltipContents read them from.
        /// </summary>
        public void SaveTooltipContents()
        {
            if (!Geladen) return;
            if (_Global)
            {
                var xG = SettingsHelper.GlobalTooltipsSetting;
                xG.ToolTip = _ToolTip.Text;
                xG.ToolTipAlternative = _Alternative.Text;
                xG.ToolTipAlternative2 = _Alternative2.Text;
                xG.ToolTipStruktur = _Struktur.Text;
            }
            else
            {
                var xE = Einstellungen;
                xE.ToolTip = _ToolTip.Text;
                xE.ToolTipAlternative = _Alternative.Text;
                xE.ToolTipAlternative2 = _Alternative2.Text;
                xE.ToolTipStruktur = _Struktur.Text;
            }
        }

        /// <summary>
        /// The copy the settings dialog edits, or the live settings outside the dialog.
        /// </summary>
        private externalSetting Einstellungen =>
            (FindForm() as lanveNiaFormSettings)?.RefBusinessObject as externalSetting ?? SettingsHelper.ExtSetting;

        private static ubRTFEditor NeuerEditor() => new ubRTFEditor { Dock = DockStyle.Fill, ContentFormat = "text" };

        private void Seite(string xText, ubRTFEditor xEditor, Type xTyp)
        {
            var xSeite = new TabPage(xText) { Tag = xTyp };
            xSeite.Controls.Add(xEditor);
            _Seiten.TabPages.Add(xSeite);
        }

        private void Zeige(string xToolTip, string xAlternative, string xAlternative2, string xStruktur)
        {
            _ToolTip.Text = xToolTip ?? string.Empty;
            _Alternative.Text = xAlternative ?? string.Empty;
            _Alternative2.Text = xAlternative2 ?? string.Empty;
            _Struktur.Text = xStruktur ?? string.Empty;
        }

        private void LadeFelder()
        {
            _Felder.Nodes.Clear();
            foreach (TreeNode xNode in TypeTreeViewManager.GetTreeViewByType((Type) _Seiten.SelectedTab.Tag))
                _Felder.Nodes.Add(xNode);
        }

        private void FeldEinfuegen(TreeNode xNode)
        {
            var xEditor = (ubRTFEditor) _Seiten.SelectedTab.Controls[0];
            xEditor.ContainedRichTextBox.SelectedText = "[" + xNode.Text + "]";
            xEditor.Focus();
        }
    }
}
