/*
 * Copies files shipped beside the executing assembly to the places where they are read later: the
 * user's roaming AppData LeitstandDotNet folder, and a shared settings folder next to the data
 * source. The server folder is the data source path with CurrentDBFSID removed, plus a postfix
 * that depends on how the application was deployed. Copies skip files already at the destination,
 * so existing local or server files are kept; the tips pages are the exception and are overwritten
 * on every call. After a copy, the target's attributes are reset to Normal, which clears a
 * read-only flag carried over from the source.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using BRIRITOR.Majesty.Updating;

namespace BRIRITOR.Majesty.Leitstand.UtilityLayer
{
    public class StartupHelper
    {
        public static void CopyEnumDesc2Local()
        {
            var executablePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Returns quietly when the assembly folder cannot be determined or does not exist.
            if (executablePath == null || !Directory.Exists(executablePath))
                return;

            // Copies only when the source exists and no local copy does. File.Copy does not create
            // the LeitstandDotNet folder, so that folder must already exist or the copy throws to
            // the caller.
            if (File.Exists(executablePath + "\\lanveNiaEnumDescriptions.xml") && !File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet" ) + "\\lanveNiaEnumDescriptions.xml"))
            { File.Copy(executablePath + "\\lanveNiaEnumDescriptions.xml", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet" ) + "\\lanveNiaEnumDescriptions.xml", true); }
        }

        public static void CopyExcelFiles2Server()
        {
            var CurrentDataSourcePath = SettingsUtilityLayer.SettingsVfp.CurrentDataSourcePath;
            // Only an empty path is rejected here; a null path reaches Replace and throws to the
            // caller, because nothing in this method catches it.
            if (CurrentDataSourcePath == string.Empty)
                return;


            // ClickOnce network deployment or a valid MSI install selects LeitstandDotNetSettings,
            // and every other run uses the BETA folder. The MSI check runs only when the
            // application is not network deployed.
            string postfix = System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed ||  MSI.IsValidInstallation() ? "LeitstandDotNetSettings" : "LeitstandDotNetSettingsBETA";

            // The trailing "/" lets later code append file names directly, and the folder is
            // shared by all data source paths that differ only by CurrentDBFSID.
            var sEachServerPfadToReports = Path.Combine(CurrentDataSourcePath.Replace(SettingsUtilityLayer.SettingsVfp.CurrentDBFSID, ""), postfix + "/");
            var ExecutablePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // The source .xlsx files come from the lanveNiaExcel subfolder of the executable's
            // folder.
            ExecutablePath = Path.Combine(ExecutablePath, "lanveNiaExcel");

            if (!Directory.Exists(sEachServerPfadToReports))
                Directory.CreateDirectory(Path.Combine(CurrentDataSourcePath.Replace(SettingsUtilityLayer.SettingsVfp.CurrentDBFSID, ""), postfix + "/"));

            // Directory.GetFiles throws if lanveNiaExcel is missing; this method has no guard
            // or catch, so the exception reaches the caller.
            var sourceFiles = Directory.GetFiles(ExecutablePath, "*.xlsx").Select(Path.GetFileName);
            // Select keeps only the file names, so each name can be joined with either the source
            // folder or the target folder.
            foreach (var sourceFile in sourceFiles)
            {
                // The database ID goes before the extension, so Report.xlsx with ID "A1" becomes
                // ReportA1.xlsx, giving one copy per database in the shared folder; a copy that
                // already exists is left as it is.
                if (!File.Exists(Path.Combine(sEachServerPfadToReports, Path.GetFileNameWithoutExtension(sourceFile) + SettingsUtilityLayer.SettingsVfp.CurrentDBFSID + ".xlsx")))
                {
                    File.Copy(Path.Combine(ExecutablePath, sourceFile), Path.Combine(sEachServerPfadToReports, Path.GetFileNameWithoutExtension(sourceFile) + SettingsUtilityLayer.SettingsVfp.CurrentDBFSID + ".xlsx"));

                    if (File.Exists(Path.Combine(sEachServerPfadToReports, Path.GetFileNameWithoutExtension(sourceFile) + SettingsUtilityLayer.SettingsVfp.CurrentDBFSID + ".xlsx")))
                    {
                        try
                        {
                            // Clearing the attributes is best effort: a failure is ignored and the
                            // loop carries on.
                            File.SetAttributes(Path.Combine(sEachServerPfadToReports, Path.GetFileNameWithoutExtension(sourceFile) + SettingsUtilityLayer.SettingsVfp.CurrentDBFSID + ".xlsx"), FileAttributes.Normal);
                        }
                        catch (Exception)
                        {
                        }
                    }


                }
            }
        }

        public static void CopyReports2Local()
        {
            var ExecutablePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            ExecutablePath = Path.Combine(ExecutablePath, "lanveNiaReports");

            // Unlike the server copies, a missing lanveNiaReports folder simply ends this method.
            if (!Directory.Exists(ExecutablePath))
                return;

            var sourceFiles = Directory.GetFiles(ExecutablePath, "*.rst").Select(Path.GetFileName);
            foreach (var sourceFile in sourceFiles)
            {
                // Each .rst file is copied only if the user does not yet have a file of that name,
                // so local changes are kept.
                if (!File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet", sourceFile)))
                {
                    File.Copy(Path.Combine(ExecutablePath, sourceFile), Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet", sourceFile));

                    if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet", sourceFile)))
                    {
                        try
                        {
                            File.SetAttributes(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet", sourceFile), FileAttributes.Normal);
                        }
                        catch (Exception)
                        {
                        }
                    }


                }
            }
        }

        public static void CopyReports2Server()
        {
            var CurrentDataSourcePath = SettingsUtilityLayer.SettingsVfp.CurrentDataSourcePath;
            if (CurrentDataSourcePath == string.Empty)
                return;

            string postfix = System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed ||  MSI.IsValidInstallation() ? "LeitstandDotNetSettings" : "LeitstandDotNetSettingsBETA";

            var sEachServerPfadToReports = Path.Combine(CurrentDataSourcePath.Replace(SettingsUtilityLayer.SettingsVfp.CurrentDBFSID, ""), postfix + "/");
            var ExecutablePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            ExecutablePath = Path.Combine(ExecutablePath, "lanveNiaReports");

            // Directory.CreateDirectory also creates every missing parent of the server folder.
            if (!Directory.Exists(sEachServerPfadToReports))
                Directory.CreateDirectory(Path.Combine(CurrentDataSourcePath.Replace(SettingsUtilityLayer.SettingsVfp.CurrentDBFSID, ""), postfix + "/"));

            // As with the Excel files, a missing lanveNiaReports folder throws to the caller.
            var sourceFiles = Directory.GetFiles(ExecutablePath, "*.rst").Select(Path.GetFileName);
            foreach (var sourceFile in sourceFiles)
            {
                if (!File.Exists(Path.Combine(sEachServerPfadToReports, sourceFile)))
                {
                    File.Copy(Path.Combine(ExecutablePath, sourceFile), Path.Combine(sEachServerPfadToReports, sourceFile));

                    // The folder path ends in "/", so plain concatenation names the same file as
                    // Path.Combine does.
                    if (File.Exists(sEachServerPfadToReports + sourceFile))
                    {
                        try
                        {
                            File.SetAttributes(Path.Combine(sEachServerPfadToReports, sourceFile), FileAttributes.Normal);
                        }
                        catch (Exception)
                        {
                        }
                    }


                }
            }
        }

        public static void CopyTippsTrickslocal()
        {
            var executablePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            if (executablePath == null || !Directory.Exists(executablePath))
                return;

            FileInfo pFile = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet", "tippstricks.html"));
            // File.Copy with overwrite fails on a read-only target, so the read-only flag is
            // cleared first.
            if (pFile.Exists && (pFile.Attributes & FileAttributes.ReadOnly) != 0)
            {
                try
                {
                    File.SetAttributes(pFile.FullName, FileAttributes.Normal);
                }
                catch (Exception)
                { }
            }
            try
            {
                // Overwrites the local page on every call. A missing source or any other copy
                // failure is ignored, and the second page is still tried.
                File.Copy(executablePath + "\\TippsTricks\\tippstricks.html", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet") + "\\tippstricks.html", true);
            }
            catch (Exception)
            { }

            // The DotNet tips page goes through the same steps: clear the read-only flag, then
            // overwrite.
            FileInfo pFile2 = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet", "tippstricksDotNet.html"));
            if (pFile2.Exists && (pFile2.Attributes & FileAttributes.ReadOnly) != 0)
            {
                try
                {
                    File.SetAttributes(pFile2.FullName, FileAttributes.Normal);
                }
                catch (Exception)
                { }
            }
            try
            {
                File.Copy(executablePath + "\\TippsTricks\\tippstricksDotNet.html", Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet") + "\\tippstricksDotNet.html", true);
            }
            catch (Exception)
            { }
        }
    }
}
