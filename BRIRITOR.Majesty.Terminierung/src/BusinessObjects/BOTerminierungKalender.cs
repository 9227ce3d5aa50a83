/*
 * Holds a named calendar with a description and its list of calendar positions. The scheduling
 * manager reads one of these from each operation. ToString returns KalenderName, so a calendar
 * shows by its name wherever it is turned into text.
 */
using System;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
  [Serializable()]
  public class BOTerminierungKalender : BOBase
  {
    private string _KalenderBezeich;

    private string _KalenderName;

    /// <summary>
    /// Stays null until assigned, because nothing here creates the list.
    /// </summary>
    private List<BOTerminierungKalenderPositionen> _KalenderPos;

    public string KalenderBezeich
    {
      get { return _KalenderBezeich; }
      set { _KalenderBezeich = value; }
    }

    public string KalenderName
    {
      get { return _KalenderName; }
      set { _KalenderName = value; }
    }

    public List<BOTerminierungKalenderPositionen> KalenderPos
    {
      get { return _KalenderPos; }
      set { _KalenderPos = value; }
    }

    public override string ToString()
    {
      return KalenderName;
    }
  }
}
