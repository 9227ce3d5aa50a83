/*
 * Holds one cell's column, row, text data, optional format and a Type; every field is a plain
 * get/set property with no range or null checks.
 */
using System;

namespace BRIRITOR.Utilities.Export
{
    public class ExcelCell
    {
        private ExcelCellFormat _CellFormat;
        private int _Column;
        private string _Data;
        private int _Row;
        private Type _Type;

        /// <summary>
        /// A null xData is stored as an empty string, so Data starts non-null; CellFormat starts
        /// null and Type starts as typeof(string).
        /// </summary>
        public ExcelCell(int xColumn, int xRow, string xData)
        {
            this.Column = xColumn;
            this.Row = xRow;
            if (xData != null)
            {
                this.Data = xData;
            }
            else
            {
                this.Data = "";
            }
            this.CellFormat = null;
            this.Type = typeof(string);
        }

        /// <summary>
        /// The three-argument constructor runs first, then Type is overwritten with xType, which is
        /// not checked for null.
        /// </summary>
        public ExcelCell(int xColumn, int xRow, string xData, Type xType)
            : this(xColumn, xRow, xData)
        {
            this.Type = xType;
        }

        public ExcelCellFormat CellFormat
        {
            get
            {
                return _CellFormat;
            }
            set
            {
                _CellFormat = value;
            }
        }
        public int Column
        {
            get
            {
                return _Column;
            }
            set
            {
                _Column = value;
            }
        }
        /// <summary>
        /// Unlike the constructor, the setter does not turn null into an empty string.
        /// </summary>
        public string Data
        {
            get
            {
                return _Data;
            }
            set
            {
                _Data = value;
            }
        }
        public int Row
        {
            get
            {
                return _Row;
            }
            set
            {
                _Row = value;
            }
        }
        public Type Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
            }
        }

    }
}
