using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace BRIRITOR.Utilities.FileHandler
{
  /// <summary>
  /// Folder operations on an HTTP server: listings are read from the server's directory index
  /// page (its links), folders are created with the WebDAV MKCOL method.
  /// </summary>
  partial class HttpFileHandler
  {
    /// <summary>
    /// Creates a subfolder relative to xTargetUri. If it already exists (405), nothing changes.
    /// </summary>
    /// <returns>The Uri to the subfolder, null if the server refused it</returns>
    public Uri CreateSubfolder(Uri xTargetUri, string xSubfolderName)
    {
      Uri targetUri;
      if (!Uri.TryCreate(xTargetUri, xSubfolderName.TrimEnd('/') + "/", out targetUri) || targetUri.Scheme != Uri.UriSchemeHttp)
      {
        return null;
      }

      HttpWebRequest request = (HttpWebRequest)WebRequest.Create(targetUri);
      request.Method = "MKCOL";
      try
      {
        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
        {
          return response.StatusCode == HttpStatusCode.Created ? targetUri : null;
        }
      }
      catch (WebException e) when ((e.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.MethodNotAllowed)
      {
        return targetUri;
      }
    }

    /// <summary>
    /// Lists all files located in the directory specified by xTargetUri
    /// </summary>
    /// <returns>An array with filenames - null if xTargetUri is not an http folder</returns>
    public String[] GetFileListFromPath(Uri xTargetUri)
    {
      return GetIndexEntries(xTargetUri)?.Where(x => !x.EndsWith("/")).ToArray();
    }

    /// <summary>
    /// Gets all subfolder names in a specific path - if path contains no subfolders, the result will contain no data
    /// </summary>
    public String[] GetSubfolderListFromPath(Uri xTargetUri)
    {
      return GetIndexEntries(xTargetUri)?.Where(x => x.EndsWith("/")).Select(x => x.TrimEnd('/')).ToArray();
    }

    /// <summary>
    /// The names the index page of the folder links to directly (folders end with "/"); links
    /// that leave the folder, sort links ("?...") and the parent link are skipped.
    /// </summary>
    static string[] GetIndexEntries(Uri xTargetUri)
    {
      if (xTargetUri.Scheme != Uri.UriSchemeHttp)
      {
        return null;
      }
      Uri folderUri = xTargetUri.AbsoluteUri.EndsWith("/") ? xTargetUri : new Uri(xTargetUri.AbsoluteUri + "/");

      string page;
      HttpWebRequest request = (HttpWebRequest)WebRequest.Create(folderUri);
      using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
      using (StreamReader reader = new StreamReader(response.GetResponseStream()))
      {
        page = reader.ReadToEnd();
      }

      return Regex.Matches(page, "href\\s*=\\s*[\"']([^\"'?#]+)[\"']", RegexOptions.IgnoreCase)
        .Cast<Match>()
        .Select(m => new Uri(folderUri, m.Groups[1].Value))
        .Where(u => u.AbsoluteUri.StartsWith(folderUri.AbsoluteUri) && u.AbsoluteUri.Length > folderUri.AbsoluteUri.Length)
        .Select(u => Uri.UnescapeDataString(u.AbsoluteUri.Substring(folderUri.AbsoluteUri.Length)))
        .Where(x => x.IndexOf('/') < 0 || x.IndexOf('/') == x.Length - 1)
        .Distinct()
        .ToArray();
    }
  }
}
