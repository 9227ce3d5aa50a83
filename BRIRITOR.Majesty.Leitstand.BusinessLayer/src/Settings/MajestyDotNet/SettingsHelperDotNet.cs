/*
 * Loads and saves this program's settings in SQL Server tables. It finds the current user and
 * client database, and reads and writes the XML-serialized external, internal and user-rights
 * settings and the APS priority list. Readers build SELECT statements with quote-escaped values
 * and, when several rows come back, keep the last one. The external and internal loaders fill the
 * shared SettingsHelper fields and fall back to embedded resource defaults. Writers open their own
 * connection from MajestyDotNetDatabaseManager, delete the old row and insert a new one. Most
 * calls read SettingsHelper.MainSetting, so it must be populated before anything here runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;


using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
using static BRIRITOR.Majesty.Leitstand.DataLayer.Settings.SettingsDataLayer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
using BRIRITOR.Utilities.Cryptography;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.MajestyDotNet
{
  /// <summary>
  /// Holds no state of its own; every value it reads or writes lives in SettingsDotNet or
  /// SettingsHelper, so results depend on which loaders have already run.
  /// </summary>
  public static class SettingsHelperDotNet
  {

    #region Methoden für die Property-Ermittlung

    /// <summary>
    /// Reflects the NUMMER column stored by LoadMandantenSettings; before that call it is whatever
    /// SettingsDotNet holds.
    /// </summary>
    public static String Datenbanknummer
    {
      get { return SettingsDotNet.DatenbankNummer; }
    }

    /// <summary>
    /// Filled by CheckLeitstandUser from the LOGIN column, trimmed.
    /// </summary>
    public static String MajestyUsername
    {
      get { return SettingsDotNet.MajestyUsername; }
    }

    #endregion

    /// <summary>
    /// Maskiert einfache Anführungszeichen für SQL-Literale
    /// </summary>
    /// <param name="xValue">Wert</param>
    /// <returns>Maskierter Wert</returns>
    private static string EscapeSql(string xValue)
    {
      // Doubles each single quote so the value can sit inside a '...' literal, e.g. O'Brien
      // becomes O''Brien; null passes through as null.
      return xValue == null ? null : xValue.Replace("'", "''");
    }

    /// <summary>
    /// Prüft ob es sich um einen MajestyDotNet Benutzer handelt
    /// </summary>
    /// <param name="xUserName"></param>
    /// <returns></returns>
    public static bool CheckLeitstandUser(string xUserName)
    {
      // Looks the user up by the configured MajestyDotNetBenutzer from MainSetting.
      var lQuery = "SELECT [ID], [LOGIN] FROM dbo.tab_sys_User WHERE [LOGIN] = '" + EscapeSql(SettingsHelper.MainSetting.MajestyDotNetBenutzer) + "'";
      var lDT = new QueryManagerDotNet().GetDatatableByQuery(lQuery);
      foreach (DataRow lRow in lDT.Rows)
      {
        // A non-GUID ID leaves MajestyUserID unchanged instead of throwing.
        if (Guid.TryParse(lRow["ID"].ToString(), out var lID))
        {
          SettingsDotNet.MajestyUserID = lID;
        }

        SettingsDotNet.MajestyUsername = lRow["LOGIN"].ToString().Trim();
      }
      // True only when MajestyUserID holds a non-empty GUID after the loop.
      return SettingsDotNet.MajestyUserID != Guid.Empty;
    }

    /// <summary>
    /// Lädt die APS Prio Liste
    /// </summary>
    /// <returns>Liste der APS Einstellungen</returns>
    public static String LoadApsPrioListe()
    {
      var lReturnString = string.Empty;
      // Reads the whole table unless separate per-user APS settings are on, so ExtSetting must
      // already be loaded before this runs.
      var lQuery = "SELECT [tab_sys_LeitstandAdvancedPlanningSystemPrioliste].[ADVANCEDPLANNINGSYSTEMPRIOLISTE] FROM tab_sys_LeitstandAdvancedPlanningSystemPrioliste";

      if (SettingsHelper.ExtSetting.ApsSettings.EinstellungenSeparatVerwalten)
      {
        lQuery += " WHERE[user] = '" + EscapeSql(SettingsHelper.MainSetting.MajestyDotNetBenutzer) + "'";
      }

      var lDT = new QueryManagerDotNet().GetDatatableByQuery(lQuery);
      // With several rows the last one wins; with none an empty string is returned.
      foreach (DataRow lRow in lDT.Rows)
      {
        lReturnString = lRow["ADVANCEDPLANNINGSYSTEMPRIOLISTE"].ToString();
      }
      return lReturnString;
    }

    /// <summary>
    /// Lädt die externen SettingsHelperDotNet aus der DB
    /// </summary>
    /// <param name="xUserName">Username von MajestyDotNet</param>
    /// <returns>Externe SettingsHelperDotNet</returns>
    public static externalSetting LoadExternalSettingFromXML(String xUserName = null)
    {
      // A null argument means the configured user from MainSetting.
      if (xUserName == null)
      {
        xUserName = SettingsHelper.MainSetting.MajestyDotNetBenutzer;
      }

      var lQuery = "SELECT tab_sys_LeitstandExternalSetting.setting FROM tab_sys_LeitstandExternalSetting WHERE [user] = '" + EscapeSql(xUserName) + "'";

      var lFehlerinExtSettings = false;
      var lDT = new QueryManagerDotNet().GetDatatableByQuery(lQuery);
      // The flag is set for any returned row; its name aside, true means a stored setting was
      // found.
      foreach (DataRow lRow in lDT.Rows)
      {
        lFehlerinExtSettings = true;

        // Rewrites every <int> element tag as <string> before deserializing, so stored values in
        // int elements are read through string elements.
        var lReplacedString = lRow["setting"].ToString().Replace("<int>", "<string>").Replace("</int>", "</string>");

        var lSerializer = new XmlSerializer(typeof(externalSetting));
        using (TextReader lReader = new StringReader(lReplacedString))
        {
          SettingsHelper.ExtSetting = (externalSetting)lSerializer.Deserialize(lReader);
        }
      }

      //externalSettings Default Wert statisch
      try
      {
        // The defaults are deserialized from the DefaultExtSettings resource on every call; if
        // that throws, an empty externalSetting is used instead.
        var lDeserializerextSettings = new XmlSerializer(typeof(externalSetting));
        using (TextReader lReader = new StringReader(Resources.DefaultExtSettings))
        {
          SettingsHelper.DefaultextSetting = (externalSetting)lDeserializerextSettings.Deserialize(lReader);
        }
      }
      catch (Exception)
      {
        SettingsHelper.DefaultextSetting = new externalSetting();
      }

      //Wenn kein Wert geladen wurde, default Wert laden
      if (lFehlerinExtSettings == false)
      {
        // No stored row for the user, so ExtSetting takes the default just built.
        SettingsHelper.ExtSetting = SettingsHelper.DefaultextSetting;
      }

      //Wenn kein Wert geladen wurde, aber Internal Settings schon, dann exportieren
      if (lFehlerinExtSettings == false && SettingsHelper.IntSetting != null)
      {
        // The write-back checks IntSetting, so it only happens if internal settings were loaded
        // before this call; loading external first skips it.
        SetExternalSetting2XML();
      }

      // Returns the shared field, which also stays set in SettingsHelper.
      return SettingsHelper.ExtSetting;
    }

    /// <summary>
    /// Lädt die internen SettingsHelperDotNet aus der DB
    /// </summary>
    /// <param name="xUserName">Username von MajestyDotNet</param>
    /// <returns>Interne SettingsHelperDotNet</returns>
    public static internalSetting LoadInternalSettingFromXML(String xUserName = null)
    {
      if (xUserName == null)
      {
        xUserName = SettingsHelper.MainSetting.MajestyDotNetBenutzer;

      }

      var lFehlerinIntSettings = false;

      // Same lookup pattern as the external loader but without the int-to-string tag rewrite.
      var lQuery = "SELECT tab_sys_LeitstandInternalSetting.setting FROM tab_sys_LeitstandInternalSetting WHERE [user] = '" + EscapeSql(xUserName) + "'";

      var lDT = new QueryManagerDotNet().GetDatatableByQuery(lQuery);

      // Each row overwrites IntSetting, so the last row is kept.
      foreach (DataRow lRow in lDT.Rows)
      {
        lFehlerinIntSettings = true;
        var lSerializerIntSettings = new XmlSerializer(typeof(internalSetting));
        using (TextReader lReader = new StringReader(lRow["setting"].ToString()))
        {
          SettingsHelper.IntSetting = (internalSetting)lSerializerIntSettings.Deserialize(lReader);
        }
      }

      //internalSettings Default Wert statisch
      try
      {
        var lDeserializerintSettings = new XmlSerializer(typeof(internalSetting));
        using (TextReader lReader = new StringReader(Resources.DefaultIntSettings))
        {
          // Defaults come from the DefaultIntSettings resource, or a new internalSetting when
          // deserialization throws.
          SettingsHelper.DefaultintSetting = (internalSetting)lDeserializerintSettings.Deserialize(lReader);
        }
      }
      catch (Exception)
      {
        SettingsHelper.DefaultintSetting = new internalSetting();
      }

      //Wenn kein Wert geladen wurde, default Wert laden
      if (lFehlerinIntSettings == false)
      {
        // With no stored row, IntSetting becomes the default, which is then written back for this
        // user.
        SettingsHelper.IntSetting = SettingsHelper.DefaultintSetting;
      }

      //Wenn kein Wert geladen wurde, dann exportieren
      if (lFehlerinIntSettings == false && SettingsHelper.IntSetting != null)
      {
        SetInternalSetting2XML();
      }

      return SettingsHelper.IntSetting;
    }

    /// <summary>
    /// Lädt die Einstellungen für den aktuellen Mandanten
    /// </summary>
    /// <returns>Gibt zurück ob Mandant gefunden.</returns>
    public static bool LoadMandantenSettings()
    {
      // Queries the client table through GetDatatableByQueryMandant rather than
      // QueryManagerDotNet, keyed by MajestyDotNetMandantenNummer.
      string lQuery = "SELECT [NUMMER], [DBSERVER], [DBUSER], [DBPASSWORD],[DBINSTANZ], [KEY1], [KEY2], [DBNAME] FROM dbo.tab_Mandant WHERE [NUMMER] = '" + EscapeSql(SettingsHelper.MainSetting.MajestyDotNetMandantenNummer) + "'";

      var lFoundMandant = false;
      DataTable lDt = MajestyDotNetDataHandler.GetDatatableByQueryMandant(lQuery);
      foreach (DataRow lRow in lDt.Rows)
      {
        lFoundMandant = true;

        // An empty DBSERVER falls back to MajestyDotNetMandantenServer.
        SettingsDotNet.Server = String.Format("{0}", lRow["DBSERVER"]);
        if (String.IsNullOrEmpty(SettingsDotNet.Server))
        {
          SettingsDotNet.Server = SettingsDotNet.MajestyDotNetMandantenServer;
        }

        if (!string.IsNullOrEmpty(lRow["DBINSTANZ"].ToString().Trim()))
        {
          // Appends a named instance, e.g. server srv with instance inst gives srv\inst.
          SettingsDotNet.Server += String.Format("\\{0}", lRow["DBINSTANZ"]);
        }
        SettingsDotNet.DBBenutzer = lRow["DBUSER"].ToString();
        SettingsDotNet.Datenbank = lRow["DBNAME"].ToString();

        SettingsDotNet.DatenbankNummer = lRow["NUMMER"].ToString();
        var lPasswort = lRow["DBPASSWORD"].ToString();

        byte[] lKey1 = null, lKey2 = null;
        // KEY1 and KEY2 are stored as Base64; Convert.FromBase64String throws FormatException on
        // text that is not valid Base64.
        if (!string.IsNullOrEmpty(lRow["KEY1"].ToString()))
        {
          lKey1 = Convert.FromBase64String(String.Format("{0}", lRow["KEY1"]));
        }

        if (!string.IsNullOrEmpty(lRow["KEY2"].ToString()))
        {
          lKey2 = Convert.FromBase64String(String.Format("{0}", lRow["KEY2"]));
        }

        // Both keys must be present and non-empty for the stored password to go through
        // RijndaelDecrypt; the keys are re-encoded to Base64 for that call.
        if (lKey2 != null && lKey1 != null && lKey1.Length > 0 && lKey2.Length > 0) //Muss entschlüsselt werden
        {
          SettingsDotNet.DBPasswort = BRIRITORCryptography.RijndaelDecrypt(lPasswort, Convert.ToBase64String(lKey1), Convert.ToBase64String(lKey2));
        }
        else
        {
          // With either key missing, the password column is used exactly as stored.
          SettingsDotNet.DBPasswort = lPasswort;
        }
      }
      // False when no row matches the client number, leaving the SettingsDotNet connection fields
      // untouched.
      return lFoundMandant;
    }


    /// <summary>
    /// Lädt die Berechtigungen aus der DB
    /// </summary>
    public static void LoadUserrightsSettingFromXML()
    {
      var lFehlerinBerechtigungenSettings = false;

      // User rights are global: the query has no user filter, and the last row read wins.
      var lQuery = "SELECT tab_sys_LeitstandUserrightsSetting.setting FROM tab_sys_LeitstandUserrightsSetting";

      var lDT = new QueryManagerDotNet().GetDatatableByQuery(lQuery);

      foreach (DataRow lRow in lDT.Rows)
      {
        lFehlerinBerechtigungenSettings = true;
        var lSerializerBerechtigungenSettings = new XmlSerializer(typeof(BerechtigungenSettings));
        using (TextReader lReader = new StringReader(lRow["SETTING"].ToString()))
        {
          SettingsHelper.BerechtigungenSetting = (BerechtigungenSettings)lSerializerBerechtigungenSettings.Deserialize(lReader);
        }
      }

      //Wenn kein Wert geladen wurde, default Wert laden
      if (lFehlerinBerechtigungenSettings)
      {
        // A stored row was found, so nothing is written back.
        return;
      }

      // With no stored row, an empty BerechtigungenSettings is created and saved immediately.
      SettingsHelper.BerechtigungenSetting = new BerechtigungenSettings();

      SetUserrightsSetting2XML();
    }

    /// <summary>
    /// Speichert die externen Einstellungen in die DB
    /// </summary>
    public static void SetExternalSetting2XML()
    {
      // Builds the audit name from the Windows user, wrapped in single quotes with a suffix, 11
      // characters more than the name itself.
      string lUserName = "'" + Environment.UserName + " # LT.Net'";

      // Names longer than 29 characters exceed 40 after wrapping; e.g. a 35-character name gives
      // 46 characters, cut to the first 40, which also drops the closing quote.
      if (lUserName.Length > 40)
      {
        lUserName = lUserName.Substring(0, 40);
      }

      //externalSettings export
      var lSerializerextSettings = new XmlSerializer(typeof(externalSetting));
      var lWriterExtSettings = new StringWriter();
      // Serializes the current ExtSetting, so callers must set SettingsHelper.ExtSetting before
      // saving.
      lSerializerextSettings.Serialize(lWriterExtSettings, SettingsHelper.ExtSetting);
      var lStrExtSettings = lWriterExtSettings.ToString();

      var lQueryDelete =
          "DELETE FROM [tab_sys_LeitstandExternalSetting] WHERE [user] = @user";

      string lQueryPut =
          "INSERT INTO [tab_sys_LeitstandExternalSetting] ([id],[IDUSER],[user],[setting],[userneu], [datumneu]) VALUES (@id,@iduser, @user,@setting,@userneu,@datumneu)";

      //SqlConnection wird in der DataHandler geöffnet, deshalb separater Connection hier
      var lSqlConnection = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection();
      try
      {
        // The delete and the insert run as separate commands on this connection, in this order,
        // replacing the user's row.
        lSqlConnection.Open();

        //daten löschen
        var lCommandDelete = new SqlCommand(lQueryDelete, lSqlConnection);
        // A null user name is sent as an empty string so the parameter always has a value.
        lCommandDelete.Parameters.AddWithValue("@user", (object)SettingsHelper.MainSetting.MajestyDotNetBenutzer ?? string.Empty);
        lCommandDelete.ExecuteNonQuery();

        //externalSettings neu eintragen
        var lCommand = new SqlCommand(lQueryPut, lSqlConnection);
        // Every save gets a fresh GUID as row id.
        lCommand.Parameters.AddWithValue("@id", Guid.NewGuid());
        lCommand.Parameters.AddWithValue("@iduser", SettingsDotNet.MajestyUserID);
        lCommand.Parameters.AddWithValue("@user", SettingsHelper.MainSetting.MajestyDotNetBenutzer);
        lCommand.Parameters.AddWithValue("@setting", lStrExtSettings);
        lCommand.Parameters.AddWithValue("@userneu", lUserName);
        lCommand.Parameters.AddWithValue("@datumneu", DateTime.Now);
        lCommand.ExecuteNonQuery();

        lCommand.Dispose();
      }
      catch (Exception)
      {
        // Any exception from opening, deleting or inserting ends the method without reporting it;
        // the finally block still closes the connection.
        return;
      }
      finally
      {
        lSqlConnection.Close();
      }
    }

    /// <summary>
    /// Speichert die internen Einstellungen in die DB
    /// </summary>
    public static void SetInternalSetting2XML()
    {
      //internalSettings export
      var lSerializerintSettings = new XmlSerializer(typeof(internalSetting));
      var lWriterIntSettings = new StringWriter();
      // Serializes SettingsHelper.IntSetting, which LoadInternalSettingFromXML or the caller must
      // have set.
      lSerializerintSettings.Serialize(lWriterIntSettings, SettingsHelper.IntSetting);
      var lStrIntSettings = lWriterIntSettings.ToString();

      string lUserName = "'" + Environment.UserName + " # LT.Net'";

      // Same 40-character cut as the external save.
      if (lUserName.Length > 40)
      {
        lUserName = lUserName.Substring(0, 40);
      }

      var lQueryDelete =
          "DELETE FROM [tab_sys_LeitstandInternalSetting] WHERE [user] = @user";

      const string lQueryPut =
          "INSERT INTO [tab_sys_LeitstandInternalSetting] ([id],[iduser],[user],[setting],[userneu],[datumneu]) VALUES (@id,@iduser,@user,@setting,@userneu,@datumneu)";

      //SqlConnection wird in der DataHandler geöffnet, deshalb separater Connection hier
      var lSqlConnection = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection();
      try
      {
        lSqlConnection.Open();

        //daten löschen
        var lCommandDelete = new SqlCommand(lQueryDelete, lSqlConnection);
        // Removes only this user's internal row before inserting the new one.
        lCommandDelete.Parameters.AddWithValue("@user", (object)SettingsHelper.MainSetting.MajestyDotNetBenutzer ?? string.Empty);
        lCommandDelete.ExecuteNonQuery();

        //internalSettings neu eintragen
        var lCommand = new SqlCommand(lQueryPut, lSqlConnection);
        lCommand.Parameters.AddWithValue("@id", Guid.NewGuid());
        lCommand.Parameters.AddWithValue("@iduser", SettingsDotNet.MajestyUserID);
        lCommand.Parameters.AddWithValue("@user", SettingsHelper.MainSetting.MajestyDotNetBenutzer);
        lCommand.Parameters.AddWithValue("@setting", lStrIntSettings);
        lCommand.Parameters.AddWithValue("@userneu", lUserName);
        lCommand.Parameters.AddWithValue("@datumneu", DateTime.Now);
        lCommand.ExecuteNonQuery();

        lCommand.Dispose();
      }
      catch (Exception)
      {
        return;
      }
      finally
      {
        lSqlConnection.Close();
      }
    }

    /// <summary>
    /// Speichert die Berechtigungen in die DB
    /// </summary>
    public static void SetUserrightsSetting2XML()
    {
      //BerechtigungenSettings export
      var lSerializerBerechtigungenSettings = new XmlSerializer(typeof(BerechtigungenSettings));
      var lWriterBerechtigungenSettings = new StringWriter();
      lSerializerBerechtigungenSettings.Serialize(lWriterBerechtigungenSettings, SettingsHelper.BerechtigungenSetting);
      var lStrBerechtigungenSettings = lWriterBerechtigungenSettings.ToString();

      // Deletes every row in the table, so exactly one user-rights row remains after a successful
      // insert.
      var lQueryDelete =
          "DELETE FROM [tab_sys_LeitstandUserrightsSetting]";

      const string lQueryPut =
          "INSERT INTO [tab_sys_LeitstandUserrightsSetting] ([id],[setting]) VALUES (@id,@setting)";

      //SqlConnection wird in der DataHandler geöffnet, deshalb separater Connection hier
      var lSqlConnection = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection();

      // As in the other save methods, a thrown exception is caught and the method simply returns
      // after closing the connection.
      try
      {
        lSqlConnection.Open();

        //daten löschen
        var lCommandDelete = new SqlCommand(lQueryDelete, lSqlConnection);
        lCommandDelete.ExecuteNonQuery();

        //BerechtigungenSettings neu eintragen
        var lCommand = new SqlCommand(lQueryPut, lSqlConnection);
        lCommand.Parameters.AddWithValue("@id", Guid.NewGuid());
        lCommand.Parameters.AddWithValue("@setting", lStrBerechtigungenSettings);
        lCommand.ExecuteNonQuery();
        lCommand.Dispose();
      }
      catch (Exception)
      {
        return;
      }
      finally
      {
        lSqlConnection.Close();
      }
    }

    /// <summary>
    /// Speichert die APS Prio Liste
    /// </summary>
    /// <param name="xApsPrioListeXML">XML einstellungen für APS Prio Liste</param>
    public static void StoreApsPrioListe(string xApsPrioListeXML)
    {
      var lQueryDelete = "DELETE FROM [tab_sys_LeitstandAdvancedPlanningSystemPrioliste]";

      // The user filter is always applied here, unlike LoadApsPrioListe, which filters only in
      // separate mode.
      lQueryDelete += " WHERE[user] = @user";

      //Connection wird in der DataHandler geöffnet, deshalb separater Connection hier
      var lSqlConnection = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection();
      try
      {
        lSqlConnection.Open();

        //daten löschen
        var lCommandDelete = new SqlCommand(lQueryDelete, lSqlConnection);
        // In shared mode the user is the empty string, so only the shared row is replaced; in
        // separate mode it is the current user's row.
        lCommandDelete.Parameters.AddWithValue("@user", (object)(SettingsHelper.ExtSetting.ApsSettings.EinstellungenSeparatVerwalten ? SettingsHelper.MainSetting.MajestyDotNetBenutzer : string.Empty) ?? string.Empty);
        lCommandDelete.ExecuteNonQuery();

        const string lQuery = "INSERT INTO [tab_sys_LeitstandAdvancedPlanningSystemPrioliste] ([id],[IDUSER],[user],[ADVANCEDPLANNINGSYSTEMPRIOLISTE]) VALUES (@id,@iduser, @user,@ADVANCEDPLANNINGSYSTEMPRIOLISTE)";
        var lCommand = new SqlCommand(lQuery, lSqlConnection);
        lCommand.Parameters.AddWithValue("@id", Guid.NewGuid());
        // Shared rows carry Guid.Empty as user id; separate rows carry MajestyUserID from
        // CheckLeitstandUser.
        lCommand.Parameters.AddWithValue("@iduser", SettingsHelper.ExtSetting.ApsSettings.EinstellungenSeparatVerwalten ? SettingsDotNet.MajestyUserID : Guid.Empty);
        lCommand.Parameters.AddWithValue("@user", SettingsHelper.ExtSetting.ApsSettings.EinstellungenSeparatVerwalten ? SettingsHelper.MainSetting.MajestyDotNetBenutzer : string.Empty);
        lCommand.Parameters.AddWithValue("@ADVANCEDPLANNINGSYSTEMPRIOLISTE", xApsPrioListeXML);
        lCommand.ExecuteNonQuery();
        lCommand.Dispose();
      }
      catch (Exception)
      {
        return;
      }
      finally
      {
        lSqlConnection.Close();
      }
    }


  }
}
