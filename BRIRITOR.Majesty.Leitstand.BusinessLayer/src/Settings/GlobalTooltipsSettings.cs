/*
 * Holds four tooltip texts, and each one falls back to the matching value from
 * SettingsHelper.DefaultextSetting when it is read while unset.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
  [Serializable]
  public class GlobalTooltipsSettings
  {
    private string _ToolTip;
    private string _ToolTipAlternative;
    private string _ToolTipAlternative2;
    private string _ToolTipStruktur;

    public string ToolTip
    {
      get
      {
        // The default is stored in the field on first read, so later reads return that same
        // string. An empty string counts as set, while assigning null makes the next read fetch
        // the default again.
        return _ToolTip ?? (_ToolTip = SettingsHelper.DefaultextSetting.ToolTip);
      }
      set { _ToolTip = value; }
    }

    public string ToolTipAlternative
    {
      get
      {
        return _ToolTipAlternative ??
               (_ToolTipAlternative = SettingsHelper.DefaultextSetting.ToolTipAlternative);
      }
      set { _ToolTipAlternative = value; }
    }

    public string ToolTipAlternative2
    {
      get
      {
        return _ToolTipAlternative2 ??
               (_ToolTipAlternative2 = SettingsHelper.DefaultextSetting.ToolTipAlternative2);
      }
      set { _ToolTipAlternative2 = value; }
    }

    public string ToolTipStruktur
    {
      get
      {
        return _ToolTipStruktur ??
               (_ToolTipStruktur = SettingsHelper.DefaultextSetting.ToolTipStruktur);
      }
      set { _ToolTipStruktur = value; }
    }
  }
}
