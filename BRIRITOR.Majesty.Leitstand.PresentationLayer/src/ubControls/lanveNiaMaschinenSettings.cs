/*
 * Shows the Kostgru groups with their Kostst entries as a two-level tree with check boxes, and
 * lets the user reorder the nodes by drag and drop. The constructor fills the tree from the
 * DataStoreManager lists. Each node starts checked unless its ID is in the shared hidden lists.
 * Checking a group node passes the new state down to its children. SaveSettings later walks the
 * tree in its current order and writes visibility and order back to SettingsHelper.ExtSetting.
 * Each node's Tag holds a Clone of its business object, so every later handler reads IDs and group
 * labels from those clones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class lanveNiaMaschinenSettings : UserControl
    {
        private IContainer components;
        private TreeView treeViewItems;

        public lanveNiaMaschinenSettings()
        {
            InitializeComponent();
            // LoadMaschinenSettings must run after InitializeComponent, because it fills
            // treeViewItems, which InitializeComponent creates.
            LoadMaschinenSettings();
        }
        /// <summary>
        /// Rebuilds both hidden lists from the check boxes and the sort list with one entry per
        /// group, in the order the groups appear in the tree.
        /// </summary>
        public void SaveSettings()
        {
            // i is the group's 0-based position in the tree; the top group gets KostgruIndex 0,
            // the next 1, and so on.
            int i = 0;
            // Clear is called directly, so the three lists must already exist here, while
            // LoadMaschinenSettings treats null hidden lists as "nothing hidden".
            SettingsHelper.ExtSetting.HiddenKostgru.Clear();
            SettingsHelper.ExtSetting.HiddenKostst.Clear();
            SettingsHelper.ExtSetting.SortMaschinen.Clear();
            foreach (TreeNode node in treeViewItems.Nodes)
            {
                ubBoMaschinenSort test = new ubBoMaschinenSort();
                test.Kostgru = (node.Tag as ubBoKostgru);
                // The index is written to the cloned group object held in the node's Tag.
                test.Kostgru.KostgruIndex = i;
                if (!node.Checked) SettingsHelper.ExtSetting.HiddenKostgru.Add((node.Tag as ubBoKostgru).KostgruID);
                foreach (TreeNode subnode in node.Nodes)
                {
                    // Every child ID is recorded, checked or not, so an unchecked entry keeps its
                    // place in the sort order.
                    test.KoststList.Add((subnode.Tag as ubBoKostst).KoststID);
                   
                    if (!subnode.Checked) SettingsHelper.ExtSetting.HiddenKostst.Add((subnode.Tag as ubBoKostst).KoststID);
                }
                SettingsHelper.ExtSetting.SortMaschinen.Add(test);
                i++;
            }
        }

        /// <summary>
        /// Subscribed to Load but empty; the tree is filled in the constructor instead.
        /// </summary>
        private void LeitstandMaschinenSettingsLoad(object xSender, EventArgs xE)
        {
        }

        private void LoadMaschinenSettings()
        {
            treeViewItems.Nodes.Clear();
            Cursor.Current = Cursors.WaitCursor;

            // Without a group list the tree stays empty.
            if (DataStoreManager.KostengruppenList == null) return;
            // Groups appear in ascending KostgruIndex order.
            foreach (var kostgru in DataStoreManager.KostengruppenList.OrderBy(xF => xF.KostgruIndex).ToList())
            {
                // A group with no Kostst entry in KostenstellenList gets no node at all.
                if (DataStoreManager.KostenstellenList.Count(xF => xF.KostgruItem.KostgruID == kostgru.KostgruID) != 0)
                {
                    if (!kostgru.Ressource)
                    {
                        TreeNode nodeKostgru = new TreeNode(kostgru.Bezeichnung);
                        nodeKostgru.Tag = kostgru.Clone();
                        // A null hidden list leaves every group checked; a group whose KostgruID
                        // is in the list starts unchecked.
                        if (SettingsHelper.ExtSetting.HiddenKostgru == null || SettingsHelper.ExtSetting.HiddenKostgru.IndexOf(kostgru.KostgruID) == -1)
                        {
                            nodeKostgru.Checked = true;
                        }
                        else
                        {
                            nodeKostgru.Checked = false;
                        }
                        foreach (var kostst in DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == kostgru.KostgruID).OrderBy(xF => xF.KoststIndex).ToList())
                        {
                            // Skips an entry whose KoststID equals its group's ID as text (group
                            // 12 hides Kostst "12") and any entry flagged Ressource.
                            if (kostst.KoststID != kostst.KostgruItem.KostgruID.ToString() && kostst.Ressource == false)
                            {
                                TreeNode nodeKostst = new TreeNode(kostst.KoststID + " - " + kostst.Bezeichnung1);
                                nodeKostst.Tag = kostst.Clone();
                                if (SettingsHelper.ExtSetting.HiddenKostst == null || SettingsHelper.ExtSetting.HiddenKostst.IndexOf(kostst.KoststID) == -1)
                                {
                                    nodeKostst.Checked = true;
                                }
                                else
                                {
                                    nodeKostst.Checked = false;
                                }
                                nodeKostgru.Nodes.Add(nodeKostst);
                            }
                        }
                        // The group node is added even if the filter above left it with no
                        // children.
                        treeViewItems.Nodes.Add(nodeKostgru);
                    }
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void TreeViewItemsAfterCheck(object xSender, TreeViewEventArgs xE)
        {
            // Leaves have nothing to pass on. Setting a child's Checked raises AfterCheck again
            // for that child, which returns here because the tree has only two levels.
            if (xE.Node.Nodes.Count == 0) return;
            foreach (TreeNode node in xE.Node.Nodes)
                node.Checked = xE.Node.Checked;
        }

        private void TreeViewItemsDragDrop(object xSender, DragEventArgs xE)
        {
            // The node is the one ItemDrag handed to DoDragDrop.
            TreeNode moveNode = (TreeNode)xE.Data.GetData(typeof(TreeNode));
            Point p = treeViewItems.PointToClient(new Point(xE.X, xE.Y));
            TreeNode targetNode = treeViewItems.GetNodeAt(p.X, p.Y);
            // A drop over empty space changes nothing.
            if (targetNode == null) return;
            treeViewItems.Nodes.Remove(moveNode);
            if (moveNode.Tag is ubBoKostgru)
            {
                // The index is read after removal. Dragging the group at 0 onto the group at 2
                // finds the target at 1, so the moved group lands just above it.
                treeViewItems.Nodes.Insert(targetNode.Index, moveNode);
            }
            else
            {
                // A Kostst node goes back only under a root whose Text equals its group's
                // Bezeichnung, at the target node's index.
                foreach (TreeNode node in treeViewItems.Nodes)
                {
                    if (node.Text == (moveNode.Tag as ubBoKostst).KostgruItem.Bezeichnung)
                        node.Nodes.Insert(targetNode.Index, moveNode);
                }
            }
        }

        private void TreeViewItemsDragEnter(object xSender, DragEventArgs xE)
        {
            // Every drag that enters is offered as a move.
            xE.Effect = DragDropEffects.Move;
        }

        private void TreeViewItemsDragOver(object xSender, DragEventArgs xE)
        {
            Point p = treeViewItems.PointToClient(new Point(xE.X, xE.Y));
            TreeNode targetNode = treeViewItems.GetNodeAt(p.X, p.Y);
            if (targetNode == null) return;
            // Selecting the node under the pointer shows where the drop will land.
            treeViewItems.SelectedNode = targetNode;
        }

        private void TreeViewItemsItemDrag(object xSender, ItemDragEventArgs xE)
        {
            // Passes the TreeNode itself as drag data, which DragDrop reads back with
            // GetData(typeof(TreeNode)).
            treeViewItems.DoDragDrop(xE.Item, DragDropEffects.Move);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides the tree, the user control itself subscribes to DragDrop, DragEnter and
        /// DragOver, so drops over its own surface reach the same handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeViewItems = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // treeViewItems
            // 
            this.treeViewItems.AllowDrop = true;
            this.treeViewItems.CheckBoxes = true;
            this.treeViewItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewItems.Location = new System.Drawing.Point(0, 0);
            this.treeViewItems.Name = "treeViewItems";
            this.treeViewItems.Size = new System.Drawing.Size(377, 430);
            this.treeViewItems.TabIndex = 1;
            this.treeViewItems.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewItemsAfterCheck);
            this.treeViewItems.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TreeViewItemsItemDrag);
            this.treeViewItems.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeViewItemsDragDrop);
            this.treeViewItems.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeViewItemsDragEnter);
            this.treeViewItems.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeViewItemsDragOver);
            // 
            // lanveNiaMaschinenSettings
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewItems);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "lanveNiaMaschinenSettings";
            this.Size = new System.Drawing.Size(377, 430);
            this.Load += new System.EventHandler(this.LeitstandMaschinenSettingsLoad);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeViewItemsDragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.TreeViewItemsDragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.TreeViewItemsDragOver);
            this.ResumeLayout(false);

        }
    }
}
