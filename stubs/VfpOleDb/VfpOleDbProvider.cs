// Stand-in for the Visual FoxPro OLE DB provider (vfpoledb) behind the invariant name
// "System.Data.OleDb": factory, connection, command and parameters of ADO.NET. The connection
// string's Data Source names the data folder (or a .dbf/.dbc file in it; '\' counts as '/');
// statements are translated by VfpSql and run on the folder's SQLite file (VfpStore).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;

namespace VfpOleDb
{
   public sealed class VfpOleDbFactory : DbProviderFactory
   {
      public static readonly VfpOleDbFactory Instance = new VfpOleDbFactory();
      private static bool _Registered;

      public override DbConnection CreateConnection() => new VfpConnection();
      public override DbCommand CreateCommand() => new VfpCommand();
      public override DbParameter CreateParameter() => new VfpParameter();

      /// <summary>
      /// Makes DbProviderFactories.GetFactory("System.Data.OleDb") answer with this provider. Mono
      /// keeps its own OleDb row in a private table that configuration cannot replace, so the row
      /// is pointed at this factory.
      /// </summary>
      public static void Register()
      {
         if ( _Registered ) return;
         _Registered = true;
         var asm = typeof( VfpOleDbFactory ).Assembly;
         AppDomain.CurrentDomain.AssemblyResolve += ( s, e ) => e.Name == asm.FullName ? asm : null;
         DbProviderFactories.GetFactoryClasses();
         var table = (DataTable)typeof( DbProviderFactories ).GetField( "_providerTable", BindingFlags.NonPublic | BindingFlags.Static ).GetValue( null );
         var old = table.Rows.Cast<DataRow>().FirstOrDefault( r => (string)r["InvariantName"] == "System.Data.OleDb" );
         if ( old != null ) table.Rows.Remove( old );
         var row = table.NewRow();
         row["Name"] = "VFP OLE DB Provider";
         row["Description"] = "Visual FoxPro-Tabeln auf SQLite";
         row["InvariantName"] = "System.Data.OleDb";
         row["AssemblyQualifiedName"] = typeof( VfpOleDbFactory ).AssemblyQualifiedName;
         table.Rows.Add( row );
      }
   }

   public sealed class VfpConnection : DbConnection
   {
      private string _ConnectionString = string.Empty;
      private ConnectionState _State = ConnectionState.Closed;

      internal SqliteConnection Sqlite;
      internal VfpCatalog Catalog;
      internal bool DeletedOn = true;

      public override string ConnectionString
      {
         get => _ConnectionString;
         set => _ConnectionString = value ?? string.Empty;
      }

      /// <summary>The data folder named by Data Source.</summary>
      public override string DataSource
      {
         // Gives a folder rather than the Data Source as written: a .dbf or .dbc name is cut to
         // its folder and '\' becomes '/'. OleDbConnection reports the value unchanged.
         get
         {
            var b = new DbConnectionStringBuilder { ConnectionString = _ConnectionString };
            var p = b.TryGetValue( "Data Source", out var v ) ? v.ToString().Trim().Replace( '\\', '/' ) : string.Empty;
            var ext = Path.GetExtension( p ).ToLowerInvariant();
            return ext == ".dbf" || ext == ".dbc" ? Path.GetDirectoryName( p ) : p.TrimEnd( '/' );
         }
      }

      public override string Database => Path.GetFileName( DataSource );
      public override string ServerVersion => "SQLite " + ( Sqlite ?? throw new InvalidOperationException( "Verbindung ist geschlossen" ) ).ServerVersion;
      public override ConnectionState State => _State;

      public override void Open()
      {
         if ( _State == ConnectionState.Open ) throw new InvalidOperationException( "Die Verbindung ist bereits geöffnet." );
         Sqlite = VfpStore.Open( DataSource, out Catalog );
         DeletedOn = true;
         _State = ConnectionState.Open;
      }

      public override void Close()
      {
         Sqlite?.Dispose();
         Sqlite = null;
         _State = ConnectionState.Closed;
      }

      protected override void Dispose( bool disposing )
      {
         if ( disposing )
         {
            Close();
            _ConnectionString = string.Empty;
         }
         base.Dispose( disposing );
      }

      public override void ChangeDatabase( string databaseName ) => throw new NotSupportedException();
      protected override DbTransaction BeginDbTransaction( IsolationLevel isolationLevel ) => throw new NotSupportedException( "VFP OLE DB: keine Transaktionen" );
      protected override DbCommand CreateDbCommand() => new VfpCommand { Connection = this };
   }

   public sealed class VfpCommand : DbCommand
   {
      private readonly VfpParameterCollection _Parameters = new VfpParameterCollection();

      public override string CommandText { get; set; } = string.Empty;
      /// <summary>
      /// Never passed on, unlike OleDbCommand, which hands the timeout to the provider.
      /// </summary>
      public override int CommandTimeout { get; set; } = 30;
      /// <summary>
      /// Every CommandType runs as text; OleDbCommand treats StoredProcedure and TableDirect
      /// otherwise.
      /// </summary>
      public override CommandType CommandType { get; set; } = CommandType.Text;
      public override bool DesignTimeVisible { get; set; }
      public override UpdateRowSource UpdatedRowSource { get; set; }
      protected override DbConnection DbConnection { get; set; }
      protected override DbParameterCollection DbParameterCollection => _Parameters;
      protected override DbTransaction DbTransaction { get; set; }

      /// <summary>
      /// Both do nothing, unlike OleDbCommand, which passes them to the provider.
      /// </summary>
      public override void Cancel() { }
      public override void Prepare() { }
      protected override DbParameter CreateDbParameter() => new VfpParameter();

      private VfpConnection Open
      {
         get
         {
            var c = DbConnection as VfpConnection ?? throw new InvalidOperationException( "Keine Verbindung" );
            if ( c.State != ConnectionState.Open ) throw new InvalidOperationException( "Die Verbindung ist nicht geöffnet." );
            return c;
         }
      }

      private VfpStatement Translate( out SqliteCommand xCmd )
      {
         var c = Open;
         var values = _Parameters.Items.Select( p => p.Value ).ToList();
         var st = VfpSql.Translate( CommandText, c.Catalog, c.DeletedOn, values );
         xCmd = null;
         if ( st.SetOption != null )
         {
            // Only SET DELETED takes effect; any other SET is accepted with no change, where VFP
            // applies the option.
            if ( st.SetOption.StartsWith( "DELE" ) ) c.DeletedOn = st.SetValue != "OFF";
            return st;
         }
         xCmd = c.Sqlite.CreateCommand();
         xCmd.CommandText = st.Sql;
         for ( var i = 0; i < st.ParamCount; i++ ) xCmd.Parameters.AddWithValue( "@p" + i, Bind( values[i] ) );
         return st;
      }

      private static object Bind( object v )
      {
         switch ( v )
         {
            case null: return DBNull.Value;
            case DateTime d: return d.ToString( d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture );
            case bool b: return b ? 1L : 0L;
            case decimal m: return (double)m;
            case Enum e: return Convert.ToInt64( e );
            default: return v;
         }
      }

      public override int ExecuteNonQuery()
      {
         var st = Translate( out var cmd );
         if ( cmd == null ) return 0;
         // A query returns its row count here; OleDbCommand returns -1 for a SELECT.
         using ( cmd ) return st.IsQuery ? Read( st, cmd ).Rows.Count : cmd.ExecuteNonQuery();
      }

      public override object ExecuteScalar()
      {
         using ( var r = ExecuteDbDataReader( CommandBehavior.Default ) ) return r.Read() ? r.GetValue( 0 ) : null;
      }

      protected override DbDataReader ExecuteDbDataReader( CommandBehavior behavior )
      {
         var st = Translate( out var cmd );
         if ( cmd == null || !st.IsQuery ) throw new InvalidOperationException( "Befehl liefert keine Datensätze: " + CommandText );
         // behavior is ignored, so CloseConnection leaves the connection open after the reader
         // closes, unlike OleDb.
         using ( cmd ) return Read( st, cmd ).CreateDataReader();
      }

      // Reads the SQLite rows into a table typed like the VFP fields: C/M string, N decimal,
      // I int, L bool, D/T DateTime (the empty date is 30.12.1899).
      private static DataTable Read( VfpStatement st, SqliteCommand cmd )
      {
         var dt = new DataTable();
         foreach ( var c in st.Result ) dt.Columns.Add( c.Name, NetType( c.Type ) );
         using ( var r = cmd.ExecuteReader() )
         {
            while ( r.Read() )
            {
               var row = dt.NewRow();
               for ( var i = 0; i < st.Result.Count; i++ ) row[i] = Value( r.GetValue( i ), st.Result[i].Type );
               dt.Rows.Add( row );
            }
         }
         return dt;
      }

      private static Type NetType( VfpType t )
      {
         switch ( t.T )
         {
            case 'C': case 'M': return typeof( string );
            case 'I': return typeof( int );
            case 'L': return typeof( bool );
            case 'D': case 'T': return typeof( DateTime );
            case 'U': return typeof( object );
            default: return typeof( decimal );
         }
      }

      private static object Value( object v, VfpType t )
      {
         if ( v == null || v is DBNull ) return DBNull.Value;
         var inv = CultureInfo.InvariantCulture;
         switch ( t.T )
         {
            case 'C': case 'M': return Convert.ToString( v, inv );
            case 'I': return Convert.ToInt32( v, inv );
            case 'L': return v is string s ? s == "1" || s.Equals( "true", StringComparison.OrdinalIgnoreCase ) : Convert.ToInt64( v, inv ) != 0;
            case 'D':
            case 'T':
               var text = Convert.ToString( v, inv ).Trim();
               return text.Length == 0 ? new DateTime( 1899, 12, 30 ) : DateTime.Parse( text, inv );
            case 'U': return v;
            default:
               var m = v is string n ? ( n.Trim().Length == 0 ? 0m : decimal.Parse( n, NumberStyles.Float, inv ) ) : Convert.ToDecimal( v, inv );
               return t.D >= 0 && t.D <= 28 ? Math.Round( m, t.D ) : m;
         }
      }
   }

   public sealed class VfpParameter : DbParameter
   {
      public override DbType DbType { get; set; } = DbType.Object;
      public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
      public override bool IsNullable { get; set; }
      public override string ParameterName { get; set; } = string.Empty;
      public override int Size { get; set; }
      public override string SourceColumn { get; set; } = string.Empty;
      public override bool SourceColumnNullMapping { get; set; }
      public override object Value { get; set; }
      public override void ResetDbType() => DbType = DbType.Object;
   }

   /// <summary>Positional parameters: the n-th '?' of the statement takes the n-th parameter.</summary>
   public sealed class VfpParameterCollection : DbParameterCollection
   {
      internal readonly List<DbParameter> Items = new List<DbParameter>();

      public override int Count => Items.Count;
      public override object SyncRoot => Items;
      public override int Add( object value ) { Items.Add( (DbParameter)value ); return Items.Count - 1; }
      public override void AddRange( Array values ) { foreach ( var v in values ) Add( v ); }
      public override void Clear() => Items.Clear();
      public override bool Contains( object value ) => Items.Contains( value );
      public override bool Contains( string value ) => IndexOf( value ) >= 0;
      public override void CopyTo( Array array, int index ) => ( (ICollection)Items ).CopyTo( array, index );
      public override IEnumerator GetEnumerator() => Items.GetEnumerator();
      public override int IndexOf( object value ) => Items.IndexOf( (DbParameter)value );
      public override int IndexOf( string parameterName ) => Items.FindIndex( p => p.ParameterName == parameterName );
      public override void Insert( int index, object value ) => Items.Insert( index, (DbParameter)value );
      public override void Remove( object value ) => Items.Remove( (DbParameter)value );
      public override void RemoveAt( int index ) => Items.RemoveAt( index );
      public override void RemoveAt( string parameterName ) => Items.RemoveAt( IndexOf( parameterName ) );
      protected override DbParameter GetParameter( int index ) => Items[index];
      protected override DbParameter GetParameter( string parameterName ) => Items[IndexOf( parameterName )];
      protected override void SetParameter( int index, DbParameter value ) => Items[index] = value;
      protected override void SetParameter( string parameterName, DbParameter value ) => Items[IndexOf( parameterName )] = value;
   }
}
