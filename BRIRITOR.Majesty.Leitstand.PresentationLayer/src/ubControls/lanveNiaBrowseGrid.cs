/*
 * Shows a list of business objects in a data grid and applies per-table settings to it: column
 * setup, temporary and permanent filters and sorts, colors and font size, plus full-text search,
 * CSV export, cell tooltips, memo view windows and drag-and-drop of rows. Assigning RefList starts
 * the flow: a plain list is run through LoadTableSettings, which fills the adaptor's filter, sort
 * and color lists, is copied into a BindingList, and is then rewritten in place by
 * SortierungAnwenden and FilterAnwenden. OriginRefList keeps the first list assigned, and passing
 * true to those two methods reassigns it, so removed temporary filters or sorts start again from
 * the full list. Selection and mouse events fill _DragBrowseBOList and _RowSourceHitTest, which
 * the drag handlers read to copy, move or reorder rows and then raise ItemDragDropEvent. Edited
 * cells are written back to the bound object and reported through OnCellEndEdited.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRIRITOR.DataGrid;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Utilities;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ToolTip;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.DataGridAdapter;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Terminierung.Enums;
using Key = System.Windows.Input.Key;
using Keyboard = System.Windows.Input.Keyboard;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class lanveNiaBrowseGrid : UserControl
    {
        /// <summary>
        /// Memo view windows opened from this grid. CellEnter refreshes each of them with the
        /// entered row, ParentForm_Resize copies the parent's window state to them, RowEnter checks
        /// this list by window text before opening another one, and CloseGrid disposes every one.
        /// </summary>
        private readonly List<lanveNiaMemoBrowse> _ListMemoBrowse = new List<lanveNiaMemoBrowse>();

        /// <summary>
        /// When true, the Delete key removes the item of the selected row from RefList. When false,
        /// Delete empties the selected cell instead.
        /// </summary>
        public bool CanDeleteRows;

        /// <summary>
        /// Name used to find this grid's TableSetting in the internal settings and then in the
        /// default settings. It is also the prefix of memo window names and the name given to a
        /// newly created setting.
        /// </summary>
        [Category("Behavior")]
        public string GridPreference { get; set; }

        /// <summary>
        /// Set to the inner grid in the constructor. The move branch of the drop handler uses it on
        /// other grids to clear their selection after it removes an item from them.
        /// </summary>
        public BRIRITORDataGridView RefDataGridView;
        /// <summary>
        /// Optional target field for picking a row. On Return or a double click, the selected row
        /// goes to its SetValue and the parent form closes, unless the field is null or read-only.
        /// </summary>
        public lanveNiaF12Textbox RefTextbox;

        /// <summary>
        /// Allows the reorder feedback in DragOver. Together with DragDropAllowed, it also decides
        /// whether selection changes fill the drag list and whether mouse moves start a drag.
        /// </summary>
        public bool DragDropReorderAllowed;

        /// <summary>
        /// Cell hit by the last right click, used by the memo view menu command. A click outside
        /// the data columns sets both fields to -1 and disables the command.
        /// </summary>
        private int _AnsichtviewColumnIndex = 1;
        private int _AnsichtviewRowIndex = -1;
        /// <summary>
        /// Rows offered for dragging, rebuilt by SelectionChanged from the selected cells. Some
        /// drop branches set it to null, and SelectionChanged creates a new empty list again before
        /// it is used.
        /// </summary>
        private List<BrowseBODragDrop> _DragBrowseBOList = new List<BrowseBODragDrop>();

        /// <summary>
        /// Borderless window owned by the main form that hosts the rich text tooltip. Its timer is
        /// stopped and it is hidden whenever the mouse leaves a cell or the grid, or when a cell
        /// edit begins.
        /// </summary>
        private readonly lanveNiaBrowseGridToolTipHostForm _TooltipHostForm;
        /// <summary>
        /// Bound item under the last mouse-down on a text cell of a data row. When it is a
        /// ubBoArbeitsgang, the context menu is given work-step jump functions for it.
        /// </summary>
        private object _CurrentObject;
        /// <summary>
        /// Graphics object of the grid used to draw the red drop marker. The previous one is
        /// disposed and the grid refreshed before each new line, so only one marker is visible.
        /// </summary>
        private Graphics _DragDropLine;
        /// <summary>
        /// Cell of the last full-text hit. DoFullSearch accepts only cells after it, and null lets
        /// the search start at the first row.
        /// </summary>
        private DataGridViewCell _LastSearchedCell;
        private lanveNiaBrowseGridSettings _RefGridSettingsForm;
        private IList _RefList;
        /// <summary>
        /// Hit test of the last mouse-down, taken as the drag source row. DragOver compares against
        /// it, and the drop branches reset it to null.
        /// </summary>
        private DataGridView.HitTestInfo _RowSourceHitTest;
        /// <summary>
        /// Last confirmed search text. The search dialog is preset with it the next time it opens.
        /// </summary>
        private string _SearchFormsearchedValue;
        /// <summary>
        /// Tooltip variant built last: 0 is the standard, 1 and 2 are the alternatives, and -1
        /// means none has been built yet. Ctrl+1 and Ctrl+2 rebuild the tooltip only when a
        /// different variant is showing.
        /// </summary>
        private int _ShowedTooltip = -1;
        public bool DragDropAllowed;

        /// <summary>
        /// Makes DragEnter report Move instead of Copy. This selects the drop branch that also
        /// removes the item from its source grid.
        /// </summary>
        public bool DragDropMove;
        /// <summary>
        /// True while a drag started by this grid runs, so SelectionChanged leaves the drag list
        /// untouched. Drops reset it on this and the source grids, and Escape resets it on all
        /// grids of other owned forms.
        /// </summary>
        public bool InDragDropEvent;
        /// <summary>
        /// Set once a drop has reordered rows. After that, MarkRowsByMarkedItemList processes
        /// pending window messages before reselecting.
        /// </summary>
        public bool HasReordered;
        public bool HideVerticalScrollbars;

        /// <summary>
        /// When true, RowPostPaint draws no frame around the current row.
        /// </summary>
        [Category("Behavior")]
        public bool HideActRectangle { get; set; }

        /// <summary>
        /// When true, moving the mouse into the grid does not take the keyboard focus.
        /// </summary>
        [Category("Behavior")]
        public bool PreventSetFocusOnMouseEnter { get; set; }

        /// <summary>
        /// Column, sort, filter, color and font settings of this grid. LoadTableSettings finds it
        /// by GridPreference, copies it from the defaults or creates it, or switches to an active
        /// machine-specific setting.
        /// </summary>
        public TableSetting BrowseTableSetting { get; set; }

        /// <summary>
        /// First non-null list ever assigned to RefList. When that list was not an IBindingList,
        /// filtering and sorting work on the BindingList copy, so this list keeps every row.
        /// </summary>
        public IList OriginRefList;
        /// <summary>
        /// Row found by SearchforValue; RowPostPaint frames it in red while it is current. It is -1
        /// when there is none, and it is reset by QuitSearch and by selection changes.
        /// </summary>
        private int _CurrentSearchedRowIndex = -1;
        /// <summary>
        /// True when LoadTableSettings switched to an active setting named after the parent
        /// browse's machine ID.
        /// </summary>
        public bool SpezialMaschinenlistenSetting;

        /// <summary>
        /// The setter remembers the selected cells by ID and the scroll position, binds the new
        /// list and restores both. A list that is not an IBindingList first goes through
        /// LoadTableSettings and is copied into a BindingList of its element type. It is then
        /// sorted and filtered, and the selection and scroll position are restored a second time.
        /// </summary>
        public IList RefList
        {
            get => _RefList;
            set
            {
                if (OriginRefList == null && value != null)
                {
                    OriginRefList = value;
                }
                _RefList = value;
                IList iBindListNew = value;
                var elementWasNotListType = false;
                // An IBindingList is bound as it is, without loading settings, sorting, filtering
                // or hooking the edit handlers; only plain lists take the settings path.
                if(_RefList != null && !(_RefList is IBindingList))
                {
                    elementWasNotListType = true;
                    // Runs before the copy, while RefList still returns the plain list, so empty
                    // column settings can be built from that list's element properties.
                    LoadTableSettings();

                    // The element type comes from the first item, or from the list's generic
                    // argument when the list is empty. For example, an empty List<ubBoArbeitsgang>
                    // yields an empty BindingList<ubBoArbeitsgang>. An empty list that has no
                    // generic argument throws here.
                    iBindListNew = (IBindingList)Activator.CreateInstance(typeof(BindingList<>).MakeGenericType(_RefList.Count > 0 ? _RefList[0].GetType() : _RefList.GetType().GetGenericArguments()[0] ));

                    foreach (var item in _RefList)
                    {
                        iBindListNew.Add(item);
                    }
                    _RefList = iBindListNew;
                }
                
                // always observe the scroll position
                var firstRow = dataGridViewBrowse.FirstDisplayedScrollingRowIndex;
                // Remembers every selected cell whose row item has a non-empty ID, with its row
                // and column. After the rows are rebuilt, the selection can then be found again by
                // ID even if the order changed.
                var markItems = new List<MarkedCellItem>();

                foreach (DataGridViewCell dataGridViewCell in dataGridViewBrowse.SelectedCells)
                {
                    var id = NestedPropertyValueManager.GetNestedPropertyValue(dataGridViewBrowse.Rows[dataGridViewCell.RowIndex].DataBoundItem, "ID");

                    if (!string.IsNullOrEmpty(id?.ToString()))
                    {
                        var item = new MarkedCellItem { ID = id.ToString(), RowIndex = dataGridViewCell.RowIndex, CellIndex = dataGridViewCell.ColumnIndex };
                        markItems.Add(item);
                    }
                }

                // Binding replaces the grid rows, so the selection gathered above is applied again
                // right after.
                dataGridViewBrowse.Data = iBindListNew;
                MarkRowsByMarkedItemList(markItems);

                // The saved first visible row is restored only if it still exists. For example, a
                // saved row 12 is restored only when at least 13 rows remain.
                if (firstRow > -1 && dataGridViewBrowse.Rows.Count > 0 && dataGridViewBrowse.FirstDisplayedScrollingRowIndex != firstRow && dataGridViewBrowse.Rows.Count > firstRow)
                {
                    dataGridViewBrowse.FirstDisplayedScrollingRowIndex = firstRow;
                }

                // An IBindingList ends here; everything below runs only for a plain list that was
                // copied.
                if(!elementWasNotListType)
                {
                    return;
                }
                // Sorts before filtering. Both methods clear and refill the new BindingList, so
                // the selection and scroll position are restored once more afterwards.
                SortierungAnwenden();

                FilterAnwenden(false);

                MarkRowsByMarkedItemList(markItems);

                if (firstRow > -1 && dataGridViewBrowse.Rows.Count > 0 && dataGridViewBrowse.FirstDisplayedScrollingRowIndex != firstRow && dataGridViewBrowse.Rows.Count > firstRow)
                {
                    dataGridViewBrowse.FirstDisplayedScrollingRowIndex = firstRow;
                }

                // Detaching before attaching keeps DataGridViewBrowseCellEndEdit subscribed once,
                // however often a plain list is assigned.
                dataGridViewBrowse.CellEndEdit -= DataGridViewBrowseCellEndEdit;
                dataGridViewBrowse.CellEndEdit += DataGridViewBrowseCellEndEdit;

                dataGridViewBrowse.CellBeginEdit += DataGridViewBrowse_CellBeginEdit;
            }
        }

        /// <summary>
        /// Cell value at the start of the current edit. It is passed as the old value of
        /// OnCellEndEdited when the edited value is written directly to the row object.
        /// </summary>
        object _oldvalue;
        /// <summary>
        /// Stores the value before the edit. Only in the grid named
        /// lanveNiaBrowseGridArbeitsgaenge, it also cancels the edit for rows whose Zustand text,
        /// in lower case, is fertigen beendet.
        /// </summary>
        private void DataGridViewBrowse_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            _oldvalue = dataGridViewBrowse.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (this.Name != "lanveNiaBrowseGridArbeitsgaenge")
            {
                return;
            }
            var value = NestedPropertyValueManager.GetNestedPropertyValue(dataGridViewBrowse.Rows[e.RowIndex].DataBoundItem, "Zustand");
            if (value != null && value.ToString().ToLower() == "fertigen beendet")
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Gives hosts access to the grid's context menu.
        /// </summary>
        public ContextMenuStrip ubGridContextMenu => contextMenuStripGridSettings;

        /// <summary>
        /// Tears down the windows the grid opened. It detaches RowEnter so no new memo windows
        /// open, closes a live settings form and disposes the memo windows. It then hides the
        /// tooltip host, stops its timer and disposes it.
        /// </summary>
        public void CloseGrid()
        {
            dataGridViewBrowse.RowEnter -= DataGridViewBrowseRowEnter;
            if (_RefGridSettingsForm != null && !_RefGridSettingsForm.Disposing && !_RefGridSettingsForm.IsDisposed)
            {
                _RefGridSettingsForm.Close();
            }

            foreach (var memoBrowse in _ListMemoBrowse)
            {
                memoBrowse.Dispose();
            }

            if(!_TooltipHostForm.IsDisposed && !_TooltipHostForm.Disposing)
            {
                _TooltipHostForm.Visible = false;
            }
            // An exception from stopping the timer is ignored, so the host form is still disposed
            // afterwards.
            try
            {
                _TooltipHostForm.Timer.Enabled = false;
            }
            catch(Exception ex)
            { }
            _TooltipHostForm?.Dispose();
        }

        /// <summary>
        /// Applies the adaptor's current sorts and then its filters to the current RefList. It
        /// neither reloads the table setting nor goes back to OriginRefList.
        /// </summary>
        public void ReloadTableSettings()
        {
            SortierungAnwenden();
            FilterAnwenden(false);
        }

        /// <summary>
        /// Drops the filters marked JustTemporary and filters again, starting from OriginRefList.
        /// Rows hidden only by the removed filters come back, while permanent filters still apply.
        /// </summary>
        public void RemoveAllTempFilter(object xSender, EventArgs xE)
        {
            Adaptor.FilterListe.RemoveAll(xF => xF.JustTemporary);
            FilterAnwenden(true);
        }

        /// <summary>
        /// Drops the temporary sorts and sorts again, starting from OriginRefList. Only the sorts
        /// that remain decide the order.
        /// </summary>
        public void RemoveAllTempSorts(object xSender, EventArgs xE)
        {
            Adaptor.SortierungsListe.RemoveAll(xF => xF.JustTemporary);
            SortierungAnwenden(true);
        }

        /// <summary>
        /// Opens a memo view window for the right-clicked cell, owned by the parent form. It also
        /// sets ShowMemoBrowse on the column's setting, matched by data property name, so RowEnter
        /// treats that column as one that keeps a memo window.
        /// </summary>
        private void AnsichtviewOeffnenToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            // A -1 index comes from a right click on the row header or outside the cells.
            if (_AnsichtviewRowIndex < 0 || _AnsichtviewColumnIndex < 0)
            {
                return;
            }

            var memoBrowse = new lanveNiaMemoBrowse(this, dataGridViewBrowse.Rows[_AnsichtviewRowIndex].Cells[_AnsichtviewColumnIndex])
            {
                Name = GridPreference + dataGridViewBrowse.Rows[_AnsichtviewRowIndex].Cells[_AnsichtviewColumnIndex].OwningColumn.HeaderText,
                Text = dataGridViewBrowse.Rows[_AnsichtviewRowIndex].Cells[_AnsichtviewColumnIndex].OwningColumn.HeaderText,
                Owner = this.ParentForm
            };
            _ListMemoBrowse.Add(memoBrowse);
            var setting =
                BrowseTableSetting.TableColumnSetting.FirstOrDefault(
                    xF => xF.ColumnDataPropertyName == dataGridViewBrowse.Columns[_AnsichtviewColumnIndex].DataPropertyName);
            if (setting != null)
            {
                setting.ShowMemoBrowse = true;
            }

            memoBrowse.Show();
        }

        /// <summary>
        /// Rebuilds the dynamic parts of the menu each time it opens. It removes the items keyed
        /// FunkSepearator and FunkOptionen, adds work-step functions when the last clicked item is
        /// a ubBoArbeitsgang, and lists the active temporary filters and sorts, each under a
        /// command that removes all of them.
        /// </summary>
        private void ContextMenuStripGridSettingsOpening(object xSender, CancelEventArgs xE)
        {
            contextMenuStripGridSettings.Items.RemoveByKey("FunkSepearator");
            contextMenuStripGridSettings.Items.RemoveByKey("FunkOptionen");

            if (_CurrentObject is ubBoArbeitsgang)
            {
                var ag = _CurrentObject as ubBoArbeitsgang;
                ContextMenuManager.PopulateAgFunktionenQuersprung(ag, ref contextMenuStripGridSettings);
            }
            // Cleared on every opening, so the submenu shows only the current temporary filters.
            filterToolStripMenuItem.DropDownItems.Clear();

            var removeFilterTempToolStripMenuItem = new ToolStripMenuItem("Alle temporären Filter aufheben");
            removeFilterTempToolStripMenuItem.Click += RemoveAllTempFilter;
            filterToolStripMenuItem.DropDownItems.Add(removeFilterTempToolStripMenuItem);

            filterToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());

            foreach (var filterItem in Adaptor.FilterListe.FindAll(xF => xF.JustTemporary))
            {
                // Each entry is disabled and only shows the column, operator and expression of one
                // temporary filter.
                var item = new ToolStripMenuItem($"{filterItem.Spalte} {filterItem.Operator} {filterItem.FilterAusdruck}") { Enabled = false };
                filterToolStripMenuItem.DropDownItems.Add(item);
            }

            sortierungenToolStripMenuItem.DropDownItems.Clear();
            var removeSortTempToolStripMenuItem = new ToolStripMenuItem("Alle temporären Sortierungen aufheben");
            removeSortTempToolStripMenuItem.Click += RemoveAllTempSorts;
            sortierungenToolStripMenuItem.DropDownItems.Add(removeSortTempToolStripMenuItem);

            sortierungenToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
            foreach (var sortItem in Adaptor.SortierungsListe.FindAll(xF => xF.JustTemporary))
            {
                // Each entry is disabled and only shows the column and direction of one temporary
                // sort.
                var item = new ToolStripMenuItem($"{sortItem.Spalte} {sortItem.Sortierung}") { Enabled = false };
                sortierungenToolStripMenuItem.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Hides the tooltip while a cell is being edited.
        /// </summary>
        private void DataGridViewBrowseCellBeginEdit(object xSender, DataGridViewCellCancelEventArgs xE)
        {
            _TooltipHostForm.Timer.Enabled = false;
            _TooltipHostForm.Visible = false;
        }

        /// <summary>
        /// Each open memo window shows the text of the row just entered.
        /// </summary>
        private void DataGridViewBrowseCellEnter(object xSender, DataGridViewCellEventArgs xE)
        {
            foreach (var memoBrowse in _ListMemoBrowse)
            {
                memoBrowse.RefreshText(xE.RowIndex);
            }
        }

        /// <summary>
        /// Only right clicks matter. They remember the clicked cell for the memo view command, or
        /// disable the command when the click was outside a data column.
        /// </summary>
        private void DataGridViewBrowseCellMouseClick(object xSender, DataGridViewCellMouseEventArgs xE)
        {
            if (xE.Button != MouseButtons.Right)
            {
                return;
            }

            if (xE.ColumnIndex >= 0)
            {
                _AnsichtviewRowIndex = xE.RowIndex;
                _AnsichtviewColumnIndex = xE.ColumnIndex;
                ansichtviewÖffnenToolStripMenuItem.Enabled = true;
            }
            else
            {
                _AnsichtviewRowIndex = -1;
                _AnsichtviewColumnIndex = -1;
                ansichtviewÖffnenToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Acts as a row picker: the row of the first selected cell goes to RefTextbox and the host
        /// form closes. Without a target field, or with a read-only one, the double click does
        /// nothing.
        /// </summary>
        private void DataGridViewBrowseCellMouseDoubleClick(object xSender, DataGridViewCellMouseEventArgs xE)
        {
            if (RefTextbox == null || RefTextbox.TextFieldReadonly)
            {
                return;
            }

            RefTextbox.SetValue(dataGridViewBrowse.Rows[dataGridViewBrowse.SelectedCells[0].RowIndex]);
            this.ParentForm?.Close();
        }

        /// <summary>
        /// Hides the tooltip when the mouse leaves a cell.
        /// </summary>
        private void DataGridViewBrowseCellMouseLeave(object xSender, DataGridViewCellEventArgs xE)
        {
            _TooltipHostForm.Timer.Enabled = false;
            _TooltipHostForm.Visible = false;
        }

        /// <summary>
        /// The grid's own tooltip request is used only as the trigger to show the custom tooltip
        /// window.
        /// </summary>
        private void DataGridViewBrowseCellToolTipTextNeeded(object xSender, DataGridViewCellToolTipTextNeededEventArgs xE)
        {
            ShowTooltip(xE.ColumnIndex, xE.RowIndex);
        }

        /// <summary>
        /// Repaints the whole grid, so RowPostPaint moves the frame to the new current row.
        /// </summary>
        private void DataGridViewBrowseCurrentCellChanged(object xSender, EventArgs xE)
        {
            dataGridViewBrowse.Invalidate();
        }

        /// <summary>
        /// During a reorder drag, draws a red line at the drop position and resets yellow row
        /// backgrounds to white. Near the top or bottom edge of the grid it scrolls by one row.
        /// </summary>
        private void DataGridViewBrowseDragOver(object xSender, DragEventArgs xE)
        {
            // Drags started with DragDropEffects.None, as MouseMove does for locked tables or work
            // steps that cannot be moved, get no feedback here.
            if (xE.AllowedEffect == DragDropEffects.None)
            {
                return;
            }

            if (!DragDropReorderAllowed)
            {
                return;
            }

            var pt = dataGridViewBrowse.PointToClient(new Point(xE.X, xE.Y));
            var hitTest = dataGridViewBrowse.HitTest(pt.X, pt.Y);

            // Only text cells of data rows count as targets. Hovering over the source row itself
            // draws nothing.
            if (hitTest.RowIndex != -1 && hitTest.ColumnIndex != -1 && dataGridViewBrowse.Rows[hitTest.RowIndex].Cells[hitTest.ColumnIndex] is DataGridViewTextBoxCell)
            {
                if (_RowSourceHitTest != null && hitTest.RowIndex == _RowSourceHitTest.RowIndex)
                {
                    return;
                }

                foreach (DataGridViewRow dataGridViewRow in dataGridViewBrowse.Rows)
                {
                    if (dataGridViewRow.DefaultCellStyle.BackColor == Color.Yellow)
                    {
                        dataGridViewRow.DefaultCellStyle.BackColor = Color.White;
                    }
                }
                var myPen = new Pen(Color.Red, 2);
                // Disposing the old Graphics and refreshing erases the previous line before the
                // new one is drawn.
                if (_DragDropLine != null)
                {
                    _DragDropLine.Dispose();
                    dataGridViewBrowse.Refresh();
                }

                _DragDropLine = dataGridViewBrowse.CreateGraphics();

                // The line marks where the drop will put the row. Dragging row 3 over row 5 draws
                // at the bottom edge of row 5, because the item is removed and then inserted at
                // index 5. Dragging row 3 over row 1 draws at the top edge of row 1.
                if (_RowSourceHitTest != null && hitTest.RowIndex > _RowSourceHitTest.RowIndex)
                {
                    _DragDropLine.DrawLine(myPen, 0, dataGridViewBrowse.GetRowDisplayRectangle(hitTest.RowIndex, true).Top + dataGridViewBrowse.GetRowDisplayRectangle(hitTest.RowIndex, true).Height, dataGridViewBrowse.GetRowDisplayRectangle(hitTest.RowIndex, true).Width, dataGridViewBrowse.GetRowDisplayRectangle(hitTest.RowIndex, true).Top + dataGridViewBrowse.GetRowDisplayRectangle(hitTest.RowIndex, true).Height);
                }
                else
                {
                    _DragDropLine.DrawLine(myPen, 0, dataGridViewBrowse.GetRowDisplayRectangle(hitTest.RowIndex, true).Top, dataGridViewBrowse.GetRowDisplayRectangle(hitTest.RowIndex, true).Width, dataGridViewBrowse.GetRowDisplayRectangle(hitTest.RowIndex, true).Top);
                }
            }

            // Compares screen Y values. Within 40 pixels of the grid's top it scrolls up one row
            // when a row is hidden above; within 10 pixels of the bottom it scrolls down one. Any
            // exception from scrolling is ignored.
            try
            {
                if (xE.Y <= PointToScreen(new Point(dataGridViewBrowse.Location.X, dataGridViewBrowse.Location.Y)).Y + 40 && dataGridViewBrowse.FirstDisplayedScrollingRowIndex >= 1)
                {
                    dataGridViewBrowse.FirstDisplayedScrollingRowIndex -= 1;
                }
                if (xE.Y >= PointToScreen(new Point(dataGridViewBrowse.Location.X + dataGridViewBrowse.Width, dataGridViewBrowse.Location.Y + dataGridViewBrowse.Height)).Y - 10)
                {
                    dataGridViewBrowse.FirstDisplayedScrollingRowIndex += 1;
                }
            }
            catch (Exception ex)
            { }
            
        }

        /// <summary>
        /// Gives the control a gray background while the grid is disabled.
        /// </summary>
        private void DataGridViewBrowseEnabledChanged(object xSender, EventArgs xE)
        {
            BackColor = Enabled ? Color.White : Color.Gray;
        }

        /// <summary>
        /// When the 1 or 2 key is still held as a key is released, the tooltip for the current cell
        /// is rebuilt, so ShowTooltip picks the matching alternative variant.
        /// </summary>
        private void DataGridViewBrowseKeyUp(object xSender, KeyEventArgs xE)
        {
            if (Keyboard.IsKeyDown(Key.D1) || Keyboard.IsKeyDown(Key.D2))
            {
                ShowTooltip(dataGridViewBrowse.CurrentCell.ColumnIndex, dataGridViewBrowse.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// Takes the focus on mouse enter only when no form owned by the main form has a name other
        /// than the parent form's name, or this control's name when there is no parent form. This
        /// keeps the focus from being pulled away from other open windows.
        /// </summary>
        private void DataGridViewBrowseMouseEnter(object xSender, EventArgs xE)
        {
            if (PreventSetFocusOnMouseEnter)
            {
                return;
            }

            if (ParentForm != null)
            {
                if (SchedMainManager.HandleForm.OwnedForms.FirstOrDefault(xF => xF.Name != ParentForm.Name) == null)
                {
                    dataGridViewBrowse.Focus();
                }
            }
            else
            {
                if (SchedMainManager.HandleForm.OwnedForms.FirstOrDefault(xF => xF.Name != Name) == null)
                {
                    dataGridViewBrowse.Focus();
                }
            }
        }

        /// <summary>
        /// Hides the tooltip when the mouse leaves the grid.
        /// </summary>
        private void DataGridViewBrowseMouseLeave(object xSender, EventArgs xE)
        {
            _TooltipHostForm.Timer.Enabled = false;
            _TooltipHostForm.Visible = false;
        }

        /// <summary>
        /// Repaints the current row so its frame fits the new width.
        /// </summary>
        private void DataGridViewBrowseResize(object xSender, EventArgs xE)
        {
            if (dataGridViewBrowse.CurrentRow != null)
            {
                dataGridViewBrowse.InvalidateRow(dataGridViewBrowse.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Reopens memo windows. For each column setting flagged ShowMemoBrowse that has no window
        /// yet (windows are matched by their text against the column name), it looks for a column
        /// with that header and opens a window for the entered row, owned by the main form.
        /// </summary>
        private void DataGridViewBrowseRowEnter(object xSender, DataGridViewCellEventArgs xE)
        {
            if (BrowseTableSetting == null)
            {
                return;
            }

            if (BrowseTableSetting.TableColumnSetting.Count(xF => xF.ShowMemoBrowse) == 0)
            {
                return;
            }


            foreach (var xtblSetting in BrowseTableSetting.TableColumnSetting.FindAll(xF => xF.ShowMemoBrowse))
            {
                if (_ListMemoBrowse.FirstOrDefault(xF => xF.Text == xtblSetting.ColumnName) == null)
                {
                    var cnt = 0;
                    var founded = false;
                    foreach (DataGridViewColumn column in dataGridViewBrowse.Columns)
                    {
                        if (column.HeaderText == xtblSetting.ColumnName)
                        {
                            founded = true;
                            break;
                        }

                        cnt++;
                    }

                    if (!founded)
                    {
                        // This returns instead of continuing, so a flagged column that is not
                        // shown also skips the flagged settings after it.
                        return;
                    }

                    var memoBrowse = new lanveNiaMemoBrowse(this, dataGridViewBrowse.Rows[xE.RowIndex].Cells[cnt])
                    {
                        Name = GridPreference + dataGridViewBrowse.Rows[xE.RowIndex].Cells[cnt].OwningColumn.HeaderText,
                        Text = dataGridViewBrowse.Rows[xE.RowIndex].Cells[cnt].OwningColumn.HeaderText,
                        Owner = SchedMainManager.HandleForm
                    };
                    if (ParentForm != null)
                    {
                        ParentForm.Resize += ParentForm_Resize;
                    }
                    _ListMemoBrowse.Add(memoBrowse);
                    memoBrowse.Show();
                    memoBrowse.BringToFront();
                    // Switching TopMost on and off brings the parent form in front of the new memo
                    // window without leaving it always on top.
                    if (ParentForm != null && ParentForm.Visible)
                    {
                        ParentForm.TopMost = true;
                        ParentForm.TopMost = false;
                    }
                }
            }
        }

        /// <summary>
        /// Copies a minimized or normal window state of the parent form to every memo window. A
        /// maximized parent leaves them unchanged.
        /// </summary>
        private void ParentForm_Resize(object xSender, EventArgs xE)
        {
            if (ParentForm == null)
            {
                return;
            }
            if (!ParentForm.WindowState.In(FormWindowState.Minimized, FormWindowState.Normal))
            {
                return;
            }

            foreach (lanveNiaMemoBrowse memoBrowse in _ListMemoBrowse)
            {
                memoBrowse.WindowState = ParentForm.WindowState;
            }
        }

        /// <summary>
        /// Horizontal scrolling repaints the current row so its frame is drawn again.
        /// </summary>
        private void DataGridViewBrowseScroll(object xSender, ScrollEventArgs xE)
        {
            if (xE.ScrollOrientation == ScrollOrientation.HorizontalScroll && dataGridViewBrowse.CurrentRow != null)
            {
                dataGridViewBrowse.InvalidateRow(dataGridViewBrowse.CurrentRow.Index);
            }
        }

        private void GridSettingsToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            OpenGridSettings();
        }

        /// <summary>
        /// Builds and places the custom tooltip for one cell. It needs a column listed in
        /// TabellenTooltipsColumns, table tooltips switched on, and a row that is a ubBoArbeitsgang
        /// or a tuple starting with one. It renders the chosen template into a new rich text box
        /// and moves the host window next to the cursor within the screen.
        /// </summary>
        private void ShowTooltip(int xColumnIndex, int xRowIndex)
        {
            if (xColumnIndex < 0 || xRowIndex < 0)
            {
                return;
            }

            // The column is looked up without the prefix Item1., so a tuple column Item1.X uses
            // the same entry as column X of work-step rows.
            if (SettingsHelper.ExtSetting.TabellenTooltipsColumns == null || SettingsHelper.ExtSetting.TabellenTooltipsColumns.IndexOf(dataGridViewBrowse.Columns[xColumnIndex].DataPropertyName.Replace("Item1.", "")) == -1)
            {
                return;
            }

            if (!SettingsHelper.ExtSetting.TabellenTooltips)
            {
                return;
            }

            var arbeitsgang = (dataGridViewBrowse.Rows[xRowIndex].DataBoundItem as ubBoArbeitsgang);

            if (arbeitsgang == null)
            {
                var upperWerkObject = dataGridViewBrowse.Rows[xRowIndex].DataBoundItem as Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>;
                if (upperWerkObject == null)
                {
                    return;
                }

                arbeitsgang = upperWerkObject.Item1;
            }

            // The global template replaces the grid's own when GlobaleTooltipsAktiv is set.
            var tooltip = ToolTipHelper.GetLogicalExpression(arbeitsgang, SettingsHelper.ExtSetting.GlobaleTooltipsAktiv ? SettingsHelper.GlobalTooltipsSetting.ToolTip : SettingsHelper.ExtSetting.ToolTip);
            var tabellenTooltip = SettingsHelper.ExtSetting.TabellenTooltipsColumnsVarianten.FirstOrDefault(xF => xF.Spalte == dataGridViewBrowse.Columns[xColumnIndex].DataPropertyName);

            // Without a variant entry for the column, the enum's default value applies.
            var tableTooltipSetting = default(ubEnumTabellenTooltipVarianten);
            if (tabellenTooltip != null)
            {
                tableTooltipSetting = tabellenTooltip.TooltipVariante;
            }
            _ShowedTooltip = 0;

            // The key 2 and Alternative2 are checked last, so they win when both alternatives
            // apply.
            if (Keyboard.IsKeyDown(Key.D1) || tableTooltipSetting == ubEnumTabellenTooltipVarianten.Alternative1)
            {
                tooltip = ToolTipHelper.GetLogicalExpression(arbeitsgang, SettingsHelper.ExtSetting.ToolTipAlternative);
                _ShowedTooltip = 1;
            }

            if (Keyboard.IsKeyDown(Key.D2) || tableTooltipSetting == ubEnumTabellenTooltipVarianten.Alternative2)
            {
                tooltip = ToolTipHelper.GetLogicalExpression(arbeitsgang, SettingsHelper.ExtSetting.ToolTipAlternative2);
                _ShowedTooltip = 2;
            }

            // Earlier rich text boxes are disposed from the back, because disposing a control
            // removes it from Controls and would shift the indices still to be visited.
            for (var i = _TooltipHostForm.Controls.Count - 1; i >= 0; i--)
            {
                if (_TooltipHostForm.Controls[i].GetType() == typeof(lanveNiaRichTextBox))
                {
                    _TooltipHostForm.Timer.Enabled = false;
                    _TooltipHostForm.Controls[i].Dispose();
                }
            }
            
            // Rows with Status_LG set get a configured color when MajestyVFPAktiv is on and a
            // fixed ARGB color otherwise. All other rows get light yellow.
            var myRtfBox = new lanveNiaRichTextBox
            {
                BackColor = arbeitsgang.BetaufItem.Status_LG ? SettingsHelper.MainSetting.MajestyVFPAktiv ? FarbenManager.GetFarbe((int)ubEnumFarben.TooltipFarbeLGVerlaesslich) : Color.FromArgb(255, 0, 255, 130) : Color.LightYellow,
                BorderStyle = BorderStyle.None
            };
            _TooltipHostForm.Controls.Add(myRtfBox);
            myRtfBox.Rtf = tooltip;
            // The box is sized after its RTF is set, and that size becomes the host window's size
            // at the end.
            myRtfBox.ArrangeSize();

            // The tooltip starts 10 pixels to the right of the cursor.
            var position = new Point { X = Cursor.Position.X + 10, Y = Cursor.Position.Y };
            Screen actScreen;
            try
            {
                actScreen = Screen.FromControl(this);
            }
            catch (Exception)
            {
                actScreen = null;
            }

            _TooltipHostForm.StartPosition = FormStartPosition.Manual;
            if (_TooltipHostForm != null && actScreen != null)
            {
                // Flips to the left of the cursor when the host's current width would pass the
                // screen's right edge. With the cursor at X 1800, a width of 300 and a screen
                // ending at 1920: 1810 + 300 > 1920, so X becomes 1810 - 10 - 300 = 1500.
                if (position.X + _TooltipHostForm.Width > actScreen.Bounds.Location.X + actScreen.Bounds.Width)
                {
                    position.X = position.X - 10 - _TooltipHostForm.Width;
                }
            }

            // Moves up in 10-pixel steps until the bottom fits on the screen, for at most 1001
            // steps.
            if (_TooltipHostForm != null && actScreen != null && position.Y + _TooltipHostForm.Height > actScreen.Bounds.Location.Y + actScreen.Bounds.Height)
            {
                var cnt = 0;
                do
                {
                    position.Y = position.Y - 10;
                    cnt++;
                }
                while (position.Y + _TooltipHostForm.Height > actScreen.Bounds.Location.Y + actScreen.Bounds.Height && cnt <= 1000);
            }

            if (_TooltipHostForm == null)
            {
                return;
            }

            // Size and position are applied only after both adjustments.
            _TooltipHostForm.Size = myRtfBox.Size;
            _TooltipHostForm.Location = position;
            
        }

        private void TabelleExportierenToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            ExcelExport();
        }

        private void VergroessernToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            Zoomin();
        }

        private void VerkleinernToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            Zoomout();
        }

        /// <summary>
        /// Opens the modal search dialog preset with the last text. On OK it searches and remembers
        /// the new text; otherwise it only disposes the dialog.
        /// </summary>
        private void VolltextsucheToolStripMenuItemClick(object xSender, EventArgs xE)
        {
            var searchForm = new lanveNiaBrowseSearch { Owner = SchedMainManager.HandleForm, SearchValue = _SearchFormsearchedValue };
            if (searchForm.ShowDialog() != DialogResult.OK)
            {
                searchForm.Dispose();
                return;
            }
            FullSearch(searchForm.SearchValue);
            _SearchFormsearchedValue = searchForm.SearchValue;
            searchForm.Dispose();
        }

        /// <summary>
        /// The grid's adaptor as a lanveNiaGridSettingAdapter. It holds the filter, sort and color
        /// lists that the settings, header clicks and menu commands change.
        /// </summary>
        public lanveNiaGridSettingAdapter Adaptor
        {
            get { return (lanveNiaGridSettingAdapter)dataGridViewBrowse.Adaptor; }
            set { dataGridViewBrowse.Adaptor = value; }
        }

        /// <summary>
        /// Creates the designer controls, the tooltip host owned by the main form, and the adaptor.
        /// BrowseTableSetting is still null at this point, so the adaptor receives its setting
        /// later at the end of LoadTableSettings.
        /// </summary>
        public lanveNiaBrowseGrid()
        {
            InitializeComponent();
            RefDataGridView = dataGridViewBrowse;
            _TooltipHostForm = new lanveNiaBrowseGridToolTipHostForm(-1) { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, Owner = SchedMainManager.HandleForm };

            Adaptor = new lanveNiaGridSettingAdapter(dataGridViewBrowse) { TableSetting = BrowseTableSetting};
        }

        #region Events

        /// <summary>
        /// Raised after an edited cell has been written back to its row object.
        /// </summary>
        public event EventHandler OnCellEndEdited;
        /// <summary>
        /// Raised by the drop handler after it has inserted, moved or reordered rows.
        /// </summary>
        public event EventHandler ItemDragDropEvent;
        /// <summary>
        /// Raised just before DoDragDrop starts a drag of the selected rows.
        /// </summary>
        public event EventHandler ItemDragDropStartEvent;

        /// <summary>
        /// At run time, and only once settings are loaded, applies the configured minimum row
        /// height and sets the wait cursor for forms that are not MDI children.
        /// </summary>
        private void LeitstandBrowseGridLoad(object xSender, EventArgs xE)
        {
            if (DesignMode)
            {
                return;
            }
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }
            if (SettingsHelper.IntSetting == null)
            {
                return;
            }

            // Applies to the row template, so only rows created after this point get the new
            // height.
            dataGridViewBrowse.RowTemplate.Height = SettingsHelper.ExtSetting.TableMinimumHeight;

            var form = this.FindForm();

            if (form != null && !form.IsMdiChild)
            {
                Cursor.Current = Cursors.WaitCursor;
            }
        }
        #endregion



        #region Methods

        /// <summary>
        /// Writes the grid as semicolon-separated text using Encoding.Default: one header line from
        /// all column headers, then one line per row of formatted values. Afterwards it asks
        /// whether to open the file and, on yes, starts it as a process.
        /// </summary>
        public void ExcelExport()
        {
            var save = new SaveFileDialog { Filter = TextRessource.CSVcsv, Title = TextRessource.TabelleExportieren };
            save.ShowDialog();
            // Cancelling the dialog leaves FileName empty, which ends the export before anything
            // is written.
            if (save.FileName == string.Empty)
            {
                return;
            }
            // A value containing a comma, line break or semicolon is wrapped in quotes with its
            // inner quotes doubled; for example a"b;c becomes "a""b;c".
            var needQuotesChars = new[] { ',', '\n', '\r', ';' };

            try
            {
                using (var sw = new StreamWriter(save.FileName, false, Encoding.Default))
                {
                    var columnsCount = dataGridViewBrowse.Columns.Count;

                    for (var i = 0; i < columnsCount; i++)
                    {
                        // Line breaks in headers are removed or replaced by spaces, so the header
                        // stays on one line.
                        sw.Write(dataGridViewBrowse.Columns[i].HeaderText.Replace("\r", "").Replace("\n", " "));
                        if (i < columnsCount - 1)
                        {
                            sw.Write(";");
                        }
                    }
                    sw.Write(sw.NewLine);

                    foreach (DataGridViewRow dr in dataGridViewBrowse.Rows)
                    {
                        for (var i = 0; i < columnsCount; i++)
                        {
                            // A null formatted value writes neither text nor the separator that
                            // would follow it.
                            if (dr.Cells[i].FormattedValue != null)
                            {
                                var strToOutput = dr.Cells[i].FormattedValue.ToString();
                                if (strToOutput.IndexOfAny(needQuotesChars) >= 0)
                                {
                                    strToOutput = "\"" + strToOutput.Replace("\"", "\"\"") + "\"";
                                }
                                else if(dr.Cells[i].ValueType.In(typeof(string), typeof(object)))
                                {
                                    // String and object cells not quoted above are written as ="value", so
                                    // spreadsheet programs read them as text and keep leading
                                    // zeros. Example: 007 stays 007.
                                    strToOutput = "=\"" + strToOutput + "\"";
                                }
                                
                                sw.Write(strToOutput);
                                if (i < columnsCount - 1)
                                {
                                    sw.Write(";");
                                }
                            }
                        }
                        sw.Write(sw.NewLine);
                    }

                }
            }
            catch (IOException ex)
            {
                MessageBox.Show(TextRessource.ExceldateiKonnteNichtErstelltWerdenEntwederIstDieDateiBereitsInExcelGeoeffnetOderSiekannAnderweitigNichtGeschriebenWerden, TextRessource.FehlerBeimExcelexport, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show(TextRessource.ExportBeendetSollDieExcelDateiGeoeffnetWerden, TextRessource.Excelexport, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            // Any failure while starting the file only shows a message.
            try
            {
                var startInfo = new ProcessStartInfo
                    {
                        FileName = save.FileName
                    };
                var process = new Process { StartInfo = startInfo };

                process.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show(TextRessource.ExcelKonnteNichtGestartetWerden);
            }
        }

        /// <summary>Searches in the datagrid after a given search string</summary>
        /// <param name="xValue">The search string</param>
        /// <returns>True, if cell was found</returns>
        public bool FullSearch(string xValue)
        {
            if(dataGridViewBrowse.Rows.Count == 0)
            {
                return false;
            }

            if (DoFullSearch(xValue))
            {
                return true;
            }

            // Nothing matched after the last hit. Clearing the marker lets the second pass start
            // at the first row, so repeated searches wrap around, and the not-found message
            // appears only when both passes fail.
            _LastSearchedCell = null;

            if (DoFullSearch(xValue))
            {
                return true;
            }

            MessageBox.Show(string.Format(TextRessource.DerSuchausdruckXKonnteNichtGefundenWerden, xValue), TextRessource.Volltextsuche, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        /// <summary>Searches a row with propertyname matching a given string. Setting a cell as a first visible row and select it
        /// </summary>
        /// <param name="xValue">The serarch value</param>
        /// <param name="xPropertyName">The property to compare</param>
        public bool SearchforValue(string xValue, string xPropertyName, bool xSetFirstDisplayedCellToSearchedCell = false)
        {
            if (dataGridViewBrowse.Rows.Count == 0)
            {
                return false;
            }

            // Compares the property's text with the value for each row. The first matching row
            // gets its first visible cell selected, is remembered for the red frame, and is
            // scrolled into view when requested or when it is off screen. A matching row with no
            // visible cell returns false without checking later rows.
            for (var i = 0; i < dataGridViewBrowse.Rows.Count; i++)
            {
                if (NestedPropertyValueManager.GetNestedPropertyValue(dataGridViewBrowse.Rows[i].DataBoundItem, xPropertyName).ToString() != xValue)
                {
                    continue;
                }

                for (var j = 0; j < dataGridViewBrowse.Rows[i].Cells.Count; j++)
                {
                    if (!dataGridViewBrowse.Rows[i].Cells[j].Visible)
                    {
                        continue;
                    }

                    dataGridViewBrowse.Focus();

                    dataGridViewBrowse.Rows[i].Cells[j].Selected = true;

                    _CurrentSearchedRowIndex = i;

                    // SelectedRows holds only rows selected as a whole, so with cell selection it
                    // can be empty and no scrolling happens.
                    if (dataGridViewBrowse.SelectedRows.Count > 0)
                    {
                        if (xSetFirstDisplayedCellToSearchedCell || !dataGridViewBrowse.SelectedRows[0].Displayed)
                        {
                            dataGridViewBrowse.FirstDisplayedScrollingRowIndex = dataGridViewBrowse.SelectedRows[0].Index;
                        }
                    }
                    return true;
                }
                return false;
            }

            return false;
        }

        /// <summary>
        /// Raises the font size stored in the table setting by one point and applies it, so the new
        /// size is kept with the setting. Nothing happens without a setting.
        /// </summary>
        public void Zoomin()
        {
            if (BrowseTableSetting == null)
            {
                return;
            }
            BrowseTableSetting.OwnTableFontSize = BrowseTableSetting.OwnTableFontSize + 1;
            dataGridViewBrowse.Font = new Font(dataGridViewBrowse.Font.FontFamily, BrowseTableSetting.OwnTableFontSize);
        }

        /// <summary>
        /// Lowers the font size stored in the table setting by one point and applies it. Nothing
        /// happens without a setting.
        /// </summary>
        public void Zoomout()
        {
            if (BrowseTableSetting == null)
            {
                return;
            }
            BrowseTableSetting.OwnTableFontSize = BrowseTableSetting.OwnTableFontSize - 1;
            dataGridViewBrowse.Font = new Font(dataGridViewBrowse.Font.FontFamily, BrowseTableSetting.OwnTableFontSize);
        }

        protected void EmptyGridFix()
        {
        }
        #endregion

        /// <summary>
        /// Scans the rows in order and, within each row, its visible cells. It selects the first
        /// cell whose formatted text matches and that lies after _LastSearchedCell, makes it
        /// current, scrolls it into view horizontally and remembers it. Returns whether such a cell
        /// was found.
        /// </summary>
        private bool DoFullSearch(string xSearchValue)
        {
            Cursor.Current = Cursors.WaitCursor;
            var foundCell = false;
            for (var i = 0; i < dataGridViewBrowse.Rows.Count; i++)
            {
                for (var j = 0; j < dataGridViewBrowse.Rows[i].Cells.Count; j++)
                {
                    if (!dataGridViewBrowse.Rows[i].Cells[j].Visible)
                    {
                        continue;
                    }

                    // The search text is upper-cased and used as a regular expression, and the
                    // cell text is upper-cased too, so matching ignores case. An invalid pattern
                    // such as A( is escaped and matched as literal text.
                    Regex ex;
                    try
                    {
                        ex = new Regex(xSearchValue.ToUpper());
                    }
                    catch (ArgumentException)
                    {
                        ex = new Regex(Regex.Escape(xSearchValue.ToUpper()));
                    }
                    var formattedValue = dataGridViewBrowse.Rows[i].Cells[j].FormattedValue;
                    // A cell whose formatted value is null skips the text test and goes straight
                    // to the position test.
                    if (formattedValue != null)
                    {
                        if (!ex.IsMatch(formattedValue.ToString().ToUpper() ?? ""))
                        {
                            continue;
                        }
                    }

                    // Position test with the last hit at row 4, column 2: rows 0 to 3 and row 4 up
                    // to column 2 are rejected, while row 4 from column 3 and every later row are
                    // accepted.
                    if (_LastSearchedCell == null || i >= _LastSearchedCell.RowIndex && (i != _LastSearchedCell.RowIndex || j >= _LastSearchedCell.ColumnIndex) && _LastSearchedCell != dataGridViewBrowse.Rows[i].Cells[j])
                    {
                        dataGridViewBrowse.ClearSelection();
                        dataGridViewBrowse.Rows[i].Cells[j].Selected = true;
                        dataGridViewBrowse.CurrentCell = dataGridViewBrowse.Rows[i].Cells[j];
                        // A hit to the right of the last displayed column becomes the first
                        // displayed column.
                        var lastVisibleColumn = dataGridViewBrowse.Columns.GetLastColumn(DataGridViewElementStates.Displayed, DataGridViewElementStates.None);
                        if (lastVisibleColumn != null && lastVisibleColumn.Index < j)
                        {
                            dataGridViewBrowse.FirstDisplayedScrollingColumnIndex = j;
                        }
                        _LastSearchedCell = dataGridViewBrowse.Rows[i].Cells[j];
                        foundCell = true;
                        dataGridViewBrowse.Refresh();
                        break;
                    }
                }

                if (foundCell)
                {
                    break;
                }
            }

            Cursor.Current = Cursors.Default;
            return foundCell;
        }

        /// <summary>
        /// Rebuilds the adaptor lists from the table setting and keeps the temporary filters and
        /// sorts. It resolves BrowseTableSetting, may switch to a machine-specific setting, builds
        /// missing column settings, adds the setting's column sorts and its font size, and then
        /// adds permanent colors, sorts and filters.
        /// </summary>
        private void LoadTableSettings()
        {
            SpezialMaschinenlistenSetting = false;

            // Temporary entries are taken out before clearing and added back first, so a temporary
            // sort stays ahead of every sort from the setting and keeps first priority.
            var filterTemp = Adaptor.FilterListe.FindAll(xF => xF.JustTemporary);
            var sortingTemp = Adaptor.SortierungsListe.FindAll(xF => xF.JustTemporary);

            Adaptor.SortierungsListe.Clear();
            Adaptor.FilterListe.Clear();

            Adaptor.LogicalColorList.Clear();

            Adaptor.FilterListe.AddRange(filterTemp);
            Adaptor.SortierungsListe.AddRange(sortingTemp);

            // Lookup order: the current setting, then the internal settings by GridPreference,
            // then the default settings. A setting found in the defaults is added to the internal
            // settings list.
            if (BrowseTableSetting == null)
            {
                BrowseTableSetting = SettingsHelper.IntSetting.TableSettings.FirstOrDefault(xF => xF.Name == GridPreference);

                if(BrowseTableSetting == null)
                {
                    BrowseTableSetting = SettingsHelper.DefaultintSetting.TableSettings.FirstOrDefault(xF => xF.Name == GridPreference);
                    if (BrowseTableSetting != null)
                    {
                        SettingsHelper.IntSetting.TableSettings.Add(BrowseTableSetting);
                    }
                }
            }

            if (BrowseTableSetting == null)
            {
                // A grid with no stored setting gets a new one with a new ID and an empty column
                // list, added to the internal settings list.
                BrowseTableSetting = new TableSetting
                {
                    Name = GridPreference,
                    ID = Guid.NewGuid(),
                    TableColumnSetting = new List<TableSettingColumn>()
                };
                SettingsHelper.IntSetting.TableSettings.Add(BrowseTableSetting);
            }


            // A grid inside an lanveNiaBrowse for a machine uses an active setting named after
            // the machine ID if one exists, and SpezialMaschinenlistenSetting is set.
            var tabMasch = this.Parent as lanveNiaBrowse;

            if (tabMasch != null && tabMasch.RefMaschine != null)
            {
                var maschinenId = string.Empty;
                // The machine ID is read from ItemKostgru.KostgruID or ItemKostst.KoststID,
                // depending on the type of RefMaschine.
                if (tabMasch.RefMaschine is ubDbiKostgru)
                {
                    maschinenId = ((ubDbiKostgru)tabMasch.RefMaschine).ItemKostgru.KostgruID;
                }

                if (tabMasch.RefMaschine is ubDbiKostst)
                {
                    maschinenId = ((ubDbiKostst)tabMasch.RefMaschine).ItemKostst.KoststID;
                }
                
                if (!string.IsNullOrEmpty(maschinenId))
                {
                    // Only an active setting named after the machine ID replaces the one found
                    // above.
                    var specialMachineTablesetting = SettingsHelper.IntSetting.TableSettings.FirstOrDefault(xF => xF.Name == maschinenId && !xF.Inaktiv);
                    if (specialMachineTablesetting != null)
                    {
                        BrowseTableSetting = specialMachineTablesetting;
                        SpezialMaschinenlistenSetting = true;
                    }
                }
            }

            // An empty column list gets one unsorted column per public property of the element
            // type, named after the property and bound to it. The type comes from the first item
            // or, for an empty list, from its generic argument.
            if (BrowseTableSetting.TableColumnSetting.Count == 0)
            {
                foreach (PropertyInfo itemPropertyInfo in RefList.Count > 0 ? RefList[0].GetType().GetProperties() : RefList.GetType().GetGenericArguments()[0].GetProperties())
                {
                    var colSetting = new TableSettingColumn
                    {
                        ColumnName = itemPropertyInfo.Name,
                        ColumnDataPropertyName = itemPropertyInfo.Name,
                        ColumnFrozen = false,
                        ColumnSortAscend = ubEnumSortierungsart.Keine,
                        DataType = itemPropertyInfo.PropertyType.ToString()
                    };
                    BrowseTableSetting.TableColumnSetting.Add(colSetting);
                }
            }

            if (BrowseTableSetting != null)
            {
                // Column sorts from the setting are added only for columns that have no sort yet,
                // so a temporary sort on the same column keeps its direction.
                foreach (var sort in BrowseTableSetting.TableColumnSetting.FindAll(xF => xF.ColumnSortAscend != ubEnumSortierungsart.Keine))
                {
                    var lstItem = new ubSortListItem { Spalte = sort.ColumnDataPropertyName };
                    if (sort.ColumnSortAscend == ubEnumSortierungsart.Absteigend)
                    {
                        lstItem.Sortierung = SortOrder.Descending;
                    }
                    if (sort.ColumnSortAscend == ubEnumSortierungsart.Aufsteigend)
                    {
                        lstItem.Sortierung = SortOrder.Ascending;
                    }
                    if (Adaptor.SortierungsListe.FirstOrDefault(xF => xF.Spalte == sort.ColumnDataPropertyName) == null)
                    {
                        Adaptor.SortierungsListe.Add(lstItem);
                    }
                }
            }

            if (BrowseTableSetting != null)
            {
                dataGridViewBrowse.Font = new Font(dataGridViewBrowse.Font.FontFamily, BrowseTableSetting.OwnTableFontSize );
            }

            // Colors, permanent sorts and permanent filters are added before the setting is handed
            // to the adaptor.
            LoadTableSettingsExtended();

            Adaptor.TableSetting = BrowseTableSetting;
        }

        /// <summary>
        /// Adds the setting's permanent colors, sorts and filters to the adaptor lists. Before
        /// adding them, it refreshes the back color of built-in color entries for certain states.
        /// For work-step lists it also adds the built-in colors of that type that are missing.
        /// </summary>
        private void LoadTableSettingsExtended()
        {
            if (BrowseTableSetting.PermanentFarben.Count > 0)
            {
                foreach (var logiccolor in BrowseTableSetting.PermanentFarben.FindAll(xF => xF.isUBItem))
                {
                    // Field and value are compared in lower case. For example, an entry for
                    // Zustand with ProduzierenUnterbrochen takes the configured state color for
                    // that state, if one exists.
                    if (logiccolor.CompareFrom.ToLower() == "zustand" && logiccolor.CompareTo.ToLower() == "produzierenunterbrochen")
                    {
                        var kapFarb = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.ProduzierenUnterbrochen, false);
                        if (kapFarb != null)
                        {
                            logiccolor.Backcolor = kapFarb.Farbe.ColorAsUbColor();
                        }
                    }

                    if (logiccolor.CompareFrom.ToLower() == "zustand" && logiccolor.CompareTo.ToLower() == "ruesten")
                    {
                        var kapFarb = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.Ruesten, false);
                        if (kapFarb != null)
                        {
                            logiccolor.Backcolor = kapFarb.Farbe.ColorAsUbColor();
                        }
                    }

                    if (logiccolor.CompareFrom.ToLower() == "zustand" && logiccolor.CompareTo.ToLower() == "produzieren")
                    {
                        var kapFarb = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumArbgangZustand.Produzieren, false);
                        if (kapFarb != null)
                        {
                            logiccolor.Backcolor = kapFarb.Farbe.ColorAsUbColor();
                        }
                    }

                    // For vorafoitem.zustand the colors come from KapFarbList entries picked by
                    // their number; a missing entry leaves the color unchanged.
                    if (logiccolor.CompareFrom.ToLower() == "vorafoitem.zustand" && logiccolor.CompareTo.ToLower() == "produzieren")
                    {
                        var kapFarb = DataStoreManager.KapFarbList.FirstOrDefault(xF => xF.KapfarbNummer == 17);
                        if (kapFarb != null)
                        {
                            logiccolor.Backcolor = kapFarb.Farbe.ColorAsUbColor();
                        }
                    }

                    if (logiccolor.CompareFrom.ToLower() == "vorafoitem.zustand" && logiccolor.CompareTo.ToLower() == "fertigenbeendet")
                    {
                        var kapFarb = DataStoreManager.KapFarbList.FirstOrDefault(xF => xF.KapfarbNummer == 16);
                        if (kapFarb != null)
                        {
                            logiccolor.Backcolor = kapFarb.Farbe.ColorAsUbColor();
                        }
                    }
                }
                // Every permanent color is added, whether or not its color was refreshed above.
                Adaptor.LogicalColorList.AddRange(BrowseTableSetting.PermanentFarben);
            }

            if (BrowseTableSetting.PermanentSortierung.Count > 0)
            {
                if (Adaptor.SortierungsListe == null)
                {
                    Adaptor.SortierungsListe = new List<ubSortListItem>();
                }

                // Permanent sorts come after the temporary and column sorts, so they only order
                // items that tie on the earlier keys.
                Adaptor.SortierungsListe.AddRange(BrowseTableSetting.PermanentSortierung);
            }

            if (BrowseTableSetting.PermanentFilter.Count > 0)
            {
                if (Adaptor.FilterListe == null)
                {
                    Adaptor.FilterListe = new List<ubFilterListItem>();
                }

                // Permanent filters join the temporary ones. FilterAnwenden applies every entry in
                // turn, so a row must match all of them.
                Adaptor.FilterListe.AddRange(BrowseTableSetting.PermanentFilter);
            }

            // Built-in colors for ubBoArbeitsgang are added only when no entry with the same
            // field, value and operator exists, and each added one is flagged isUBItem.
            if (RefList != null && RefList.Count > 0 && RefList[0] is ubBoArbeitsgang)
            {
                foreach (var logicalColorUbItem in LogicalColorListByType.GetLogicalColorListByType(typeof(ubBoArbeitsgang)))
                {
                    if (Adaptor.LogicalColorList.FirstOrDefault(xF => xF.CompareFrom == logicalColorUbItem.CompareFrom && xF.CompareTo == logicalColorUbItem.CompareTo && xF.LogicalOperator == logicalColorUbItem.LogicalOperator) == null)
                    {
                        logicalColorUbItem.isUBItem = true;
                        Adaptor.LogicalColorList.Add(logicalColorUbItem);
                    }
                }
            }
        }

        /// <summary>
        /// Makes the first visible cell of the first row current and selected. Nothing happens on
        /// an empty grid.
        /// </summary>
        public void FirstRow()
        {
            if(dataGridViewBrowse.Rows.Count == 0)
            {
                return;
            }

            for (var j = 0; j < dataGridViewBrowse.Rows[0].Cells.Count; j++)
            {
                if (!dataGridViewBrowse.Rows[0].Cells[j].Visible)
                {
                    continue;
                }

                dataGridViewBrowse.CurrentCell = dataGridViewBrowse.Rows[0].Cells[j];
                dataGridViewBrowse.Rows[0].Cells[j].Selected = true;
                return;
            }
        }

        /// <summary>
        /// Makes the first visible cell of the last row current and selected. Nothing happens on an
        /// empty grid.
        /// </summary>
        public void LastRow()
        {
            if(dataGridViewBrowse.Rows.Count == 0)
            {
                return;
            }

            for (var j = 0; j < dataGridViewBrowse.Rows[dataGridViewBrowse.RowCount - 1].Cells.Count; j++)
            {
                if (!dataGridViewBrowse.Rows[dataGridViewBrowse.RowCount - 1].Cells[j].Visible)
                {
                    continue;
                }

                dataGridViewBrowse.CurrentCell = dataGridViewBrowse.Rows[dataGridViewBrowse.RowCount - 1].Cells[j];
                dataGridViewBrowse.Rows[dataGridViewBrowse.RowCount - 1].Cells[j].Selected = true;
                return;
            }
        }

        /// <summary>
        /// Moves to the first visible cell of the row below the first selected cell. At the last
        /// row nothing changes, and any exception, for example when nothing is selected, is
        /// ignored.
        /// </summary>
        public void SkipNextRow()
        {
            try
            {
                if (dataGridViewBrowse.Rows.Count == 0 || dataGridViewBrowse.SelectedCells[0].RowIndex + 1 ==  dataGridViewBrowse.Rows.Count)
                {
                    return;
                }

                for (var j = 0; j < dataGridViewBrowse.Rows[dataGridViewBrowse.SelectedCells[0].RowIndex + 1].Cells.Count; j++)
                {
                    if (!dataGridViewBrowse.Rows[dataGridViewBrowse.SelectedCells[0].RowIndex + 1].Cells[j].Visible)
                    {
                        continue;
                    }

                    dataGridViewBrowse.CurrentCell = dataGridViewBrowse.Rows[dataGridViewBrowse.SelectedCells[0].RowIndex + 1].Cells[j];
                    dataGridViewBrowse.Rows[dataGridViewBrowse.SelectedCells[0].RowIndex + 1].Cells[j].Selected = true;
                    break;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Moves to the first visible cell of the row above the first selected cell. At the first
        /// row nothing changes, and any exception is ignored.
        /// </summary>
        public void SkipPrevRow()
        {
            try
            {
                if (dataGridViewBrowse.Rows.Count == 0 || dataGridViewBrowse.SelectedCells[0].RowIndex == 0)
                {
                    return;
                }

                for (var j = 0; j < dataGridViewBrowse.Rows[dataGridViewBrowse.SelectedCells[0].RowIndex - 1].Cells.Count; j++)
                {
                    if (!dataGridViewBrowse.Rows[dataGridViewBrowse.SelectedCells[0].RowIndex - 1].Cells[j].Visible)
                    {
                        continue;
                    }

                    dataGridViewBrowse.CurrentCell = dataGridViewBrowse.Rows[dataGridViewBrowse.SelectedCells[0].RowIndex - 1].Cells[j];
                    dataGridViewBrowse.Rows[dataGridViewBrowse.SelectedCells[0].RowIndex - 1].Cells[j].Selected = true;
                    break;
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Opens the non-modal settings form for the element type. The type is taken from the first
        /// item or, when the list is null or empty, from the base type of the grid's data source.
        /// The form is kept so CloseGrid can close it.
        /// </summary>
        public void OpenGridSettings()
        {
            if (RefList == null || RefList.Count == 0)
            {
                _RefGridSettingsForm = new lanveNiaBrowseGridSettings(dataGridViewBrowse.DataSource.GetType().BaseType, this);
            }
            else
            {
                _RefGridSettingsForm = new lanveNiaBrowseGridSettings(RefList[0].GetType(), this);
            }
            _RefGridSettingsForm.Owner = SchedMainManager.HandleForm;
            _RefGridSettingsForm.Show();
        }

        /// <summary>
        /// Writes an edited cell back to its row object. A plain value is set along the column's
        /// dotted path; for work steps, date fields also trigger rescheduling. When the path leads
        /// to a ubBoBase, the cell text is matched in the data store and the found object is
        /// assigned. OnCellEndEdited follows unless an exception occurred.
        /// </summary>
        private void DataGridViewBrowseCellEndEdit(object xSender, DataGridViewCellEventArgs xE)
        {
            var propInfo = string.Empty;
            object value = null;

            try
            {
                // The flag stays true while the write-back runs and is reset before each return,
                // including when the write-back throws.
                SchedMainManager.InTableCellEditMode = true;
                
                var boList = new object();
                var boName = "";

                // Walks the path segments, reading each one from the row item itself. A segment
                // whose value derives from ubBoBase becomes the candidate. The next segment keeps
                // it only if it is an ID field of that object. For A.B: A is kept only if B is an
                // ID field of A; otherwise the text is written as a plain value.
                foreach (var prop in dataGridViewBrowse.Columns[xE.ColumnIndex].DataPropertyName.Split('.'))
                {
                    if (value is ubBoBase)
                    {
                        if (!((ubBoBase)value).isIDField(prop))
                        {
                            value = null;
                        }
                    }

                    var objValue = NestedPropertyValueManager.GetNestedPropertyValue(dataGridViewBrowse.Rows[xE.RowIndex].DataBoundItem, prop);
                    // BaseType equality means only direct subclasses of ubBoBase become
                    // candidates.
                    if (objValue != null && objValue.GetType().BaseType == typeof(ubBoBase))
                    {
                        value = objValue;
                        boName = prop;
                    }
                }
                
                if (value == null)
                {
                    // Falls back to the formatted value when the cell value is null.
                    var val = dataGridViewBrowse.Rows[xE.RowIndex].Cells[xE.ColumnIndex].Value ?? dataGridViewBrowse.Rows[xE.RowIndex].Cells[xE.ColumnIndex].FormattedValue;
                    NestedPropertyValueManager.SetNestedPropertyValue(dataGridViewBrowse.Rows[xE.RowIndex].DataBoundItem, dataGridViewBrowse.Columns[xE.ColumnIndex].DataPropertyName, val);
                    propInfo = dataGridViewBrowse.Columns[xE.ColumnIndex].DataPropertyName.ToUpper();
                    if (dataGridViewBrowse.Rows[xE.RowIndex].DataBoundItem.GetType() == typeof(ubBoArbeitsgang))
                    {
                        // STARTTERMIN and STARTKW schedule forward and ENDETERMIN backward, with
                        // Anschluss switched off, and the Gantt chart is then refreshed.
                        if (propInfo.In("STARTTERMIN", "STARTKW", "ENDETERMIN"))
                        {
                            var termMgr = new TerminierungsManagerLeitstand(dataGridViewBrowse.Rows[xE.RowIndex].DataBoundItem as ubBoArbeitsgang)
                            {
                                TerminierungsArt = propInfo.In("STARTTERMIN", "STARTKW") ? ubEnumTerminierungsart.Vorwaerts : ubEnumTerminierungsart.Rueckwaerts,
                                AnschlussVariante =
                                {
                                    Anschluss = false
                                }
                            };
                            termMgr.StartTerminierung(true, false);
                            SchedGanttManager.ManageScheduleGantt.Refresh();
                        }
                    }
                    // In this path the event carries the new cell value and the value from before
                    // the edit.
                    OnCellEndEdited?.Invoke(this, new CellEndEditEventArgs(dataGridViewBrowse.Rows[xE.RowIndex].DataBoundItem, propInfo, xE.ColumnIndex, xE.RowIndex, val,_oldvalue));
                    SchedMainManager.InTableCellEditMode = false;
                    return;
                }

                // suche im data-store
                foreach (var pi in typeof(DataStoreManager).GetProperties())
                {
                    // Takes the first DataStoreManager property whose generic argument has the
                    // same type name as the candidate object.
                    if (pi.PropertyType.GetGenericArguments()[0].Name != value.GetType().Name)
                    {
                        continue;
                    }

                    boList = pi.GetValue(null, null);

                    break;
                }

                var setValueFlag = false;

                // For each store item, the value of the path's last segment is compared as text
                // with the cell value. string.Equals with an object matches only when the cell
                // holds a string with the same content.
                if (boList is IList)
                {
                    foreach (var item in boList as IList)
                    {
                        var pi = item.GetType().GetProperties().FirstOrDefault(xF => xF.Name == dataGridViewBrowse.Columns[xE.ColumnIndex].DataPropertyName.Split('.').Last());

                        if (pi == null || !pi.GetValue(item, null).ToString().Equals(dataGridViewBrowse.Rows[xE.RowIndex].Cells[xE.ColumnIndex].Value))
                        {
                            continue;
                        }

                        NestedPropertyValueManager.SetNestedPropertyValue(dataGridViewBrowse.Rows[xE.RowIndex].DataBoundItem, boName, item);
                        setValueFlag = true;
                        break;
                    }
                }

                // A miss leaves the object unchanged and shows the message Wert … ist ungültig! on
                // the cell; a hit clears the error text.
                dataGridViewBrowse.Rows[xE.RowIndex].Cells[xE.ColumnIndex].ErrorText = !setValueFlag ? $"Wert {dataGridViewBrowse.Rows[xE.RowIndex].Cells[xE.ColumnIndex].Value} ist ungültig!" : "";
            }
            catch (Exception ex)
            {
                // Any exception ends the handling here without raising OnCellEndEdited.
                SchedMainManager.InTableCellEditMode = false;
                return;
            }

            // For a combo box column, makes the cell current and ends the edit still open on it.
            if (xE.ColumnIndex >= 0 && dataGridViewBrowse.Columns[xE.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                dataGridViewBrowse.CurrentCell = (DataGridViewComboBoxCell)dataGridViewBrowse[xE.ColumnIndex, xE.RowIndex];
                dataGridViewBrowse.EndEdit();
            }

            try
            {
                propInfo = dataGridViewBrowse.Columns[xE.ColumnIndex].DataPropertyName.ToUpper();
            }
            catch (Exception ex)
            { }
            // In this path NewValue is null and OldValue carries the matched ubBoBase candidate,
            // not the value from before the edit.
            OnCellEndEdited?.Invoke(this, new CellEndEditEventArgs(dataGridViewBrowse.Rows[xE.RowIndex].DataBoundItem, propInfo, xE.ColumnIndex, xE.RowIndex, null, value));
            SchedMainManager.InTableCellEditMode = false;
        }

        /// <summary>
        /// A right click edits a temporary filter on the column through a modal dialog. A left
        /// click changes the sorting: a plain click on an unsorted column starts a new sort, while
        /// Ctrl-click or a click on an already sorted column adds that column or flips its
        /// direction.
        /// </summary>
        private void DataGridViewBrowseColumnHeaderMouseClick(object xSender, DataGridViewCellMouseEventArgs xE)
        {
            if (xE.Button != MouseButtons.Left && xE.Button != MouseButtons.Right)
            {
                return;
            }
            
            if (this.ActiveControl is lanveNiaBrowseGrid activeBrowseGrid && activeBrowseGrid.dataGridViewBrowse.CurrentCell != null && activeBrowseGrid.dataGridViewBrowse.CurrentCell.IsInEditMode)
            {
                activeBrowseGrid.dataGridViewBrowse.EndEdit();
                activeBrowseGrid.dataGridViewBrowse.InvalidateCell(activeBrowseGrid.dataGridViewBrowse.CurrentCell);
            }

            if (xE.Button == MouseButtons.Right)
            {
                // An existing filter on the column, found by data property name, is preset in the
                // dialog.
                var filterListItem = Adaptor.FilterListe.Find(xF => xF.Spalte == dataGridViewBrowse.Columns[xE.ColumnIndex].DataPropertyName);
                var frm = new lanveNiaFilterausdruckForm();
                frm.Text += " auf " + dataGridViewBrowse.Columns[xE.ColumnIndex].HeaderText;
                if (filterListItem != null)
                {
                    frm.FilterAusdruck = filterListItem.Filter;
                    frm.Operator = filterListItem.Operator;
                }
                frm.ShowDialog();
                // A null expression leaves the filters unchanged.
                if (frm.FilterAusdruck == null)
                {
                    return;
                }

                // The column's filter is created or updated as temporary, even if it was a
                // permanent one before.
                if (filterListItem == null)
                {
                    filterListItem = new ubFilterListItem
                        {
                            Spalte = dataGridViewBrowse.Columns[xE.ColumnIndex].DataPropertyName,
                            Filter = frm.FilterAusdruck,
                            Operator = frm.Operator,
                            FilterAusdruck = frm.FilterAusdruck,
                            GrossKleinschreibungBeachten = frm.GrossKleinschreibungBeachten,
                            JustTemporary = true
                        };
                    Adaptor.FilterListe.Add(filterListItem);
                }
                else
                {
                    filterListItem.Spalte = dataGridViewBrowse.Columns[xE.ColumnIndex].DataPropertyName;
                    filterListItem.Filter = frm.FilterAusdruck;
                    filterListItem.Operator = frm.Operator;
                    filterListItem.FilterAusdruck = frm.FilterAusdruck;
                    filterListItem.GrossKleinschreibungBeachten = frm.GrossKleinschreibungBeachten;
                    filterListItem.JustTemporary = true;
                }

                // An empty expression removes the column's filter. FilterAnwenden(true) starts
                // again from OriginRefList, so rows hidden before can come back.
                if (frm.FilterAusdruck == string.Empty)
                {
                    Adaptor.FilterListe.Remove(filterListItem);
                }

                FilterAnwenden(true);
            }

            if (xE.Button != MouseButtons.Left)
            {
                return;
            }

            var clickedSortColumnName = dataGridViewBrowse.Columns[xE.ColumnIndex].DataPropertyName;

            // Example with sorts on A: a plain click on B keeps only the setting's column sorts,
            // followed by B ascending; a plain click on A flips A; Ctrl-click on B adds B after A.
            // The reset drops temporary and permanent sorts, so B is the main sort only when the
            // setting has no column sorts.
            if (Adaptor.SortierungsListe.Count == 0 || (Control.ModifierKeys != Keys.Control) && (Adaptor.SortierungsListe.Find(xF => xF.Spalte == clickedSortColumnName) == null) && (Adaptor.SortierungsListe.Count >= 1))
            {
                Adaptor.SortierungsListe.Clear();

                foreach (var sort in BrowseTableSetting.TableColumnSetting.FindAll(xF => xF.ColumnSortAscend != ubEnumSortierungsart.Keine))
                {
                    var lstItem = new ubSortListItem { Spalte = sort.ColumnDataPropertyName };
                    if (sort.ColumnSortAscend == ubEnumSortierungsart.Absteigend)
                    {
                        lstItem.Sortierung = SortOrder.Descending;
                    }
                    if (sort.ColumnSortAscend == ubEnumSortierungsart.Aufsteigend)
                    {
                        lstItem.Sortierung = SortOrder.Ascending;
                    }
                    Adaptor.SortierungsListe.Add(lstItem);
                }

                var selectedItem = new ubSortListItem
                    {
                        Spalte = clickedSortColumnName,
                        SpaltenIndex = xE.ColumnIndex,
                        Sortierung = SortOrder.Ascending,
                        JustTemporary = true
                    };
                Adaptor.SortierungsListe.Add(selectedItem);
            }
            else
            {
                var selectedItem = Adaptor.SortierungsListe.Find(xF => xF.Spalte == clickedSortColumnName);
                if (selectedItem == null)
                {
                    var newItem = new ubSortListItem
                        {
                            Spalte = clickedSortColumnName,
                            SpaltenIndex = xE.ColumnIndex,
                            Sortierung = SortOrder.Ascending,
                            JustTemporary = true
                        };
                    Adaptor.SortierungsListe.Add(newItem);
                }
                else
                {
                    // A sort with SortOrder.None stays None.
                    switch (selectedItem.Sortierung)
                    {
                        case SortOrder.None:
                            break;

                        case SortOrder.Ascending:
                            selectedItem.Sortierung = SortOrder.Descending;
                            break;

                        case SortOrder.Descending:
                            selectedItem.Sortierung = SortOrder.Ascending;
                            break;
                    }
                }
            }

            // Sorts the current RefList, not OriginRefList.
            SortierungAnwenden();
        }

        /// <summary>
        /// Stores the new width in the column setting matched by header text. Columns without a
        /// setting are ignored.
        /// </summary>
        private void DataGridViewBrowseColumnWidthChanged(object xSender, DataGridViewColumnEventArgs xE)
        {
            var setting = BrowseTableSetting.TableColumnSetting.FirstOrDefault(xF => xF.ColumnName == xE.Column.HeaderText);
            if (setting == null)
            {
                return;
            }

            setting.ColumnWidth = xE.Column.Width;
        }

        /// <summary>
        /// Key actions on the first selected cell: Return picks the row, Delete removes the item or
        /// empties the cell, Ctrl+V pastes text, Ctrl+C copies the formatted text, Ctrl+F searches,
        /// and Ctrl+1 or Ctrl+2 show a tooltip variant. Without a selected cell, nothing happens.
        /// </summary>
        private void DataGridViewBrowseKeyDown(object xSender, KeyEventArgs xE)
        {
            if (dataGridViewBrowse.SelectedCells.Count <= 0)
            {
                return;
            }

            if (xE.KeyCode == Keys.Return)
            {
                if (RefTextbox == null || RefTextbox.TextFieldReadonly)
                {
                    return;
                }

                RefTextbox.SetValue(dataGridViewBrowse.SelectedCells[0].OwningRow);
                this.ParentForm?.Close();
            }

            if (xE.KeyCode == Keys.Delete && CanDeleteRows)
            {
                RefList.RemoveAt(dataGridViewBrowse.SelectedCells[0].RowIndex);
            }

            if (xE.KeyCode == Keys.Delete && !CanDeleteRows)
            {
                dataGridViewBrowse.BeginEdit(true);
                dataGridViewBrowse.SelectedCells[0].Value = string.Empty;
                dataGridViewBrowse.EndEdit();
            }

            if (xE.Control && xE.KeyCode == Keys.V && Clipboard.ContainsText())
            {
                dataGridViewBrowse.BeginEdit(true);
                dataGridViewBrowse.SelectedCells[0].Value = Clipboard.GetText();
                dataGridViewBrowse.EndEdit();
            }
            
            // Copies only non-empty text, so an empty cell leaves the clipboard unchanged.
            if (xE.Control && xE.KeyCode == Keys.C && dataGridViewBrowse.SelectedCells[0].FormattedValue != null && dataGridViewBrowse.SelectedCells[0].FormattedValue.ToString() != string.Empty)
            {
                Clipboard.Clear();
                Clipboard.SetText(dataGridViewBrowse.SelectedCells[0].FormattedValue.ToString());
            }

            if (this.ParentForm != null)
            {
                // Ctrl+F is handled here only when the parent form is not named lanveNiaBrowse or
                // lanveNiaAdvancedPlanningSystem. The menu item also has Ctrl+F as its shortcut.
                if (xE.Control && xE.KeyCode == Keys.F && this.ParentForm.Name != "lanveNiaBrowse" && this.ParentForm.Name != "lanveNiaAdvancedPlanningSystem"
                    )
                {
                    var searchForm = new lanveNiaBrowseSearch { Owner = SchedMainManager.HandleForm, SearchValue = _SearchFormsearchedValue };
                    if (searchForm.ShowDialog() == DialogResult.OK)
                    {
                        FullSearch(searchForm.SearchValue);
                        _SearchFormsearchedValue = searchForm.SearchValue;
                    }
                    searchForm.Dispose();
                }
            }

            // Rebuilds the tooltip only when a different variant is showing; ShowTooltip reads the
            // held 1 or 2 key itself.
            if (xE.Control && xE.KeyCode.In(Keys.NumPad1, Keys.D1))
            {
                if (_TooltipHostForm != null && _ShowedTooltip != 1)
                {
                    ShowTooltip(dataGridViewBrowse.CurrentCell.ColumnIndex, dataGridViewBrowse.CurrentCell.RowIndex);
                }
            }

            // Stops here unless Ctrl and 2 were pressed.
            if (xE.Control == false || (xE.KeyCode != Keys.NumPad2 && xE.KeyCode != Keys.D2))
            {
                return;
            }

            if (_TooltipHostForm != null && _ShowedTooltip != 2)
            {
                ShowTooltip(dataGridViewBrowse.CurrentCell.ColumnIndex, dataGridViewBrowse.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// Draws a 2-pixel frame, inset by one pixel, around the current row: dark gray normally
        /// and red when that row is the SearchforValue hit. It is skipped when HideActRectangle is
        /// set or when the current cell is edited with a combo box.
        /// </summary>
        private void DataGridViewBrowseRowPostPaint(object xSender, DataGridViewRowPostPaintEventArgs xE)
        {
            if (HideActRectangle || dataGridViewBrowse.CurrentRow == null || dataGridViewBrowse.CurrentRow.Index != xE.RowIndex)
            {
                return;
            }

            if (dataGridViewBrowse.CurrentCell.EditType == typeof(DataGridViewComboBoxEditingControl))
            {
                return;
            }

            var penColor = Color.FromArgb(60, 60, 60);
            if (_CurrentSearchedRowIndex == dataGridViewBrowse.CurrentRow.Index)
            {
                penColor = Color.Red;
            }

            using (var myPen = new Pen(penColor))
            {
                myPen.Width = 2.0F;
                var rect = new Rectangle(xE.RowBounds.Left + 1, xE.RowBounds.Top + 1, xE.RowBounds.Width - 2, xE.RowBounds.Height - 2);
                xE.Graphics.DrawRectangle(myPen, rect);
            }
        }

        /// <summary>
        /// Rebuilds _DragBrowseBOList from the selected cells when dragging is allowed and no drag
        /// runs. Each distinct bound item is added once, with its row index and this grid's name.
        /// It also clears the search row.
        /// </summary>
        private void DataGridViewBrowseSelectionChanged(object xSender, EventArgs xE)
        {
            if (_DragBrowseBOList == null)
            {
                _DragBrowseBOList = new List<BrowseBODragDrop>();
            }

            if (InDragDropEvent || ! (DragDropAllowed || DragDropReorderAllowed))
            {
                return;
            }

            // An empty selection does not clear a list that holds exactly one entry.
            if (dataGridViewBrowse.SelectedCells.Count == 0 && _DragBrowseBOList.Count == 1)
            {
                return;
            }

            _DragBrowseBOList.Clear();

            _CurrentSearchedRowIndex = -1;

            if (ModifierKeys != Keys.Shift && ModifierKeys != Keys.Control)
            {
                _DragBrowseBOList.Clear();
            }
            else
            {
                // With Shift or Ctrl held, the first visible cell of the current row is selected
                // as well. The handler is detached meanwhile so that this selection change does
                // not run it again.
                dataGridViewBrowse.SelectionChanged -= DataGridViewBrowseSelectionChanged;
                if (dataGridViewBrowse.CurrentRow != null)
                {
                    for (var i = 0; i < dataGridViewBrowse.CurrentRow.Cells.Count; i++)
                    {
                        if (!dataGridViewBrowse.CurrentRow.Cells[i].Visible)
                        {
                            continue;
                        }

                        dataGridViewBrowse.CurrentRow.Cells[i].Selected = true;
                        break;
                    }
                }
                dataGridViewBrowse.SelectionChanged += DataGridViewBrowseSelectionChanged;
            }

            foreach (DataGridViewCell dataGridViewCell in dataGridViewBrowse.SelectedCells)
            {
                var newDragDropItem = new BrowseBODragDrop
                    {
                        OriginIndex = dataGridViewCell.RowIndex,
                        OriginName = this.Name,
                        RefBrowseBO = dataGridViewBrowse.Rows[dataGridViewCell.RowIndex].DataBoundItem
                    };

                var id = NestedPropertyValueManager.GetNestedPropertyValue(newDragDropItem.RefBrowseBO, "ID");

                // Items are deduplicated by their ID text, and items without an ID by reference,
                // so several cells of one row give one entry.
                if (id != null && _DragBrowseBOList.FirstOrDefault(xF => NestedPropertyValueManager.GetNestedPropertyValue(xF.RefBrowseBO, "ID").ToString() == id.ToString()) != null)
                {
                    continue;
                }

                if (_DragBrowseBOList.FirstOrDefault(xF => xF.RefBrowseBO == newDragDropItem.RefBrowseBO) == null)
                {
                    _DragBrowseBOList.Add(newDragDropItem);
                }
            }
        }

        /// <summary>
        /// Applies each adaptor filter in turn and keeps only the matching items, clearing and
        /// refilling RefList each time, so the filters combine with AND. Passing true first
        /// reassigns OriginRefList to RefList. Items whose value is null or of a type not handled
        /// here never match and are dropped.
        /// </summary>
        public void FilterAnwenden(bool xOriginList)
        {
            if (RefList == null)
            {
                return;
            }

            if (xOriginList)
            {
                RefList = OriginRefList;
            }

            foreach (var filterListItem in Adaptor.FilterListe)
            {
                // Despite its name, this list collects the items that match and are kept.
                var indicesToRemove = new List<object>();
                for (var i = 0; i < RefList.Count; i++)
                {
                    var value = NestedPropertyValueManager.GetNestedPropertyValue(RefList[i], filterListItem.Spalte);

                    var getIndex = false;
                    if (value is string)
                    {
                        if (filterListItem.FilterAusdruck == "CurrentKW")
                        {
                            // The expression CurrentKW compares the value in lower case with
                            // today's calendar week number from GetGermanCalendarWeek.
                            getIndex = Adaptor.Compare(filterListItem.Operator, value.ToString().ToLower(), DateTimeHelper.GetGermanCalendarWeek(DateTime.Now).ToString().ToLower());
                        }
                        else if (filterListItem.GrossKleinschreibungBeachten)
                        {
                            getIndex = Adaptor.Compare(filterListItem.Operator, value.ToString(), filterListItem.FilterAusdruck);
                        }
                        else
                        {
                            // Without GrossKleinschreibungBeachten, both sides are lower-cased, so
                            // Abc matches abc.
                            getIndex = Adaptor.Compare(filterListItem.Operator, value.ToString().ToLower(), filterListItem.FilterAusdruck.ToLower());
                        }
                    }

                    if (value is DateTime)
                    {
                        DateTime result;
                        // An expression that does not parse leaves the comparison value at the
                        // type's default; for example, abc on an int column compares with 0.
                        DateTime.TryParse(filterListItem.FilterAusdruck, out result);
                        getIndex = Adaptor.Compare(filterListItem.Operator, DateTime.Parse(value.ToString()), result);
                    }

                    if (value is int)
                    {
                        int result;
                        int.TryParse(filterListItem.FilterAusdruck, out result);
                        getIndex = Adaptor.Compare(filterListItem.Operator, int.Parse(value.ToString()), result);
                    }

                    if (value is long)
                    {
                        long result;
                        long.TryParse(filterListItem.FilterAusdruck, out result);
                        getIndex = Adaptor.Compare(filterListItem.Operator, long.Parse(value.ToString()), result);
                    }

                    if (value is decimal)
                    {
                        decimal result;
                        decimal.TryParse(filterListItem.FilterAusdruck, out result);
                        getIndex = Adaptor.Compare(filterListItem.Operator, decimal.Parse(value.ToString()), result);
                    }

                    if (value is double)
                    {
                        double result;
                        double.TryParse(filterListItem.FilterAusdruck, out result);
                        getIndex = Adaptor.Compare(filterListItem.Operator, double.Parse(value.ToString()), result);
                    }

                    if (value is bool)
                    {
                        bool result;
                        bool.TryParse(filterListItem.FilterAusdruck, out result);
                        getIndex = Adaptor.Compare(filterListItem.Operator, bool.Parse(value.ToString()), result);
                    }

                    if (getIndex)
                    {
                        indicesToRemove.Add(RefList[i]);
                    }
                }

                // Clearing and refilling keeps the same list object, so the binding stays on it.
                RefList.Clear();

                foreach (var item in indicesToRemove)
                {
                    RefList.Add(item);
                }
            }

            // Lets the parent browse update its buttons after each filtering.
            if (this.Parent is lanveNiaBrowse)
            {
                (this.Parent as lanveNiaBrowse)?.SetRemoveButtons();
            }

            Adaptor.UpdateFilterHeaderText();
        }

        /// <summary>
        /// Orders RefList by the adaptor's sort list: the first entry is the main key, and the
        /// others break ties, each ascending or descending. For date sorts and for paths through a
        /// collection property, items with empty sort text are set aside and appended after the
        /// sorted items.
        /// </summary>
        public void SortierungAnwenden( bool  xOriginList = false)
        {
            if(RefList == null)
            {
                return;
            }

            if(xOriginList)
            {
                RefList = OriginRefList;
            }

            var rList = RefList;

            // Nothing happens without sorts or items, or when the first item's main sort value is
            // null.
            if(Adaptor.SortierungsListe.Count == 0 || rList == null || rList.Count == 0 || NestedPropertyValueManager.GetNestedPropertyValue(rList[0], Adaptor.SortierungsListe[0].Spalte) == null)
            {
                return;
            }

            var isDate = false;
            var isArrayMember = false; // dont use array members from BList (test if this value is an enumerable)

            // For a dotted path such as A2.B, the second-to-last segment without digits, A, is
            // looked up as a property in the BusinessLayer assembly. If that property is a
            // collection, the path counts as an array member. If its type has a DateTime property
            // B, the sort counts as a date sort.
            var pInfoStrings = Adaptor.SortierungsListe[0].Spalte.Split('.');

            if(pInfoStrings.Length > 1)
            {
                var fieldName = pInfoStrings.Last();

                var boName = Regex.Replace(pInfoStrings.ElementAt(pInfoStrings.Length - 2),@"\d","");

                // Uses the first loaded assembly whose name contains BusinessLayer. The first type
                // whose property A has a property B decides the date check.
                var assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(xF => xF.GetName().Name.Contains("BusinessLayer"));
                if (assembly != null)
                {
                    foreach (var assemblyType in assembly.GetTypes())
                    {
                        if (assemblyType.GetProperties().FirstOrDefault(xF => xF.Name == boName) == null)
                        {
                            continue;
                        }

                        var bopInfo = assemblyType.GetProperties().FirstOrDefault(xF => xF.Name == boName);
                        if(typeof(IEnumerable).IsAssignableFrom(bopInfo.PropertyType))
                        {
                            isArrayMember = true;
                        }

                        var boPropInfo = bopInfo?.PropertyType.GetProperties().FirstOrDefault(xF => xF.Name == fieldName);

                        if (boPropInfo == null)
                        {
                            continue;
                        }

                        if (boPropInfo.PropertyType != typeof(DateTime))
                        {
                            break;
                        }

                        isDate = true;
                        break;
                    }
                }
            }

            var nullItems = new List<object>();

            // The date handling also applies when any item has a DateTime value for any sort
            // column.
            if(isDate || HasDateTimeValues(rList))
            {
                foreach (var sortierungsItem in Adaptor.SortierungsListe)
                {
                    // Empty means the value's text is empty. Such items are removed before
                    // sorting, so they end up after the sorted items whichever direction is
                    // chosen.
                    nullItems.AddRange(rList.Cast<object>()
                        .Where(xItem => !nullItems.Contains(xItem) && NestedPropertyValueManager.GetNestedPropertyValue(xItem, sortierungsItem.Spalte).ToString() == string.Empty));
                }

                foreach (var nullItem in nullItems)
                {
                    rList.Remove(nullItem);
                }
            }

            if(isArrayMember)
            {
                foreach (var sortierungsItem in Adaptor.SortierungsListe)
                {
                    foreach (var listItem in rList)
                    {
                        if (!nullItems.Contains(listItem) && NestedPropertyValueManager.GetNestedPropertyValue(listItem, sortierungsItem.Spalte).ToString() == string.Empty)
                        {
                            nullItems.Add(listItem);
                        }
                    }
                }

                foreach (var nullItem in nullItems)
                {
                    rList.Remove(nullItem);
                }
            }

            // Sorting works on a copy; RefList is refilled only after all keys are chained.
            var list = rList.OfType<object>().ToList();
            IOrderedEnumerable<object> orderedList;

            if (Adaptor.SortierungsListe[0].Sortierung == SortOrder.Ascending)
            {
                orderedList = list.OrderBy(x =>
                {
                    // The key is the value itself when it is IComparable and its text otherwise.
                    if(!(NestedPropertyValueManager.GetNestedPropertyValue(x, Adaptor.SortierungsListe[0].Spalte, "", null, true) is IComparable))
                    {
                        return NestedPropertyValueManager.GetNestedPropertyValue(x, Adaptor.SortierungsListe[0].Spalte, "", null, true).ToString();
                    }

                    return NestedPropertyValueManager.GetNestedPropertyValue(x, Adaptor.SortierungsListe[0].Spalte, "", null, true);
                });
            }
            else
            {
                orderedList = list.OrderByDescending(x =>
                    {
                        if (!(NestedPropertyValueManager.GetNestedPropertyValue(x, Adaptor.SortierungsListe[0].Spalte, "", null, true) is IComparable))
                        {
                            return NestedPropertyValueManager.GetNestedPropertyValue(x, Adaptor.SortierungsListe[0].Spalte, "", null, true).ToString();
                        }

                        return NestedPropertyValueManager.GetNestedPropertyValue(x, Adaptor.SortierungsListe[0].Spalte, "", null, true);
                    });
            }

            for (var i = 1; i < Adaptor.SortierungsListe.Count; i++)
            {
                if (Adaptor.SortierungsListe[i].Sortierung == SortOrder.Ascending)
                {
                    // The column name is copied into a local, because the lambdas run later in
                    // ToList, after the loop, and must each keep their own column.
                    var name = Adaptor.SortierungsListe[i].Spalte;
                    orderedList = orderedList.ThenBy(x =>
                        {
                            if (!(NestedPropertyValueManager.GetNestedPropertyValue(x, name, "", null, true) is IComparable))
                            {
                                return NestedPropertyValueManager.GetNestedPropertyValue(x, name, "", null, true).ToString();
                            }

                            return NestedPropertyValueManager.GetNestedPropertyValue(x, name, "", null, true);
                        });
                }
                else
                {
                    var name = Adaptor.SortierungsListe[i].Spalte;
                    orderedList = orderedList.ThenByDescending(x =>
                        {
                            if (!(NestedPropertyValueManager.GetNestedPropertyValue(x, name, "", null, true) is IComparable))
                            {
                                return NestedPropertyValueManager.GetNestedPropertyValue(x, name, "", null, true).ToString();
                            }

                            return NestedPropertyValueManager.GetNestedPropertyValue(x, name, "", null, true);
                        });

                }
            }

            // Items set aside are appended in the order they were found.
            rList = orderedList.ToList();
            foreach (var nullItem in nullItems)
            {
                rList.Add(nullItem);
            }

            // Clears and refills the same list object, so the binding stays on it.
            RefList.Clear();

            foreach (var item in rList)
            {
                RefList.Add(item);
            }

            // Updates the column header sort glyphs, and then lets the parent browse update its
            // buttons.
            Adaptor.UpdateSortGlyphs();

            if (this.Parent is lanveNiaBrowse)
            {
                (this.Parent as lanveNiaBrowse)?.SetRemoveButtons();
            }
        }

        /// <summary>
        /// True as soon as any item has a DateTime value for any of the sort columns.
        /// </summary>
        private bool HasDateTimeValues(IEnumerable xList)
        {
            foreach (var sortierungsItem in Adaptor.SortierungsListe)
            {
                if (xList.Cast<object>().Any(xItem => NestedPropertyValueManager.GetNestedPropertyValue(xItem, sortierungsItem.Spalte) is DateTime))
                {
                    return true;
                }
            }
            return false;
        }

        private bool HasKwValues(IEnumerable xList)
        {
            foreach (var sortierungsItem in Adaptor.SortierungsListe)
            {
                
            }
            return false;
        }

        /// <summary>
        /// Handles the drop in four branches, tried in order: a copied TreeNode adds a column
        /// setting, copied rows from another grid are inserted, moved rows are inserted and removed
        /// from their source, and any other copy reorders the dragged rows of this grid. Each
        /// branch that changes RefList raises ItemDragDropEvent.
        /// </summary>
        private void DataGridViewBrowseDragDrop(object xSender, DragEventArgs xE)
        {
            if (xE.Effect == DragDropEffects.Copy && xE.Data.GetData(typeof(TreeNode)) != null)
            {
                // A tree node becomes a TableSettingColumn: the node text is the column name, the
                // node name the data property path, and a PropertyInfo tag supplies the data type.
                // In this case RefList holds column settings.
                _DragBrowseBOList = null;
                var pt = dataGridViewBrowse.PointToClient(new Point(xE.X, xE.Y));
                var hitTest = dataGridViewBrowse.HitTest(pt.X, pt.Y);
                var tblEinstellung = new TableSettingColumn();
                var treeNode = (TreeNode)xE.Data.GetData(typeof(TreeNode));
                tblEinstellung.ColumnName = treeNode.Text;
                tblEinstellung.ID = Guid.NewGuid();
                var backupItemTag = treeNode.Name;
                
                // A path containing .Item. asks for an element number and puts it in place of
                // Item. The node name is changed only while the column is built and is restored
                // afterwards.
                if (treeNode.Name.IndexOf(".Item.", StringComparison.Ordinal) > 0)
                {
                    var elementNummernAbfrage = new lanveNiaListItemAbfrage();
                    if (elementNummernAbfrage.ShowDialog() == DialogResult.OK)
                    {
                        treeNode.Name = treeNode.Name.Replace(".Item.", "." + elementNummernAbfrage.ElementNum);
                    }
                }

                tblEinstellung.ColumnDataPropertyName = treeNode.Name;
                tblEinstellung.ColumnFrozen = false;

                if (treeNode.Tag is PropertyInfo)
                {
                    tblEinstellung.DataType = (treeNode.Tag as PropertyInfo).PropertyType.ToString();
                }

                // Dropped on a cell, the column is inserted at that row; dropped on empty space,
                // it is appended. Other hit types add nothing, but the event is still raised.
                if (hitTest.Type == DataGridViewHitTestType.Cell)
                {
                    RefList.Insert(hitTest.RowIndex, tblEinstellung);
                }

                if (hitTest.Type == DataGridViewHitTestType.None)
                {
                    RefList.Add(tblEinstellung);
                }

                treeNode.Name = backupItemTag;

                InDragDropEvent = false;

                ItemDragDropEvent?.Invoke(this,new ubItemDragDropEventArgs());
                return;
            }

            // Copy of rows dragged from another grid. Each item is inserted at the target row, or
            // appended when the pointer is not over a row, and an event is raised for each item.
            if (xE.Effect == DragDropEffects.Copy && xE.Data.GetData(typeof(List<BrowseBODragDrop>)) != null)
            {
                var pt = dataGridViewBrowse.PointToClient(new Point(xE.X, xE.Y));
                var hitTest = dataGridViewBrowse.HitTest(pt.X, pt.Y);
                List<BrowseBODragDrop> logItem;
                try
                {
                    logItem = (List<BrowseBODragDrop>)xE.Data.GetData(typeof(List<BrowseBODragDrop>));
                }
                catch (Exception ex)
                {
                    logItem = null;
                }

                if (logItem == null || logItem.Count <= 0)
                {
                    return;
                }

                // Rows dragged from this same grid skip this branch and reach the reorder branch
                // at the end.
                if (logItem[0].OriginName != this.Name)
                {
                    foreach (var item in logItem)
                    {
                        if (RefList == null)
                        {
                            // A null RefList is replaced by a new list of ubBrowseObject, which
                            // goes through the RefList setter.
                            RefList = new List<ubBrowseObject>();
                        }

                        RefList.Insert(hitTest.RowIndex == -1 ? RefList.Count : hitTest.RowIndex, item.RefBrowseBO);

                        InDragDropEvent = false;

                        ItemDragDropEvent?.Invoke(this, new ubItemDragDropEventArgs() { DragDropItem = new BrowseBODragDrop() {RefBrowseBO = item.RefBrowseBO }, NewIndex = hitTest.RowIndex });
                    }
                    _RowSourceHitTest = null;
                    return;
                }
            }

            // Move of rows: each item is inserted here and removed from its source. The source is
            // found by its origin name among the parent form's controls and the item by its
            // ubBoBase ID. When no control has that name, the item is removed from every browse
            // grid on the other forms owned by the main form.
            if (xE.Effect == DragDropEffects.Move && xE.Data.GetData(typeof(List<BrowseBODragDrop>)) != null)
            {
                var pt = dataGridViewBrowse.PointToClient(new Point(xE.X, xE.Y));
                var hitTest = dataGridViewBrowse.HitTest(pt.X, pt.Y);
                List<BrowseBODragDrop> logItem;

                try
                {
                    logItem = (List<BrowseBODragDrop>)xE.Data.GetData(typeof(List<BrowseBODragDrop>));
                }
                catch (Exception ex)
                {
                    logItem = null;
                }

                if (logItem == null || logItem.Count <= 0)
                {
                    return;
                }

                lock (logItem)
                {
                    for (var i = 0; i < logItem.Count; i++)
                    {
                        RefList.Insert(hitTest.RowIndex == -1 ? RefList.Count : hitTest.RowIndex, logItem[i].RefBrowseBO);

                        if (this.ParentForm != null)
                        {
                            var filterMembers = this.ParentForm.Controls.Find(logItem[i].OriginName, true);

                            if (filterMembers.Any())
                            {
                                if (filterMembers[0] is lanveNiaBrowseGrid)
                                {
                                    var cnt = 0;
                                    // Finds the index of the item in the source grid by comparing
                                    // ubBoBase IDs.
                                    foreach (var refBrowseBo in ((lanveNiaBrowseGrid)filterMembers[0]).RefList)
                                    {
                                        var refBo1 = refBrowseBo as ubBoBase;
                                        var refBo2 = logItem[i].RefBrowseBO as ubBoBase;

                                        if (refBo2 != null && refBo1 != null && refBo1.ID == refBo2.ID)
                                        {
                                            break;
                                        }

                                        cnt++;
                                    }

                                    ((lanveNiaBrowseGrid)filterMembers[0]).RefList.RemoveAt(cnt);

                                    InDragDropEvent = false;
                                    ((lanveNiaBrowseGrid)filterMembers[0]).InDragDropEvent = false;

                                    ItemDragDropEvent?.Invoke(this, new ubItemDragDropEventArgs() { NewIndex = hitTest.RowIndex, DragDropItem = new BrowseBODragDrop() {RefBrowseBO = logItem[i].RefBrowseBO, NewIndex = hitTest.RowIndex } });
                                }
                            }
                            else
                            {
                                var refObject = logItem[i].RefBrowseBO;

                                // Searches every form owned by the main form except this grid's
                                // form, together with the forms those own. From each grid found,
                                // the first item with the same ID is removed and the grid's
                                // selection cleared.
                                foreach (Form pForm in SchedMainManager.HandleForm.OwnedForms)
                                {
                                    if (pForm == this.ParentForm)
                                    {
                                        continue;
                                    }

                                    var filterList = FindControlByType<lanveNiaBrowseGrid>(pForm, true);

                                    foreach (Form nForm in pForm.OwnedForms)
                                    {
                                        var subFilterList = FindControlByType<lanveNiaBrowseGrid>(nForm, true);
                                        if(subFilterList.Any())
                                        {
                                            filterList.AddRange(subFilterList);
                                        }
                                    }

                                    if(filterList.Any())
                                    {
                                        foreach (lanveNiaBrowseGrid grid in filterList)
                                        {
                                            var cnt = 0;
                                            grid.InDragDropEvent = false;
                                            foreach (var refBrowseBo in grid.RefList)
                                            {
                                                var refBo1 = refBrowseBo as ubBoBase;
                                                var refBo2 = logItem[i].RefBrowseBO as ubBoBase;

                                                if (refBo2 != null && refBo1 != null && refBo1.ID == refBo2.ID)
                                                {
                                                    grid.RefList.RemoveAt(cnt);
                                                    grid.RefDataGridView.ClearSelection();
                                                    break;
                                                }
                                                cnt++;
                                            }
                                        }
                                    }
                                }
                                InDragDropEvent = false;

                                ItemDragDropEvent?.Invoke(this, new ubItemDragDropEventArgs() { NewIndex = hitTest.RowIndex, DragDropItem = new BrowseBODragDrop() { RefBrowseBO = refObject, NewIndex = hitTest.RowIndex } });
                            }
                        }
                    }
                }
                _RowSourceHitTest = null;
                return;
            }

            var markItems = new List<MarkedCellItem>();

            // Reorder within this grid. Only a drop on a cell of a row other than the drag start,
            // with a non-empty drag list, moves anything. A drop outside the cells discards the
            // drag list.
            if(xE.Effect == DragDropEffects.Copy && xE.Data.GetData(typeof(TreeNode)) == null)
            {
                var ptDd = dataGridViewBrowse.PointToClient(new Point(xE.X, xE.Y));
                var hitTest = dataGridViewBrowse.HitTest(ptDd.X, ptDd.Y);
                if(_DragBrowseBOList == null)
                {
                    return;
                }

                if (hitTest.Type != DataGridViewHitTestType.Cell)
                {
                    _DragBrowseBOList.Clear();
                    _DragBrowseBOList = null;
                    return;
                }

                var firstRow = dataGridViewBrowse.FirstDisplayedScrollingRowIndex;
                var item = new BrowseBODragDrop();
                if (_RowSourceHitTest != null && _RowSourceHitTest.RowIndex != hitTest.RowIndex && _DragBrowseBOList.Count > 0)
                {
                    HasReordered = true;
                    var activeBrowseGrid = this.Parent as lanveNiaBrowse;
                    // Calls SetTableLocking for the parent browse's machine before the order
                    // changes.
                    if(activeBrowseGrid != null && activeBrowseGrid.RefMaschine != null)
                    {
                        TableLockingManager.SetTableLocking(activeBrowseGrid.RefMaschine);
                    }
                    // Items move in ascending origin order when the target lies below the first
                    // item's origin, and in descending order otherwise. Each is removed and
                    // inserted at the target index, which keeps their relative order: rows 2 and 3
                    // dropped on 6 end at 5 and 6, and rows 5 and 6 dropped on 1 end at 1 and 2.
                    foreach (var itemDnD in hitTest.RowIndex > _DragBrowseBOList[0].OriginIndex ? _DragBrowseBOList.OrderBy(xF => xF.OriginIndex).ToList() : _DragBrowseBOList.OrderByDescending(xF => xF.OriginIndex).ToList())
                    {
                        var id = NestedPropertyValueManager.GetNestedPropertyValue(itemDnD.RefBrowseBO, "ID");
                        if (!string.IsNullOrEmpty(id?.ToString()))
                        {
                            // Each moved item with an ID is remembered for reselection, with the
                            // current cell's row and column as the fallback position.
                            var bosmarkedItem = new MarkedCellItem { ID = id.ToString(), RowIndex = dataGridViewBrowse.CurrentCell.RowIndex, CellIndex = dataGridViewBrowse.CurrentCell.ColumnIndex };
                            markItems.Add(bosmarkedItem);
                        }

                        RefList.Remove(itemDnD.RefBrowseBO);
                        RefList.Insert(hitTest.RowIndex, itemDnD.RefBrowseBO);

                        itemDnD.NewIndex = hitTest.RowIndex;
                        item = itemDnD;
                        // With MaschinenlisteArbeitsgaengeMitverschieben on, the other work steps
                        // with the same Betaufnr that are not istIstArbgang are taken out and put
                        // back around the moved one in Arbposnr order, forming one block.
                        if (SettingsHelper.ExtSetting.MaschinenlisteArbeitsgaengeMitverschieben && itemDnD.RefBrowseBO.GetType() == typeof(ubBoArbeitsgang))
                        {
                            // Alle Arbeitsgänge sollen mitverschoben werden ...
                            var arbeitsgang = itemDnD.RefBrowseBO as ubBoArbeitsgang;
                            if (arbeitsgang != null)
                            {
                                var agList = RefList.Cast<ubBoArbeitsgang>().ToList().FindAll(xF => xF.BetaufItem.Betaufnr == arbeitsgang.BetaufItem.Betaufnr && !xF.istIstArbgang()).OrderBy(xF => xF.Arbposnr).ToList();

                                foreach (var ag in agList.FindAll(xF => xF.Arbposnr != arbeitsgang.Arbposnr))
                                {
                                    RefList.Remove(ag);
                                }

                                // When the moved step has the highest Arbposnr, each of the others
                                // is inserted right before it in ascending order; for example, 10
                                // and 20 before 30 give 10, 20, 30.
                                if (agList.OrderBy(xF => xF.Arbposnr).Last() == arbeitsgang)
                                {
                                    //Von oben nach unten
                                    foreach (var ag in agList.FindAll(xF => xF.Arbposnr != arbeitsgang.Arbposnr))
                                    {
                                        var index = RefList.IndexOf(arbeitsgang);
                                        if (ag.Arbposnr > arbeitsgang.Arbposnr)
                                        {
                                            RefList.Insert(index + 1, ag);
                                        }
                                        else
                                        {
                                            RefList.Insert(index, ag);
                                        }
                                    }
                                }
                                else
                                {
                                    //Von unten nach oben
                                    var insertedBelow = 0;
                                    // Otherwise the others come in descending order. Higher ones
                                    // go right after the moved step and push each other back.
                                    // Lower ones go before it, with insertedBelow placing each new
                                    // one ahead of those already placed. For 10 and 30 around a
                                    // moved 20, this gives 10, 20, 30.
                                    foreach (var ag in agList.FindAll(xF => xF.Arbposnr != arbeitsgang.Arbposnr).OrderByDescending(xF => xF.Arbposnr))
                                    {
                                        var index = RefList.IndexOf(arbeitsgang);
                                        if (ag.Arbposnr > arbeitsgang.Arbposnr)
                                        {
                                            RefList.Insert(index + 1, ag);
                                        }
                                        else
                                        {
                                            RefList.Insert(index - insertedBelow++, ag);
                                        }
                                    }
                                }

                            }   
                        }
                    }
                }
                // Clears the drag state; SelectionChanged creates a new drag list on the next
                // selection.
                _DragBrowseBOList = null;
                _RowSourceHitTest = null;

                dataGridViewBrowse.ClearSelection();
                dataGridViewBrowse.CurrentCell = dataGridViewBrowse.Rows[hitTest.RowIndex].Cells[0];

                MarkRowsByMarkedItemList(markItems);

                // Restores the scroll position from before the drop.
                if (firstRow > -1)
                {
                    dataGridViewBrowse.FirstDisplayedScrollingRowIndex = firstRow;
                }
                var args = new ubItemDragDropEventArgs
                {
                    DragDropItem = item
                };

                InDragDropEvent = false;

                ItemDragDropEvent?.Invoke(this, args);
            }
        }

        /// <summary>
        /// Finds all controls by Type
        /// </summary>
        /// <returns>The found controls</returns>
        public static List<T> FindControlByType<T>(Control mainControl, bool getAllChild = false) where T : Control
        {
            var controlist = new List<T>();
            for (var i = 0; i < mainControl.Controls.Count; i++)
            {
                if(mainControl.Controls[i] is T)
                {
                    controlist.Add((T)mainControl.Controls[i]);
                }

                // With getAllChild, every child is searched as well, depth first, including the
                // children of controls that already matched.
                if(getAllChild)
                {
                    controlist.AddRange(FindControlByType<T>(mainControl.Controls[i], getAllChild));
                }
                
            }

            return controlist;
        }

        /// <summary>
        /// Every drag that enters the grid gets Copy, or Move when DragDropMove is set.
        /// </summary>
        private void DataGridViewBrowseDragEnter(object xSender, DragEventArgs xE)
        {
            var dragMode = DragDropEffects.Copy;
            if (DragDropMove)
            {
                dragMode = DragDropEffects.Move;
            }

            if (_DragBrowseBOList != null && _DragBrowseBOList.Count > 0)
            {
                xE.Effect = dragMode;
                return;
            }
            xE.Effect = dragMode;
        }

        /// <summary>
        /// Records the drag source hit test and, for text cells of data rows, the bound item. A
        /// right click opens the context menu 10 pixels right of and below the cursor.
        /// </summary>
        private void DataGridViewBrowseMouseDown(object xSender, MouseEventArgs xE)
        {
            _RowSourceHitTest = dataGridViewBrowse.HitTest(xE.X, xE.Y);
            if (_RowSourceHitTest.RowIndex != -1 && _RowSourceHitTest.ColumnIndex != -1 && dataGridViewBrowse.Rows[_RowSourceHitTest.RowIndex].Cells[_RowSourceHitTest.ColumnIndex] is DataGridViewTextBoxCell)
            {
                try
                {
                    _CurrentObject = dataGridViewBrowse.Rows[_RowSourceHitTest.RowIndex].DataBoundItem;
                }
                catch (Exception ex)
                {
                    _CurrentObject = null;
                }
            }

            if (xE.Button != MouseButtons.Right)
            {
                return;
            }

            contextMenuStripGridSettings.Show(Cursor.Position.X + 10, Cursor.Position.Y + 10);
        }

        /// <summary>
        /// Starts a drag of _DragBrowseBOList when the left button moves with dragging allowed and
        /// the list has items. The pointer must not be over a column header or a row already in the
        /// list, so the drag begins once the pointer leaves the dragged rows.
        /// </summary>
        public virtual void DataGridViewBrowseMouseMove(object xSender, MouseEventArgs xE)
        {
            if (Disposing || IsDisposed)
            {
                return;
            }

            if (xE.Button != MouseButtons.Left || (!DragDropReorderAllowed && !DragDropAllowed))
            {
                return;
            }

            var hittest = dataGridViewBrowse.HitTest(xE.X, xE.Y);

            if(hittest != null && hittest.Type == DataGridViewHitTestType.ColumnHeader)
            {
                return;
            }
            
            if(_DragBrowseBOList != null && hittest != null && _DragBrowseBOList.FirstOrDefault(xF => xF.OriginIndex == hittest.RowIndex) != null)
            {
                return;
            }

            if (_DragBrowseBOList == null || _DragBrowseBOList.Count <= 0 || RefList.Count <= 0)
            {
                return;
            }

            // When the first item is not a ubBoArbeitsgang, the drag starts without further
            // checks.
            if(RefList[0].GetType() != typeof(ubBoArbeitsgang))
            {
                ItemDragDropStartEvent?.Invoke(this, new ubItemDragDropEventArgs());
                InDragDropEvent = true;
                DoDragDrop(_DragBrowseBOList, DragDropEffects.All);
                return;
            }

            var draggable = true;

            var tableLockingInfo = new TableLockingInfo();

            var activeBrowseGrid = this.Parent as lanveNiaBrowse;

            if (activeBrowseGrid != null && activeBrowseGrid.RefMaschine != null)
            {
                // A locked machine table shows who locked it and since when. It then starts a drag
                // with no allowed effect, for which DragOver shows no feedback.
                if (TableLockingManager.IsTableLocked(activeBrowseGrid.RefMaschine, ref tableLockingInfo))
                {
                    NotificationManager.ShowNotification(string.Format("Diese Tabelle ist seit {0} Uhr durch den Benutzer {1} zur Planung gesperrt!", tableLockingInfo.Zeitpunkt, tableLockingInfo.Username), ubEnumHinweisArt.Plausibilitaetsverstoss, false);
                    DoDragDrop(_DragBrowseBOList, DragDropEffects.None);
                    return;
                }
            }

            foreach (var browseBODragDrop in _DragBrowseBOList)
            {
                var arb = browseBODragDrop.RefBrowseBO as ubBoArbeitsgang;
                if (arb != null)
                { 
                    // An istIstArbgang step that is not FertigenBeendet, or any fixed step, stops
                    // the whole selection from moving.
                    if ((arb.istIstArbgang() && arb.Zustand != ubEnumArbgangZustand.FertigenBeendet) || arb.Fixiert)
                    {
                        draggable = false;
                    }
                }
            }

            if (draggable)
            {
                ItemDragDropStartEvent?.Invoke(this, new ubItemDragDropEventArgs());
                InDragDropEvent = true;
                DoDragDrop(_DragBrowseBOList, DragDropEffects.All);
            }
            else
            {
                NotificationManager.ShowNotification("Dieser Arbeitsgang kann nicht verschoben werden!", ubEnumHinweisArt.Plausibilitaetsverstoss, false);
                DoDragDrop(_DragBrowseBOList, DragDropEffects.None);
            }
        }

        /// <summary>
        /// Reselects rows after the rows were rebuilt. It walks RefList alongside the grid rows and
        /// selects, in the first entry's column, the first row whose ID is in the list, making that
        /// cell current. Rows with an ID that come earlier get their first visible cell unselected.
        /// </summary>
        private void MarkRowsByMarkedItemList(List<MarkedCellItem> xMarkedCellItemList)
        {
            var cnt = 0;
            if (xMarkedCellItemList == null || xMarkedCellItemList.Count <= 0)
            {
                return;
            }

            if(HasReordered)
            {
                // Once a reorder has happened, pending window messages are processed first.
                Application.DoEvents();
            }

            var hasFoundIt = false;

            foreach (var rowBo in RefList)
            {
                if(cnt >= dataGridViewBrowse.Rows.Count)
                {
                    break;
                }

                var id = NestedPropertyValueManager.GetNestedPropertyValue(rowBo, "ID");

                if(id != null)
                {
                    if (xMarkedCellItemList.FindIndex(xF => xF.ID == id.ToString()) > -1)
                    {
                        dataGridViewBrowse.Rows[cnt].Cells[xMarkedCellItemList[0].CellIndex].Selected = true;

                        dataGridViewBrowse.CurrentCell = dataGridViewBrowse.Rows[cnt].Cells[xMarkedCellItemList[0].CellIndex];

                        hasFoundIt = true;
                        break;
                    }

                    for (var j = 0; j < dataGridViewBrowse.Rows[cnt].Cells.Count; j++)
                    {
                        if (!dataGridViewBrowse.Rows[cnt].Cells[j].Visible)
                        {
                            continue;
                        }

                        dataGridViewBrowse.Rows[cnt].Cells[j].Selected = false;
                        break;
                    }
                    cnt++;
                }
            }

            // Without an ID match, falls back to the first entry's row and column if that row
            // still exists.
            if (hasFoundIt || dataGridViewBrowse.Rows.Count <= xMarkedCellItemList[0].RowIndex)
            {
                return;
            }

            dataGridViewBrowse.Rows[xMarkedCellItemList[0].RowIndex].Cells[xMarkedCellItemList[0].CellIndex].Selected = true;

            dataGridViewBrowse.CurrentCell = dataGridViewBrowse.Rows[xMarkedCellItemList[0].RowIndex].Cells[xMarkedCellItemList[0].CellIndex];
        }

        /// <summary>
        /// Clears the search row and repaints, so the red frame disappears. Nothing happens when no
        /// search row is set.
        /// </summary>
        public void QuitSearch()
        {
            if (_CurrentSearchedRowIndex == -1)
            {
                return;
            }

            _CurrentSearchedRowIndex = -1;
            this.Refresh();
        }

        /// <summary>
        /// When Escape is pressed during a drag, resets InDragDropEvent here and on every browse
        /// grid of the other forms owned by the main form and the forms those own, because a
        /// cancelled drag reaches no drop handler.
        /// </summary>
        private void dataGridViewBrowse_QueryContinueDrag(object xSender, QueryContinueDragEventArgs xE)
        {
            if (!xE.EscapePressed)
            {
                return;
            }

            InDragDropEvent = false;
            foreach (Form pForm in SchedMainManager.HandleForm.OwnedForms)
            {
                if (pForm == this.ParentForm)
                {
                    continue;
                }

                var filterList = FindControlByType<lanveNiaBrowseGrid>(pForm, true);

                foreach (Form nForm in pForm.OwnedForms)
                {
                    var subFilterList = FindControlByType<lanveNiaBrowseGrid>(nForm, true);
                    if(subFilterList.Any())
                    {
                        filterList.AddRange(subFilterList);
                    }
                }

                if(filterList.Any())
                {
                    foreach (lanveNiaBrowseGrid grid in filterList)
                    {
                        grid.InDragDropEvent = false;
                    }
                }
            }
        }

        #region Components

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private BRIRITOR.DataGrid.BRIRITORDataGridView dataGridViewBrowse;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGridSettings;
        private System.Windows.Forms.ToolStripMenuItem GridSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ansichtviewÖffnenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem volltextsucheToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tabelleExportierenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schriftgroesseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vergroessernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verkleinernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortierungenToolStripMenuItem;

        /// <summary>
        /// Disposes the designer components. The tooltip host and the memo windows are disposed by
        /// CloseGrid, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: the grid fills a panel, uses cell selection and accepts drops, and all
        /// its events are wired to the handlers above. The context menu is built here too, with
        /// Ctrl+F as the full-text search shortcut.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaBrowseGrid));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridViewBrowse = new BRIRITOR.DataGrid.BRIRITORDataGridView();
            this.contextMenuStripGridSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.GridSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortierungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.schriftgroesseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vergroessernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verkleinernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabelleExportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ansichtviewÖffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.volltextsucheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBrowse)).BeginInit();
            this.contextMenuStripGridSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridViewBrowse);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(613, 349);
            this.panel1.TabIndex = 2;
            // 
            // dataGridViewBrowse
            // 
            this.dataGridViewBrowse.AllowDrop = true;
            this.dataGridViewBrowse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewBrowse.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBrowse.Name = "dataGridViewBrowse";
            this.dataGridViewBrowse.RowHeadersWidth = 30;
            this.dataGridViewBrowse.RowTemplate.Height = 30;
            this.dataGridViewBrowse.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewBrowse.Size = new System.Drawing.Size(613, 349);
            this.dataGridViewBrowse.TabIndex = 2;
            this.dataGridViewBrowse.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DataGridViewBrowseCellBeginEdit);
            this.dataGridViewBrowse.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewBrowseCellEnter);
            this.dataGridViewBrowse.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewBrowseCellMouseClick);
            this.dataGridViewBrowse.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewBrowseCellMouseDoubleClick);
            this.dataGridViewBrowse.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewBrowseCellMouseLeave);
            this.dataGridViewBrowse.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.DataGridViewBrowseCellToolTipTextNeeded);
            this.dataGridViewBrowse.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewBrowseColumnHeaderMouseClick);
            this.dataGridViewBrowse.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DataGridViewBrowseColumnWidthChanged);
            this.dataGridViewBrowse.CurrentCellChanged += new System.EventHandler(this.DataGridViewBrowseCurrentCellChanged);
            this.dataGridViewBrowse.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewBrowseRowEnter);
            this.dataGridViewBrowse.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DataGridViewBrowseRowPostPaint);
            this.dataGridViewBrowse.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DataGridViewBrowseScroll);
            this.dataGridViewBrowse.SelectionChanged += new System.EventHandler(this.DataGridViewBrowseSelectionChanged);
            this.dataGridViewBrowse.EnabledChanged += new System.EventHandler(this.DataGridViewBrowseEnabledChanged);
            this.dataGridViewBrowse.DragDrop += new System.Windows.Forms.DragEventHandler(this.DataGridViewBrowseDragDrop);
            this.dataGridViewBrowse.DragEnter += new System.Windows.Forms.DragEventHandler(this.DataGridViewBrowseDragEnter);
            this.dataGridViewBrowse.DragOver += new System.Windows.Forms.DragEventHandler(this.DataGridViewBrowseDragOver);
            this.dataGridViewBrowse.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.dataGridViewBrowse_QueryContinueDrag);
            this.dataGridViewBrowse.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataGridViewBrowseKeyDown);
            this.dataGridViewBrowse.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DataGridViewBrowseKeyUp);
            this.dataGridViewBrowse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridViewBrowseMouseDown);
            this.dataGridViewBrowse.MouseEnter += new System.EventHandler(this.DataGridViewBrowseMouseEnter);
            this.dataGridViewBrowse.MouseLeave += new System.EventHandler(this.DataGridViewBrowseMouseLeave);
            this.dataGridViewBrowse.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DataGridViewBrowseMouseMove);
            this.dataGridViewBrowse.Resize += new System.EventHandler(this.DataGridViewBrowseResize);
            // 
            // contextMenuStripGridSettings
            // 
            this.contextMenuStripGridSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
                {
                    this.GridSettingsToolStripMenuItem,
                    this.filterToolStripMenuItem,
                    this.sortierungenToolStripMenuItem,
                    this.toolStripSeparator1,
                    this.schriftgroesseToolStripMenuItem,
                    this.tabelleExportierenToolStripMenuItem,
                    this.ansichtviewÖffnenToolStripMenuItem,
                    this.volltextsucheToolStripMenuItem
                });
            this.contextMenuStripGridSettings.Name = "contextMenuStrip1";
            this.contextMenuStripGridSettings.Size = new System.Drawing.Size(185, 164);
            this.contextMenuStripGridSettings.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripGridSettingsOpening);
            // 
            // GridSettingsToolStripMenuItem
            // 
            this.GridSettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GridSettingsToolStripMenuItem.Image")));
            this.GridSettingsToolStripMenuItem.Name = "GridSettingsToolStripMenuItem";
            this.GridSettingsToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.GridSettingsToolStripMenuItem.Text = "Grideinstellungen";
            this.GridSettingsToolStripMenuItem.Click += new System.EventHandler(this.GridSettingsToolStripMenuItemClick);
            // 
            // filterToolStripMenuItem
            // 
            this.filterToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("filterToolStripMenuItem.Image")));
            this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
            this.filterToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.filterToolStripMenuItem.Text = "Filter";
            // 
            // sortierungenToolStripMenuItem
            // 
            this.sortierungenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("sortierungenToolStripMenuItem.Image")));
            this.sortierungenToolStripMenuItem.Name = "sortierungenToolStripMenuItem";
            this.sortierungenToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.sortierungenToolStripMenuItem.Text = "Sortierungen";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // schriftgroesseToolStripMenuItem
            // 
            this.schriftgroesseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                {
                    this.vergroessernToolStripMenuItem,
                    this.verkleinernToolStripMenuItem
                });
            this.schriftgroesseToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("schriftgroesseToolStripMenuItem.Image")));
            this.schriftgroesseToolStripMenuItem.Name = "schriftgroesseToolStripMenuItem";
            this.schriftgroesseToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.schriftgroesseToolStripMenuItem.Text = "Schriftgröße";
            // 
            // vergroessernToolStripMenuItem
            // 
            this.vergroessernToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("vergroessernToolStripMenuItem.Image")));
            this.vergroessernToolStripMenuItem.Name = "vergroessernToolStripMenuItem";
            this.vergroessernToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.vergroessernToolStripMenuItem.Text = "Vergrößern";
            this.vergroessernToolStripMenuItem.Click += new System.EventHandler(this.VergroessernToolStripMenuItemClick);
            // 
            // verkleinernToolStripMenuItem
            // 
            this.verkleinernToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("verkleinernToolStripMenuItem.Image")));
            this.verkleinernToolStripMenuItem.Name = "verkleinernToolStripMenuItem";
            this.verkleinernToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.verkleinernToolStripMenuItem.Text = "Verkleinern";
            this.verkleinernToolStripMenuItem.Click += new System.EventHandler(this.VerkleinernToolStripMenuItemClick);
            // 
            // tabelleExportierenToolStripMenuItem
            // 
            this.tabelleExportierenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("tabelleExportierenToolStripMenuItem.Image")));
            this.tabelleExportierenToolStripMenuItem.Name = "tabelleExportierenToolStripMenuItem";
            this.tabelleExportierenToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.tabelleExportierenToolStripMenuItem.Text = "Tabelle exportieren";
            this.tabelleExportierenToolStripMenuItem.Click += new System.EventHandler(this.TabelleExportierenToolStripMenuItemClick);
            // 
            // ansichtviewÖffnenToolStripMenuItem
            // 
            this.ansichtviewÖffnenToolStripMenuItem.Enabled = false;
            this.ansichtviewÖffnenToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ansichtviewÖffnenToolStripMenuItem.Image")));
            this.ansichtviewÖffnenToolStripMenuItem.Name = "ansichtviewÖffnenToolStripMenuItem";
            this.ansichtviewÖffnenToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ansichtviewÖffnenToolStripMenuItem.Text = "Viewfenster öffnen";
            this.ansichtviewÖffnenToolStripMenuItem.Click += new System.EventHandler(this.AnsichtviewOeffnenToolStripMenuItemClick);
            // 
            // volltextsucheToolStripMenuItem
            // 
            this.volltextsucheToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("volltextsucheToolStripMenuItem.Image")));
            this.volltextsucheToolStripMenuItem.Name = "volltextsucheToolStripMenuItem";
            this.volltextsucheToolStripMenuItem.ShortcutKeys = Keys.F | Keys.Control;
            this.volltextsucheToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.volltextsucheToolStripMenuItem.Text = "Volltextsuche";
            this.volltextsucheToolStripMenuItem.Click += new System.EventHandler(this.VolltextsucheToolStripMenuItemClick);
            // 
            // lanveNiaBrowseGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "lanveNiaBrowseGrid";
            this.Size = new System.Drawing.Size(613, 349);
            this.Load += new System.EventHandler(this.LeitstandBrowseGridLoad);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBrowse)).EndInit();
            this.contextMenuStripGridSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Data for ItemDragDropEvent: the inserted or moved item and, where set, the target row
        /// index, which is -1 when the drop was not over a row.
        /// </summary>
        public class ubItemDragDropEventArgs : EventArgs
        {
            public BrowseBODragDrop DragDropItem { get; set; }
            public int NewIndex { get; set; }
        }

        /// <summary>
        /// Data for OnCellEndEdited. PropertyName is the upper-cased data property path. NewValue
        /// and OldValue mean different things in the direct and the object-lookup paths of the edit
        /// handler.
        /// </summary>
        public class CellEndEditEventArgs : EventArgs
        {
            public CellEndEditEventArgs(object xDataobject,string xPropertyName, int xColumnIndex, int xRowIndex, object xNewValue = null, object xOldValue = null)
            {
                DataObject = xDataobject;
                PropertyName = xPropertyName;
                ColumnIndex = xColumnIndex;
                RowIndex = xRowIndex;
                NewValue = xNewValue;
                OldValue = xOldValue;
            }

            public object DataObject { get; set; }
            public string PropertyName { get; set; }
            public int ColumnIndex { get; set; }
            public object NewValue { get; set; }
            public object OldValue { get; set; }
            public int RowIndex { get; set; }
        }

        /// <summary>
        /// ID and cell position of a selected row, saved before the rows are rebuilt so the
        /// selection can be found again.
        /// </summary>
        private class MarkedCellItem
        {
            public int CellIndex { get; set; }
            public string ID { get; set; }
            public int RowIndex { get; set; }
        }
    }
}
