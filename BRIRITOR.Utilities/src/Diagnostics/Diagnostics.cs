/*
 * Bundles the application's log files and a JSON dump of debug information into one zip in the
 * temp folder and returns its path. Log files are gathered lazily from three fixed log
 * directories, and directories that do not exist are skipped. Each log file is added to the zip in
 * turn before the JSON entry.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using BRIRITOR.Utilities.ZIP;

namespace BRIRITOR.Utilities.Diagnostics
{
    public static class Diagnostics
    {
        public static string CollectLogFiles()
        {
            var v_LogFiles = GetExistingLogFiles();

            string v_TempPath = Path.GetTempPath();
            Directory.CreateDirectory(v_TempPath);

            string v_ZipPath = Path.Combine(v_TempPath, "majesty_logs.zip");
            var v_Zip = new BRIRITORZip();

            // The flag is true only for the first AddToZip call; if no log files are found, it is
            // still true when the JSON entry is added.
            var v_New = true;
            foreach (string v_LogFile in v_LogFiles)
            {
                v_Zip.AddToZip(v_ZipPath, v_LogFile, v_New);
                v_New = false;
            }

            // The resolver reduces each open form to its name and bounds in the debug JSON.
            var v_Settings = new JsonSerializerSettings { ContractResolver = new FormContractResolver() };
            var v_DebugJson = JsonConvert.SerializeObject(
                DebugInformation.Get(),
                Formatting.Indented,
                v_Settings);

            v_Zip.AddToZip(v_ZipPath, "debugInformation.json", v_DebugJson, v_New);

            return v_ZipPath;
        }

        private static IEnumerable<string> GetExistingLogFiles()
        {
            return GetLogfileDirectories().SelectMany(GetExistingLogFiles);
        }

        private static IEnumerable<string> GetExistingLogFiles(string xLogfileDirectory)
        {
            if (!Directory.Exists(xLogfileDirectory))
            {
                yield break;
            }

            foreach (string v_DateTimeFile in Directory.GetFiles(xLogfileDirectory, "*.log"))
            {
                // Skips files whose name still has an extension after .log is removed: "app.log"
                // becomes "app" and is kept, while "app.1.log" becomes "app.1" and is skipped.
                if (!string.IsNullOrEmpty(Path.GetExtension(Path.GetFileNameWithoutExtension(v_DateTimeFile))))
                {
                    continue;
                }

                yield return v_DateTimeFile;
            }
        }

        /// <summary>
        /// Yields the user log directory first, then the two shared update directories; none of
        /// them is checked for existence here.
        /// </summary>
        private static IEnumerable<string> GetLogfileDirectories()
        {
            string v_UserAppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            string v_CommonAppData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);


            // Main/User Log
            yield return Path.Combine(Path.Combine(v_UserAppData, "Majesty"), "logs");

            // Update Service
            yield return Path.Combine(Path.Combine(v_CommonAppData, "MajestyUpdateService"), "logs");

            // Update Server
            yield return Path.Combine(Path.Combine(v_CommonAppData, "MajestyUpdateServer"), "logs");
        }
    }
}
