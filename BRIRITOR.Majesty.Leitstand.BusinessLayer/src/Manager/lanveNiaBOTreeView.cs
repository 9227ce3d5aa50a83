/*
 * A user control that wraps one TreeView filled with nodes from TypeTreeViewManager for a given
 * type, where child nodes are loaded by the manager's BeforeExpand handler. The AfterCheck handler
 * records the checked node in _CurrentCheckedNode, unchecks the node recorded before it, and
 * passes the event on to TreeViewAfterChecked. CheckTreeNode takes a dotted path and walks down
 * the loaded tree to check the matching node, so LoadTreeView has to run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public partial class lanveNiaBOTreeView : UserControl
    {
        public TreeView RefTreeView;

        public lanveNiaBOTreeView()
        {
            InitializeComponent();
            // Gives callers direct access to the inner tree.
            RefTreeView = treeViewBO;
        }

        public void CheckTreeNode(string xPropertyName)
        {
            if (String.IsNullOrEmpty(xPropertyName)) return;
            treeViewBO.CollapseAll();

            var vValuesToIterate = xPropertyName.Split('.');
            var vName2Iterate = new List<string>();

            // Builds cumulative paths, so "A.B.C" becomes ["A", "A.B", "A.B.C"]. Each tree level
            // is then matched against its whole prefix rather than the single segment.
            for (var vBarIndex = 0; vBarIndex < vValuesToIterate.Length; vBarIndex++)
            {
                if (vBarIndex == 0)
                    vName2Iterate.Add(vValuesToIterate[vBarIndex]);
                else
                    vName2Iterate.Add(vName2Iterate[vBarIndex - 1] + "." + vValuesToIterate[vBarIndex]);
            }

            foreach (TreeNode vNode in treeViewBO.Nodes)
                if (String.IsNullOrEmpty(xPropertyName) && vNode.Checked)
                {
                    vNode.Checked = false;
                    return;
                }
                else if (vNode.Text == vName2Iterate[0])
                {
                    // Only the first root whose Text equals the first prefix is used. If none
                    // matches, nothing is checked.
                    vNode.EnsureVisible();
                    if (vName2Iterate.Count == 1)
                    {
                        vNode.Checked = true;
                        return;
                    }
                    CheckSubNodes(vNode, 1, vName2Iterate);
                    return;
                }
        }

        public TreeNode GetCheckedNode()
        {
            return _CurrentCheckedNode;
        }

        public string GetCheckedProperty()
        {
            // Returns String.Empty when no node is recorded.
            return _CurrentCheckedNode != null ? _CurrentCheckedNode.Text : String.Empty;
        }

        public void LoadTreeView(Type xT, bool xShowCheckboxes)
        {
            // Removes any earlier nodes before the roots for xT are added.
            treeViewBO.Nodes.Clear();
            treeViewBO.CheckBoxes = xShowCheckboxes;

            foreach (TreeNode vTN in TypeTreeViewManager.GetTreeViewByType(xT))
                treeViewBO.Nodes.Add(vTN);

            treeViewBO.BeforeExpand += TreeViewBOBeforeExpand;
        }

        public void ResetCheckNode()
        {
            if (_CurrentCheckedNode != null)
                _CurrentCheckedNode.Checked = false;
        }

        private static void TreeViewBOBeforeExpand(object xSender, TreeViewCancelEventArgs xE)
        {
            TypeTreeViewManager.TreeViewBOBeforeExpand(xSender, xE);
        }

        /// <summary>
        /// Expanding the parent first lets lazy loading fill its Nodes. The child matching
        /// xName2Iterate[xIndex] is checked if it is the last prefix; otherwise the search recurses
        /// one level deeper.
        /// </summary>
        private void CheckSubNodes(TreeNode xParentNode, int xIndex, List<string> xName2Iterate)
        {
            // The sub-nodes are loaded on expanding.
            xParentNode.Expand();
            foreach (TreeNode vNode in xParentNode.Nodes)
                if (xName2Iterate[xIndex] == null && vNode.Checked)
                {
                    vNode.Checked = false;
                    return;
                }
                else if (vNode.Text == xName2Iterate[xIndex])
                {
                    xParentNode.Expand();
                    vNode.EnsureVisible();

                    if (xIndex == xName2Iterate.Count - 1)
                    {
                        vNode.Checked = true;
                        return;
                    }
                    CheckSubNodes(vNode, xIndex + 1, xName2Iterate);
                    return;
                }
        }

        private void TreeViewBOAfterCheck(object xSender, TreeViewEventArgs xE)
        {
            // Unchecking clears the record but still notifies subscribers.
            if (xE.Node.Checked == false)
            {
                _CurrentCheckedNode = null;
                if (TreeViewAfterChecked != null) TreeViewAfterChecked(xSender, xE);
                return;
            }

            // Setting Checked to false here raises AfterCheck again for the old node, which clears
            // _CurrentCheckedNode. The next line then records the new node.
            if (_CurrentCheckedNode != null && _CurrentCheckedNode != xE.Node)
                _CurrentCheckedNode.Checked = false;

            _CurrentCheckedNode = xE.Node;
            if (TreeViewAfterChecked != null) TreeViewAfterChecked(xSender, xE);
        }
        #region ON PROPERY CHANGED
        public event TreeViewBOAfterChecked TreeViewAfterChecked;

        #endregion
        #region PRIVATE MEMBER

        private System.Windows.Forms.TreeNode _CurrentCheckedNode;

        #endregion
    }
}
