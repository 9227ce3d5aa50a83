/*
 * Holds font choices as plain serializable values (name, size, bold, italic, foreground colour)
 * and builds a System.Drawing.Font from them on demand.
 */
#region

using System;

#endregion

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
  using System.Drawing;
  using ubBusinessObjects;
  using System.Web.Script.Serialization;

  [Serializable]
  public class FontSetting : ubBoBase
  {
    private bool _FontBold;

    private Color _FontForeColor;

    private bool _FontItalic;

    private string _FontName;

    private float _FontSize;

    /// <summary>
    /// JavaScriptSerializer skips this property, so only the plain values reach JSON, and each read
    /// builds a new Font object.
    /// </summary>
    [ScriptIgnore]
    public Font Font
    {
      get
      {
        var fontStyle = FontStyle.Regular;
        if (FontItalic)
          fontStyle = FontStyle.Italic;
        if (FontBold)
          fontStyle = FontStyle.Bold;
        // This check comes last because the two earlier branches each set a single flag, so with
        // both true it overrides them to Bold | Italic.
        if (FontItalic && FontBold)
          fontStyle = FontStyle.Bold | FontStyle.Italic;
        return new Font(FontName, FontSize, fontStyle);
      }
    }

    public bool FontBold
    {
      get { return _FontBold; }
      set { _FontBold = value; }
    }

    public Color FontForeColor
    {
      get { return _FontForeColor; }
      set { _FontForeColor = value; }
    }

    public bool FontItalic
    {
      get { return _FontItalic; }
      set { _FontItalic = value; }
    }

    public string FontName
    {
      get { return _FontName; }
      set { _FontName = value; }
    }

    public float FontSize
    {
      get { return _FontSize; }
      set { _FontSize = value; }
    }
  }
}
