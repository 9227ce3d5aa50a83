/*
 * Fills a tile-view ListView with three groups, "Anzeige", "Funktion" and "Quersprung", holding
 * one entry per value of ubEnumFuncAnzeige, ubEnumFuncs and ubEnumFuncQuersprung. Each entry shows
 * the text EnumDescriptionManager.GetEnumDescription returns for its value and carries the value
 * itself in Tag. Within a group, entries are sorted by that text. On a click the selected entry's
 * tag and RefArbgang go to a new ArbgangFunktionenOptionenManager, and its
 * DoArbgangFunktionenOptionenManager is run. Clicks do nothing until a caller has set RefArbgang.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class lanveNiaFunctionList : UserControl
    {
        /// <summary>
        /// Set from outside. While it stays null, ListViewFunctionsClick returns at once, so the
        /// list shows entries but acts on none.
        /// </summary>
        public ubBoArbeitsgang RefArbgang = null;

        public lanveNiaFunctionList()
        {
            InitializeComponent();

            // Add Functionlist-Content
            var xGroupAnzeige = new ListViewGroup() { Name = "groupAnzeige", Header = "Anzeige" };
            listViewFunctions.Groups.Add(xGroupAnzeige);
            var xValueTypes = Enum.GetValues(typeof(ubEnumFuncAnzeige));
            // The items are first collected in a collection owned by a throwaway ListView so they
            // can be sorted by text before anything is added to the visible list.
            var xListViewItemCollection = new ListView.ListViewItemCollection(new ListView());
            foreach (ubEnumFuncAnzeige xValuePair in xValueTypes)
            {
                ListViewItem xListViewItem = new ListViewItem { Text = EnumDescriptionManager.GetEnumDescription(xValuePair), Tag = xValuePair, Group = xGroupAnzeige };
                xListViewItemCollection.Add(xListViewItem);
            }
            // OrderBy compares Text with the default string comparer, so each group is sorted
            // alphabetically by description. Groups appear in the order they were added. A
            // ListViewItem cannot belong to two ListViews, so each sorted item is copied rather
            // than moved into listViewFunctions.
            foreach (ListViewItem xListViewItemI in xListViewItemCollection.OfType<ListViewItem>().OrderBy(x => x.Text).ToArray())
            {
                ListViewItem xListViewItemJ = new ListViewItem { Text = xListViewItemI.Text, Tag = xListViewItemI.Tag, Group = xListViewItemI.Group };
                listViewFunctions.Items.Add(xListViewItemJ);
            }

            // Same build-sort-copy sequence as the Anzeige group, here for ubEnumFuncs.
            var xGroupFunktion = new ListViewGroup() { Name = "groupFunktion", Header = "Funktion" };
            listViewFunctions.Groups.Add(xGroupFunktion);
            var xEnumValues = Enum.GetValues(typeof(ubEnumFuncs));
            var xListViewItems = new ListView.ListViewItemCollection(new ListView());
            foreach (ubEnumFuncs xValuePair in xEnumValues)
            {
                ListViewItem xListViewItem = new ListViewItem { Text = EnumDescriptionManager.GetEnumDescription(xValuePair), Tag = xValuePair, Group = xGroupFunktion };
                xListViewItems.Add(xListViewItem);
            }
            foreach (ListViewItem xListViewItem in xListViewItems.OfType<ListViewItem>().OrderBy(x => x.Text).ToArray())
            {
                ListViewItem xLviList = new ListViewItem { Text = xListViewItem.Text, Tag = xListViewItem.Tag, Group = xListViewItem.Group };
                listViewFunctions.Items.Add(xLviList);
            }

            // Same sequence again for ubEnumFuncQuersprung, which makes this the last group shown.
            var xGroupQuersprung = new ListViewGroup() { Name = "groupQuersprung", Header = "Quersprung" };
            listViewFunctions.Groups.Add(xGroupQuersprung);
            var xQuerspringValues = Enum.GetValues(typeof(ubEnumFuncQuersprung));
            var xQuerspringItems = new ListView.ListViewItemCollection(new ListView());
            foreach (ubEnumFuncQuersprung xValuePair in xQuerspringValues)
            {
                ListViewItem xListViewItem = new ListViewItem { Text = EnumDescriptionManager.GetEnumDescription(xValuePair), Tag = xValuePair, Group = xGroupQuersprung };
                xQuerspringItems.Add(xListViewItem);
            }
            foreach (ListViewItem xListViewItem in xQuerspringItems.OfType<ListViewItem>().OrderBy(x => x.Text).ToArray())
            {
                ListViewItem xLviList =  new ListViewItem { Text = xListViewItem.Text, Tag = xListViewItem.Tag, Group = xListViewItem.Group };
                listViewFunctions.Items.Add(xLviList);
            }
        }

        /// <summary>
        /// Function selected --> Open form for selected functiontype...
        /// </summary>
        private void ListViewFunctionsClick(object xSender, EventArgs xE)
        {
            // Without a RefArbgang there is nothing to hand to the manager, so the click is
            // ignored.
            if (RefArbgang == null)
            {
                return;
            }

            // MultiSelect is off, so at most one item is selected. A click on empty space leaves
            // none, and the method returns.
            ListViewItem xSelectedItem = listViewFunctions.SelectedItems.OfType<ListViewItem>().FirstOrDefault();
            if (xSelectedItem == null)
            {
                return;
            }
            // The Tag holds a value of whichever of the three enum types the entry was built from,
            // so the manager receives the value together with its type.
            ArbgangFunktionenOptionenManager xArbgangFunktionenOptionenManager = new ArbgangFunktionenOptionenManager
                                                                                 {
                                                                                      FuncEnum = xSelectedItem.Tag,
                                                                                      RefArbgang = RefArbgang
                                                                                 };
            xArbgangFunktionenOptionenManager.DoArbgangFunktionenOptionenManager();
            // Clearing the selection after the manager returns leaves nothing highlighted. The
            // next click acts only if it lands on an item.
            listViewFunctions.SelectedItems.Clear();
        }
    }
}
