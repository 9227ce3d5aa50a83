/*
 * Holds one query condition as plain data: comparison values, a CompareType, a LogicalOperator, a
 * Shortcut and a Bezeichnung, plus a BasisListe entry naming the list and type the query works on.
 * Further conditions are chained through AndCondition, a linked list of the same type that ends at
 * null. The class is Serializable and can be copied through Clone.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    [Serializable]
    public class LogicalQuery : ubBoBase, ICloneable
    {
        private LogicalQuery _AndCondition;

        private QueryBasisListitem _BasisListe;

        private string _Bezeichnung;

        private string _CompareFrom;

        private string _CompareTo;

        private string _CompareType;

        private string _LogicalOperator;

        private string _Shortcut;

        public LogicalQuery AndCondition
        {
            get { return this._AndCondition; }
            set { this._AndCondition = value; }
        }

        /// <summary>
        /// Info: Dient zum Laden der Liste und der Hauptentität
        /// </summary>
        /// <value>The basis liste.</value>
        public QueryBasisListitem BasisListe
        {
            get
            {
                // Created on first read, so BasisListe never returns null; after null is assigned,
                // the next read creates a fresh empty item.
                if (this._BasisListe != null)
                    return this._BasisListe;
                this._BasisListe = new QueryBasisListitem();
                return this._BasisListe;
            }
            set { this._BasisListe = value; }
        }

        public string Bezeichnung
        {
            get { return this._Bezeichnung; }
            set { this._Bezeichnung = value; }
        }

        public string CompareFrom
        {
            get { return this._CompareFrom; }
            set { this._CompareFrom = value; }
        }

        public string CompareTo
        {
            get { return this._CompareTo; }
            set { this._CompareTo = value; }
        }

        public string CompareType
        {
            get { return this._CompareType; }
            set { this._CompareType = value; }
        }

        public string LogicalOperator
        {
            get { return this._LogicalOperator; }
            set { this._LogicalOperator = value; }
        }

        public string Shortcut
        {
            get { return this._Shortcut; }
            set { this._Shortcut = value; }
        }

        public object Clone()
        {
            // Shallow copy: AndCondition and an already created BasisListe are shared with the
            // original; if BasisListe was never read before cloning, each object later creates its
            // own.
            return this.MemberwiseClone();
        }
    }
}
