// Stand-in for the SQL engine of the Visual FoxPro OLE DB provider: reads the VFP SQL the
// Leitstand sends (SELECT/INSERT/UPDATE/DELETE/CREATE TABLE, VFP literals, operators and
// functions) and writes SQLite SQL for it, typing every expression by the VFP table schema.
// Character fields are stored padded to their width and compared without trailing blanks
// (== and = alike, as with SET ANSI ON); DELETE only marks rows (hidden column _del), which
// SET DELETED ON hides from every table of a statement.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace VfpOleDb
{
   /// <summary>VFP field type: C, M, N, F, B, Y, I, L, D, T; U = unknown.</summary>
   public struct VfpType
   {
      public char T; public int W, D;
      public VfpType( char t, int w = 0, int d = 0 ) { T = char.ToUpperInvariant( t ); W = w; D = d; }
      public bool Text => T == 'C' || T == 'M';
      public bool Num => "NFBYI".IndexOf( T ) >= 0;
      public static readonly VfpType U = new VfpType( 'U' );
   }

   public class VfpColumn { public string Name; public VfpType Type; }

   public class VfpTable
   {
      public string Name;
      public List<VfpColumn> Columns = new List<VfpColumn>();
      public VfpColumn Find( string n ) => Columns.FirstOrDefault( c => string.Equals( c.Name, n, StringComparison.OrdinalIgnoreCase ) );
   }

   /// <summary>The tables of one data folder (free tables and those of its DBC).</summary>
   public class VfpCatalog
   {
      public readonly Dictionary<string, VfpTable> Tables = new Dictionary<string, VfpTable>( StringComparer.OrdinalIgnoreCase );
   }

   /// <summary>One translated statement.</summary>
   public class VfpStatement
   {
      public string Sql;                                     // SQLite text, parameters as @p0, @p1, ...
      public bool IsQuery;
      public int ParamCount;                                 // number of '?' in the statement
      public string SetOption, SetValue;                     // SET commands
      public VfpTable Created, Dropped;                      // CREATE TABLE, DROP TABLE
      public List<VfpColumn> Result = new List<VfpColumn>(); // typed result columns of a query
   }

   public class VfpSqlException : Exception
   {
      public VfpSqlException( string m ) : base( m ) { }
   }

   public class VfpSql
   {
      #region Tokens

      private enum K { Op, Id, Num, Str, Date, Par, Log, End }

      private class Tok { public K K; public string S; }

      /// <summary>
      /// Square-bracket strings and the $ operator are not tokens, so a statement that uses them
      /// fails with a syntax error. VFP SQL accepts both.
      /// </summary>
      private static readonly Regex _Tokens = new Regex(
         @"\s*(?:(?<log>\.(?:T|F|Y|N|NULL|AND|OR|NOT)\.)|(?<num>\d+(?:\.\d+)?|\.\d+)|'(?<str>[^']*)'|""(?<str>[^""]*)""" +
         @"|\{(?<date>[^}]*)\}|(?<par>\?)|(?<id>[A-Za-z_\u00C0-\u017F][A-Za-z0-9_\u00C0-\u017F]*)|(?<op>==|!=|<>|<=|>=|[=<>#!(),.*+\-/%;]))",
         RegexOptions.IgnoreCase | RegexOptions.Compiled );

      private static List<Tok> Tokenize( string s )
      {
         var l = new List<Tok>();
         int p = 0;
         while ( true )
         {
            while ( p < s.Length && char.IsWhiteSpace( s[p] ) ) p++;
            if ( p >= s.Length ) break;
            var m = _Tokens.Match( s, p );
            if ( !m.Success || m.Index != p ) throw new VfpSqlException( "Syntaxfehler bei: " + s.Substring( p ) );
            p += m.Length;
            foreach ( var (g, k) in new[] { ("log", K.Log), ("num", K.Num), ("str", K.Str), ("date", K.Date), ("par", K.Par), ("id", K.Id), ("op", K.Op) } )
            {
               if ( m.Groups[g].Success )
               {
                  l.Add( new Tok { K = k, S = k == K.Log ? m.Groups[g].Value.ToUpperInvariant().Trim( '.' ) : m.Groups[g].Value } );
                  break;
               }
            }
         }
         l.Add( new Tok { K = K.End, S = "" } );
         return l;
      }

      #endregion

      #region Syntax tree

      private abstract class E { }
      private class ELit : E { public string Sql; public VfpType T; }
      private class ECol : E { public string Q, N; }
      private class EPar : E { public int I; }
      private class EUn : E { public string Op; public E A; }
      private class EBin : E { public string Op; public E L, R; }
      private class EFn : E { public string F; public List<E> A = new List<E>(); public bool Star, Distinct; }
      private class ECast : E { public E A; public VfpType T; }
      private class EIn : E { public E A; public List<E> L; public Sel Q; public bool Not; }
      private class EBetween : E { public E A, Lo, Hi; public bool Not; }
      private class EIsNull : E { public E A; public bool Not; }
      private class ELike : E { public E A, P; public bool Not; }
      private class ESub : E { public Sel Q; public bool Exists; }

      private class Item { public E E; public string Alias, StarOf; public bool Star; }
      private class Src { public string Table, Alias, Join; public Sel Sub; public E On; }

      private class Sel
      {
         public bool Distinct; public int Top = -1;
         public List<Item> Items = new List<Item>();
         public List<Src> From = new List<Src>();
         public E Where, Having;
         public List<E> Group = new List<E>();
         public List<(E E, bool Desc)> Order = new List<(E, bool)>();
      }

      #endregion

      private readonly VfpCatalog _Cat;
      private readonly bool _DeletedOn;
      private readonly IList<object> _Pars;
      private List<Tok> _T;
      private int _P, _ParCount;

      private VfpSql( VfpCatalog xCat, bool xDeletedOn, IList<object> xPars )
      {
         _Cat = xCat; _DeletedOn = xDeletedOn; _Pars = xPars ?? new object[0];
      }

      /// <summary>Translates one VFP statement; xPars are the values of the ? parameters in order.</summary>
      public static VfpStatement Translate( string xSql, VfpCatalog xCat, bool xDeletedOn, IList<object> xPars )
      {
         var t = new VfpSql( xCat, xDeletedOn, xPars ) { _T = Tokenize( xSql ) };
         var st = t.Statement();
         st.ParamCount = t._ParCount;
         if ( t.Cur.S == ";" ) t._P++;
         // A UNION is not parsed: it is left over here and raises this error, while VFP runs it.
         if ( t.Cur.K != K.End ) throw new VfpSqlException( "Unerwartet: " + t.Cur.S + " in " + xSql );
         return st;
      }

      #region Parser

      private Tok Cur => _T[_P];
      private bool Is( string s ) => ( Cur.K == K.Id || Cur.K == K.Op ) && string.Equals( Cur.S, s, StringComparison.OrdinalIgnoreCase );
      private bool IsAt( int o, string s ) => _P + o < _T.Count && string.Equals( _T[_P + o].S, s, StringComparison.OrdinalIgnoreCase ) && _T[_P + o].K != K.Str;
      private bool Accept( string s ) { if ( !Is( s ) ) return false; _P++; return true; }
      private void Expect( string s ) { if ( !Accept( s ) ) throw new VfpSqlException( $"'{s}' erwartet statt '{Cur.S}'" ); }
      private string Ident()
      {
         if ( Cur.K != K.Id ) throw new VfpSqlException( "Name erwartet statt '" + Cur.S + "'" );
         return _T[_P++].S;
      }
      // Table names may carry a database prefix (MAJESTY!betapla).
      private string TableName()
      {
         var n = Ident();
         if ( Is( "!" ) && _T[_P + 1].K == K.Id ) { _P++; n = Ident(); }
         return n;
      }

      private VfpStatement Statement()
      {
         if ( Accept( "SET" ) )
         {
            var opt = Ident().ToUpperInvariant();
            var rest = new StringBuilder();
            while ( Cur.K != K.End && Cur.S != ";" ) rest.Append( ' ' ).Append( _T[_P++].S );
            return new VfpStatement { SetOption = opt, SetValue = rest.ToString().Trim().ToUpperInvariant() };
         }
         if ( Is( "SELECT" ) )
         {
            var st = new VfpStatement { IsQuery = true };
            st.Sql = EmitSelect( ParseSelect(), null, st.Result );
            return st;
         }
         if ( Accept( "UPDATE" ) ) return Update();
         if ( Accept( "INSERT" ) ) return Insert();
         if ( Accept( "DELETE" ) ) return Delete();
         if ( Accept( "CREATE" ) ) return Create();
         if ( Accept( "DROP" ) )
         {
            Expect( "TABLE" );
            var t = Table( TableName() );
            return new VfpStatement { Dropped = t, Sql = $"DROP TABLE {Q( t.Name )}" };
         }
         throw new VfpSqlException( "Nicht unterstützter Befehl: " + Cur.S );
      }

      private Sel ParseSelect()
      {
         Expect( "SELECT" );
         var s = new Sel();
         if ( Accept( "DISTINCT" ) ) s.Distinct = true;
         else Accept( "ALL" );
         // PERCENT is read but dropped, so TOP n keeps exactly n rows through LIMIT. VFP takes n
         // percent, keeps rows tied with the last one and requires ORDER BY.
         if ( Accept( "TOP" ) ) { s.Top = int.Parse( _T[_P++].S ); Accept( "PERCENT" ); }
         do
         {
            var it = new Item();
            if ( Accept( "*" ) ) it.Star = true;
            else if ( Cur.K == K.Id && IsAt( 1, "." ) && IsAt( 2, "*" ) ) { it.Star = true; it.StarOf = Ident(); _P += 2; }
            else
            {
               it.E = Expr();
               if ( Accept( "AS" ) ) it.Alias = _T[_P++].S;
               else if ( Cur.K == K.Id && !IsClause() && !Is( "FROM" ) ) it.Alias = Ident();
            }
            s.Items.Add( it );
         } while ( Accept( "," ) );
         if ( Accept( "FROM" ) )
         {
            s.From.Add( Source( null ) );
            while ( true )
            {
               if ( Accept( "," ) ) { s.From.Add( Source( "," ) ); continue; }
               string j = null;
               if ( Accept( "INNER" ) ) j = "INNER";
               else if ( Is( "LEFT" ) || Is( "RIGHT" ) || Is( "FULL" ) ) { j = Ident().ToUpperInvariant(); Accept( "OUTER" ); }
               else if ( Is( "JOIN" ) ) j = "INNER";
               if ( j == null ) break;
               Expect( "JOIN" );
               var src = Source( j );
               Expect( "ON" );
               src.On = Expr();
               s.From.Add( src );
            }
         }
         // VFP takes the clauses in any order (GROUP BY is written before WHERE in places).
         while ( true )
         {
            if ( Accept( "WHERE" ) ) s.Where = Expr();
            else if ( Accept( "GROUP" ) ) { Expect( "BY" ); do s.Group.Add( Expr() ); while ( Accept( "," ) ); }
            else if ( Accept( "HAVING" ) ) s.Having = Expr();
            else if ( Accept( "ORDER" ) )
            {
               Expect( "BY" );
               do
               {
                  var e = Expr();
                  var desc = Accept( "DESC" );
                  if ( !desc ) Accept( "ASC" );
                  s.Order.Add( (e, desc) );
               } while ( Accept( "," ) );
            }
            else break;
         }
         return s;
      }

      private bool IsClause() => Is( "WHERE" ) || Is( "GROUP" ) || Is( "HAVING" ) || Is( "ORDER" ) || Is( "INNER" ) || Is( "LEFT" ) ||
                                 Is( "RIGHT" ) || Is( "FULL" ) || Is( "JOIN" ) || Is( "ON" ) || Is( "UNION" );

      private Src Source( string xJoin )
      {
         var s = new Src { Join = xJoin };
         if ( Accept( "(" ) ) { s.Sub = ParseSelect(); Expect( ")" ); }
         else s.Table = TableName();
         if ( Accept( "AS" ) ) s.Alias = Ident();
         else if ( Cur.K == K.Id && !IsClause() ) s.Alias = Ident();
         s.Alias = s.Alias ?? s.Table;
         return s;
      }

      private E Expr() => Or();

      private E Or()
      {
         var l = And();
         while ( Accept( "OR" ) || ( Cur.K == K.Log && Cur.S == "OR" && _P++ >= 0 ) ) l = new EBin { Op = "OR", L = l, R = And() };
         return l;
      }

      private E And()
      {
         var l = Not();
         while ( Accept( "AND" ) || ( Cur.K == K.Log && Cur.S == "AND" && _P++ >= 0 ) ) l = new EBin { Op = "AND", L = l, R = Not() };
         return l;
      }

      private E Not()
      {
         if ( Accept( "NOT" ) || Accept( "!" ) || ( Cur.K == K.Log && Cur.S == "NOT" && _P++ >= 0 ) ) return new EUn { Op = "NOT", A = Not() };
         if ( Accept( "EXISTS" ) ) { Expect( "(" ); var q = ParseSelect(); Expect( ")" ); return new ESub { Q = q, Exists = true }; }
         return Comparison();
      }

      private E Comparison()
      {
         var l = Additive();
         while ( true )
         {
            if ( Cur.K == K.Op && new[] { "=", "==", "!=", "<>", "#", "<", ">", "<=", ">=" }.Contains( Cur.S ) )
            {
               var op = _T[_P++].S;
               l = new EBin { Op = op, L = l, R = Additive() };
               continue;
            }
            var not = Is( "NOT" ) && ( IsAt( 1, "IN" ) || IsAt( 1, "BETWEEN" ) || IsAt( 1, "LIKE" ) );
            if ( not ) _P++;
            if ( Accept( "IN" ) )
            {
               Expect( "(" );
               var e = new EIn { A = l, Not = not };
               if ( Is( "SELECT" ) ) e.Q = ParseSelect();
               else { e.L = new List<E>(); do e.L.Add( Expr() ); while ( Accept( "," ) ); }
               Expect( ")" );
               l = e;
            }
            else if ( Accept( "BETWEEN" ) ) { var lo = Additive(); Expect( "AND" ); l = new EBetween { A = l, Lo = lo, Hi = Additive(), Not = not }; }
            else if ( Accept( "LIKE" ) ) l = new ELike { A = l, P = Additive(), Not = not };
            else if ( Accept( "IS" ) )
            {
               var n = Accept( "NOT" );
               if ( !( Accept( "NULL" ) || ( Cur.K == K.Log && Cur.S == "NULL" && _P++ >= 0 ) ) ) throw new VfpSqlException( "NULL erwartet" );
               l = new EIsNull { A = l, Not = n };
            }
            else return l;
         }
      }

      private E Additive()
      {
         var l = Multiplicative();
         while ( Is( "+" ) || Is( "-" ) ) { var op = _T[_P++].S; l = new EBin { Op = op, L = l, R = Multiplicative() }; }
         return l;
      }

      private E Multiplicative()
      {
         var l = Unary();
         while ( Is( "*" ) || Is( "/" ) || Is( "%" ) ) { var op = _T[_P++].S; l = new EBin { Op = op, L = l, R = Unary() }; }
         return l;
      }

      private E Unary()
      {
         if ( Accept( "-" ) ) return new EUn { Op = "-", A = Unary() };
         if ( Accept( "+" ) ) return Unary();
         return Primary();
      }

      private E Primary()
      {
         var t = Cur;
         switch ( t.K )
         {
            case K.Num:
               _P++;
               var dot = t.S.IndexOf( '.' );
               return new ELit { Sql = decimal.Parse( t.S, CultureInfo.InvariantCulture ).ToString( CultureInfo.InvariantCulture ), T = new VfpType( 'N', t.S.Length, dot < 0 ? 0 : t.S.Length - dot - 1 ) };
            case K.Str:
               _P++;
               return new ELit { Sql = Quote( t.S ), T = new VfpType( 'C', t.S.Length ) };
            case K.Date:
               _P++;
               return new ELit { Sql = Quote( DateLiteral( t.S ) ), T = new VfpType( 'D' ) };
            case K.Par:
               _P++;
               return new EPar { I = _ParCount++ };
            case K.Log:
               _P++;
               if ( t.S == "NULL" ) return new ELit { Sql = "NULL", T = VfpType.U };
               return new ELit { Sql = t.S == "T" || t.S == "Y" ? "1" : "0", T = new VfpType( 'L' ) };
            case K.Id:
               if ( Is( "NULL" ) ) { _P++; return new ELit { Sql = "NULL", T = VfpType.U }; }
               var n = Ident();
               if ( Accept( "(" ) ) return Function( n );
               if ( Accept( "." ) ) return new ECol { Q = n, N = Ident() };
               return new ECol { N = n };
         }
         if ( Accept( "(" ) )
         {
            E e;
            if ( Is( "SELECT" ) ) e = new ESub { Q = ParseSelect() };
            else e = Expr();
            Expect( ")" );
            return e;
         }
         throw new VfpSqlException( "Ausdruck erwartet statt '" + t.S + "'" );
      }

      private E Function( string xName )
      {
         var f = xName.ToUpperInvariant();
         if ( f == "CAST" )
         {
            var a = Expr();
            Expect( "AS" );
            var c = new ECast { A = a, T = TypeSpec() };
            Expect( ")" );
            return c;
         }
         var e = new EFn { F = f };
         if ( Accept( "*" ) ) e.Star = true;
         else if ( !Is( ")" ) )
         {
            e.Distinct = Accept( "DISTINCT" );
            do e.A.Add( Expr() ); while ( Accept( "," ) );
         }
         Expect( ")" );
         return e;
      }

      // C(10), N(12,2), NUMERIC(12,2), INTEGER, DATE, LOGICAL, MEMO, ...
      private VfpType TypeSpec()
      {
         var n = Ident().ToUpperInvariant();
         int w = 0, d = 0;
         if ( Accept( "(" ) )
         {
            w = int.Parse( _T[_P++].S );
            if ( Accept( "," ) ) d = int.Parse( _T[_P++].S );
            Expect( ")" );
         }
         char c;
         switch ( n )
         {
            case "NUMERIC": case "DECIMAL": c = 'N'; break;
            case "INTEGER": case "INT": c = 'I'; break;
            case "CHAR": case "CHARACTER": case "VARCHAR": case "V": c = 'C'; break;
            case "DATE": c = 'D'; break;
            case "DATETIME": c = 'T'; break;
            case "LOGICAL": c = 'L'; break;
            case "MEMO": c = 'M'; break;
            case "FLOAT": c = 'F'; break;
            case "DOUBLE": c = 'B'; break;
            case "CURRENCY": c = 'Y'; break;
            default:
               if ( n.Length != 1 || "CNFBYILDTM".IndexOf( n[0] ) < 0 ) throw new VfpSqlException( "Unbekannter Typ " + n );
               c = n[0];
               break;
         }
         return new VfpType( c, w, d );
      }

      private static string DateLiteral( string xText )
      {
         var s = xText.Trim().TrimStart( '^' ).Trim();
         if ( s.Replace( "/", "" ).Replace( ".", "" ).Replace( "-", "" ).Trim() == string.Empty ) return string.Empty;
         // Without '^' the date is always read as month/day/year, whatever SET DATE says in VFP. A
         // datetime literal fails ParseExact here, though VFP accepts one.
         var fmt = xText.Trim().StartsWith( "^" ) ? "yyyy-M-d" : "M/d/yyyy";
         return DateTime.ParseExact( s, fmt, CultureInfo.InvariantCulture ).ToString( "yyyy-MM-dd" );
      }

      private static string Quote( string s ) => "'" + s.Replace( "'", "''" ) + "'";

      #endregion

      #region Statements

      private VfpTable Table( string n )
      {
         if ( !_Cat.Tables.TryGetValue( n, out var t ) ) throw new VfpSqlException( $"Tabelle '{n}' existiert nicht" );
         return t;
      }

      private VfpStatement Update()
      {
         var t = Table( TableName() );
         var sc = new Scope { Srcs = { ( t.Name, t, (List<VfpColumn>)null ) } };
         Expect( "SET" );
         var sets = new List<string>();
         do
         {
            var c = Ident();
            if ( Accept( "." ) ) c = Ident();
            Expect( "=" );
            var col = t.Find( c ) ?? throw new VfpSqlException( $"Feld '{c}' fehlt in {t.Name}" );
            sets.Add( Q( col.Name ) + " = " + Store( Emit( Expr(), sc ), col.Type ) );
         } while ( Accept( "," ) );
         var where = Accept( "WHERE" ) ? Cond( Expr(), sc ) : "1";
         return new VfpStatement { Sql = $"UPDATE {Q( t.Name )} SET {string.Join( ", ", sets )} WHERE ({where}){LiveRows}" };
      }

      private VfpStatement Delete()
      {
         Accept( "FROM" );
         var t = Table( TableName() );
         var sc = new Scope { Srcs = { ( t.Name, t, (List<VfpColumn>)null ) } };
         var where = Accept( "WHERE" ) ? Cond( Expr(), sc ) : "1";
         return new VfpStatement { Sql = $"UPDATE {Q( t.Name )} SET \"_del\" = 1 WHERE ({where}) AND \"_del\" = 0" };
      }

      private string LiveRows => _DeletedOn ? " AND \"_del\" = 0" : "";

      private VfpStatement Insert()
      {
         Expect( "INTO" );
         var t = Table( TableName() );
         var cols = new List<VfpColumn>();
         if ( Accept( "(" ) )
         {
            do
            {
               var c = Ident();
               cols.Add( t.Find( c ) ?? throw new VfpSqlException( $"Feld '{c}' fehlt in {t.Name}" ) );
            } while ( Accept( "," ) );
            Expect( ")" );
         }
         else cols.AddRange( t.Columns );
         var into = $"INSERT INTO {Q( t.Name )} ({string.Join( ", ", cols.Select( c => Q( c.Name ) ) )}) ";
         if ( Is( "SELECT" ) )
         {
            var res = new List<VfpColumn>();
            var sel = EmitSelect( ParseSelect(), null, res );
            if ( res.Count != cols.Count ) throw new VfpSqlException( "Anzahl der Werte passt nicht zu den Feldern" );
            var fit = cols.Select( ( c, i ) => Store( (Q( "v" + i ), res[i].Type), c.Type ) );
            var renamed = string.Join( ", ", res.Select( ( r, i ) => $"{Q( r.Name )} AS {Q( "v" + i )}" ) );
            return new VfpStatement { Sql = into + $"SELECT {string.Join( ", ", fit )} FROM (SELECT {renamed} FROM ({sel}))" };
         }
         Expect( "VALUES" );
         Expect( "(" );
         var vals = new List<string>();
         var sc = new Scope();
         do
         {
            if ( vals.Count == cols.Count ) throw new VfpSqlException( "Mehr Werte als Felder" );
            vals.Add( Store( Emit( Expr(), sc ), cols[vals.Count].Type ) );
         } while ( Accept( "," ) );
         Expect( ")" );
         if ( vals.Count != cols.Count ) throw new VfpSqlException( "Anzahl der Werte passt nicht zu den Feldern" );
         return new VfpStatement { Sql = into + $"VALUES ({string.Join( ", ", vals )})" };
      }

      private VfpStatement Create()
      {
         Expect( "TABLE" );
         var t = new VfpTable { Name = TableName() };
         Accept( "FREE" );
         Expect( "(" );
         do
         {
            var c = new VfpColumn { Name = Ident(), Type = TypeSpec() };
            // NULL and NOT NULL are read and dropped: every column is made NOT NULL with a blank
            // default, where VFP lets a NULL column hold .NULL.
            Accept( "NOT" );
            Accept( "NULL" );
            t.Columns.Add( c );
         } while ( Accept( "," ) );
         Expect( ")" );
         var ddl = t.Columns.Select( c => $"{Q( c.Name )} {SqliteType( c.Type )} NOT NULL DEFAULT {Blank( c.Type )}" );
         return new VfpStatement { Created = t, Sql = $"CREATE TABLE {Q( t.Name )} ({string.Join( ", ", ddl )}, \"_del\" INTEGER NOT NULL DEFAULT 0)" };
      }

      private static string SqliteType( VfpType t ) => t.Text || t.T == 'D' || t.T == 'T' ? "TEXT" : t.T == 'L' || t.T == 'I' ? "INTEGER" : "NUMERIC";

      // The value of an empty field (SET NULL OFF): blanks, zero, .F., the empty date.
      private static string Blank( VfpType t ) => t.T == 'C' ? Quote( new string( ' ', t.W ) ) : t.Text || t.T == 'D' || t.T == 'T' ? "''" : "0";

      // Fits a value to the field it is written to.
      private static string Store( (string S, VfpType T) v, VfpType f )
      {
         switch ( f.T )
         {
            case 'C': return $"substr(ifnull({v.S},'') || {Quote( new string( ' ', f.W ) )}, 1, {f.W})";
            case 'M': case 'T': return $"ifnull({v.S},'')";
            case 'D': return $"substr(ifnull({v.S},''), 1, 10)";
            case 'L': return $"(CASE WHEN ifnull({v.S},0) THEN 1 ELSE 0 END)";
            case 'I': return $"CAST(ifnull({v.S},0) AS INTEGER)";
            default: return f.D == 0 ? $"CAST(round(ifnull({v.S},0)) AS INTEGER)" : $"round(ifnull({v.S},0), {f.D})";
         }
      }

      #endregion

      #region Emitter

      private class Scope
      {
         public List<(string Alias, VfpTable Table, List<VfpColumn> Derived)> Srcs = new List<(string, VfpTable, List<VfpColumn>)>();
         public Scope Parent;
         public List<VfpColumn> Cols( int i ) => Srcs[i].Table?.Columns ?? Srcs[i].Derived;
      }

      private static string Q( string n ) => "\"" + n + "\"";

      private string EmitSelect( Sel s, Scope xParent, List<VfpColumn> xResult )
      {
         var sc = new Scope { Parent = xParent };
         var from = new StringBuilder();
         foreach ( var src in s.From )
         {
            string text;
            if ( src.Sub != null )
            {
               var cols = new List<VfpColumn>();
               text = "(" + EmitSelect( src.Sub, xParent, cols ) + ")";
               sc.Srcs.Add( (src.Alias, null, cols) );
            }
            else
            {
               var t = Table( src.Table );
               text = _DeletedOn ? $"(SELECT * FROM {Q( t.Name )} WHERE \"_del\" = 0)" : Q( t.Name );
               sc.Srcs.Add( (src.Alias, t, null) );
            }
            from.Append( src.Join == null ? "" : src.Join == "," ? ", " : $" {src.Join} JOIN " ).Append( text ).Append( " AS " ).Append( Q( src.Alias ) );
            if ( src.On != null ) from.Append( " ON " ).Append( Cond( src.On, sc ) );
         }

         var items = new List<string>();
         var names = new HashSet<string>( StringComparer.OrdinalIgnoreCase );
         void Add( string xSql, string xName, VfpType xType )
         {
            var name = xName;
            // A repeated name gets _1, _2, ... while the first keeps its name; VFP renames every
            // copy to name_a, name_b, ...
            for ( var i = 1; !names.Add( name ); i++ ) name = xName + "_" + i;
            items.Add( xSql + " AS " + Q( name ) );
            xResult.Add( new VfpColumn { Name = name, Type = xType } );
         }
         foreach ( var it in s.Items )
         {
            if ( it.Star )
            {
               for ( var i = 0; i < sc.Srcs.Count; i++ )
               {
                  if ( it.StarOf != null && !string.Equals( it.StarOf, sc.Srcs[i].Alias, StringComparison.OrdinalIgnoreCase ) ) continue;
                  foreach ( var c in sc.Cols( i ) ) Add( Q( sc.Srcs[i].Alias ) + "." + Q( c.Name ), c.Name, c.Type );
               }
               continue;
            }
            var v = Emit( it.E, sc );
            var name = it.Alias ?? ( it.E as ECol )?.N ?? "exp_" + ( xResult.Count + 1 );
            Add( v.S, name, v.T );
         }

         var sql = new StringBuilder( "SELECT " );
         if ( s.Distinct ) sql.Append( "DISTINCT " );
         sql.Append( string.Join( ", ", items ) );
         if ( s.From.Count > 0 ) sql.Append( " FROM " ).Append( from );
         if ( s.Where != null ) sql.Append( " WHERE " ).Append( Cond( s.Where, sc ) );
         if ( s.Group.Count > 0 ) sql.Append( " GROUP BY " ).Append( string.Join( ", ", s.Group.Select( g => Emit( g, sc ).S ) ) );
         if ( s.Having != null ) sql.Append( " HAVING " ).Append( Cond( s.Having, sc ) );
         if ( s.Order.Count > 0 ) sql.Append( " ORDER BY " ).Append( string.Join( ", ", s.Order.Select( o => Emit( o.E, sc ).S + ( o.Desc ? " DESC" : "" ) ) ) );
         if ( s.Top >= 0 ) sql.Append( " LIMIT " ).Append( s.Top );
         return sql.ToString();
      }

      private string Cond( E e, Scope sc ) => Emit( e, sc ).S;

      private (string S, VfpType T) Emit( E e, Scope sc )
      {
         switch ( e )
         {
            case ELit l: return (l.Sql, l.T);
            case EPar p: return Param( p.I );
            case ECol c: return Column( c, sc );
            case ECast c:
               {
                  var a = Emit( c.A, sc );
                  switch ( c.T.T )
                  {
                     case 'C': return ($"substr(CAST({a.S} AS TEXT) || {Quote( new string( ' ', c.T.W ) )}, 1, {c.T.W})", c.T);
                     case 'I': return ($"CAST({a.S} AS INTEGER)", c.T);
                     case 'N': case 'F': case 'B': case 'Y': return ($"round(CAST({a.S} AS REAL), {c.T.D})", c.T);
                     default: return (a.S, c.T);
                  }
               }
            case EUn u:
               {
                  var a = Emit( u.A, sc );
                  return u.Op == "NOT" ? ($"(NOT {a.S})", new VfpType( 'L' )) : ($"(-{a.S})", a.T);
               }
            case EBin b: return Binary( b, sc );
            case EFn f: return Function( f, sc );
            case EIn i:
               {
                  var a = Emit( i.A, sc );
                  string list;
                  if ( i.Q != null ) list = EmitSelect( i.Q, sc, new List<VfpColumn>() );
                  else
                  {
                     var vals = i.L.Select( x => Emit( x, sc ) ).ToList();
                     if ( a.T.Text ) { a.S = $"rtrim({a.S})"; vals = vals.Select( v => ($"rtrim({v.S})", v.T) ).ToList(); }
                     list = string.Join( ", ", vals.Select( v => v.S ) );
                  }
                  return ($"({a.S}{( i.Not ? " NOT" : "" )} IN ({list}))", new VfpType( 'L' ));
               }
            case EBetween w:
               return ($"({Emit( w.A, sc ).S}{( w.Not ? " NOT" : "" )} BETWEEN {Emit( w.Lo, sc ).S} AND {Emit( w.Hi, sc ).S})", new VfpType( 'L' ));
            case EIsNull n: return ($"({Emit( n.A, sc ).S} IS{( n.Not ? " NOT" : "" )} NULL)", new VfpType( 'L' ));
            // SQLite's LIKE ignores the case of ASCII letters, while VFP's LIKE compares case.
            case ELike k: return ($"(rtrim({Emit( k.A, sc ).S}){( k.Not ? " NOT" : "" )} LIKE {Emit( k.P, sc ).S})", new VfpType( 'L' ));
            case ESub q:
               {
                  var cols = new List<VfpColumn>();
                  var sql = EmitSelect( q.Q, sc, cols );
                  return q.Exists ? ($"(EXISTS ({sql}))", new VfpType( 'L' )) : ($"({sql})", cols.Count > 0 ? cols[0].Type : VfpType.U);
               }
         }
         throw new VfpSqlException( "Unbekannter Ausdruck" );
      }

      private (string S, VfpType T) Param( int i )
      {
         if ( i >= _Pars.Count ) throw new VfpSqlException( "Zu wenige Parameter für '?'" );
         var v = _Pars[i];
         VfpType t;
         switch ( v )
         {
            case string s: t = new VfpType( 'C', s.Length ); break;
            case DateTime d: t = new VfpType( d.TimeOfDay == TimeSpan.Zero ? 'D' : 'T' ); break;
            case bool _: t = new VfpType( 'L' ); break;
            case null: case DBNull _: t = VfpType.U; break;
            default: t = new VfpType( 'N', 20, v is int || v is long || v is short || v is Enum ? 0 : 8 ); break;
         }
         return ("@p" + i, t);
      }

      private (string S, VfpType T) Column( ECol c, Scope sc )
      {
         for ( var s = sc; s != null; s = s.Parent )
         {
            for ( var i = 0; i < s.Srcs.Count; i++ )
            {
               if ( c.Q != null && !string.Equals( c.Q, s.Srcs[i].Alias, StringComparison.OrdinalIgnoreCase ) ) continue;
               var col = s.Cols( i ).FirstOrDefault( x => string.Equals( x.Name, c.N, StringComparison.OrdinalIgnoreCase ) );
               if ( col != null ) return (Q( s.Srcs[i].Alias ) + "." + Q( col.Name ), col.Type);
               if ( c.Q != null ) throw new VfpSqlException( $"Feld '{c.Q}.{c.N}' existiert nicht" );
            }
         }
         if ( c.Q != null ) throw new VfpSqlException( $"Alias '{c.Q}' nicht gefunden" );
         return (c.N, VfpType.U); // an alias of the select list (ORDER BY, GROUP BY); unquoted, so SQLite rejects an unknown name
      }

      private (string S, VfpType T) Binary( EBin b, Scope sc )
      {
         var l = Emit( b.L, sc );
         var r = Emit( b.R, sc );
         var L = new VfpType( 'L' );
         switch ( b.Op )
         {
            case "AND": case "OR": return ($"({l.S} {b.Op} {r.S})", L);
            case "+":
               if ( l.T.Text || r.T.Text ) return ($"({l.S} || {r.S})", new VfpType( 'C', l.T.W + r.T.W ));
               // Only D gets date arithmetic. A T value plus a number falls to plain addition,
               // where VFP adds seconds.
               if ( l.T.T == 'D' ) return (DateAdd( l.S, r.S ), l.T);
               if ( r.T.T == 'D' ) return (DateAdd( r.S, l.S ), r.T);
               return ($"({l.S} + {r.S})", Numeric( l.T, r.T ));
            case "-":
               // The left side's trailing blanks are dropped; VFP moves them to the end of the
               // result.
               if ( l.T.Text ) return ($"(rtrim({l.S}) || {r.S})", new VfpType( 'C', l.T.W + r.T.W ));
               if ( l.T.T == 'D' && r.T.T == 'D' ) return ($"CAST(julianday({l.S}) - julianday({r.S}) AS INTEGER)", new VfpType( 'N', 10 ));
               if ( l.T.T == 'D' ) return (DateAdd( l.S, $"(-{r.S})" ), l.T);
               return ($"({l.S} - {r.S})", Numeric( l.T, r.T ));
            case "*": return ($"({l.S} * {r.S})", Numeric( l.T, r.T ));
            case "/": return ($"(CAST({l.S} AS REAL) / {r.S})", new VfpType( 'N', 20, 8 ));
            // SQLite gives the remainder the sign of the dividend; VFP gives it the sign of the
            // divisor.
            case "%": return ($"({l.S} % {r.S})", Numeric( l.T, r.T ));
         }
         var op = b.Op == "==" ? "=" : b.Op == "!=" || b.Op == "#" ? "<>" : b.Op;
         if ( l.T.Text || r.T.Text ) return ($"(rtrim({l.S}) {op} rtrim({r.S}))", L);
         return ($"({l.S} {op} {r.S})", L);
      }

      private static VfpType Numeric( VfpType a, VfpType b ) => new VfpType( 'N', 20, Math.Max( a.Num ? a.D : 0, b.Num ? b.D : 0 ) );

      private static string DateAdd( string d, string n ) => $"(CASE WHEN {d} = '' THEN '' ELSE date({d}, printf('%+d days', {n})) END)";

      private (string S, VfpType T) Function( EFn f, Scope sc )
      {
         var a = f.A.Select( x => Emit( x, sc ) ).ToList();
         string A( int i ) => a[i].S;
         int Lit( int i, int xDefault ) => i < f.A.Count ? int.Parse( ( f.A[i] as ELit )?.Sql ?? throw new VfpSqlException( f.F + ": feste Länge erwartet" ) ) : xDefault;
         var C = new VfpType( 'C' );
         var N = new VfpType( 'N', 10 );
         switch ( f.F )
         {
            case "STR":
               {
                  int w = Lit( 1, 10 ), d = Lit( 2, 0 );
                  // A number too wide for w is printed wider here; VFP's STR fills the width with
                  // asterisks.
                  return ($"printf('%{w}.{d}f', {A( 0 )})", new VfpType( 'C', w ));
               }
            case "ALLTRIM": return ($"trim({A( 0 )})", C);
            case "LEFT": return ($"substr({A( 0 )}, 1, {A( 1 )})", new VfpType( 'C', Lit( 1, 0 ) ));
            case "RIGHT": return ($"substr({A( 0 )}, -({A( 1 )}))", new VfpType( 'C', Lit( 1, 0 ) ));
            case "SPACE": return (Quote( new string( ' ', Lit( 0, 0 ) ) ), new VfpType( 'C', Lit( 0, 0 ) ));
            case "CHR": return ($"char({A( 0 )})", new VfpType( 'C', 1 ));
            // Only DTOC(d, 1) is known. DTOC(d) falls to the unknown-function error, where VFP
            // formats by SET DATE.
            case "DTOC" when a.Count == 2 && A( 1 ) == "1": // yyyymmdd
               return ($"(CASE WHEN {A( 0 )} = '' THEN '        ' ELSE replace(substr({A( 0 )}, 1, 10), '-', '') END)", new VfpType( 'C', 8 ));
            case "DATE":
               if ( a.Count == 0 ) return ("date('now', 'localtime')", new VfpType( 'D' ));
               return ($"printf('%04d-%02d-%02d', {A( 0 )}, {A( 1 )}, {A( 2 )})", new VfpType( 'D' ));
            case "TIME": return ("time('now', 'localtime')", new VfpType( 'C', 8 ));
            case "YEAR": return ($"CAST(substr({A( 0 )}, 1, 4) AS INTEGER)", N);
            case "MONTH": return ($"CAST(substr({A( 0 )}, 6, 2) AS INTEGER)", N);
            // A second argument (first day of the week) is ignored.
            case "DOW": return ($"(CAST(strftime('%w', {A( 0 )}) AS INTEGER) + 1)", N); // 1 = Sunday
            // Always the ISO week, and arguments after the date are ignored. VFP's default counts
            // from the week holding January 1, with Sunday first.
            case "WEEK": return ($"((CAST(strftime('%j', date({A( 0 )}, '-3 days', 'weekday 4')) AS INTEGER) - 1) / 7 + 1)", N); // ISO week
            case "QUARTER": return ($"((CAST(substr({A( 0 )}, 6, 2) AS INTEGER) + 2) / 3)", N);
            case "ROUND": return ($"round({A( 0 )}, {A( 1 )})", new VfpType( 'N', 20, Math.Max( 0, Lit( 1, 0 ) ) ));
            case "IIF": return ($"(CASE WHEN {A( 0 )} THEN {A( 1 )} ELSE {A( 2 )} END)", a[1].T.T == 'U' ? a[2].T : a[1].T);
            case "DELETED":
               {
                  var alias = f.A.Count > 0 ? ( f.A[0] as ELit )?.Sql.Trim( '\'' ) ?? ( f.A[0] as ECol )?.N : sc.Srcs.FirstOrDefault().Alias;
                  var src = sc.Srcs.FirstOrDefault( x => string.Equals( x.Alias, alias, StringComparison.OrdinalIgnoreCase ) || string.Equals( x.Table?.Name, alias, StringComparison.OrdinalIgnoreCase ) );
                  if ( src.Alias == null ) throw new VfpSqlException( "DELETED(): Alias nicht gefunden" );
                  return ($"{Q( src.Alias )}.\"_del\"", new VfpType( 'L' ));
               }
            case "COUNT": return ($"count({( f.Star ? "*" : ( f.Distinct ? "DISTINCT " : "" ) + A( 0 ) )})", N);
            case "MAX": case "MIN": return ($"{f.F.ToLowerInvariant()}({A( 0 )})", a[0].T);
         }
         throw new VfpSqlException( "Unbekannte Funktion " + f.F );
      }

      #endregion
   }
}
