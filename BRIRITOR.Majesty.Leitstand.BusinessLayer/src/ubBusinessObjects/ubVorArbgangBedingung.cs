/*
 * A condition on a preceding operation, given as a column, an operator and a filter value, all
 * stored as strings.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable()]
    public class ubVorArbgangBedingung : ubBoBase, ICloneable
    {
        #region Member

        /// <summary>
        /// Value the column is compared with; no format is checked here.
        /// </summary>
        private string _Filter;
        /// <summary>
        /// Comparison operator kept as text; how it is interpreted is left to the code that
        /// evaluates the condition.
        /// </summary>
        private string _Operator;
        private string _Spalte;
        #endregion Member

        #region Properties

        public string Filter
        {
            get { return _Filter; }
            set { _Filter = value; }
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
            // Shallow copy; with only string fields, reassigning a value on the copy does not
            // affect the original.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
