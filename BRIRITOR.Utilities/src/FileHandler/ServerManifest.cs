using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace BRIRITOR.Utilities.FileHandler
{
  /// <summary>
  /// The manifest an update location publishes: the version it offers and its files, read from
  /// XML of the form &lt;Manifest Version="1.2.3.4"&gt;&lt;File Name="a.dll" /&gt;...&lt;/Manifest&gt;.
  /// An empty manifest has no version and no files.
  /// </summary>
  public class ServerManifest
  {
    public Version Version { get; private set; }

    public IList<string> Files { get; private set; } = new List<string>();

    public void Load(Stream xManifest)
    {
      if (xManifest.CanSeek)
      {
        xManifest.Position = 0;
      }
      XElement root = XDocument.Load(xManifest).Root;
      Version version;
      Version = Version.TryParse((string)root?.Attribute("Version"), out version) ? version : null;
      Files = root?.Elements("File").Select(x => (string)x.Attribute("Name")).Where(x => !string.IsNullOrEmpty(x)).ToList() ?? new List<string>();
    }
  }
}
