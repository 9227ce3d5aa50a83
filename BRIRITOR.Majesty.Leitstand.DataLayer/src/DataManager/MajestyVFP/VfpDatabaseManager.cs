/*
 * Builds OLE DB connections for the vfpoledb provider that point at
 * SettingsVfp.CurrentDataSourcePath and open the data for shared access. Each instance lazily
 * creates and keeps its own connection and command, and rebuilds the connection when it is missing
 * or its connection string is empty. A static command shared across the process holds one
 * connection, which is replaced by a new, opened one whenever it is found not open. The path is
 * read only when a connection is built, so a later change to CurrentDataSourcePath affects only
 * connections built after it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using BRIRITOR.Majesty.Leitstand.DataLayer.Settings;
using static BRIRITOR.Majesty.Leitstand.DataLayer.Settings.SettingsDataLayer;

namespace BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP
{
   public class VfpDatabaseManager
   {
      private DbCommand _DBCommand;
      private DbConnection _DBConnection;

      /// <summary>
      /// The command is created from this instance's DBConnection on first read. It is not
      /// recreated if DBConnection is later replaced.
      /// </summary>
      public DbCommand DBCommand
      {
         get
         {
            if ( _DBCommand == null )
            {
               DBCommand = DBConnection.CreateCommand();
            }
            return _DBCommand;
         }
         set { _DBCommand = value; }
      }

      public DbConnection DBConnection
      {
         get
         {
            if ( _DBConnection != null && _DBConnection.ConnectionString != string.Empty )
            {
               return _DBConnection;
            }
            // The new connection comes from GetConnection on a throwaway instance. If the provider
            // factory returns null, null is stored and returned, and the next read tries again.
            var xVFPMgr = new VfpDatabaseManager();

            _DBConnection = xVFPMgr.GetConnection();

            return _DBConnection;
         }

         set { _DBConnection = value; }
      }

      /// <summary>
      /// Prüft anhand der aktuell eingestellten Parameter, ob die Datenbankverbindung hergestellt werden kann.
      /// </summary>
      /// <returns>True, wenn Datenbankverbindung hergestellt werden kann, False wenn nicht.</returns>
      public bool CheckDBConnection()
      {
         // Tests a new connection, not the cached DBConnection. A null from GetConnection makes
         // Open throw NullReferenceException, which also gives false.
         DbConnection conn;
         try
         {
            conn = GetConnection();
            conn.Open();
         }
         catch ( Exception )
         {
            return false;
         }
         conn.Close();
         return true;
      }

      /// <summary>
      ///    Gibt das Connection-Objekt für die aktuell, mit
      ///    SettingsDataLayer.SettingsVFP.CurrentDataSourcePath gesetzte
      ///    Datenbank
      /// </summary>
      /// <returns>Connection-Objekt</returns>
      public DbConnection GetConnection()
      {
         // Verbindungsherstellung...
         var conn = DbProviderFactories.GetFactory( "System.Data.OleDb" ).CreateConnection();

         if ( conn == null )
         {
            return null;
         }

         conn.ConnectionString = "Provider=vfpoledb; " +
                                 "Data Source=" + SettingsVfp.CurrentDataSourcePath + "; " +
                                 "Collating Sequence=machine;" +
                                 "Exclusive=No; " +
                                 "Collate=Machine;" +
                                 $"Mode=ReadWrite|Share Deny None;";

         return conn;
      }

      /// <summary>
      /// Gibt den Connection-String zurück
      /// </summary>
      public string GetConnectionString()
      {
         // Returns the same string that GetConnection assigns, for callers that build their own
         // connection.
         return "Provider=vfpoledb; " +
                "Data Source=" + SettingsVfp.CurrentDataSourcePath + "; " +
                "Collating Sequence=machine;" +
                "Exclusive=No; " +
                "Collate=Machine;" +
                $"Mode=ReadWrite|Share Deny None;";
      }

      #region Persistent connection

      /// <summary>
      /// Shared across the whole process. Its Connection is the long-lived link that
      /// PersistentConnection keeps open.
      /// </summary>
      private static DbCommand _PersistentConnection;

      public static DbCommand PersistentConnection
      {
         get
         {
            // The command is reused only while its connection is Open. If the connection is closed
            // or broken, the command is replaced by one on a new connection built from the current
            // path.
            if ( _PersistentConnection != null &&
                 _PersistentConnection.Connection.State == ConnectionState.Open )
            {
               return _PersistentConnection;
            }

            _PersistentConnection = new VfpDatabaseManager().DBConnection.CreateCommand();

            // A newly built connection is not open yet, so it is opened here. The Connecting test
            // avoids a second Open on a connection that is already being opened.
            if ( _PersistentConnection.Connection.State != ConnectionState.Open &&
                 _PersistentConnection.Connection.State != ConnectionState.Connecting
               )
            {
               _PersistentConnection.Connection.Open();
            }

            return _PersistentConnection;
         }
         set { _PersistentConnection = value; }
      }

      /// <summary>
      /// Does nothing unless the persistent connection is open. Afterwards the disposed command
      /// stays referenced, and the next read of PersistentConnection replaces it because its
      /// connection is no longer Open.
      /// </summary>
      public static void ClosePersistentConnection()
      {
         if ( _PersistentConnection?.Connection == null ||
              _PersistentConnection.Connection.State != ConnectionState.Open )
         {
            return;
         }

         _PersistentConnection.Connection.Close();
         _PersistentConnection.Dispose();
      }

      #endregion
   }
}
