/*
 * A WinForms user control for editing four RTF texts held in SettingsHelper.ExtSetting: new BA,
 * production running, production interrupted and setup running. Each text has its own tab, and a
 * tree of source fields sits beside the tabs. Dragging a field from the tree into the editor of
 * the selected tab inserts its name as a bracketed placeholder. The tree shows ubBoBetauf fields
 * for the first tab and ubBoArbeitsgang fields for the others. Callers read the edited RTF back
 * through the four getters; only GetNeueBaText loads the settings text when Load has not fired, so
 * before Load the other getters return whatever the editors hold unless it ran first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
	public class lanveNiaBeschriftungenProdHinweise : UserControl
	{

		#region Private member

		/// <summary>
		/// Set at the very start of the Load handler, even in design mode or when ExtSetting is
		/// null, and read by GetNeueBaText to decide whether the editors already hold the settings
		/// text.
		/// </summary>
		private bool _LoadFired;
		/// <summary>
		/// Node captured at ItemDrag; the drop handler inserts this node instead of reading the
		/// drag data.
		/// </summary>
		private TreeNode _SelectedTreeNode;

		public string KostgruTextDurchlauf;
		public string KostgruTextGantt;
		public string KoststTextDurchlauf;
		public string KoststTextGantt;
		#endregion

		private IContainer components;
		private TabControl tabControlTexts;
		private TabPage tabPageNeueBA;
		private TreeView treeViewSource;
		private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor.ubRTFEditor rtNeueBA;
		private Panel panel10;
		private lanveNiaLabel lanveNiaLabel23;
		private Button cmdFullsize;
		private TabPage tabPageUnterbrochen;
		private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor.ubRTFEditor rtProdUnterbrochen;
		private TabPage tabProdLaeuft;
		private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor.ubRTFEditor rtProdLaeuft;
		private TabPage tabPageRusten;
		private BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor.ubRTFEditor rtRuestenLaeuft;

		/// <summary>
		/// Without settings, or in the designer, the constructor returns before filling the tree or
		/// wiring drag handlers, so no drop into the editors is handled then.
		/// </summary>
		public lanveNiaBeschriftungenProdHinweise()
		{
			InitializeComponent();

			if (SettingsHelper.ExtSetting == null)
				return;

			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
				return;

			LoadToolTipFields2TreeNode();

			// The handlers hang on the inner RichTextBox, so AllowDrop is set on both the wrapper
			// and the inner box.
			rtNeueBA.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
			rtNeueBA.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
			rtNeueBA.AllowDrop = true;
			rtNeueBA.ContainedRichTextBox.AllowDrop = true;

			rtProdLaeuft.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
			rtProdLaeuft.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
			rtProdLaeuft.AllowDrop = true;
			rtProdLaeuft.ContainedRichTextBox.AllowDrop = true;

			rtProdUnterbrochen.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
			rtProdUnterbrochen.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
			rtProdUnterbrochen.AllowDrop = true;
			rtProdUnterbrochen.ContainedRichTextBox.AllowDrop = true;

			rtRuestenLaeuft.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
			rtRuestenLaeuft.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
			rtRuestenLaeuft.AllowDrop = true;
			rtRuestenLaeuft.ContainedRichTextBox.AllowDrop = true;
		}

		/// <summary>
		/// Before Load has fired, this fills all four editors from the settings, not just this one,
		/// and then returns the new BA text.
		/// </summary>
		public string GetNeueBaText()
		{
			if (_LoadFired)
				return rtNeueBA.ContainedRichTextBox.Rtf;

			rtNeueBA.ContainedRichTextBox.Rtf = SettingsHelper.ExtSetting.ProdHinweisNeueBAText;
			rtProdLaeuft.ContainedRichTextBox.Rtf = SettingsHelper.ExtSetting.ProdHinweisProdLaeuftText;
			rtProdUnterbrochen.ContainedRichTextBox.Rtf = SettingsHelper.ExtSetting.ProdHinweisProdUnterbrochenText;
			rtRuestenLaeuft.ContainedRichTextBox.Rtf = SettingsHelper.ExtSetting.ProdHinweisRuestenLaeuftText;

			return rtNeueBA.ContainedRichTextBox.Rtf;
		}

		public string GetProdLaeuftText()
		{
			return rtProdLaeuft.ContainedRichTextBox.Rtf;
		}

		public string GetProdUnterbrochenText()
		{
			return rtProdUnterbrochen.ContainedRichTextBox.Rtf;
		}

		public string GetRuestenLaeuftText()
		{
			return rtRuestenLaeuft.ContainedRichTextBox.Rtf;
		}

		/// <summary>
		/// Clears the tree and refills it with the field list for the type matching the selected
		/// tab.
		/// </summary>
		private void LoadToolTipFields2TreeNode()
		{
			treeViewSource.Nodes.Clear();
			List<TreeNode> nodes = new List<TreeNode>();

			if (tabControlTexts.SelectedTab == tabPageNeueBA)
				nodes = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoBetauf));

			if (tabControlTexts.SelectedTab == tabProdLaeuft)
				nodes = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoArbeitsgang));

			if (tabControlTexts.SelectedTab == tabPageUnterbrochen)
				nodes = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoArbeitsgang));

			if (tabControlTexts.SelectedTab == tabPageRusten)
				nodes = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoArbeitsgang));

			// Covers both the case where no known tab is selected and an empty list from the
			// manager: ubBoArbeitsgang fields are used instead.
			if (nodes.Count == 0)
				nodes = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoArbeitsgang));

			foreach (TreeNode node in nodes)
			{
				treeViewSource.Nodes.Add(node);
			}
		}

		/// <summary>
		/// Opens the selected tab's editor in a modal ubRTFForm, passing the business type whose
		/// fields the popup offers; with no known tab selected it opens rtNeueBA with
		/// ubBoArbeitsgang.
		/// </summary>
		private void CmdFullsizeClick(object xSender, EventArgs xE)
		{
			if (tabControlTexts.SelectedTab == tabPageNeueBA)
			{
				ubRTFForm frmRTFPopup = new ubRTFForm(rtNeueBA, typeof(ubBoBetauf));
				frmRTFPopup.ShowDialog();
				return;
			}

			if (tabControlTexts.SelectedTab == tabProdLaeuft)
			{
				ubRTFForm frmRTFPopup = new ubRTFForm(rtProdLaeuft, typeof(ubBoArbeitsgang));
				frmRTFPopup.ShowDialog();
				return;
			}

			if (tabControlTexts.SelectedTab == tabPageUnterbrochen)
			{
				ubRTFForm frmRTFPopup = new ubRTFForm(rtProdUnterbrochen, typeof(ubBoArbeitsgang));
				frmRTFPopup.ShowDialog();
				return;
			}

			if (tabControlTexts.SelectedTab == tabPageRusten)
			{
				ubRTFForm frmRTFPopup = new ubRTFForm(rtRuestenLaeuft, typeof(ubBoArbeitsgang));
				frmRTFPopup.ShowDialog();
				return;
			}

			ubRTFForm frmRTFPopup2 = new ubRTFForm(rtNeueBA, typeof(ubBoArbeitsgang));
			frmRTFPopup2.ShowDialog();
		}

		private void tabControlTexts_SelectedIndexChanged(object xSender, EventArgs xE)
		{
			// The nodes added here are removed again by the Clear in LoadToolTipFields2TreeNode,
			// so the tree ends up with only the list for the new tab.
			foreach (var node in TypeTreeViewManager.GetTreeViewByType(typeof(ubBoBetauf)))
			{
				treeViewSource.Nodes.Add(node);
			}

			LoadToolTipFields2TreeNode();
		}

		/// <summary>
		/// Loads the four stored texts into their editors once the control is shown, outside the
		/// designer.
		/// </summary>
		private void lanveNiaTooltipsBeschriftungen_Load(object xSender, EventArgs xE)
		{
			_LoadFired = true;
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || SettingsHelper.ExtSetting == null)
				return;

			rtNeueBA.ContainedRichTextBox.Rtf = SettingsHelper.ExtSetting.ProdHinweisNeueBAText;
			rtProdLaeuft.ContainedRichTextBox.Rtf = SettingsHelper.ExtSetting.ProdHinweisProdLaeuftText;
			rtProdUnterbrochen.ContainedRichTextBox.Rtf = SettingsHelper.ExtSetting.ProdHinweisProdUnterbrochenText;
			rtRuestenLaeuft.ContainedRichTextBox.Rtf = SettingsHelper.ExtSetting.ProdHinweisRuestenLaeuftText;
		}

		private void rtToolTipText_DragDrop(object XSender, DragEventArgs xE)
		{
			SetNode2Target(_SelectedTreeNode);
		}

		private void rtToolTipText_DragEnter(object xSender, DragEventArgs xE)
		{
			xE.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// Gray nodes and a null node are ignored.
		/// </summary>
		private void SetNode2Target(TreeNode xNode)
		{
			if (xNode == null || xNode.ForeColor == Color.Gray)
				return;

			string neuerText = xNode.Text;
			// The match must start after position 0. Replacing ".Item." with "." plus ElementNum
			// drops the trailing dot, so the element number is joined directly to the next
			// segment. If the dialog is cancelled, ".Item." stays in the text.
			if (neuerText.IndexOf(".Item.") > 0)
			{
				var itemAbfrage = new lanveNiaListItemAbfrage();
				if (itemAbfrage.ShowDialog() == DialogResult.OK)
				{
					neuerText = neuerText.Replace(".Item.", "." + itemAbfrage.ElementNum);
				}
			}

			// The placeholder replaces the current selection, or is inserted at the caret. The
			// caret then moves to the length of the wrapper's Text, and focus returns to the
			// editor.
			if (tabControlTexts.SelectedTab == tabPageNeueBA)
			{
				rtNeueBA.ContainedRichTextBox.SelectedText = "[" + neuerText + "]";
				rtNeueBA.ContainedRichTextBox.SelectionStart = rtNeueBA.Text.Length;
				rtNeueBA.Focus();
			}

			if (tabControlTexts.SelectedTab == tabProdLaeuft)
			{
				rtProdLaeuft.ContainedRichTextBox.SelectedText = "[" + neuerText + "]";
				rtProdLaeuft.ContainedRichTextBox.SelectionStart = rtProdLaeuft.Text.Length;
				rtProdLaeuft.Focus();
			}

			if (tabControlTexts.SelectedTab == tabPageUnterbrochen)
			{
				rtProdUnterbrochen.ContainedRichTextBox.SelectedText = "[" + neuerText + "]";
				rtProdUnterbrochen.ContainedRichTextBox.SelectionStart = rtProdUnterbrochen.Text.Length;
				rtProdUnterbrochen.Focus();
			}
				
            if (tabControlTexts.SelectedTab == tabPageRusten)
		    {
				rtRuestenLaeuft.ContainedRichTextBox.SelectedText = "[" + neuerText + "]";
				rtRuestenLaeuft.ContainedRichTextBox.SelectionStart = rtRuestenLaeuft.Text.Length;
				rtRuestenLaeuft.Focus();
		    }
		}

		private void treeViewSource_DragEnter(object xSender, DragEventArgs xE)
		{
			xE.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// While dragging over the tree, only the new BA editor's caret is moved to its end and
		/// scrolled into view, whatever tab is selected.
		/// </summary>
		private void treeViewSource_DragOver(object xSender, DragEventArgs xE)
		{
			xE.Effect = DragDropEffects.Copy;
			rtNeueBA.ContainedRichTextBox.SelectionStart = rtNeueBA.Text.Length;
			rtNeueBA.ContainedRichTextBox.ScrollToCaret();
		}

		private void treeViewSource_ItemDrag(object xSender, ItemDragEventArgs xE)
		{
			// Stored before DoDragDrop because that call blocks until the drop ends, and the drop
			// handler reads this field.
			_SelectedTreeNode = xE.Item as TreeNode;
			DoDragDrop(xE.Item, DragDropEffects.Copy | DragDropEffects.Move);
		}

		/// <summary>
		/// Disposes the designer container, then the base control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the tab control with four tab pages, each holding one RTF editor, plus the source
		/// tree, header panel and fullsize button. It also wires tab change, tree drag, button
		/// click and Load events.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.tabControlTexts = new lanveNiaMetroBaseTabControl();
			this.tabPageNeueBA = new lanveNiaMetroBaseTabPage();
			this.rtNeueBA = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor.ubRTFEditor();
			this.tabProdLaeuft = new lanveNiaMetroBaseTabPage();
			this.rtProdLaeuft = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor.ubRTFEditor();
			this.tabPageUnterbrochen = new lanveNiaMetroBaseTabPage();
			this.rtProdUnterbrochen = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor.ubRTFEditor();
			this.tabPageRusten = new lanveNiaMetroBaseTabPage();
			this.rtRuestenLaeuft = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor.ubRTFEditor();
			this.treeViewSource = new TreeView();
			this.panel10 = new Panel();
			this.lanveNiaLabel23 = new lanveNiaLabel(this.components);
			this.cmdFullsize = new Button();
			this.tabControlTexts.SuspendLayout();
			this.tabPageNeueBA.SuspendLayout();
			this.tabProdLaeuft.SuspendLayout();
			this.tabPageUnterbrochen.SuspendLayout();
			this.tabPageRusten.SuspendLayout();
			this.panel10.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControlTexts
			// 
			this.tabControlTexts.Controls.Add(this.tabPageNeueBA);
			this.tabControlTexts.Controls.Add(this.tabProdLaeuft);
			this.tabControlTexts.Controls.Add(this.tabPageUnterbrochen);
			this.tabControlTexts.Controls.Add(this.tabPageRusten);
			this.tabControlTexts.Location = new Point(299, 27);
			this.tabControlTexts.Name = "tabControlTexts";
			this.tabControlTexts.SelectedIndex = 0;
			this.tabControlTexts.Size = new Size(447, 449);
			this.tabControlTexts.TabIndex = 26;
			this.tabControlTexts.SelectedIndexChanged += new EventHandler(this.tabControlTexts_SelectedIndexChanged);
			// 
			// tabPageNeueBA
			// 
			this.tabPageNeueBA.Controls.Add(this.rtNeueBA);
			this.tabPageNeueBA.Location = new Point(4, 23);
			this.tabPageNeueBA.Name = "tabPageNeueBA";
			this.tabPageNeueBA.Padding = new Padding(3);
			this.tabPageNeueBA.Size = new Size(439, 422);
			this.tabPageNeueBA.TabIndex = 1;
			this.tabPageNeueBA.Text = "Neue BA";
			this.tabPageNeueBA.UseVisualStyleBackColor = true;
			// 
			// rtNeueBA
			// 
			this.rtNeueBA.AllowDrop = true;
			this.rtNeueBA.ContentFormat = "rtf";
			this.rtNeueBA.Location = new Point(10, 6);
			this.rtNeueBA.Name = "rtNeueBA";
			this.rtNeueBA.Size = new Size(426, 413);
			this.rtNeueBA.TabIndex = 11;
			// 
			// tabProdLaeuft
			// 
			this.tabProdLaeuft.Controls.Add(this.rtProdLaeuft);
			this.tabProdLaeuft.Location = new Point(4, 23);
			this.tabProdLaeuft.Name = "tabProdLaeuft";
			this.tabProdLaeuft.Size = new Size(439, 422);
			this.tabProdLaeuft.TabIndex = 3;
			this.tabProdLaeuft.Text = "Prod. läuft";
			this.tabProdLaeuft.UseVisualStyleBackColor = true;
			// 
			// rtProdLaeuft
			// 
			this.rtProdLaeuft.AllowDrop = true;
			this.rtProdLaeuft.ContentFormat = "rtf";
			this.rtProdLaeuft.Location = new Point(10, 6);
			this.rtProdLaeuft.Name = "rtProdLaeuft";
			this.rtProdLaeuft.Size = new Size(426, 413);
			this.rtProdLaeuft.TabIndex = 13;
			// 
			// tabPageUnterbrochen
			// 
			this.tabPageUnterbrochen.Controls.Add(this.rtProdUnterbrochen);
			this.tabPageUnterbrochen.Location = new Point(4, 23);
			this.tabPageUnterbrochen.Name = "tabPageUnterbrochen";
			this.tabPageUnterbrochen.Size = new Size(439, 422);
			this.tabPageUnterbrochen.TabIndex = 2;
			this.tabPageUnterbrochen.Text = "Prod. unterbrochen";
			this.tabPageUnterbrochen.UseVisualStyleBackColor = true;
			// 
			// rtProdUnterbrochen
			// 
			this.rtProdUnterbrochen.AllowDrop = true;
			this.rtProdUnterbrochen.ContentFormat = "rtf";
			this.rtProdUnterbrochen.Location = new Point(10, 6);
			this.rtProdUnterbrochen.Name = "rtProdUnterbrochen";
			this.rtProdUnterbrochen.Size = new Size(426, 413);
			this.rtProdUnterbrochen.TabIndex = 12;
			// 
			// tabPageRusten
			// 
			this.tabPageRusten.Controls.Add(this.rtRuestenLaeuft);
			this.tabPageRusten.Location = new Point(4, 23);
			this.tabPageRusten.Name = "tabPageRusten";
			this.tabPageRusten.Size = new Size(439, 422);
			this.tabPageRusten.TabIndex = 4;
			this.tabPageRusten.Text = "Rüsten läuft";
			this.tabPageRusten.UseVisualStyleBackColor = true;
			// 
			// rtRuestenLaeuft
			// 
			this.rtRuestenLaeuft.AllowDrop = true;
			this.rtRuestenLaeuft.ContentFormat = "rtf";
			this.rtRuestenLaeuft.Location = new Point(10, 6);
			this.rtRuestenLaeuft.Name = "rtRuestenLaeuft";
			this.rtRuestenLaeuft.Size = new Size(426, 413);
			this.rtRuestenLaeuft.TabIndex = 13;
			// 
			// treeViewSource
			// 
			this.treeViewSource.AllowDrop = true;
			this.treeViewSource.Location = new Point(7, 27);
			this.treeViewSource.Name = "treeViewSource";
			this.treeViewSource.Size = new Size(286, 447);
			this.treeViewSource.TabIndex = 18;
			this.treeViewSource.ItemDrag += new ItemDragEventHandler(this.treeViewSource_ItemDrag);
			this.treeViewSource.DragEnter += new DragEventHandler(this.treeViewSource_DragEnter);
			this.treeViewSource.DragOver += new DragEventHandler(this.treeViewSource_DragOver);
			// 
			// panel10
			// 
			this.panel10.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.panel10.BackColor = Color.FromArgb(246, 136, 34);
			this.panel10.BorderStyle = BorderStyle.FixedSingle;
			this.panel10.Controls.Add(this.lanveNiaLabel23);
			this.panel10.Location = new Point(7, 4);
			this.panel10.Name = "panel10";
			this.panel10.Size = new Size(286, 24);
			this.panel10.TabIndex = 35;
			// 
			// lanveNiaLabel23
			// 
			this.lanveNiaLabel23.AutoSize = true;
			this.lanveNiaLabel23.Font = new Font("Tahoma", 12F, FontStyle.Bold | FontStyle.Italic);
			this.lanveNiaLabel23.ImeMode = ImeMode.NoControl;
			this.lanveNiaLabel23.Location = new Point(8, 1);
			this.lanveNiaLabel23.Name = "lanveNiaLabel23";
			this.lanveNiaLabel23.Size = new Size(117, 19);
			this.lanveNiaLabel23.TabIndex = 28;
			this.lanveNiaLabel23.Text = "Quellfeldliste";
			// 
			// cmdFullsize
			// 
			this.cmdFullsize.FlatAppearance.BorderSize = 0;
			this.cmdFullsize.FlatAppearance.MouseDownBackColor = Color.Transparent;
			this.cmdFullsize.FlatAppearance.MouseOverBackColor = Color.Transparent;
			this.cmdFullsize.FlatStyle = FlatStyle.Flat;
			this.cmdFullsize.Image = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Import1;
			this.cmdFullsize.Location = new Point(694, 6);
			this.cmdFullsize.Name = "cmdFullsize";
			this.cmdFullsize.Size = new Size(46, 35);
			this.cmdFullsize.TabIndex = 36;
			this.cmdFullsize.UseVisualStyleBackColor = true;
			this.cmdFullsize.Click += new EventHandler(this.CmdFullsizeClick);
			// 
			// lanveNiaBeschriftungenProdHinweise
			// 
			this.AutoScaleDimensions = new SizeF(7F, 14F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			this.Controls.Add(this.cmdFullsize);
			this.Controls.Add(this.panel10);
			this.Controls.Add(this.tabControlTexts);
			this.Controls.Add(this.treeViewSource);
			this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Name = "lanveNiaBeschriftungenProdHinweise";
			this.Size = new Size(746, 477);
			this.Load += new EventHandler(this.lanveNiaTooltipsBeschriftungen_Load);
			this.tabControlTexts.ResumeLayout(false);
			this.tabPageNeueBA.ResumeLayout(false);
			this.tabProdLaeuft.ResumeLayout(false);
			this.tabPageUnterbrochen.ResumeLayout(false);
			this.tabPageRusten.ResumeLayout(false);
			this.panel10.ResumeLayout(false);
			this.panel10.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
