// Stand-in for the Visual FoxPro table files of a data folder: the folder holds its tables as
// text scripts in VFP SQL (the database container *.DBC with CREATE TABLE, then *.sql with the
// rows); on first use they are built into one SQLite file in that folder, which then keeps
// everything written. A script newer than that file builds it anew.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace VfpOleDb
{
   public static class VfpStore
   {
      public const string DbFile = "vfpdaten.sqlite";

      private static readonly Dictionary<string, VfpCatalog> _Catalogs = new Dictionary<string, VfpCatalog>();

      /// <summary>Opens the SQLite file of a data folder; builds it first if needed.</summary>
      public static SqliteConnection Open( string xDir, out VfpCatalog xCatalog )
      {
         var db = Path.Combine( xDir, DbFile );
         lock ( _Catalogs )
         {
            var scripts = Scripts( xDir );
            if ( scripts.Count == 0 ) throw new VfpSqlException( $"Kein VFP-Datenverzeichnis: {xDir}" );
            var built = File.Exists( db ) ? File.GetLastWriteTimeUtc( db ) : DateTime.MinValue;
            if ( scripts.Any( s => File.GetLastWriteTimeUtc( s ) > built ) ) Build( xDir, scripts, db );
            if ( !_Catalogs.TryGetValue( xDir, out xCatalog ) )
            {
               xCatalog = new VfpCatalog();
               foreach ( var s in scripts )
               {
                  foreach ( var st in Statements( s ).Where( x => Regex.IsMatch( x, @"^\s*(CREATE|DROP)\s", RegexOptions.IgnoreCase ) ) )
                     Catalog( xCatalog, VfpSql.Translate( st, xCatalog, false, null ) );
               }
               _Catalogs[xDir] = xCatalog;
            }
         }
         var conn = new SqliteConnection( $"Data Source={db};Version=3;" );
         conn.Open();
         using ( var cmd = conn.CreateCommand() )
         {
            cmd.CommandText = "PRAGMA busy_timeout = 10000";
            cmd.ExecuteNonQuery();
         }
         return conn;
      }

      private static List<string> Scripts( string xDir ) =>
         Directory.Exists( xDir )
            ? Directory.GetFiles( xDir ).Where( f => f.EndsWith( ".dbc", StringComparison.OrdinalIgnoreCase ) || f.EndsWith( ".sql", StringComparison.OrdinalIgnoreCase ) )
                       .OrderBy( f => f.EndsWith( ".sql", StringComparison.OrdinalIgnoreCase ) ).ThenBy( f => f, StringComparer.OrdinalIgnoreCase ).ToList()
            : new List<string>();

      // Statements end with ';' at the end of a line; lines starting with '*' are comments.
      private static IEnumerable<string> Statements( string xFile )
      {
         var sb = new StringBuilder();
         foreach ( var line in File.ReadAllLines( xFile, Encoding.UTF8 ) )
         {
            var l = line.Trim();
            if ( l.StartsWith( "*" ) || l.Length == 0 ) continue;
            sb.Append( ' ' ).Append( l );
            if ( !l.EndsWith( ";" ) ) continue;
            yield return sb.ToString().TrimEnd( ';', ' ' );
            sb.Clear();
         }
         if ( sb.ToString().Trim().Length > 0 ) yield return sb.ToString();
      }

      private static void Catalog( VfpCatalog c, VfpStatement v )
      {
         if ( v.Created != null ) c.Tables[v.Created.Name] = v.Created;
         if ( v.Dropped != null ) c.Tables.Remove( v.Dropped.Name );
      }

      private static void Build( string xDir, List<string> xScripts, string xDb )
      {
         var tmp = xDb + ".neu";
         if ( File.Exists( tmp ) ) File.Delete( tmp );
         var cat = new VfpCatalog();
         using ( var conn = new SqliteConnection( $"Data Source={tmp};Version=3;" ) )
         {
            conn.Open();
            using ( var tr = conn.BeginTransaction() )
            {
               foreach ( var file in xScripts )
               {
                  foreach ( var st in Statements( file ) )
                  {
                     VfpStatement v;
                     try { v = VfpSql.Translate( st, cat, false, null ); }
                     catch ( VfpSqlException ex ) { throw new VfpSqlException( $"{Path.GetFileName( file )}: {ex.Message} in: {st}" ); }
                     Catalog( cat, v );
                     if ( v.Sql == null ) continue;
                     using ( var cmd = conn.CreateCommand() )
                     {
                        cmd.Transaction = tr;
                        cmd.CommandText = v.Sql;
                        cmd.ExecuteNonQuery();
                     }
                  }
               }
               tr.Commit();
            }
         }
         foreach ( var f in new[] { xDb, xDb + "-journal" } )
         {
            if ( File.Exists( f ) ) File.Delete( f );
         }
         File.Move( tmp, xDb );
         _Catalogs[xDir] = cat;
      }
   }
}
