/*
 * Saves and loads a priority list of ubBoApsBaPrioItem entries as XML, in two independent ways.
 * One pair of methods serializes the list to a string and passes it to SettingsHelperDotNet for
 * storage. The other pair reads and writes an XML file under the current data source path. Both
 * file methods build the same path, so a list stored under one profile name is read back only when
 * the same profile name is passed to the load method.
 */
namespace BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using BusinessLayer.Settings;
    using BusinessLayer.Settings.MajestyDotNet;
    using BusinessObjects;

    public static class AdvancedPlanningSystemSettingsManager
    {
        #region ------------------------ Public Methods ---------------------------------------------------------

        /// <summary>
        /// Any failure during deserialization, such as malformed XML or a null string from the
        /// settings helper, is caught and yields an empty list instead of an exception.
        /// </summary>
        public static List<ubBoApsBaPrioItem> LoadApsPriolisteDotNet()
        {
            var lResult = new List<ubBoApsBaPrioItem>();

            var lPrioListe = SettingsHelperDotNet.LoadApsPrioListe();

            var lSerializer = new XmlSerializer(typeof(List<ubBoApsBaPrioItem>));

            try
            {
                using (TextReader lReader = new StringReader(lPrioListe))
                {
                    lResult = (List<ubBoApsBaPrioItem>)lSerializer.Deserialize(lReader);
                }
                return lResult;
            }
            catch(Exception)
            {
                return new List<ubBoApsBaPrioItem>();
            }
            
        }

        public static List<ubBoApsBaPrioItem> LoadApsPrioListeVfp(string xCurrentProfil)
        {
            var lPriolistReturn = new List<ubBoApsBaPrioItem>();

            var lSettingsPath = "LeitstandDotNetSettings";

            // The path is the data source path with the CurrentDBFSID text removed, plus a file
            // name built from the ID, and also from the profile when settings are managed
            // separately; for ID "01" and profile "A" the file is
            // LeitstandDotNetSettings/lanveNiaApsPrioListe01~A.xml.
            var lPfad = Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""),
                   SettingsHelper.ExtSetting.ApsSettings.EinstellungenSeparatVerwalten ? lSettingsPath + "/lanveNiaApsPrioListe" + SettingsHelper.MainSetting.CurrentDBFSID + "~" + xCurrentProfil + ".xml" : lSettingsPath + "/lanveNiaApsPrioListe" + SettingsHelper.MainSetting.CurrentDBFSID + ".xml");

            var lInfo = new FileInfo(lPfad);

            // A missing file returns an empty list, but unlike the string-based load, malformed
            // file content throws.
            if (!lInfo.Exists || lPfad.Length <= 0)
            {
                return lPriolistReturn;
            }

            var ls = new XmlSerializer(typeof(List<ubBoApsBaPrioItem>));
            TextReader lTextReader = new StreamReader(lPfad);
            lPriolistReturn = (List<ubBoApsBaPrioItem>)ls.Deserialize(lTextReader);
            lTextReader.Close();

            return lPriolistReturn;

        }

        /// <summary>
        /// Produces the string that LoadApsPriolisteDotNet reads back.
        /// </summary>
        public static void StoreApsPriolisteDotNet(List<ubBoApsBaPrioItem> xApsPriolist2Store)
        {
            var lSerializer = new XmlSerializer(typeof(List<ubBoApsBaPrioItem>));
            var lSw = new StringWriter();

            lSerializer.Serialize(lSw, xApsPriolist2Store);

            SettingsHelperDotNet.StoreApsPrioListe(lSw.ToString());
        }

        public static void StoreApsPrioListeVfp(List<ubBoApsBaPrioItem> xApsPriolist2Store, string xProfilname)
        {
            var settingsPath = "LeitstandDotNetSettings";

            var lPfad = Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""),
                    SettingsHelper.ExtSetting.ApsSettings.EinstellungenSeparatVerwalten ? settingsPath + "/lanveNiaApsPrioListe" + SettingsHelper.MainSetting.CurrentDBFSID +"~"+ xProfilname + ".xml" : settingsPath + "/lanveNiaApsPrioListe" + SettingsHelper.MainSetting.CurrentDBFSID + ".xml");

            var serializer = new XmlSerializer(typeof(List<ubBoApsBaPrioItem>));
            // StreamWriter overwrites any existing file and throws if the LeitstandDotNetSettings
            // folder does not exist.
            TextWriter lTextReader = new StreamWriter(lPfad);
            serializer.Serialize(lTextReader, xApsPriolist2Store);
            lTextReader.Close();
        }

        #endregion
    }
}
