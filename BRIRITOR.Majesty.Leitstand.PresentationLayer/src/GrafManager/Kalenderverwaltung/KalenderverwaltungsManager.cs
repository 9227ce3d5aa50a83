/*
 * Holds the form handle and lazily creates a Gantt manager and a detail-view manager, each built
 * with this instance passed to its constructor.
 */
namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Kalenderverwaltung
{
  using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

  /// <summary>Implementiert den Kalenderverwaltung.</summary>
  public class KalenderverwaltungsManager
  {
    #region Fields

    /// <summary>
    /// Null until the matching property is first read or assigned.
    /// </summary>
    private SchedKalenderverwaltungDetailansichtManager
      _SchedKalenderverwaltungsDetailansichtManager;

    private SchedKalenderverwaltungGanttManager
      _SchedKalenderverwaltungsGanttManager;

    #endregion Fields

    #region Properties

    /// <summary>
    /// Not assigned here, so it stays null until set.
    /// </summary>
    public lanveNiaMetroForm HandleForm { get; set; }

    public SchedKalenderverwaltungGanttManager
      SchedKalenderverwaltungsGanttManager
    {
      get
      {
        // The first read builds and caches the manager; assigning null through the setter makes
        // the next read build a new one.
        return _SchedKalenderverwaltungsGanttManager
               ?? (_SchedKalenderverwaltungsGanttManager =
                     new SchedKalenderverwaltungGanttManager(this));
      }
      set
      {
        _SchedKalenderverwaltungsGanttManager = value;
      }
    }

    public SchedKalenderverwaltungDetailansichtManager
      SchedKalenderverwaltungsDetailansichtManager
    {
      get
      {
        // Created lazily in the same way as the Gantt manager.
        return _SchedKalenderverwaltungsDetailansichtManager
               ?? (_SchedKalenderverwaltungsDetailansichtManager =
                     new SchedKalenderverwaltungDetailansichtManager(this));
      }
      set
      {
        _SchedKalenderverwaltungsDetailansichtManager = value;
      }
    }

    #endregion Properties
  }
}
