/*
 * Reads back-office booking rows (ANABMELD) for one order position and turns them into ubBoBDEItem
 * objects, resolving staff and cost centre from the DataStoreManager caches, and reads up to
 * thirteen image paths for an article from ARTST. Both methods build a VFP query string, run it
 * through a new QueryManager and map each returned row. In GetBdeDaten, later rows read the list
 * built so far to classify themselves, so the order of the returned rows matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        public static List<ubBoBDEItem> GetBdeDaten(long xBetaufnr, int xArbposnr)
        {
            var bdeLst = new List<ubBoBDEItem>();

            

            // The key matches VFP's fixed-width STR() output: the order number is left-padded to 8
            // and the position to 4 characters. For example, order 1234 and position 10 give "
            // 1234  10".
            string query = "SELECT anabmeld.persnr, anabmeld.id, anabmeld.datum, anabmeld.stemzeit, anabmeld.vorgang, anabmeld.gutmenge, anabmeld.ausschuss, anabmeld.bdedauer, anabmeld.bderuest, anabmeld.kostst, anabmeld.ruestbearb FROM ANABMELD WHERE STR(aufnr,8,0)+STR(afonr,4,0) = '"
                            + xBetaufnr.ToString().PadLeft(8) + xArbposnr.ToString().PadLeft(4) + "'";

            var queryManager = new QueryManager();
            using (DataTable

                dataTableQueryResult = queryManager.GetDatatableByQuery(query))
            {
                foreach (DataRow reader in dataTableQueryResult.Rows)
                {
                    {
                        // int.Parse and DateTime.Parse throw on a non-numeric persnr or an
                        // unparseable datum, which aborts the whole list. An unknown persnr only
                        // leaves PersonalItem null.
                        var bdeitem = new ubBoBDEItem()
                        {
                            PersonalItem = DataStoreManager.PersonalList.FirstOrDefault(xF => xF.Persnr == int.Parse(reader["persnr"].ToString().Trim())),
                            Stempelzeit = reader["stemzeit"].ToString().Trim(),
                            Datum = DateTime.Parse(reader["datum"].ToString().Trim())
                        };
                        // A five-character "hh:mm" stamp time is merged into Datum. For example,
                        // "07:30" on a given day yields that day at 07:30:00. If the combined text
                        // does not parse, Datum keeps the time of the date field alone.
                        if (bdeitem.Stempelzeit.Length == 5 && bdeitem.Stempelzeit.IndexOf(":") > -1)
                        {
                            DateTime testDate;

                            if (DateTime.TryParse(bdeitem.Datum.ToShortDateString() + " " + bdeitem.Stempelzeit + ":00", out testDate))
                            {
                                bdeitem.Datum = testDate;
                            }
                        }
                        // Only codes "7" and "8" set Vorgang; any other code leaves it at its
                        // default.
                        if (reader["vorgang"].ToString().Trim() == "7")
                            bdeitem.Vorgang = ubEnumBDEVorgang.BDEAnmeldung;
                        if (reader["vorgang"].ToString().Trim() == "8")
                            bdeitem.Vorgang = ubEnumBDEVorgang.BDEAbmeldung;

                        bdeitem.Gutmenge = decimal.Parse(reader["gutmenge"].ToString().Trim());
                        bdeitem.Ausschuss = decimal.Parse(reader["ausschuss"].ToString().Trim());
                        // Both durations are stored as decimal hours, so 1.5 becomes 1 hour 30
                        // minutes.
                        bdeitem.BDEdauer = TimeSpan.FromHours(double.Parse(reader["bdedauer"].ToString().Trim()));
                        bdeitem.BDEruest = TimeSpan.FromHours(double.Parse(reader["bderuest"].ToString().Trim()));
                        bdeitem.KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == reader["kostst"].ToString().Trim());
                        bdeitem.BDEid = reader["id"].ToString().Trim();

                        // A row flagged "1" is setup. Any other row counts as setup too when an
                        // earlier row in bdeLst with the same id is setup, so a setup row must
                        // come before its partner row to pass its kind on.
                        if (reader["ruestbearb"].ToString().Trim() == "1")
                        {
                            bdeitem.BDEArt = ubEnumBDEArt.Ruesten;
                        }
                        else
                        {
                            bdeitem.BDEArt = ubEnumBDEArt.Bearbeitung;
                            if (bdeLst.FirstOrDefault(xF => xF.BDEid == bdeitem.BDEid && xF.BDEArt == ubEnumBDEArt.Ruesten) != null)
                            {
                                bdeitem.BDEArt = ubEnumBDEArt.Ruesten;
                            }
                        }
                        bdeLst.Add(bdeitem);
                    }
                }
            }
            return bdeLst;
        }

        #region Bilder
        /// <summary>
        /// Gibt es ein Bild zum aktuellen Artikel ?
        /// </summary>
        public static List<ubBoBild> GetBilder(string xArtnr)
        {
            var lst = new List<ubBoBild>();
            string statementSQL = "SELECT bildpfad1, bildpfad2, bildpfad3, bildpfad4, bildpfad5, bildpfad6, bildpfad7, bildpfad8, bildpfad9, bildpfad10, bildpfad11, bildpfad12, stdpfad FROM ARTST WHERE artnr='" + MaskVfpStringLiteral(xArtnr) + "'";

            var queryManager = new QueryManager();
            using (DataTable

                dataTableQueryResult = queryManager.GetDatatableByQuery(statementSQL))
            {
                foreach (DataRow reader in dataTableQueryResult.Rows)
                {
                    // Each non-empty bildpfad1 to bildpfad12 becomes an image numbered 1 to 12,
                    // and stdpfad is added as number 13. If several ARTST rows match, all their
                    // images are appended. The check is for empty text only: a DBNull value gives
                    // an empty string and is skipped, while whitespace is kept.
                    for (int nr = 1; nr <= 12; nr++)
                    {
                        if (reader["bildpfad" + nr.ToString()].ToString() != string.Empty)
                        {
                            ubBoBild bild = new ubBoBild
                            {
                                BildNummer = nr,
                                Bildpfad = reader["bildpfad" + nr.ToString()].ToString()
                            };
                            lst.Add(bild);
                        }
                    }
                    if (!string.IsNullOrEmpty(reader["stdpfad"].ToString()))
                    {
                        ubBoBild bild = new ubBoBild
                        {
                            BildNummer = 13,
                            Bildpfad = reader["stdpfad"].ToString()
                        };
                        lst.Add(bild);
                    }
                }
            }
            return lst;
        }
        #endregion Bilder

         
    }
}
