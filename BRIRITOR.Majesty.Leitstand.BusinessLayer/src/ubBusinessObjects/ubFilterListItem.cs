using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    /// <summary>
    /// Beinhaltet alle Daten zu einere Filterbedingung eines Arbeitsganges
    /// </summary>
    [Serializable()]
    public class ubFilterListItem : ubBoBase, ICloneable
    {
        #region Member
        private string _Filter;
        private string _FilterAusdruck;
        private bool _GrossKleinschreibungBeachten;
        private bool _JustTemporary;
        private string _Operator;
        private string _Spalte;
        #endregion Member

        #region Properties

        /// <summary>
        /// Filter is the text actually used for filtering. FilterAusdruck is only the text shown in
        /// the dialog.
        /// </summary>
        public string Filter
        {
            get { return _Filter; }
            set { _Filter = value; }
        }

        /// <summary>
        /// Nicht der Filter, welcher zur Filterung verwendet wird,
        /// sondern der Filter, welcher im Dialog in der spalteFilternDropDPwn angezeigt wird.
        /// 
        /// Hat ein anderes Format als der Filter.
        /// </summary>
        public string FilterAusdruck
        {
            get { return _FilterAusdruck; }
            set { _FilterAusdruck = value; }
        }

        /// <summary>
        /// Gibt bei der Auswertung des Filters an, ob die Spalte "Name" und badName" unterschiedlich zu behandeln sind.
        /// </summary>
        public bool GrossKleinschreibungBeachten
        {
            get { return _GrossKleinschreibungBeachten; }
            set { _GrossKleinschreibungBeachten = value; }
        }

        /// <summary>
        /// JustTemporary defaults to false. The flag is only stored here; nothing in this class
        /// acts on it.
        /// </summary>
        public bool JustTemporary
        {
            get { return _JustTemporary; }
            set { _JustTemporary = value; }
        }

        public string Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }

        public string Spalte
        {
            get { return _Spalte; }
            set { _Spalte = value; }
        }
        #endregion Properties

        #region Clone (Create a copy of our Object)
        /// <summary>
        /// Create a copy of our Object
        /// </summary>
        /// <returns>The Object as a memberwised copy</returns>
        public object Clone()
        {
            // A shallow copy is enough because all members are strings or bools.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
