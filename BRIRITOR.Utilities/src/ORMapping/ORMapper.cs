/*
 * Maps rows from a data reader into business objects of type T by copying each column value into a
 * fresh BusinessObjectDataStore keyed by column name. The column layout comes from the schema
 * table captured in the constructor, so the reader later passed to ConvertDataListToObjectList
 * must have the same layout. Rows whose non-empty ID was already loaded are dropped, and each kept
 * object gets the client string. Dispose releases the schema table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIRITOR.Definitions.BusinessObject;
using BRIRITOR.Definitions.BusinessObject.Data;
using BRIRITOR.Definitions.Enumerations.Collections;
using BRIRITOR.Definitions.Reflection;

namespace BRIRITOR.Utilities.ORMapping {
    public class ORMapper<T> : IDisposable where T : IBusinessObjectBase, IDataStore {

        #region instance variables
        DataTable _SchemaTable;
        #endregion

        #region constructor
        public ORMapper(IDataReader xDataReader)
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

        #region class methods
        public static T Create() {
            // The object is built by reflection, and Init runs before any data is attached.
            T lRet = (T)Reflection.Create(typeof(T));
            lRet.Init();
            return lRet;
        }
        #endregion

        #region instance methods
        public void ConvertDataListToObjectList(IDataReader xDataReader, IList<T> xTargetList, string xClient) {
            // memory flag
            HashSet<Guid> lLoadedIDs = new HashSet<Guid>();
            
            // read column layout
            int lColumnCount = SchemaTable.Rows.Count;
            var lColumns = new string[lColumnCount];
            for (int i = 0; i < lColumnCount; ++i) {
                DataRow lRow = SchemaTable.Rows[i];
                // Interning lets every mapped object share one string instance per column name.
                lColumns[i] = string.Intern((string)lRow["ColumnName"]);
            }

            while (xDataReader.Read()) {
                T lItem = ConvertDataToObject(xDataReader, lColumns);
                // Rows with an empty ID are never skipped, so IDs A, A, Empty, Empty yield A,
                // Empty, Empty. The object is built before this check, so a duplicate row is still
                // fully read.
                if (lItem.ID != Guid.Empty && lLoadedIDs.Contains(lItem.ID))
                    continue;

                lItem.Client = xClient;
                xTargetList.Add(lItem);
                lLoadedIDs.Add(lItem.ID);
            }

        }

        public T ConvertDataToObject(IDataRecord xDataReader, string[] xColumns) {
            T lNew = Create();
            var lDataStore = new BusinessObjectDataStore(EHashtableInsertMode.Overwrite, true);

            for (int i = 0; i < xColumns.Length; ++i) {
                // Values are read by ordinal, so xColumns must follow the reader's column order.
                // Null fields arrive as DBNull.Value.
                lDataStore.Add(xColumns[i], new ObjectDataStoreEntry(xDataReader[i]));
            }

            lNew.ObjectDataStore = lDataStore;

            return lNew;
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
