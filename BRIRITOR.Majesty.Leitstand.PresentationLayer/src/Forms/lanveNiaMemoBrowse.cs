using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaMemoBrowse : lanveNiaMetroForm
    {
        #region Members

        private readonly DataGridViewCell _RefCell;
        private readonly lanveNiaBrowseGrid _RefLeitstandBrowseGrid;
        private int _RowIndex;


        #endregion

        #region Construtor

        /// <summary>
        /// Editor for one grid column. The row can change through RefreshText, but the column
        /// always stays that of the clicked cell.
        /// </summary>
        public lanveNiaMemoBrowse(lanveNiaBrowseGrid xRefLeitstandBrowseGrid, DataGridViewCell xClickedCell)
        {
            if (xClickedCell == null)
                return;

            _RefLeitstandBrowseGrid = xRefLeitstandBrowseGrid;
            _RefCell = xClickedCell;
            _RowIndex = _RefCell.RowIndex;
            
            this.InitializeComponent();

            // The designer already attached TextChanged. Detaching it while the cell text is
            // loaded keeps the load from being validated and written back into the bound item.
            this.txtMemo.TextChanged -= TxtMemoTextChanged;
            this.txtMemo.ReadOnly = _RefCell.ReadOnly;
            if (xClickedCell.FormattedValue != null)
                this.txtMemo.Text = xClickedCell.FormattedValue.ToString();
            this.txtMemo.SelectionStart = 0;
            this.txtMemo.TextChanged += TxtMemoTextChanged;
        }

        #endregion 
        
        #region Methods

        /// <summary>
        /// RefreshText attaches this only when the box is writable. Leaving the box runs the grid
        /// through a begin/end edit cycle.
        /// </summary>
        private void TxtMemo_LostFocus(object xSender, EventArgs xE)
        {
            _RefLeitstandBrowseGrid.RefDataGridView.BeginEdit(true);
            _RefLeitstandBrowseGrid.RefDataGridView.EndEdit();
        }

        /// <summary>
        /// Shows the same column for another row. Negative rows, or a column without a matching
        /// setting, leave the box unchanged.
        /// </summary>
        public void RefreshText(int xRowIndex)
        {
            if (xRowIndex < 0)
                return;
            if (_RefLeitstandBrowseGrid.RefDataGridView.Rows[xRowIndex].Cells.Count < _RefCell.ColumnIndex)
                return;

            //Remove events, reasign event, at init form, 
            //the disabled event will not reasigned to senter.
            this.txtMemo.TextChanged -= TxtMemoTextChanged;

            TableSettingColumn clickedColumnSetting;
            try
            {
                // Column settings are keyed without the "BrowseValues." prefix, so
                // "BrowseValues.A.B" matches the setting "A.B". Any exception during the lookup
                // counts as no setting.
                clickedColumnSetting =
                    this._RefLeitstandBrowseGrid.BrowseTableSetting.TableColumnSetting.FirstOrDefault(xF =>
                        xF.ColumnDataPropertyName == this._RefLeitstandBrowseGrid.RefDataGridView.Columns[this._RefCell.ColumnIndex].DataPropertyName.Replace("BrowseValues.", ""));
            }
            catch (Exception)
            { clickedColumnSetting = null; }

            if (clickedColumnSetting == null)
            {
                this.txtMemo.TextChanged += TxtMemoTextChanged;
                return;
            }

            // Read-only now follows the column setting's Writable flag, not the cell's ReadOnly as
            // in the constructor.
            this.txtMemo.ReadOnly = !clickedColumnSetting.Writable;

            // Later TextChanged events write to this row.
            _RowIndex = xRowIndex;
            if (this._RefLeitstandBrowseGrid.RefDataGridView.Rows[xRowIndex].Cells[_RefCell.ColumnIndex].FormattedValue != null)
                this.txtMemo.Text = this._RefLeitstandBrowseGrid.RefDataGridView.Rows[xRowIndex].Cells[_RefCell.ColumnIndex].FormattedValue.ToString();
            this.txtMemo.SelectionStart = 0;
            this.txtMemo.TextChanged += TxtMemoTextChanged;
            if (this.txtMemo.ReadOnly == false)
            {
                // Removing first keeps repeated calls from stacking LostFocus handlers.
                this.txtMemo.LostFocus -= TxtMemo_LostFocus;
                this.txtMemo.LostFocus += TxtMemo_LostFocus;
            }
        }

        /// <summary>
        /// A multiline WinForms TextBox does not handle Ctrl+A by itself.
        /// </summary>
        private void TxtMemoKeyDown(object xSender, KeyEventArgs xE)
        {
            if (xE.Control && xE.KeyCode == Keys.A)
            {
                txtMemo.SelectAll();
            }
        }

        /// <summary>
        /// Writes the edited text back to the row's bound item. Each path segment is read from the
        /// bound item itself, not from the previous segment's value. A segment whose value derives
        /// from ubBoBase becomes the reference object, and it stays so only while the following
        /// segments are its ID fields. Example: for "A.Nr", where A is such an object and Nr is an
        /// ID field of it, the text is checked against A's lookup list; otherwise it is written as
        /// plain text. A null segment value counts as a plain value; any exception drops the edit
        /// silently.
        /// </summary>
        private void TxtMemoTextChanged(object xSender, EventArgs xE)
        {
            try
            {
                //As verification step, beginning at the root object
                //(entire BusinessObject element), for each dash "."
                //assign a mutable object, testing for properties that
                //are inherited from ubBoBase.

                object lPtr = new object();
                object lPrevPtr = null;
                string lPrevElement = "";
                string[] lSplitProperties = this._RefLeitstandBrowseGrid.RefDataGridView.Columns[this._RefCell.ColumnIndex].DataPropertyName.Split('.');

                foreach (string lProp in lSplitProperties)
                {
                    if (lPrevPtr != null)
                    {
                        if (!((ubBoBase)lPrevPtr).isIDField(lProp))
                        {
                            lPrevPtr = null;
                        }
                    }

                    object lTmpPtr = NestedPropertyValueManager.GetNestedPropertyValue(this._RefLeitstandBrowseGrid.RefDataGridView.Rows[this._RowIndex].DataBoundItem, lProp);

                    // Only direct subclasses of ubBoBase count. Deeper derived types are treated
                    // as plain values.
                    if (lTmpPtr?.GetType().BaseType == typeof(ubBoBase))
                    {
                        lPrevPtr = lTmpPtr;
                        lPrevElement = lProp;
                    }
                }

                // With no reference object, the text goes straight into the property path and the
                // grid repaints, with no validation or error text.
                if (lPrevPtr == null)
                {
                    if (this._RefLeitstandBrowseGrid.RefDataGridView.Rows[this._RowIndex].Cells[_RefCell.ColumnIndex].Value == null)
                        NestedPropertyValueManager.SetNestedPropertyValue(this._RefLeitstandBrowseGrid.RefDataGridView.Rows[this._RowIndex].DataBoundItem, this._RefLeitstandBrowseGrid.RefDataGridView.Columns[this._RefCell.ColumnIndex].DataPropertyName, this.txtMemo.Text);
                    else
                        NestedPropertyValueManager.SetNestedPropertyValue(this._RefLeitstandBrowseGrid.RefDataGridView.Rows[this._RowIndex].DataBoundItem, this._RefLeitstandBrowseGrid.RefDataGridView.Columns[this._RefCell.ColumnIndex].DataPropertyName, this.txtMemo.Text);
                    this._RefLeitstandBrowseGrid.Refresh();
                    return;
                }

                // The lookup list is the static DataStoreManager property whose first generic
                // argument has the same type name (compared by name only, not namespace).
                // Non-generic properties are passed over.
                foreach (PropertyInfo pi in typeof(DataStoreManager).GetProperties())
                {
                    if (pi.PropertyType.GetGenericArguments().FirstOrDefault()?.Name == lPrevPtr.GetType().Name)
                    {
                        lPtr = pi.GetValue(null, null);  //get static value
                        break;
                    }
                }

                bool lItemFound = false;

                // If no list was found, lPtr is still a bare object, so the text ends up reported
                // as invalid.
                if (lPtr is System.Collections.IList lList)
                {
                    foreach (var lV in lList)
                    {
                        // Entries are matched on the property named like the path's last segment.
                        // The comparison is its ToString() against the text, exact and
                        // case-sensitive; an entry whose value is null does not match.
                        PropertyInfo lProperty =
                            lV.GetType().GetProperties().FirstOrDefault(xF =>
                                xF.Name == this._RefLeitstandBrowseGrid.RefDataGridView.Columns[this._RefCell.ColumnIndex].DataPropertyName.Replace("BrowseValues.", "").Split('.').Last());
                        if (lProperty != null)
                        {
                            if (lProperty.GetValue(lV, null)?.ToString() == this.txtMemo.Text)
                            {
                                // The whole reference property (A in the example above) is
                                // replaced by the matching list entry, not just the ID text.
                                NestedPropertyValueManager.SetNestedPropertyValue(this._RefLeitstandBrowseGrid.RefDataGridView.Rows[this._RowIndex].DataBoundItem, lPrevElement, lV);
                                lItemFound = true;
                                break;
                            }
                        }
                    }
                }

                if (lItemFound == false)
                {
                    // An invalid value leaves the bound item unchanged; only the cell's error text
                    // is set.
                    this._RefLeitstandBrowseGrid.RefDataGridView.Rows[this._RowIndex].Cells[_RefCell.ColumnIndex].ErrorText = "Wert " + this.txtMemo.Text + " ist ungültig!";
                }
                else
                {
                    this._RefLeitstandBrowseGrid.RefDataGridView.Rows[this._RowIndex].Cells[_RefCell.ColumnIndex].ErrorText = "";
                    this._RefLeitstandBrowseGrid.Refresh();
                }
            }
            catch (Exception)
            {
            }
        }

        private void LanveNiaMemoBrowseFormClosing(object xSender, FormClosingEventArgs xE)
        {
            // Only a close by the user clears ShowMemoBrowse for the column; closes by code keep
            // it.
            if (xE.CloseReason != CloseReason.UserClosing)
                return;

            TableSettingColumn clickedColumnSetting =
                _RefLeitstandBrowseGrid.BrowseTableSetting.TableColumnSetting.FirstOrDefault(xF =>
                    xF.ColumnDataPropertyName == _RefLeitstandBrowseGrid.RefDataGridView.Columns[_RefCell.ColumnIndex].DataPropertyName.Replace("BrowseValues.", ""));

            if (clickedColumnSetting != null)
                clickedColumnSetting.ShowMemoBrowse = false;
        }
        #endregion
    }
}
