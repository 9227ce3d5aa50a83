/*
 * Passes the data layer's MDE connection check through to the business layer and returns its
 * boolean result unchanged.
 */
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MDE;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MDE
{
    public static class MDEDatabaseManager
    {
        public static bool CheckMdedbConnection()
        {
            return DataLayer.DataManager.MDE.MDEDatabaseManager.CheckMdedbConnection();
        }
    }
}
