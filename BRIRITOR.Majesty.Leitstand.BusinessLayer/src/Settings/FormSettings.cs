/*
 * Stores a form's name, position, size and a not-maximized flag as plain serializable properties,
 * with no checks on any value.
 */
#region

using System;

#endregion

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
  using ubBusinessObjects;

  [Serializable]
  public class FormSettings : ubBoBase
  {
    private string _FormName;

    /// <summary>
    /// No range checks apply, so zero or negative sizes and positions are stored exactly as given.
    /// </summary>
    private int _Height;

    private int _Left;

    private bool _NotMaximized;

    private int _Top;

    private int _Width;

    public string FormName
    {
      get { return _FormName; }
      set { _FormName = value; }
    }

    public int Height
    {
      get { return _Height; }
      set { _Height = value; }
    }

    public int Left
    {
      get { return _Left; }
      set { _Left = value; }
    }

    public bool NotMaximized
    {
      get { return _NotMaximized; }
      set { _NotMaximized = value; }
    }

    public int Top
    {
      get { return _Top; }
      set { _Top = value; }
    }

    public int Width
    {
      get { return _Width; }
      set { _Width = value; }
    }
  }
}
