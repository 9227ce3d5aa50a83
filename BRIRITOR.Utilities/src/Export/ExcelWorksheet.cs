/*
 * Holds one sheet's cells and optional column headers as flat lists that ExcelWorkbook.Save sorts
 * and writes; the AddCell overloads and SetHeader only create cells and append them. The row and
 * column counts written to the file come from the RowCount and ColumnCount properties, not from
 * the cells.
 */
using System;
using System.Collections.Generic;

namespace BRIRITOR.Utilities.Export
{
    public class ExcelWorksheet
    {
		#region Member

		private IList<ExcelCell> _Cells;
		private Int32 _ColumnCount;
		private IList<ExcelCell> _Headers;
		private String _Name;
		private Int32 _RowCount;

		#endregion

		#region constructor

		public ExcelWorksheet(String xName)
		{
			this.Name = xName;
			this.Cells = new List<ExcelCell>();
			this.Headers = new List<ExcelCell>();
		}

		#endregion

		#region public properties

		public IList<ExcelCell> Cells
		{
			get { return _Cells; }
			set { _Cells = value; }
		}

		public Int32 ColumnCount
		{
			get
			{
				// Headers take precedence: with 3 headers and a stored ColumnCount of 5, the
				// getter returns 3.
				if (this.Headers.Count > 0)
				{
					return this.Headers.Count;
				}
				return _ColumnCount;
			}
			set { _ColumnCount = value; }
		}

		/// <summary>
		/// ColumnHeader
		/// </summary>
		public IList<ExcelCell> Headers
		{
			get { return _Headers; }
			set { _Headers = value; }
		}

		public String Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		/// <summary>
		/// This value is not kept in step with Cells; the caller sets it, and Save adds one for a
		/// header row.
		/// </summary>
		public Int32 RowCount
		{
			get { return _RowCount; }
			set { _RowCount = value; }
		}

		#endregion

		#region public methods

		/// <summary>
		/// Cells are appended without checking for an existing cell at the same column and row.
		/// </summary>
		public ExcelCell AddCell(Int32 xColumn, Int32 xRow, String xData)
		{
			ExcelCell v_ExcelCell = new ExcelCell(xColumn, xRow, xData);
			this.Cells.Add(v_ExcelCell);
			return v_ExcelCell;
		}

		public ExcelCell AddCell(Int32 xColumn, Int32 xRow, String xData, Type xType)
		{
			ExcelCell v_ExcelCell = new ExcelCell(xColumn, xRow, xData, xType);
			this.Cells.Add(v_ExcelCell);
			return v_ExcelCell;
		}
		
		/// <summary>
		/// Fügt eine ExcelCell hinzu.
		/// </summary>
		public ExcelCell AddCell(Int32 xColumn, Int32 xRow, String xData, ExcelCellFormat xFormat)
		{
			ExcelCell v_ExcelCell = new ExcelCell(xColumn, xRow, xData);
            v_ExcelCell.CellFormat = xFormat;
			this.Cells.Add(v_ExcelCell);
			return v_ExcelCell;
        }

		/// <summary>
		/// Fügt eine ExcelCell hinzu.
		/// </summary>
		public ExcelCell AddCell(Int32 xColumn, Int32 xRow, String xData, Type xType, ExcelCellFormat xFormat)
		{
			ExcelCell v_ExcelCell = new ExcelCell(xColumn, xRow, xData, xType);
            v_ExcelCell.CellFormat = xFormat;
			this.Cells.Add(v_ExcelCell);
			return v_ExcelCell;
        }

		/// <summary>
		/// Fügt einen Spaltentitel hinzu.
		/// </summary>
		public ExcelCell SetHeader(Int32 xColumn, String xTitle)
		{
			// Places the title in row 1 with a new bold 10-point format under style id "Header";
			// each call makes its own format object, but Save reads the style only from the first
			// header.
			ExcelCell v_ExcelCell = new ExcelCell(xColumn, 1, xTitle);
			v_ExcelCell.CellFormat = new ExcelCellFormat("Header");
			v_ExcelCell.CellFormat.FontBold = true;
			v_ExcelCell.CellFormat.FontSize = 10;
			this.Headers.Add(v_ExcelCell);
			return v_ExcelCell;
		}

		#endregion
    }
}
