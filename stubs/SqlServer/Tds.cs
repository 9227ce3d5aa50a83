// Stands in for SQL Server: the TDS 7.4 wire format of the tokens and typed values the program's SqlClient uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
   /// <summary>Column kinds the endpoint returns; the SQL Server type each stands for is in <see cref="TdsWriter.Result"/>.</summary>
   internal enum Kind { Int, BigInt, Bit, Decimal, Float, DateTime, Guid, NVarChar, NVarCharMax }

   internal class Column
   {
      public string Name;
      public Kind Kind;
      public byte Precision = 18, Scale;
   }

   internal class Result
   {
      public readonly List<Column> Columns = new List<Column>();
      public readonly List<object[]> Rows = new List<object[]>();
   }

   internal class TdsWriter
   {
      /// <summary>Latin1_General_CI_AS, announced at login and given with every text column.</summary>
      public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
      public static readonly DateTime Base = new DateTime( 1900, 1, 1 );
      private readonly MemoryStream _Stream = new MemoryStream();
      private readonly BinaryWriter _W;
      private long _LastDone = -1;

      public TdsWriter() { _W = new BinaryWriter( _Stream, Encoding.Unicode ); }

      public byte[] ToArray() => _Stream.ToArray();
      public void Byte( byte x ) => _W.Write( x );
      public void Bytes( byte[] x ) => _W.Write( x );
      public void UShortBE( int x ) { _W.Write( ( byte ) ( x >> 8 ) ); _W.Write( ( byte ) x ); }
      public void BVarChar( string x ) { _W.Write( ( byte ) x.Length ); _W.Write( Encoding.Unicode.GetBytes( x ) ); }

      public void Token( byte xToken, byte[] xData )
      {
         _W.Write( xToken );
         _W.Write( ( ushort ) xData.Length );
         _W.Write( xData );
      }

      public void EnvChange( byte xType, string xNew, string xOld )
      {
         var e = new TdsWriter();
         e.Byte( xType );
         e.BVarChar( xNew );
         e.BVarChar( xOld );
         Token( 0xE3, e.ToArray() );
      }

      public void EnvChange( byte xType, byte[] xNew, byte[] xOld )
      {
         var e = new TdsWriter();
         e.Byte( xType );
         e.Byte( ( byte ) xNew.Length );
         e.Bytes( xNew );
         e.Byte( ( byte ) xOld.Length );
         e.Bytes( xOld );
         Token( 0xE3, e.ToArray() );
      }

      public void Error( int xNumber, byte xClass, string xMessage )
      {
         var e = new TdsWriter();
         e._W.Write( xNumber );
         e.Byte( 1 );
         e.Byte( xClass );
         e._W.Write( ( ushort ) xMessage.Length );
         e.Bytes( Encoding.Unicode.GetBytes( xMessage ) );
         e.BVarChar( "127.0.0.1" );
         e.BVarChar( "" );
         e._W.Write( 1 );
         Token( 0xAA, e.ToArray() );
      }

      /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF) with status, current command and row count.</summary>
      public void Done( byte xToken, ushort xStatus, ushort xCommand, long xRows )
      {
         _W.Write( xToken );
         _LastDone = _Stream.Position;
         _W.Write( xStatus );
         _W.Write( xCommand );
         _W.Write( xRows );
      }

      /// <summary>The last DONE of a batch carries no DONE_MORE.</summary>
      public void ClearLastMore()
      {
         if ( _LastDone < 0 ) return;
         _W.Flush();
         var buffer = _Stream.GetBuffer();
         buffer[_LastDone] &= 0xFE;
      }

      public void Result( Result xResult )
      {
         _W.Write( ( byte ) 0x81 );
         _W.Write( ( ushort ) xResult.Columns.Count );
         foreach ( var c in xResult.Columns )
         {
            _W.Write( 0 );
            // Every column is flagged nullable here whatever its declaration; SQL Server sets
            // these flags per column.
            _W.Write( ( ushort ) 1 );
            switch ( c.Kind )
            {
               case Kind.Int: Bytes( new byte[] { 0x26, 4 } ); break;
               case Kind.BigInt: Bytes( new byte[] { 0x26, 8 } ); break;
               case Kind.Bit: Bytes( new byte[] { 0x68, 1 } ); break;
               // The decimal length is always 17 here; SQL Server sizes it by precision (5, 9, 13
               // or 17).
               case Kind.Decimal: Bytes( new byte[] { 0x6A, 17, c.Precision, c.Scale } ); break;
               case Kind.Float: Bytes( new byte[] { 0x6D, 8 } ); break;
               case Kind.DateTime: Bytes( new byte[] { 0x6F, 8 } ); break;
               case Kind.Guid: Bytes( new byte[] { 0x24, 16 } ); break;
               default:
                  _W.Write( ( byte ) 0xE7 );
                  // Text columns are announced as 8000 bytes or max, not with their declared
                  // length as SQL Server does.
                  _W.Write( ( ushort ) ( c.Kind == Kind.NVarCharMax ? 0xFFFF : 8000 ) );
                  _W.Write( Collation );
                  break;
            }
            BVarChar( c.Name );
         }
         foreach ( var row in xResult.Rows )
         {
            _W.Write( ( byte ) 0xD1 );
            for ( var i = 0; i < row.Length; i++ ) Value( xResult.Columns[i], row[i] );
         }
      }

      private void Value( Column c, object v )
      {
         var inv = CultureInfo.InvariantCulture;
         if ( v == null || v is DBNull )
         {
            if ( c.Kind == Kind.NVarChar ) _W.Write( ( ushort ) 0xFFFF );
            else if ( c.Kind == Kind.NVarCharMax ) _W.Write( ulong.MaxValue );
            else _W.Write( ( byte ) 0 );
            return;
         }
         switch ( c.Kind )
         {
            case Kind.Int: Byte( 4 ); _W.Write( Convert.ToInt32( v, inv ) ); break;
            case Kind.BigInt: Byte( 8 ); _W.Write( Convert.ToInt64( v, inv ) ); break;
            case Kind.Bit: Byte( 1 ); Byte( ( byte ) ( Convert.ToBoolean( v, inv ) ? 1 : 0 ) ); break;
            case Kind.Float: Byte( 8 ); _W.Write( Convert.ToDouble( v, inv ) ); break;
            case Kind.Guid: Byte( 16 ); Bytes( ( v is Guid g ? g : new Guid( v.ToString() ) ).ToByteArray() ); break;
            case Kind.Decimal:
               var m = decimal.Truncate( Math.Round( Convert.ToDecimal( v, inv ), c.Scale ) * ( decimal ) Math.Pow( 10, c.Scale ) );
               var bits = decimal.GetBits( m );
               Byte( 17 );
               Byte( ( byte ) ( m < 0 ? 0 : 1 ) );
               _W.Write( bits[0] );
               _W.Write( bits[1] );
               _W.Write( bits[2] );
               _W.Write( 0 );
               break;
            case Kind.DateTime:
               var d = v is DateTime t ? t : DateTime.Parse( v.ToString(), inv );
               var days = ( d.Date - Base ).Days;
               var ticks = ( long ) Math.Round( d.TimeOfDay.Ticks / ( TimeSpan.TicksPerSecond / 300.0 ) );
               if ( ticks >= 300L * 86400 ) { days++; ticks = 0; }
               Byte( 8 );
               _W.Write( days );
               _W.Write( ( uint ) ticks );
               break;
            default:
               var bytes = Encoding.Unicode.GetBytes( Store.Text( v ) );
               if ( c.Kind == Kind.NVarChar )
               {
                  _W.Write( ( ushort ) bytes.Length );
               }
               else
               {
                  _W.Write( ( ulong ) bytes.Length );
                  if ( bytes.Length > 0 ) _W.Write( bytes.Length );
               }
               _W.Write( bytes );
               if ( c.Kind == Kind.NVarCharMax ) _W.Write( 0 );
               break;
         }
      }
   }

   /// <summary>Reads RPC parameters: TYPE_INFO followed by the value, as SqlClient sends them.</summary>
   internal class TdsReader
   {
      private readonly byte[] _B;
      private int _P;

      public TdsReader( byte[] xBuffer, int xPosition ) { _B = xBuffer; _P = xPosition; }

      public bool End => _P >= _B.Length;
      public byte Peek => _B[_P];
      public byte Byte() => _B[_P++];
      public ushort UShort() { _P += 2; return BitConverter.ToUInt16( _B, _P - 2 ); }
      private int Int() { _P += 4; return BitConverter.ToInt32( _B, _P - 4 ); }
      private byte[] Take( int n ) { var r = new byte[n]; Array.Copy( _B, _P, r, 0, n ); _P += n; return r; }
      public string Text( int xChars ) => Encoding.Unicode.GetString( Take( xChars * 2 ) );

      public object Value()
      {
         var type = Byte();
         switch ( type )
         {
            case 0x26: // INTN
            {
               Byte();
               var n = Byte();
               return n == 0 ? null : n == 1 ? Byte() : n == 2 ? BitConverter.ToInt16( Take( 2 ), 0 ) : n == 4 ? Int() : ( object ) BitConverter.ToInt64( Take( 8 ), 0 );
            }
            case 0x68: // BITN
               Byte();
               return Byte() == 0 ? null : ( object ) ( Byte() != 0 );
            case 0x6D: // FLTN
            {
               Byte();
               var n = Byte();
               return n == 0 ? null : n == 4 ? BitConverter.ToSingle( Take( 4 ), 0 ) : ( object ) BitConverter.ToDouble( Take( 8 ), 0 );
            }
            case 0x6A: // DECIMALN
            case 0x6C: // NUMERICN
            {
               Byte();
               Byte();
               var scale = Byte();
               var n = Byte();
               if ( n == 0 ) return null;
               var positive = Byte() == 1;
               var mag = new byte[16];
               Array.Copy( Take( n - 1 ), mag, n - 1 );
               return new decimal( BitConverter.ToInt32( mag, 0 ), BitConverter.ToInt32( mag, 4 ), BitConverter.ToInt32( mag, 8 ), !positive, scale );
            }
            case 0x6F: // DATETIMN
            {
               Byte();
               var n = Byte();
               if ( n == 0 ) return null;
               if ( n == 4 ) return TdsWriter.Base.AddDays( UShort() ).AddMinutes( UShort() );
               var days = Int();
               return TdsWriter.Base.AddDays( days ).AddTicks( ( long ) Math.Round( ( uint ) Int() * ( TimeSpan.TicksPerSecond / 300.0 ) ) );
            }
            case 0x24: // GUID
               Byte();
               return Byte() == 0 ? null : ( object ) new Guid( Take( 16 ) );
            case 0xE7: // NVARCHAR, nvarchar(max) as PLP
            {
               var max = UShort();
               Take( 5 );
               var n = max == 0xFFFF ? 0 : UShort();
               var data = max == 0xFFFF ? Plp() : n == 0xFFFF ? null : Take( n );
               return data == null ? null : Encoding.Unicode.GetString( data );
            }
            case 0x63: // NTEXT (sp_executesql's statement when longer than 4000 characters)
            {
               Int();
               Take( 5 );
               var n = Int();
               return n < 0 ? null : Encoding.Unicode.GetString( Take( n ) );
            }
            default:
               // Parameter types not listed above, such as date, datetime2 or varbinary, throw
               // here, while SQL Server accepts them.
               throw new NotSupportedException( $"Parameter type 0x{type:X2} is not supported." );
         }
      }

      private byte[] Plp()
      {
         _P += 8;
         if ( BitConverter.ToUInt64( _B, _P - 8 ) == ulong.MaxValue ) return null;
         var data = new MemoryStream();
         for ( var n = Int(); n > 0; n = Int() ) data.Write( Take( n ), 0, n );
         return data.ToArray();
      }
   }
}
