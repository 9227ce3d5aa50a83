/*
 * Extends the WinForms DataGridView with a fixed default look, list or DataTable binding,
 * row-index tracking and error-icon painting. The Data and DataTable setters rebind with column
 * headers hidden. Each real data-source change records the bound element type in Type, which
 * raises TypeChanged and reloads Adaptor settings, and calls the AddDummyColumn hook. The current
 * row is kept in _Index from CurrentCell changes, and IndexChanged is raised when it moves. An
 * Index request that cannot be met yet is stored and retried after each DataBindingComplete.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.DataGrid.GridSettings;
using BRIRITOR.Definitions.TypeExtension;

namespace BRIRITOR.DataGrid
{
	public class BRIRITORDataGridView : DataGridView
	{
		public BRIRITORDataGridView()
		{
			SetDefaultStyle(this);
			EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			DoubleBuffered = true;
			BackgroundColor = Color.White;
			BorderStyle = BorderStyle.None;

			// Routes grid data errors to the overridable OnDataError, which cancels them by
			// default.
			DataError += OnDataError;
		}

		#region Member Events & Events

		public event EventHandler IndexChanged;

		public event EventHandler TypeChanged;

		#endregion

		#region Member Variables

		/// <summary>
		/// Placeholder column: OnColumnAdded removes it from position 0 as soon as any other column
		/// is added.
		/// </summary>
		protected DataGridViewTextBoxColumn _dummyColumn;

		/// <summary>
		/// One icon shared by every grid, taken from a fresh ErrorProvider, used by PaintErrorIcon.
		/// </summary>
		private readonly static Icon ErrorIcon = new ErrorProvider().Icon;

		private int _Index = -1;

		/// <summary>
		/// Index still waiting for rows; read by OnCellAdded.
		/// </summary>
		private int _RequestedIndex;

		/// <summary>
		/// True only while the Data setter clears DataSource, so OnDataSourceChanged ignores that
		/// intermediate null.
		/// </summary>
		private bool _ResettingData;

		private Type _Type;

		#endregion

		#region Member Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataGridViewConfigAdapterBase Adaptor { get; set; }

		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public IList Data
		{
			get => DataSource as IList;
			set
			{
				// Assigning the same list instance again does nothing; a rebind needs a different
				// reference.
				if (ReferenceEquals(value, DataSource))
				{
					return;
				}

				_ResettingData = true;
				DataSource = null;
				_ResettingData = false;

				// All is also true when there are no columns, so an empty grid hides its headers
				// too.
				if (Columns.Cast<DataGridViewColumn>().All(x => x.AutoSizeMode == DataGridViewAutoSizeColumnMode.None))
				{
					ColumnHeadersVisible = false;
				}

				try
				{
					DataSource = value;
				}
				finally
				{
					// Headers end up visible whatever they were before, even if binding throws.
					ColumnHeadersVisible = true;
				}
			}
		}

		[DefaultValue(null)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DataTable DataTable
		{
			// Direct cast: throws if DataSource is a list that is not a DataTable, and returns
			// null when nothing is bound.
			get => (DataTable) DataSource;
			set
			{
				ColumnHeadersVisible = false;
				try
				{
					DataSource = value;
				}
				finally
				{
					ColumnHeadersVisible = true;
				}
			}
		}

		/// <summary>
		/// Setting does not write _Index itself; the value changes only when CurrentCell changes,
		/// through OnCurrentCellChanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Index
		{
			get => _Index;
			set
			{
				// Dropped first so that at most one pending OnCellAdded subscription exists.
				DataBindingComplete -= OnCellAdded;
				ClearSelection();

				if (value < 0)
				{
					CurrentCell = null;
				}
				else if ((CurrentCell != null) && (Rows.Count > value) && (Columns.Count != 0))
				{
					SetIndex(value);
				}
				else
				{
					// Example: Index = 5 with 3 rows stores 5, and OnCellAdded retries after each
					// binding until at least 6 rows exist.
					_RequestedIndex = value;
					DataBindingComplete += OnCellAdded;
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SelectedObject
		{
			get
			{
				if (_Index == -1)
				{
					return null;
				}

				// Uses the grid row index directly as the list position; null when nothing is
				// bound as an IList.
				return Data?[_Index];
			}
		}

		/// <summary>
		/// Bound items of the selected rows, in SelectedRows order; empty when nothing is selected.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object[] SelectedObjects => SelectedRows.Cast<DataGridViewRow>().Select(x => x.DataBoundItem).ToArray();

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Type Type
		{
			get => _Type;
			protected set
			{
				// TypeChanged and the settings reload run only on a real change.
				if (_Type == value)
				{
					return;
				}

				_Type = value;
				OnTypeChanged();
			}
		}

		/// <summary>
		/// Sealed so the constructor's assignment runs this forwarding setter, never a subclass
		/// override.
		/// </summary>
		protected sealed override bool DoubleBuffered
		{
			get => base.DoubleBuffered;
			set => base.DoubleBuffered = value;
		}

		#endregion

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BRIRITORGridBindingManager Manager { get; set; } = new BRIRITORGridBindingManager();

		#region Public Methods

		/// <summary>
		/// Static so any DataGridView can take the same look; with AutoGenerateColumns off, columns
		/// must be added explicitly.
		/// </summary>
		public static void SetDefaultStyle(DataGridView xGrid)
		{
			xGrid.AutoGenerateColumns = false;

			xGrid.RowHeadersWidth = 30;
			xGrid.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
			xGrid.RowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(210, 210, 210);
			xGrid.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
			xGrid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(247, 247, 247);
			xGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = Color.FromArgb(210, 210, 210);
			xGrid.AlternatingRowsDefaultCellStyle.SelectionForeColor = Color.Black;
			xGrid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(60, 60, 60);
			xGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;

			xGrid.BorderStyle = BorderStyle.None;
			xGrid.CellBorderStyle = DataGridViewCellBorderStyle.None;
			xGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			xGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			xGrid.GridColor = Color.FromKnownColor(KnownColor.Control);
			xGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

			xGrid.AllowUserToResizeRows = false;
			xGrid.AllowUserToResizeColumns = true;
			xGrid.AllowUserToAddRows = false;
			xGrid.AllowUserToDeleteRows = false;
			xGrid.AllowUserToOrderColumns = true;

			xGrid.EnableHeadersVisualStyles = false;
		}

		/// <summary>
		/// Hook called after each real data-source change; does nothing here.
		/// </summary>
		public virtual void AddDummyColumn()
		{
		}

		#endregion

		#region Overriden Methods

		/// <summary>
		/// Runs whatever xDisposing is, resetting header and auto-size settings before the base
		/// releases the grid.
		/// </summary>
		protected override void Dispose(bool xDisposing)
		{
			RowHeadersVisible = false;

			foreach (DataGridViewColumn item in Columns)
			{
				item.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			}

			ColumnHeadersVisible = false;

			base.Dispose(xDisposing);
		}

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			// Mono's grid throws a failed conversion out of painting instead of raising DataError: an enum value
			// without a member is shown as its number.
			if (!e.FormattingApplied && e.Value is Enum && !Enum.IsDefined(e.Value.GetType(), e.Value))
			{
				e.Value = e.Value.ToString();
				e.FormattingApplied = true;
			}
		}

		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			PaintErrorIcon(e);
			base.OnCellPainting(e);
		}

		protected override void OnColumnAdded(DataGridViewColumnEventArgs xArgs)
		{
			if (!ReferenceEquals(xArgs.Column, _dummyColumn))
			{
				// Columns[0] exists here because a column was just added; a dummy column at any
				// other position is left alone.
				if (ReferenceEquals(Columns[0], _dummyColumn))
				{
					Columns.RemoveAt(0);
				}
			}
			base.OnColumnAdded(xArgs);
		}

		protected override void OnCurrentCellChanged(EventArgs xArgs)
		{
			// Raised before the base call, so IndexChanged fires before CurrentCellChanged
			// subscribers run; no current cell maps to -1.
			OnIndexChanged(CurrentCell?.RowIndex ?? -1);
			base.OnCurrentCellChanged(xArgs);
		}

		/// <summary>
		/// Cancelling is the default; subclasses override to handle errors differently.
		/// </summary>
		protected virtual void OnDataError(DataGridViewDataErrorEventArgs xDataGridViewDataErrorEventArgs)
		{
			xDataGridViewDataErrorEventArgs.Cancel = true;
		}

		protected override void OnDataSourceChanged(EventArgs xArgs)
		{
			if (!_ResettingData)
			{
				// Also runs when the source is set to null or to a DataTable, with Data then null.
				Type = Data.GetElementType();
				AddDummyColumn();
			}

			base.OnDataSourceChanged(xArgs);
		}

		protected virtual void OnTypeChanged()
		{
			TypeChanged?.Invoke(this, EventArgs.Empty);
			// Event subscribers run before the adaptor reloads the grid settings.
			Adaptor?.LoadGridSettings();
		}

		protected override bool ProcessCmdKey(ref Message xMessage, Keys xKeyData)
		{
			// Escape while editing only cancels the edit; returning true keeps the key from
			// reaching the form, for example a cancel button.
			if ((xKeyData == Keys.Escape) && IsCurrentCellInEditMode)
			{
				CancelEdit();
				return true;
			}
			return base.ProcessCmdKey(ref xMessage, xKeyData);
		}

		#endregion

		#region Private and Protected Methods

		/// <summary>
		/// Checks the same conditions as the Index setter and unsubscribes only once they hold, so
		/// it keeps retrying on every DataBindingComplete until then.
		/// </summary>
		private void OnCellAdded(object sender, EventArgs e)
		{
			if ((CurrentCell != null) && (Rows.Count > _RequestedIndex) && (Columns.Count != 0))
			{
				DataBindingComplete -= OnCellAdded;
				SetIndex(_RequestedIndex);
			}
		}

		private void OnDataError(object xSender, DataGridViewDataErrorEventArgs xDataGridViewDataErrorEventArgs)
		{
			OnDataError(xDataGridViewDataErrorEventArgs);
		}

		/// <summary>
		/// Raises IndexChanged only when the row actually differs from the stored one.
		/// </summary>
		private void OnIndexChanged(int xIndex)
		{
			if (xIndex == _Index)
			{
				return;
			}

			_Index = xIndex;
			IndexChanged?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Draws the cell without the built-in error icon, then draws ErrorIcon itself, and marks
		/// the cell handled so default painting is skipped.
		/// </summary>
		private void PaintErrorIcon(DataGridViewCellPaintingEventArgs e)
		{
			if (e.Handled)
			{
				return;
			}

			e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ErrorIcon);
			if ((e.PaintParts & DataGridViewPaintParts.ErrorIcon) != 0 && !string.IsNullOrEmpty(e.ErrorText))
			{
				Graphics graphics = e.Graphics;
				GraphicsState transState = graphics.Save();
				// 16x16 box 20 px from the right edge, centred vertically: for a cell at top 40
				// with height 22 and right edge 180, left is 160 and top is 40 + 11 - 8 = 43.
				Rectangle rectangle = new Rectangle(e.CellBounds.Right - 20, e.CellBounds.Top + e.CellBounds.Height / 2 - 8, 16, 16);
				// Fills behind the icon with the colour the row shows in its current selection
				// state.
				Color color = ((e.State & DataGridViewElementStates.Selected) != 0) ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
				// Clipping keeps the icon inside narrow cells; Save and Restore undo the clip
				// afterwards.
				graphics.SetClip(e.CellBounds);
				using (SolidBrush brush = new SolidBrush(color))
				{
					graphics.FillRectangle(brush, rectangle);
				}
				graphics.DrawIcon(ErrorIcon, rectangle);
				graphics.Restore(transState);
			}
			e.Handled = true;
		}


		/// <summary>
		/// Requires a non-null CurrentCell; keeps its column and moves to row value, which updates
		/// _Index through OnCurrentCellChanged.
		/// </summary>
		private void SetIndex(int value)
		{
			var lColumnIndex = CurrentCell.ColumnIndex;
			
			CurrentCell = Rows[value].Cells[lColumnIndex];
			Rows[value].Selected = true;
		}



		#endregion

		#region Horizontally Hidden Properties

		/// <summary>
		/// The new declarations in this region only forward to the base and carry DefaultValue
		/// matching SetDefaultStyle, or Hidden, so the designer does not write the preset look into
		/// forms.
		/// </summary>
		[DefaultValue(false)]
		public new bool AllowUserToAddRows
		{
			get => base.AllowUserToAddRows;
			set => base.AllowUserToAddRows = value;
		}

		[DefaultValue(false)]
		public new bool AllowUserToDeleteRows
		{
			get => base.AllowUserToDeleteRows;
			set => base.AllowUserToDeleteRows = value;
		}

		[DefaultValue(true)]
		public new bool AllowUserToOrderColumns
		{
			get => base.AllowUserToOrderColumns;
			set => base.AllowUserToOrderColumns = value;
		}

		[DefaultValue(false)]
		public new bool AllowUserToResizeRows
		{
			get => base.AllowUserToResizeRows;
			set => base.AllowUserToResizeRows = value;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataGridViewCellStyle AlternatingRowsDefaultCellStyle
		{
			get => base.AlternatingRowsDefaultCellStyle;
			set => base.AlternatingRowsDefaultCellStyle = value;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Color BackgroundColor
		{
			get => base.BackgroundColor;
			set => base.BackgroundColor = value;
		}

		[DefaultValue(DataGridViewCellBorderStyle.None)]
		public new DataGridViewCellBorderStyle CellBorderStyle
		{
			get => base.CellBorderStyle;
			set => base.CellBorderStyle = value;
		}

		[DefaultValue(DataGridViewHeaderBorderStyle.Single)]
		public new DataGridViewHeaderBorderStyle ColumnHeadersBorderStyle
		{
			get => base.ColumnHeadersBorderStyle;
			set => base.ColumnHeadersBorderStyle = value;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataGridViewCellStyle ColumnHeadersDefaultCellStyle
		{
			get => base.ColumnHeadersDefaultCellStyle;
			set => base.ColumnHeadersDefaultCellStyle = value;
		}

		[DefaultValue(DataGridViewColumnHeadersHeightSizeMode.DisableResizing)]
		public new DataGridViewColumnHeadersHeightSizeMode ColumnHeadersHeightSizeMode
		{
			get => base.ColumnHeadersHeightSizeMode;
			set => base.ColumnHeadersHeightSizeMode = value;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataGridViewCellStyle DefaultCellStyle
		{
			get => base.DefaultCellStyle;
			set => base.DefaultCellStyle = value;
		}

		[DefaultValue(false)]
		public new bool EnableHeadersVisualStyles
		{
			get => base.EnableHeadersVisualStyles;
			set => base.EnableHeadersVisualStyles = value;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Color GridColor
		{
			get => base.GridColor;
			set => base.GridColor = value;
		}

		[DefaultValue(DataGridViewHeaderBorderStyle.None)]
		public new DataGridViewHeaderBorderStyle RowHeadersBorderStyle
		{
			get => base.RowHeadersBorderStyle;
			set => base.RowHeadersBorderStyle = value;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataGridViewCellStyle RowHeadersDefaultCellStyle
		{
			get => base.RowHeadersDefaultCellStyle;
			set => base.RowHeadersDefaultCellStyle = value;
		}

		[DefaultValue(DataGridViewRowHeadersWidthSizeMode.DisableResizing)]
		public new DataGridViewRowHeadersWidthSizeMode RowHeadersWidthSizeMode
		{
			get => base.RowHeadersWidthSizeMode;
			set => base.RowHeadersWidthSizeMode = value;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DataGridViewCellStyle RowsDefaultCellStyle
		{
			get => base.RowsDefaultCellStyle;
			set => base.RowsDefaultCellStyle = value;
		}

		#endregion
	}


}
