/*
 * Holds shift data: its number and label, begin and end, up to three pause windows, total hours,
 * and display colours. Color is a plain int kept beside the two Color properties.
 */
using System;
using System.Drawing;
using BRIRITOR.Majesty.Terminierung;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
  [Serializable()]
  public class BOTerminierungSchicht : BOBase
  {
    #region Properties

    public string Schichtnr { get; set; }

    public string SchichtBez { get; set; }

    public DateTime Beginn { get; set; }

    public DateTime Ende { get; set; }

    /// <summary>
    /// Pause bounds are plain strings, and nothing here parses or checks them.
    /// </summary>
    public string Pause1Beginn { get; set; }

    public string Pause1Ende { get; set; }

    public string Pause2Beginn { get; set; }

    public string Pause2Ende { get; set; }

    public string Pause3Beginn { get; set; }

    public string Pause3Ende { get; set; }

    public decimal Gesamtstd { get; set; }

    public int Color { get; set; }

    public Color BackColor { get; set; }

    public Color ForeColor { get; set; }

    public bool Mannlos { get; set; }

    #endregion Properties
  }
}
