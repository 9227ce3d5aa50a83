// Stand-in side of the start with the VFP ERP: registers the VFP OLE DB stand-in for
// "System.Data.OleDb", points the Leitstand's main settings at the sample data folder and the
// ERP client stand-in beside this launcher, then runs the Leitstand's own entry point in an
// application domain of its own folder (so its config, paths and entry assembly stay its own).
// Usage: mono VfpOleDb.exe <path to BRIRITOR.Majesty.Leitstand.PresentationLayer.exe> [arguments]
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace VfpOleDb
{
   public class Program : MarshalByRefObject
   {
      [STAThread]
      public static int Main( string[] args )
      {
         var home = AppDomain.CurrentDomain.BaseDirectory;
         var program = Path.GetFullPath( args.Length > 0 ? args[0] : Path.Combine( home, "BRIRITOR.Majesty.Leitstand.PresentationLayer.exe" ) );
         if ( !File.Exists( program ) )
         {
            Console.Error.WriteLine( "Leitstand nicht gefunden: " + program );
            return 1;
         }
         var client = Path.Combine( home, "client" );
         // The start reads the client's version from CurrentClientPath + @"\majesty.exe", which on
         // Linux names a file with a backslash in its name beside the client folder.
         foreach ( var exe in new[] { "majesty.exe", "majesty2.exe" } )
         {
            var literal = client + "\\" + exe;
            if ( !File.Exists( literal ) ) File.Copy( Path.Combine( client, "majesty.exe" ), literal );
         }
         WriteMainSettings( Path.Combine( home, "data", "M01" ), client );

         var setup = new AppDomainSetup { ApplicationBase = Path.GetDirectoryName( program ), ConfigurationFile = program + ".config" };
         var domain = AppDomain.CreateDomain( "Leitstand", null, setup );
         var starter = (Program)domain.CreateInstanceFromAndUnwrap( typeof( Program ).Assembly.Location, typeof( Program ).FullName );
         return starter.Run( program, args.Skip( 1 ).ToArray() );
      }

      public int Run( string xProgram, string[] xArgs )
      {
         VfpOleDbFactory.Register();
         return AppDomain.CurrentDomain.ExecuteAssembly( xProgram, xArgs );
      }

      /// <summary>
      /// Sets the VFP paths in the user's main settings (ApplicationData/LeitstandDotNet, as the
      /// Leitstand's SettingsHelper reads them); every other setting in the file stays.
      /// </summary>
      private static void WriteMainSettings( string xDataPath, string xClientPath )
      {
         var file = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), "LeitstandDotNet", "lanveNiaMainSettings.xml" );
         Directory.CreateDirectory( Path.GetDirectoryName( file ) );
         var doc = File.Exists( file ) && new FileInfo( file ).Length > 0 ? XDocument.Load( file ) : new XDocument( new XElement( "mainSetting" ) );
         foreach ( var (name, value) in new[] { ("ClientPath", xClientPath), ("DataSourcePath", xDataPath), ("DBFSID", Path.GetFileName( xDataPath )),
                                                ("MajestyDotNetAktiv", "false"), ("MajestyVFPAktiv", "true") } )
            doc.Root.SetElementValue( name, value );
         doc.Save( file );
      }
   }
}
