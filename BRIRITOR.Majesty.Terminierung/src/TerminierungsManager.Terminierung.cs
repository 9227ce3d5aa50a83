using System;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.DataManager.MajestyDotNet;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Terminierung.DataManager;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Terminierung
{
  public partial class TerminierungsManager
  {
    /// <summary>
    /// Loads the order from the .NET ERP database given by xDbConnection and schedules it; the dates go out
    /// through TerminierungSuccessEventHandler. A type starting with "R" schedules backwards, any other forwards.
    /// </summary>
    public bool Terminierung(int xBetriebsauftragsnummer, string xTerminierungsArt, string xDbConnection, bool xAnzRessourcenBeachten)
    {
      // Assigned before LoadData2DataStore so that the load below and every later user of this
      // member see the connection passed in here.
      MajestyDotNetDatabaseManager.DotNetConnectionString = xDbConnection;
      DataStoreManager.LoadData2DataStore(xBetriebsauftragsnummer);
      var mBetauf = DataStoreManager.Betauf;

      // Only a null list counts as not found. An empty list passes on and takes the same-date
      // fallback in StartTerminierung, since start and end both read DateTime.MinValue.
      if (mBetauf.ArbgangList == null)
      {
        TerminierungErrorEventHandler?.Invoke(this, new TerminierungErrorEventArgs { Errortext = $"Betriebsauftrag {xBetriebsauftragsnummer} wurde nicht gefunden" });
        return false;
      }

      // Scheduling writes its dates into these copies, so the loaded objects in DataStoreManager
      // keep their original dates.
      var mTerminierungBetauf = Kopie<BOTerminierungBetriebsauftrag>(mBetauf);
      mTerminierungBetauf.ArbgangList = mBetauf.ArbgangList.Select(xAg =>
      {
        var mArbgang = Kopie<BOTerminierungArbeitsgang>(xAg);
        // Points each copied operation at the copied order rather than the loaded one.
        mArbgang.Betauf = mTerminierungBetauf;
        // Kopie returns null for a null calendar, so StartTerminierung can report it as missing.
        mArbgang.Kalender = Kopie<BOTerminierungKalender>(xAg.Kalender);
        if (mArbgang.Kalender != null)
          mArbgang.Kalender.KalenderPos = xAg.Kalender.KalenderPos?.Select(xPos =>
          {
            var mPos = Kopie<BOTerminierungKalenderPositionen>(xPos);
            mPos.Schicht = Kopie<BOTerminierungSchicht>(xPos.Schicht);
            return mPos;
          }).ToList();
        return mArbgang;
      }).ToList();

      // Null, empty or whitespace input schedules forwards. " r", "R" and "Rueck" all schedule
      // backwards.
      var mArt = xTerminierungsArt?.TrimStart().StartsWith("R", StringComparison.OrdinalIgnoreCase) == true ? ubEnumTerminierungsart.Rueckwaerts : ubEnumTerminierungsart.Vorwaerts;
      return StartTerminierung(mTerminierungBetauf, mArt, xAnzRessourcenBeachten);
    }

    /// <summary>
    /// Copies the equally named properties of a loaded object (BOArbeitsgang, BOKalkopf, ...) onto its scheduling counterpart.
    /// </summary>
    private static T Kopie<T>(object xQuelle) where T : new()
    {
      if (xQuelle == null) return default(T);
      var mZiel = new T();
      foreach (var mZielProp in typeof(T).GetProperties().Where(xP => xP.CanWrite))
      {
        var mQuellProp = xQuelle.GetType().GetProperty(mZielProp.Name);
        // Only properties with assignable types are copied; the rest keep the defaults of new T.
        // References are shared, not cloned, which is why the lists are copied by hand above.
        if (mQuellProp != null && mZielProp.PropertyType.IsAssignableFrom(mQuellProp.PropertyType))
          mZielProp.SetValue(mZiel, mQuellProp.GetValue(xQuelle));
      }
      return mZiel;
    }
  }
}
