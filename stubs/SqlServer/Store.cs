// Stands in for SQL Server: one database = one SQLite file; runs the translated statements and types their results.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
   internal class Store : IDisposable
   {
      private const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
      private readonly SqliteConnection _Connection;

      static Store()
      {
         foreach ( var f in new[] { typeof( GetDate ), typeof( NewId ), typeof( Year ), typeof( Month ), typeof( DateName ), typeof( Werktag ) } )
            SqliteFunction.RegisterFunction( f );
      }

      public Store( string xFile, string xDatabase )
      {
         _Connection = new SqliteConnection( "Data Source=" + xFile + ";Default Timeout=30" );
         // The catalog views below give object_id as the table name in text, where SQL Server's
         // object_id is an int.
         _Connection.Open();
         // SQL Server's catalog views, answered from the SQLite schema; names compare without case like SQL Server's.
         Run( "PRAGMA busy_timeout=30000;" +
              "CREATE TEMP VIEW sys_tables AS SELECT name COLLATE NOCASE AS name, name COLLATE NOCASE AS object_id FROM main.sqlite_master WHERE type='table';" +
              "CREATE TEMP VIEW sys_columns AS SELECT p.name COLLATE NOCASE AS name, m.name COLLATE NOCASE AS object_id FROM main.sqlite_master m, pragma_table_info(m.name) p WHERE m.type='table';" +
              "CREATE TEMP VIEW INFORMATION_SCHEMA_TABLES AS SELECT '" + xDatabase.Replace( "'", "''" ) + "' COLLATE NOCASE AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, " +
              "name COLLATE NOCASE AS TABLE_NAME, 'BASE TABLE' AS TABLE_TYPE FROM main.sqlite_master WHERE type='table';" );
      }

      /// <summary>Rebuilds every database from its script: sql/NAME.sql gives NAME.db.</summary>
      public static void Build( string xSqlDir, string xDataDir )
      {
         foreach ( var script in Directory.GetFiles( xSqlDir, "*.sql" ) )
         {
            var file = Path.Combine( xDataDir, Path.GetFileNameWithoutExtension( script ) + ".db" );
            foreach ( var f in new[] { file, file + "-wal", file + "-shm" } ) File.Delete( f );
            using ( var c = new SqliteConnection( "Data Source=" + file ) )
            {
               c.Open();
               using ( var cmd = c.CreateCommand() )
               {
                  cmd.CommandText = "PRAGMA journal_mode=WAL;" + File.ReadAllText( script );
                  cmd.ExecuteNonQuery();
               }
            }
         }
      }

      /// <summary>The file of a database name, found without regard to case; null if there is none.</summary>
      public static string FileOf( string xDataDir, string xDatabase ) =>
         Directory.GetFiles( xDataDir, "*.db" ).FirstOrDefault( f => string.Equals( Path.GetFileNameWithoutExtension( f ), xDatabase, StringComparison.OrdinalIgnoreCase ) );

      /// <summary>TDS current-command code of a statement, so that SqlClient counts the rows of writes only.</summary>
      public static ushort CommandCode( string xSql )
      {
         var first = xSql.TrimStart().Split( ' ', '\t', '\r', '\n', '[' )[0].ToUpperInvariant();
         return ( ushort ) ( first == "INSERT" ? 0xC3 : first == "DELETE" ? 0xC4 : first == "UPDATE" ? 0xC5 : 0xC1 );
      }

      public void Run( string xSql )
      {
         using ( var cmd = _Connection.CreateCommand() )
         {
            cmd.CommandText = xSql;
            cmd.ExecuteNonQuery();
         }
      }

      public List<Result> Execute( string xSql, IDictionary<string, object> xParameters, out int xAffected )
      {
         var results = new List<Result>();
         xAffected = -1;
         var sql = Translator.Translate( xSql );
         if ( sql.Trim().Length == 0 ) return results;
         using ( var cmd = _Connection.CreateCommand() )
         {
            cmd.CommandText = sql;
            if ( xParameters != null )
               foreach ( var p in xParameters ) cmd.Parameters.AddWithValue( p.Key, Bind( p.Value ) );
            using ( var r = cmd.ExecuteReader() )
            {
               do
               {
                  if ( r.FieldCount > 0 ) results.Add( Read( r ) );
               } while ( r.NextResult() );
               xAffected = r.RecordsAffected;
            }
         }
         return results;
      }

      private static Result Read( SqliteDataReader r )
      {
         var result = new Result();
         while ( r.Read() )
         {
            var row = new object[r.FieldCount];
            r.GetValues( row );
            result.Rows.Add( row );
         }
         for ( var i = 0; i < r.FieldCount; i++ )
         {
            var values = result.Rows.Select( x => x[i] ).Where( x => !( x is DBNull ) ).ToList();
            result.Columns.Add( Type( r.GetName( i ), r.GetDataTypeName( i ) ?? "", values ) );
         }
         return result;
      }

      /// <summary>SQL Server type of a result column: from the declared column type, for expressions from the values.</summary>
      private static Column Type( string xName, string xDeclared, List<object> xValues )
      {
         var c = new Column { Name = xName };
         var d = xDeclared.ToUpperInvariant();
         if ( d.Contains( "UNIQUEIDENTIFIER" ) ) c.Kind = Kind.Guid;
         else if ( d.Contains( "DATE" ) ) c.Kind = Kind.DateTime;
         else if ( d == "BIT" ) c.Kind = Kind.Bit;
         else if ( d.Contains( "BIGINT" ) ) c.Kind = Kind.BigInt;
         else if ( d.Contains( "INT" ) ) c.Kind = Kind.Int;
         else if ( d.StartsWith( "DECIMAL" ) || d.StartsWith( "NUMERIC" ) )
         {
            c.Kind = Kind.Decimal;
            var ps = d.Split( '(', ',', ')' );
            if ( ps.Length > 2 ) { c.Precision = byte.Parse( ps[1] ); c.Scale = byte.Parse( ps[2] ); }
         }
         else if ( d.Contains( "FLOAT" ) || d.Contains( "REAL" ) || d.Contains( "DOUBLE" ) ) c.Kind = Kind.Float;
         else if ( d.Contains( "TEXT" ) ) c.Kind = Kind.NVarCharMax;
         else if ( d.Length > 0 || xValues.Any( v => v is string ) ) c.Kind = Kind.NVarChar;
         else if ( xValues.Any( v => v is double ) ) c.Kind = Kind.Float;
         else if ( xValues.Any( v => v is long l && ( l > int.MaxValue || l < int.MinValue ) ) ) c.Kind = Kind.BigInt;
         else c.Kind = xValues.Count == 0 ? Kind.NVarChar : Kind.Int;
         if ( c.Kind == Kind.NVarChar && xValues.Any( v => Text( v ).Length > 4000 ) ) c.Kind = Kind.NVarCharMax;
         return c;
      }

      /// <summary>Values are stored as SQL Server would compare them: GUIDs and dates as text, bits as 0/1.</summary>
      private static object Bind( object v )
      {
         switch ( v )
         {
            case null: return DBNull.Value;
            case Guid g: return g.ToString();
            case DateTime d: return d.ToString( DateFormat, CultureInfo.InvariantCulture );
            case bool b: return b ? 1 : 0;
            // Decimals are stored as double, so values beyond about 15 significant digits lose
            // precision, unlike SQL Server's exact decimal.
            case decimal m: return ( double ) m;
            default: return v;
         }
      }

      public static string Text( object v ) =>
         v is DateTime d ? d.ToString( DateFormat, CultureInfo.InvariantCulture ) : Convert.ToString( v, CultureInfo.InvariantCulture );

      public void Dispose() => _Connection.Dispose();

      private static DateTime? Date( object v ) => v == null || v is DBNull ? ( DateTime? ) null : v is DateTime d ? d : DateTime.Parse( v.ToString(), CultureInfo.InvariantCulture );

      /// <summary>
      /// GETDATE and NEWID return text, so a bare GETDATE() or NEWID() in a select list comes back
      /// as nvarchar, not as datetime or uniqueidentifier as in SQL Server.
      /// </summary>
      [SqliteFunction( Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar )]
      private class GetDate : SqliteFunction
      {
         public override object Invoke( object[] args ) => Text( DateTime.Now );
      }

      [SqliteFunction( Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar )]
      private class NewId : SqliteFunction
      {
         public override object Invoke( object[] args ) => Guid.NewGuid().ToString();
      }

      [SqliteFunction( Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar )]
      private class Year : SqliteFunction
      {
         public override object Invoke( object[] args ) => Date( args[0] )?.Year;
      }

      [SqliteFunction( Name = "MONTH", Arguments = 1, FuncType = FunctionType.Scalar )]
      private class Month : SqliteFunction
      {
         public override object Invoke( object[] args ) => Date( args[0] )?.Month;
      }

      /// <summary>DATENAME: only the quarter, as text like SQL Server returns it.</summary>
      [SqliteFunction( Name = "DATENAME", Arguments = 2, FuncType = FunctionType.Scalar )]
      private class DateName : SqliteFunction
      {
         public override object Invoke( object[] args )
         {
            var part = args[0].ToString().ToLowerInvariant();
            if ( part != "qq" && part != "q" && part != "quarter" ) throw new NotSupportedException( "DATENAME(" + part + ") is not supported." );
            var d = Date( args[1] );
            return d == null ? null : ( ( d.Value.Month + 2 ) / 3 ).ToString();
          }
      }

      /// <summary>For the sample data: WERKTAG(n, 'HH:MM') is the n-th working day (Mon–Fri) from today at that time.</summary>
      [SqliteFunction( Name = "WERKTAG", Arguments = 2, FuncType = FunctionType.Scalar )]
      private class Werktag : SqliteFunction
      {
         public override object Invoke( object[] args )
         {
            var n = Convert.ToInt32( args[0] );
            var d = DateTime.Today;
            while ( d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday ) d = d.AddDays( 1 );
            for ( var step = Math.Sign( n ); n != 0; n -= step )
               do d = d.AddDays( step ); while ( d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday );
            return Text( d + TimeSpan.Parse( args[1].ToString(), CultureInfo.InvariantCulture ) );
         }
      }
   }
}
