// Stands in for SQL Server (the .NET ERP database, its Mandanten database and the MDE database): a TDS 7.4
// endpoint on 127.0.0.1 without TLS that runs each database's statements on a SQLite file of the same name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace SqlServerStandIn
{
   public static class Program
   {
      public static int Main( string[] args )
      {
         string data = null, sql = null;
         var port = 0;
         var settings = false;
         for ( var i = 0; i < args.Length; i++ )
         {
            switch ( args[i] )
            {
               case "--port": port = int.Parse( args[++i] ); break;
               case "--data": data = args[++i]; break;
               case "--build": sql = args[++i]; break;
               case "--settings": settings = true; break;
            }
         }
         if ( data == null )
         {
            Console.Error.WriteLine( "SqlServerStandIn --data DIR [--port N] [--build SQLDIR] [--settings]" );
            return 2;
         }
         Directory.CreateDirectory( data );
         if ( sql != null ) Store.Build( sql, data );

         var listener = new TcpListener( IPAddress.Loopback, port );
         listener.Start();
         var server = "127.0.0.1," + ( ( IPEndPoint ) listener.LocalEndpoint ).Port;
         if ( settings ) WriteMainSettings( server );
         Console.WriteLine( "bereit: " + server );
         while ( true )
         {
            var client = listener.AcceptTcpClient();
            new Thread( new Session( client, data ).Run ) { IsBackground = true }.Start();
         }
      }

      /// <summary>
      /// Points the Leitstand's main settings (ApplicationData/LeitstandDotNet, where its SettingsHelper reads them) at
      /// this endpoint with the .NET ERP selected: tenant 1 of the Mandanten database, user LEITSTAND. Other settings stay.
      /// </summary>
      private static void WriteMainSettings( string xServer )
      {
         var file = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), "LeitstandDotNet", "lanveNiaMainSettings.xml" );
         Directory.CreateDirectory( Path.GetDirectoryName( file ) );
         var doc = File.Exists( file ) && new FileInfo( file ).Length > 0 ? XDocument.Load( file ) : new XDocument( new XElement( "mainSetting" ) );
         foreach ( var s in new[] { "MajestyDotNetAktiv=true", "MajestyVFPAktiv=false", "MajestyDotNetMandantenServer=" + xServer, "MajestyDotNetMandantenDatenbank=Mandanten",
                                    "MajestyDotNetMandantenNummer=1", "MajestyDotNetMandantenBenutzer=leitstand", "MajestyDotNetMandantenPasswort=", "MajestyDotNetBenutzer=LEITSTAND" } )
            doc.Root.SetElementValue( s.Split( '=' )[0], s.Split( '=' )[1] );
         doc.Save( file );
      }
   }

   /// <summary>One client connection: reads TDS messages, answers with token streams.</summary>
   internal class Session
   {
      private static long _LastTransaction;
      private readonly TcpClient _Client;
      private readonly Stream _Net;
      private readonly string _DataDir;
      private int _PacketSize = 4096;
      private Store _Db;
      private long _Transaction;

      public Session( TcpClient xClient, string xDataDir )
      {
         _Client = xClient;
         _Net = xClient.GetStream();
         _DataDir = xDataDir;
      }

      public void Run()
      {
         try
         {
            while ( ReadMessage( out var type, out var status, out var msg ) )
            {
               var w = new TdsWriter();
               if ( ( status & 0x08 ) != 0 ) // RESETCONNECTION of a pooled connection
               {
                  EndTransaction( false );
                  w.EnvChange( 18, new byte[0], new byte[0] );
               }
               switch ( type )
               {
                  case 0x12: PreLogin( w ); break;
                  case 0x10: if ( !Login( msg, w ) ) { Send( w ); return; } break;
                  case 0x01: Execute( w, Encoding.Unicode.GetString( msg, Headers( msg ), msg.Length - Headers( msg ) ), null, false ); break;
                  case 0x03: Rpc( msg, w ); break;
                  case 0x0E: TransactionManager( msg, w ); break;
                  case 0x06: w.Done( 0xFD, 0x20, 0, 0 ); break;
                  default: return;
               }
               Send( w );
            }
         }
         catch ( IOException ) { }
         catch ( ObjectDisposedException ) { }
         finally
         {
            EndTransaction( false );
            _Db?.Dispose();
            _Client.Close();
         }
      }

      private bool ReadMessage( out byte xType, out byte xStatus, out byte[] xMessage )
      {
         var body = new MemoryStream();
         var head = new byte[8];
         xType = xStatus = 0;
         xMessage = null;
         do
         {
            if ( !ReadFull( head ) ) return false;
            xType = head[0];
            xStatus |= head[1];
            var part = new byte[( head[2] << 8 | head[3] ) - 8];
            if ( !ReadFull( part ) ) return false;
            body.Write( part, 0, part.Length );
         } while ( ( head[1] & 1 ) == 0 );
         xMessage = body.ToArray();
         return true;
      }

      private bool ReadFull( byte[] xBuffer )
      {
         for ( int got = 0, n; got < xBuffer.Length; got += n )
         {
            n = _Net.Read( xBuffer, got, xBuffer.Length - got );
            if ( n <= 0 ) return false;
         }
         return true;
      }

      private void Send( TdsWriter xWriter )
      {
         var payload = xWriter.ToArray();
         var max = _PacketSize - 8;
         byte id = 1;
         for ( var off = 0; off < payload.Length || off == 0; off += max, id++ )
         {
            var len = Math.Min( max, payload.Length - off );
            var last = off + len >= payload.Length;
            var head = new byte[] { 0x04, ( byte ) ( last ? 1 : 0 ), ( byte ) ( ( len + 8 ) >> 8 ), ( byte ) ( len + 8 ), 0, 0, id, 0 };
            _Net.Write( head, 0, 8 );
            _Net.Write( payload, off, len );
            if ( last ) break;
         }
      }

      /// <summary>Length of ALL_HEADERS at the start of batch, RPC and transaction requests.</summary>
      private static int Headers( byte[] xMsg ) => BitConverter.ToInt32( xMsg, 0 );

      private static void PreLogin( TdsWriter w )
      {
         // VERSION, ENCRYPTION = not supported (the session stays plain TCP), INSTOPT, THREADID, MARS = off
         var options = new[] { new byte[] { 16, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
         var offset = options.Length * 5 + 1;
         for ( var i = 0; i < options.Length; offset += options[i].Length, i++ )
         {
            w.Byte( ( byte ) i );
            w.UShortBE( offset );
            w.UShortBE( options[i].Length );
         }
         w.Byte( 0xFF );
         foreach ( var o in options ) w.Bytes( o );
      }

      private bool Login( byte[] xMsg, TdsWriter w )
      {
         // Only the database name and packet size are read from the login. User name and password
         // are never checked, unlike SQL Server, which authenticates every login.
         string Text( int xPos ) => Encoding.Unicode.GetString( xMsg, BitConverter.ToUInt16( xMsg, xPos ), BitConverter.ToUInt16( xMsg, xPos + 2 ) * 2 );
         var database = Text( 68 );
         var file = Store.FileOf( _DataDir, database );
         if ( file == null )
         {
            w.Error( 4060, 11, $"Cannot open database \"{database}\" requested by the login. The login failed." );
            w.Done( 0xFD, 0x02, 0, 0 );
            return false;
         }
         _Db = new Store( file, database );
         _PacketSize = Math.Max( 512, Math.Min( 32767, BitConverter.ToInt32( xMsg, 8 ) ) );
         w.EnvChange( 1, database, "master" );
         w.EnvChange( 7, TdsWriter.Collation, new byte[0] );
         w.EnvChange( 2, "us_english", "" );
         w.EnvChange( 4, _PacketSize.ToString(), "4096" );
         var version = BitConverter.ToUInt32( xMsg, 4 );
         var ack = new TdsWriter();
         ack.Byte( 1 );
         ack.UShortBE( ( int ) ( version >> 16 ) );
         ack.UShortBE( ( int ) ( version & 0xFFFF ) );
         ack.BVarChar( "SQL Server Stand-in" );
         ack.Bytes( new byte[] { 16, 0, 0x07, 0xD0 } );
         w.Token( 0xAD, ack.ToArray() );
         w.Done( 0xFD, 0, 0, 0 );
         return true;
      }

      /// <summary>Only sp_executesql (ProcID 10) is sent by the program: statement, declarations, named values.</summary>
      private void Rpc( byte[] xMsg, TdsWriter w )
      {
         var r = new TdsReader( xMsg, Headers( xMsg ) );
         var nameLength = r.UShort();
         var proc = nameLength == 0xFFFF ? r.UShort().ToString() : r.Text( nameLength );
         r.UShort();
         var values = new List<KeyValuePair<string, object>>();
         while ( !r.End && r.Peek != 0x80 && r.Peek != 0xFF )
         {
            var name = r.Text( r.Byte() );
            r.Byte();
            values.Add( new KeyValuePair<string, object>( name, r.Value() ) );
         }
         // Every procedure other than sp_executesql gets error 2812 here, whereas SQL Server runs
         // any stored procedure that exists.
         if ( ( proc != "10" && !proc.Equals( "sp_executesql", StringComparison.OrdinalIgnoreCase ) ) || values.Count == 0 )
         {
            w.Error( 2812, 16, $"Could not find stored procedure '{proc}'." );
            w.Done( 0xFE, 0x02, 0, 0 );
            return;
         }
         var parameters = new Dictionary<string, object>( StringComparer.OrdinalIgnoreCase );
         for ( var i = 2; i < values.Count; i++ ) parameters[values[i].Key] = values[i].Value;
         Execute( w, ( string ) values[0].Value, parameters, true );
      }

      private void Execute( TdsWriter w, string xSql, Dictionary<string, object> xParameters, bool xRpc )
      {
         var done = ( byte ) ( xRpc ? 0xFF : 0xFD );
         try
         {
            var results = _Db.Execute( xSql, xParameters, out var affected );
            var command = Store.CommandCode( xSql );
            foreach ( var result in results )
            {
               w.Result( result );
               w.Done( done, 0x11, 0xC1, result.Rows.Count );
            }
            if ( results.Count == 0 ) w.Done( done, ( ushort ) ( affected >= 0 ? 0x11 : 0x01 ), command, Math.Max( affected, 0 ) );
            if ( !xRpc ) w.ClearLastMore();
         }
         catch ( Exception e )
         {
            // Every failure becomes error 50000 with the SQLite message, whereas SQL Server
            // reports a specific error number for each failure.
            w.Error( 50000, 16, e.Message.Replace( "\r", "" ).Replace( "\n", " " ) );
            w.Done( done, 0x02, 0, 0 );
         }
         if ( !xRpc ) return;
         // The return status is always 0, whatever the statement did.
         w.Byte( 0x79 );
         w.Bytes( BitConverter.GetBytes( 0 ) );
         w.Done( 0xFE, 0, 0xE0, 0 );
      }

      private void TransactionManager( byte[] xMsg, TdsWriter w )
      {
         var r = new TdsReader( xMsg, Headers( xMsg ) );
         var request = r.UShort();
         try
         {
            switch ( request )
            {
               case 5: // begin
                  Begin( w );
                  break;
               case 7: // commit
               case 8: // rollback
                  r.Text( r.Byte() );
                  var old = _Transaction;
                  EndTransaction( request == 7 );
                  w.EnvChange( ( byte ) ( request == 7 ? 9 : 10 ), new byte[0], BitConverter.GetBytes( old ) );
                  if ( !r.End && ( r.Byte() & 1 ) != 0 ) Begin( w );
                  break;
               default:
                  // Savepoints and the other transaction manager requests that SQL Server accepts
                  // get error 3902 here.
                  throw new NotSupportedException( "Transaction manager request " + request + " is not supported." );
            }
            w.Done( 0xFD, 0, 0, 0 );
         }
         catch ( Exception e )
         {
            w.Error( 3902, 16, e.Message );
            w.Done( 0xFD, 0x02, 0, 0 );
         }
      }

      private void Begin( TdsWriter w )
      {
         _Db.Run( "BEGIN IMMEDIATE" );
         _Transaction = Interlocked.Increment( ref _LastTransaction );
         w.EnvChange( 8, BitConverter.GetBytes( _Transaction ), new byte[0] );
      }

      private void EndTransaction( bool xCommit )
      {
         if ( _Transaction == 0 ) return;
         _Transaction = 0;
         _Db.Run( xCommit ? "COMMIT" : "ROLLBACK" );
      }
   }
}
