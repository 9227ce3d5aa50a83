/*
 * Pairs a ubBoKostst item with a list of ubEnumFreigabeGrund values.
 */
#region

using System.Collections.Generic;

#endregion

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
  using ubBusinessObjects;
  using ubEnumerations;

  public class FreigabeCenterKoststFreigabegrundIgnorieren
  {
    private List<ubEnumFreigabeGrund> _FreigabegruendeIgnorierenListe;

    public ubBoKostst KoststItem { get; set; }

    public List<ubEnumFreigabeGrund> FreigabegruendeIgnorierenListe
    {
      get
      {
        // Never returns null, because a missing list is created and kept on first read, so callers
        // can add to it directly.
        return _FreigabegruendeIgnorierenListe ??
               (_FreigabegruendeIgnorierenListe = new List<ubEnumFreigabeGrund>());
      }
      set { _FreigabegruendeIgnorierenListe = value; }
    }
  }
}
