/*
 * A user control that fills a tree with cost groups (ubBoKostgru) and their cost centres
 * (ubBoKostst) from DataStoreManager, lets the user check nodes and hands the checked ones back as
 * ubBoKostst objects. The constructor builds a two-level tree once, refTreeview points to the same
 * TreeView as treeViewItems, and every other member works on that tree. Checking a group node
 * makes TreeViewItemsAfterCheck copy its state to the children and raise NodeCheckedChanged once.
 * CheckedMaschinen walks all nodes through LookupChecks, and CheckMaschine checks nodes by ID.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class lanveNiaMaschinenTreeView
    {
        /// <summary>
        /// Set in the constructor to the designer's treeViewItems, so both names refer to the same
        /// control.
        /// </summary>
        public System.Windows.Forms.TreeView refTreeview;

        /// <summary>
        /// Anwender abgefragte Maschinen
        /// </summary>
        public List<BusinessLayer.ubBusinessObjects.ubBoKostst> CheckedMaschinen
        {
            get
            {
                List<BusinessLayer.ubBusinessObjects.ubBoKostst> list = new List<BusinessLayer.ubBusinessObjects.ubBoKostst> ();

                List<TreeNode> checkedNodeList = new List<TreeNode> ();

                // LookupChecks collects checked nodes depth-first, so a group comes before its own
                // checked children.
                LookupChecks (refTreeview.Nodes, ref checkedNodeList);

                foreach (TreeNode node in checkedNodeList)
                {
                    // A group node stands for the cost centre whose KoststID equals the group's
                    // KostgruID, because the constructor leaves that cost centre out as a child;
                    // without such a cost centre the group adds nothing.
                    if (node.Tag is BusinessLayer.ubBusinessObjects.ubBoKostgru kostgrupe)
                    {
                        BusinessLayer.ubBusinessObjects.ubBoKostst? maschine = DataStoreManager.KostenstellenList.FirstOrDefault (xF => xF.KoststID == kostgrupe.KostgruID);
                        if (maschine == null)
                        {
                            continue;
                        }
                        list.Add (maschine);
                    }
                    else if (node.Tag is BusinessLayer.ubBusinessObjects.ubBoKostst kostenstelle)
                    {
                        // The result holds the store's instance, looked up by ID, not the clone
                        // kept in the tag.
                        BusinessLayer.ubBusinessObjects.ubBoKostst? maschine = DataStoreManager.KostenstellenList.FirstOrDefault (xF => xF.KoststID == kostenstelle.KoststID);
                        if (maschine != null)
                        {
                            list.Add (maschine);
                        }
                    }
                }
                return list;
            }
        }

        [Category ("Custom")]
        [Description ("Gibt an, ob die Checkboxen nicht angezeigt werden sollen")]
        public bool HideCheckbox
        {
            get
            {
                return _HideCheckbox;
            }
            set
            {
                // The flag is the inverse of CheckBoxes, so setting it to true hides the boxes.
                _HideCheckbox = value;
                treeViewItems.CheckBoxes = !_HideCheckbox;
            }
        }

        public void ClearChecked ()
        {
            // Detaching the handler stops unchecking a group from cascading and raising
            // NodeCheckedChanged for each node.
            refTreeview.AfterCheck -= TreeViewItemsAfterCheck;

            foreach (TreeNode item in refTreeview.Nodes)
            {
                if (item.Checked)
                {
                    item.Checked = false;
                }

                // Only roots and their direct children are cleared, which covers both levels the
                // constructor builds.
                foreach (TreeNode subNode in item.Nodes)
                {
                    if (subNode.Checked)
                    {
                        subNode.Checked = false;
                    }
                }
            }

            refTreeview.AfterCheck += TreeViewItemsAfterCheck;
        }

        private static void LookupChecks (System.Collections.IEnumerable xNodes, ref List<TreeNode> xList)
        {
            foreach (TreeNode node in xNodes)
            {
                if (node.Checked)
                {
                    xList.Add (node);
                }

                // Recursion descends into every level, checked or not.
                LookupChecks (node.Nodes, ref xList);
            }
        }

        public event ItemSelectedHander? OnItemSelected;

        /// <summary>
        /// Raised from AfterSelect with the TreeView as sender.
        /// </summary>
        public delegate void ItemSelectedHander (object xMyObject, TreeViewEventArgs xArgs);

        /// <summary>
        /// Raised with EventArgs.Empty for a single node and with the TreeViewEventArgs after a
        /// cascade.
        /// </summary>
        public event System.EventHandler? NodeCheckedChanged;

        /// <summary>
        /// When true, checking a group only cascades to its children while the left Ctrl key is
        /// held.
        /// </summary>
        public bool PreventAutomaticCheckSubNodes;

        public lanveNiaMaschinenTreeView ()
        {
            InitializeComponent ();

            refTreeview = treeViewItems;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            treeViewItems.AfterSelect += TreeViewItemsAfterSelect;

            if (DataStoreManager.KostengruppenList == null)
            {
                return;
            }

            foreach (BusinessLayer.ubBusinessObjects.ubBoKostgru? kostgru in DataStoreManager.KostengruppenList.OrderBy (xF => xF.KostgruIndex).ToList ())
            {
                // Groups without any cost centre get no node.
                if (DataStoreManager.KostenstellenList.Count (xF => xF.KostgruItem.KostgruID == kostgru.KostgruID) != 0)
                {
                    TreeNode node = new TreeNode (kostgru.Bezeichnung)
                    {
                        Tag = kostgru.Clone ()
                    };

                    // Children are sorted by KoststIndex; tags are clones, not the store objects.
                    foreach (var kostst in DataStoreManager.KostenstellenList.FindAll (xF => xF.KostgruItem.KostgruID == kostgru.KostgruID).OrderBy (xF => xF.KoststIndex).ToList ())
                    {
                        // A cost centre sharing its group's ID is shown by the group node itself,
                        // so a group holding only that one becomes a leaf and never cascades.
                        if (kostst.KoststID != kostst.KostgruItem.KostgruID)
                        {
                            // With KoststID 4711 and Bezeichnung1 Presse the node text is "4711 -
                            // Presse".
                            TreeNode subNode = new TreeNode (kostst.KoststID + " - " + kostst.Bezeichnung1)
                            {
                                Tag = kostst.Clone ()
                            };
                            node.Nodes.Add (subNode);
                        }
                    }
                    treeViewItems.Nodes.Add (node);
                }
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void TreeViewItemsAfterSelect (object xSender, TreeViewEventArgs xE)
        {
            OnItemSelected?.Invoke (xSender, xE);
        }

        /// <summary>
        /// Leaves, and groups while the cascade is suppressed, raise the event at once and return.
        /// </summary>
        private void TreeViewItemsAfterCheck (object xSender, TreeViewEventArgs xE)
        {
            //Prüft SubNodes oder SubNode
            if (xE.Node.Nodes.Count == 0 || (PreventAutomaticCheckSubNodes && !Keyboard.IsKeyDown (Key.LeftCtrl)))
            {
                NodeCheckedChanged?.Invoke (this, System.EventArgs.Empty);
                return;
            }

            foreach (TreeNode subNode in xE.Node.Nodes)
            {
                // Setting a child's Checked fires AfterCheck again for that leaf; emptying the
                // subscriber list around the assignment keeps those nested calls silent, and the
                // saved delegate is put back afterwards.
                System.EventHandler? evtHandler = NodeCheckedChanged;
                if (NodeCheckedChanged != null)
                {
                    NodeCheckedChanged -= NodeCheckedChanged;
                }
                subNode.Checked = xE.Node.Checked;
                if (evtHandler != null)
                {
                    NodeCheckedChanged += evtHandler;
                }
            }
            // Subscribers get one notification for the whole group.
            NodeCheckedChanged?.Invoke (this, xE);
        }

        /// <summary>
        /// Checking a root node fires AfterCheck, so a matching group also checks its children
        /// unless PreventAutomaticCheckSubNodes blocks it.
        /// </summary>
        public void CheckMaschine (string xKoststId)
        {
            foreach (TreeNode node in treeViewItems.Nodes)
            {
                string subnodeId = string.Empty;

                // A group's KostgruID is taken first, and a cost centre's KoststID only when no
                // group ID was found.
                if (node.Tag is BusinessLayer.ubBusinessObjects.ubBoKostgru kostgru)
                {
                    subnodeId = kostgru.KostgruID;
                }

                if (string.IsNullOrEmpty (subnodeId))
                {
                    if (node.Tag is BusinessLayer.ubBusinessObjects.ubBoKostst kostgruKst)
                    {
                        subnodeId = kostgruKst.KoststID;
                    }
                }

                // A node without an ID ends the call at once, and the nodes after it are not
                // visited.
                if (string.IsNullOrEmpty (subnodeId))
                {
                    return;
                }

                if (subnodeId == xKoststId)
                {
                    node.Checked = true;
                    node.Parent?.Expand ();
                    if (node.Nodes.Count > 0)
                    {
                        node.Expand ();
                    }
                    // Only a matching root node is scrolled into view.
                    node.EnsureVisible ();
                }
                // Children are searched whether or not the root matched.
                CheckMaschineSubNodes (xKoststId, node);
            }
        }

        /// <summary>
        /// Works like CheckMaschine one level down, but here a node without an ID only ends the
        /// scan of its siblings, because the caller goes on with its own loop.
        /// </summary>
        private static void CheckMaschineSubNodes (string xKoststId, TreeNode? xNode)
        {
            foreach (TreeNode node in xNode.Nodes)
            {
                string subnodeId = string.Empty;

                if (node.Tag is BusinessLayer.ubBusinessObjects.ubBoKostgru kostgru)
                {
                    subnodeId = kostgru.KostgruID;
                }

                if (string.IsNullOrEmpty (subnodeId))
                {
                    if (node.Tag is BusinessLayer.ubBusinessObjects.ubBoKostst kostgruKst)
                    {
                        subnodeId = kostgruKst.KoststID;
                    }
                }

                if (string.IsNullOrEmpty (subnodeId))
                {
                    return;
                }

                if (subnodeId == xKoststId)
                {
                    node.Checked = true;
                    // A matching child expands its parent so it becomes visible, but it is not
                    // scrolled to.
                    node.Parent?.Expand ();
                }
                CheckMaschineSubNodes (xKoststId, node);
            }
        }
    }
}
