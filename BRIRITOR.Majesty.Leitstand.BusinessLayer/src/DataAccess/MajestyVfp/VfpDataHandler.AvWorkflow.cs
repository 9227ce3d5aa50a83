using System;
using System.Data;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        #region Mengendaten

        /// <summary>
        /// Metodik wurde am 09.11.2017 aus der Klasse BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP.QueryManager aufgrund 
        /// von technischen Problemen in der QueryManager Klasse in diese ausgelagert
        /// </summary>
        public static int GetAvWorkflowDataOffeneBetriebsauftrage()
        {
            int anzahl = 0;
            var wfData = GetAvWorkflowData();
            for (int i = 0; i < wfData.Rows.Count; i++)
            {

                int intBetaufNr;
                // Counts only workflow rows whose order number parses and exists in BetaufList.
                if (Int32.TryParse(wfData.Rows[i]["betaufnr"].ToString(), out intBetaufNr) && DataStoreManager.BetaufList.Exists((ubBoBetauf xF) => xF.Betaufnr == intBetaufNr))
                {
                    anzahl++;
                }
            }

            return anzahl;
        }

        /// <summary>
        /// Metodik wurde am 09.11.2017 aus der Klasse BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP.QueryManager aufgrund 
        /// von technischen Problemen in der QueryManager Klasse in diese ausgelagert
        /// </summary>
        public static DataTable GetAvWorkflowData()
        {
            var queryManager = new QueryManager();

            DataTable

                dataTableQueryResult = queryManager.GetDatatableByQuery("SELECT * FROM AVWORKFL WHERE vtstatus == 5");

            return dataTableQueryResult;
        }
        #endregion
    }
}
