/*
 * Appends timestamped, version-tagged lines to text files in a Logs folder under the data source
 * directory, and sends SQL errors to log4net and ErrorUploader. The folder is
 * CurrentDataSourcePath with CurrentDBFSID removed, plus LeitstandDotNetSettings/Logs, so paths
 * that differ only by that ID share one folder. The progress and query logs use one file per user
 * name. Log and SQLLogging swallow every error, while ProgressLoggingRefresh and QueryLogging pass
 * theirs to ExceptionLogger.LogException.
 */
using log4net;
using System;
using System.IO;
using System.Reflection;

namespace BRIRITOR.Majesty.Leitstand.UtilityLayer
{
    public static class LoggingManager
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static void Log(string xLogstring, string xLogFilename)
        {
            try
            {
                // Replace throws if CurrentDBFSID is null or empty, and the catch below then drops
                // the line without a trace.
                var pLogPath = Path.Combine(SettingsUtilityLayer.SettingsVfp.CurrentDataSourcePath.Replace(SettingsUtilityLayer.SettingsVfp.CurrentDBFSID, ""), "LeitstandDotNetSettings/Logs");

                if (!Directory.Exists(pLogPath))
                    Directory.CreateDirectory(pLogPath);


                // Returns without writing if the folder is still missing after the attempt to
                // create it.
                if (!Directory.Exists(pLogPath + "/"))
                    return;

                String szVersion = SettingsUtilityLayer.Version;

                String szLogString = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss:ffff") + " (" + szVersion + "): ";

                szLogString = szLogString + " " + $"{xLogstring}";

                // The caller chooses the file name, so several logs can share this folder; the
                // name is joined with a backslash rather than Path.Combine.
                var pLogFile = pLogPath + "\\" + xLogFilename;

                if (!File.Exists(pLogFile))
                {
                    // Close releases the handle from File.Create so that AppendText can open the
                    // same file.
                    File.Create(pLogFile).Close();
                }

                using (var pFile = File.AppendText(pLogFile))
                {
                    pFile.WriteLine(szLogString);
                }
            }
            catch (Exception)
            {
                // Achtung! Keine Fehler anzeigen, um eine Fehlerkaskade zu verhindern
            }
        }

        public static void ProgressLoggingRefresh(string xStatus)
        {
            var CurrentDataSourcePath = SettingsUtilityLayer.SettingsVfp.CurrentDataSourcePath;

            // Only an empty path stops here; a null path reaches Replace inside the try and ends
            // up in ExceptionLogger.
            if (CurrentDataSourcePath == string.Empty)
                return;

            var RefreshLog = SettingsUtilityLayer.SettingsVfp.RefreshProgressLog;

            // Progress lines are written only while SettingsVfp.RefreshProgressLog is set, and it
            // defaults to false.
            if (!RefreshLog)
                return;

            try
            {
                String szVersion = SettingsUtilityLayer.Version;

                String szLogString = DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss:ffff") + " (" + szVersion + "): " + $"{xStatus}";

                var pLogPath = Path.Combine(CurrentDataSourcePath.Replace(SettingsUtilityLayer.SettingsVfp.CurrentDBFSID, ""), "LeitstandDotNetSettings/Logs");

                if (!Directory.Exists(pLogPath))
                    Directory.CreateDirectory(pLogPath);

                // One file per Windows user name, taken from Environment.UserName.
                if (!File.Exists(pLogPath + "/RefreshProgressLogging-" + Environment.UserName + ".txt"))
                {
                    File.Create(pLogPath + "/RefreshProgressLogging-" + Environment.UserName + ".txt").Close();
                }

                using (var pFile = File.AppendText(pLogPath + "/RefreshProgressLogging-" + Environment.UserName + ".txt"))
                {
                    pFile.WriteLine(szLogString);
                }
            }
            catch (Exception xEx)
            {
                ExceptionLogger.LogException(xEx);
            }
        }

        public static void QueryLogging(float xSize, string xQuery)
        {
            bool bExtendedLog = false;
            var CurrentDataSourcePath = SettingsUtilityLayer.SettingsVfp.CurrentDataSourcePath;

            if (CurrentDataSourcePath == string.Empty)
                return;

            try
            {
                var pLogPath = Path.Combine(CurrentDataSourcePath.Replace(SettingsUtilityLayer.SettingsVfp.CurrentDBFSID, ""), "LeitstandDotNetSettings/Logs");

                if (!Directory.Exists(pLogPath))
                    Directory.CreateDirectory(pLogPath);

                // Extended mode, which writes the query text, is switched on by the presence of
                // QueryLoggingExtended.ini in the Logs folder; the file's content is not read.
                if (File.Exists(pLogPath + "/QueryLoggingExtended.ini"))
                    bExtendedLog = true;

                if (!File.Exists(pLogPath + "/QueryLogging-" + Environment.UserName + ".txt"))
                {
                    File.Create(pLogPath + "/QueryLogging-" + Environment.UserName + ".txt").Close();
                }

                String szVersion = SettingsUtilityLayer.Version;

                // Each line records the size, so 1.5 ends in ": 1.5 MB". The query is added only
                // in extended mode and only when it is not null.
                String szLogString = $"{DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss:ffff")} ({szVersion}): {xSize} MB";

                if (bExtendedLog && xQuery != null)
                    szLogString += $": {xQuery}";

                using (var pFile = File.AppendText(pLogPath + "/QueryLogging-" + Environment.UserName + ".txt"))
                {
                    pFile.WriteLine(szLogString);
                }
            }
            catch (Exception xEx)
            {
                ExceptionLogger.LogException(xEx);
            }
        }

        public static void SQLLogging(Exception xEx, string xQuery)
        {
            try
            {
                var szVersion = SettingsUtilityLayer.Version;
                // The log line carries user, version, message and query, while the upload gets the
                // full exception with the query as its additive information.
                string szLog = Environment.UserName + " (V:" + szVersion + ") - Fehler: " + xEx.Message + " bei Query: " + xQuery;
                Logger.Error(szLog);
                ErrorUploader.UploadError(xEx, xQuery);
            }
            catch (Exception)
            {
                // Achtung! Keine Fehler anzeigen, um eine Fehlerkaskade zu verhindern
            }
        }
    }
}
