/*
 * Resource assignment of one order operation, with descriptions, status, type, time assignment,
 * and times that default to zero.
 */
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    public class ubBoRessource : ubBoBase
    {
        #region KID

        /// <summary>
        /// Computed on every read: the first ArbeitsgangList entry whose BetaufItem.Betaufnr equals
        /// Betaufnr and whose Arbposnr equals Arbplaposnr, or null when none matches.
        /// </summary>
        public ubBoArbeitsgang ArbeitsgangItem
        {
            get
            {
                return DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => (xF.BetaufItem.Betaufnr == this.Betaufnr && xF.Arbposnr == this.Arbplaposnr));
            }
        }
        public int Arbplaposnr { get; set; }
        public int Betaufnr { get; set; }
        public string Bezeich1 { get; set; }
        public string Bezeich2 { get; set; }
        public int Posnr { get; set; }
        public ubBoKostst RessourcenItem { get; set; }
        public ubEnumRessourcenStatus Status { get; set; }
        public int Typ { get; set; }
        public ubEnumRessourcenZeitzuordnung Zeitzuordnung { get; set; }
        public double Ruestzeit { get; set; } = 0;
        public double Stueckzeit { get; set; } = 0;
        public double Stzeitpro { get; set; } = 0;

        #endregion KID
    }
}
