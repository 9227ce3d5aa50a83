using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor
{
    /// <summary>
    /// Enlarged editor for one ubRTFEditor: the text is edited here next to the fields of the
    /// business object type; a double click or a drag inserts a field as "[Field]". OK writes
    /// the text back into the editor it was opened for, closing without OK leaves that editor
    /// unchanged.
    /// </summary>
    public class ubRTFForm : Form
    {
        private readonly ubRTFEditor _Quelle;
        private readonly ubRTFEditor _Editor = new ubRTFEditor { Dock = DockStyle.Fill };
        private readonly TreeView _Felder = new TreeView { Dock = DockStyle.Left, Width = 260 };

        public ubRTFForm(ubRTFEditor xQuelle, Type xBusinessObjectType)
        {
            _Quelle = xQuelle;
            Name = "ubRTFForm";
            Text = xQuelle.Name;
            Size = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;
            // Lets the form's KeyDown see Escape even while the editor or the tree has focus.
            KeyPreview = true;

            var xLeiste = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            // The text is copied back before DialogResult is set, since setting it closes a
            // modally shown form.
            xLeiste.Items.Add(new ToolStripButton("OK", null, (xS, xE) => { Uebernehmen(); DialogResult = DialogResult.OK; }));
            xLeiste.Items.Add(new ToolStripButton("Abbrechen", null, (xS, xE) => DialogResult = DialogResult.Cancel));

            _Editor.ContentFormat = xQuelle.ContentFormat;
            if (_Editor.ContentFormat == "rtf")
                _Editor.ContainedRichTextBox.Rtf = xQuelle.ContainedRichTextBox.Rtf;
            else
                _Editor.ContainedRichTextBox.Text = xQuelle.ContainedRichTextBox.Text;

            foreach (TreeNode xNode in TypeTreeViewManager.GetTreeViewByType(xBusinessObjectType))
                _Felder.Nodes.Add(xNode);
            _Felder.BeforeExpand += TypeTreeViewManager.TreeViewBOBeforeExpand;
            _Felder.NodeMouseDoubleClick += (xS, xE) => FeldEinfuegen(xE.Node);
            _Felder.ItemDrag += (xS, xE) => _Felder.DoDragDrop(xE.Item, DragDropEffects.Copy);
            _Editor.ContainedRichTextBox.AllowDrop = true;
            _Editor.ContainedRichTextBox.DragEnter += (xS, xE) => xE.Effect = DragDropEffects.Copy;
            // A drop without a TreeNode, for example text from another program, gives null, and
            // FeldEinfuegen ignores it.
            _Editor.ContainedRichTextBox.DragDrop += (xS, xE) => FeldEinfuegen(xE.Data.GetData(typeof(TreeNode)) as TreeNode);
            KeyDown += (xS, xE) => { if (xE.KeyCode == Keys.Escape) DialogResult = DialogResult.Cancel; };

            // Fill first, then left, then top: the bar spans the full width, the tree takes the
            // left side below it and the editor the rest.
            Controls.Add(_Editor);
            Controls.Add(_Felder);
            Controls.Add(xLeiste);
        }

        private void FeldEinfuegen(TreeNode xNode)
        {
            if (xNode == null) return;
            // Replaces the current selection, or inserts at the caret when nothing is selected.
            _Editor.ContainedRichTextBox.SelectedText = "[" + xNode.Text + "]";
            _Editor.Focus();
        }

        private void Uebernehmen()
        {
            if (_Editor.ContentFormat == "rtf")
                _Quelle.ContainedRichTextBox.Rtf = _Editor.ContainedRichTextBox.Rtf;
            else
                _Quelle.ContainedRichTextBox.Text = _Editor.ContainedRichTextBox.Text;
        }
    }
}
