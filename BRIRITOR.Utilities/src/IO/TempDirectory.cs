/*
 * Provides a disposable scratch folder. The constructor creates a randomly named directory under
 * the temp path, AddFiles copies files into it, and Dispose deletes the directory with all its
 * content, which makes it fit a using block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace BRIRITOR.Utilities.IO
{
    public class TempDirectory : IDisposable
    {
        public string Path { get; }

        public TempDirectory()
        {
            this.Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());
            Directory.CreateDirectory(this.Path);
        }

        public IEnumerable<string> AddFiles(string xFolder)
        {
            List<string> files = new List<string>();
            // Only files directly inside xFolder are copied, not its subfolders. Files with the
            // same name are overwritten, and the returned list holds the new paths.
            foreach (String file in Directory.GetFiles(xFolder))
            {
                String fileName = System.IO.Path.GetFileName(file);
                if (fileName != null)
                {
                    String destFile = System.IO.Path.Combine(this.Path, fileName);
                    File.Copy(file, destFile, true);
                    files.Add(destFile);
                }
            }
            return files;
        }

        public void Dispose()
        {
            Directory.Delete(this.Path, true);
        }
    }
}
