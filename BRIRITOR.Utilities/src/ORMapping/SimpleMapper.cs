/*
 * Copies each row of a data reader into a dictionary from column name to value, using the column
 * names from the schema table read in the constructor. Unlike ORMapper, it creates no business
 * objects, keeps every row and looks values up by name rather than by ordinal. Dispose releases
 * the schema table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIRITOR.Definitions.BusinessObject;
using BRIRITOR.Definitions.BusinessObject.Data;
using BRIRITOR.Definitions.Reflection;

namespace BRIRITOR.Utilities.ORMapping {
    public class SimpleMapper : IDisposable {

        #region instance variables
        DataTable _SchemaTable;
        #endregion

        #region constructor
        public SimpleMapper(IDataReader xDataReader)
        {
            SchemaTable = xDataReader.GetSchemaTable();
        }
        #endregion

        #region properties
        public DataTable SchemaTable {
            get { return _SchemaTable; }
            set { _SchemaTable = value; }
        }
        #endregion


        #region instance methods
        public List<Dictionary<string, object>> ConvertDataListToDictionaryList(IDataReader xDataReader) {
            // read column layout
            var lColumnCount = SchemaTable.Rows.Count;
            var lColumns = new string[lColumnCount];
            for (var i = 0; i < lColumnCount; ++i) {
                var lRow = SchemaTable.Rows[i];
                lColumns[i] = (string)lRow["ColumnName"];
            }

            var lResult = new List<Dictionary<string, object>>();
            while (xDataReader.Read()) {
                // Two columns with the same name make ToDictionary throw ArgumentException. Null
                // fields are stored as DBNull.Value.
                var lDic = lColumns.ToDictionary(xCol => xCol, xCol => xDataReader[xCol]);
                lResult.Add(lDic);
            }
            // An empty result set gives an empty list.
            return lResult;
        }

        #endregion

        #region IDisposable Members

        public void Dispose() {
            if (_SchemaTable != null) {
                _SchemaTable.Dispose();
            }
        }
        #endregion
    }
}
