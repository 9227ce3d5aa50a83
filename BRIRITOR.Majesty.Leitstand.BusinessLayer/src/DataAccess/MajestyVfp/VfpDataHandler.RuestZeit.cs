/*
 * Adds up the booked hours behind the setup entries of one order position in ANABMELD and returns
 * the total in minutes. Each row flagged as setup ("1") is paired with the first row that has the
 * same id and an empty ruestbearb, and that partner's bdedauer is summed.
 */
using System;
using System.Data;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {

        /// <summary>
        /// Liefert die tatsächliche Durchschnits-Rüstzeit aus Betriebsdatenerfassung pro Arbeitsgang
        /// </summary>
        public static double GetRealeDurchschnittsRuestZeit(ubBoArbeitsgang xRefArbgang)
        {
            double stundenzeit = 0;
            var queryManager = new QueryManager();

            var reader = queryManager.GetDatatableByQuery(
                "SELECT id, bdedauer, gutmenge, ausschuss, vorgang, ruestbearb FROM ANABMELD WHERE STR(aufnr,8,0)+STR(afonr,4,0) == '"
                + xRefArbgang.BetaufItem.Betaufnr.ToString().PadLeft(8) +
                xRefArbgang.Arbposnr.ToString().PadLeft(4) + "'").Rows;

            foreach (DataRow item in reader)
            {
                if (item["ruestbearb"].ToString().Trim() != "1")
                    continue;

                // Scans the whole result again for the partner row, and stops at the first match
                // so each setup row adds at most one duration.
                for (int i = 0; i < reader.Count; i++)
                {
                    if (reader[i]["id"].ToString().Trim() == item["id"].ToString().Trim() && reader[i]["ruestbearb"].ToString().Trim() == string.Empty)
                    {
                        stundenzeit += double.Parse(reader[i]["bdedauer"].ToString().Trim());
                        break;
                    }
                }
            }
            // Hours become minutes rounded to two decimals; for example, 0.75 + 0.5 hours gives
            // 75.
            return Math.Round(stundenzeit * 60, 2);
        }
    }
}
