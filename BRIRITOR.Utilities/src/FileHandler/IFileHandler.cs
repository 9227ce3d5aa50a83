using System;
using System.IO;

namespace BRIRITOR.Utilities.FileHandler
{
  /// <summary>
  /// File access for one kind of location (local folder, UNC share, FTP, HTTP), chosen by
  /// <see cref="FileHandler.Create"/> from the scheme of the Uri.
  /// </summary>
  public interface IFileHandler
  {
    bool CreateFile(Uri xTargetUri, string xFilename, Stream xFileContent);
    Uri CreateSubfolder(Uri xTargetUri, string xSubfolderName);
    bool FileExists(Uri xTargetUri);
    bool FileExists(Uri xTargetUri, string xFilename);
    Stream GetFile(Uri xTargetUri, string xFilename);
    String[] GetFileListFromPath(Uri xTargetUri);
    DateTime GetLastWriteTimeUtc(Uri xTargetUri);
    String[] GetSubfolderListFromPath(Uri xTargetUri);
  }
}
