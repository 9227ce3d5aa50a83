/*
 * Base class that gives derived business objects one settable Guid identifier, with no checks.
 */
using System;

namespace BRIRITOR.Majesty.Terminierung.BusinessObjects
{
  [Serializable()]
  public class BOBase
  {
    #region Private

    private Guid _ID;

    #endregion Private

    #region Properties

    public Guid ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    #endregion Properties
  }
}
