/*
 * Describes one color-marking rule as plain data: a comparison given by CompareType between
 * CompareFrom and CompareTo, a LogicalOperator, a Shortcut and a Bezeichnung, plus the color to
 * use when the rule matches and when it does not. Rules chain through AndCondition, which holds
 * another rule of the same type, so a chain is a linked list ending at null. The class does no
 * evaluation itself; it is Serializable and can be copied with Clone.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    [Serializable]
    public class LogicalColorMarkierung : ubBoBase, ICloneable
    {
        private LogicalColorMarkierung _AndCondition;

        private ubColor _Backcolor;

        private ubColor _BackcolorNotMatch;

        private string _Bezeichnung;

        private string _CompareFrom;

        private string _CompareTo;

        private string _CompareType;

        private string _LogicalOperator;

        private string _Shortcut;

        public LogicalColorMarkierung AndCondition
        {
            get { return this._AndCondition; }
            set { this._AndCondition = value; }
        }

        public ubColor BackcolorMatch
        {
            // BackcolorMatch reads and writes the field _Backcolor; the property and field names
            // differ.
            get { return this._Backcolor; }
            set { this._Backcolor = value; }
        }

        public ubColor BackcolorNotMatch
        {
            get { return this._BackcolorNotMatch; }
            set { this._BackcolorNotMatch = value; }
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

        /// <summary>
        /// MemberwiseClone makes a shallow copy: the copy shares the same AndCondition object and
        /// ubColor references, so changing a chained rule through the copy also changes it for the
        /// original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
