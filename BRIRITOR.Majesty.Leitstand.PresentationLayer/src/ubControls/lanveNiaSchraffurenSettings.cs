/*
 * A settings control that copies the message-center display list from the extended settings and
 * fills a tree view with the public properties of ubBoArbeitsgang, one node per property.
 * Properties whose types are business objects become branches whose child texts are dotted paths.
 * Each node's Tag holds its PropertyInfo. Dragging a node records it in selectedTreeNode and
 * starts a drag. Both the drop handler and a double-click pass a node to setNode2Target.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Definitions.TypeExtension;
using System.Reflection;
using System.IO;
using System.Runtime.Serialization;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class lanveNiaSchraffurenSettings : UserControl
    {
        #region Attributes
        /// <summary>
        /// Set in treeViewSource_ItemDrag and read by rtToolTipText_DragDrop, so a drop acts on the
        /// node whose drag began rather than on the dropped data.
        /// </summary>
        TreeNode selectedTreeNode = null;
        /// <summary>
        /// Filled in the constructor with a serialized copy, so changing its items does not change
        /// SettingsHelper.ExtSetting.MeldungsCenterMeldungsAnzeige; stays null if the constructor
        /// returns early.
        /// </summary>
        public List<ubBoMeldungsCenterMeldung> MeldungsCenterMeldungForChanging = null;
        #endregion

        #region '- Inizialization' +
        public lanveNiaSchraffurenSettings()
        {
            InitializeComponent();

            // Either early return leaves the copy null and the tree empty; the second keeps the
            // designer from running this code.
            if (SettingsHelper.ExtSetting == null) { return; }
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) { return; }

            MemoryStream stream = new MemoryStream();
            DataContractSerializer serializer = new DataContractSerializer(typeof(List<ubBoMeldungsCenterMeldung>));

            serializer.WriteObject(stream, SettingsHelper.ExtSetting.MeldungsCenterMeldungsAnzeige);
            // Rewinding is required: after WriteObject the stream sits at its end, and ReadObject
            // would find nothing to read.
            stream.Position = 0;

            MeldungsCenterMeldungForChanging = (List<ubBoMeldungsCenterMeldung>)serializer.ReadObject(stream);

            loadToolTipFields2TreeNode(typeof(ubBoArbeitsgang));

        }

        #endregion

        #region '- Methods' +

        private void cmbMeldungsCenterBereich_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ContainedRichTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void treeViewSource_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            setNode2Target(e.Node);
        }

        #endregion

        #region '- Events' +

        private void lanveNiaTooltipsBeschriftungen_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region '- Drag-and-drop' +

        private void rtToolTipText_DragDrop(object sender, DragEventArgs e)
        {
            setNode2Target(selectedTreeNode);
        }

        private void rtToolTipText_DragEnter(object sender, DragEventArgs e)
        {
            // Allow the data to be dropped into rtb                
            e.Effect = DragDropEffects.Copy;
        }

        private void setNode2Target(TreeNode xNode)
        {
        }

        private void treeViewSource_DragEnter(object sender, DragEventArgs e)
        {
            // Allow the data to be dropped in treeView1                
            e.Effect = DragDropEffects.Copy;
        }
        private void treeViewSource_DragOver(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// The node is stored before DoDragDrop, because that call blocks until the drop completes
        /// and the drop handler needs it.
        /// </summary>
        private void treeViewSource_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Get the item        
            selectedTreeNode = (e.Item as TreeNode);
            // Start the Drag and Drop operation        
            DoDragDrop(e.Item, DragDropEffects.Move);
        }

        #endregion

        #region '- Helper methods' +

        /// <summary>
        /// Anfügen der Properties, welche sichj in den platzhaltern von OPTCCs, etc.
        /// </summary>
        private void addSubBONodes(ref TreeNode xRefTreeNode, Type xt, string xParentName)
        {
            // Sorting by Name gives each branch a fixed alphabetical order.
            PropertyInfo[] piArr = xt.GetProperties();

            // Sorting
            Array.Sort(piArr, (propertyInfo1, propertyInfo2) =>
                       propertyInfo1.Name.CompareTo(propertyInfo2.Name));

            foreach (PropertyInfo pi in piArr)
            {
                // Skips Guid properties and any name already contained in the parent path, which
                // stops repeats. With parent "Auftrag.Kunde", a property "Kunde" is skipped, as
                // would "Auf", because IndexOf matches substrings.
                if (pi.PropertyType != typeof(Guid) && xParentName.IndexOf(pi.Name) <= -1)
                {

                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = xParentName + "." + pi.Name;
                    treeNode.Tag = pi;

                    // Recurses with the dotted path as the new parent. At this depth,
                    // generic-collection types are followed as well as business objects.
                    if (xParentName.IndexOf(pi.Name) <= 0 && pi.PropertyType.Namespace.In(new string[] { "BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects", "System.Collections.Generic" })) { addSubBONodes(ref treeNode, pi.PropertyType, treeNode.Text); }
                    xRefTreeNode.Nodes.Add(treeNode);

                }
            }
        }

        /// <summary>
        /// Alle Felder können als Text in dem Tooltip angezeigt werden.
        /// </summary>
        private void loadToolTipFields2TreeNode(Type xType)
        {
            // Builds the top level; each node's text is the bare property name, which becomes the
            // prefix for its children.
            PropertyInfo[] piArr = xType.GetProperties();

            // Sorting
            Array.Sort(piArr, (propertyInfo1, propertyInfo2) =>
                       propertyInfo1.Name.CompareTo(propertyInfo2.Name));

            foreach (PropertyInfo pi in piArr)
            {
                if (pi.PropertyType != typeof(Guid))
                {

                    TreeNode treeNode = new TreeNode();
                    treeNode.Text = pi.Name;
                    treeNode.Tag = pi;

                    // At the top level, only business-object types get children; collections stay
                    // leaves.
                    if (pi.PropertyType.Namespace == "BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects") { addSubBONodes(ref treeNode, pi.PropertyType, pi.Name); }
                    treeViewSource.Nodes.Add(treeNode);

                }
            }

        }

        #endregion

    }
}
