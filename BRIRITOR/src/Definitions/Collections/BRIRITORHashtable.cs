using System.Collections;
using BRIRITOR.Definitions.Enumerations.Collections;

namespace BRIRITOR.Definitions.Collections {
    /// <summary>
    /// System.Collecions.Hashtable-Wrapper.
    /// </summary>
    public class BRIRITORHashtable : Hashtable {

        /// <summary>
        /// Ctor. Initialisierung der Hashtable mit den übergebenen
        /// Parametern.
        /// </summary>
        public BRIRITORHashtable(EHashtableInsertMode xInsertMode, bool xLockList) : this() {
            // Both settings are stored after the parameterless constructor has set its defaults,
            // so the arguments win.
            DoLocking                               = xLockList;
            InsertMode                              = xInsertMode;
        } //BRIRITORHashtable(EHashtableInsertMode... )

        /// <summary>
        /// Ctor. Initialisierung der Hashtable mit Default-Values.
        /// 
        /// default-Parameter:
        ///     DoLocking       = false
        ///     InsertMode      = EHashtableInsertMode.RaiseError
        /// </summary>
        /// In den meisten Fällen sollte die Erstellung einer Hashtable
        /// über diesen Constructor argumentarm sein.
        protected BRIRITORHashtable() {
            // Defaults: no locking, and inserting an existing key raises an error.
            DoLocking                               = false;
            InsertMode                              = EHashtableInsertMode.RaiseError;
        } //BRIRITORHashtable()

        /// <summary>
        /// Overwrite ersetzt den Wert eines vorhandenen Schlüssels, RaiseError wirft wie Hashtable;
        /// mit DoLocking wird unter SyncRoot eingefügt.
        /// </summary>
        public override void Add(object key, object value) {
            if (!DoLocking) {
                AddEntry(key, value);
                return;
            }
            lock (SyncRoot) {
                AddEntry(key, value);
            }
        }

        void AddEntry(object key, object value) {
            if (InsertMode == EHashtableInsertMode.Overwrite) {
                this[key] = value;
            } else {
                base.Add(key, value);
            }
        }

        #region Member
        bool DoLocking                              { get; set; }
        EHashtableInsertMode InsertMode             { get; set; }
        #endregion
    }
}
