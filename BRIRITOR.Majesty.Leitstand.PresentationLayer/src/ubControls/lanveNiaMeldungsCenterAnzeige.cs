/*
 * A UserControl for editing one rich-text message expression per message kind, kept in a working
 * copy of the message-center settings. The constructor copies the settings list, fills the combo
 * box with the message kinds and selects the first, which runs the selection handler. That handler
 * makes sure an entry exists for the chosen kind, reloads the field tree for the matching business
 * type and shows the entry's RTF in the editor. Every text change writes the editor's RTF back
 * into the entry of the selected kind. Fields from the tree are inserted into the editor as
 * "[Text]" placeholders by drag and drop.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using System.IO;

#endregion

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// ubControl zur Bearbeitung der Meldungscenter-Meldungen.
    /// </summary>
    public class lanveNiaMeldungsCenterAnzeige : UserControl
    {
        /// <summary>
        /// Working copy of the settings list that all edits go to; it stays null when the
        /// constructor returns early.
        /// </summary>
        public List<ubBoMeldungsCenterMeldung> MeldungsCenterMeldungForChanging;
        /// <summary>
        /// Node remembered when a drag starts, because the drop handler inserts this node rather
        /// than reading the drag data.
        /// </summary>
        private TreeNode selectedTreeNode = null;

        /// <summary>
        /// Combo box entry that pairs a message kind with its display text; the ComboBox shows it
        /// through ToString.
        /// </summary>
        private class MeldungsComboItem
        {
            public ubEnumMeldungsArt MeldungsArt { get; set; }
            public string MeldungsText { get; set; }
            public override string ToString()
            {
                return this.MeldungsText;
            }
        }
        #region Konstruktoren

        /// <summary>
        /// Konstruktor
        /// </summary>
        public lanveNiaMeldungsCenterAnzeige()
        {
            InitializeComponent();
            // Without settings, or in the designer, the control stays empty and the working copy
            // stays null.
            if (SettingsHelper.ExtSetting == null)
                return;
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;
            #region Kopieren in Arbeitskopie
            // The list is serialized and read back, which builds new objects, so editing here
            // changes only the copy and not the list held in the settings.
            MemoryStream stream = new MemoryStream();

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Serialize(stream, SettingsHelper.ExtSetting.MeldungsCenterMeldungsAnzeige);
            stream.Position = 0;
            this.MeldungsCenterMeldungForChanging = (List<ubBoMeldungsCenterMeldung>)bf.Deserialize(stream);
            #endregion
            rtToolTipText.ContainedRichTextBox.TextChanged += new EventHandler(ContainedRichTextBox_TextChanged);

            foreach (ubEnumMeldungsArt xEnum in Enum.GetValues(typeof(ubEnumMeldungsArt)))
            {
                // The kind named AllgemeineMeldung is compared by name and is never offered in the
                // combo box.
                if (xEnum.ToString() == "AllgemeineMeldung")
                    continue;
                MeldungsComboItem tmpItem = new MeldungsComboItem() { MeldungsArt = xEnum, MeldungsText = EnumDescriptionManager.GetEnumDescription(xEnum) };
                cmbMeldungsCenterBereich.Items.Add(tmpItem);
            }
            // Moving the selection from -1 to 0 raises SelectedIndexChanged, so the first kind's
            // entry, tree and text are loaded here.
            this.cmbMeldungsCenterBereich.SelectedIndex = 0;
            // Falls back to loading the ubBoArbeitsgang fields if the tree is still empty after
            // that.
            if (treeViewSource.Nodes.Count == 0)
                this.loadToolTipFields2TreeNode(typeof(ubBoArbeitsgang));

            // The editor's drag events are wired here and not in InitializeComponent.
            rtToolTipText.ContainedRichTextBox.DragEnter += new DragEventHandler(this.rtToolTipText_DragEnter);
            rtToolTipText.ContainedRichTextBox.DragDrop += new DragEventHandler(this.rtToolTipText_DragDrop);
            rtToolTipText.AllowDrop = true;
            rtToolTipText.ContainedRichTextBox.AllowDrop = true;
        }
        #endregion

        private void cmbMeldungsCenterBereich_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || SettingsHelper.ExtSetting == null)
                return;
            // Adds an entry with an empty expression and a new ID when the chosen kind has none
            // yet, so the lookup when the text is loaded always finds one.
            if (MeldungsCenterMeldungForChanging.FirstOrDefault(f => f.MeldungsArt == (cmbMeldungsCenterBereich.SelectedItem as MeldungsComboItem).MeldungsArt) == null)
            {
                ubBoMeldungsCenterMeldung neuerEintrag = new ubBoMeldungsCenterMeldung();
                neuerEintrag.MeldungsArt = (cmbMeldungsCenterBereich.SelectedItem as MeldungsComboItem).MeldungsArt;
                neuerEintrag.MeldungsAusdruck = string.Empty;
                neuerEintrag.ID = Guid.NewGuid();
                MeldungsCenterMeldungForChanging.Add(neuerEintrag);
            }
            treeViewSource.Nodes.Clear();
            // FehlendeArbeitsgaenge lists the fields of ubBoFehlendeAG; every other kind lists the
            // fields of ubBoArbeitsgang.
            if ((cmbMeldungsCenterBereich.SelectedItem as MeldungsComboItem).MeldungsArt == ubEnumMeldungsArt.FehlendeArbeitsgaenge)
                this.loadToolTipFields2TreeNode(typeof(ubBoFehlendeAG));
            else this.loadToolTipFields2TreeNode(typeof(ubBoArbeitsgang));

            rtToolTipText.ContainedRichTextBox.Rtf = MeldungsCenterMeldungForChanging.FirstOrDefault(f => f.MeldungsArt == (cmbMeldungsCenterBereich.SelectedItem as MeldungsComboItem).MeldungsArt).MeldungsAusdruck;
        }

        private void ContainedRichTextBox_TextChanged(object sender, EventArgs e)
        {
            // Keeps the selected kind's expression equal to the editor's current RTF; if no entry
            // exists for that kind, nothing is stored.
            ubBoMeldungsCenterMeldung xtmp = MeldungsCenterMeldungForChanging.FirstOrDefault(f => f.MeldungsArt == (cmbMeldungsCenterBereich.SelectedItem as MeldungsComboItem).MeldungsArt);
            if (xtmp != null)
                xtmp.MeldungsAusdruck = rtToolTipText.ContainedRichTextBox.Rtf;
        }
        /// <summary>
        /// Fügt den Text des Nodes in die Richtextbox ein.
        /// </summary>
        /// <param name="sender">Objekt, welches den Event ausgelöst hat.</param>
        /// <param name="e">Eventargumente.</param>
        private void treeViewSource_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            // Double-clicking a node inserts its placeholder at the caret.
            this.setNode2Target(e.Node);
        }

        private void lanveNiaTooltipsBeschriftungen_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Drop von Quelle zum Target.
        /// </summary>
        /// <param name="sender">Objekt, welches das Event ausgelöst hat.</param>
        /// <param name="e">Eventargumente.</param>
        private void rtToolTipText_DragDrop(object sender, DragEventArgs e)
        {
            // Inserts the node remembered in treeViewSource_ItemDrag, so a drop inserts the node
            // that was dragged last.
            this.setNode2Target(this.selectedTreeNode);
        }
        /// <summary>
        /// Setzt den Dropeffekt für das Dropziel.
        /// </summary>
        /// <param name="sender">Objekt, welches das Event ausgelöst hat.</param>
        /// <param name="e">Eventargumente.</param>
        private void rtToolTipText_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// Setzt den Inhalt des Nodes an die Richtige stelle.
        /// </summary>
        /// <param name="xNode">Node dessen Text gesetzt wird.</param>
        private void setNode2Target(TreeNode xNode)
        {
            if (xNode == null)
                return;
            // Replaces the current selection with the node text in brackets, for example node
            // "Menge" inserts "[Menge]".
            this.rtToolTipText.ContainedRichTextBox.SelectedText = "[" + xNode.Text + "]";
            // Puts the caret at a position equal to the editor's text length, then focuses the
            // editor so typing continues there.
            this.rtToolTipText.ContainedRichTextBox.SelectionStart = this.rtToolTipText.Text.Length;
            this.rtToolTipText.Focus();
        }
        /// <summary>
        /// Setzt den Dropeffekt für die Quelle.
        /// </summary>
        /// <param name="sender">Objekt, welches den Event ausgelöst hat.</param>
        /// <param name="e">Eventargumente.</param>
        private void treeViewSource_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        /// <summary>
        /// Drag erlauben von Quelle
        /// </summary>
        /// <param name="sender">Objekt, welches das Event ausgelöst hat.</param>
        /// <param name="e">Eventargumente.</param>
        private void treeViewSource_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
            // While dragging over the tree, the editor's caret is moved to its text end and
            // scrolled into view.
            Point targetPoint = treeViewSource.PointToClient(new Point(e.X, e.Y));
            rtToolTipText.ContainedRichTextBox.SelectionStart = rtToolTipText.Text.Length;
            rtToolTipText.ContainedRichTextBox.ScrollToCaret();
        }
        /// <summary>
        /// Merkt sich den gezogenen Node und startet das Drag and Drop.
        /// </summary>
        /// <param name="sender">Objekt, welches den Event ausgelöst hat.</param>
        /// <param name="e">Eventargumente.</param>
        private void treeViewSource_ItemDrag(object sender, ItemDragEventArgs e)
        {
            selectedTreeNode = e.Item as TreeNode;
            // DoDragDrop returns only when the drag operation has ended.
            DoDragDrop(e.Item, DragDropEffects.Copy);
        }

        /// <summary>
        /// Ladet die Felder in den Quellbaum.
        /// </summary>
        /// <param name="xType">Auswahl des Types.</param>
        private void loadToolTipFields2TreeNode(Type xType)
        {
            // Node expansion is handed to TypeTreeViewManager through treeViewSource_BeforeExpand.
            treeViewSource.BeforeExpand += new TreeViewCancelEventHandler(treeViewSource_BeforeExpand);
            // Appends the nodes that TypeTreeViewManager builds for the given type; callers clear
            // the tree first when they replace it.
            foreach (TreeNode xTreeNode in TypeTreeViewManager.GetTreeViewByType(xType))
            {
                treeViewSource.Nodes.Add(xTreeNode);
            }
        }

        private void treeViewSource_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TypeTreeViewManager.TreeViewBOBeforeExpand(sender, e);
        }

        #region Designer

        private IContainer components = null;
        private TreeView treeViewSource;
        /// <summary>
        /// Editor whose ContainedRichTextBox holds the RTF that is stored in MeldungsAusdruck.
        /// </summary>
        private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor.ubRTFEditor rtToolTipText;
        private Panel panel10;
        private lanveNiaLabel lanveNiaLabel23;
        private lanveNiaLabel lblMeldungsCenterCombo;
        private Panel panel1;
        private lanveNiaCombobox cmbMeldungsCenterBereich;

        /// <summary>
        /// Disposes the designer container together with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the field tree on the left and the editor on the right, each with a header
        /// panel above, and wires the tree's drag events and the combo box's selection change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeViewSource = new System.Windows.Forms.TreeView();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMeldungsCenterCombo = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.cmbMeldungsCenterBereich = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaCombobox(this.components);
            this.lanveNiaLabel23 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.rtToolTipText = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor.ubRTFEditor();
            this.panel10.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeViewSource
            // 
            this.treeViewSource.AllowDrop = true;
            this.treeViewSource.Location = new System.Drawing.Point(7, 36);
            this.treeViewSource.Name = "treeViewSource";
            this.treeViewSource.Size = new System.Drawing.Size(286, 390);
            this.treeViewSource.TabIndex = 18;
            this.treeViewSource.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeViewSource_ItemDrag);
            this.treeViewSource.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeViewSource_DragEnter);
            this.treeViewSource.DragOver += new System.Windows.Forms.DragEventHandler(this.treeViewSource_DragOver);
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.lanveNiaLabel23);
            this.panel10.Location = new System.Drawing.Point(7, 13);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(286, 24);
            this.panel10.TabIndex = 34;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(136)))), ((int)(((byte)(34)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblMeldungsCenterCombo);
            this.panel1.Controls.Add(this.cmbMeldungsCenterBereich);
            this.panel1.Location = new System.Drawing.Point(299, 13);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(444, 24);
            this.panel1.TabIndex = 35;
            // 
            // lblMeldungsCenterCombo
            // 
            this.lblMeldungsCenterCombo.AutoSize = true;
            this.lblMeldungsCenterCombo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMeldungsCenterCombo.Location = new System.Drawing.Point(8, 3);
            this.lblMeldungsCenterCombo.Name = "lblMeldungsCenterCombo";
            this.lblMeldungsCenterCombo.Size = new System.Drawing.Size(77, 14);
            this.lblMeldungsCenterCombo.TabIndex = 35;
            this.lblMeldungsCenterCombo.Text = "Meldungsart:";
            // 
            // cmbMeldungsCenterBereich
            // 
            this.cmbMeldungsCenterBereich.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMeldungsCenterBereich.FormattingEnabled = true;
            this.cmbMeldungsCenterBereich.Location = new System.Drawing.Point(91, 0);
            this.cmbMeldungsCenterBereich.Name = "cmbMeldungsCenterBereich";
            this.cmbMeldungsCenterBereich.Size = new System.Drawing.Size(186, 22);
            this.cmbMeldungsCenterBereich.TabIndex = 34;
            this.cmbMeldungsCenterBereich.SelectedIndexChanged += new System.EventHandler(this.cmbMeldungsCenterBereich_SelectedIndexChanged);
            // 
            // lanveNiaLabel23
            // 
            this.lanveNiaLabel23.AutoSize = true;
            this.lanveNiaLabel23.Font = new System.Drawing.Font("Tahoma", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.lanveNiaLabel23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lanveNiaLabel23.Location = new System.Drawing.Point(8, 1);
            this.lanveNiaLabel23.Name = "lanveNiaLabel23";
            this.lanveNiaLabel23.Size = new System.Drawing.Size(117, 19);
            this.lanveNiaLabel23.TabIndex = 28;
            this.lanveNiaLabel23.Text = "Quellfeldliste";
            // 
            // rtToolTipText
            // 
            this.rtToolTipText.AllowDrop = true;
            this.rtToolTipText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtToolTipText.ContentFormat = "rtf";
            this.rtToolTipText.Location = new System.Drawing.Point(299, 36);
            this.rtToolTipText.Name = "rtToolTipText";
            this.rtToolTipText.Size = new System.Drawing.Size(444, 390);
            this.rtToolTipText.TabIndex = 26;
            // 
            // lanveNiaMeldungsCenterAnzeige
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.rtToolTipText);
            this.Controls.Add(this.treeViewSource);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "lanveNiaMeldungsCenterAnzeige";
            this.Size = new System.Drawing.Size(746, 435);
            this.Load += new System.EventHandler(this.lanveNiaTooltipsBeschriftungen_Load);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
