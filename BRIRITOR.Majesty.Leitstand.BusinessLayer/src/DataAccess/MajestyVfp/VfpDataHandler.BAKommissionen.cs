/*
 * Pairs BASTKOMM rows with orders and purchase positions that are already held in memory, and
 * defines event-argument types for progress reports and article checks. LoadBestpoBAKommissionen
 * queries BASTKOMM joined with BETAUF, then looks up each row's betaufnr in
 * DataStoreManager.BetaufList and its bestnr/bestposnr pair in DataStoreManager.BestpoList. Both
 * lists must be filled before the call, because a row is dropped silently when either lookup finds
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Dynamic;
using System.Resources;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;


namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        public class ProgressEventArgs : EventArgs
        {
            /// <summary>
            /// The percentage uses integer division, so 3 of 8 gives 300 / 8 = 37, truncated rather
            /// than rounded; an xGesamtAnzahl of zero throws DivideByZeroException.
            /// </summary>
            public ProgressEventArgs(int xDurchlauf, int xGesamtAnzahl)
            {
                this.AktuellerDurchlauf = xDurchlauf;
                this.ProzentFortschritt = xDurchlauf * 100 / xGesamtAnzahl;
                this.GesamtAnzahl = xGesamtAnzahl;
            }
            public int AktuellerDurchlauf { get; }
            public int GesamtAnzahl { get; }
            public int ProzentFortschritt { get; }
        }

        public class CheckSachkontoEventArgs : EventArgs
        {
            public CheckSachkontoEventArgs(BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubBoArtikel xArtikel)
            {
                this.ArtikelItem = xArtikel;
            }
            public ubBoArtikel ArtikelItem { get; }
        }

        public static Dictionary<long, ubBoBetauf> BetaufDict = new Dictionary<long, ubBoBetauf>();
        private static Dictionary<string, ubBoFirmPara> _FirmParaDict = new Dictionary<string, ubBoFirmPara>();
        private static Dictionary<int, ubBoKdst> _KdstDict = new Dictionary<int, ubBoKdst>();
        private static Dictionary<int, ubBoLiefst> _LiefstDict = new Dictionary<int, ubBoLiefst>();

        internal static List<ubBoBABestkomm> LoadBestpoBAKommissionen()
        {
            // An unknown version or a major part below 37 returns an empty list without running
            // the query.
            if (MajestyVersion == null || MajestyVersion.FileMajorPart < 37)
            {
                return new List<ubBoBABestkomm>();
            }
            var aBestkommList = new List<ubBoBABestkomm>();

            var xQueryManager = new QueryManager();
            // The WHERE filter removes every row whose BETAUF status is 90.
            using (var xDatatable = xQueryManager.GetDatatableByQuery(
                "SELECT BASTKOMM.betaufnr, posnr, bestnr, bestposnr, menge FROM BASTKOMM " +
                "LEFT JOIN BETAUF ON BETAUF.betaufnr = BASTKOMM.BETAUFNR WHERE BETAUF.status != 90"))
            {
                foreach (DataRow xRow in xDatatable.Rows)
                {
                    // A value that does not parse as an int after trimming skips the whole row,
                    // and no error is reported.
                    if (int.TryParse(xRow["betaufnr"].ToString().Trim(), out var betaufnr))
                    {
                        var xBetaufItem = DataStoreManager.BetaufList
                            .FirstOrDefault(xF => xF.Betaufnr == betaufnr);

                        if(xBetaufItem != null) {
                            if (int.TryParse(xRow["bestnr"].ToString().Trim(), out var bestnr) &&
                                int.TryParse(xRow["bestposnr"].ToString().Trim(), out var bestposnr))
                            {
                                // If several positions share the same bestnr and bestposnr, only
                                // the first one in list order is linked.
                                var xRes = DataStoreManager.BestpoList.FirstOrDefault(xF =>
                                    xF.Bestnr == bestnr && xF.Bestposnr == bestposnr);

                                if (xRes != null)
                                {
                                    var xBestKomm = new ubBoBABestkomm();
                                    // A new Guid is generated on every load, so the same link gets
                                    // a different ID each time this method runs.
                                    xBestKomm.ID = Guid.NewGuid();

                                    xBestKomm.BestpoItem = xRes;
                                    xBestKomm.BetaufItem = xBetaufItem;
                                    aBestkommList.Add(xBestKomm);
                                }
                            }
                        }
                    }
                }
            }
            return aBestkommList;
        }
    }
}
