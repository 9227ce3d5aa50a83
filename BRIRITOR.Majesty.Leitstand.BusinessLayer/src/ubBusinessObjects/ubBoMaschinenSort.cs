/*
 * Serializable pairing of a ubBoKostgru with a list of strings; unlike the other business objects
 * here, it does not derive from ubBoBase.
 */
using System;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoMaschinenSort
    {
        #region Felder
        private ubBoKostgru _Kostgru;
        private List<string> _KoststList;

        #endregion Felder

        #region KID
        public ubBoKostgru Kostgru
        {
            get { return _Kostgru; }
            set { _Kostgru = value; }
        }

        public List<string> KoststList
        {
            get 
            {
                // The list is created on first read, so the getter never returns null, even after
                // null was assigned through the setter.
                if (_KoststList == null)
                {
                    _KoststList = new List<string>();
                }
                return _KoststList; 
            }
            set { _KoststList = value; }
        }
        #endregion KID
    }
}
