using System;

namespace BRIRITOR.Majesty.Leitstand.DataLayer.Settings
{
   public static class SettingsDataLayer
   {
      /// <summary>
      /// When true, each VFP result table is serialized to XML just to measure its size in MB for
      /// the query log, which costs time on large results.
      /// </summary>
      public static bool QueryLogging { get; set; }
      /// <summary>
      /// Set elsewhere once startup is done; while false, a failed query in the fallback path of
      /// QueryManager.GetDatatableByQuery raises a LeitstandLoadDataException, afterwards the
      /// failure is only logged.
      /// </summary>
      public static bool StartFinished { get; set; }

      /// <summary>
      /// Die zu verwendenden Einstellungen um eine Verbindung zu den zugrundeliegenden .NET Datenbanken herzustellen
      /// </summary>
      public static class SettingsDotNet
      {
         public static string Datenbank { get; set; }
         public static string DatenbankNummer { get; set; }
         public static string DBBenutzer { get; set; }
         public static string DBPasswort { get; set; }
         public static string MajestyDotNetMandantenBenutzer { get; set; }
         public static string MajestyDotNetMandantenPasswort { get; set; }
         public static string MajestyDotNetMandantenServer { get; set; }
         public static Guid MajestyUserID { get; set; }
         public static string MajestyUsername { get; set; }
         public static string Server { get; set; }
      }

      /// <summary>
      /// Die zu verwendenden Einstellungen um eine Verbindung zu der MDE Datenbank herzustellen
      /// </summary>
      public static class SettingsMde
      {
         public static string MdeBenutzer { get; set; }
         public static string MdeDatenbank { get; set; }
         public static string MdePasswort { get; set; }
         public static string MdeServer { get; set; }
      }

      /// <summary>
      /// Die zu verwendenden Einstellungen um eine Verbindung zu VFP Datenbanken herzustellen.
      /// </summary>
      public static class SettingsVfp
      {
         /// <summary>
         /// Versionsnummer des verwendeten OLE DB Treibers
         /// </summary>
         public static string OleDbVersion { get; set; }

         /// <summary>
         /// Der aktuell zu verwendende Datensource Path.
         /// </summary>
         public static string CurrentDataSourcePath { get; set; }

         /// <summary>
         /// Not read by any code in this layer.
         /// </summary>
         public static string CurrentDBFSID { get; set; }

         /// <summary>
         /// Einstellung für den Query Parameter SET TABLEVALIDATE.
         /// </summary>
         public static Int32 TableValidSetting { get; set; }
      }
   }
}
