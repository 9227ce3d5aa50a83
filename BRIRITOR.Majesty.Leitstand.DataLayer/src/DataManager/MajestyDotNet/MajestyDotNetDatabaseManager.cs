/*
 * Supplies SQL Server connections for two databases configured in SettingsDotNet: the main
 * database named by the Datenbank setting, and the fixed Mandanten database on its own server with
 * its own credentials. Each has a static, lazily created connection that is shared across the
 * process and rebuilt when it is null or its connection string is empty. The factory methods, by
 * contrast, return a new, unopened connection on each call. The check method tests only the main
 * database settings, using a new connection that the finally block closes whenever one was
 * created.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using BRIRITOR.Majesty.Leitstand.DataLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet
{
   public static class MajestyDotNetDatabaseManager
   {
      /// <summary>
      /// Backs MajestyDotNetDBConnection. It is replaced by a new connection from
      /// GetMajestyDotNetConnection when it is null or its connection string is empty, which is the
      /// state a SqlConnection reports after disposal.
      /// </summary>
      private static DbConnection _MajestyDotNetDBConnection;
      /// <summary>
      /// Backs MajestyDotNetDBConnectionMandant and follows the same rebuild rule, but is built by
      /// GetMajestyDotNetConnectionMandant.
      /// </summary>
      private static DbConnection _MajestyDotNetDBConnectionLeitstandMandant;

      public static DbConnection MajestyDotNetDBConnection
      {
         get
         {
            if ( _MajestyDotNetDBConnection == null || _MajestyDotNetDBConnection.ConnectionString == string.Empty )
            {
               _MajestyDotNetDBConnection = GetMajestyDotNetConnection();
            }
            return _MajestyDotNetDBConnection;
         }
         set { _MajestyDotNetDBConnection = value; }
      }

      public static DbConnection MajestyDotNetDBConnectionMandant
      {
         get
         {
            if ( _MajestyDotNetDBConnectionLeitstandMandant == null ||
                 _MajestyDotNetDBConnectionLeitstandMandant.ConnectionString == string.Empty )
            {
               _MajestyDotNetDBConnectionLeitstandMandant = GetMajestyDotNetConnectionMandant();
            }
            return _MajestyDotNetDBConnectionLeitstandMandant;
         }
         set { _MajestyDotNetDBConnectionLeitstandMandant = value; }
      }

      /// <summary>
      ///    Prüft anhand der aktuell eingestellten Parameter, ob die Datenbankverbindung hergestellt werden kann.
      /// </summary>
      /// <returns>True, wenn Datenbankverbindung hergestellt werden kann, False wenn nicht.</returns>
      public static bool CheckMajestyDotNetDBConnection()
      {
         var result = true;
         // Starts as null so the finally block closes only a connection that was actually created.
         // If Open throws, the created connection is still closed there and false is returned.
         SqlConnection conn = null;

         try
         {
            conn = GetMajestyDotNetConnection();
            conn.Open();
         }
         catch ( Exception )
         {
            result = false;
         }
         finally
         {
            conn?.Close();
         }
         return result;
      }

      /// <summary>
      /// Concatenates the SettingsDotNet user, password, server and database into a SQL
      /// authentication string with a 60-second connect timeout. A null setting becomes an empty
      /// value, and nothing is opened here.
      /// </summary>
      public static SqlConnection GetMajestyDotNetConnection()
      {
         //set the connection string
         var sqlConnection = new SqlConnection("user id=" +
                                               SettingsDataLayer.SettingsDotNet.DBBenutzer + ";" + "password=" +
                                               SettingsDataLayer.SettingsDotNet.DBPasswort + ";" +
                                               "server=" + SettingsDataLayer.SettingsDotNet.Server + ";" +
                                               "Trusted_Connection=no;" +
                                               "database=" + SettingsDataLayer.SettingsDotNet.Datenbank + "; " +
                                               //Large value = slow query
                                               "connection timeout=60");

         return sqlConnection;
      }

      /// <summary>
      /// Unlike GetMajestyDotNetConnection, the database name is fixed to Mandanten. Only user,
      /// password and server come from the Mandanten settings.
      /// </summary>
      public static SqlConnection GetMajestyDotNetConnectionMandant()
      {
         //set the connection string
         var sqlConnection = new SqlConnection(
            "user id=" + SettingsDataLayer.SettingsDotNet.MajestyDotNetMandantenBenutzer + ";" +
            "password=" + SettingsDataLayer.SettingsDotNet.MajestyDotNetMandantenPasswort + ";" +
            "server=" + SettingsDataLayer.SettingsDotNet.MajestyDotNetMandantenServer + ";" +
            "Trusted_Connection=no;" +
            "database=Mandanten; " +
            //Large value = slow query
            "connection timeout=60"
         );

         return sqlConnection;
      }
   }
}
