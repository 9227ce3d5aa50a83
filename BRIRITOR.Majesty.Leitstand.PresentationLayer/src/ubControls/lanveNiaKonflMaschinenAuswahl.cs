/*
 * A user control shows cost groups and their cost centres as a checkable tree, and keeps the
 * shared extended settings' lists of group and centre IDs to leave out of the conflict evaluation
 * in step with the check marks. On load it builds the tree from DataStoreManager's lists and
 * pre-checks entries whose IDs are already in those settings lists. Each check change copies a
 * parent's state to its children, rebuilds both ID lists from the whole tree, and asks the
 * conflict evaluation MDI parent to refresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class lanveNiaKonflMaschinenAuswahl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private TreeView treeViewItems;

        public
        lanveNiaKonflMaschinenAuswahl()
            : base()
        {
            this.InitializeComponent();
        }

        private void
        TreeViewItemsAfterCheck( object xSender, TreeViewEventArgs xE )
        {
            // Both lists are rebuilt from scratch from the tree on every change, so unchecking a
            // node drops its ID without any separate removal step.
            SettingsHelper.ExtSetting.KonflKostgruAuslassen.Clear();
            SettingsHelper.ExtSetting.KonflKoststAuslassen.Clear();

            if ( xE.Node.Nodes.Count > 0 )
            {
                foreach ( TreeNode lSubNode in xE.Node.Nodes )
                {
                    // Detaching the handler while children are set stops each child's change from
                    // re-entering this method and repeating the rebuild and refresh once per
                    // child.
                    this.treeViewItems.AfterCheck -= this.TreeViewItemsAfterCheck;

                    lSubNode.Checked = xE.Node.Checked;

                    this.treeViewItems.AfterCheck += this.TreeViewItemsAfterCheck;
                }
            }

            // Only top-level nodes and their direct children are read, and a node whose Tag is not
            // of the expected type adds nothing.
            foreach ( TreeNode lNode in this.treeViewItems.Nodes )
            {
                if ( lNode.Checked == true )
                {
                    ubBoKostgru lKostgruBo = lNode.Tag as ubBoKostgru;

                    if ( lKostgruBo != null )
                    {
                        SettingsHelper.ExtSetting.KonflKostgruAuslassen.Add( lKostgruBo.KostgruID );
                    }
                }

                foreach ( TreeNode lSubNode in lNode.Nodes )
                {
                    if ( lSubNode.Checked == true )
                    {
                        ubBoKostst lKoststBo = lSubNode.Tag as ubBoKostst;

                        if ( lKoststBo != null )
                        {
                            SettingsHelper.ExtSetting.KonflKoststAuslassen.Add( lKoststBo.KoststID );
                        }
                    }
                }
            }

            // A refresh is requested only when the parent form's MDI parent is the conflict
            // evaluation form; in any other host only the settings change.
            if ( this.ParentForm != null )
            {
                ( this.ParentForm.MdiParent as Forms.Konfliktauswertung.lanveNiaKonfliktAuswertung )?.DoRefreshAll();
            }
        }

        private void
        LanveNiaMaschinenSettingsLoad( object xSender, EventArgs xE )
        {
            Cursor.Current = Cursors.WaitCursor;

            // Without a cost group list no nodes are added and the tree stays empty.
            if ( DataStoreManager.KostengruppenList == null )
            {
                return;
            }

            foreach (ubBoKostgru lKostgruBo in DataStoreManager.KostengruppenList.OrderBy(x => x.KostgruIndex).ToList())
            {
                // A cost group with no cost centres gets no node at all.
                if (DataStoreManager.KostenstellenList.Count(xF => xF.KostgruItem.KostgruID == lKostgruBo.KostgruID) == 0)
                {
                    continue;
                }

                TreeNode lNodeKostgru = new TreeNode(lKostgruBo.Bezeichnung) { Tag = lKostgruBo.Clone() };
                // A null settings list leaves the node unchecked, the same as an ID that is not
                // listed.
                if (SettingsHelper.ExtSetting.KonflKostgruAuslassen != null && SettingsHelper.ExtSetting.KonflKostgruAuslassen.IndexOf(lKostgruBo.KostgruID) > -1)
                {
                    lNodeKostgru.Checked = true;
                }
                else
                {
                    lNodeKostgru.Checked = false;
                }

                foreach (ubBoKostst lKoststBo in DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == lKostgruBo.KostgruID).OrderBy(xF => xF.KoststIndex).ToList())
                {
                    // A cost centre whose ID text equals its group's ID, for example "7" under
                    // group 7, gets no node.
                    if (lKoststBo.KoststID == lKoststBo.KostgruItem.KostgruID.ToString())
                    {
                        continue;
                    }

                    string lText = string.Format("{0} - {1}", lKoststBo.KoststID, lKoststBo.Bezeichnung1);
                    TreeNode lNodeKostst = new TreeNode(lText) { Tag = lKoststBo.Clone() };
                    if (SettingsHelper.ExtSetting.KonflKoststAuslassen != null && SettingsHelper.ExtSetting.KonflKoststAuslassen.IndexOf(lKoststBo.KoststID) > -1)
                    {
                        lNodeKostst.Checked = true;
                    }
                    else
                    {
                        lNodeKostst.Checked = false;
                    }

                    lNodeKostgru.Nodes.Add(lNodeKostst);
                }

                // Each group node is added only after its check state and children are set.
                this.treeViewItems.Nodes.Add(lNodeKostgru);
            }

            Cursor.Current = Cursors.Default;
        }

        protected override void
        Dispose( bool xDisposing )
        {
            if ( xDisposing && this.components != null )
            {
                this.components.Dispose();
            }
            base.Dispose( xDisposing );
        }

        /// <summary>
        /// Both event handlers are attached here, so they only take effect once the constructor has
        /// run this method.
        /// </summary>
        private void
        InitializeComponent()
        {
            this.treeViewItems = new TreeView();
            this.SuspendLayout();
            // 
            // treeViewItems
            // 
            this.treeViewItems.AllowDrop = true;
            this.treeViewItems.CheckBoxes = true;
            this.treeViewItems.Dock = DockStyle.Fill;
            this.treeViewItems.Location = new System.Drawing.Point(0, 0);
            this.treeViewItems.Name = "treeViewItems";
            this.treeViewItems.Size = new Size(377, 430);
            this.treeViewItems.TabIndex = 1;
            this.treeViewItems.AfterCheck += new TreeViewEventHandler(this.TreeViewItemsAfterCheck);
            // 
            // lanveNiaMaschinenSettings
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.treeViewItems);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "lanveNiaMaschinenSettings";
            this.Size = new Size(377, 430);
            this.Load += new EventHandler(this.LanveNiaMaschinenSettingsLoad);
            this.ResumeLayout(false);
        }

    };
}
