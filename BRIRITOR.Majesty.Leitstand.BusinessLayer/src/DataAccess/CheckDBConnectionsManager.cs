using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MDE;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess
{
  /// <summary>
  /// Klasse zur Validierung der Datenbank Verbindungen
  /// </summary>
  public class CheckDBConnectionsManager
  {

    /// <summary>
    /// Überprüft asynchron die DB-Verbindung
    /// Rückgabe des Ergebnisses per Event
    /// </summary>
    /// <param name="xProgress"></param>
    public void CheckDBConnectionsAsync(IProgress<int> xProgress)
    {
      // The task is not returned, so the caller learns the outcome only through the reported
      // codes.
      Task.Run(() => CheckConnections(xProgress));
    }


    /// <summary>
    /// Überprüft die Datenbank Verbindungen
    /// </summary>
    /// <param name="xProgress"></param>
    private static void CheckConnections(IProgress<int> xProgress)
    {
      // Codes: 1 start, 10/11 main database failed/ok, 15 MDE check started, 20/21 MDE failed/ok,
      // 14 MDE skipped.
      xProgress?.Report(1);

      if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
      {
        //1. MajestyDotNet-DB
        xProgress?.Report(MajestyDotNetDatabaseManager.CheckMajestyDotNetDBConnection() ? 11 : 10);
      }
      else
      {
        //1. Majesty VFP-DB
        var xVfpDatabaseManager = new VfpDatabaseManager();
        xProgress?.Report(xVfpDatabaseManager.CheckDBConnection() ? 11 : 10);
      }

      //2. MDE-DB
      if ((SettingsHelper.ExtSetting.MDEAktiv) && (SettingsHelper.ExtSetting.MDEServer != String.Empty))
      {
        xProgress?.Report(15);
        xProgress?.Report(MDEDatabaseManager.CheckMdedbConnection() ? 21 : 20);
      }
      else
      {
        // 14 is reported when MDE is inactive or no MDE server is set.
        xProgress?.Report(14);
      }
    }
  }
}
