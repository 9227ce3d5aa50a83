/*
 * Lets the user build label templates for several text sources by putting field names from a tree
 * into RTF editors, one editor per tab or sub-tab, as bracketed placeholders. Whenever the tab
 * changes, the tree is refilled from TypeTreeViewManager with the business-object type that fits
 * that tab. The editors are filled from SettingsHelper.ExtSetting in the Load handler, or by
 * getBalkenText if Load has not fired, and the get methods hand the current editor text back to
 * callers. The two cost editors rtKostgru and rtKostst are shared by the three graphics in
 * cmbGrafikauswahl, so loadMaschinenTexte swaps their text in and out of six public string fields.
 * A drag passes its node from ItemDrag to the drop handler through selectedTreeNode.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.RTFEditor;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using PoolItem = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.ubBoPoolItem;


#endregion

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// User control für beschriftungen der Balkenelemente
    /// </summary>
    public partial class lanveNiaBeschriftungen : UserControl
    {
        /// <summary>
        /// Together with the five fields below, this holds one text per cost editor and per graphic
        /// while that graphic is not on screen. Null means "not loaded yet": loadMaschinenTexte
        /// only fills a null field from the settings, so a value a caller sets before the first
        /// call is kept.
        /// </summary>
        public string KostgruTextDurchlauf;

        /// <summary>
        /// Beschriftungen in den Textquellen der aktuel editierten Grafik werden in der Klassenvariablen gehalten
        /// </summary>
        public string KostgruTextGantt;
        public string KostgruTextRessource;
        /// <summary>
        /// Index 0 of cmbGrafikauswahl uses the ...Gantt fields, index 1 the ...Durchlauf fields
        /// and index 2 the ...Ressource fields. These three fields belong to rtKostst, the three
        /// Kostgru fields above belong to rtKostgru.
        /// </summary>
        public string KoststTextDurchlauf;
        public string KoststTextGantt;
        public string KoststTextRessource;
        /// <summary>
        /// Texte Schnellsuche wird in der Klassenvariablen gehalten
        /// </summary>
        public string Schnellsuche;

        /// <summary>
        /// Graphic index whose texts the cost editors show at the moment. It stays -1 until the
        /// first loadMaschinenTexte, which then skips the write-back step because nothing has been
        /// shown yet.
        /// </summary>
        private int prevSelectedIndex = -1;

		/// <summary>
		/// Set at the very start of the Load handler. While it is false, getBalkenText fills the
		/// editors itself.
		/// </summary>
		private bool LoadFired = false;

        /// <summary>
        /// Main tab that was selected at the end of the last loadMaschinenTexte. The next call uses
        /// it to notice that the user has just left a cost tab.
        /// </summary>
        private TabPage prevSelectedTabPage;

        /// <summary>
        /// Node captured when a tree drag starts. The drop handler reads this field and does not
        /// look at the drag data.
        /// </summary>
        private TreeNode selectedTreeNode;

		/// <summary>
		/// Builds the designer controls first. It then leaves early, before any settings or tree
		/// data are touched, when no settings object exists or when the designer hosts the control.
		/// In both of those cases no drag handlers are attached and the tree stays empty.
		/// </summary>
		public lanveNiaBeschriftungen()
        {
            InitializeComponent();

            if (SettingsHelper.ExtSetting == null)
            {
                return;
            }

            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            // Starts the graphic choice on the first entry, so the cost editors first work with
            // the ...Gantt texts.
            cmbGrafikauswahl.SelectedIndex = 0;

            prevSelectedTabPage = tabPageArbgangtexte;

            // At this point the first tab, tabPageArbgangtexte, is selected. It has no branch of
            // its own in loadToolTipFields2TreeNode and gets the ubBoArbeitsgang fallback list.
            loadToolTipFields2TreeNode();

            // The drag handlers go on the inner RichTextBox of each editor, because that box
            // receives the drag events. AllowDrop is set on both the wrapper and the inner box.
            // All ten editors share the same two handlers, and setNode2Target picks the real
            // target from the visible tab.
            rtBalkentext.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
            rtBalkentext.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
            rtBalkentext.AllowDrop = true;
            rtBalkentext.ContainedRichTextBox.AllowDrop = true;

            rtKostgru.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
            rtKostgru.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
            rtKostgru.AllowDrop = true;
            rtKostgru.ContainedRichTextBox.AllowDrop = true;

            rtKostst.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
            rtKostst.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
            rtKostst.AllowDrop = true;
            rtKostst.ContainedRichTextBox.AllowDrop = true;

            rtStruktur.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
            rtStruktur.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
            rtStruktur.AllowDrop = true;
            rtStruktur.ContainedRichTextBox.AllowDrop = true;

            rtStrukturBetriebsauftrag.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
            rtStrukturBetriebsauftrag.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
            rtStrukturBetriebsauftrag.AllowDrop = true;
            rtStrukturBetriebsauftrag.ContainedRichTextBox.AllowDrop = true;

            rtGesamtArtikel.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
            rtGesamtArtikel.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
            rtGesamtArtikel.AllowDrop = true;
            rtGesamtArtikel.ContainedRichTextBox.AllowDrop = true;

            rtGesamtBetriebsauftrag.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
            rtGesamtBetriebsauftrag.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
            rtGesamtBetriebsauftrag.AllowDrop = true;
            rtGesamtBetriebsauftrag.ContainedRichTextBox.AllowDrop = true;

            rtSuche.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
            rtSuche.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
            rtSuche.AllowDrop = true;
            rtSuche.ContainedRichTextBox.AllowDrop = true;

            rtSchnellsuche.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
            rtSchnellsuche.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
            rtSchnellsuche.AllowDrop = true;
            rtSchnellsuche.ContainedRichTextBox.AllowDrop = true;

			rtPooltext.ContainedRichTextBox.DragEnter += rtToolTipText_DragEnter;
			rtPooltext.ContainedRichTextBox.DragDrop += rtToolTipText_DragDrop;
			rtPooltext.AllowDrop = true;
			rtPooltext.ContainedRichTextBox.AllowDrop = true;
		}

        /// <summary>
        /// public Member für Aufruf aus ubBalken - Daten werden aus Klassenmember abgeholt
        /// </summary>
        /// <returns></returns>
        public string getBalkenText()
        {
            // If the control was never loaded, its editors are still empty, so the method first
            // copies every template, the checkbox state and the search width from the settings.
            // Callers should therefore call this method before the other get methods. LoadFired
            // stays false until Load runs, so every such call reloads all values from the
            // settings.
            if(!LoadFired)
            {
                rtBalkentext.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.BalkenText;
                rtStruktur.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.StrukturText;
                rtStrukturBetriebsauftrag.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.StrukturTextBetriebsauftrag;
                rtGesamtArtikel.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.GesamtArtikelBeschriftung;
                rtGesamtBetriebsauftrag.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.GesamtBetriebsauftragBeschriftung;
                rtSuche.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.SucheExpression;
                rtSchnellsuche.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.SchnellsucheExpression;
				rtPooltext.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.PoolItemText;
                chkShowProzent.Checked = SettingsHelper.ExtSetting.ProzentAnzeigeISTAGHide;
                // The setting is converted to decimal for the numeric control, whose maximum the
                // designer sets to 9999.
                lanveNiaNumericUpDownSearchLength.Value = (decimal)SettingsHelper.ExtSetting.SuchfeldWidth;
            }
            return rtBalkentext.ContainedRichTextBox.Text;
        }

        /// <summary>
        /// public Member für Aufruf aus ubBalken - Daten werden aus Klassenmember abgeholt
        /// </summary>
        /// <returns></returns>
        public string getGesamtArtikel()
        {
            return rtGesamtArtikel.ContainedRichTextBox.Text;
        }

        /// <summary>
        /// public Member für Aufruf aus ubBalken - Daten werden aus Klassenmember abgeholt
        /// </summary>
        /// <returns></returns>
        public string getGesamtBetriebsauftrag()
        {
            return rtGesamtBetriebsauftrag.ContainedRichTextBox.Text;
        }

        /// <summary>
        /// public Member für Aufruf aus ubBalken - Daten werden aus Klassenmember abgeholt
        /// </summary>
        /// <returns></returns>
        public bool getProzAnzHide()
        {
            // The checked state mirrors the setting ProzentAnzeigeISTAGHide, which the control is
            // loaded from.
            return chkShowProzent.Checked;
        }

        /// <summary>
        /// public Member für Aufruf aus ubBalken - Daten werden aus Klassenmember abgeholt
        /// </summary>
        /// <returns></returns>
        public string getSchnellsuche()
        {
            // On the search tab this is the editor for the quick search. The other search editor,
            // rtSuche, is read through getSuche.
            return rtSchnellsuche.ContainedRichTextBox.Text;
        }

        /// <summary>
        /// public Member für Aufruf aus ubBalken - Daten werden aus Klassenmember abgeholt
        /// </summary>
        /// <returns></returns>
        public decimal getSearchLength()
        {
            return lanveNiaNumericUpDownSearchLength.Value;
        }

        /// <summary>
        /// public Member für Aufruf aus ubBalken - Daten werden aus Klassenmember abgeholt
        /// </summary>
        /// <returns></returns>
        public string getStrukturBetriebsauftrag()
        {
            return rtStrukturBetriebsauftrag.ContainedRichTextBox.Text;
        }

        /// <summary>
        /// public Member für Aufruf aus ubBalken - Daten werden aus Klassenmember abgeholt
        /// </summary>
        /// <returns></returns>
        public string getStrukturText()
        {
            return rtStruktur.ContainedRichTextBox.Text;
        }

        /// <summary>
        /// public Member für Aufruf aus ubBalken - Daten werden aus Klassenmember abgeholt
        /// </summary>
        /// <returns></returns>
        public string getSuche()
        {
            return rtSuche.ContainedRichTextBox.Text;
        }

		/// <summary>
		/// public Member für Aufruf aus ubBalken - Daten werden aus Klassenmember abgeholt
		/// </summary>
		/// <returns></returns>
		public string getPool()
		{
			return rtPooltext.ContainedRichTextBox.Text;
		}

		/// <summary>
		/// Wird nach Aufruf 'initcontrol' der Grafik aufgerufen. Holt Info aus der 'SettingsHelper'-Klasse
		/// </summary>
		public void loadMaschinenTexte()
        {
            // Works in three steps. First it fills any null per-graphic field from the settings.
            // Then it saves the cost editors' text into the fields of the graphic shown before.
            // Last it loads the fields of the graphic now chosen. Example: the user edits
            // rtKostgru for graphic 0 and picks graphic 1. The method stores the editor text in
            // KostgruTextGantt, puts KostgruTextDurchlauf into the editor and records index 1.
            if (KostgruTextGantt == null)
            {
                KostgruTextGantt = SettingsHelper.ExtSetting.KostgruTextGantt;
            }
            if (KoststTextGantt == null)
            {
                KoststTextGantt = SettingsHelper.ExtSetting.KoststTextGantt;
            }
            if (KostgruTextDurchlauf == null)
            {
                KostgruTextDurchlauf = SettingsHelper.ExtSetting.KostgruTextDurchlauf;
            }
            if (KoststTextDurchlauf == null)
            {
                KoststTextDurchlauf = SettingsHelper.ExtSetting.KoststTextDurchlauf;
            }
            if (KostgruTextRessource == null)
            {
                KostgruTextRessource = SettingsHelper.ExtSetting.KostgruTextRessourcen;
            }
            if (KoststTextRessource == null)
            {
                KoststTextRessource = SettingsHelper.ExtSetting.KoststTextRessourcen;
            }
            if (Schnellsuche == null)
            {
                Schnellsuche = SettingsHelper.ExtSetting.SchnellsucheExpression;
            }

            // The save step runs when either the current tab or the previous tab is a cost tab.
            // This way, leaving a cost tab for another tab still writes its text back. An editor
            // is only saved when its own tab is involved, so rtKostst's text stays untouched while
            // only rtKostgru's tab was used.
            if (prevSelectedIndex > -1)
            {
                if (prevSelectedIndex == 0)
                {
                    if (tabControlTexts.SelectedTab == tabPageKostengruppen || prevSelectedTabPage == tabPageKostengruppen)
                    {
                        KostgruTextGantt = rtKostgru.ContainedRichTextBox.Text;
                    }
                    if (tabControlTexts.SelectedTab == tabPageKostenstellen || prevSelectedTabPage == tabPageKostenstellen)
                    {
                        KoststTextGantt = rtKostst.ContainedRichTextBox.Text;
                    }
                }

                if (prevSelectedIndex == 1)
                {
                    if (tabControlTexts.SelectedTab == tabPageKostengruppen || prevSelectedTabPage == tabPageKostengruppen)
                    {
                        KostgruTextDurchlauf = rtKostgru.ContainedRichTextBox.Text;
                    }
                    if (tabControlTexts.SelectedTab == tabPageKostenstellen || prevSelectedTabPage == tabPageKostenstellen)
                    {
                        KoststTextDurchlauf = rtKostst.ContainedRichTextBox.Text;
                    }
                }

                if (prevSelectedIndex == 2)
                {
                    if (tabControlTexts.SelectedTab == tabPageKostengruppen || prevSelectedTabPage == tabPageKostengruppen)
                    {
                        KostgruTextRessource = rtKostgru.ContainedRichTextBox.Text;
                    }
                    if (tabControlTexts.SelectedTab == tabPageKostenstellen || prevSelectedTabPage == tabPageKostenstellen)
                    {
                        KoststTextRessource = rtKostst.ContainedRichTextBox.Text;
                    }
                }
            }


            // Only indexes 0 to 2 load text. Any other index, for example -1 with nothing
            // selected, leaves both editors as they are.
            if (cmbGrafikauswahl.SelectedIndex == 0)
            {
                rtKostgru.ContainedRichTextBox.Text = KostgruTextGantt;
                rtKostst.ContainedRichTextBox.Text = KoststTextGantt;
            }

            if (cmbGrafikauswahl.SelectedIndex == 1)
            {
                rtKostgru.ContainedRichTextBox.Text = KostgruTextDurchlauf;
                rtKostst.ContainedRichTextBox.Text = KoststTextDurchlauf;
            }

            if (cmbGrafikauswahl.SelectedIndex == 2)
            {
                rtKostgru.ContainedRichTextBox.Text = KostgruTextRessource;
                rtKostst.ContainedRichTextBox.Text = KoststTextRessource;
            }





            // Records which graphic and which tab the editor contents now belong to, for the next
            // save step.
            prevSelectedIndex = cmbGrafikauswahl.SelectedIndex;
            prevSelectedTabPage = tabControlTexts.SelectedTab;
        }

        /// <summary>
        /// Walks the child nodes of ParentNode recursively and compares each node's text with
        /// GesamtansichtGruppierung cut before its last dot. Example: "X.Y.Z" is compared as "X.Y";
        /// a value without a dot is compared whole. A node that does not match turns gray, which
        /// setNode2Target refuses to insert, and its children are checked in turn. A matching node
        /// is expanded together with its parent, and its own children are not visited.
        /// </summary>
        private static void subNodes(TreeNode ParentNode)
        {
            foreach (TreeNode node in ParentNode.Nodes)
            {
                var exText = SettingsHelper.ExtSetting.GesamtansichtGruppierung;

                if (exText.IndexOf('.') > -1)
                {
                    exText = SettingsHelper.ExtSetting.GesamtansichtGruppierung.Substring(0, SettingsHelper.ExtSetting.GesamtansichtGruppierung.LastIndexOf('.'));
                }
                if (node.Text != exText)
                {
                    node.ForeColor = Color.Gray;
                }
                else
                {
                    node.Expand();
                    ParentNode.Expand();

                    continue;
                }

                if (node.Nodes.Count > 0)
                {
                    subNodes(node);
                }
            }
        }

        /// <summary>
        /// Picking another graphic saves the cost texts of the old graphic and shows those of the
        /// new one.
        /// </summary>
        private void cmbGrafikauswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadMaschinenTexte();
        }

        /// <summary>
        /// Opens the RTF form as a modal dialog for the editor of the selected tab or sub-tab,
        /// together with the business-object type whose fields that editor uses. On the search tab
        /// it always opens rtSchnellsuche, not rtSuche. The final else covers tabPageArbgangtexte
        /// and any tab combination not listed above.
        /// </summary>
        private void cmdFullsize_Click(object sender, EventArgs e)
        {
            if (tabControlTexts.SelectedTab == tabPageKostengruppen)
            {
                var myTreeNodeList = new List<TreeNode>();
                // This branch also appends the ubBoKostgru nodes to the tree without clearing it
                // first.
                foreach (TreeNode node in TypeTreeViewManager.GetTreeViewByType(typeof(ubBoKostgru)))
                {
                    treeViewSource.Nodes.Add(node);
                }
                var f = new RTFEditor.ubRTFForm(rtKostgru, typeof(ubBoKostgru));
                f.ShowDialog();
            }
            else if (tabControlTexts.SelectedTab == tabPageKostenstellen)
            {
                var f = new RTFEditor.ubRTFForm(rtKostst, typeof(ubBoKostst));
                f.ShowDialog();
            }
            else if (tabControlTexts.SelectedTab == tabPageStruktur && tabControlStruktur.SelectedTab == tabPageStrukturArtikel)
            {
                var f = new RTFEditor.ubRTFForm(rtStruktur, typeof(ubBoArtikel));
                f.ShowDialog();
            }
            else if (tabControlTexts.SelectedTab == tabPageStruktur && tabControlStruktur.SelectedTab == tabPageStrukturBetriebsauftrag)
            {
                var f = new RTFEditor.ubRTFForm(rtStrukturBetriebsauftrag, typeof(ubBoBetauf));
                f.ShowDialog();
            }
            else if (tabControlTexts.SelectedTab == tabPageGesamt && tabControlGesamt.SelectedTab == tabPageGesamtGruppe)
            {
                var f = new RTFEditor.ubRTFForm(rtGesamtArtikel, typeof(ubBoBetauf));
                f.ShowDialog();
            }
            else if (tabControlTexts.SelectedTab == tabPageGesamt && tabControlGesamt.SelectedTab == tabPageGesamtBetriebsauftrag)
            {
                var f = new RTFEditor.ubRTFForm(rtGesamtBetriebsauftrag, typeof(ubBoBetauf));
                f.ShowDialog();
            }
            else if (tabControlTexts.SelectedTab == tabPageSchnellsuche)
            {
                var f = new RTFEditor.ubRTFForm(rtSchnellsuche, typeof(ubBoArbeitsgang));
                f.ShowDialog();
            }
            else if (tabControlTexts.SelectedTab == tabPagePool)
            {
                var f = new RTFEditor.ubRTFForm(rtPooltext, typeof(PoolItem));
                f.ShowDialog();
            }
            else
            {
                var f = new RTFEditor.ubRTFForm(rtBalkentext, typeof(ubBoArbeitsgang));
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds the tree when the Gesamt sub-tab changes, with the same rules as the Gesamt
        /// part of loadToolTipFields2TreeNode. If the main tab is not tabPageGesamt, no branch
        /// matches and the tree is left empty.
        /// </summary>
        private void tabControlGesamt_SelectedIndexChanged(object sender, EventArgs e)
        {
            treeViewSource.Nodes.Clear();
            var myTreeNodeList = new List<TreeNode>();
            if (tabControlTexts.SelectedTab == tabPageGesamt && tabControlGesamt.SelectedTab == tabPageGesamtGruppe)
            {
                myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoBetauf));
                foreach (TreeNode node in myTreeNodeList)
                {
                    // Children are grayed or expanded by subNodes before the top-level node is
                    // judged. So a matching top-level node still has its children checked, while
                    // in subNodes a match stops the descent.
                    if (node.Nodes.Count > 0)
                    {
                        subNodes(node);
                    }
                    string exText = SettingsHelper.ExtSetting.GesamtansichtGruppierung;

                    if (exText.IndexOf('.') > -1)
                    {
                        exText = SettingsHelper.ExtSetting.GesamtansichtGruppierung.Substring(0, SettingsHelper.ExtSetting.GesamtansichtGruppierung.LastIndexOf('.'));
                    }

                    if (node.Text != exText)
                    {
                        node.ForeColor = Color.Gray;
                    }
                    else
                    {
                        node.Expand();
                    }
                }
            }
            if (tabControlTexts.SelectedTab == tabPageGesamt && tabControlGesamt.SelectedTab == tabPageGesamtBetriebsauftrag)
            {
                myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoBetauf));
            }

            foreach (TreeNode node in myTreeNodeList)
            {
                treeViewSource.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Rebuilds the tree for the Struktur sub-tab: ubBoArtikel fields for the article page and
        /// ubBoBetauf fields for the other page. If the main tab is not tabPageStruktur, the tree
        /// ends up empty.
        /// </summary>
        private void tabControlStruktur_SelectedIndexChanged(object sender, EventArgs e)
        {
            treeViewSource.Nodes.Clear();
            var myTreeNodeList = new List<TreeNode>();
            if (tabControlTexts.SelectedTab == tabPageStruktur && tabControlStruktur.SelectedTab == tabPageStrukturArtikel)
            {
                myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoArtikel));
            }
            if (tabControlTexts.SelectedTab == tabPageStruktur && tabControlStruktur.SelectedTab == tabPageStrukturBetriebsauftrag)
            {
                myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoBetauf));
            }
            foreach (TreeNode node in myTreeNodeList)
            {
                treeViewSource.Nodes.Add(node);
            }
        }

        /// <summary>
        /// The graphic chooser only makes sense for the two cost tabs, so it is hidden first and
        /// shown again only for them.
        /// </summary>
        private void tabControlTexts_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblGrafikauswahl.Visible = false;
            cmbGrafikauswahl.Visible = false;

            if (tabControlTexts.SelectedTab == tabPageKostengruppen)
            {
                lblGrafikauswahl.Visible = true;
                cmbGrafikauswahl.Visible = true;
            }
            if (tabControlTexts.SelectedTab == tabPageKostenstellen)
            {
                lblGrafikauswahl.Visible = true;
                cmbGrafikauswahl.Visible = true;
            }

            // This call must come after the visibility change and before the tree refill. It saves
            // the cost text of the tab being left, using prevSelectedTabPage, and reloads the cost
            // editors.
            loadMaschinenTexte();

            var myTreeNodeList = new List<TreeNode>();
            foreach (TreeNode node in TypeTreeViewManager.GetTreeViewByType(typeof(ubBoArbeitsgang)))
            {
                treeViewSource.Nodes.Add(node);
            }

            // This call clears the tree and refills it for the new tab, so the tree always ends
            // with the list for the selected tab.
            loadToolTipFields2TreeNode();
        }

        /// <summary>
        /// Expanding a node turns its children black. This makes nodes grayed by subNodes
        /// insertable again once their parent is opened.
        /// </summary>
        private void treeViewSource_AfterExpand(object sender, TreeViewEventArgs e)
        {
            foreach (var obj in e.Node.Nodes)
            {
                ((TreeNode) obj).ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Hands the expand event, with the same sender and arguments, to TypeTreeViewManager.
        /// </summary>
        private void treeViewSource_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TypeTreeViewManager.TreeViewBOBeforeExpand(sender, e);
        }

        /// <summary>
        /// The box passed here is the inner box of rtPooltext on the pool tab and of rtSchnellsuche
        /// on any other tab. setNode2Target only uses a passed box on the search and pool tabs.
        /// </summary>
        private void treeViewSource_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            setNode2Target(e.Node, tabControlTexts.SelectedTab == tabPagePool ? rtPooltext.ContainedRichTextBox : rtSchnellsuche.ContainedRichTextBox);
        }

        /// <summary>
        /// BeschriftungsFelder der ausgewählten Gantt-Anzeige mit Texten in die TreeViewControl eintragen
        /// </summary>
        private void loadToolTipFields2TreeNode()
        {
            // The tabs exclude each other, so at most one branch below applies. Each branch
            // replaces the list with the nodes for that tab's business-object type.
            treeViewSource.Nodes.Clear();
            var myTreeNodeList = new List<TreeNode>();
            if (tabControlTexts.SelectedTab == tabPageKostengruppen)
            {
                myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoKostgru));
            }
            if (tabControlTexts.SelectedTab == tabPageKostenstellen)
            {
                myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoKostst));
            }
            if (tabControlTexts.SelectedTab == tabPageStruktur && tabControlStruktur.SelectedTab == tabPageStrukturArtikel)
            {
                myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoArtikel));
            }
            if (tabControlTexts.SelectedTab == tabPageStruktur && tabControlStruktur.SelectedTab == tabPageStrukturBetriebsauftrag)
            {
                myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoBetauf));
            }

            if (tabControlTexts.SelectedTab == tabPageGesamt && tabControlGesamt.SelectedTab == tabPageGesamtGruppe)
            {
                // Same graying rule as in tabControlGesamt_SelectedIndexChanged. Only the nodes
                // under GesamtansichtGruppierung stay black and can be inserted.
                myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoBetauf));
                foreach (TreeNode node in myTreeNodeList)
                {
                    if (node.Nodes.Count > 0)
                    {
                        subNodes(node);
                    }

                    string exText = SettingsHelper.ExtSetting.GesamtansichtGruppierung;

                    if (exText.IndexOf('.') > -1)
                    {
                        exText = SettingsHelper.ExtSetting.GesamtansichtGruppierung.Substring(0, SettingsHelper.ExtSetting.GesamtansichtGruppierung.LastIndexOf('.'));
                    }

                    if (node.Text != exText)
                    {
                        node.ForeColor = Color.Gray;
                    }
                    else
                    {
                        node.Expand();
                    }
                }
            }
            if (tabControlTexts.SelectedTab == tabPageGesamt && tabControlGesamt.SelectedTab == tabPageGesamtBetriebsauftrag)
            {
                myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoBetauf));
            }

            if (tabControlTexts.SelectedTab == tabPageSchnellsuche)
            {
                myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoArbeitsgang));
            }

			if (tabControlTexts.SelectedTab == tabPagePool)
			{
				myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(PoolItem));
			}

			// tabPageArbgangtexte has no branch of its own and gets its list here. So does any tab
			// whose type returns no nodes.
			if (myTreeNodeList.Count == 0)
            {
                myTreeNodeList = TypeTreeViewManager.GetTreeViewByType(typeof(ubBoArbeitsgang));
            }
            foreach (TreeNode node in myTreeNodeList)
            {
                treeViewSource.Nodes.Add(node);
            }
        }


        /// <summary>
        /// LoadFired is set before the design-time and null checks. After that, getBalkenText no
        /// longer fills the editors itself, even if this handler returns early. The cost editors
        /// are not filled here; loadMaschinenTexte fills them.
        /// </summary>
        private void lanveNiaTooltipsBeschriftungen_Load(object sender, EventArgs e)
        {
			LoadFired = true;
			if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }
            if (SettingsHelper.ExtSetting == null)
            {
                return;
            }
            rtBalkentext.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.BalkenText;
            rtStruktur.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.StrukturText;
            rtStrukturBetriebsauftrag.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.StrukturTextBetriebsauftrag;
            rtGesamtArtikel.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.GesamtArtikelBeschriftung;
            rtGesamtBetriebsauftrag.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.GesamtBetriebsauftragBeschriftung;
            rtSuche.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.SucheExpression;
            rtSchnellsuche.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.SchnellsucheExpression;
			rtPooltext.ContainedRichTextBox.Text = SettingsHelper.ExtSetting.PoolItemText;
			chkShowProzent.Checked = SettingsHelper.ExtSetting.ProzentAnzeigeISTAGHide;
            lanveNiaNumericUpDownSearchLength.Value = (decimal)SettingsHelper.ExtSetting.SuchfeldWidth;
        }

        /// <summary>
        /// The sender is the inner RichTextBox the handler was attached to. The node comes from
        /// selectedTreeNode, not from the drag data.
        /// </summary>
        private void rtToolTipText_DragDrop(object sender, DragEventArgs e)
        {
            setNode2Target(selectedTreeNode, sender as RichTextBox);
        }

        /// <summary>
        /// Allows a copy for any data. In Windows Forms, DragDrop is only raised when the effect is
        /// not None.
        /// </summary>
        private void rtToolTipText_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Wert aus TreeView in das RTF eintragen
        /// </summary>
        /// <param name="xNode"></param>
        private void setNode2Target(TreeNode xNode, RichTextBox xRichTextBox)
        {
            // A missing node is ignored, and so is a gray one, which lies outside the allowed
            // grouping.
            if (xNode == null)
            {
                return;
            }

            if (xNode.ForeColor == Color.Gray)
            {
                return;
            }

            string formattedString = xNode.Text;
            // A ".Item." that is not at the start of the text asks the user for an element number.
            // After OK, every ".Item." becomes a dot followed by f.ElementNum; after Cancel the
            // text stays unchanged.
            if (formattedString.IndexOf(".Item.") > 0)
            {
                var f = new Forms.lanveNiaListItemAbfrage();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    formattedString = formattedString.Replace(".Item.", "." + f.ElementNum);
                }
            }

            // Each branch replaces the current selection with "[field]", which inserts it at the
            // caret. It then sets the caret from an editor's text length and focuses the editor.
            // On these fixed-editor tabs the box passed in is not used, so a drop always lands in
            // the editor of the visible tab.
            if (tabControlTexts.SelectedTab == tabPageArbgangtexte)
            {
                rtBalkentext.ContainedRichTextBox.SelectedText = "[" + formattedString + "]";

                rtBalkentext.ContainedRichTextBox.SelectionStart = rtBalkentext.Text.Length;
                rtBalkentext.Focus();
            }

            if (tabControlTexts.SelectedTab == tabPageKostengruppen)
            {
                rtKostgru.ContainedRichTextBox.SelectedText = "[" + formattedString + "]";

                rtKostgru.ContainedRichTextBox.SelectionStart = rtKostgru.Text.Length;
                rtKostgru.Focus();
            }

            if (tabControlTexts.SelectedTab == tabPageKostenstellen)
            {
                rtKostst.ContainedRichTextBox.SelectedText = "[" + formattedString + "]";

                rtKostst.ContainedRichTextBox.SelectionStart = rtKostst.Text.Length;
                rtKostst.Focus();
            }

            if (tabControlTexts.SelectedTab == tabPageStruktur && tabControlStruktur.SelectedTab == tabPageStrukturArtikel)
            {
                rtStruktur.ContainedRichTextBox.SelectedText = "[" + formattedString + "]";

                rtStruktur.ContainedRichTextBox.SelectionStart = rtKostst.Text.Length;
                rtStruktur.Focus();
            }

            if (tabControlTexts.SelectedTab == tabPageStruktur && tabControlStruktur.SelectedTab == tabPageStrukturBetriebsauftrag)
            {
                rtStrukturBetriebsauftrag.ContainedRichTextBox.SelectedText = "[" + formattedString + "]";

                rtStrukturBetriebsauftrag.ContainedRichTextBox.SelectionStart = rtKostst.Text.Length;
                rtStrukturBetriebsauftrag.Focus();
            }

            if (tabControlTexts.SelectedTab == tabPageGesamt && tabControlGesamt.SelectedTab == tabPageGesamtGruppe)
            {
                rtGesamtArtikel.ContainedRichTextBox.SelectedText = "[" + formattedString + "]";

                rtGesamtArtikel.ContainedRichTextBox.SelectionStart = rtKostst.Text.Length;
                rtGesamtArtikel.Focus();
            }
            if (tabControlTexts.SelectedTab == tabPageGesamt && tabControlGesamt.SelectedTab == tabPageGesamtBetriebsauftrag)
            {
                rtGesamtBetriebsauftrag.ContainedRichTextBox.SelectedText = "[" + formattedString + "]";

                rtGesamtBetriebsauftrag.ContainedRichTextBox.SelectionStart = rtKostst.Text.Length;
                rtGesamtBetriebsauftrag.Focus();
            }
            // Only on the search and pool tabs is the passed box the target. This lets drops on
            // both rtSuche and rtSchnellsuche land in the editor they were dropped on.
            if (tabControlTexts.SelectedTab == tabPageSchnellsuche)
            {
                xRichTextBox.SelectedText = "[" + formattedString + "]";

                xRichTextBox.SelectionStart = rtBalkentext.Text.Length;
                xRichTextBox.Focus();
            }
			if (tabControlTexts.SelectedTab == tabPagePool)
			{
				xRichTextBox.SelectedText = "[" + formattedString + "]";

				xRichTextBox.SelectionStart = rtBalkentext.Text.Length;
				xRichTextBox.Focus();
			}
		}

        /// <summary>
        /// Allows a copy over the tree itself, so a drag that starts in the tree shows the copy
        /// cursor right away.
        /// </summary>
        private void treeViewSource_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Keeps the copy effect. While dragging over the tree, each move puts rtBalkentext's caret
        /// at the end of its text and scrolls there.
        /// </summary>
        private void treeViewSource_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
            treeViewSource.PointToClient(new Point(e.X, e.Y));

            rtBalkentext.ContainedRichTextBox.SelectionStart = rtBalkentext.Text.Length;
            rtBalkentext.ContainedRichTextBox.ScrollToCaret();
        }

        /// <summary>
        /// The node must be stored before DoDragDrop. That call blocks until the drop is finished,
        /// and the drop handler reads selectedTreeNode while it runs.
        /// </summary>
        private void treeViewSource_ItemDrag(object sender, ItemDragEventArgs e)
        {
            selectedTreeNode = e.Item as TreeNode;

            DoDragDrop(e.Item, DragDropEffects.Copy);
        }
    }
}
