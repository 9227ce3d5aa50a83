// Stand-in for the ERP client program (majesty.exe): the Leitstand reads its file version and
// starts it for cross-jumps ("Quersprung"); each start appends its command line to
// quersprung.log beside the program.
using System;
using System.IO;
using System.Reflection;

[assembly: AssemblyFileVersion( "36.3.0.0" )]
[assembly: AssemblyVersion( "36.3.0.0" )]
[assembly: AssemblyProduct( "ERP-Client (Stand-in)" )]

static class Majesty
{
   static void Main( string[] args )
   {
      var log = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "quersprung.log" );
      File.AppendAllText( log, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {string.Join( " ", args )}{Environment.NewLine}" );
   }
}
