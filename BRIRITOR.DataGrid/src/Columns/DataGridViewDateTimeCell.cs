/*
 * Date cell that shows its value in short date format and edits it with a DateTimePicker-based
 * editing control. The grid creates that control from EditType, then InitializeEditingControl
 * loads the cell value into it. A null or DateTime.MinValue cell value is replaced by the current
 * time. The edited text is read back through EditingControlFormattedValue. Each picker value
 * change marks the control as changed and tells the grid the current cell is dirty.
 */
using System;
using System.Windows.Forms;

namespace BRIRITOR.DataGrid.Columns
{
	public class DataGridViewDateTimeCell : DataGridViewTextBoxCell
	{
		public DataGridViewDateTimeCell()
		{
			// "d" is the short date standard format, matching the picker's Short format.
			Style.Format = "d";
		}

		public override object DefaultNewRowValue
		{
			get
			{
				// Evaluated on every read, so new rows get the moment of the read, time of day
				// included.
				return DateTime.Now;
			}
		}

		public override Type EditType
		{
			// Return the type of the editing control that BRIRITORDataGridView uses.
			get
			{
				return typeof(CalendarEditingControl);
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof(DateTime);
			}
		}

		public override void InitializeEditingControl(int xRowIndex, object xValue, DataGridViewCellStyle xCellStyle)
		{
			base.InitializeEditingControl(xRowIndex, xValue, xCellStyle);

			// Set the value of the editing control to the current cell value.
			var contr = (CalendarEditingControl)DataGridView.EditingControl;

			// DateTime.MinValue lies below the picker's minimum date, so it is treated like an
			// empty value.
			if (Value == null || (DateTime)Value == DateTime.MinValue)
			{
				contr.Value = (DateTime)DefaultNewRowValue;
			}
			else
			{
				contr.Value = (DateTime)Value;
			}
		}
	}

	internal class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
	{
		public CalendarEditingControl()
		{
			Format = DateTimePickerFormat.Short;
		}

		public DataGridView EditingControlDataGridView { get; set; }

		public object EditingControlFormattedValue
		{
			get
			{
				// Only the date part in the current culture's short pattern is returned, so the
				// time of day is lost when the grid parses it back.
				return Value.ToShortDateString();
			}
			set
			{
				var date = value as string;
				DateTime valueDate;
				// Non-string or unparsable input falls back to the current time instead of
				// throwing; for example "abc" sets Value to DateTime.Now.
				Value = (date != null && DateTime.TryParse(date, out valueDate)) ? valueDate : DateTime.Now;
			}
		}

		public int EditingControlRowIndex { get; set; }

		public bool EditingControlValueChanged { get; set; }

		public Cursor EditingPanelCursor
		{
			get
			{
				return Cursor;
			}
		}

		public bool RepositionEditingControlOnValueChange
		{
			get
			{
				// The picker keeps its position and size when its value changes.
				return false;
			}
		}

		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle xCellStyle)
		{
			Font = xCellStyle.Font;

			CalendarForeColor = xCellStyle.ForeColor;
			// These colors apply to the drop-down calendar, not to the picker's text box.
			CalendarMonthBackground = xCellStyle.BackColor;
		}

		#region OnKeyDown/OnKeyUp (fix keys for edit column)

		/// <summary>
		/// Arrow, Home, End and page keys always go to the picker; for any other key the result is
		/// the inverse of the grid's suggestion.
		/// </summary>
		public bool EditingControlWantsInputKey(Keys xKey, bool xWantsInputKey)
		{
			Keys key = xKey & Keys.KeyCode;

			//Need to flip around the semantics of this
			var wantsInput = false;
			switch (key)
			{
				case Keys.Left:
				case Keys.Up:
				case Keys.Down:
				case Keys.Right:
				case Keys.Home:
				case Keys.End:
				case Keys.PageDown:
				case Keys.PageUp:
					wantsInput = true;
					break;
				default:
					wantsInput = !xWantsInputKey;
					break;
			}
			return wantsInput;
		}

		#endregion

		public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts xContext)
		{
			return EditingControlFormattedValue;
		}

		public void PrepareEditingControlForEdit(bool xSelectAll)
		{
		}

		protected override void OnValueChanged(EventArgs xArgs)
		{
			EditingControlValueChanged = true;
			// Marks the cell as holding unsaved edits, so the grid commits the value when the cell
			// is left.
			EditingControlDataGridView.NotifyCurrentCellDirty(true);
			base.OnValueChanged(xArgs);
		}
	}
}
