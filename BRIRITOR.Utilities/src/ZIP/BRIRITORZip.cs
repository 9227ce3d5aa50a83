using System.IO;
using System.IO.Compression;
using System.Text;

namespace BRIRITOR.Utilities.ZIP
{
    /// <summary>Legt Dateien und Texte in einem ZIP-Archiv ab; xNew ersetzt ein vorhandenes Archiv.</summary>
    public class BRIRITORZip
    {
        /// <summary>Fügt die Datei unter ihrem Namen hinzu; sie wird auch gelesen, wenn ein anderer sie schreibend offen hält.</summary>
        public void AddToZip(string xZipPath, string xFile, bool xNew)
        {
            using (var lSource = new FileStream(xFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                AddToZip(xZipPath, Path.GetFileName(xFile), lSource, xNew);
            }
        }

        /// <summary>Fügt den Text (UTF-8) als Eintrag xEntryName hinzu.</summary>
        public void AddToZip(string xZipPath, string xEntryName, string xContent, bool xNew)
        {
            using (var lSource = new MemoryStream(Encoding.UTF8.GetBytes(xContent)))
            {
                AddToZip(xZipPath, xEntryName, lSource, xNew);
            }
        }

        private static void AddToZip(string xZipPath, string xEntryName, Stream xSource, bool xNew)
        {
            using (var lFile = new FileStream(xZipPath, xNew ? FileMode.Create : FileMode.OpenOrCreate))
            using (var lArchive = new ZipArchive(lFile, ZipArchiveMode.Update))
            {
                lArchive.GetEntry(xEntryName)?.Delete();
                using (Stream lEntry = lArchive.CreateEntry(xEntryName).Open())
                {
                    xSource.CopyTo(lEntry);
                }
            }
        }
    }
}
