/*
 * One sort criterion for a column: the column name and index, the direction, a priority and a
 * temporary flag, copyable through Clone.
 */
using System;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable()]
    public class ubSortListItem : ubBoBase, ICloneable
    {
        #region Member

        private bool _JustTemporary;
        /// <summary>
        /// Priority of this criterion among several; the ordering by it is left to the caller.
        /// </summary>
        private int _prioritaet;
        /// <summary>
        /// Uses the Windows Forms SortOrder enum, so the default value is SortOrder.None.
        /// </summary>
        private SortOrder _Sortierung;
        private string _Spalte;
        /// <summary>
        /// Kept next to the column name, so either can identify the column; nothing here keeps them
        /// consistent.
        /// </summary>
        private int _SpaltenIndex;
        #endregion Member

        #region Properties

        public bool JustTemporary
        {
            get { return _JustTemporary; }
            set { _JustTemporary = value; }
        }

        public int Prioritaet
        {
            get { return _prioritaet; }
            set { _prioritaet = value; }
        }

        public SortOrder Sortierung
        {
            get { return _Sortierung; }
            set { _Sortierung = value; }
        }

        public string Spalte
        {
            get { return _Spalte; }
            set { _Spalte = value; }
        }

        public int SpaltenIndex
        {
            get { return _SpaltenIndex; }
            set { _SpaltenIndex = value; }
        }
        #endregion Properties

        #region Clone (Create a copy of our Object)
        /// <summary>
        /// Create a copy of our Object
        /// </summary>
        /// <returns>The Object as a memberwised copy</returns>
        public object Clone()
        {
            // Shallow copy; all fields are value types or strings, so the copy can be changed
            // freely.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
