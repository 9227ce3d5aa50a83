using System;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.DataGridViewControls
{
    /// <summary>
    /// Grid column whose cells are edited in a MaskedTextBox with the column's Mask, e.g.
    /// "00\/0000" for calendar weeks or "00.00.0000" for dates.
    /// </summary>
    public class MaskedTextBoxColumn : DataGridViewColumn
    {
        /// <summary>
        /// The base constructor receives the cell template, so every new row gets a
        /// MaskedTextBoxCell and thus the masked editor.
        /// </summary>
        public MaskedTextBoxColumn() : base(new MaskedTextBoxCell())
        {
        }

        /// <summary>
        /// An empty mask makes the editor accept free text, as an unmasked text box would.
        /// </summary>
        public string Mask { get; set; } = string.Empty;

        public override object Clone()
        {
            // base.Clone copies only the DataGridViewColumn properties. Mask is copied by hand
            // below, or cloned columns would edit without a mask.
            var xColumn = (MaskedTextBoxColumn) base.Clone();
            xColumn.Mask = Mask;
            return xColumn;
        }
    }

    public class MaskedTextBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType => typeof(MaskedTextBoxEditingControl);

        public override void InitializeEditingControl(int xRowIndex, object xInitialFormattedValue,
            DataGridViewCellStyle xCellStyle)
        {
            base.InitializeEditingControl(xRowIndex, xInitialFormattedValue, xCellStyle);
            // Mono's grid hands its plain text box editing control instead of EditType's; the base
            // call has given it the text, and it edits without a mask.
            if (!(DataGridView.EditingControl is MaskedTextBoxEditingControl xControl)) return;
            // A cell in a column that is not a MaskedTextBoxColumn edits with an empty mask, so
            // without any input constraint.
            xControl.Mask = (OwningColumn as MaskedTextBoxColumn)?.Mask ?? string.Empty;
            // Text is set after Mask, so the initial value is fitted into this column's mask
            // rather than the one left from the previous edit.
            xControl.Text = xInitialFormattedValue as string ?? string.Empty;
        }
    }

    public class MaskedTextBoxEditingControl : MaskedTextBox, IDataGridViewEditingControl
    {
        public DataGridView EditingControlDataGridView { get; set; }
        public int EditingControlRowIndex { get; set; }
        public bool EditingControlValueChanged { get; set; }
        public Cursor EditingPanelCursor => Cursor;
        public bool RepositionEditingControlOnValueChange => false;

        public object EditingControlFormattedValue
        {
            get { return Text; }
            set { Text = value as string ?? string.Empty; }
        }

        /// <summary>
        /// The context is ignored. The grid always receives Text as the mask presents it.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts xContext) => Text;

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle xCellStyle)
        {
            Font = xCellStyle.Font;
            ForeColor = xCellStyle.ForeColor;
            BackColor = xCellStyle.BackColor;
        }

        /// <summary>
        /// These keys move the caret or delete inside the mask, so the control keeps them even when
        /// the grid wants them. Any other key goes to the grid whenever the grid asks for it.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys xKey, bool xDataGridViewWantsInputKey)
        {
            switch (xKey & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
                default:
                    return !xDataGridViewWantsInputKey;
            }
        }

        public void PrepareEditingControlForEdit(bool xSelectAll)
        {
            if (xSelectAll) SelectAll();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Every text change, typed or set in code, marks the cell dirty so the grid commits
            // the value when editing ends.
            EditingControlValueChanged = true;
            EditingControlDataGridView?.NotifyCurrentCellDirty(true);
            base.OnTextChanged(e);
        }
    }
}
