using System;
using System.IO;
using System.Linq;

namespace BRIRITOR.Utilities.FileHandler
{
  /// <summary>
  /// FileHandler interface implementation for handling files located on UNC Shares (network shared drives).
  /// </summary>
  class UncFileHandler : IFileHandler  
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

      // Connect to share - this will take <username> and <password> from the alias for the share selected
      if (WinApiHelper.ConnectToUncShare(Path.GetPathRoot(xTargetUri.LocalPath), "", "", ""))
      {
        string fullName = Path.Combine(xTargetUri.LocalPath, xFilename);

        Uri targetUri = null;
        if (Uri.TryCreate(fullName, UriKind.RelativeOrAbsolute, out targetUri))
        {
          // The return value is ignored; this call only reconnects to the share, and an existing
          // file is overwritten by File.Create.
          FileExists(targetUri);
          Stream targetFileStream = File.Create(fullName);
          
          byte[] buffer = new byte[1024];
          bool stop = true;
          int read = 0;
          // Position is reset to the start when the stream supports seeking, so the whole content
          // is copied.
          if (xFileContent.CanSeek)
          {
            xFileContent.Position = 0;
          }
          while (stop)
          {
            read = xFileContent.Read(buffer, 0, buffer.Length);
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
      // Connect to share - this will take <username> and <password> from the alias for the share selected
      if (WinApiHelper.ConnectToUncShare(Path.GetPathRoot(xTargetUri.LocalPath), "", "", ""))
      {
        string path = Path.GetFullPath(xTargetUri.LocalPath);
        if (Directory.Exists(path))
        {
          string subfolder = Path.Combine(path, xSubfolderName);
          if (Directory.Exists(subfolder))
          {
            Uri.TryCreate(subfolder, UriKind.RelativeOrAbsolute, out result);
          }
          else
          {
            Directory.CreateDirectory(subfolder);
            Uri.TryCreate(subfolder, UriKind.RelativeOrAbsolute, out result);
          }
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
      bool result = false;
      // Connect to share - this will take <username> and <password> from the alias for the share selected
      result = WinApiHelper.ConnectToUncShare(Path.GetPathRoot(xTargetUri.LocalPath), "", "", "");
      if (result) 
      {
        result = File.Exists(xTargetUri.LocalPath);
      }
      return result;
    }

    /// <summary>
    /// Determines if a file exists
    /// </summary>
    /// <param name="xTargetUri">Path to file</param>
    /// <param name="xFilename">Name of file</param>
    /// <returns>True if the file exists, otherwise false</returns>
    public bool FileExists(Uri xTargetUri, string xFilename)
    {
      bool result = false;
      // Connect to share - this will take <username> and <password> from the alias for the share selected
      result = WinApiHelper.ConnectToUncShare(Path.GetPathRoot(xTargetUri.LocalPath), "", "", "");
      if (result)
      {
        result = File.Exists(Path.Combine(xTargetUri.LocalPath, xFilename));
      }
      return result;
    }

    /// <summary>
    /// Gets a specific file on a location on the target
    /// </summary>
    /// <param name="xTargetUri">Path to file</param>
    /// <param name="xFilename">Name of file</param>
    /// <returns>The file as a Stream or null if retrieval failed</returns>
    public Stream GetFile(Uri xTargetUri, string xFilename)
    {
      MemoryStream result = null;

      Uri targetUri = null;
      // The result is not checked; if the name cannot be resolved, targetUri is null and LocalPath
      // throws after a successful connect.
      Uri.TryCreate(Path.Combine(xTargetUri.LocalPath, xFilename), UriKind.RelativeOrAbsolute, out targetUri);

      // Connect to share - this will take <username> and <password> from the alias for the share selected
      if (WinApiHelper.ConnectToUncShare(Path.GetPathRoot(xTargetUri.LocalPath), "", "", ""))
      {
        // A missing file throws FileNotFoundException here; null is returned only when the share
        // connection fails.
        FileStream file = new FileStream(targetUri.LocalPath,FileMode.Open,FileAccess.Read);

        BinaryReader reader = new BinaryReader(file);
        byte[] bytes = reader.ReadBytes(Convert.ToInt32(file.Length));
        reader.Close();
        file.Close();

        result = new MemoryStream(bytes);
      }

      return result;
    }

    /// <summary>
    /// Lists all files located in the directory specified by xTargetUri
    /// </summary>
    /// <param name="xTargetUri">Path to directory</param>
    /// <returns>An array with filenames - null if xTargetUri is invalid</returns>
    public String[] GetFileListFromPath(Uri xTargetUri)
    {
      string[] result = null;
      
      // Connect to share - this will take <username> and <password> from the alias for the share selected
      if (WinApiHelper.ConnectToUncShare(Path.GetPathRoot(xTargetUri.LocalPath), "", "", "") &&
        Directory.Exists(xTargetUri.LocalPath))
      {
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
      if (WinApiHelper.ConnectToUncShare(Path.GetPathRoot(xTargetUri.LocalPath), "", "", "") &&
        FileExists(xTargetUri))
      {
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
      // Connect to share - this will take <username> and <password> from the alias for the share selected
      if (WinApiHelper.ConnectToUncShare(Path.GetPathRoot(xTargetUri.LocalPath), "", "", "") &&
        Directory.Exists(xTargetUri.LocalPath))
      {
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
