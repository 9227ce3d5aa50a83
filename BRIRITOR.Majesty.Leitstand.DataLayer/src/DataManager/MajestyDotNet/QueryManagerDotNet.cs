/*
 * Executes SQL text or prepared commands against the two databases from
 * MajestyDotNetDatabaseManager, returning either the affected row count or the result rows in a
 * DataTable. Methods taking plain text use the shared static connections and dispose them at the
 * end; the manager then builds a new connection on the next access. Methods taking a command
 * object work on a newly created connection instead. Each write opens its connection inside a
 * TransactionScope and calls Complete only after ExecuteNonQuery returns, so an exception leaves
 * the scope uncompleted.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Transactions;

namespace BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet
{
   public class QueryManagerDotNet
   {
      public int ExecuteCommand( string xCommandText )
      {
         int iReturn;
         // Disposes the shared static connection when the block ends. Its connection string is
         // then empty, so MajestyDotNetDatabaseManager rebuilds it on the next access.
         using ( var conn = MajestyDotNetDatabaseManager.MajestyDotNetDBConnection )
         {
            using ( var txScope = new TransactionScope() )
            {
               using ( var cmd = conn.CreateCommand() )
               {
                  // The shared connection may still be open from another caller, so Open is called
                  // only when it is not open. Opening it inside the scope is what enlists it in
                  // the scope's transaction.
                  if ( cmd.Connection.State != ConnectionState.Open )
                  {
                     cmd.Connection.Open();
                  }

                  cmd.CommandText = xCommandText;
                  iReturn = cmd.ExecuteNonQuery();

                  conn.Close();
               }
               txScope.Complete();
            }
         }
         return iReturn;
      }

      public int ExecuteCommandMandanten( string xCommandText )
      {
         int iReturn;
         // Same flow as ExecuteCommand(string), but on the shared Mandanten connection.
         using ( var conn = MajestyDotNetDatabaseManager.MajestyDotNetDBConnectionMandant )
         {
            using ( var txScope = new TransactionScope() )
            {
               using ( var cmd = conn.CreateCommand() )
               {
                  if ( cmd.Connection.State != ConnectionState.Open )
                  {
                     cmd.Connection.Open();
                  }

                  cmd.CommandText = xCommandText;
                  iReturn = cmd.ExecuteNonQuery();

                  conn.Close();
               }
               txScope.Complete();
            }
         }
         return iReturn;
      }

      public int ExecuteCommand( SqlCommand xSqlCommand )
      {
         int returnValue;
         // A new connection is created for each call and assigned to the caller's command. After
         // the method returns, that command still references the connection disposed here.
         using ( var conn = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection() )
         {
            using ( var txScope = new TransactionScope() )
            {
               conn.Open();
               xSqlCommand.Connection = conn;
               returnValue = xSqlCommand.ExecuteNonQuery();
               txScope.Complete();
            }
         }
         return returnValue;
      }

      /// <summary>
      /// Copies the text and parameters of the given command onto a command of a new connection.
      /// The caller's command keeps its own connection and parameter collection.
      /// </summary>
      public DataTable GetDatatableByDbCommand( DbCommand xDbCommand )
      {
         var lResultDatatable = new DataTable();

         using ( var conn = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection() )
         {
            using ( var cmd = conn.CreateCommand() )
            {
               if ( cmd.Connection.State != ConnectionState.Open )
               {
                  cmd.Connection.Open();
               }

               cmd.CommandText = xDbCommand.CommandText;
               foreach ( DbParameter parameter in xDbCommand.Parameters )
               {
                  // Parameters are cloned because one parameter instance can belong to only one
                  // parameter collection. Adding the original would fail while it is still in
                  // xDbCommand.Parameters.
                  var addParam = ( DbParameter ) ( ( ICloneable ) parameter ).Clone();
                  cmd.Parameters.Add( ( object ) addParam );
               }

               using ( var dotNetReader = cmd.ExecuteReader() )
               {
                  lResultDatatable.Load( dotNetReader );
               }

               conn.Close();
            }
         }
         return lResultDatatable;
      }

      public DataTable GetDatatableByQuery( string xCommandText )
      {
         var lResultDatatable = new DataTable();

         // Loads the result of a text query from the main database through the shared connection,
         // which is disposed when the method ends.
         using ( var conn = MajestyDotNetDatabaseManager.MajestyDotNetDBConnection )
         {
            using ( var cmd = conn.CreateCommand() )
            {
               if ( cmd.Connection.State != ConnectionState.Open )
               {
                  cmd.Connection.Open();
               }

               cmd.CommandText = xCommandText;

               using ( var dotNetReader = cmd.ExecuteReader() )
               {
                  lResultDatatable.Load( dotNetReader );
               }

               conn.Close();
            }
         }
         return lResultDatatable;
      }

      public DataTable GetDatatableByQueryMandanten( string xCommandText )
      {
         var lResultDatatable = new DataTable();
         // Mandanten counterpart of GetDatatableByQuery: it has the same steps but uses the shared
         // Mandanten connection.
         using ( var conn = MajestyDotNetDatabaseManager.MajestyDotNetDBConnectionMandant )
         {
            using ( var cmd = conn.CreateCommand() )
            {
               if ( cmd.Connection.State != ConnectionState.Open )
               {
                  cmd.Connection.Open();
               }

               cmd.CommandText = xCommandText;

               using ( var dotNetReader = cmd.ExecuteReader() )
               {
                  lResultDatatable.Load( dotNetReader );
               }
               conn.Close();
            }
         }
         return lResultDatatable;
      }
   }
}
