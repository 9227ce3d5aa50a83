using System;
using System.Drawing;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
  /// <summary>
  /// Business Objekt mit allen Informationen
  /// </summary>
  [Serializable()]
  public class BOTerminierungTerminArt
  {
    #region Properties

    /// <summary>
    /// ID der Arbeitsvorbereitung
    /// </summary>
    public Guid ID { get; set; }

    /// <summary>
    /// Suchbegriff
    /// </summary>
    public string Suchbegriff { get; set; }

    /// <summary>
    /// Bezeichnung
    /// </summary>
    public string Bezeichnung { get; set; }

    /// <summary>
    /// Bemerkung
    /// </summary>
    public string Bemerkung { get; set; }

    /// <summary>
    /// Hintergrundfarbe
    /// </summary>
    public Color BackColor { get; set; }

    /// <summary>
    /// Vordergrund Farbe
    /// </summary>
    public Color ForeColor { get; set; }

    #endregion Properties
  }
}
