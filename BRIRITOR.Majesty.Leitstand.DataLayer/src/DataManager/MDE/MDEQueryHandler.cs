/*
 * Runs a query text against the MDE database and returns all of its rows as a DataTable. It uses
 * the shared connection from MDEDatabaseManager and disposes it at the end, so the next access
 * builds a new one.
 */
using System.Data;
using System.Data.Common;

namespace BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MDE
{
   public class MDEQueryHandler
   {
      public DataTable GetDatatableByQuery(string xCommandText)
      {
         var lResultDatatable = new DataTable();

         using (var lConnection = MDEDatabaseManager.MDEDBConnection)
         {
            using (var lCmd = lConnection.CreateCommand())
            {
               if (lCmd.Connection.State != ConnectionState.Open)
               {
                  lCmd.Connection.Open();
               }

               // Prüfe, ob die Verbindung wirklich offen ist und die weiteren Queries durchgeführt werden sollen
               if (lCmd.Connection.State != ConnectionState.Open)
               {
                  // If opening left the connection closed, an empty table without columns is
                  // returned.
                  return lResultDatatable;
               }

               lCmd.CommandText = xCommandText;

               lResultDatatable.Load(lCmd.ExecuteReader());

               lConnection.Close();
            }
         }
         return lResultDatatable;
      }
   }
}
