/*
 * Describes one color rule for a browse control. It holds a comparison given as strings
 * (CompareType, CompareFrom, CompareTo), the fore and back colors, a Prioritaet, an optional
 * LogicalOperator and a chained AndCondition. No comparison is evaluated here, so what the strings
 * mean is decided by the code that reads the rule.
 */
using System;
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse {
    [Serializable]
    public class LogicalColor : ubBoBase, ICloneable {
        /// <summary>
        /// Links another rule. Clone copies only this reference, so a clone and its source share
        /// the same AndCondition object.
        /// </summary>
        private LogicalColor _AndCondition;
        private ubColor _Backcolor;
        private string _CompareFrom;
        private string _CompareTo;
        private string _CompareType;
        private ubColor _Forecolor;
        private bool _IsUbItem;
        private bool _JustTemporary;
        private string _LogicalOperator;
        private bool _OnlyCell;
        private int _Prioritaet;
        private List<string> _SpecifiedKostList;

        public LogicalColor AndCondition {
            get { return _AndCondition; }
            set { _AndCondition = value; }
        }

        public ubColor Backcolor {
            get { return _Backcolor; }
            set { _Backcolor = value; }
        }

        public string CompareFrom {
            get { return _CompareFrom; }
            set { _CompareFrom = value; }
        }

        public string CompareTo {
            get { return _CompareTo; }
            set { _CompareTo = value; }
        }

        public string CompareType {
            get { return _CompareType; }
            set { _CompareType = value; }
        }

        public ubColor Forecolor {
            get { return _Forecolor; }
            set { _Forecolor = value; }
        }

        public bool isUBItem {
            get { return _IsUbItem; }
            set { _IsUbItem = value; }
        }

        public bool JustTemporary {
            get { return _JustTemporary; }
            set { _JustTemporary = value; }
        }

        public string LogicalOperator {
            get { return _LogicalOperator; }
            set { _LogicalOperator = value; }
        }

        public bool OnlyCell {
            get { return _OnlyCell; }
            set { _OnlyCell = value; }
        }

        public int Prioritaet {
            get { return _Prioritaet; }
            set { _Prioritaet = value; }
        }

        public List<string> SpecifiedKostList {
            // Created on first read. A clone made before that read gets its own list later, while
            // a clone made after it shares this list.
            get { if (_SpecifiedKostList == null) { _SpecifiedKostList = new List<string>(); } return _SpecifiedKostList; }
            set { _SpecifiedKostList = value; }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy: reference-typed members such as AndCondition and
        /// SpecifiedKostList are shared, so editing the list through one object changes it for the
        /// other. The caller has to cast the object result.
        /// </summary>
        public object Clone() {
            return MemberwiseClone();
        }
    }
}
