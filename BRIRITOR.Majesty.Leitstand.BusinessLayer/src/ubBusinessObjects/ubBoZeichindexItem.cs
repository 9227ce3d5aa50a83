/*
 * Drawing index entry for an article, with a release flag and status. The index itself is marked
 * as the identifier and also serves as the text shown.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable()]
    public class ubBoZeichindexItem : ubBoBase
    {
        #region Member
        private string _artnr;
        private bool _Freigabe;
        private string _Status;
        private string _ZeichungsIndex;

        #endregion Member

        #region Properties

        public string Artnr
        {
            get { return _artnr; }
            set { _artnr = value; }
        }

        public bool Freigabe
        {
            get { return _Freigabe; }
            set { _Freigabe = value; }
        }

        public string Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        /// <summary>
        /// IdentifierAttribute marks this property as the identifying value of the entry.
        /// </summary>
        [IdentifierAttribute()]
        public string ZeichungsIndex
        {
            get { return _ZeichungsIndex; }
            set { _ZeichungsIndex = value; }
        }
        #endregion Properties

        #region Clone (Create a copy of our Object)
        /// <summary>
        /// The class does not list ICloneable, so this copy method can only be reached through this
        /// type. It makes a shallow memberwise copy.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        #region Others
        /// <summary>
        /// Returns the drawing index; this is null when the index was never set.
        /// </summary>
        public override string ToString()
        {
            return ZeichungsIndex;
        }
        #endregion Others

    }
}
