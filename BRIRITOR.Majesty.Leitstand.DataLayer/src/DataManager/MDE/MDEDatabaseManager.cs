/*
 * Supplies SQL Server connections to the MDE database, built from the SettingsMde values in
 * SettingsDataLayer. A shared connection and a shared command are created lazily on first access
 * and then reused by every caller in the process. The command is created from the shared
 * connection, so reading the command property also creates that connection if it does not exist
 * yet. The connection is rebuilt when it is null or its connection string is empty. The check
 * method instead opens a new connection of its own to test the current settings.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using BRIRITOR.Majesty.Leitstand.DataLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MDE
{
   public static class MDEDatabaseManager
   {
      /// <summary>
      /// Shared by all callers and created on the first read of MajestyDotNetDBCommand from
      /// MDEDBConnection. It is not recreated if MDEDBConnection is later replaced, so it can stay
      /// bound to an older connection.
      /// </summary>
      private static DbCommand _MDEDBCommand;
      /// <summary>
      /// Filled lazily by MDEDBConnection and replaced when it is null or its connection string is
      /// empty.
      /// </summary>
      private static DbConnection _MDEDBConnection;

      public static DbCommand MajestyDotNetDBCommand
      {
         get
         {
            if (_MDEDBCommand == null)
            {
               _MDEDBCommand = MDEDBConnection.CreateCommand();
            }
            return _MDEDBCommand;
         }
         set { _MDEDBCommand = value; }
      }

      public static DbConnection MDEDBConnection
      {
         get
         {
            // A disposed SqlConnection reports an empty connection string. Disposing the shared
            // instance, as MDEQueryHandler's using block does, therefore makes the next read build
            // a new connection.
            if (_MDEDBConnection == null || _MDEDBConnection.ConnectionString == String.Empty)
            {
               _MDEDBConnection = GetMDEDBConnection();
            }
            return _MDEDBConnection;
         }

         set { _MDEDBConnection = value; }
      }


      /// <summary>
      /// Prüft anhand der aktuell eingestellten Parameter, ob die Datenbankverbindung hergestellt werden kann.
      /// </summary>
      /// <returns>True, wenn Datenbankverbindung hergestellt werden kann, False wenn nicht.</returns>
      public static bool CheckMdedbConnection()
      {
         SqlConnection conn;
         try
         {
            // Builds a new connection instead of using the shared one, so the shared connection's
            // state stays untouched. Any exception from building or opening it gives false.
            conn = GetMDEDBConnection();
            conn.Open();
         }
         catch (Exception)
         {
            return false;
         }
         conn.Close();
         return true;
      }

      public static SqlConnection GetMDEDBConnection()
      {
         // Concatenates the SettingsMde values into a SQL authentication string with a 30-second
         // connect timeout. A null setting concatenates as an empty value, and nothing is opened
         // here.
         var sqlConnection = new SqlConnection("user id=" + SettingsDataLayer.SettingsMde.MdeBenutzer + ";" +
                                               "password=" + SettingsDataLayer.SettingsMde.MdePasswort + ";" +
                                               "server=" + SettingsDataLayer.SettingsMde.MdeServer + ";" +
                                               "Trusted_Connection=no;" +
                                               "database=" + SettingsDataLayer.SettingsMde.MdeDatenbank + "; " +
                                               "connection timeout=30");
         return sqlConnection;
      }
   }
}
