// Stands in for SQL Server: turns the T-SQL the program sends into SQLite (TOP, OUTER APPLY, dbo., ISNULL, DATENAME,
// the catalog views, bits compared with 'True'); everything else SQLite already reads as it is.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
   internal static class Translator
   {
      public static string Translate( string xSql )
      {
         var t = Tokenize( xSql );
         for ( var i = 0; i < t.Count; i++ )
         {
            var n = Up( t[i] );
            var k = Next( t, i );
            // a bit compared with 'True' / 'False' (SQL Server converts the string)
            if ( ( n == "'TRUE'" || n == "'FALSE'" ) && Previous( t, i ) >= 0 && t[Previous( t, i )] == "=" ) t[i] = n == "'TRUE'" ? "1" : "0";
            if ( k > 0 && t[k] == "." )
            {
               var m = Next( t, k );
               var member = m > 0 ? Up( t[m] ) : "";
               if ( n == "DBO" )
               {
                  t.RemoveRange( i, k - i + 1 );
                  i--;
               }
               else if ( ( n == "SYS" && ( member == "TABLES" || member == "COLUMNS" ) ) || ( n == "INFORMATION_SCHEMA" && member == "TABLES" ) )
               {
                  t[i] = n + "_" + member;
                  t.RemoveRange( i + 1, m - i );
               }
               continue;
            }
            if ( k > 0 && t[k] == "(" )
            {
               if ( n == "ISNULL" ) t[i] = "IFNULL";
               var a = Next( t, k );
               if ( n == "DATENAME" && a > 0 && char.IsLetter( t[a][0] ) ) t[a] = "'" + t[a] + "'";
            }
         }
         OuterApply( t );
         Top( t );
         return string.Concat( t );
      }

      /// <summary>OUTER APPLY (SELECT TOP 1 a, b FROM ...) AS x: each x.a becomes the scalar subquery (SELECT TOP 1 a FROM ...).</summary>
      private static void OuterApply( List<string> t )
      {
         for ( var i = 0; i < t.Count; i++ )
         {
            var apply = Next( t, i );
            if ( Up( t[i] ) != "OUTER" || apply < 0 || Up( t[apply] ) != "APPLY" ) continue;
            var open = Next( t, apply );
            var close = Match( t, open );
            var end = Next( t, close );
            if ( Up( t[end] ) == "AS" ) end = Next( t, end );
            var alias = Up( t[end] );
            var body = t.GetRange( open + 1, close - open - 1 );
            var p = Next( body, Next( body, -1 ) );
            var head = "SELECT ";
            if ( Up( body[p] ) == "TOP" )
            {
               var count = Next( body, p );
               head += "TOP " + body[count] + " ";
               p = Next( body, count );
            }
            var items = new Dictionary<string, string>();
            int start = p, depth = 0, from = -1;
            for ( var j = p; from < 0 && j < body.Count; j++ )
            {
               if ( body[j] == "(" ) depth++;
               else if ( body[j] == ")" ) depth--;
               else if ( depth == 0 && ( body[j] == "," || Up( body[j] ) == "FROM" ) )
               {
                  var item = body.GetRange( start, j - start );
                  items[Up( item[Previous( item, item.Count )] )] = string.Concat( item ).Trim();
                  start = j + 1;
                  if ( body[j] != "," ) from = j;
               }
            }
            var rest = string.Concat( body.Skip( from ) );
            t.RemoveRange( i, end - i + 1 );
            for ( var j = 0; j < t.Count; j++ )
            {
               var dot = Next( t, j );
               var member = dot > 0 ? Next( t, dot ) : -1;
               if ( Up( t[j] ) != alias || member < 0 || t[dot] != "." || !items.TryGetValue( Up( t[member] ), out var item ) ) continue;
               // Each column becomes its own subquery, so an apply body that yields several rows
               // gives only its first row's value, rather than repeating the outer row as SQL
               // Server does.
               var sub = Tokenize( "(" + head + item + " " + rest + ")" );
               t.RemoveRange( j, member - j + 1 );
               t.InsertRange( j, sub );
               j += sub.Count - 1;
            }
            i--;
         }
      }

      /// <summary>SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that SELECT (before its closing parenthesis).</summary>
      private static void Top( List<string> t )
      {
         for ( var i = t.Count - 1; i >= 0; i-- )
         {
            var top = Next( t, i );
            // Only TOP right after SELECT is rewritten; TOP in UPDATE, DELETE or INSERT is left as
            // it is, and SQLite rejects it.
            if ( Up( t[i] ) != "SELECT" || top < 0 || Up( t[top] ) != "TOP" ) continue;
            var n = Next( t, top );
            var last = t[n] == "(" ? Match( t, n ) : n;
            var count = string.Concat( t.GetRange( n, last - n + 1 ) );
            var end = t.Count;
            for ( int j = last + 1, depth = 0; j < t.Count && end == t.Count; j++ )
            {
               if ( t[j] == "(" ) depth++;
               else if ( t[j] == ")" && depth-- == 0 ) end = j;
               else if ( t[j] == ";" && depth == 0 ) end = j;
            }
            t.Insert( end, " LIMIT " + count + " " );
            t.RemoveRange( top, last - top + 1 );
         }
      }

      private static List<string> Tokenize( string s )
      {
         var t = new List<string>();
         for ( int i = 0, j; i < s.Length; i = j )
         {
            var c = s[i];
            j = i + 1;
            if ( char.IsWhiteSpace( c ) )
               while ( j < s.Length && char.IsWhiteSpace( s[j] ) ) j++;
            else if ( c == '\'' || c == '"' )
               while ( j < s.Length && ( s[j++] != c || ( j < s.Length && s[j] == c && ++j > 0 ) ) ) { }
            else if ( c == '[' )
               j = s.IndexOf( ']', i ) < 0 ? s.Length : s.IndexOf( ']', i ) + 1;
            else if ( c == '-' && j < s.Length && s[j] == '-' )
               j = s.IndexOf( '\n', i ) < 0 ? s.Length : s.IndexOf( '\n', i );
            else if ( c == '/' && j < s.Length && s[j] == '*' )
               j = s.IndexOf( "*/", i + 2, StringComparison.Ordinal ) < 0 ? s.Length : s.IndexOf( "*/", i + 2, StringComparison.Ordinal ) + 2;
            else if ( Word( c ) )
               while ( j < s.Length && ( Word( s[j] ) || ( char.IsDigit( c ) && s[j] == '.' ) ) ) j++;
            t.Add( s.Substring( i, j - i ) );
         }
         return t;
      }

      private static bool Word( char c ) => char.IsLetterOrDigit( c ) || c == '_' || c == '@' || c == '#' || c == '$';

      private static bool Blank( string x ) => char.IsWhiteSpace( x[0] ) || x.StartsWith( "--" ) || x.StartsWith( "/*" );

      private static int Next( List<string> t, int i )
      {
         for ( i++; i < t.Count; i++ )
            if ( !Blank( t[i] ) ) return i;
         return -1;
      }

      private static int Previous( List<string> t, int i )
      {
         for ( i--; i >= 0; i-- )
            if ( !Blank( t[i] ) ) return i;
         return -1;
      }

      private static int Match( List<string> t, int open )
      {
         for ( int j = open, depth = 0; j < t.Count; j++ )
         {
            if ( t[j] == "(" ) depth++;
            else if ( t[j] == ")" && --depth == 0 ) return j;
         }
         throw new FormatException( "Unbalanced parentheses." );
      }

      /// <summary>Identifier without brackets or quotes, upper case, for comparing names as SQL Server does.</summary>
      private static string Up( string x ) =>
         ( x.Length > 1 && ( x[0] == '[' || x[0] == '"' ) ? x.Substring( 1, x.Length - 2 ) : x ).ToUpperInvariant();
   }
}
