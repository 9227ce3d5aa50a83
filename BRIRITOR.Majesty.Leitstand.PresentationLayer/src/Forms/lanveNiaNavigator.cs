/*
 * Shows a window that docks to the right edge of the form passed as xTerminierungsform and
 * displays the Betauf structure around the current Arbeitsgang as a fully expanded tree. The tree
 * starts at the highest parent Betauf, nests child Betauf nodes recursively, and lists under each
 * Betauf its Arbeitsgang items that are not FertigenBeendet. The current Arbeitsgang is selected
 * and drawn bold, and the Arbeitsgang nodes selected by _SchiebeArt and _SchiebeArtStruktur are
 * drawn blue. When that form reports a new _SchiebeArt or structure variant, the whole tree is
 * rebuilt. When it moves, resizes or closes, this window follows it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public class lanveNiaNavigator : lanveNiaMetroForm
    {
        #region Private Felder

        /// <summary>
        /// The form this window docks to and listens to. When it is null, the window does no
        /// docking and gets no variant events.
        /// </summary>
        private readonly Form _Terminierungsform;

        /// <summary>
        /// Read by SetColor2Nodes on every rebuild. The event handlers replace it before they call
        /// LoadStrukturbaum.
        /// </summary>
        private ubEnumSchiebeArt _SchiebeArt;

        private ubBoSchiebeVarianteStruktur _SchiebeArtStruktur;

        /// <summary>
        /// Maps each Betauf to its tree node and is recreated on every LoadStrukturbaum. It keeps a
        /// Betauf that is reachable through several parents to a single node, and the colouring
        /// methods use it to find nodes.
        /// </summary>
        private System.Collections.Generic.Dictionary<ubBoBetauf, TreeNode> _TreeNodeBetriebsauftragDictionary;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel;

        private System.Windows.Forms.TreeView strukturTreeview;
        #endregion

        #region Auf- und Abbau

        public lanveNiaNavigator(ubBoArbeitsgang xArbeitsgang, 
            ubEnumSchiebeArt xSchiebeArt,
            ubBoSchiebeVarianteStruktur xSchiebeArtStruktur,
            Form xTerminierungsform = null)
        {

            InitializeComponent();

            Arbeitsgang = xArbeitsgang;
            _Terminierungsform = xTerminierungsform;
            _SchiebeArt = xSchiebeArt;
            _SchiebeArtStruktur = xSchiebeArtStruktur;

            // Places the window again once it is actually displayed.
            Shown += LanveNiaStrukturbaumShown;

            // With the BeforeSelect handler cancelling every request, the user cannot move the
            // selection.
            strukturTreeview.HideSelection = true;
            strukturTreeview.BeforeSelect += StrukturTreeviewBeforeSelect;

            if (_Terminierungsform != null)
            {
                // Only lanveNiaArbgang raises the variant events. Other forms only get the
                // docking behaviour.
                if (xTerminierungsform is lanveNiaArbgang)
                {
                    ((lanveNiaArbgang) _Terminierungsform).SchiebeArtChanged +=
                        TerminierungsformSchiebeArtChanged;

                    ((lanveNiaArbgang)_Terminierungsform).SchiebeArtStrukturChanged +=
                        TerminierungsformSchiebeArtStrukturChanged;
                }

                // These subscriptions let the window follow the form's size and position and close
                // together with it.
                _Terminierungsform.SizeChanged += TerminierungsformSizeChanged;
                _Terminierungsform.LocationChanged += TerminierungsformLocationChanged;
                _Terminierungsform.Closing += TerminierungsformClosing;

                // Sets the initial placement before the window is shown.
                UpdateSizeLocation();
            }

            // LoadStrukturbaum dereferences Arbeitsgang, so without one no tree is built.
            if (Arbeitsgang != null)
                LoadStrukturbaum();
        }

        #endregion

        #region dispose componenten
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.strukturTreeview = new System.Windows.Forms.TreeView();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel.Controls.Add(this.strukturTreeview);
            this.panel.Location = new System.Drawing.Point(23, 63);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(263, 288);
            this.panel.TabIndex = 0;
            // 
            // strukturTreeview
            // 
            this.strukturTreeview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.strukturTreeview.Location = new System.Drawing.Point(3, 3);
            this.strukturTreeview.Name = "strukturTreeview";
            this.strukturTreeview.ShowNodeToolTips = true;
            this.strukturTreeview.Size = new System.Drawing.Size(257, 282);
            this.strukturTreeview.TabIndex = 1;
            // 
            // lanveNiaNavigator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(309, 354);
            this.ControlBox = false;
            this.Controls.Add(this.panel);
            this.MinimumSize = new System.Drawing.Size(10, 40);
            this.Movable = false;
            this.Name = "lanveNiaNavigator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Navigator";
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Changing this value does not rebuild the tree by itself; LoadStrukturbaum has to be
        /// called afterwards.
        /// </summary>
        public ubBoArbeitsgang Arbeitsgang { set; get; }

        #endregion

        #region Private Methoden
        /// <summary>
        /// Cancels every selection change that the tree raises.
        /// </summary>
        private static void StrukturTreeviewBeforeSelect(object xSender, TreeViewCancelEventArgs xE)
        {
            xE.Cancel = true;
        }

        /// <summary>
        /// Adds one node per Arbeitsgang of the Betauf that is not FertigenBeendet, keeping the
        /// order of ArbgangListe. The node text is built as "Arbposnr: ArbgangNr ArbBezeich1".
        /// </summary>
        private void AddArbeitsgaenge(ubBoBetauf xBetriebsauftrag, TreeNode xTreeNode)
        {
            foreach (ubBoArbeitsgang tempArbeitsgang in xBetriebsauftrag.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet))
            {
                var tempNode = new TreeNode
                {
                    Text = $"{tempArbeitsgang.Arbposnr}: {tempArbeitsgang.ArbgangNr} {tempArbeitsgang.ArbBezeich1}",
                    Tag = tempArbeitsgang,
                    NodeFont = new Font(strukturTreeview.Font.FontFamily, 8f)
                };
                xTreeNode.Nodes.Add(tempNode);

                // Only the node for the current Arbeitsgang is selected and switched to a bold
                // font.
                if (tempArbeitsgang != Arbeitsgang) continue;

                strukturTreeview.SelectedNode = tempNode;
                tempNode.NodeFont = new Font(strukturTreeview.Font.FontFamily, 8f, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Recursively adds every child Betauf that is not already in the dictionary. Because an
        /// already known Betauf is skipped before the method recurses, a Betauf that is reached
        /// again is neither duplicated nor descended into a second time.
        /// </summary>
        private void LoadChildrenBetriebsauftraege(ubBoBetauf xParentBetriebsauftrag, TreeNode xParentNode)
        {
            foreach (ubBoBetauf itBetriebsauftrag in xParentBetriebsauftrag.StrukturItemConnected.ChildrenBetaufs)
            {
                if(_TreeNodeBetriebsauftragDictionary.ContainsKey(itBetriebsauftrag))  continue;

                var tempNode = new TreeNode
                {
                    Text =
                        $"[{itBetriebsauftrag.StrukturItemConnected.Stufe}] {itBetriebsauftrag.Betaufnr} - {itBetriebsauftrag.ArtikelItem.Artnr} {itBetriebsauftrag.ArtikelItem.Matchcode} | {itBetriebsauftrag.Menge} {itBetriebsauftrag.ArtikelItem.Mengeneinheit}",
                    Tag = itBetriebsauftrag
                };
                _TreeNodeBetriebsauftragDictionary.Add(itBetriebsauftrag,tempNode);

                // The Arbeitsgang nodes are added before the recursion adds child Betauf nodes. So
                // under every Betauf node the Arbeitsgang nodes come first, which the colouring
                // loops rely on when they stop at the first other node.
                AddArbeitsgaenge(itBetriebsauftrag, tempNode);

                xParentNode.Nodes.Add(tempNode);

                LoadChildrenBetriebsauftraege(itBetriebsauftrag, tempNode);
            }
        }

        /// <summary>
        /// Rebuilds the tree from scratch. It builds the nodes first and only then colours, expands
        /// and scrolls, because the colouring looks nodes up in the dictionary filled during the
        /// build.
        /// </summary>
        public void LoadStrukturbaum()
        {
            strukturTreeview.Nodes.Clear();
            _TreeNodeBetriebsauftragDictionary =new Dictionary<ubBoBetauf, TreeNode>();

            // The root is the highest parent of the current Arbeitsgang's Betauf. Only Betauf
            // objects reachable downward from it get nodes.
            var tempBetriebsauftrag = Arbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf;

            var tempParentNode = new TreeNode
            {
                Text = $"[{tempBetriebsauftrag.StrukturItemConnected.Stufe}] {tempBetriebsauftrag.Betaufnr} - {tempBetriebsauftrag.ArtikelItem.Artnr} {tempBetriebsauftrag.ArtikelItem.Matchcode} | {tempBetriebsauftrag.Menge} {tempBetriebsauftrag.ArtikelItem.Mengeneinheit}",
                Tag=tempBetriebsauftrag
            };
            _TreeNodeBetriebsauftragDictionary.Add(tempBetriebsauftrag, tempParentNode);
            strukturTreeview.Nodes.Add(tempParentNode);

            AddArbeitsgaenge(tempBetriebsauftrag, tempParentNode);
            LoadChildrenBetriebsauftraege(Arbeitsgang.BetaufItem.StrukturItemConnected.HighestParentBetauf, tempParentNode);

            SetColor2Nodes();
            strukturTreeview.ExpandAll();
            // Nothing is selected when the current Arbeitsgang is FertigenBeendet and therefore
            // filtered out, hence the null check.
            strukturTreeview.SelectedNode?.EnsureVisible();
        }

        /// <summary>
        /// Marks every Arbeitsgang node of every descendant Betauf blue, whatever its Arbposnr.
        /// </summary>
        private void SetColor2Childs(ubBoBetauf xBetauf)
        {
            foreach (var itBetriebsauftrag in xBetauf.StrukturItemConnected.ChildrenBetaufs)
            {
                TreeNode tempTreeNode;
                if (!_TreeNodeBetriebsauftragDictionary.TryGetValue(itBetriebsauftrag, out tempTreeNode)) continue;

                foreach (TreeNode itNode in tempTreeNode.Nodes)
                {
                    // Arbeitsgang nodes precede child Betauf nodes, so the first node of another
                    // kind ends the list.
                    if (!(itNode.Tag is ubBoArbeitsgang)) break;
                    itNode.ForeColor = Color.Blue;
                }

                SetColor2Childs(itBetriebsauftrag);
            }
        }

        /// <summary>
        /// First colours the Arbeitsgang nodes of the current Betauf according to _SchiebeArt. Then
        /// it colours the Arbeitsgang nodes of related Betauf objects according to
        /// _SchiebeArtStruktur.
        /// </summary>
        private void SetColor2Nodes()
        {
            TreeNode tempTreeNode;

            // If the current Betauf has no node, neither step runs.
            if (!_TreeNodeBetriebsauftragDictionary.TryGetValue(Arbeitsgang.BetaufItem, out tempTreeNode)) return;

            foreach (TreeNode itNode in tempTreeNode.Nodes)
            {
                var tempArbeitsgang = itNode.Tag as ubBoArbeitsgang;
                if (tempArbeitsgang == null) break;

                switch (_SchiebeArt)
                {
                    // Marks every listed Arbeitsgang of the own Betauf, the current one included.
                    case ubEnumSchiebeArt.AlleAnderenArbeitsgaenge:
                        itNode.ForeColor = Color.Blue;
                        break;

                    case ubEnumSchiebeArt.NurDieNachfolgenden:
                        // With the current operation at position 20, this marks positions 20 and
                        // 30 but not 10.
                        if (tempArbeitsgang.Arbposnr >= Arbeitsgang.Arbposnr)
                        {
                            itNode.ForeColor = Color.Blue;
                        }
                        break;

                    // Marks each Arbeitsgang that shares the current Arbposnr, so several nodes
                    // can turn blue.
                    case ubEnumSchiebeArt.NurDiesenArbeitsgang:
                        if (tempArbeitsgang.Arbposnr == Arbeitsgang.Arbposnr)
                        {
                            itNode.ForeColor = Color.Blue;
                        }
                        break;

                    // With the current Arbeitsgang at position 20, this marks positions 10 and 20
                    // but not 30.
                    case ubEnumSchiebeArt.NurDieVorherigen:
                        if (tempArbeitsgang.Arbposnr <= Arbeitsgang.Arbposnr)
                        {
                            itNode.ForeColor = Color.Blue;
                        }
                        break;
                    // In these three cases the own Betauf's nodes keep their default colour.
                    case ubEnumSchiebeArt.BeiLinksNachfuellenHalten:
                        break;
                    case ubEnumSchiebeArt.EigNachfolgerVorgaengeraufglMaschine:
                        break;
                    case ubEnumSchiebeArt.PassiveMitschieben:
                        break;
                }
            }

            // AlleAnderen turns on both directions, while each Nur flag turns on only one.
            if (_SchiebeArtStruktur.AlleAnderen || _SchiebeArtStruktur.NurDieUnterGeordneten)
                SetColor2Childs(Arbeitsgang.BetaufItem);

            if (_SchiebeArtStruktur.AlleAnderen || _SchiebeArtStruktur.NurDieUeberGeordneten)
                SetColor2Parents(Arbeitsgang.BetaufItem);
        }

        /// <summary>
        /// Walks upward through ParentBetaufs and marks all of their Arbeitsgang nodes. A parent
        /// that is not in the dictionary is skipped, but only after its nodes are skipped does the
        /// walk stop there.
        /// </summary>
        private void SetColor2Parents(ubBoBetauf xBetauf)
        {
            foreach (var itBetriebsauftrag in xBetauf.StrukturItemConnected.ParentBetaufs)
            {
                TreeNode tempTreeNode;
                if (!_TreeNodeBetriebsauftragDictionary.TryGetValue(itBetriebsauftrag, out tempTreeNode)) continue;

                foreach (TreeNode itNode in tempTreeNode.Nodes)
                {
                    if (!(itNode.Tag is ubBoArbeitsgang)) break;
                    itNode.ForeColor = Color.Blue;
                }

                SetColor2Parents(itBetriebsauftrag);
            }
        }

        /// <summary>
        /// Closes this window together with the form it is docked to.
        /// </summary>
        private void TerminierungsformClosing(object xSender, System.ComponentModel.CancelEventArgs xE)
        {
            Close();
        }

        private void TerminierungsformLocationChanged(object xSender, EventArgs xE)
        {
            UpdateSizeLocation();
        }

        /// <summary>
        /// The new value arrives as the sender, boxed as the enum, and any other sender is ignored.
        /// </summary>
        private void TerminierungsformSchiebeArtChanged(object xSender, EventArgs xE)
        {
            ubEnumSchiebeArt tempSchiebeArt;
            if (xSender is ubEnumSchiebeArt)
                tempSchiebeArt = (ubEnumSchiebeArt) xSender;
            else
                return;

            _SchiebeArt = tempSchiebeArt;

            LoadStrukturbaum();
        }

        private void TerminierungsformSchiebeArtStrukturChanged(object xSender, EventArgs xE)
        {
            // The new variant arrives as the sender, and any sender of another type is ignored.
            var tempSchiebeVarianteStruktur = xSender as ubBoSchiebeVarianteStruktur;
            if (tempSchiebeVarianteStruktur == null) return;

            _SchiebeArtStruktur = tempSchiebeVarianteStruktur;

            LoadStrukturbaum();
        }

        private void TerminierungsformSizeChanged(object xSender, System.EventArgs xE)
        {
            UpdateSizeLocation();
        }

        private void LanveNiaStrukturbaumShown(object xSender, System.EventArgs xE)
        {
            UpdateSizeLocation();
        }

        /// <summary>
        /// Keeps its own width, takes the form's height and puts its left edge at the form's right
        /// edge. For example, a form at (100, 50) with size 800×600 gives a location of (900, 50)
        /// and a height of 600.
        /// </summary>
        private void UpdateSizeLocation()
        {
            // Skips the update once the form is gone or being disposed, for example when events
            // arrive while it is closing.
            if (_Terminierungsform == null || _Terminierungsform.IsDisposed || _Terminierungsform.Disposing) return;
            Size = new Size(Size.Width,_Terminierungsform.Size.Height);
            Location = new Point(_Terminierungsform.Location.X + _Terminierungsform.Size.Width, _Terminierungsform.Location.Y);


        }

        #endregion
    }
}
