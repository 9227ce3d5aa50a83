/*
 * Checks PRUEFPO for a row whose pruefplanr equals the article number, optionally restricted to
 * rows marked masspruef. Returns true as soon as the query yields at least one row.
 */
using System.Data;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        /// <summary>
        /// Prüft ob für Artikel bereits ein Prüfplan vorhanden ist
        /// </summary>
        public static bool GetPruefplanVorhanden(string xArtnr, bool xMitDruckAufMassblatt)
        {
            QueryManager queryManager = new QueryManager();
            string query = "SELECT pruefplanr FROM PRUEFPO WHERE pruefplanr='" + MaskVfpStringLiteral(xArtnr) + "'";
            if (xMitDruckAufMassblatt)
            {
                // .T. is the VFP logical true literal, so only rows with masspruef set count.
                query += " AND masspruef=.T.";
            }
            DataTable

                dataTableQueryResult = queryManager.GetDatatableByQuery(query);
            return dataTableQueryResult.Rows.Count > 0;
        }
    }
}
