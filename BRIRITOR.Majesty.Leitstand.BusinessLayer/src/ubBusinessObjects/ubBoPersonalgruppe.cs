/*
 * Serializable employee group record with a description, a boolean Kapkz and the group key
 * Persgru, which is the only property marked IdentifierAttribute.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoPersonalGruppe : ubBoBase
    {
        #region Felder

        private string _bezeichnung;
        private bool _kapkz;
        private string _persgru;

        #endregion Felder

        #region KID

        public string Bezeichnung { get => _bezeichnung; set => _bezeichnung = value; }
        public bool Kapkz { get => _kapkz; set => _kapkz = value; }
        [IdentifierAttribute]
        public string Persgru { get => _persgru; set => _persgru = value; }

        #endregion KID
    }
}
