/*
 * Shows cost center groups with their cost centers as a checkbox tree and keeps the
 * SpecifiedKostList of a LogicalColor in step with the check marks.
 * LoadFarbenKostenstellenZuordnung stores the LogicalColor, then DoLoad rebuilds the tree from the
 * DataStoreManager lists and checks nodes whose ID is already in the list. After every check
 * change, treeViewItems_AfterCheck walks all nodes and adds or removes IDs, with IsCheckedAnywhere
 * guarding removals. Group IDs, as text, and cost center IDs share that one string list. The load
 * method must run before any check event, since the handler reads _RefLogicalColor without a null
 * test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class lanveNiaFarbenKostenstellenZuordnung : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The LogicalColor whose SpecifiedKostList is read by DoLoad and changed in place by the
        /// AfterCheck handler. It is set only by LoadFarbenKostenstellenZuordnung.
        /// </summary>
        private LogicalColor _RefLogicalColor;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView treeViewItems;

        public lanveNiaFarbenKostenstellenZuordnung()
        {
            InitializeComponent();
        }

        public void LoadFarbenKostenstellenZuordnung(LogicalColor xRefLogicalColor)
        {
            _RefLogicalColor = xRefLogicalColor;
            DoLoad();
        }

        private void DoLoad()
        {
            // The tree is cleared first, so calling the load again rebuilds it instead of
            // appending a second copy.
            this.treeViewItems.Nodes.Clear();
            Cursor.Current = Cursors.WaitCursor;

            // Without a group list, the tree stays empty.
            if (DataStoreManager.KostengruppenList == null)
                return;

            // Groups appear in KostgruIndex order.
            foreach (var kostgru in DataStoreManager.KostengruppenList.OrderBy(xF => xF.KostgruIndex).ToList())
            {
                // A group with no cost centers gets no node at all, even if its ID is in the list.
                if (DataStoreManager.KostenstellenList.Count(xF => xF.KostgruItem.KostgruID == kostgru.KostgruID) > 0)
                {
                    // The Tag holds the result of Clone(). The handler and IsCheckedAnywhere read
                    // it back as ubBoKostgru.
                    var kostgruNode = new TreeNode(kostgru.Bezeichnung) { Tag = kostgru.Clone() };

                    #region Check Kostenstellengruppe

                    // Group IDs are matched as KostgruID.ToString() against exact list entries.
                    if (_RefLogicalColor.SpecifiedKostList.IndexOf(kostgru.KostgruID.ToString()) > -1)
                    {
                        kostgruNode.Checked = true;
                    }
                    else
                    {
                        kostgruNode.Checked = false;
                    }

                    #endregion

                    foreach (var kostst in DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == kostgru.KostgruID).OrderBy(xF => xF.KoststIndex).ToList())
                    {
                        // A cost center whose ID equals its group's ID as text is left out of the
                        // tree. For example, a group 12 with a cost center "12" shows no child for
                        // it.
                        if (kostst.KoststID != kostst.KostgruItem.KostgruID.ToString())
                        {
                            var koststNode = new TreeNode(kostst.KoststID + " - " + kostst.Bezeichnung1) { Tag = kostst.Clone() };

                            #region Check Kostenstelle

                            // A checked cost center also expands its group, so the check mark is
                            // visible without opening the group.
                            if (_RefLogicalColor.SpecifiedKostList.IndexOf(kostst.KoststID) > -1)
                            {
                                koststNode.Checked = true;
                                kostgruNode.Expand();
                            }
                            else
                            {
                                koststNode.Checked = false;
                            }

                            #endregion

                            kostgruNode.Nodes.Add(koststNode);
                        }
                    }

                    // The group is added only after all its children are attached.
                    this.treeViewItems.Nodes.Add(kostgruNode);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        #region Treeview Ereignishandling

        /// <summary>
        /// Rebuilds the list from every node's state, not only the changed one. Checked IDs are
        /// added once. Unchecked IDs are removed unless another checked node carries the same ID,
        /// so the list always matches the tree after any click.
        /// </summary>
        private void treeViewItems_AfterCheck(object xSender, TreeViewEventArgs xE)
        {
            #region Aktualisierung Metadaten oder Konfiguration Controls

            foreach (TreeNode kostgruNode in this.treeViewItems.Nodes)
            {
                #region Kostenstellengruppenknoten

                if (kostgruNode.Checked)
                {
                    // Checked IDs are added only when missing, so the list holds each ID at most
                    // once.
                    if (_RefLogicalColor.SpecifiedKostList.IndexOf((kostgruNode.Tag as ubBoKostgru).KostgruID.ToString()) < 0)
                        _RefLogicalColor.SpecifiedKostList.Add((kostgruNode.Tag as ubBoKostgru).KostgruID.ToString());
                }
                else
                {
                    // Example: with the list ["3", "A1"], unchecking group 3 while no other
                    // checked node carries "3" leaves ["A1"].
                    if (!IsCheckedAnywhere((kostgruNode.Tag as ubBoKostgru).KostgruID.ToString()))
                        _RefLogicalColor.SpecifiedKostList.Remove((kostgruNode.Tag as ubBoKostgru).KostgruID.ToString());
                }

                #endregion

                foreach (TreeNode koststNode in kostgruNode.Nodes)
                {
                    #region Kostenstellenknoten

                    if (koststNode.Checked)
                    {
                        // Cost center IDs are stored as they are, without conversion.
                        if (_RefLogicalColor.SpecifiedKostList.IndexOf((koststNode.Tag as ubBoKostst).KoststID) < 0)
                            _RefLogicalColor.SpecifiedKostList.Add((koststNode.Tag as ubBoKostst).KoststID);
                    }
                    else
                    {
                        if (!IsCheckedAnywhere((koststNode.Tag as ubBoKostst).KoststID))
                            _RefLogicalColor.SpecifiedKostList.Remove((koststNode.Tag as ubBoKostst).KoststID);
                    }

                    #endregion
                }
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// Reports whether any checked node, group or direct child, carries the given ID, and stops
        /// at the first match. Group IDs are compared as text, so a group 7 and a cost center "7"
        /// count as the same entry.
        /// </summary>
        private bool IsCheckedAnywhere(string xID)
        {
            foreach (TreeNode kostgruNode in this.treeViewItems.Nodes)
            {
                if (kostgruNode.Checked && (kostgruNode.Tag as ubBoKostgru).KostgruID.ToString() == xID)
                    return true;
                foreach (TreeNode koststNode in kostgruNode.Nodes)
                {
                    if (koststNode.Checked && (koststNode.Tag as ubBoKostst).KoststID == xID)
                        return true;
                }
            }
            // Also reached for an empty tree.
            return false;
        }

        #region "Component Designer generierter Code"

        /// <summary> 
        /// Die verwendeten Ressourcen bereinigen.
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

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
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
            this.treeViewItems.Size = new System.Drawing.Size(347, 198);
            this.treeViewItems.TabIndex = 1;
            this.treeViewItems.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewItems_AfterCheck);
            // 
            // lanveNiaFarbenKostenstellenZuordnung
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeViewItems);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "lanveNiaFarbenKostenstellenZuordnung";
            this.Size = new System.Drawing.Size(347, 198);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
