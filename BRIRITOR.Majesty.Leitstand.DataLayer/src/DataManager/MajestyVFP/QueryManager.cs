/*
 * Runs Visual FoxPro commands and queries through the vfpoledb OLE DB provider against the data
 * source path held in SettingsVfp. Before each statement it sends session SET commands for NULL
 * handling, exclusive access, table validation and, on request, visibility of deleted records.
 * Failures are stored in QueryException and logged through LoggingManager. ExecuteNonQuery and
 * GetVFPMandanten rethrow them, while the main GetDatatableByQuery overload retries a failed query
 * row by row to name the bad column and decides what to throw from
 * SettingsDataLayer.StartFinished. GetDatatableByQueryOpenedDB works on a command supplied by the
 * caller and swallows errors.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using BRIRITOR.Majesty.Leitstand.DataLayer.Settings;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.ExceptionTypes;
using static BRIRITOR.Majesty.Leitstand.DataLayer.Settings.SettingsDataLayer;

namespace BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP
{
   public class QueryManager
   {
      /// <summary>
      /// Holds the most recent exception caught by any method of this instance. It is never cleared
      /// on success, so it may stem from an earlier call.
      /// </summary>
      public Exception QueryException { get; set; }

      /// <summary>
      ///    Stellt eine Verbindung zur VFP Datenbank her, setzt die Tabellenvalidierung in Abhänigkeit der
      ///    Properties aus dem Leitstand.Datalayer.Settings.SettingsVFP Namespace und führt den übergebenden
      ///    Querystring in VFP aus.
      /// </summary>
      /// <param name="xVFPCommand">
      ///    Das VFP Query, das als Command an die Datenbank gesendet wird.
      /// </param>
      public void ExecuteNonQuery( string xVFPCommand )
      {
         // A new manager per call builds its connection from the current CurrentDataSourcePath, so
         // a change of path takes effect on the next call.
         var dbManager = new VfpDatabaseManager();
         using ( var cmd = dbManager.DBConnection.CreateCommand() )
         {

            // Connecting is excluded as well as Open, so Open is not called on a connection that
            // is already being opened.
            if ( cmd.Connection.State != ConnectionState.Open &&
                 cmd.Connection.State != ConnectionState.Connecting
               )
            {
               cmd.Connection.Open();
            }

            // The SET commands change settings of this connection's session, so they must run on
            // the same command and connection before the actual query text.
            cmd.CommandText = "SET NULL OFF";

            try
            {
               cmd.ExecuteNonQuery();
               //da die Datenbank durch verschiedene alte Programmteile im Exclusive Modus geöffnet wird, wird hier diese Einstellung gesetzt
               cmd.CommandText = "SET EXCLUSIVE OFF";
               cmd.ExecuteNonQuery();
            }
            catch ( Exception ex )
            {
               QueryException = ex;
               LoggingManager.SQLLogging( ex, cmd.CommandText );
               throw;
            }

            // Einstellung der Tabellenvalidierung
            var iTableValidSetting = 7;   // Validierung ausschalten
            // Only the values 0 to 6 are passed through. Any other stored value, negative or 7 and
            // above, falls back to 7; a TableValidSetting of 9, for example, sends SET
            // TABLEVALIDATE TO 7.
            var i = SettingsVfp.TableValidSetting;
            if ( i >= 0 && i < 7 )
            {
               iTableValidSetting = i;
            }
            cmd.CommandText = $"SET TABLEVALIDATE TO {iTableValidSetting}";
            // This SET runs outside both try blocks, so a failure here propagates without being
            // logged or stored in QueryException.
            cmd.ExecuteNonQuery();

            // Query ausführen
            cmd.CommandText = xVFPCommand;
            try
            {
               cmd.ExecuteNonQuery();
            }
            catch ( Exception ex )
            {
               QueryException = ex;
               LoggingManager.SQLLogging( ex, cmd.CommandText );
               throw;
            }

            cmd.Connection.Close();
         }
      }

      /// <summary>
      /// Stellt eine Verbindung zur VFP-Datenbank her, setzt die Query-Parameter und führt die übergebene Abfrage aus.
      /// </summary>
      /// <param name="xCommandText">Die auszuführende Abfrage</param>
      /// <returns>Das Abfrageergebnis als Datatable</returns>
      public DataTable GetDatatableByQuery( string xCommandText )
      {
         // Overload that hides deleted records and uses CurrentDataSourcePath unchanged.
         return GetDatatableByQuery( xCommandText, false );
      }

      /// <summary>
      /// Stellt eine Verbindung zur VFP-Datenbank her, setzt die Query-Parameter und führt die übergebene Abfrage aus.
      /// </summary>
      /// <param name="xCommandText">Die auszuführende Abfrage.</param>
      /// <param name="xShowDeleted">Gelöschte Einträge anzeigen.</param>
      /// <returns>Das Abfrageergebnis als Datatable</returns>
      public DataTable GetDatatableByQuery( string xCommandText, bool xShowDeleted )
      {
         return GetDatatableByQuery( xCommandText, xShowDeleted, false );
      }

      /// <summary>
      /// Stellt eine Verbindung zur VFP-Datenbank her, setzt die Query-Parameter und führt die übergebene Abfrage aus.
      /// </summary>
      /// <param name="xCommandText">Die auszuführende Abfrage</param>
      /// <param name="xShowDeleted">Gelöschte Einträge anzeigen.</param>
      /// <param name="xUseMainPath">Der Hauptpfad zur aktuell in SettingsDataLayer.SettingsVFP.CurrentDataSourcePath
      /// gespeicherten Datenbank soll benutzt werden.</param>
      /// <returns>Das Abfrageergebnis als Datatable</returns>
      public DataTable GetDatatableByQuery( string xCommandText, bool xShowDeleted, bool xUseMainPath )
      {
         using ( var lResultDatatable = new DataTable() )
         {
            // Creates its own OLE DB connection instead of using VfpDatabaseManager's, because the
            // data source may be switched to the parent directory below.
            using ( var conn = DbProviderFactories.GetFactory( "System.Data.OleDb" ).CreateConnection() )
            {
               // If the factory yields no connection, the failure is only logged and an empty
               // table with no columns is returned.
               if ( conn == null )
               {
                  LoggingManager.SQLLogging( new Exception( "Verbindungsfehler, conn == null in getDatatableByQuery" ),
                     xCommandText );
                  return lResultDatatable;
               }

               // With xUseMainPath the parent directory becomes the data source when it exists;
               // for example, X:\a\b\db.dbc turns into X:\a\b. Otherwise the configured path is
               // used unchanged.
               var sSourcePath = SettingsVfp.CurrentDataSourcePath;
               //Datenbankpfadverzeichnis ist DBF-Dateiname

               if ( xUseMainPath && new DirectoryInfo( sSourcePath ).Parent.Exists )
               {
                  //um den Hauptpfad zur Datenbank zu bekommen
                  sSourcePath = new DirectoryInfo( sSourcePath ).Parent.ToString();
               }

               // Exclusive=No and Share Deny None open the tables for shared access, in line with
               // the SET EXCLUSIVE OFF sent below.
               conn.ConnectionString = "Provider=vfpoledb; " +

                                       "Data Source=" + sSourcePath + "; " +
                                       "Collating Sequence=machine;" +
                                       "Exclusive=No; " +
                                       "Collate=Machine;" +
                                       $"Mode=ReadWrite|Share Deny None;";
               using ( var cmd = conn.CreateCommand() )
               {

                  if ( cmd.Connection.State != ConnectionState.Open &&
                       cmd.Connection.State != ConnectionState.Connecting
                     )
                  {
                     cmd.Connection.Open();

                     #region OLEDB Version auslesen

                     // The provider version is read on the first successful open and cached in
                     // SettingsVfp.OleDbVersion. If reading it fails, the value stays empty, and
                     // the next open tries again.
                     if ( string.IsNullOrEmpty( SettingsVfp.OleDbVersion ) )
                     {
                        try
                        {
                           SettingsVfp.OleDbVersion = conn.ServerVersion;
                        }
                        catch ( Exception )
                        {
                           // nothing to do...
                        }
                     }

                     #endregion OLEDB Version auslesen
                  }

                  // Makes records marked as deleted visible to this query. SET DELETED ON restores
                  // the setting at the end, but only if no exception leaves the method first.
                  if ( xShowDeleted )
                  {
                     cmd.CommandText = "Set Deleted Off";
                     cmd.ExecuteNonQuery();
                  }

                  // Einstellung der Tabellenvalidierung
                  var iTableValidSetting = 7; // Validierung ausschalten
                  // Same clamping as in ExecuteNonQuery: values 0 to 6 pass through, and anything
                  // else becomes 7.
                  var i = SettingsVfp.TableValidSetting;
                  if ( i >= 0 && i < 7 )
                  {
                     iTableValidSetting = i;
                  }
                  cmd.CommandText = $"SET TABLEVALIDATE TO {iTableValidSetting}";
                  cmd.ExecuteNonQuery();

                  cmd.CommandText = "SET EXCLUSIVE OFF";
                  cmd.ExecuteNonQuery();

                  cmd.CommandText = xCommandText;

                  // Collects the one error to throw after the fallback. After startup it stays null
                  // unless the fallback names a bad value, so the caller gets the empty table and
                  // QueryException; during startup the original error is thrown if nothing else is.
                  Exception lException = null;

                  try
                  {
                     // On success the reader is fully loaded into the result table. On failure the
                     // catch below re-runs the query to find which value caused the error.
                     using ( var vfpReader = cmd.ExecuteReader() )
                     {
                        lResultDatatable.Load( vfpReader );
                     }

                     // The table is serialized to XML with its schema only to measure its size in
                     // megabytes; 2,097,152 bytes, for example, logs 2.0. WriteXml needs a table
                     // name, so an unnamed table is briefly named Result and the original name is
                     // restored afterwards.
                     if ( SettingsDataLayer.QueryLogging )
                     {
                        var ms = new MemoryStream();
                        var sTableName = lResultDatatable.TableName;
                        if ( string.IsNullOrEmpty( sTableName ) )
                        {
                           lResultDatatable.TableName = "Result";
                        }
                        lResultDatatable.WriteXml( ms, XmlWriteMode.WriteSchema );
                        lResultDatatable.TableName = sTableName;

                        LoggingManager.QueryLogging( ms.Length / 1024f / 1024f, xCommandText );
                     }
                  }
                  catch ( Exception e )
                  {
                     // QueryException and the log record the original failure before the fallback
                     // runs.
                     QueryException = e;
                     LoggingManager.SQLLogging( e, cmd.CommandText );
                     try
                     {
                        // The fallback runs the same text again on a second command over the still
                        // open connection. It then copies values one column at a time, so a value
                        // that cannot be stored can be tied to its column and row.
                        var loadingCommand = conn.CreateCommand();
                        loadingCommand.CommandText = xCommandText;
                        var dr = loadingCommand.ExecuteReader();

                        // The schema table has one row per result column, and its ColumnName and
                        // DataType define the temporary table's columns. A column name that
                        // appears twice is added only once.
                        var newTable = dr.GetSchemaTable();
                        var lTempTable = new DataTable();

                        // Schema der Tabelle erstellen
                        if ( newTable != null )
                        {
                           foreach ( DataRow column in newTable.Rows )
                           {
                              var sColumnName   = column.Field<string>( "ColumnName" );
                              var sColumnType   = column.Field<Type>( "DataType" );
                              if ( lTempTable.Columns.IndexOf( sColumnName ) == -1 )
                              {
                                 lTempTable.Columns.Add( sColumnName, sColumnType );
                              }
                           }
                        }

                        // Reading stops at the first bad value because lException is set at that
                        // point. The temporary table is only used for this diagnosis and is never
                        // returned.
                        while ( dr.Read() && lException == null )
                        {
                           var lNewRow = lTempTable.Rows.Add();

                           foreach ( DataColumn col in lTempTable.Columns )
                           {
                              try
                              {
                                 lNewRow[ col.ColumnName ] = dr[ col.ColumnName ];
                              }
                              catch ( Exception )
                              {
                                 // The message names the failing column, then lists every column
                                 // of the partly filled row with its value, then the query text.
                                 // Columns not yet copied show as empty because they still hold
                                 // DBNull.
                                 var lWrongDataErrorMessage = $"Fehlerhafter Wert in Spalte: {col.ColumnName}{Environment.NewLine}";

                                 lWrongDataErrorMessage += $"Bei Datensatz: {Environment.NewLine}";
                                 int iColumnIndex = 0;

                                 foreach ( var lObject in lNewRow.ItemArray )
                                 {
                                    lWrongDataErrorMessage += $"{lTempTable.Columns[iColumnIndex]}: {lObject.ToString().Trim()}{Environment.NewLine}";
                                    iColumnIndex++;
                                 }

                                 lWrongDataErrorMessage += $"Bei Abfrage: {xCommandText}";
                                 // This exception is thrown after the catch whether or not startup
                                 // has finished, and it takes precedence over the original error.
                                 lException = new LeitstandInvalidDataException( lWrongDataErrorMessage );

                                 break;
                              }
                           }
                        }
                     }
                     catch ( Exception ex )
                     {
                        // A failure of the fallback itself becomes a load error only while
                        // StartFinished is false. Afterwards it is dropped, and the result table
                        // is returned as far as it was loaded.
                        if ( !SettingsDataLayer.StartFinished )
                        {
                           // The message is chosen by comparing the OLE DB error code with one
                           // fixed value. On a match it reports exclusive access to the table,
                           // otherwise it says the application cannot start; both messages end
                           // with the failing command text.
                           lException = new LeitstandLoadDataException( ( ex as OleDbException )?.ErrorCode ==
                                                                        -2147217865
                              ? "Folgende Abfrage konnte nicht korrekt durchgeführt werden, da sich die Tabelle in exclusivem Zugriff befindet." +
                                "Bitte probieren Sie es später erneut oder wenden Sie sich an die Nordwind-Hotline." +
                                Environment.NewLine + cmd.CommandText
                              : "Da folgende Abfrage nicht korrekt durchgeführt werden konnte, kann der Leitstand aktuell nicht gestartet werden. " +
                                "Bitte probieren Sie es später erneut oder wenden Sie sich an die Nordwind-Hotline." +
                                Environment.NewLine + cmd.CommandText );
                        }
                     }

                     if ( lException == null && !SettingsDataLayer.StartFinished )
                     {
                        lException = e;
                     }
                  }

                  if ( lException != null )
                  {
                     throw lException;
                  }

                  // After startup, a failure for which the fallback found no bad value also
                  // reaches this point. Deleted records are therefore hidden again and the
                  // connection is closed as on success.
                  if ( xShowDeleted )
                  {
                     cmd.CommandText = "SET DELETED ON";
                     cmd.ExecuteNonQuery();
                  }

                  cmd.Connection.Close();
               }
            }

            return lResultDatatable;
         }
      }

      /// <summary>
      /// Runs a query on a command supplied by the caller. It sends no TABLEVALIDATE or EXCLUSIVE
      /// settings and never closes the command's connection, so the caller keeps control of that
      /// connection.
      /// </summary>
      public DataTable GetDatatableByQueryOpenedDB( string xCommandText, bool xShowDeleted, DbCommand xVFPCommand )
      {
         using ( var lResultDatatable = new DataTable() )
         {
            if ( xShowDeleted )
            {
               // Set Deleted Off is sent before the open check below, so the command's connection
               // must already be open when xShowDeleted is true.
               xVFPCommand.CommandText = "Set Deleted Off";
               xVFPCommand.ExecuteNonQuery();
            }

            xVFPCommand.CommandText = xCommandText;

            // Errors while opening or reading are logged and stored in QueryException but not
            // rethrown. The caller then gets an empty or partly loaded table and has to inspect
            // QueryException.
            try
            {
               if ( xVFPCommand.Connection.State != ConnectionState.Open &&
                    xVFPCommand.Connection.State != ConnectionState.Connecting )
               {
                  xVFPCommand.Connection.Open();
               }

               lResultDatatable.Load( xVFPCommand.ExecuteReader() );

               if ( SettingsDataLayer.QueryLogging )
               {
                  var ms = new MemoryStream();
                  var sTableName = lResultDatatable.TableName;
                  if ( string.IsNullOrEmpty( sTableName ) )
                  {
                     lResultDatatable.TableName = "Result";
                  }
                  lResultDatatable.WriteXml( ms, XmlWriteMode.WriteSchema );
                  lResultDatatable.TableName = sTableName;

                  LoggingManager.QueryLogging( ms.Length / 1024f / 1024f, xCommandText );
               }
            }
            catch ( Exception e )
            {
               QueryException = e;
               LoggingManager.SQLLogging( e, xVFPCommand.CommandText );
            }

            // When deleted records were not requested, the command keeps its query text and
            // parameters. Only the xShowDeleted path resets DELETED and clears the parameters.
            if ( !xShowDeleted )
            {
               return lResultDatatable;
            }

            xVFPCommand.CommandText = "SET DELETED ON";
            xVFPCommand.ExecuteNonQuery();
            xVFPCommand.Parameters.Clear();


            return lResultDatatable;
         }
      }

      /// <summary>
      ///    Gibt alle Mandanten im aktuellen Pfad inkl. der Nummer aus.
      /// </summary>
      /// <returns>Datatable mit allen Mandanten</returns>
      public DataTable GetVFPMandanten()
      {
         var lResultDatatable = new DataTable();

         var conn = DbProviderFactories.GetFactory( "System.Data.OleDb" ).CreateConnection();

         if ( conn == null )
         {
            LoggingManager.SQLLogging( new Exception( "Verbindungsfehler, conn == null in getVFPMandanten" ),
               string.Empty );
            return lResultDatatable;
         }

         // The data source is mandant.dbf in the directory of CurrentDataSourcePath; for example,
         // X:\a\b\db.dbc gives X:\a\b\mandant.dbf. Each returned row holds the number and the name
         // of one entry.
         conn.ConnectionString = "Provider=vfpoledb; " +
                                 "Data Source=" + Path.GetDirectoryName( SettingsVfp.CurrentDataSourcePath ) +
                                 @"\mandant.dbf; " +
                                 "Collating Sequence=machine;" +
                                 "Exclusive=No; " +
                                 "Collate=Machine;" +
                                 $"Mode=ReadWrite|Share Deny None;";
         var cmd = conn.CreateCommand();

         if ( cmd.Connection.State != ConnectionState.Open && cmd.Connection.State != ConnectionState.Connecting )
         {
            cmd.Connection.Open();
         }

         cmd.CommandText = "SELECT mandantnr, mandantbez FROM MANDANT";

         try
         {
            lResultDatatable.Load( cmd.ExecuteReader() );
         }
         catch ( Exception ex )
         {
            QueryException = ex;
            LoggingManager.SQLLogging( ex, cmd.CommandText );
            throw;
         }

         cmd.Connection.Close();
         return lResultDatatable;
      }
   }
}
