/*
 * A WinForms user control that lists cost groups with their cost centers in a checkbox tree and
 * stores the checked ones as passive. On Load it builds the tree from the DataStoreManager lists,
 * checking each node whose ID is already in the passive ID lists of SettingsHelper.ExtSetting, and
 * tags each node with a clone of its business object. Checking a group node copies its state to
 * its cost center nodes. SaveSettings then walks the tree, adds or removes IDs in both passive
 * lists and sets Passiv on the matching live objects; if the tree has no nodes it changes nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using System.Drawing;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// this user control lets the user mark cost groups and cost centers as passive
    /// </summary> 
    public class lanveNiaPassiveMaschinen : UserControl
    {
        #region FIELDS

        private System.ComponentModel.IContainer components;
        private TreeView treeViewItems;

        #endregion FIELDS

        #region CONSTRUCTOR

        public lanveNiaPassiveMaschinen()
        {
            this.InitializeComponent();
        }

        #endregion CONSTRUCTOR

        #region METHODS

        /// <summary>
        /// Walks every group node and its child nodes, so the passive lists and Passiv flags end up
        /// matching the checkboxes.
        /// </summary>
        public void SaveSettings()
        {
            foreach (TreeNode node in this.treeViewItems.Nodes)
            {
                // The tag holds a clone, so the live group is found by ID in KostengruppenList and
                // its Passiv flag is set there, not on the tag.
                ubBoKostgru kostgruItem = node.Tag as ubBoKostgru;

                if (kostgruItem != null)
                {
                    if (node.Checked == true)
                    {
                        // The IndexOf test keeps an ID from being added twice.
                        if (SettingsHelper.ExtSetting.PassivKostgru.IndexOf(kostgruItem.KostgruID) == -1)
                        {
                            SettingsHelper.ExtSetting.PassivKostgru.Add(kostgruItem.KostgruID);
                        }

                        ubBoKostgru kostgru = DataStoreManager.KostengruppenList.FirstOrDefault(xF => xF.KostgruID == kostgruItem.KostgruID);

                        if (kostgru != null)
                        {
                            kostgru.Passiv = true;
                        }
                    }
                    else
                    {
                        // RemoveAll drops every entry of this ID from the list.
                        SettingsHelper.ExtSetting.PassivKostgru.RemoveAll(xF => xF == kostgruItem.KostgruID);

                        ubBoKostgru kostgru = DataStoreManager.KostengruppenList.FirstOrDefault(xF => xF.KostgruID == kostgruItem.KostgruID);

                        if (kostgru != null)
                        {
                            kostgru.Passiv = false;
                        }
                    }

                    // Child nodes are visited whether the group is checked or not; each cost
                    // center follows its own checkbox.
                    foreach (TreeNode childNode in node.Nodes)
                    {
                        ubBoKostst koststItem = childNode.Tag as ubBoKostst;

                        if (koststItem != null)
                        {
                            ubBoKostst koststelle = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == koststItem.KoststID);

                            if (childNode.Checked == true)
                            {
                                if (SettingsHelper.ExtSetting.PassivKostst.IndexOf(koststItem.KoststID) == -1)
                                {
                                    SettingsHelper.ExtSetting.PassivKostst.Add(koststItem.KoststID);
                                }
                                if (koststelle != null)
                                {
                                    koststelle.Passiv = true;
                                }
                            }
                            else
                            {
                                SettingsHelper.ExtSetting.PassivKostst.RemoveAll(xF => xF == koststItem.KoststID);
                                if (koststelle != null)
                                {
                                    koststelle.Passiv = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        void TreeViewItemsAfterCheck(object xSender, TreeViewEventArgs xE)
        {
            // A node without children has nothing to pass its state to.
            if (xE.Node.Nodes.Count == 0)
            {
                return;
            }

            foreach (TreeNode item in xE.Node.Nodes)
            {
                // Setting Checked on a child raises AfterCheck for that child, which returns at
                // once because cost center nodes have no children. Example: checking a group with
                // three centers checks all three, while unchecking one center leaves its group
                // checked.
                item.Checked = xE.Node.Checked;
            }
        }

        void LeitstandMaschinenSettingsLoad(object xSender, EventArgs xE)
        {
            Cursor.Current = Cursors.WaitCursor;
            // With no group list the tree stays empty.
            if (DataStoreManager.KostengruppenList == null) return;
            foreach (ubBoKostgru kostgru in DataStoreManager.KostengruppenList.OrderBy(xF => xF.KostgruIndex).ToList())
            {
                // Groups that have no cost center are not shown.
                if (DataStoreManager.KostenstellenList.Count(xF => xF.KostgruItem.KostgruID == kostgru.KostgruID) == 0) continue;

                TreeNode kostgruTn = new TreeNode(kostgru.Bezeichnung);
                // The node keeps a copy, so the tree never changes the stored group.
                kostgruTn.Tag = kostgru.Clone();
                // When the passive list is null the node simply starts unchecked.
                if (SettingsHelper.ExtSetting.PassivKostgru != null && SettingsHelper.ExtSetting.PassivKostgru.IndexOf(kostgru.KostgruID) > -1)
                {
                    kostgruTn.Checked = true;
                }
                else
                {
                    kostgruTn.Checked = false;
                }
                foreach (ubBoKostst kostst in DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == kostgru.KostgruID).OrderBy(xF => xF.KoststIndex).ToList())
                {
                    // A cost center whose ID equals its group's ID as text is left out of the
                    // tree.
                    if (kostst.KoststID == kostst.KostgruItem.KostgruID.ToString()) continue;

                    // The label shows the ID, then " - ", then Bezeichnung1.
                    TreeNode koststTn = new TreeNode(kostst.KoststID + " - " + kostst.Bezeichnung1);
                    koststTn.Tag = kostst.Clone();
                    if (SettingsHelper.ExtSetting.PassivKostst != null && SettingsHelper.ExtSetting.PassivKostst.IndexOf(kostst.KoststID) > -1)
                    {
                        koststTn.Checked = true;
                    }
                    else
                    {
                        koststTn.Checked = false;
                    }
                    kostgruTn.Nodes.Add(koststTn);
                }
                this.treeViewItems.Nodes.Add(kostgruTn);
            }
            Cursor.Current = Cursors.Default;
        }

        #endregion METHODS

        #region DESIGNER

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, then lets the base class
        /// release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.treeViewItems = new TreeView();
            this.SuspendLayout();
            // 
            // treeViewItems
            // 
            this.treeViewItems.AllowDrop = true;
            this.treeViewItems.CheckBoxes = true;
            this.treeViewItems.Dock = DockStyle.Fill;
            this.treeViewItems.Location = new Point(0, 0);
            this.treeViewItems.Name = "treeViewItems";
            this.treeViewItems.Size = new Size(377, 430);
            this.treeViewItems.TabIndex = 1;
            this.treeViewItems.AfterCheck += new TreeViewEventHandler(this.TreeViewItemsAfterCheck);
            // 
            // lanveNiaPassiveMaschinen
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.treeViewItems);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "lanveNiaMaschinenSettings";
            this.Size = new Size(377, 430);
            this.Load += new EventHandler(this.LeitstandMaschinenSettingsLoad);
            this.ResumeLayout(false);
        }

        #endregion DESIGNER
    }
}
