using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using log4net;

namespace BRIRITOR.Utilities.FileHandler
{
  /// <summary>
  /// FileHandler interface implementation for handling files located on an FTP server.
  /// </summary>
  class FtpFileHandler : IFileHandler
  {
    private ILog Logger = LogManager.GetLogger(typeof(FtpFileHandler));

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
      bool result;

      Uri targetUri;
      if (!Uri.TryCreate(xTargetUri, xFilename, out targetUri) || targetUri.Scheme != Uri.UriSchemeFtp)
      {
        return false;
      }

      FtpWebRequest request = (FtpWebRequest)WebRequest.Create(targetUri);
      request.Method = WebRequestMethods.Ftp.UploadFile;
      // KeepAlive false closes the control connection after each request, so no connection is left
      // open between calls.
      request.KeepAlive = false;

      // The request stream is opened before ContentLength is set; for FTP uploads the length is
      // not needed to send the data.
      Stream remoteStream = request.GetRequestStream();

      // Buffers the whole content from its start, so it needs a seekable stream with a Length;
      // the Read count is ignored, so a short read uploads trailing zeros.
      byte[] buffer = new byte[xFileContent.Length];
      xFileContent.Position = 0;
      xFileContent.Read(buffer, 0, buffer.Length);
      request.ContentLength = buffer.Length;

      remoteStream.Write(buffer, 0, buffer.Length);
      remoteStream.Close();

      // Non-success FTP replies make GetResponse throw WebException, which is not caught here; the
      // false branch only covers success codes other than FileActionOK and ClosingData.
      FtpWebResponse response = (FtpWebResponse)request.GetResponse();
      
      if (response.StatusCode == FtpStatusCode.FileActionOK || response.StatusCode == FtpStatusCode.ClosingData)
      {
        result = true;
      }
      else
      {
        result = false;
      }
      
      response.Close();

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
      Uri targetUri = null;
      // Returns null if the name does not resolve to an ftp URI; an existing folder makes
      // MakeDirectory fail with a WebException, which is not caught.
      if (Uri.TryCreate(xTargetUri, xSubfolderName, out targetUri) && targetUri.Scheme == Uri.UriSchemeFtp)
      {
        FtpWebRequest request = (FtpWebRequest)WebRequest.Create(targetUri);
        request.KeepAlive = false;
        request.Method = WebRequestMethods.Ftp.MakeDirectory;

        FtpWebResponse response = (FtpWebResponse)request.GetResponse();

        // The response is not closed on this path.
        if (response.StatusCode == FtpStatusCode.PathnameCreated)
        {
          result = targetUri;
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
      // No scheme check: an http URI makes the cast to FtpWebRequest throw InvalidCastException.
      FtpWebRequest request = (FtpWebRequest)WebRequest.Create(xTargetUri);
      request.KeepAlive = false;
      return FileExists(request);
    }

    /// <summary>
    /// Determines if a file exists
    /// </summary>
    /// <param name="xTargetUri">Path to file</param>
    /// <param name="xFilename">Name of file</param>
    /// <returns>True if the file exists, otherwise false</returns>
    public bool FileExists(Uri xTargetUri, string xFilename)
    {
      FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(xTargetUri, xFilename));
      request.KeepAlive = false;
      return FileExists(request);
    }

    /// <summary>
    /// Gets a specific file on a location on the target
    /// </summary>
    /// <param name="xTargetUri">Path to file</param>
    /// <param name="xFilename">Name of file</param>
    /// <returns>The file as a Stream or null if retrieval failed</returns>
    public Stream GetFile(Uri xTargetUri, string xFilename)
    {
      Uri targetUri;
      if (!Uri.TryCreate(xTargetUri, xFilename, out targetUri) || targetUri.Scheme != Uri.UriSchemeFtp)
      {
        return null;
      }

      FtpWebRequest request = (FtpWebRequest)WebRequest.Create(targetUri);
      request.KeepAlive = false;
      request.Method = WebRequestMethods.Ftp.DownloadFile;

      FtpWebResponse response;
      
      try
      {
        // Only this call is guarded; transfer errors while reading the stream below still throw.
        response = (FtpWebResponse)request.GetResponse();
      }
      catch (WebException ex)
      {
        Logger.Warn("Exception getting file " + xFilename, ex);
        return null;
      }

      Stream responseStream = response.GetResponseStream();

      if (responseStream == null)
      {
        return null;
      }

      Stream result = new MemoryStream();
      // Copies the download into memory so the connection can be closed before returning; the
      // returned stream is positioned at its start.
      byte[] buffer = new byte[1024];
      bool stop = false;
      while (!stop)
      {
        int read = responseStream.Read(buffer, 0, buffer.Length);
        if (read == 0)
        {
          stop = true;
        }
        else
        {
          result.Write(buffer, 0, read); 
        }
      }
      
      result.Position = 0;
      responseStream.Close();
      response.Close();

      return result;
    }

    /// <summary>
    /// Lists all files located in the directory specified by xTargetUri
    /// </summary>
    /// <param name="xTargetUri">Path to directory</param>
    /// <returns>An array with filenames - null if xTargetUri is invalid</returns>
    public String[] GetFileListFromPath(Uri xTargetUri)
    {
      if (xTargetUri.Scheme == Uri.UriSchemeFtp)
      {
        FtpWebRequest request = (FtpWebRequest)WebRequest.Create(xTargetUri);
        // ListDirectory returns bare names, files and folders alike, one per line; the subfolders
        // are taken out before returning. KeepAlive is left on its default here.
        request.Method = WebRequestMethods.Ftp.ListDirectory;

        FtpWebResponse response;
        try
        {
          response = (FtpWebResponse)request.GetResponse();
        }
        catch (WebException)
        {
          return null;
        }

        List<string> names = new List<string>();

        Stream responseStream = response.GetResponseStream();
        if (responseStream != null)
        {
          StreamReader reader = new StreamReader(responseStream); // NOSONAR

          while (!reader.EndOfStream)
          {
            names.Add(reader.ReadLine());
          }

          reader.Close();
        }

        response.Close();

        return names.Except(GetSubfolderListFromPath(xTargetUri)).ToArray();
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Gets the datetime of the last modification of a file.
    /// </summary>
    /// <param name="xTargetUri">Path to file</param>
    /// <returns>Date and time for last modification (in Universal time - UTC) or DateTime.MaxValue if not found</returns>
    public DateTime GetLastWriteTimeUtc(Uri xTargetUri)
    {
      // MaxValue is the not-found value, shared with the other handlers.
      DateTime result = DateTime.MaxValue;

      if (xTargetUri.Scheme == Uri.UriSchemeFtp)
      {
        FtpWebRequest request = (FtpWebRequest)WebRequest.Create(xTargetUri);
        request.KeepAlive = false;
        request.Method = WebRequestMethods.Ftp.GetDateTimestamp;

        // A missing file makes GetResponse throw instead of returning MaxValue.
        FtpWebResponse response = (FtpWebResponse)request.GetResponse();

        // The timestamp is carried in LastModified as local time and is converted to UTC.
        result = response.LastModified.ToUniversalTime();
        response.Close();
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
      // The detailed listing tells folders from files: Unix servers start a folder's line with
      // "d", DOS-style servers put "<DIR>" before its name. The loop stops at the first empty line.
      List<string> names = new List<string>();

      FtpWebRequest request = (FtpWebRequest)WebRequest.Create(xTargetUri);
      request.Method = WebRequestMethods.Ftp.ListDirectoryDetails;

      // The response object is not disposed, only its stream through the reader.
      using (StreamReader reader = new StreamReader((request.GetResponse() as FtpWebResponse).GetResponseStream()))
      {
        string name = reader.ReadLine();
        while (!string.IsNullOrEmpty(name))
        {
          Match folder = Regex.Match(name, @"^d(?:\S+\s+){8}(.+)$|^\S+\s+\S+\s+<DIR>\s+(.+)$");
          if (folder.Success)
          {
            names.Add(folder.Groups[1].Success ? folder.Groups[1].Value : folder.Groups[2].Value);
          }
          name = reader.ReadLine();
        }
      }
      return names.ToArray();
    }

    #endregion FILE OPERATIONS

    #region PRIVATE METHODS

    /// <summary>
    /// Determines if a file exists on an FTP server
    /// </summary>
    /// <param name="xRequest">FTPWebRequest containing path and filename</param>
    /// <returns>True if file exists, otherwise false</returns>
    static bool FileExists(FtpWebRequest xRequest)
    {
      // MDTM (GetDateTimestamp) is used as a probe; servers reply 550 for a missing file, which
      // maps to ActionNotTakenFileUnavailable.
      xRequest.Method = WebRequestMethods.Ftp.GetDateTimestamp;
      try
      {
        FtpWebResponse response = xRequest.GetResponse() as FtpWebResponse;
        response.Close();
        return true;
      }
      catch (WebException e)
      {
        // e.Response is null for connection-level failures; those are rethrown below.
        FtpWebResponse response = e.Response as FtpWebResponse;
        if (response != null && response.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
        {
          return false;
        }
        // if we end here we have an error we really should know something about
        throw;
      }
    }

    #endregion PRIVATE METHODS
  }
}
