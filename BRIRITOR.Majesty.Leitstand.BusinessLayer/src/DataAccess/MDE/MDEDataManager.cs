/*
 * Each call creates a new MDEQueryHandler, passes it the query text and returns the DataTable it
 * produces.
 */
using System.Data;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MDE;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MDE
{
    public class MDEDataManager
    {
        public DataTable GetMDEDataByQuery(string xCommand)
        {
            var mdeQueryHandler = new MDEQueryHandler();
            return mdeQueryHandler.GetDatatableByQuery(xCommand);
        }
    }
}
