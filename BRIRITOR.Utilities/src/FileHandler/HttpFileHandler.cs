using System;
using System.IO;
using System.Net;

namespace BRIRITOR.Utilities.FileHandler
{
  /// <summary>
  /// Interface implementation for accessing files on a HTTP Server
  /// </summary>
  partial class HttpFileHandler : IFileHandler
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
      // This handler has no CreateSubfolder, GetFileListFromPath or GetSubfolderListFromPath here;
      // the class is partial.
      bool result = false;

      Uri targetUri = null;
      // The scheme test admits only http URIs, which WebRequest.Create turns into an
      // HttpWebRequest; for other URIs the method returns false.
      if (Uri.TryCreate(xTargetUri, xFilename, out targetUri) && targetUri.Scheme == Uri.UriSchemeHttp)
      {
        HttpWebRequest request = WebRequest.Create(targetUri) as HttpWebRequest;
        request.Method = WebRequestMethods.Http.Put;

        byte[] buffer = new byte[xFileContent.Length];
        xFileContent.Position = 0;
        xFileContent.Read(buffer, 0, buffer.Length);
        request.ContentLength = buffer.Length;
        Stream remoteStream = request.GetRequestStream();
        remoteStream.Write(buffer, 0, buffer.Length);
        remoteStream.Close();

        HttpWebResponse response = request.GetResponse() as HttpWebResponse;
        // A PUT answers 201 for a new file and 204 for an overwritten one.
        if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Created || response.StatusCode == HttpStatusCode.NoContent)
        {
          result = true;
        }
        response.Close();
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
      return FileExists(WebRequest.Create(xTargetUri) as HttpWebRequest);
    }

    /// <summary>
    /// Determines if a file exists
    /// </summary>
    /// <param name="xTargetUri">Path to file</param>
    /// <param name="xFilename">Name of file</param>
    /// <returns>True if the file exists, otherwise false</returns>
    public bool FileExists(Uri xTargetUri, string xFilename)
    {
      return FileExists(WebRequest.Create(new Uri(xTargetUri, xFilename)) as HttpWebRequest);
    }

    /// <summary>
    /// Gets a specific file on a location on the target
    /// </summary>
    /// <param name="xTargetUri">Path to file</param>
    /// <param name="xFilename">Name of file</param>
    /// <returns>The file as a Stream or null if retrieval failed</returns>
    public Stream GetFile(Uri xTargetUri, string xFilename)
    {
      Stream result = null;

      Uri targetUri = null;
      // Only plain http is accepted; https URIs return null.
      if (Uri.TryCreate(xTargetUri, xFilename, out targetUri) && targetUri.Scheme == Uri.UriSchemeHttp)
      {
        HttpWebRequest request = WebRequest.Create(targetUri) as HttpWebRequest;

        // Unlike the FTP handler, errors here are not caught: a 404 throws WebException to the
        // caller.
        HttpWebResponse response = request.GetResponse() as HttpWebResponse;
        Stream responseStream = response.GetResponseStream();

        // The stream is rewound after copying, so callers can read it from its start.
        result = new MemoryStream();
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
      if (xTargetUri.Scheme == Uri.UriSchemeHttp)
      {
        HttpWebRequest request = WebRequest.Create(xTargetUri) as HttpWebRequest;
        // A full GET is sent only to read the Last-Modified header; the body is not read.
        request.Method = "GET";
        HttpWebResponse response = request.GetResponse() as HttpWebResponse;
        // LastModified is in local time, and equals the current time when the server sends no
        // header; it is returned without a UTC conversion.
        result = response.LastModified;
        response.Close();
      }
      return result;
    }

    #endregion FILE OPERATIONS

    #region PRIVATE METHODS

    /// <summary>
    /// Determines if a file exists on an Http location
    /// </summary>
    /// <param name="xRequest">HttpWebRequest containing path and filename</param>
    /// <returns>True if file exists, otherwise false</returns>
    static bool FileExists(HttpWebRequest xRequest)
    {
      // GET downloads the body just to check existence; any status other than 404, or a null
      // e.Response, throws.
      xRequest.Method = WebRequestMethods.Http.Get;
      try
      {
        HttpWebResponse response = xRequest.GetResponse() as HttpWebResponse;
        response.Close();
        return true;
      }
      catch (WebException e)
      {
        HttpWebResponse response = e.Response as HttpWebResponse;
        if (response != null && response.StatusCode == HttpStatusCode.NotFound)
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
