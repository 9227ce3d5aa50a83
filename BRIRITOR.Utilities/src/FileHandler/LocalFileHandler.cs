using System;
using System.IO;
using System.Linq;

namespace BRIRITOR.Utilities.FileHandler
{
  /// <summary>
  /// FileHandler interface implementation for handling files located on the local drives.
  /// </summary>
  class LocalFileHandler : IFileHandler
  {
    #region FILE OPERATIONS

    /// <summary>
    /// Creates a file - if the file exists, it will be overwritten.
    /// </summary>
    /// <param name="xTargetUri">Uri to location on target</param>
    /// <param name="xFilename">Name of file</param>
    /// <param name="xFileContent">A stream containing the content of the file to create</param>
    /// <returns>True if file was created/overwritten, false otherwise</returns>
    public bool CreateFile(Uri xTargetUri, string xFilename, Stream xFileContent)
    {
      bool result = false;
      // Path.Combine ignores the folder when xFilename is rooted, so an absolute name writes
      // outside xTargetUri.
      string fullName = Path.Combine(xTargetUri.LocalPath, xFilename);
      Uri targetUri = null;
      if (Uri.TryCreate(fullName, UriKind.RelativeOrAbsolute, out targetUri))
      {
        bool create = true;
        // if file exists,we move it - because there will (perhaps) be a lock on the file,
        // but the file can be moved, and on the next Drop we can create a new file with same name
        if (FileExists(targetUri))
        {
          // The old file is renamed to name.bak, replacing an earlier .bak; if the move fails,
          // nothing is written and false is returned.
          create = WinApiHelper.MoveFile(fullName);
        }

        if (create)
        {
          Stream targetFileStream = File.Create(fullName);

          byte[] buffer = new byte[1024];
          bool stop = true;
          int read = 0;
          // Rewinds the source so content is copied from its start; the stream must be seekable.
          xFileContent.Position = 0;
          while (stop)
          {
            read = xFileContent.Read(buffer, 0, buffer.Length);
            // A final Write with read 0 writes nothing, so it is harmless before the loop ends.
            targetFileStream.Write(buffer, 0, read);
            if (read <= 0)
            {
              stop = false;
            }
          }

          targetFileStream.Flush();
          targetFileStream.Close();

          result = true;
        }
      }
      return result;
    }

    /// <summary>
    /// Creates a subfolder relative to xTargetUri. If it already exists, nothing will change.
    /// </summary>
    /// <param name="xTargetUri">Uri to location on target</param>
    /// <param name="xSubfolderName">Name of subfolder</param>
    /// <returns>The Uri to the new subfolder</returns>
    public Uri CreateSubfolder(Uri xTargetUri, string xSubfolderName)
    {
      Uri result = null;
      // GetFullPath resolves a relative path against the current directory of the process.
      string path = Path.GetFullPath(xTargetUri.LocalPath);
      if (Directory.Exists(path))
      {
        string subfolder = Path.Combine(path, xSubfolderName);
        if (Directory.Exists(subfolder))
        {
          // Both branches return the same URI; CreateDirectory also creates missing parents and
          // does nothing if the folder exists.
          Uri.TryCreate(subfolder, UriKind.RelativeOrAbsolute, out result);
        }
        else
        {
          Directory.CreateDirectory(subfolder);
          Uri.TryCreate(subfolder, UriKind.RelativeOrAbsolute, out result);
        }
      }
      return result;
    }

    /// <summary>
    /// Determines if a file exists
    /// </summary>
    /// <param name="xTargetUri">Path and name of file.
    /// If filename consist only of a path, the file existence check will fail.</param>
    /// <returns>True if the file exists, otherwise false</returns>
    public bool FileExists(Uri xTargetUri)
    {
      return File.Exists(xTargetUri.LocalPath);
    }

    /// <summary>
    /// Determines if a file exists
    /// </summary>
    /// <param name="xTargetUri">Path to file</param>
    /// <param name="xFilename">Name of file</param>
    /// <returns>True if the file exists, otherwise false</returns>
    public bool FileExists(Uri xTargetUri, string xFilename)
    {
      return File.Exists(Path.Combine(xTargetUri.LocalPath, xFilename));
    }

    /// <summary>
    /// Gets a specific file on a location on the target
    /// </summary>
    /// <param name="xTargetUri">Path to file</param>
    /// <param name="xFilename">Name of file</param>
    /// <returns>The file as a Stream or null if retrieval failed</returns>
    public Stream GetFile(Uri xTargetUri, string xFilename)
    {
      // Throws FileNotFoundException for a missing file instead of returning null; files of 2 GB
      // or more overflow in Convert.ToInt32.
      FileStream xFile = new FileStream(Path.Combine(xTargetUri.LocalPath, xFilename), FileMode.Open,
        FileAccess.Read);

      BinaryReader reader = new BinaryReader(xFile);
      byte[] bytes = reader.ReadBytes(Convert.ToInt32(xFile.Length));
      reader.Close();
      xFile.Close();

      return new MemoryStream(bytes);
    }

    /// <summary>
    /// Lists all files located in the directory specified by xTargetUri
    /// </summary>
    /// <param name="xTargetUri">Path to directory</param>
    /// <returns>An array with filenames - null if xTargetUri is invalid</returns>
    public String[] GetFileListFromPath(Uri xTargetUri)
    {
      string[] result = null;
      if (Directory.Exists(xTargetUri.LocalPath))
      {
        // Only top-level files; names are stripped to file name plus extension.
        string[] fileList = Directory.GetFiles(xTargetUri.LocalPath, "*.*", System.IO.SearchOption.TopDirectoryOnly);
        int length = fileList.Count<String>();
        result = new string[length];
        for (int i = 0; i < length; i++)
        {
          string fileName = Path.GetFileName(fileList[i]);
          result[i] = fileName;
        }
      }

      return result;
    }

    /// <summary>
    /// Gets the datetime of the last modification of a file.
    /// </summary>
    /// <param name="xTargetUri">Path to file</param>
    /// <returns>Date and time for last modification (in Universal time - UTC) or DateTime.MaxValue if not found</returns>
    public DateTime GetLastWriteTimeUtc(Uri xTargetUri)
    {
      DateTime result = DateTime.MaxValue;
      if (FileExists(xTargetUri))
      {
        // Only reached when the file exists, so the method never returns the 1601 placeholder
        // File.GetLastWriteTimeUtc gives for missing files.
        result = File.GetLastWriteTimeUtc(xTargetUri.LocalPath);
      }
      return result;
    }

    /// <summary>
    /// Gets all subfolder names in a specific path - if path contains no subfolders, the result will contain no data
    /// </summary>
    /// <param name="xTargetUri">Path to folder to check</param>
    /// <returns>A list of names of subfolders in parameter folder path</returns>
    public String[] GetSubfolderListFromPath(Uri xTargetUri)
    {
      string[] result = null;
      if (Directory.Exists(xTargetUri.LocalPath))
      {
        // Returns null when the folder is missing and an empty array when it has no subfolders.
        string[] subfolderList = Directory.GetDirectories(xTargetUri.LocalPath);
        int length = subfolderList.Count<String>();
        result = new string[length];
        for (int i = 0; i < length; i++)
        {
          string folderName = Path.GetFileName(subfolderList[i]);
          result[i] = folderName;
        }
      }

      return result;
    }
    #endregion FILE OPERATIONS
  }
}
