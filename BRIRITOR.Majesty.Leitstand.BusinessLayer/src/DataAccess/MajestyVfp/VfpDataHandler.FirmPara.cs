/*
 * Looks up a company parameter by key in the _FirmParaDict cache, returning null for an unknown
 * key. Also holds the backing field of AendstampBereiche.
 */
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        #region FirmParaDictionary
        private static string _AendstampBereiche;

        public static ubBoFirmPara GetFirmPara(string xSchluessel)
        {
            ubBoFirmPara result;
            _FirmParaDict.TryGetValue(xSchluessel, out result);
            return result;
        }
        #endregion
    }

}
