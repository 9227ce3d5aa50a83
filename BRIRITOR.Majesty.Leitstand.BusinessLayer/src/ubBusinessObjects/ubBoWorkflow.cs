/*
 * Workflow entry for an order. It holds a work-preparation date and week, notes, links to the
 * order and commission, and a count of extra days.
 */
using System;
using System.Xml.Serialization;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{    
    [Serializable]
    public class ubBoWorkflow : ubBoBase
    {
        #region Member
        
        private DateTime _AVDatum;
        /// <summary>
        /// The week is kept as a string, separate from AVDatum; nothing in this class keeps the two
        /// in step.
        /// </summary>
        private String _AVKW;
        private string _Bemerkung_AV;
        private string _Bemerkung_VT;
        /// <summary>
        /// References to the order and commission objects, not copies of them.
        /// </summary>
        private ubBoBetauf _BetaufItem;
        private ubBoBetaufKomm _KommItem;
        /// <summary>
        /// Count of extra days stored as a plain integer, with no range check.
        /// </summary>
        private int _Zusatztage;
#endregion Member
#region Properties

        public DateTime AVDatum
        {
            get { return _AVDatum; }
            set { _AVDatum = value; }
        }

        /// <summary>
        /// Marked with KWAttribute, which sets this property apart from the other string properties
        /// for code that reads the attribute.
        /// </summary>
        [KWAttribute()]
        public String AVKW
        {
            get { return _AVKW; }
            set { _AVKW = value; }
        }

        public string Bemerkung_AV
        {
            get { return _Bemerkung_AV; }
            set { _Bemerkung_AV = value; }
        }

        public string Bemerkung_VT
        {
            get { return _Bemerkung_VT; }
            set { _Bemerkung_VT = value; }
        }

        public ubBoBetauf BetaufItem
        {
            get { return _BetaufItem; }
            set { _BetaufItem = value; }
        }

        public ubBoBetaufKomm KommItem
        {
            get { return _KommItem; }
            set { _KommItem = value; }
        }

        public int Zusatztage
        {
            get { return _Zusatztage; }
            set { _Zusatztage = value; }
        }
        #endregion Properties
    }  
}
