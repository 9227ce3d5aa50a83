/*
 * Copies, checks and reads files through IFileHandler implementations that are chosen by the URI
 * scheme of each path string. Each public method except GetTempFileName first parses its string
 * with Uri.TryCreate, asks Create for a handler and then delegates to it. A parse failure or a
 * missing handler usually ends in a neutral result, such as false, null, an empty ServerManifest
 * or DateTime.MaxValue, rather than an exception. CopyFilesToDirectory streams files from a source
 * handler to a target handler and recurses into subfolders. GetTempFileName works only on the
 * local temp folder and reserves a fresh empty file.
 */
using System;
using System.Linq;
using System.IO;
using BRIRITOR.Definitions;

namespace BRIRITOR.Utilities.FileHandler
{
    public static class FileHandler
    {
        /// <summary>
        /// 1) Quell- und Zielverzeichnis müßen vorhanden sein
        /// 2) Dateien im Zielverzeichnis werden überschrieben
        /// </summary>
        /// <param name="xSourceDirectory">Quelle</param>
        /// <param name="xTargetDirectory">Ziel</param>
        /// <param name="xCopySubfolders">Unterverzeichnisse einbeziehen</param>
        public static bool CopyFilesToDirectory(string xSourceDirectory, string xTargetDirectory, bool xCopySubfolders)
        {
            Uri tSource;
            if (!Uri.TryCreate(xSourceDirectory, UriKind.RelativeOrAbsolute, out tSource))
            {
                return false;
            }
            Uri tTarget;
            if (!Uri.TryCreate(xTargetDirectory, UriKind.RelativeOrAbsolute, out tTarget))
            {
                return false;
            }
            // Source and target may get different handlers, for example a local source folder and
            // an FTP target, because each URI picks its own.
            IFileHandler tSourceHandler = Create(tSource);
            IFileHandler tTargetHandler = Create(tTarget);
            if (tSourceHandler == null || tTargetHandler == null)
            {
                return false;
            }
            // Dateien auf dem Server werden überschrieben
            string[] tFilenameList = tSourceHandler.GetFileListFromPath(tSource);

            // Each file is read as a stream from the source and written under the same name into
            // the target. The stream is closed right after CreateFile returns, so the target
            // handler has to finish reading it inside that call.
            for (int i = 0; i < tFilenameList.Count(); i++)
            {
                Stream tFileStream = tSourceHandler.GetFile(tSource, tFilenameList[i]);
                tTargetHandler.CreateFile(tTarget, tFilenameList[i], tFileStream);
                tFileStream.Close();
            }

            //nur Dateien im Root des Repositories
            if (!xCopySubfolders)
            {
                // Without subfolders the copy ends after the files at the top level of the source.
                return true;
            }

            // vorhandene Unterverzeichnisse am Quellort durchsuchen
            string[] tSubfolderList = tSourceHandler.GetSubfolderListFromPath(tSource);

            if (tSubfolderList == null)
            {
                // A null subfolder list from the handler counts as no subfolders, so the copy
                // still succeeds.
                return true;
            }

            for (int i = 0; i < tSubfolderList.Count(); i++)
            {
                //Subordner auf dem Server erzeugen
                string tSubfolderPathRelative = tTargetHandler.CreateSubfolder(tTarget, tSubfolderList[i]).LocalPath;
                // The recursive call copies from the source subfolder into the LocalPath of the
                // Uri that the target handler returned when it created the matching folder. It
                // passes true so that deeper levels are copied as well.
                string tSubfolderPathAbsolute = Path.Combine(tSource.LocalPath, tSubfolderList[i]);
                CreateSubfolder(xSourceDirectory, tSubfolderList[i]);
                if (!CopyFilesToDirectory(tSubfolderPathAbsolute, tSubfolderPathRelative, true))
                {
                    // The first failing subfolder aborts with false, and files and folders copied
                    // before it stay in place.
                    return false;
                }
            }
            return true;
        }

        public static IFileHandler Create(Uri xUri)
        {
            IFileHandler tFileHandler = null;

            // For example, "\\server\share\dir" parses to a UNC file URI and gets UncFileHandler,
            // while "C:\data" gets LocalFileHandler. An ftp URI gets FtpFileHandler and an http
            // URI gets HttpFileHandler. Any other scheme, https included, leaves the result null.
            if (xUri.Scheme == Uri.UriSchemeFile)
            {
                if (xUri.Scheme == Uri.UriSchemeFtp)
                {
                    tFileHandler = new FtpFileHandler();
                }
                else if (xUri.Scheme == Uri.UriSchemeHttp)
                {
                    tFileHandler = new HttpFileHandler();
                }
                else if (xUri.IsUnc == true)
                {
                    tFileHandler = new UncFileHandler();
                }
                else
                {
                    tFileHandler = new LocalFileHandler();
                }
            }
            else if (xUri.Scheme == Uri.UriSchemeFtp)
            {
                tFileHandler = new FtpFileHandler();
            }
            else if (xUri.Scheme == Uri.UriSchemeHttp)
            {
                tFileHandler = new HttpFileHandler();
            }

            return tFileHandler;
        }

        public static bool CreateSubfolder(string xRoot, string xSubfolderName)
        {
            Uri tRootUri;
            if (!Uri.TryCreate(xRoot, UriKind.RelativeOrAbsolute, out tRootUri))
            {
                return false;
            }

            IFileHandler tHandler = Create(tRootUri);
            if (tHandler == null)
            {
                return false;
            }

            // The handler signals a created folder by returning its Uri, and a null return means
            // creation failed.
            if (tHandler.CreateSubfolder(tRootUri, xSubfolderName) == null)
            {
                return false;
            }

            return true;
        }

        public static bool FileExists(string xFilename)
        {
            Uri tFilePath;
            if (!Uri.TryCreate(xFilename, UriKind.RelativeOrAbsolute, out tFilePath))
            {
                return false;
            }

            // A path whose scheme has no handler is reported as not existing rather than raising
            // an error.
            IFileHandler tHandler = Create(tFilePath);
            if (tHandler == null)
            {
                return false;
            }

            return tHandler.FileExists(tFilePath);
        }

        public static string[] GetDirectoryContent(string xDirectory)
        {
            Uri tFilePath;
            if (!Uri.TryCreate(xDirectory, UriKind.RelativeOrAbsolute, out tFilePath))
            {
                return null;
            }

            // Returns null when the string can't be parsed; otherwise returns the file names that
            // the handler lists for that path.
            return Create(tFilePath).GetFileListFromPath(tFilePath);
        }

        public static DateTime GetLastWriteTimeUtc(string xFilename)
        {
            // DateTime.MaxValue stands for an unknown time when the path can't be parsed or no
            // handler fits; otherwise the handler supplies the UTC value.
            DateTime tFileChanged = DateTime.MaxValue;
            Uri tFilePath;
            if (!Uri.TryCreate(xFilename, UriKind.RelativeOrAbsolute, out tFilePath))
            {
                return tFileChanged;
            }

            IFileHandler tHandler = Create(tFilePath);
            if (tHandler == null)
            {
                return tFileChanged;
            }

            return tHandler.GetLastWriteTimeUtc(tFilePath);
        }

        public static ServerManifest GetServerManifestFile(string xDirectory, string xFilename, Version xClientVersion)
        {
            // The manifest starts empty and is only filled when the file exists and can be
            // fetched, so the caller always gets an instance and never null.
            ServerManifest tManifest = new ServerManifest();

            if (!FileExists(Path.Combine(xDirectory, xFilename)))
            {
                return tManifest;
            }

            Uri tUpdateURL;
            if (!Uri.TryCreate(xDirectory, UriKind.RelativeOrAbsolute, out tUpdateURL))
            {
                return tManifest;
            }

            IFileHandler tHandler = Create(tUpdateURL);
            if (tHandler == null)
            {
                return tManifest;
            }

            // The handler fetches the file by directory URI plus file name, and
            // ServerManifest.Load reads the manifest from the stream it returns.
            Stream tManifestFile = tHandler.GetFile(tUpdateURL, xFilename);
            tManifest.Load(tManifestFile);

            return tManifest;
        }


        public static string GetTempFileName(string extension)
        {
            string tempFileName;
            int attempts = 0;

            // Up to ten random names are tried in the user's temp folder. FileMode.CreateNew fails
            // with an IOException when a name is already taken, so the returned path names a newly
            // created empty file that the caller then owns. For example, extension "csv" turns a
            // random name like x3k9q2ab.w1e into x3k9q2ab.csv.
            do
            {
                tempFileName = Path.GetRandomFileName();
                tempFileName = Path.ChangeExtension(tempFileName, extension);
                tempFileName = Path.Combine(Path.GetTempPath(), tempFileName);

                //HACK instead of File.Exist(tempFileName): Breaks the loop even if a file with the same name still exists because of other locks.
                try
                {
                    using (FileStream fileStream = new FileStream(tempFileName, FileMode.CreateNew)) { }
                    break;
                }
                catch (IOException ex)
                {
                    // attempts counts failures in a row, so the tenth IOException ends the loop
                    // with a new IOException that wraps the last one. Other exceptions, such as
                    // UnauthorizedAccessException, are not caught and leave at once.
                    if (++attempts == 10)
                        throw new IOException("No unique temporary file name is available.", ex);
                }
            } while (true);

            return tempFileName;
        }
    }
}
