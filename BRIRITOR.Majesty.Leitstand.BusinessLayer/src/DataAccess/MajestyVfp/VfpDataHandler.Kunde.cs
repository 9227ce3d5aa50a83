/*
 * Returns the customer with the given number from the _KdstDict cache, or null when there is no
 * entry; no query is run.
 */
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {

        #region Stuktur-Methoden
        public static ubBoKdst GetKunde(int xKdnr)
        {
            ubBoKdst result;
            _KdstDict.TryGetValue(xKdnr, out result);
            return result;
        }

        #endregion
    }
}
