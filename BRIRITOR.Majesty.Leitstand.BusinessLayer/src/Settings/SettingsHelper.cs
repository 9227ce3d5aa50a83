/*
 * Loads and saves the program's settings as XML files and keeps them in static fields that the
 * rest of the program reads and edits. The main settings sit in the user's AppData folder. The
 * external, internal, machine-hall, tooltip and permission settings sit in a shared folder built
 * from MainSetting's data source path, so LoadMainSettingsFromXML must run before any other method
 * here. Loads try the main file, then its .bak copy, then defaults, while saves write the .bak
 * first and copy it over the main file. ActualUserName, set by the load methods, picks the
 * per-user file that the later saves write to.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
    public static class SettingsHelper
    {
        /// <summary>
        /// When nothing has been assigned, each read returns a new empty instance without storing
        /// it. Edits made to that instance are therefore kept only once it is assigned back through
        /// the setter, as LoadGlobalTooltips does.
        /// </summary>
        public static GlobalTooltipsSettings GlobalTooltipsSetting
        {
            get { return _GlobalTooltipsSetting ?? new GlobalTooltipsSettings(); }
            set { _GlobalTooltipsSetting = value; }
        }

        /// <summary>
        /// Compares the ID with each entry of ExtSetting.OpenedKostgru, using ordinal string
        /// equality, and stops at the first match. ExtSetting must already be loaded, because this
        /// method reads it and does no null check.
        /// </summary>
        public static bool IsKostgruExtended(string xKostgruID)
        {
            foreach (openedKostgru kostgru in ExtSetting.OpenedKostgru)
            {
                if (kostgru.KostgruID == xKostgruID) return true;
            }
            return false;
        }

        /// <summary>
        /// Set by the two load methods unless the caller asks them to keep it. The external and
        /// internal save methods use it to build the per-user file name, so a save writes to
        /// whichever user was loaded last.
        /// </summary>
        public static string ActualUserName { get; set; }

        /// <summary>
        ///     Fragt nach  den Aktuellen Einstellungen
        ///     <para>Wenn User im EinstellungsFile nicht gefunden wird wird das File des aktulen Users genommen</para>
        /// </summary>
        /// <param name="xUserName"> UserName String</param>
        /// <param name="xIsDistribute"> Bei True werden die Distribute-Dateien verwendet und danach gelöscht</param>
        /// <param name="xPreventChangeActualUser"> Bei True wird der aktuelle User nicht geändert</param>
        /// <returns></returns>
        public static externalSetting LoadExternalSettingFromXML(string xUserName, bool xIsDistribute, bool xPreventChangeActualUser = false)
        {
            // Passing xPreventChangeActualUser lets a caller read another user's settings while
            // later saves still target the current user.
            if (xPreventChangeActualUser == false) ActualUserName = xUserName;

            string lFile, lBakFile;


            // The data source path with CurrentDBFSID removed is the shared folder, and the ID
            // goes into the file name instead. For example, a path ending in "\A1" with ID "A1"
            // gives "...\LeitstandDotNetSettings/lanveNiaExtsettingsA1~user.xml". The per-user
            // branch is taken only when the plain .xml file exists, even in distribute mode.
            if (
                File.Exists(Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + "~" + xUserName + ".xml")))
            {
                // In distribute mode, both the main file and the .bak file get an extra
                // .distribute suffix. The branch is still chosen by whether the plain .xml exists.
                if (xIsDistribute == false)
                {
                    lFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                        "LeitstandDotNetSettings/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + "~" + xUserName + ".xml");
                    lBakFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                       "LeitstandDotNetSettings/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + "~" + xUserName + ".xml.bak");
                }
                else
                {
                    lFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                        "LeitstandDotNetSettings/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + "~" + xUserName + ".xml.distribute");
                    lBakFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                      "LeitstandDotNetSettings/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + "~" + xUserName + ".xml.bak.distribute");
                }
            }
            else
            {
                // With no per-user file on the share, the local AppData copy is used. Its name
                // carries only the DBFSID and no user name, so every user on this machine shares
                // it.
                lFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),"LeitstandDotNet/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + ".xml");
                lBakFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "LeitstandDotNet/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + ".xml.bak");
            }

            // Sizes stay 0 for missing files, so a zero-length file is treated like a missing one.
            // Because of this, an empty main file falls through to the .bak copy.
            var tempReadExtFileInfo = new FileInfo(lFile);
            double tempExtFileSize = 0;
            if (tempReadExtFileInfo.Exists)
            {
                tempExtFileSize = tempReadExtFileInfo.Length;
            }

            var tempReadExtBAKFileInfo = new FileInfo(lBakFile);
            double tempExtBAKFileSize = 0;
            if (tempReadExtBAKFileInfo.Exists)
            {
                tempExtBAKFileSize = tempReadExtBAKFileInfo.Length;
            }


            // The order of choice is: the non-empty main file, then the non-empty .bak file, then
            // a new empty object marked as defaults. DefaultSettings is shared with the other load
            // methods, so the last load to run decides its value.
            if (File.Exists(lFile) && tempExtFileSize > 0)
            {
                DefaultSettings = false;

                try
                {
                    var tempExtFullSettingsXML = File.ReadAllText(lFile);
                    // Every <int> and </int> tag in the file is rewritten as <string> and
                    // </string>, and the result is saved back to the same file before it is
                    // deserialized. After that, a second load finds nothing to rewrite.
                    if (tempExtFullSettingsXML.Contains("<int>") || tempExtFullSettingsXML.Contains("</int>"))
                    {
                        tempExtFullSettingsXML = tempExtFullSettingsXML.Replace("<int>", "<string>");
                        tempExtFullSettingsXML = tempExtFullSettingsXML.Replace("</int>", "</string>");
                        File.WriteAllText(lFile, tempExtFullSettingsXML);
                    }
                }
                catch (Exception ex)
                {
                    // A failure to read or rewrite the file is only reported. Deserialization
                    // below still runs on whatever the file now contains.
                    ErrorUploader.UploadError(ex,"");
                }

                // Errors from deserializing are not caught here and reach the caller. The .bak
                // copy is not tried when the main file exists but holds invalid XML.
                var ser = new XmlSerializer(typeof (externalSetting));
                TextReader textReader = new StreamReader(lFile);
                ExtSetting = (externalSetting)ser.Deserialize(textReader);
                textReader.Close();
            }
            else if (File.Exists(lBakFile) && tempExtBAKFileSize > 0)
            {
                DefaultSettings = false;

                var ser = new XmlSerializer(typeof (externalSetting));
                TextReader textReader = new StreamReader(lBakFile);
                ExtSetting = (externalSetting)ser.Deserialize(textReader);
                textReader.Close();
            }
            else
            {
                // This is the defaults case: both files are missing or empty.
                ExtSetting = new externalSetting();
                DefaultSettings = true;
            }


            try
            {
                // The reference defaults come from the embedded DefaultExtSettings resource on
                // every call. If that text cannot be parsed, an empty object is used instead and
                // no error is raised.
                var serDefaultExt = new XmlSerializer(typeof(externalSetting));
                using (TextReader reader = new StringReader(Resources.DefaultExtSettings))
                {
                    DefaultextSetting = (externalSetting)serDefaultExt.Deserialize(reader);
                }                               
            }
            catch (Exception)
            {
                DefaultextSetting = new externalSetting();
            }

            // The files are deleted only after a distribute load from the shared folder, so each
            // distributed settings file is applied once. File.Delete does not fail when a file is
            // already missing, for example when only the .bak existed.
            if (xIsDistribute == false || !lFile.EndsWith(".distribute")) return ExtSetting;
            File.Delete(lFile);
            File.Delete(lBakFile);
            return ExtSetting;
        }

        /// <summary>
        ///     Lädt die GlobalTooltips
        /// </summary>
        /// <returns></returns>
        public static GlobalTooltipsSettings LoadGlobalTooltips()
        {
            // Without a data source path there is no shared folder, so empty tooltips are returned
            // and nothing is written.
            if (string.IsNullOrEmpty(MainSetting.CurrentDataSourcePath))
            {
                GlobalTooltipsSetting = new GlobalTooltipsSettings();
                return GlobalTooltipsSetting;
            }

            var lInFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                "LeitstandDotNetSettings/lanveNiaGlobalTooltipsSettings" + MainSetting.CurrentDBFSID + ".xml");
            // The file is opened with FileShare.Read, so other readers of the shared folder are
            // not blocked while it is deserialized.
            if (File.Exists(lInFile) && new FileInfo(lInFile).Length > 0)
            {
                using (var sr = new FileStream(lInFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    var ser = new XmlSerializer(typeof(GlobalTooltipsSettings));
                    using (TextReader textReader = new StreamReader(sr))
                    {
                        GlobalTooltipsSetting = (GlobalTooltipsSettings)ser.Deserialize(textReader);
                        textReader.Close();
                    }
                }
                    
            }
            else
            {
                // A missing or empty file is replaced at once by a file holding empty tooltips, so
                // the next start finds a non-empty file.
                GlobalTooltipsSetting = new GlobalTooltipsSettings();
                SetGlobalTooltips();
            }


            return GlobalTooltipsSetting;
        }

        /// <summary>
        /// Follows the same path selection, fallback, default loading and distribute cleanup as
        /// LoadExternalSettingFromXML. It does not rewrite &lt;int&gt; tags, and it adds a null
        /// check after deserialization.
        /// </summary>
        public static internalSetting LoadInternalSettingFromXML(string xUserName, bool xIsDistribute,
            bool xPreventChangeActualUser = false)
        {
            if (xPreventChangeActualUser == false) ActualUserName = xUserName;

            string lFile, lBakFile;


            if (
                File.Exists(Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/lanveNiaIntsettings" + MainSetting.CurrentDBFSID + "~" + xUserName + ".xml")))
            {
                if (!xIsDistribute)
                {
                    lFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                       "LeitstandDotNetSettings/lanveNiaIntsettings" + MainSetting.CurrentDBFSID + "~" + xUserName + ".xml");
                    lBakFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                        "LeitstandDotNetSettings/lanveNiaIntsettings" + MainSetting.CurrentDBFSID + "~" + xUserName + ".xml.bak");
                }
                else
                {
                    lFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                        "LeitstandDotNetSettings/lanveNiaIntsettings" + MainSetting.CurrentDBFSID + "~" + xUserName + ".xml.distribute");
                    lBakFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                       "LeitstandDotNetSettings/lanveNiaIntsettings" + MainSetting.CurrentDBFSID + "~" + xUserName + ".xml.bak.distribute");
                }
            }
            else
            {
                lFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "LeitstandDotNet/lanveNiaIntsettings" + MainSetting.CurrentDBFSID + ".xml");
                lBakFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "LeitstandDotNet/lanveNiaIntsettings" + MainSetting.CurrentDBFSID + ".xml.bak");
            }


            var tempReadIntFileInfo = new FileInfo(lFile);
            double tempIntFileSize = 0;
            if (tempReadIntFileInfo.Exists)
            {
                tempIntFileSize = tempReadIntFileInfo.Length;
            }

            var tempReadIntBAKFileInfo = new FileInfo(lBakFile);
            double tempIntBAKFileSize = 0;
            if (tempReadIntBAKFileInfo.Exists)
            {
                tempIntBAKFileSize = tempReadIntBAKFileInfo.Length;
            }

            if (File.Exists(lFile) && tempIntFileSize > 0)
            {
                DefaultSettings = false;
                var ser = new XmlSerializer(typeof(internalSetting));
                TextReader textReader = new StreamReader(lFile);
                IntSetting = (internalSetting)ser.Deserialize(textReader);
                textReader.Close();
            }
            else if (File.Exists(lBakFile) && tempIntBAKFileSize > 0)
            {
                DefaultSettings = false;
                var ser = new XmlSerializer(typeof(internalSetting));
                TextReader textReader = new StreamReader(lBakFile);
                IntSetting = (internalSetting)ser.Deserialize(textReader);
                textReader.Close();
            }
            else
            {
                IntSetting = new internalSetting();
                DefaultSettings = true;
            }

            // Deserialization can return null. Replacing a null result here means that IntSetting
            // is never null after this method returns, and the result is then marked as defaults.
            if (IntSetting == null)
            {
                IntSetting = new internalSetting();
                DefaultSettings = true;
            }

            
            try
            {
                var serDefaultInt = new XmlSerializer(typeof(internalSetting));
                using (TextReader reader = new StringReader(Resources.DefaultIntSettings))
                {
                    DefaultintSetting = (internalSetting)serDefaultInt.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                DefaultintSetting = new internalSetting();
            }

            if (xIsDistribute == false || !lFile.EndsWith(".distribute")) return IntSetting;
            File.Delete(lFile);
            File.Delete(lBakFile);
            return IntSetting;
        }

        /// <summary>
        ///     Lädt externes Einstellung für User
        /// </summary>
        /// <param name="xUserName"> User für welches Extene Datei gesucht ist</param>
        /// <returns>ExtentSetting</returns>
        public static externalSetting GetExternalSettingFromXML(string xUserName)
        {
            // Reads another user's external settings without changing ExtSetting, ActualUserName
            // or DefaultSettings. Only the per-user file on the share is looked at: no .bak, no
            // AppData copy and no distribute file.
            var lExtSettings = new externalSetting();
            var lFile = string.Empty;

            if (
               File.Exists(Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                   "LeitstandDotNetSettings/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + "~" + xUserName + ".xml")))
            {
                lFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + "~" + xUserName + ".xml");                
            }

            // lFile stays empty when the per-user file is missing, so File.Exists fails and the
            // caller gets null instead of an empty object.
            if (!File.Exists(lFile)) return null;

            using (var sr = new StreamReader(lFile))
            {
                var ser = new XmlSerializer(typeof (externalSetting));
                lExtSettings = (externalSetting) ser.Deserialize(sr);
            }

            return lExtSettings;
        }

        /// <summary>
        ///     Lädt die Maschinenhallen Einstellungen
        /// </summary>
        /// <returns>InternSetting</returns>
        public static internalSetting LoadMaschinenhallenSettingFromXML()
        {
            // The machine-hall settings exist once per DBFSID on the share, with no user or
            // distribute variant. With no data source path, the field is reset to a new object.
            if (string.IsNullOrEmpty(MainSetting.CurrentDataSourcePath))
            {
                MaschinenhalleSetting = new MaschinenhalleSetting();
                return IntSetting;
            }

            var lFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                "LeitstandDotNetSettings/lanveNiaMaschinenhallenSettings" + MainSetting.CurrentDBFSID + ".xml");
            var lBakFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                "LeitstandDotNetSettings/lanveNiaMaschinenhallenSettings" + MainSetting.CurrentDBFSID + ".xml.bak");

            


            var tempReadIntFileInfo = new FileInfo(lFile);
            double tempIntFileSize = 0;
            if (tempReadIntFileInfo.Exists)
            {
                tempIntFileSize = tempReadIntFileInfo.Length;
            }

            var tempReadIntBAKFileInfo = new FileInfo(lBakFile);
            double tempIntBAKFileSize = 0;
            if (tempReadIntBAKFileInfo.Exists)
            {
                tempIntBAKFileSize = tempReadIntBAKFileInfo.Length;
            }


            // Uses the same fallback as the other loads: main file, then .bak, then a new object.
            // It also sets the shared DefaultSettings flag.
            if (File.Exists(lFile) && tempIntFileSize > 0)
            {
                DefaultSettings = false;

                var ser = new XmlSerializer(typeof(MaschinenhalleSetting));
                TextReader textReader = new StreamReader(lFile);
                MaschinenhalleSetting = (MaschinenhalleSetting)ser.Deserialize(textReader);
                textReader.Close();
            }
            else if (File.Exists(lBakFile) && tempIntBAKFileSize > 0)
            {
                DefaultSettings = false;

                var ser = new XmlSerializer(typeof(MaschinenhalleSetting));
                TextReader textReader = new StreamReader(lBakFile);
                MaschinenhalleSetting = (MaschinenhalleSetting)ser.Deserialize(textReader);
                textReader.Close();
            }
            else
            {
                MaschinenhalleSetting = new MaschinenhalleSetting();
                DefaultSettings = true;
            }

            // Deserialization can return null. This check means that MaschinenhalleSetting is
            // never null after the load.
            if (MaschinenhalleSetting == null)
                MaschinenhalleSetting = new MaschinenhalleSetting();

            return IntSetting;
        }

        /// <summary>
        ///     Speichert externe Einstellung in XML Datei
        /// </summary>
        /// <param name="xIsDistribute">Bei True wird in die Distribute-Dateien geschrieben</param>
        /// <returns></returns>
        public static bool SetExternalSetting2XML(bool xIsDistribute)
        {
            // The target is chosen by ActualUserName, not by a parameter, so a load method must
            // have set the user first. The distribute variant writes the .distribute files that a
            // distribute load later reads and deletes.
            string lfile, lBakfile;
            if (xIsDistribute == false)
            {
                lfile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + "~" + ActualUserName + ".xml");
                lBakfile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + "~" + ActualUserName + ".xml.bak");
            }
            else
            {
                lfile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + "~" + ActualUserName + ".xml.distribute");
                lBakfile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/lanveNiaExtsettings" + MainSetting.CurrentDBFSID + "~" + ActualUserName + ".xml.bak.distribute");
            }

            // Saving to the share creates the settings folder when it is missing, which allows the
            // first save for a new DBFSID.
            if (!Directory.Exists(Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                "LeitstandDotNetSettings/")))
            {
                Directory.CreateDirectory(Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/"));
            }

            var ser = new XmlSerializer(typeof (externalSetting));
            // Serializing into the .bak first keeps the main file untouched if writing fails.
            // Exceptions from this step are not caught and reach the caller.
            TextWriter writer = new StreamWriter(lBakfile);
            ser.Serialize(writer, ExtSetting);
            writer.Close();

            var TempBakFIleInfo = new FileInfo(lBakfile);
            // The main file is replaced only by a non-empty .bak. For an empty result the method
            // still returns true and the old main file stays. Otherwise File.Delete, followed by
            // File.Copy, makes the main file an exact copy of the .bak.
            if (TempBakFIleInfo.Length <= 0) return true;
            File.Delete(lfile);
            File.Copy(lBakfile, lfile);
            return true;
        }

        /// <summary>
        /// Writes the tooltips straight to the main file with no .bak step and does not create the
        /// folder. Any failure, such as a missing folder, gives false instead of an exception.
        /// </summary>
        public static bool SetGlobalTooltips()
        {
            if (string.IsNullOrEmpty(MainSetting.CurrentDataSourcePath)) return false;

            var lOutFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                "LeitstandDotNetSettings/lanveNiaGlobalTooltipsSettings" + MainSetting.CurrentDBFSID + ".xml");

            try
            {
                var ser = new XmlSerializer(typeof(GlobalTooltipsSettings));
                // StreamWriter overwrites an existing file. If serialization fails partway, the
                // file may be left incomplete.
                TextWriter writer = new StreamWriter(lOutFile);
                ser.Serialize(writer, GlobalTooltipsSetting);
                writer.Close();
            }
            catch (Exception)
            {

                return false;
            }
            return true;
        }

        /// <summary>
        ///     Speichert Interne Einstellungen in XML Datei
        /// </summary>
        /// <param name="xIsDistribute">Bei True wird in die Distribute-Dateien geschrieben</param>
        /// <returns></returns>
        public static bool SetInternalSetting2XML(bool xIsDistribute)
        {
            // Follows the same .bak-then-copy save as SetExternalSetting2XML, for IntSetting and
            // the internal file name.
            string lfile, lBakfile;

            if (!xIsDistribute)
            {
                lfile = Path.Combine(
                    MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/lanveNiaIntsettings" + MainSetting.CurrentDBFSID + "~" + ActualUserName + ".xml");
                lBakfile = Path.Combine(
                    MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/lanveNiaIntsettings" + MainSetting.CurrentDBFSID + "~" + ActualUserName + ".xml.bak");
            }
            else
            {
                lfile = Path.Combine(
                    MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/lanveNiaIntsettings" + MainSetting.CurrentDBFSID + "~" + ActualUserName + ".xml.distribute");
                lBakfile = Path.Combine(
                    MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/lanveNiaIntsettings" + MainSetting.CurrentDBFSID + "~" + ActualUserName + ".xml.bak.distribute");
            }

            if (!Directory.Exists(Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                "LeitstandDotNetSettings/")))
            {
                Directory.CreateDirectory(Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/"));
            }
     
            var ser = new XmlSerializer(typeof (internalSetting));
            TextWriter writer = new StreamWriter(lBakfile);
            ser.Serialize(writer, IntSetting);
            writer.Close();

            var TempBakFIleInfo = new FileInfo(lBakfile);
            if (TempBakFIleInfo.Length <= 0) return true;
            File.Delete(lfile);
            File.Copy(lBakfile, lfile);
            return true;
        }

        /// <summary>
        ///     Speichert Interne Einstellungen in XML Datei
        ///     <para>Datei Maschinenhalle</para>
        /// </summary>
        /// <returns></returns>
        public static bool SetMaschinenhallenSetting2XML()
        {
            // Follows the same .bak-then-copy save, for the single machine-hall file of the
            // current DBFSID. Like the loader, it has no user or distribute variant.
            var lFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                "LeitstandDotNetSettings/lanveNiaMaschinenhallenSettings" + MainSetting.CurrentDBFSID + ".xml");
            var lBakFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                "LeitstandDotNetSettings/lanveNiaMaschinenhallenSettings" + MainSetting.CurrentDBFSID + ".xml.bak");
            if (!Directory.Exists(Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                "LeitstandDotNetSettings/")))
            {
                Directory.CreateDirectory(Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                    "LeitstandDotNetSettings/"));
            }

            var ser = new XmlSerializer(typeof(MaschinenhalleSetting));
            TextWriter writer = new StreamWriter(lBakFile);
            ser.Serialize(writer, MaschinenhalleSetting);
            writer.Close();

            var TempBakFIleInfo = new FileInfo(lBakFile);
            if (TempBakFIleInfo.Length <= 0) return true;
            File.Delete(lFile);
            File.Copy(lBakFile, lFile);
            return true;
        }

        /// <summary>
        ///     Lädt die Main Einstellungen aus AppData
        /// </summary>
        /// <returns></returns>
        public static mainSetting LoadMainSettingsFromXML()
        {
            // When set, it marks that the pending lanveNiaMainSettingsChanged.xml is being read
            // instead of the normal file. Once that file is loaded, it is saved as the normal file
            // and then deleted.
            bool ugglyHack = false;

            var lFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet/lanveNiaMainSettings.xml");
            var lBakFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet/lanveNiaMainSettings.xml.bak");

            // A pending file, written by SetChangedMainSettings2XML, takes priority over
            // lanveNiaMainSettings.xml.
            if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet/lanveNiaMainSettingsChanged.xml")))
            {
                lFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet/lanveNiaMainSettingsChanged.xml");
                ugglyHack = true;
            }

            var TempReadMainFileInfo = new FileInfo(lFile);
            var TempReadMainBakFileInfo = new FileInfo(lBakFile);
            // The .bak is used only when the main file exists but is empty and the .bak has
            // content. A missing main file is not redirected, so it goes to the catch below.
            if (ugglyHack == false && TempReadMainFileInfo.Exists && TempReadMainFileInfo.Length == 0 && TempReadMainBakFileInfo.Exists && TempReadMainBakFileInfo.Length > 0)
            {
                lFile = lBakFile;
            }

            try
            {
                var ser = new XmlSerializer(typeof(mainSetting));
                TextReader textReader = new StreamReader(lFile);
                MainSetting = (mainSetting)ser.Deserialize(textReader);
                textReader.Close();
            }
            catch (Exception)
            {
                // Any read or parse failure leaves a new, empty mainSetting in the field but
                // returns null. Callers can therefore detect the failure while later code still
                // finds a non-null MainSetting.
                MainSetting = new mainSetting();
                return null;
            }

            if (ugglyHack == false) return MainSetting;
            // The changed settings are first written to lanveNiaMainSettings.xml, and only then
            // is the changed file deleted, so the pending state is not lost before it is saved.
            SetMainSettings2XML();
            if ((File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet/lanveNiaMainSettingsChanged.xml"))))
            {
                File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet/lanveNiaMainSettingsChanged.xml"));
            }
            return MainSetting;
        }

        /// <summary>
        /// Stages new main settings in a separate file without touching MainSetting or the current
        /// file. They take effect on the next LoadMainSettingsFromXML. The AppData folder is not
        /// created here, so a missing folder makes this return false.
        /// </summary>
        public static bool SetChangedMainSettings2XML(mainSetting xNewMainSetting)
        {
            var lOutFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet/lanveNiaMainSettingsChanged.xml");

            try
            {
                var ser = new XmlSerializer(typeof(mainSetting));
                TextWriter writer = new StreamWriter(lOutFile);
                ser.Serialize(writer, xNewMainSetting);
                writer.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        ///     Speichert die aktuellen Einstellungen in AppData
        /// </summary>
        /// <returns></returns>
        public static bool SetMainSettings2XML()
        {
            // A failed write returns false and skips the backup step, so the previous .bak remains
            // the last good copy.
            var lOutFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet/lanveNiaMainSettings.xml");

            try
            {
                // On a first start (setup wizard) the folder does not exist yet.
                Directory.CreateDirectory(Path.GetDirectoryName(lOutFile));
                var ser = new XmlSerializer(typeof(mainSetting));
                TextWriter writer = new StreamWriter(lOutFile);
                ser.Serialize(writer, MainSetting);
                writer.Close();
            }
            catch (Exception)
            {

                return false;
            }

            var TempBakFIleInfo = new FileInfo(lOutFile);
            try
            {
                if (TempBakFIleInfo.Exists && TempBakFIleInfo.Length > 0)
                {
                    // The backup is refreshed only from a non-empty main file, and any error while
                    // copying is ignored. The .bak that LoadMainSettingsFromXML falls back to is
                    // therefore always a copy of a successfully written file.
                    File.Copy(lOutFile, TempBakFIleInfo.FullName + ".bak", true);
                }
            }
            catch (Exception)
            {
            }

            return true;
        }

        /// <summary>
        /// Filled by LoadBerechtigungenSettingsFromXML and written by
        /// SetBerechtigungenSettings2XML. It stays null until that load has run.
        /// </summary>
        public static BerechtigungenSettings BerechtigungenSetting;

        /// <summary>
        ///     Lädt die Berechtigungseinstellungen aus dem SettingsOrdner
        ///     <para>Ist diese Datei nicht vorhanden, werden Standardeinstellungen angelegt und gespeichert</para>
        /// </summary>
        /// <returns></returns>
        public static BerechtigungenSettings LoadBerechtigungenSettingsFromXML()
        {
            // With no data source path, the permissions are reset to a new object and nothing is
            // written.
            if (string.IsNullOrEmpty(MainSetting.CurrentDataSourcePath))
            {
                BerechtigungenSetting = new BerechtigungenSettings();
                return BerechtigungenSetting;
            }

            var lInFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                "LeitstandDotNetSettings/lanveNiaBerechtigungenSettings" + MainSetting.CurrentDBFSID + ".xml");
            if (File.Exists(lInFile) && new FileInfo(lInFile).Length > 0)
            {
                var ser = new XmlSerializer(typeof (BerechtigungenSettings));
                TextReader textReader = new StreamReader(lInFile);
                BerechtigungenSetting = (BerechtigungenSettings) ser.Deserialize(textReader);
                textReader.Close();
            }
            else
            {
                BerechtigungenSetting = new BerechtigungenSettings();
                // A missing or empty permissions file is replaced at once by the default object,
                // so the defaults are stored on the share on first use.
                SetBerechtigungenSettings2XML();
            }


            return BerechtigungenSetting;
        }

        /// <summary>
        ///     Speichert die Aktuellen Berechtigungseinstellungen in dem SettingsOrdner
        /// </summary>
        /// <returns></returns>
        public static bool SetBerechtigungenSettings2XML()
        {
            // Like SetGlobalTooltips, this writes the main file directly with no .bak copy. A
            // missing folder or a write error gives false.
            if (string.IsNullOrEmpty(MainSetting.CurrentDataSourcePath)) return false;

            var lOutFile = Path.Combine(MainSetting.CurrentDataSourcePath.Replace(MainSetting.CurrentDBFSID, ""),
                "LeitstandDotNetSettings/lanveNiaBerechtigungenSettings" + MainSetting.CurrentDBFSID + ".xml");

            try
            {
                var ser = new XmlSerializer(typeof(BerechtigungenSettings));
                TextWriter writer = new StreamWriter(lOutFile);
                ser.Serialize(writer, BerechtigungenSetting);
                writer.Close();
            }
            catch (Exception)
            {
                
                return false;
            }
            return true;
        }


        /// <summary>
        ///     Gemeinsame Settings im Leitstand.
        /// </summary>
        private const string LEITSTAND_FOLDER = "LeitstandDotNet";

        /// <summary>
        /// The reference external settings, parsed from the embedded resource on each
        /// LoadExternalSettingFromXML call. They are kept apart from ExtSetting, so the loaded
        /// values never overwrite them.
        /// </summary>
        public static externalSetting DefaultextSetting;

        /// <summary>
        /// The reference internal settings, parsed from the DefaultIntSettings resource on each
        /// LoadInternalSettingFromXML call. If that resource cannot be parsed, this holds an empty
        /// object.
        /// </summary>
        public static internalSetting DefaultintSetting;

        /// <summary>
        ///     Default Einstellungen beim erstenn Start
        /// </summary>
        public static bool DefaultSettings;

        /// <summary>
        ///     Extene Einstellungen
        /// </summary>
        public static externalSetting ExtSetting;

        /// <summary>
        ///     Interne Einstellungen
        /// </summary>
        public static internalSetting IntSetting;

        /// <summary>
        ///     Hilfsklasse für Main Settings (Haupteinstellungen)
        /// </summary>
        public static mainSetting MainSetting;
        /// <summary>
        ///  Hilfsklasse für Maschinenhalle Settings
        /// </summary>
        public static MaschinenhalleSetting MaschinenhalleSetting;

        private const string LEITSTAND_FOLDER_SETTINGS = "LeitstandDotNetSettings";

        /// <summary>
        /// Relative folder and file name stems of the per-profile settings files, e.g.
        /// "LeitstandDotNetSettings/lanveNiaExtsettings" + DBFSID + "~" + profile + ".xml".
        /// </summary>
        public const string _RELATIVEPATH2SETTINGS = LEITSTAND_FOLDER_SETTINGS + "/";
        public const string _FILENAME_EXTSETTINGS = "lanveNiaExtsettings";
        public const string _FILENAME_INTSETTINGS = "lanveNiaIntsettings";

        /// <summary>
        /// The backing field of GlobalTooltipsSetting. It stays null until a load or an assignment
        /// sets it, and the getter then returns a new empty instance without storing it.
        /// </summary>
        private static GlobalTooltipsSettings _GlobalTooltipsSetting;
    }
}
