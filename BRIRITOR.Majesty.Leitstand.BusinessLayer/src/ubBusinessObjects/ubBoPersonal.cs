/*
 * Serializable employee record with number, names, group and calendar. Kalender and IDKalender are
 * independent auto-properties, so setting one does not update the other.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoPersonal : ubBoBase
    {
        #region Felder

        private ubBoPersonalGruppe _Persgruppe;

        #endregion Felder

        #region KID

        public BOTerminierungKalender Kalender { get; set; }

        public int Persnr { get; set; }
        public ubBoPersonalGruppe Personalgruppe { get => _Persgruppe; set { _Persgruppe = value; } }

        public string Perssuch { get; set; }

        public string Name1 { get; set; }

        public string Name2 { get; set; }
        public Guid IDKalender { get; set; }

        #endregion KID
    }
}
