/*
 * Static slots shared across the program. LoadData2DataStore has
 * MajestyDotNetDataHandler.LoadBetauf read the order, which stores it in Betauf; that call does
 * not fill KalenderList or SchichtList.
 */
using System.Collections.Generic;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Terminierung.DataManager.MajestyDotNet;

namespace BRIRITOR.Majesty.Terminierung.DataManager
{
    public static class DataStoreManager
    {
        public static BOBetriebsauftrag Betauf { get; set; }
        public static List<BOKalkopf> KalenderList { get; set; }
        public static List<BOSchicht> SchichtList { get; set; }

        public static void LoadData2DataStore(int xBetriebsauftragsnummer)
        {
            MajestyDotNetDataHandler.LoadBetauf(xBetriebsauftragsnummer);
        }
    }
}
