/*
 * Path helpers. They resolve file names against the application's startup directory, split
 * semicolon-separated file lists, filter paths by extension without regard to case, and find a
 * file name not yet used on disk by adding _1, _2 and so on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace BRIRITOR.Definitions.TypeExtension
{
    public static class FileExtensions
    {
        public static string GetAbsolutePath(string xPath)
        {
            // A bare name such as a.txt is combined with the startup directory. A relative path
            // with a directory part, such as sub\a.txt, comes back unchanged. A rooted path goes
            // to Path.Combine, which returns it as given.
            if (!String.IsNullOrEmpty(Path.GetDirectoryName(xPath)) && !Path.IsPathRooted(xPath))
            {
                return xPath;
            }
            return Path.Combine(Application.StartupPath, xPath);
        }

        public static string[] GetFiles(string xFileList)
        {
            // Entries are neither trimmed nor filtered, so spaces and empty entries pass to
            // GetAbsolutePath as they are.
            string[] vFiles = xFileList.Split(';');

            for (int i = 0; i < vFiles.Length; i++)
            {
                vFiles[i] = GetAbsolutePath(vFiles[i]);
            }

            return vFiles;
        }

        public static IEnumerable<string> GetFilesByExtension(this IEnumerable<string> xFiles, string xExtension)
        {
            if (String.IsNullOrEmpty(xExtension))
                return xFiles;

            // A missing leading dot is added, so txt matches the .txt that Path.GetExtension
            // returns.
            if (xExtension[0] != '.')
                xExtension = "." + xExtension;

            // The filter runs lazily, so it is applied only when the result is enumerated.
            return xFiles.Where(xFile => xExtension.Equals(Path.GetExtension(xFile), StringComparison.OrdinalIgnoreCase));
        }

        public static String GetNextFileName(String xFullPath)
        {
            String vPath = Path.GetDirectoryName(xFullPath);
            String vFileName = Path.GetFileNameWithoutExtension(xFullPath);
            String vExtension = Path.GetExtension(xFullPath);

            // For example, C:\d\rep.pdf is split into C:\d\rep and .pdf.
            return GetNextFileName(Path.Combine(vPath, vFileName), vExtension);
        }

        public static String GetNextFileName(String xFileName, String xExtension)
        {
            //Name wird wenn noetig um _x erweitert, wobei x hochgezaehlt wird
            if (File.Exists(xFileName + xExtension))
            {
                int vN;
                // Tries _1, _2 and onward until a name is free. If rep.pdf and rep_1.pdf exist,
                // the result is rep_2.pdf.
                for (vN = 1; File.Exists(xFileName + "_"+vN.ToString() + xExtension); vN++)
                {
                    //do nothing
                }
                xFileName = xFileName + "_" + vN.ToString();
            }
            // If the plain name is free, it is returned with only the extension appended.
            xFileName = xFileName + xExtension;
            return xFileName;
        }

    }
}
