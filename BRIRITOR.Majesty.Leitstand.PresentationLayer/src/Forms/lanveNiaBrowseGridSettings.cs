/*
 * Dialog that edits a browse grid's column layout, filters, colour rules and sort order, and
 * writes them back into that grid. The constructor chooses between a general and a
 * machine-specific variant and builds the property tree and the column list. The Load event then
 * calls LoadSettings, which fills the filter, colour and sort grids from Clone results of the
 * target grid's adaptor lists and hooks their selection handlers. Selecting a row makes that item
 * current and copies it into the editor controls, which then write straight back into it.
 * SaveSettings moves everything into the target grid, the stored table settings and the adaptor,
 * then reapplies sorting and filtering.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaBrowseGridSettings : lanveNiaMetroForm
    {
        #region Member

        /// <summary>
        /// Cost group or cost center ID of the machine shown by the parent browse. It is set only
        /// in machine mode and is used as the Name of the machine-specific TableSetting. Otherwise
        /// it stays null, and the special variant is never looked up.
        /// </summary>
        private readonly string _MaschinenId;

        /// <summary>
        /// Referenz auf das BrowseGrid
        /// </summary>
        private readonly lanveNiaBrowseGrid _RefGrid;

        /// <summary>
        /// Für dieses Objekt werden Listen Definitionsdaten erstellt bzw. darf Daten erstellt werden.
        /// </summary>
        private readonly Type _Type;

        /// <summary>
        /// Aktueller Filter
        /// </summary>
        private ubFilterListItem _CurrentFilterItem;

        /// <summary>
        /// Aktuelle Farbgebung
        /// </summary>
        private LogicalColor _CurrentLogicalColorItem;

        /// <summary>
        /// Aktuelle Sortierung
        /// </summary>
        private ubSortListItem _CurrentSortItem;

        /// <summary>
        /// Machine-specific table setting, either found in SettingsHelper.IntSetting.TableSettings
        /// by _MaschinenId or built on the first switch to the second variant. Its Inaktiv flag is
        /// set when the user switches back to the general variant and cleared on switching to it
        /// again. The constructor does not apply an inactive one.
        /// </summary>
        private TableSetting _SpecialTableSetting;

        #endregion
        #region Eventhandler

        #region Allgemein

        private void LeitstandBrowseGridSettingsKeyDown(object xSender, KeyEventArgs xE)
        {
            // F2 saves just like the toolbar button, but only while tsSave is enabled, so a
            // profile that is barred from grid settings cannot save by keyboard either.
            if (xE.KeyCode != Keys.F2 || !tsSave.Enabled) return;
            SaveSettings();
        }

        private void LeitstandBrowseGridSettingsLoad(object xSender, EventArgs xE)
        {
            // Anzeige der vorhanden Tabelleneinstellungen
            LoadSettings();

            // Brings the dialog in front once LoadSettings has filled its lists.
            BringToFront();
        }

        #endregion

        #region Farben

        /// <summary>
        /// Handles a check in the colour tree. It fills the field of the selected AND tab or, on
        /// the Farbe tab, of the current rule.
        /// </summary>
        private void LeitstandBOTreeViewFarbenUbTreeViewAfterChecked(object xSource, TreeViewEventArgs xE)
        {
            // Works out the type that a colour condition compares against. Property nodes carry a
            // PropertyInfo; for an enum property the base type System.Enum is used, so every enum
            // stores "System.Enum" as CompareType. Customized dynamic fields carry their field
            // Type in the Tag instead, which is the fallback below.
            Type selectedType = null;
            PropertyInfo propertyInfo = xE.Node.Tag as PropertyInfo;
            if (propertyInfo != null)
            {
                selectedType = propertyInfo.PropertyType.BaseType == typeof(Enum) ? propertyInfo.PropertyType.BaseType : propertyInfo.PropertyType;
            }

            Type type = xE.Node.Tag as Type;
            if (selectedType == null && type != null)
            {
                selectedType = type;
            }

            // A node with neither a PropertyInfo nor a Type in its Tag changes nothing.
            if (selectedType == null) return;

            //Bedingungen
            if (tabControlFarbe.SelectedIndex > 0)
            {
                // Index 0 is the fixed Farbe tab for the head rule. Higher tabs are AND conditions
                // built by CheckAddConditions or TsAddAndBedingClick; each is tagged with its
                // LogicalColor and holds a textbox named txtFarbenFeldAdd.
                LogicalColor logicalColor = tabControlFarbe.SelectedTab.Tag as LogicalColor;

                // Prüfen ob das Steuerlement für Felder gefunden wird
                if (tabControlFarbe.SelectedTab.Controls.Find("txtFarbenFeldAdd", true).Length == 0) return;
                // Find also searches nested controls, and the first match is taken.
                Control control = tabControlFarbe.SelectedTab.Controls.Find("txtFarbenFeldAdd", true)[0];

                // Prüfen ob es sich um eine Textbox handelt
                if (!(control is lanveNiaTextbox)) return;

                // Den Feldnamen zurücksetzen
                (control as lanveNiaTextbox).Text = string.Empty;

                // The textbox has already been cleared at this point, so unchecking a node leaves
                // the shown field name empty.
                if (!xE.Node.Checked) return;

                // Namen des zu prüfenden Feldes eintragen
                (control as lanveNiaTextbox).Text = xE.Node.Text;
                // AND conditions are not rows of the colour grid, because only chain heads are
                // listed there. This branch stores field and type on the tab's condition and
                // returns without a grid refresh.
                if(logicalColor == null)return;

                logicalColor.CompareFrom = xE.Node.Text;
                logicalColor.CompareType = selectedType.ToString();
                return;
            }

            // Without a selected colour row, the Farbe tab has no rule to write to.
            if (_CurrentLogicalColorItem == null) return;

            if (!xE.Node.Checked)
            {
                // Unchecking clears both the field and its type, so the rule no longer names a
                // field.
                _CurrentLogicalColorItem.CompareFrom = string.Empty;
                _CurrentLogicalColorItem.CompareType = string.Empty;
            }
            else
            {
                _CurrentLogicalColorItem.CompareFrom = xE.Node.Text;
                _CurrentLogicalColorItem.CompareType = selectedType.ToString();
            }

            // Redraws the colour grid so the edited row shows the new field.
            lanveNiaBrowseGridFarben.Refresh();
        }

        private void ChkNurFuerMaschineCheckedChanged(object xSender,EventArgs xE)
        {
            // The cost-center assignment control is usable only while the box is checked.
            // BrowseFarbenGridRowSelection sets Checked from SpecifiedKostList.Count > 0, so
            // selecting a rule without entries also arrives here with false.
            lanveNiaFarbenKostenstellenZuordnung.Enabled = chkNurFuerMaschine.Checked;
            var curLogicalColor = tabControlFarbe.SelectedTab.Tag as LogicalColor;
            if (curLogicalColor == null) return;
            // Unchecking drops every machine restriction of the condition on the selected tab.
            // When an AND tab is selected, that is the AND condition, not the head rule.
            if (!chkNurFuerMaschine.Checked) curLogicalColor.SpecifiedKostList.Clear();
        }

        private void ChkNurTempCheckedChanged(object xSender, EventArgs xE)
        {
            // Marks the current rule as temporary. SaveSettings still hands it to the adaptor but
            // leaves it out of PermanentFarben.
            _CurrentLogicalColorItem.JustTemporary = chkNurTemp.Checked;
            lanveNiaBrowseGridFarben.Refresh();
        }

        private void ChkNurZelleCheckedChanged(object xSender, EventArgs xE)
        {
            _CurrentLogicalColorItem.OnlyCell = chkNurZelle.Checked;
            lanveNiaBrowseGridFarben.Refresh();
        }

        private void CmbOperatorFarbeSelectedIndexChanged(object xSender, EventArgs xE)
        {
            // A negative index arrives when FindString in BrowseFarbenGridRowSelection finds no
            // match, for example for "==". It is ignored, and the remap to "=" that follows sets a
            // real index.
            if (cmbOperatorFarbe.SelectedIndex < 0) return;

            // The item text itself is stored, so the designer's operator strings ("=", "!=",
            // "*Filterwert" and so on) become the values saved in LogicalOperator.
            _CurrentLogicalColorItem.LogicalOperator = cmbOperatorFarbe.SelectedItem.ToString();

            lanveNiaBrowseGridFarben.Refresh();
        }

        private void CmdHintergrundFarbeClick(object xSender, EventArgs xE)
        {
            // Cancelling the dialog leaves both the button and the rule unchanged.
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() != DialogResult.OK) return;
            // The button's BackColor serves as the colour preview and is also the value that is
            // converted into the rule's stored colour.
            cmdHintergrundFarbe.BackColor = colorDialog.Color;

            _CurrentLogicalColorItem.Backcolor = ubColorConverter.ColorAsUbColor(cmdHintergrundFarbe.BackColor);

            lanveNiaBrowseGridFarben.Refresh();
        }

        /// <summary>
        /// Handler for the operator comboboxes that CheckAddConditions and TsAddAndBedingClick
        /// create on the AND tabs.
        /// </summary>
        private void CmdOperatorFarbeAddSelectedIndexChanged(object xSender, EventArgs xE)
        {
            // Only AND tabs (index 1 and up) own such a combobox; the Farbe tab uses
            // cmbOperatorFarbe.
            if (tabControlFarbe.SelectedIndex <= 0) return;

            var logicalColor1 = tabControlFarbe.SelectedTab.Tag as LogicalColor;
            if(logicalColor1 == null) return;
            ComboBox bo = xSender as ComboBox;
            if (bo != null)
            {
                // For a DropDownList combobox, Text is the selected item's text, so the same
                // operator strings as on the Farbe tab are stored.
                logicalColor1.LogicalOperator = bo.Text;
            }
        }

        private void CmdSchriftFarbeClick(object xSender, EventArgs xE)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() != DialogResult.OK) return;
            cmdSchriftFarbe.BackColor = colorDialog.Color;

            // Same flow as the background button, but it fills Forecolor from the font colour
            // button.
            _CurrentLogicalColorItem.Forecolor = ubColorConverter.ColorAsUbColor(cmdSchriftFarbe.BackColor);

            lanveNiaBrowseGridFarben.Refresh();
        }

        private void RefDataGridViewSelectionChanged(object xSender, EventArgs xE)
        {
            // Serves the filter grid's selection and is attached in LoadSettings. With no current
            // cell there is no row to load into the filter editor.
            if (lanveNiaBrowseGridFilter.RefDataGridView.CurrentCell == null) return;
            BrowseFilterGridRowSelection(lanveNiaBrowseGridFilter.RefDataGridView.CurrentCell.RowIndex);
        }

        private void RefFarbenDataGridViewSelectionChanged(object xSender, EventArgs xE)
        {
            // Keeps the colour editor in step with the row the user moves to in the colour grid.
            if (lanveNiaBrowseGridFarben.RefDataGridView.CurrentCell == null) return;
            BrowseFarbenGridRowSelection(lanveNiaBrowseGridFarben.RefDataGridView.CurrentCell.RowIndex);
        }

        /// <summary>
        /// Walks the AND chain to its last link. For A→B→C, a call with A recurses to B and then to
        /// C, whose AndCondition is null, so C is returned. TsAddAndBedingClick appends new
        /// conditions there.
        /// </summary>
        private LogicalColor getRecursiveCondition(LogicalColor xParentLogColor)
        {
            return xParentLogColor.AndCondition == null ? xParentLogColor : getRecursiveCondition(xParentLogColor.AndCondition);
        }

        private void GoIntoNewFarbenMode()
        {
            // A new rule starts with "=" so that the operator combobox finds a matching item when
            // the row is selected.
            LogicalColor lc = new LogicalColor();
            lc.LogicalOperator = "=";
            // IList.Add returns the new item's position, which is used as the row index below;
            // this relies on the rows following the list order.
            int i = lanveNiaBrowseGridFarben.RefList.Add(lc);

            // Makes the first visible cell current. A DataGridView refuses an invisible cell as
            // CurrentCell, which is why hidden cells are skipped.
            foreach (object xCell in lanveNiaBrowseGridFarben.RefDataGridView.Rows[i].Cells)
            {
                DataGridViewCell cell = (DataGridViewCell)xCell;
                if (!cell.Visible) continue;
                lanveNiaBrowseGridFarben.RefDataGridView.CurrentCell = cell;
                break;
            }

            // Also loads the new row into the editor explicitly, so the editor controls and
            // _CurrentLogicalColorItem refer to the new rule.
            BrowseFarbenGridRowSelection(i);
        }

        /// <summary>
        /// Sets up the Allgemein grid. Its layout is a fixed one for editing column definitions,
        /// and its data is the target grid's columns or, when there are none, the edited type's
        /// properties.
        /// </summary>
        private void LoadListViewItems()
        {
            // Anzeige des Default Layouts wenn die TableSetting leer ist
            TableSetting tableSetting = new TableSetting {Name = "Tabelleneinstellung"};
            // The editor grid shows TableSettingColumn objects, so each column here binds to one
            // of their properties: name, sort kind, sort rank, frozen, centered, writable, format
            // and edit format, plus the binding path.
            tableSetting.TableColumnSetting = new List<TableSettingColumn>();

            TableSettingColumn tabFieldName = new TableSettingColumn { ColumnName = "Feld", ColumnDataPropertyName = "ColumnName", ColumnWidth = 200, Writable = true };
            tableSetting.TableColumnSetting.Add(tabFieldName);

            TableSettingColumn tabSortAscend = new TableSettingColumn { ColumnName = "Sortierung", ColumnDataPropertyName = "ColumnSortAscend", Writable = true, DataType = typeof(ubEnumSortierungsart).ToString() };
            tableSetting.TableColumnSetting.Add(tabSortAscend);

            TableSettingColumn tabSortRank = new TableSettingColumn { ColumnName = "Sort.Reihe", ColumnDataPropertyName = "SortReihenfolge", Writable = true, DataType = typeof(int).ToString(), ColumnWidth = 30 };
            tableSetting.TableColumnSetting.Add(tabSortRank);

            TableSettingColumn tabFrozen = new TableSettingColumn { ColumnName = "Frozen", ColumnDataPropertyName = "ColumnFrozen", ColumnWidth = 50, Writable = true, DataType = typeof(bool).ToString() };
            tableSetting.TableColumnSetting.Add(tabFrozen);

            TableSettingColumn tabCentered = new TableSettingColumn { ColumnName = "Zentriert", ColumnDataPropertyName = "ColumnCenterAligned", ColumnWidth = 60, Writable = true, DataType = typeof(bool).ToString() };
            tableSetting.TableColumnSetting.Add(tabCentered);

            lanveNiaBrowseGrid.BrowseTableSetting = tableSetting;

            TableSettingColumn tabWriteable = new TableSettingColumn { ColumnName = "Writeable", ColumnDataPropertyName = "Writable", ColumnWidth = 80, Writable = true, DataType = typeof(bool).ToString() };
            tableSetting.TableColumnSetting.Add(tabWriteable);

            lanveNiaBrowseGrid.BrowseTableSetting = tableSetting;

            TableSettingColumn tabFormat = new TableSettingColumn { ColumnName = "Format", ColumnDataPropertyName = "Format", ColumnWidth = 100, Writable = true, DataType = typeof(string).ToString() };
            tableSetting.TableColumnSetting.Add(tabFormat);

            lanveNiaBrowseGrid.BrowseTableSetting = tableSetting;

            TableSettingColumn tabEditFormat = new TableSettingColumn { ColumnName = "EditFormat", ColumnDataPropertyName = "EditFormat", ColumnWidth = 100, Writable = true, DataType = typeof(string).ToString() };
            tableSetting.TableColumnSetting.Add(tabEditFormat);

            lanveNiaBrowseGrid.BrowseTableSetting = tableSetting;

            // The binding path column is shown but cannot be edited in this grid.
            TableSettingColumn tabPropertyName = new TableSettingColumn{ColumnName = "PropertyName",ColumnDataPropertyName = "ColumnDataPropertyName",Writable = false};
            tableSetting.TableColumnSetting.Add(tabPropertyName);

            // The layout is assigned again after the additions; the final assignment carries all
            // nine columns.
            lanveNiaBrowseGrid.BrowseTableSetting = tableSetting;
            lanveNiaBrowseGrid.BrowseTableSetting = tableSetting;

            // Anzeige der Tabelleneinstellungen
            List<TableSettingColumn> myListTSC = new List<TableSettingColumn>();
            // Each column setting of the target grid is passed through Clone and given a fresh
            // Guid, so the editor rows get IDs of their own.
            foreach (TableSettingColumn tableSettingColumn in _RefGrid.BrowseTableSetting.TableColumnSetting)
            {
                TableSettingColumn tscClone = tableSettingColumn.Clone() as TableSettingColumn;
                if (tscClone != null)
                {
                    tscClone.ID = Guid.NewGuid();
                    myListTSC.Add(tscClone);
                }
            }

            // With no stored columns, the grid shows the type's public properties as PropertyInfo
            // objects instead. SaveSettings skips rows that are not TableSettingColumn, so these
            // rows are not saved as columns.
            if (_RefGrid.BrowseTableSetting.TableColumnSetting.Count == 0)
            {
                lanveNiaBrowseGrid.RefList = _Type.GetProperties();
            }
            else
            {
                lanveNiaBrowseGrid.RefList = myListTSC;
            }
        }

        /// <summary>
        /// Fills the filter, colour and sort editors from the target grid's adaptor and attaches
        /// their handlers. It runs from the Load event and again after each variant switch, so
        /// every subscription is removed before it is added, which keeps one subscription per
        /// handler.
        /// </summary>
        private void LoadSettings()
        {
            //Filter
            List<ubFilterListItem> filterItems = new List<ubFilterListItem>();
            // FilterListe must not be null here, because foreach over null throws; colours and
            // sorting below are checked for null first.
            foreach (ubFilterListItem filterListItem in _RefGrid.Adaptor.FilterListe)
            {
                ubFilterListItem myFilterListItem = filterListItem.Clone() as ubFilterListItem;
                filterItems.Add(myFilterListItem);
            }

            // The editor binds the Clone results. SaveSettings later moves the editor grid's own
            // lists back into the adaptor.
            lanveNiaBrowseGridFilter.RefList = filterItems;

            //Farben
            lanveNiaBrowseGridFilter.RefDataGridView.SelectionChanged -= RefDataGridViewSelectionChanged;
            lanveNiaBrowseGridFilter.RefDataGridView.SelectionChanged += RefDataGridViewSelectionChanged;
            // The colour tree is rebuilt from the target type, and its handler is attached only
            // after the tree is loaded.
            lanveNiaBOTreeViewFarben.LoadTreeView(_Type, true);
            lanveNiaBOTreeViewFarben.TreeViewAfterChecked -= LeitstandBOTreeViewFarbenUbTreeViewAfterChecked;
            lanveNiaBOTreeViewFarben.TreeViewAfterChecked += LeitstandBOTreeViewFarbenUbTreeViewAfterChecked;

            List<LogicalColor> logicalColors = new List<LogicalColor>();
            if (_RefGrid.Adaptor.LogicalColorList != null)
            {
                foreach (LogicalColor logicalColorItem in _RefGrid.Adaptor.LogicalColorList)
                {
                    // Only chain heads become rows; an item whose ID appears as another item's
                    // AndCondition is skipped. For [A, B] with A.AndCondition = B, only A is
                    // listed, and B appears as tab AND-1 when A is selected.
                    if (_RefGrid.Adaptor.LogicalColorList.FirstOrDefault(xF => xF.AndCondition != null && xF.AndCondition.ID == logicalColorItem.ID) == null)
                    {
                        LogicalColor myLCI = logicalColorItem.Clone() as LogicalColor;
                        logicalColors.Add(myLCI);
                    }
                }
            }

            lanveNiaBrowseGridFarben.DragDropReorderAllowed = true;
            // Rows are ordered by Prioritaet, which SaveSettings sets to the grid position.
            // Drag-and-drop reordering therefore changes the priorities on the next save.
            lanveNiaBrowseGridFarben.RefList = new List<LogicalColor>(logicalColors.OrderBy(xF => xF.Prioritaet).ToList());

            lanveNiaBrowseGridFarben.RefDataGridView.SelectionChanged -= RefFarbenDataGridViewSelectionChanged;
            lanveNiaBrowseGridFarben.RefDataGridView.SelectionChanged += RefFarbenDataGridViewSelectionChanged;

            //Sortierung
            lanveNiaBOTreeViewSortierung.LoadTreeView(_Type, true);
            lanveNiaBOTreeViewSortierung.TreeViewAfterChecked -= LanveNiaBOTreeViewSortierungUbTreeViewAfterChecked;
            lanveNiaBOTreeViewSortierung.TreeViewAfterChecked += LanveNiaBOTreeViewSortierungUbTreeViewAfterChecked;

            List<ubSortListItem> sortierungsListe = new List<ubSortListItem>();
            if (_RefGrid.Adaptor.SortierungsListe != null)
            {
                foreach (ubSortListItem sortierung in _RefGrid.Adaptor.SortierungsListe)
                {
                    ubSortListItem myLCI = sortierung.Clone() as ubSortListItem;
                    sortierungsListe.Add(myLCI);
                }
            }

            lanveNiaBrowseGridSortierung.DragDropReorderAllowed = true;
            // Sort rows keep the adaptor's order, and SaveSettings renumbers Prioritaet from this
            // order.
            lanveNiaBrowseGridSortierung.RefList = sortierungsListe;

            lanveNiaBrowseGridSortierung.RefDataGridView.SelectionChanged -= RefSortierungDataGridViewSelectionChanged;
            lanveNiaBrowseGridSortierung.RefDataGridView.SelectionChanged += RefSortierungDataGridViewSelectionChanged;

            // Fills the sort combobox with the two SortOrder names that
            // CmbOperatorSortierungSelectedIndexChanged parses. Clearing first stops repeated
            // LoadSettings calls from doubling the entries.
            cmbOperatorSortierung.Items.Clear();
            cmbOperatorSortierung.Items.Add("Ascending");
            cmbOperatorSortierung.Items.Add("Descending");
        }

        /// <summary>
        /// Writes the editors back into the target grid in four parts: columns, filters, colours
        /// and sort order. It stores the table setting under the active variant's name, lets the
        /// adaptor reload its grid settings and then reapplies sorting and filtering.
        /// </summary>
        private void SaveSettings()
        {
            // Für den Fall das im Grid noch eine Änderung an den Tabelleneinstellungen gemacht wurde
            // im Edit-Modus im Grid.
            lanveNiaBrowseGrid oGrid = ActiveControl as lanveNiaBrowseGrid;
            // This applies only when the focused control is itself a grid. An open cell edit is
            // committed so that the value typed into it is part of the save.
            if (oGrid?.RefDataGridView.CurrentCell != null && oGrid.RefDataGridView.CurrentCell.IsInEditMode)
            {
                oGrid.RefDataGridView.EndEdit();
                // Bestätigt die Zeile mit dann auch die editierten Zellen
                oGrid.RefDataGridView.InvalidateCell(oGrid.RefDataGridView.CurrentCell);
            }

            // The target grid's column list is rebuilt from the editor rows in their displayed
            // order, so drag-and-drop reordering becomes the column order.
            _RefGrid.BrowseTableSetting.TableColumnSetting.Clear();
            _RefGrid.BrowseTableSetting.TableColumnSetting = new List<TableSettingColumn>();

            foreach (object xRow in lanveNiaBrowseGrid.RefDataGridView.Rows)
            {
                DataGridViewRow dgvr = (DataGridViewRow)xRow;
                TableSettingColumn tsc = dgvr.DataBoundItem as TableSettingColumn;
                // Rows bound to anything else, such as the PropertyInfo rows from the fallback in
                // LoadListViewItems, are skipped.
                if (tsc == null) continue;

                // Each column is rebuilt field by field. ID is not part of this initializer, so
                // the stored columns do not carry the editor's Guid values.
                TableSettingColumn tscClone =
                    new TableSettingColumn
                        {
                            ColumnName = tsc.ColumnName,
                            ColumnDataPropertyName = tsc.ColumnDataPropertyName,
                            ColumnSortAscend = tsc.ColumnSortAscend,
                            ColumnFrozen = tsc.ColumnFrozen,
                            ColumnCenterAligned = tsc.ColumnCenterAligned,
                            ColumnWidth = tsc.ColumnWidth,
                            DataType = tsc.DataType,
                            Writable = tsc.Writable,
                            BoolFalseImage = tsc.BoolFalseImage,
                            BoolTrueImage = tsc.BoolTrueImage,
                            Format = tsc.Format,
                            EditFormat = tsc.EditFormat
                        };

                _RefGrid.BrowseTableSetting.TableColumnSetting.Add(tscClone);
            }

            // Outside machine mode the combobox never gets a selection, so SelectedIndex is -1 and
            // the general branch runs. Variant 0 replaces the stored entry named after
            // GridPreference, and variant 1 the one named after _MaschinenId. The grid's current
            // BrowseTableSetting is added in its place.
            if (tsCmbEinstellungsvariante.SelectedIndex <= 0)
            {
                SettingsHelper.IntSetting.TableSettings.RemoveAll(xF => xF.Name == _RefGrid.GridPreference);
            }
            else
            {
                SettingsHelper.IntSetting.TableSettings.RemoveAll(xF => xF.Name == _MaschinenId);
            }
            SettingsHelper.IntSetting.TableSettings.Add(_RefGrid.BrowseTableSetting);

            //Filter
            _RefGrid.Adaptor.FilterListe.Clear();
            _RefGrid.BrowseTableSetting.PermanentFilter.Clear();
            // The casts require the editor lists to be BindingList instances; any other list type
            // throws InvalidCastException here.
            _RefGrid.Adaptor.FilterListe.AddRange((BindingList<ubFilterListItem>)lanveNiaBrowseGridFilter.RefList);
            // The adaptor receives every filter, but the stored setting keeps only those not
            // marked JustTemporary. Temporary filters apply now but are not saved with the
            // setting.
            _RefGrid.BrowseTableSetting.PermanentFilter.AddRange(((BindingList<ubFilterListItem>)lanveNiaBrowseGridFilter.RefList).ToList().FindAll(xF => xF.JustTemporary == false));

            //Farben
            if (_RefGrid.Adaptor.LogicalColorList == null) _RefGrid.Adaptor.LogicalColorList = new List<LogicalColor>();
            _RefGrid.Adaptor.LogicalColorList.Clear();

            if (_RefGrid.BrowseTableSetting.PermanentFarben == null) _RefGrid.BrowseTableSetting.PermanentFarben = new List<LogicalColor>();
            _RefGrid.BrowseTableSetting.PermanentFarben.Clear();

            // Prioritaet becomes the grid position: three rows get 0, 1 and 2, which is the order
            // LoadSettings sorts by next time. Sort items below are numbered the same way.
            int colorCntr = 0;
            foreach (LogicalColor logicalColorItem in (BindingList<LogicalColor>)lanveNiaBrowseGridFarben.RefList)
            {
                logicalColorItem.Prioritaet = colorCntr;
                _RefGrid.Adaptor.LogicalColorList.Add(logicalColorItem);
                if(!logicalColorItem.JustTemporary)_RefGrid.BrowseTableSetting.PermanentFarben.Add(logicalColorItem);
                colorCntr++;
            }

            //Sortierung
            if (_RefGrid.Adaptor.SortierungsListe == null) _RefGrid.Adaptor.SortierungsListe = new List<ubSortListItem>();
            _RefGrid.Adaptor.SortierungsListe.Clear();

            if(_RefGrid.BrowseTableSetting.PermanentSortierung == null) _RefGrid.BrowseTableSetting.PermanentSortierung = new List<ubSortListItem>();
            _RefGrid.BrowseTableSetting.PermanentSortierung.Clear();
            int sortCntr = 0;
            foreach (ubSortListItem sortierungsListItem in (BindingList<ubSortListItem>)lanveNiaBrowseGridSortierung.RefList)
            {
                sortierungsListItem.Prioritaet = sortCntr;
                _RefGrid.Adaptor.SortierungsListe.Add(sortierungsListItem);
                if (!sortierungsListItem.JustTemporary) _RefGrid.BrowseTableSetting.PermanentSortierung.Add(sortierungsListItem);
                sortCntr++;
            }

            //Settings aus den Grid holen
            _RefGrid.Adaptor.LoadGridSettings();

            _RefGrid.SortierungAnwenden(false);
            _RefGrid.FilterAnwenden(false);
            NotificationManager.ShowNotification("Tabelleneinstellungen wurden gespeichert und angewendet!", ubEnumHinweisArt.AllgemeinerHinweis, false);
        }

        /// <summary>
        /// Selecting an AND tab shows that condition's field in the tree. The handler is detached
        /// while CheckTreeNode runs, so a check event it raises does not write the field back into
        /// a condition.
        /// </summary>
        private void TabControlFarbeSelectedIndexChanged(object xSender, EventArgs xE)
        {
            LogicalColor logicalColor = tabControlFarbe.SelectedTab.Tag as LogicalColor;
            if (logicalColor == null) return;

            lanveNiaBOTreeViewFarben.TreeViewAfterChecked -= LeitstandBOTreeViewFarbenUbTreeViewAfterChecked;
            lanveNiaBOTreeViewFarben.CheckTreeNode(logicalColor.CompareFrom);
            lanveNiaBOTreeViewFarben.TreeViewAfterChecked += LeitstandBOTreeViewFarbenUbTreeViewAfterChecked;
        }

        /// <summary>
        /// Handler for the value textboxes on the AND tabs; the text becomes CompareTo of the
        /// condition on the selected tab.
        /// </summary>
        private void TxtFarbenReferenzwertAddTextChanged(object xSender, EventArgs xE)
        {
            if (tabControlFarbe.SelectedIndex <= 0) return;
            LogicalColor logicalColor = tabControlFarbe.SelectedTab.Tag as LogicalColor;
            if(logicalColor == null) return;

            lanveNiaTextbox tb = xSender as lanveNiaTextbox;
            if (tb != null)
            {
                logicalColor.CompareTo = tb.Text;
            }
        }

        private void TxtFarbenReferenzwertTextChanged(object xSender, EventArgs xE)
        {
            // With no rule selected, the typed value has no target and is dropped.
            if (_CurrentLogicalColorItem == null) return;
            _CurrentLogicalColorItem.CompareTo = txtFarbenReferenzwert.Text;
            lanveNiaBrowseGridFarben.Refresh();
        }

        /// <summary>
        /// Makes the colour row at xRowIndex the current rule. It rebuilds the AND tabs, fills
        /// every editor control from the rule and enables the delete and add-AND buttons.
        /// </summary>
        private void BrowseFarbenGridRowSelection(int xRowIndex)
        {
            // Nothing is loaded without a current cell. The row is read inside try/catch, so an
            // index the Rows collection rejects ends as null and the method returns.
            if (lanveNiaBrowseGridFarben.RefDataGridView.CurrentCell == null ||
                lanveNiaBrowseGridFarben.RefDataGridView.Rows.Count < lanveNiaBrowseGridFarben.RefDataGridView.CurrentCell.RowIndex) return;

            LogicalColor logicalColor;
            try
            {
                logicalColor = lanveNiaBrowseGridFarben.RefDataGridView.Rows[xRowIndex].DataBoundItem as LogicalColor;
            }
            catch (Exception)
            {
                logicalColor = null;
            }

            if (logicalColor == null)
            {
                return;
            }

            // Removes every AND tab of the previous rule. Counting down from the last index keeps
            // the remaining indices valid while removing; tab 0 stays and is re-tagged below.
            for (int i = tabControlFarbe.TabPages.Count - 1; i >= 1; i--)
            {
                tabControlFarbe.TabPages.RemoveAt(i);
            }

            _CurrentLogicalColorItem = logicalColor;
            tabControlFarbe.TabPages[0].Tag = _CurrentLogicalColorItem;

            // The tree is marked only when the rule names a field.
            if (logicalColor.CompareFrom != String.Empty)
            {
                lanveNiaBOTreeViewFarben.CheckTreeNode(logicalColor.CompareFrom);
            }

            //Filterwert
            txtFarbenReferenzwert.Text = logicalColor.CompareTo;
            // Items flagged isUBItem are shown but locked: the value is read-only, and the
            // operator, the flags and the colour buttons below are disabled.
            txtFarbenReferenzwert.ReadOnly = logicalColor.isUBItem;

            // FindString matches by prefix and returns the first hit. ">" gives index 2 before
            // ">=" at 3, and "<=" gives 5. "==" matches nothing and yields -1, which is why "=="
            // is remapped to "=" just below.
            cmbOperatorFarbe.SelectedIndex = cmbOperatorFarbe.FindString(logicalColor.LogicalOperator);
            // Changing Checked here runs ChkNurFuerMaschineCheckedChanged, which enables or
            // disables the assignment control.
            chkNurFuerMaschine.Checked = logicalColor.SpecifiedKostList.Count > 0;
            // The assignment control loads the machine entries of the rule now held in
            // _CurrentLogicalColorItem.
            lanveNiaFarbenKostenstellenZuordnung.LoadFarbenKostenstellenZuordnung(_CurrentLogicalColorItem);
            if (logicalColor.LogicalOperator == "==")
            {
                cmbOperatorFarbe.SelectedIndex = cmbOperatorFarbe.FindString("=");
            }

            cmbOperatorFarbe.Enabled = !logicalColor.isUBItem;

            chkNurZelle.Checked = logicalColor.OnlyCell;
            chkNurZelle.Enabled = !logicalColor.isUBItem;

            chkNurTemp.Checked = logicalColor.JustTemporary;
            chkNurTemp.Enabled = !logicalColor.isUBItem;

            cmdHintergrundFarbe.BackColor = ubColorConverter.ubColorAsColor(logicalColor.Backcolor);
            cmdHintergrundFarbe.Enabled = !logicalColor.isUBItem;

            if (logicalColor.Forecolor != null)
            {
                cmdSchriftFarbe.BackColor = ubColorConverter.ubColorAsColor(logicalColor.Forecolor);
            }

            cmdSchriftFarbe.Enabled = !logicalColor.isUBItem;

            tsFarbeLoeschen.Enabled = true;

            // Rebuilds one tab per AND condition, starting with AND-1 for the head's direct
            // AndCondition.
            CheckAddConditions(_CurrentLogicalColorItem, 1);

            // A rule is now selected, so AND conditions can be appended to it.
            tsAddAndBeding.Enabled = true;
        }

        /// <summary>
        /// Adds one tab for each link of the AND chain below xParentLogicalColor, numbered from xI.
        /// For head→B→C, a call with 1 adds AND-1 tagged B, recurses with B and 2 to add AND-2
        /// tagged C, and stops at C because it has no AndCondition.
        /// </summary>
        private void CheckAddConditions(LogicalColor xParentLogicalColor,int xI)
        {
            if (xParentLogicalColor.AndCondition == null)return;

            foreach (object tabPage in tabControlFarbe.TabPages)
            {
                // A tab with this title already exists, so the rest of the chain is not built a
                // second time.
                if (((TabPage)tabPage).Text == $"AND-{xI}") return;
            }

            // Logische Verknuepfung
            TabPage tabPageFarbe = new TabPage($"AND-{xI}")
            {
                UseVisualStyleBackColor = true,
                Tag = xParentLogicalColor.AndCondition
            };

            // Neue TabPage der TabControl hinzufügen
            tabControlFarbe.TabPages.Add(tabPageFarbe);

            // **************************************************************
            // **** Kontrolle der TabPage auffüllen *************************
            // **************************************************************

            // **************************
            // ***** Label für Datenfeld
            // **************************
            lanveNiaLabel lblFeldAdd = new lanveNiaLabel
                                        {
                                            AutoSize = true,
                                            Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                                            Location = new Point(16, 9),
                                            Name = "lblFeldAdd",
                                            Size = new Size(60, 14),
                                            Text = TextRessource.Feld + ":"
                                        };

            // **************************
            // ***** Textbox für Datenfeld
            // *************************
            lanveNiaTextbox txtFarbenFeldAdd = new lanveNiaTextbox
                                                {
                                                    ControlBOProperty = null,
                                                    Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                                                    Location = new Point(124, 9),
                                                    Name = "txtFarbenFeldAdd",
                                                    Size = new Size(397, 22),
                                                    TabIndex = 55,
                                                    Text = xParentLogicalColor.AndCondition.CompareFrom
                                                };
            // **************************
            // ***** Label für Operatoren
            // **************************
            lanveNiaLabel lblOperatorAdd = new lanveNiaLabel
                                            {
                                                AutoSize = true,
                                                Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                                                Location = new Point(16, 40),
                                                Name = "lblOperatorAdd",
                                                Size = new Size(60, 14),
                                                Text = TextRessource.Operator
                                            };

            // ***************************
            // ***** Combobox für Operatoren
            // ***************************
            ComboBox cmdOperatorFarbeAdd = new ComboBox
                                        {
                                            DropDownStyle = ComboBoxStyle.DropDownList,
                                            FormattingEnabled = true
                                        };
            // Uses the same operator list as the Farbe tab, so FindString yields matching indices;
            // the "==" remap mirrors BrowseFarbenGridRowSelection.
            cmdOperatorFarbeAdd.Items.AddRange(new object[] { "=", "!=", ">", ">=", "<", "<=", "*Filterwert", "Filterwert*", "*Filterwert*" });
            cmdOperatorFarbeAdd.Location = new Point(124, 37);
            cmdOperatorFarbeAdd.Name = "cmdOperatorFarbeAdd";
            cmdOperatorFarbeAdd.SelectedIndex = cmdOperatorFarbeAdd.FindString(xParentLogicalColor.AndCondition.LogicalOperator);
            if (xParentLogicalColor.AndCondition.LogicalOperator == "==")
            {
                cmdOperatorFarbeAdd.SelectedIndex = cmdOperatorFarbeAdd.FindString("=");
            }

            cmdOperatorFarbeAdd.Size = new Size(110, 22);
            // The handler is attached after the stored operator has been selected, so restoring it
            // does not write it back.
            cmdOperatorFarbeAdd.SelectedIndexChanged += CmdOperatorFarbeAddSelectedIndexChanged;

            // ***************************
            // ***** Textbox für Filterwert
            // ***************************
            lanveNiaTextbox txtFarbenReferenzwertAdd = new lanveNiaTextbox
                                                        {
                                                            ControlBOProperty = null,
                                                            Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                                                            Location = new Point(124, 65),
                                                            Name = "txtFarbenReferenzwertAdd",
                                                            Size = new Size(397, 22),
                                                            Text = xParentLogicalColor.AndCondition.CompareTo
                                                        };
            // The handler is attached after Text was filled from CompareTo, so filling the box
            // does not fire an update.
            txtFarbenReferenzwertAdd.TextChanged += TxtFarbenReferenzwertAddTextChanged;

            // **************************
            // ***** Label für Filterwert
            // **************************
            lanveNiaLabel lblReferenzwertAdd = new lanveNiaLabel
                                                {
                                                    AutoSize = true,
                                                    Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                                                    Location = new Point(16, 69),
                                                    Name = "lblReferenzwertAdd",
                                                    Size = new Size(85, 14),
                                                    Text = TextRessource.Referenzwert
                                                };

            // txtFarbenFeldAdd is the name that LeitstandBOTreeViewFarbenUbTreeViewAfterChecked
            // looks up with Controls.Find to show the checked field.
            tabPageFarbe.Controls.Add(lblFeldAdd);
            tabPageFarbe.Controls.Add(txtFarbenFeldAdd);
            tabPageFarbe.Controls.Add(lblOperatorAdd);
            tabPageFarbe.Controls.Add(cmdOperatorFarbeAdd);
            tabPageFarbe.Controls.Add(txtFarbenReferenzwertAdd);
            tabPageFarbe.Controls.Add(lblReferenzwertAdd);

            // Eine Ebene tiefer gehen
            CheckAddConditions(xParentLogicalColor.AndCondition,xI + 1);
        }

        #endregion

        #region Sortierung

        private void TsAddNewSortierungClick(object xSender, EventArgs xE)
        {
            GoIntoNewSortMode();
        }

        private void CmbOperatorSortierungSelectedIndexChanged(object xSender, EventArgs xE)
        {
            // A negative index comes from FindString finding no match, for example for a sort item
            // whose Sortierung is SortOrder.None; it is ignored.
            if (cmbOperatorSortierung.SelectedIndex < 0) return;

            // Picking an order while no sort row is selected first creates one, so the choice
            // always has a target.
            if (_CurrentSortItem == null)
            {
                GoIntoNewSortMode();
            }

            // The combobox holds only the SortOrder names "Ascending" and "Descending" added in
            // LoadSettings, so Enum.Parse maps them directly.
            if (_CurrentSortItem != null) _CurrentSortItem.Sortierung = (SortOrder)Enum.Parse(typeof(SortOrder), cmbOperatorSortierung.SelectedItem.ToString());

            lanveNiaBrowseGridSortierung.Refresh();
        }

        private void TsDeleteSortierungClick(object xSender, EventArgs xE)
        {
            if (_CurrentSortItem == null) return;
            // Removes the selected sort item from the editor list only; the adaptor is updated on
            // save.
            lanveNiaBrowseGridSortierung.RefList.Remove(_CurrentSortItem);

            if (_RefGrid.Adaptor.SortierungsListe.Count == 0) GoIntoNewSortMode();
        }

        private void LanveNiaBOTreeViewSortierungUbTreeViewAfterChecked(object xSource, TreeViewEventArgs xE)
        {
            // Checking a column while no sort row is selected creates a new row first.
            if (_CurrentSortItem == null)
            {
                GoIntoNewSortMode();
            }

            if (_CurrentSortItem == null) return;

            // Unchecking clears the column, and checking stores the node's text as the column.
            _CurrentSortItem.Spalte = !xE.Node.Checked ? String.Empty : xE.Node.Text;

            lanveNiaBrowseGridSortierung.Refresh();
        }

        private void BrowseSortGridRowSelection(int xRowIndex)
        {
            // Uses the same guarded read as the colour grid: a failing row lookup gives null and
            // nothing changes.
            if (lanveNiaBrowseGridSortierung.RefDataGridView.CurrentCell == null ||
                lanveNiaBrowseGridSortierung.RefDataGridView.Rows.Count < lanveNiaBrowseGridSortierung.RefDataGridView.CurrentCell.RowIndex) return;

            ubSortListItem sortItem;
            try
            {
                sortItem = lanveNiaBrowseGridSortierung.RefDataGridView.Rows[xRowIndex].DataBoundItem as ubSortListItem;
            }
            catch (Exception)
            {
                sortItem = null;
            }

            if (sortItem == null) return;

            // From here on, every sort control edits this item directly.
            _CurrentSortItem = sortItem;

            if (_CurrentSortItem.Spalte != String.Empty)
            {
                lanveNiaBOTreeViewSortierung.CheckTreeNode(_CurrentSortItem.Spalte);
            }

            // When the index changes, CmbOperatorSortierungSelectedIndexChanged runs and writes
            // the same order back to the now current item.
            cmbOperatorSortierung.SelectedIndex = cmbOperatorSortierung.FindString(sortItem.Sortierung.ToString());
            chkNurTempSortierung.Checked = sortItem.JustTemporary;

            tsDeleteSortierung.Enabled = true;
        }

        private void RefSortierungDataGridViewSelectionChanged(object xSender, EventArgs xE)
        {
            if (lanveNiaBrowseGridSortierung.RefDataGridView.CurrentCell == null) return;
            BrowseSortGridRowSelection(lanveNiaBrowseGridSortierung.RefDataGridView.CurrentCell.RowIndex);
        }

        private void ChkNurTempSortierungCheckedChanged(object xSender, EventArgs xE)
        {
            if (_CurrentSortItem == null)
            {
                return;
            }

            _CurrentSortItem.JustTemporary = chkNurTempSortierung.Checked;
            lanveNiaBrowseGridSortierung.Refresh();
        }
        #endregion

        #region Filter

        private void CmbOperatorFilterSelectedIndexChanged(object xSender, EventArgs xE)
        {
            // -1 comes from FindString misses in BrowseFilterGridRowSelection and is ignored.
            if (cmbOperatorFilter.SelectedIndex < 0) return;

            // Choosing an operator before any filter exists creates a new filter row to hold it.
            if (_CurrentFilterItem == null)
            {
                GoIntoNewFilterMode();
            }

            if (_CurrentFilterItem == null) return;

            // The displayed text, for example "*Filterwert*", is stored as the operator.
            _CurrentFilterItem.Operator = cmbOperatorFilter.SelectedItem.ToString();

            lanveNiaBrowseGridFilter.Refresh();
        }

        private void ChkNurTempFilterCheckedChanged(object xSender, EventArgs xE)
        {
            if (_CurrentFilterItem == null) return;
            _CurrentFilterItem.JustTemporary = chkNurTempFilter.Checked;
            lanveNiaBrowseGridFilter.Refresh();
        }

        private void TxtFilterwertTextChanged(object xSender, EventArgs xE)
        {
            // With no filter selected, typing creates a new filter row and returns. The row
            // selection then loads that filter's value into the textbox, so this call stores
            // nothing.
            if (_CurrentFilterItem == null)
            {
                GoIntoNewFilterMode();
                return;
            }

            if (_CurrentFilterItem == null) return;

            // The same text goes into FilterAusdruck and Filter; BrowseFilterGridRowSelection
            // reads it back from Filter.
            _CurrentFilterItem.FilterAusdruck = txtFilterwert.Text;
            _CurrentFilterItem.Filter = txtFilterwert.Text;

            lanveNiaBrowseGridFilter.Refresh();
        }

        private void LanveNiaBOTreeViewFilterUbTreeViewAfterChecked(object xSource, TreeViewEventArgs xE)
        {
            if (_CurrentFilterItem == null)
            {
                GoIntoNewFilterMode();
            }

            if (_CurrentFilterItem == null) return;

            _CurrentFilterItem.Spalte = !xE.Node.Checked ? String.Empty : xE.Node.Text;

            lanveNiaBrowseGridFilter.Refresh();
        }

        private void BrowseFilterGridRowSelection(int xRowIndex)
        {
            if (lanveNiaBrowseGridFilter.RefDataGridView.CurrentCell == null ||
                lanveNiaBrowseGridFilter.RefDataGridView.Rows.Count < lanveNiaBrowseGridFilter.RefDataGridView.CurrentCell.RowIndex) return;

            ubFilterListItem filterItem;
            try
            {
                filterItem = lanveNiaBrowseGridFilter.RefDataGridView.Rows[xRowIndex].DataBoundItem as ubFilterListItem;
            }
            catch (Exception)
            {
                filterItem = null;
            }

            if (filterItem == null) return;

            // Every filter control now edits this item.
            _CurrentFilterItem = filterItem;

            if (filterItem.Spalte != String.Empty)
            {
                lanveNiaBOTreeViewFilter.CheckTreeNode(_CurrentFilterItem.Spalte);
            }

            //Filterwert
            txtFilterwert.Text = filterItem.Filter;
            chkNurTempFilter.Checked = filterItem.JustTemporary;

            // A filter without an operator gets "=", which FindString maps to index 0. "==" is
            // remapped because no item starts with it.
            if (filterItem.Operator == null) filterItem.Operator = "=";
            cmbOperatorFilter.SelectedIndex = cmbOperatorFilter.FindString(filterItem.Operator);
            if (filterItem.Operator == "==")
            {
                cmbOperatorFilter.SelectedIndex = cmbOperatorFilter.FindString("=");
            }

            tsFilterLoeschen.Enabled = true;
        }

        #endregion

        #region Toolbar

        /// <summary>
        /// Appends an empty AND condition to the current rule's chain and gives it a tab with its
        /// own field, operator and value controls.
        /// </summary>
        private void TsAddAndBedingClick(object xSender, EventArgs xE)
        {
            // Den bereits markierten Inhalt ausklinken
            lanveNiaBOTreeViewFarben.TreeViewAfterChecked -= LeitstandBOTreeViewFarbenUbTreeViewAfterChecked;
            // The tree is cleared while the handler is detached, so unchecking the previous field
            // does not blank CompareFrom of the condition being edited.
            lanveNiaBOTreeViewFarben.CheckTreeNode(null);
            lanveNiaBOTreeViewFarben.TreeViewAfterChecked += LeitstandBOTreeViewFarbenUbTreeViewAfterChecked;

            // New AND conditions get a fresh Guid. LoadSettings and the variant switch compare
            // these IDs with AndCondition.ID to find chain heads.
            LogicalColor logColor = new LogicalColor { ID = Guid.NewGuid() };
            
            // Logische Verknuepfung anlegen
            if (_CurrentLogicalColorItem.AndCondition == null)
            {
                // The new condition goes to the end of the chain: directly under the rule if it
                // has none, otherwise after the last link that getRecursiveCondition finds.
                _CurrentLogicalColorItem.AndCondition = logColor;
            }
            else
            {
                LogicalColor lc = getRecursiveCondition(_CurrentLogicalColorItem.AndCondition);
                lc.AndCondition = logColor;
            }

            logColor.LogicalOperator = "=";

            // Logische Verknuepfung
            TabPage tabPageFarbe = new TabPage($"AND-{tabControlFarbe.TabPages.Count}")
            {
                Tag = logColor,
                UseVisualStyleBackColor = true
            };

            // Neue TabPage der TabControl hinzufügen
            tabControlFarbe.TabPages.Add(tabPageFarbe);

            // The tab was titled from the page count before adding it: with Farbe and AND-1
            // present the count was 2, so this tab is AND-2. Selecting it runs
            // TabControlFarbeSelectedIndexChanged for the new condition.
            tabControlFarbe.SelectedTab = tabPageFarbe;

            // **************************************************************
            // **** Kontrolle der TabPage auffüllen *************************
            // **************************************************************

            // **************************
            // ***** Label für Datenfeld
            // **************************
            lanveNiaLabel lblFeldAdd = new lanveNiaLabel
                                        {
                                            AutoSize = true,
                                            Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                                            Location = new Point(16, 9),
                                            Name = "lblFeldAdd",
                                            Size = new Size(60, 14),
                                            Text = TextRessource.Feld + ":"
                                        };

            // **************************
            // ***** Textbox für Datenfeld
            // *************************
            lanveNiaTextbox txtFarbenFeldAdd = new lanveNiaTextbox
                                                {
                                                    ControlBOProperty = null,
                                                    Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                                                    Location = new Point(124, 9),
                                                    Name = "txtFarbenFeldAdd",
                                                    Size = new Size(397, 22),
                                                    TabIndex = 55,
                                                    ReadOnly = true
                                                };

            // **************************
            // ***** Label für Operatoren
            // **************************
            lanveNiaLabel lblOperatorAdd = new lanveNiaLabel
                                            {
                                                AutoSize = true,
                                                Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                                                Location = new Point(16, 40),
                                                Name = "lblOperatorAdd",
                                                Size = new Size(60, 14),
                                                Text = TextRessource.Operator
                                            };

            // ***************************
            // ***** Combobox für Operatoren
            // ***************************
            ComboBox cmdOperatorFarbeAdd = new ComboBox
                                        {
                                            DropDownStyle = ComboBoxStyle.DropDownList,
                                            FormattingEnabled = true
                                        };
            cmdOperatorFarbeAdd.Items.AddRange(new object[] { "=", "!=", ">", ">=", "<", "<=", "*Filterwert", "Filterwert*", "*Filterwert*" });
            cmdOperatorFarbeAdd.Location = new Point(124, 37);
            cmdOperatorFarbeAdd.Name = "cmdOperatorFarbeAdd";
            cmdOperatorFarbeAdd.Size = new Size(110, 22);
            // No operator is preselected, so the condition keeps "=" until the user picks another
            // one.
            cmdOperatorFarbeAdd.SelectedIndexChanged += CmdOperatorFarbeAddSelectedIndexChanged;

            // ***************************
            // ***** Textbox für Filterwert
            // ***************************
            lanveNiaTextbox txtFarbenReferenzwertAdd = new lanveNiaTextbox
                                                        {
                                                            ControlBOProperty = null,
                                                            Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                                                            Location = new Point(124, 65),
                                                            Name = "txtFarbenReferenzwertAdd",
                                                            Size = new Size(397, 22)
                                                        };
            txtFarbenReferenzwertAdd.TextChanged += TxtFarbenReferenzwertAddTextChanged;

            // **************************
            // ***** Label für Filterwert
            // **************************
            lanveNiaLabel lblReferenzwertAdd = new lanveNiaLabel
                                                {
                                                    AutoSize = true,
                                                    Font = new Font("Tahoma", 9.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                                                    Location = new Point(16, 69),
                                                    Name = "lblReferenzwertAdd",
                                                    Size = new Size(85, 14),
                                                    Text = TextRessource.Referenzwert
                                                };

            // The field textbox is read-only, so the field is set by checking a tree node while
            // this tab is selected. Operator and value are entered here and go straight into
            // logColor.
            tabPageFarbe.Controls.Add(lblFeldAdd);
            tabPageFarbe.Controls.Add(txtFarbenFeldAdd);
            tabPageFarbe.Controls.Add(lblOperatorAdd);
            tabPageFarbe.Controls.Add(cmdOperatorFarbeAdd);
            tabPageFarbe.Controls.Add(txtFarbenReferenzwertAdd);
            tabPageFarbe.Controls.Add(lblReferenzwertAdd);
        }

        private void TsNeueFarbeClick(object xSender, EventArgs xE)
        {
            GoIntoNewFarbenMode();
        }

        private void TsFarbeLoeschenClick(object xSender, EventArgs xE)
        {
            // Deletes the rule under the current cell, using the same guarded row lookup as
            // BrowseFarbenGridRowSelection.
            if (lanveNiaBrowseGridFarben.RefDataGridView.CurrentCell == null ||
                lanveNiaBrowseGridFarben.RefDataGridView.Rows.Count < lanveNiaBrowseGridFarben.RefDataGridView.CurrentCell.RowIndex) return;

            LogicalColor logicalColor;
            try
            {
                logicalColor = lanveNiaBrowseGridFarben.RefDataGridView.Rows[lanveNiaBrowseGridFarben.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as LogicalColor;
            }
            catch (Exception)
            {
                logicalColor = null;
            }

            if (logicalColor == null)
            {
                return;
            }

            // Removing a row also takes its AND chain out of the editor list, because AND
            // conditions hang off the rule rather than being rows.
            lanveNiaBrowseGridFarben.RefList.Remove(logicalColor);

            if (_RefGrid.Adaptor.LogicalColorList.Count == 0) GoIntoNewFarbenMode();
        }

        private void TsNeuerFilterClick(object xSender, EventArgs xE)
        {
            GoIntoNewFilterMode();
        }

        private void TsFilterLoeschenClick(object xSender, EventArgs xE)
        {
            if (_CurrentFilterItem == null) return;
            // The filter leaves the editor list only; the adaptor keeps it until the next save.
            lanveNiaBrowseGridFilter.RefList.Remove(_CurrentFilterItem);

            if (_RefGrid.Adaptor.FilterListe.Count == 0) GoIntoNewFilterMode();
        }

        private void TsSaveClick(object xSender, EventArgs xE)
        {
            SaveSettings();
        }

        #endregion

        #region BO-TreeView
        private void TreeViewBODragEnter(object xSender, DragEventArgs xE)
        {
            // Every drag over the tree is accepted as a copy.
            xE.Effect = DragDropEffects.Copy;
        }

        private void TreeViewBOItemDrag(object xSender, ItemDragEventArgs xE)
        {
            // Starts a copy drag with the dragged tree node as the data.
            DoDragDrop(xE.Item, DragDropEffects.Copy);
        }

        /// <summary>
        /// Pressing Return on a selected property node appends that node as a new column row in the
        /// Allgemein grid.
        /// </summary>
        private void TreeViewBOKeyDown(object xSender, KeyEventArgs xE)
        {
            if (xE.KeyCode != Keys.Return || treeViewBO.SelectedNode == null) return;

            // The column header is the node text; the fresh Guid gives the row its own ID, like
            // the rows cloned in LoadListViewItems.
            TableSettingColumn tscNew = new TableSettingColumn { ColumnName = treeViewBO.SelectedNode.Text, ID = Guid.NewGuid() };
            string propertyPath = treeViewBO.SelectedNode.Name;

            // Prüfen ob der Pfad auf später verwendete Items verweist, wenn ja wird versucht das Item als Pfad zu verwenden
            if (treeViewBO.SelectedNode.Name.IndexOf(".Item.", StringComparison.Ordinal) > 0)
            {
                // A path containing ".Item." points into a list. The dialog asks for an element
                // number, and on OK that segment of the path is replaced; cancelling keeps the
                // path as it is.
                var wndw = new lanveNiaListItemAbfrage();
                if (wndw.ShowDialog() == DialogResult.OK)
                {
                    // Den angegebenen Wert übertragen
                    propertyPath = propertyPath.Replace(".Item.", $".{wndw.ElementNum}");
                }
            }

            tscNew.ColumnDataPropertyName = propertyPath;
            tscNew.ColumnFrozen = false;

            // DataType is the property's type name. Dynamic field nodes carry a Type in their Tag
            // instead, which is used only when no PropertyInfo was found.
            PropertyInfo propertyInfo = treeViewBO.SelectedNode.Tag as PropertyInfo;
            if (propertyInfo != null)
            {
                tscNew.DataType = propertyInfo.PropertyType.ToString();
            }

            Type type = treeViewBO.SelectedNode.Tag as Type;
            if (tscNew.DataType == null && type != null)
            {
                tscNew.DataType = type.ToString();
            }

            lanveNiaBrowseGrid.RefList.Add(tscNew);
        }

        /// <summary>
        /// Adds child nodes for the public properties of xT under xRefTreeNode, with dotted paths
        /// built from xParentName; xStufe counts the depth.
        /// </summary>
        private static void AddSubBONodes(ref TreeNode xRefTreeNode, Type xT, string xParentName, int xStufe)
        {
            PropertyInfo[] propertyInfo = xT.GetProperties();
            // Ordinal comparison puts upper-case names first, so "Zeit" sorts before "auftrag".
            Array.Sort(propertyInfo, (xPropertyInfo1, xPropertyInfo2) => string.Compare(xPropertyInfo1.Name, xPropertyInfo2.Name, StringComparison.Ordinal));

            // Wegen der Performance nur eine Stufe darstellen
            if (xStufe > 1)
            {
                // Levels 0 and 1 add nodes and level 2 stops. Called with 0 from
                // LoadToolTipFields2TreeNode, a root gets its properties plus one more level of
                // nested objects; TreeViewBOBeforeExpand adds deeper levels.
                return;
            }

            foreach (PropertyInfo info in propertyInfo)
            {
                // Guid properties are never offered as nodes.
                if (info.PropertyType == typeof(Guid)) continue;
                // Text and Name hold the dotted path from the root: parent "A" and property "B"
                // give "A.B". TreeViewBOKeyDown uses Name as the binding path.
                TreeNode newBONode = new TreeNode { Text = xParentName + "." + info.Name, Tag = info, Name = xParentName + "." + info.Name };

                if(info.PropertyType.Namespace == "System.Dynamic")
                {
                    // Dynamic properties get their children from the customized field list rather
                    // than from reflection, looked up for the owning type xT.
                    AddSubBONodesDynamic(ref newBONode, xT, newBONode.Text);
                    xRefTreeNode.Nodes.Add(newBONode);
                    continue;
                }
                
                string[] suchZeile = { "BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects", 
                                                "BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects", 
                                                "BRIRITOR.Majesty.Terminierung.BusinessObjects", 
                                                "BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.BusinessObjects", 
                                                "System.Collections.Generic" };

                // Deeper nodes are added only for properties whose type lies in one of the listed
                // business-object namespaces or in System.Collections.Generic.
                if (info.PropertyType.Namespace.In(suchZeile))
                {
                    AddSubBONodes(ref newBONode, info.PropertyType, newBONode.Text, xStufe + 1);
                }

                xRefTreeNode.Nodes.Add(newBONode);
            }
        }

        private static void AddSubBONodesDynamic(ref TreeNode xRefTreeNode, Type xT, string xParentName)
        {
            // Adds one child per customized field registered for type xT; its Tag is the field's
            // Type, not a PropertyInfo.
            foreach (ubCustomizedTableFieldInfo fieldInformation in DataStoreManager.CustomizedTableFieldInformations.FindAll(xF => xF.ParentType == xT))
            {
                TreeNode newBONode = new TreeNode { Text = xParentName + "." + fieldInformation.FieldName, Tag = fieldInformation.FieldType, Name = xParentName + "." + fieldInformation.FieldName };

                xRefTreeNode.Nodes.Add(newBONode);
            }
        }

        /// <summary>
        /// Builds the root level of the tree that columns are added from.
        /// </summary>
        private void LoadToolTipFields2TreeNode()
        {
            // Adds one root node per public property of the edited type, named by the bare
            // property name.
            PropertyInfo[] propertyInfo = _Type.GetProperties();
            Array.Sort(propertyInfo, (xPropertyInfo1, xPropertyInfo2) => string.Compare(xPropertyInfo1.Name, xPropertyInfo2.Name, StringComparison.Ordinal));

            foreach (PropertyInfo info in propertyInfo)
            {
                if (info.PropertyType == typeof(Guid)) continue;
                TreeNode newBONode = new TreeNode { Text = info.Name, Name = info.Name, Tag = info };

                string[] suchZeile = {
                                        "BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects", 
                                        "BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects", 
                                        "BRIRITOR.Majesty.Terminierung.BusinessObjects", 
                                        "BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.BusinessObjects"
                                     };

                // Business objects, generic collections and DateTime get up to two sublevels
                // through AddSubBONodes at level 0. Dynamic properties get the customized fields
                // of the edited type.
                if (info.PropertyType.Namespace.In(suchZeile))
                {
                    AddSubBONodes(ref newBONode, info.PropertyType, info.Name, 0);
                }

                if (info.PropertyType.Namespace == "System.Collections.Generic")
                {
                    AddSubBONodes(ref newBONode, info.PropertyType, info.Name, 0);
                }

                if (info.PropertyType == typeof(DateTime))
                {
                    AddSubBONodes(ref newBONode, info.PropertyType, info.Name, 0);
                }

                if (info.PropertyType.Namespace == "System.Dynamic")
                {
                    AddSubBONodesDynamic(ref newBONode, _Type, info.Name);
                }

                treeViewBO.Nodes.Add(newBONode);
            }
        }

        /// <summary>
        /// Expanding a node rebuilds the children of each of its children, so the tree grows one
        /// level each time a node opens. For child "A.B", the old subnodes are cleared and
        /// recreated from its property type at level 0.
        /// </summary>
        private void TreeViewBOBeforeExpand(object xSender, TreeViewCancelEventArgs xE)
        {
            TreeNode node = xE.Node;

            foreach (object childNode in node.Nodes)
            {
                TreeNode nodeChild = (TreeNode)childNode;
                nodeChild.Nodes.Clear();

                PropertyInfo propertyInfo = nodeChild.Tag as PropertyInfo;
                if (propertyInfo != null && propertyInfo.PropertyType.Namespace == "System.Dynamic")
                {
                    AddSubBONodesDynamic(ref nodeChild, (node.Tag as PropertyInfo)?.PropertyType, nodeChild.Text);
                }
                else
                {
                    // A child without a PropertyInfo, such as a dynamic field node, has no
                    // subnodes after the clear.
                    if (propertyInfo != null) AddSubBONodes(ref nodeChild, propertyInfo.PropertyType, nodeChild.Text, 0);
                }
            }
        }

        #endregion

        #endregion

        #region public

        /// <summary>
        /// Appends a new empty filter with a fresh Guid, selects its first visible cell and loads
        /// it into the filter editor, so that further input edits it.
        /// </summary>
        public void GoIntoNewFilterMode()
        {
            ubFilterListItem filterItem = new ubFilterListItem { ID = Guid.NewGuid() };
            int rowIndex = lanveNiaBrowseGridFilter.RefList.Add(filterItem);
            // Die erste Zelle die sichtbar ist holen und selektieren
            int columnIndex = -1;
            // columnIndex ends at the first visible cell. If the first cell is hidden and the
            // second visible, it is 0 after the first pass and 1 when the loop breaks. If no cell
            // is visible, it ends on the last cell.
            foreach (DataGridViewCell cell in lanveNiaBrowseGridFilter.RefDataGridView.Rows[rowIndex].Cells)
            {
                columnIndex++;
                if (!cell.Visible) continue;
                break;
            }
            // Selected does not move the current cell, so the explicit call below loads the new
            // row whatever RefDataGridViewSelectionChanged sees.
            lanveNiaBrowseGridFilter.RefDataGridView.Rows[rowIndex].Cells[columnIndex].Selected = true;
            BrowseFilterGridRowSelection(rowIndex);
        }

        /// <summary>
        /// Same steps for a new sort item, which is then preset to Ascending.
        /// </summary>
        public void GoIntoNewSortMode()
        {
            ubSortListItem sortItem = new ubSortListItem();
            int i = lanveNiaBrowseGridSortierung.RefList.Add(sortItem);
            // Die erste Zelle die sichtbar ist holen und selektieren
            int columnIndex = -1;
            foreach (DataGridViewCell cell in lanveNiaBrowseGridSortierung.RefDataGridView.Rows[i].Cells)
            {
                columnIndex++;
                if (!cell.Visible) continue;
                break;
            }
            lanveNiaBrowseGridSortierung.RefDataGridView.Rows[i].Cells[columnIndex].Selected = true;

            // Loads the new item into the sort editor and makes it _CurrentSortItem.
            BrowseSortGridRowSelection(i);

            // Ascending voreintragen da Descending nur aktiv werden kann wenn Ascending angewendet wurde
            cmbOperatorSortierung.SelectedIndex = cmbOperatorSortierung.FindString("Ascending");
        }
        #endregion

        #region constructor

        /// <summary>
        /// Machine mode needs a GridPreference starting, in any case, with "MASCHINENLISTE" (14
        /// chars) or "GESAMT-MASCHINENLISTE" (21 chars), and a parent of exactly type
        /// lanveNiaBrowse with a RefMaschine. The length checks keep Substring in range.
        /// </summary>
        public lanveNiaBrowseGridSettings(Type xType, lanveNiaBrowseGrid xRefGrid)
        {
            InitializeComponent();

            // Must be set before the machine-mode check, which reads the grid's GridPreference and
            // Parent.
            _RefGrid = xRefGrid;

            // Example: "Maschinenliste7" has length 15, and its first 14 characters upper-cased
            // equal "MASCHINENLISTE", so machine mode applies if the parent is a lanveNiaBrowse
            // with a machine.
            if (_RefGrid.GridPreference.Length >= 14 && (_RefGrid.GridPreference.Substring(0, 14).ToUpper() == "MASCHINENLISTE" || (_RefGrid.GridPreference.Length >= 21 && _RefGrid.GridPreference.Substring(0, 21).ToUpper() == "GESAMT-MASCHINENLISTE")) && xRefGrid.Parent != null && xRefGrid.Parent.GetType() == typeof(lanveNiaBrowse)
                && (xRefGrid.Parent as lanveNiaBrowse)?.RefMaschine != null)
            {
                lanveNiaFarbenKostenstellenZuordnung.Visible = true;
                chkNurFuerMaschine.Visible = true;
                tslblEinstellungsvariante.Visible = true;
                tsCmbEinstellungsvariante.Visible = true;
                // The general variant is preselected before the handler is attached, so this does
                // not trigger a switch.
                tsCmbEinstellungsvariante.SelectedIndex = 0;

                var it = (xRefGrid.Parent as lanveNiaBrowse)?.RefMaschine;
                if (it != null)
                {
                    ubDbiObjects.ubDbiKostgru kostgru = it as ubDbiObjects.ubDbiKostgru;
                    // The machine ID comes from whichever of the two object kinds RefMaschine is.
                    // Any other kind leaves _MaschinenId null, and the special variant is not
                    // looked up.
                    if (kostgru != null) _MaschinenId = kostgru.ItemKostgru.KostgruID;
                    ubDbiObjects.ubDbiKostst kostst = it as ubDbiObjects.ubDbiKostst;
                    if (kostst != null) _MaschinenId = kostst.ItemKostst.KoststID;
                }

                if (!string.IsNullOrEmpty(_MaschinenId))
                {
                    _SpecialTableSetting = SettingsHelper.IntSetting.TableSettings.FirstOrDefault(xF => xF.Name == _MaschinenId);
                    // An active machine setting is applied at once. Grid and adaptor switch to it
                    // and the adaptor lists are refilled from its permanent filters, sorts and
                    // colours, so LoadSettings later shows these.
                    if (_SpecialTableSetting != null && !_SpecialTableSetting.Inaktiv)
                    {
                        tsCmbEinstellungsvariante.SelectedIndex = 1;
                        _RefGrid.BrowseTableSetting = _SpecialTableSetting;
                        _RefGrid.Adaptor.TableSetting = _SpecialTableSetting;
                        _RefGrid.Adaptor.FilterListe.Clear();
                        _RefGrid.Adaptor.FilterListe.AddRange(_SpecialTableSetting.PermanentFilter);
                        _RefGrid.Adaptor.SortierungsListe.Clear();
                        _RefGrid.Adaptor.SortierungsListe.AddRange(_SpecialTableSetting.PermanentSortierung);
                        _RefGrid.Adaptor.LogicalColorList.Clear();
                        _RefGrid.Adaptor.LogicalColorList.AddRange(_SpecialTableSetting.PermanentFarben);
                    }
                }

                // Attached only in machine mode and only after the initial selection, so the
                // constructor's own SelectedIndex changes never run the handler.
                tsCmbEinstellungsvariante.SelectedIndexChanged += TsCmbEinstellungsvarianteSelectedIndexChanged;
            }
            else
            {
                lanveNiaFarbenKostenstellenZuordnung.Visible = false;
                chkNurFuerMaschine.Visible = false;
                tslblEinstellungsvariante.Visible = false;
                tsCmbEinstellungsvariante.Visible = false;
            }

            // Assigned before LoadToolTipFields2TreeNode and LoadListViewItems below, both of
            // which read it.
            _Type = xType;

            // The Allgemein grid allows reordering, deleting and multi-select, because its row
            // order becomes the column order on save.
            lanveNiaBrowseGrid.DragDropReorderAllowed = true;
            lanveNiaBrowseGrid.CanDeleteRows = true;
            lanveNiaBrowseGrid.RefDataGridView.MultiSelect = true;

            // Saving is disabled when the current profile is found in GridEinstellungenVerhindern;
            // F2 checks the same Enabled state.
            tsSave.Enabled = SettingsHelper.BerechtigungenSetting.GridEinstellungenVerhindern.IndexOf(SchedMainManager.CurrentProfile) < 0;

            LoadToolTipFields2TreeNode();

            // In design mode only the property tree is built.
            if (DesignMode) return;

            LoadListViewItems();

            // Opens on the Allgemein tab, overriding the designer's SelectedIndex.
            tabControlGridSettings.SelectedTab = tabPageAllgemein;

            lanveNiaBOTreeViewFilter.LoadTreeView(xType, true);
            // Unlike the colour and sort trees, the filter tree is loaded and hooked only here,
            // not in LoadSettings.
            lanveNiaBOTreeViewFilter.TreeViewAfterChecked += LanveNiaBOTreeViewFilterUbTreeViewAfterChecked;
        }

        private void TsCmbEinstellungsvarianteSelectedIndexChanged(object xSender, EventArgs xE)
        {
            // Both branches need the general setting stored under GridPreference. Without it the
            // switch does nothing, and the grid keeps its current setting.
            TableSetting activTableSetting = SettingsHelper.IntSetting.TableSettings.FirstOrDefault(xF => xF.Name == _RefGrid.GridPreference);
            if (activTableSetting == null) return;

            if (tsCmbEinstellungsvariante.SelectedIndex == 0)
            {
                // Variant 0 returns grid and adaptor to the general setting and its permanent
                // lists. The machine setting, if there is one, is only flagged Inaktiv and stays
                // in the store.
                _RefGrid.BrowseTableSetting = activTableSetting;
                _RefGrid.Adaptor.TableSetting = activTableSetting;
                _RefGrid.Adaptor.FilterListe.Clear();
                _RefGrid.Adaptor.FilterListe.AddRange(activTableSetting.PermanentFilter);
                _RefGrid.Adaptor.SortierungsListe.Clear();
                _RefGrid.Adaptor.SortierungsListe.AddRange(activTableSetting.PermanentSortierung);
                _RefGrid.Adaptor.LogicalColorList.Clear();
                _RefGrid.Adaptor.LogicalColorList.AddRange(activTableSetting.PermanentFarben);

                if (_SpecialTableSetting != null)
                {
                    _SpecialTableSetting.Inaktiv = true;
                }

            }
            else
            {
                if (_SpecialTableSetting == null)
                {
                    // On the first switch to variant 1 without a stored machine setting, a new one
                    // named after _MaschinenId is built from the general column list. It copies
                    // name, type, binding path, width, format and the writable flag.
                    _SpecialTableSetting = new TableSetting
                    {
                        ID = Guid.NewGuid(),
                        Name = _MaschinenId,
                        TableColumnSetting = new List<TableSettingColumn>()
                    };

                    foreach (TableSettingColumn tableSettingColumn in activTableSetting.TableColumnSetting)
                    {
                        TableSettingColumn tableSettingColumnNew = new TableSettingColumn
                        {
                            ColumnName = tableSettingColumn.ColumnName,
                            DataType = tableSettingColumn.DataType,
                            ColumnDataPropertyName = tableSettingColumn.ColumnDataPropertyName,
                            ColumnWidth = tableSettingColumn.ColumnWidth,
                            Format = tableSettingColumn.Format,
                            Writable = tableSettingColumn.Writable
                        };
                        _SpecialTableSetting.TableColumnSetting.Add(tableSettingColumnNew);
                    }

                    // If the new setting has no colours yet, it takes over the chain heads of the
                    // adaptor's current colour list as Clone results, using the same head test as
                    // LoadSettings.
                    if (_SpecialTableSetting.PermanentFarben.Count == 0 && _RefGrid.Adaptor.LogicalColorList != null)
                    {
                        foreach (LogicalColor logicalColorItem in _RefGrid.Adaptor.LogicalColorList)
                        {
                            if (_RefGrid.Adaptor.LogicalColorList.FirstOrDefault(xF => xF.AndCondition != null && xF.AndCondition.ID == logicalColorItem.ID) == null)
                            {
                                LogicalColor myLCI = logicalColorItem.Clone() as LogicalColor;
                                _SpecialTableSetting.PermanentFarben.Add(myLCI);
                            }
                        }
                    }
                }

                // The setting is reactivated and then applied to grid and adaptor like the general
                // setting in the other branch.
                _SpecialTableSetting.Inaktiv = false;

                _RefGrid.BrowseTableSetting = _SpecialTableSetting;
                _RefGrid.Adaptor.TableSetting = _SpecialTableSetting;
                _RefGrid.Adaptor.FilterListe.Clear();
                _RefGrid.Adaptor.FilterListe.AddRange(_SpecialTableSetting.PermanentFilter);
                _RefGrid.Adaptor.SortierungsListe.Clear();
                _RefGrid.Adaptor.SortierungsListe.AddRange(_SpecialTableSetting.PermanentSortierung);
                if (_RefGrid.Adaptor.LogicalColorList != null)
                {
                    _RefGrid.Adaptor.LogicalColorList.Clear();
                    _RefGrid.Adaptor.LogicalColorList.AddRange(_SpecialTableSetting.PermanentFarben);
                }
            }

            // Both editors are reloaded from the now active setting. LoadSettings can run again
            // because it detaches its handlers before attaching them.
            LoadSettings();
            LoadListViewItems();
        }
        #endregion
    }
}
