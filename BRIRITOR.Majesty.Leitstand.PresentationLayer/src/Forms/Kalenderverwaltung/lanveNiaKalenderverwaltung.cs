/*
 * Builds the calendar management window and wires its controls to one KalenderverwaltungsManager.
 * The constructor loads a graphic container into the right-hand panel, places the manager's
 * timeline and detail schedule in the two halves of the container's split, and fills the check-box
 * tree with shifts and appointment types from DataStoreManager. The Tag/Woche/Monat/Jahr buttons
 * form a mutually exclusive group that sets the first schedule's time type, its time distance and
 * the stored Zeitart. Zoom clicks go to both schedules. Once the form is shown, the stored Zeitart
 * is applied again by checking one button, which runs that button's handler.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Dbi.PIM;
using Dbi.WinControl.Schedule;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Kalenderverwaltung;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.LayoutKlassen;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Kalenderverwaltung
{
  public partial class lanveNiaKalenderverwaltung : lanveNiaMetroForm
  {
    /// <summary>
    /// Created in the constructor with HandleForm pointing at this form; every handler below
    /// reaches both schedules through this one manager.
    /// </summary>
    public readonly KalenderverwaltungsManager RefKalenderVerwaltungsManager;

    /// <summary>
    /// After loading, its HauptSplitContainer holds the timeline in Panel1 and the detail view in
    /// Panel2.
    /// </summary>
    private readonly LoadGrafikContainerKalenderverwaltung _KalenderverwaltungGrafikContainer = new LoadGrafikContainerKalenderverwaltung();

    /// <summary>
    /// Read from SettingsHelper on every access, so a Zeitart assigned in the handlers below lands
    /// on the settings object that SettingsHelper holds.
    /// </summary>
    private static KalenderverwaltungsIntSetting KalenderverwaltungsIntSetting => SettingsHelper.IntSetting.KalenderverwaltungsIntSetting;

    public lanveNiaKalenderverwaltung()
    {
      // The manager is built first because the constructor takes its schedule controls and places
      // them in the container below.
      RefKalenderVerwaltungsManager = new KalenderverwaltungsManager {HandleForm = this};

      InitializeComponent();
      // The waiting window is shown and repainted at once, so its text is visible while the
      // constructor keeps the UI thread busy. It is hidden and disposed at the end of the
      // constructor.
      var wait = new lanveNiaWaiting { ReflblAktion = { Text = TextRessource.KalenderWerdenGeladen } };
      wait.Show();
      wait.Refresh();
      // The schedules are sized from HauptSplitContainer's panels after this load. The container
      // therefore has to be in Panel2 before the sizes are read.
      _KalenderverwaltungGrafikContainer.LoadGrafikContainerKalenderverwaltungIntoPanel(splitContainerMain.Panel2);
      
      var schedKalenderverwaltung = RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung;
      // 25 pixels of Panel1 are kept free, the height of toolStrip1 in the designer. For example,
      // a Panel1 height of 400 gives a timeline height of 375. The panels' Size is read, as Mono's
      // SplitterPanel gives Width and Height 0 until the form is shown.
      schedKalenderverwaltung.Height = _KalenderverwaltungGrafikContainer.HauptSplitContainer.Panel1.Size.Height - 25;
      schedKalenderverwaltung.Width = _KalenderverwaltungGrafikContainer.HauptSplitContainer.Panel1.Size.Width;

      // The timeline is added with its size already set, so it starts at the computed height and
      // does not cover the 25-pixel strip.
      _KalenderverwaltungGrafikContainer.HauptSplitContainer.Panel1.Controls.Add(schedKalenderverwaltung);

      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.SetHeader(TextRessource.Maschinen);
      // Lets pending window messages, such as painting, run before machine loading starts.
      Application.DoEvents();
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.LoadMaschinen2Graphic();
      
      var schedKalenderverwaltungDetailAnsicht = RefKalenderVerwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.DbiScheduleKalenderverwaltungDetailAnsicht;
      // The detail view fills the whole of Panel2, with no strip kept free as there is for the
      // timeline.
      schedKalenderverwaltungDetailAnsicht.Height = _KalenderverwaltungGrafikContainer.HauptSplitContainer.Panel2.Size.Height;
      schedKalenderverwaltungDetailAnsicht.Width = _KalenderverwaltungGrafikContainer.HauptSplitContainer.Panel2.Size.Width;

      _KalenderverwaltungGrafikContainer.HauptSplitContainer.Panel2.Controls.Add(schedKalenderverwaltungDetailAnsicht);

      // The tree gets two root nodes, shifts first and then appointment types. Each child's Tag
      // holds its business object, which the AfterCheck handler reads back.
      var schichten = new TreeNode
      {
        Text = @"Schichten"
      };
      //Schichten
      foreach (var boSchicht in DataStoreManager.SchichtList.OrderBy(xF => xF.Schichtnr))
      {
        // For example, a shift with Schichtnr 2 and Gesamtstd 8 is shown as "2 / 8 Std.".
        var schichtItem = new TreeNode
        {
          Text = string.Format(@"{0} / {1} Std.", boSchicht.Schichtnr, boSchicht.Gesamtstd),
          Tag = boSchicht
        };
        // A Color of -1 is skipped, so that node keeps the tree's default text color. Any other
        // value is read as a packed ARGB integer.
        if (boSchicht.Color != -1)
        {
          schichtItem.ForeColor = Color.FromArgb(boSchicht.Color);
        }

        schichten.Nodes.Add(schichtItem);
      }
      treeViewSchichtenTerminarten.Nodes.Add(schichten);

      //Terminarten
      var terminarten = new TreeNode {Text = @"Terminarten"};
      foreach (var terminart in DataStoreManager.TerminArtList.OrderBy(xF => xF.Suchbegriff))
      {
        // The node text is drawn in the appointment type's BackColor, and the type is kept in Tag
        // for the AfterCheck handler.
        var terminartNode = new TreeNode
        {
          Text = terminart.Suchbegriff + @" / " + terminart.Bezeichnung,
          Tag = terminart,
          ForeColor = terminart.BackColor
        };

        terminarten.Nodes.Add(terminartNode);
      }
      treeViewSchichtenTerminarten.Nodes.Add(terminarten);
      treeViewSchichtenTerminarten.ExpandAll();
      // Attached here rather than in the designer. The handler runs after the form is displayed
      // and restores the scroll position and time scale.
      Shown += LanveNiaKalenderverwaltungShown;
      wait.Visible = false;
      wait.Dispose();
    }

    private void BeendenToolStripMenuItemClick(object xSender, EventArgs xE)
    {
      Close();
    }

    private void CalendarDateSelected(object xSender, DateRangeEventArgs xE)
    {
      // Only the Start of the selected range is used, so a multi-day selection scrolls to its
      // first day.
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.ScrollToDateTime(xE.Start);
    }

    private void KalenderautomatikenToolStripMenuItemClick(object xSender, EventArgs xE)
    {      
      // Shown modeless with this form as Owner, so both windows stay usable and the tools window
      // is minimized and closed together with this form.
      new lanveNiaKalenderverwaltungTools {Owner = this}.Show();
    }

    private void LeitstandKalenderverwaltungKeyDown(object xSender, KeyEventArgs xE)
    {
      if (xE.KeyCode != Keys.Delete)
      {
        return;
      }

      // Only the Delete key acts here. Each selected bar's BOTerminierungKalenderPositionen is flagged IsDeleted before
      // its bar is taken off the timeline, so the entry stays marked even after it is no longer
      // shown.
      foreach (dbiTimeBarItem schedDbiAppointment in RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.SelectedTimeBars())
      {
        // A selected bar whose Tag is not a calendar position ends the whole loop, and any later
        // selected bars stay as they are.
        var calendarDate = schedDbiAppointment?.Tag as BOTerminierungKalenderPositionen;     
        if (calendarDate == null)
        {
          return;
        }
        calendarDate.IsDeleted = true;

        var schedule = RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.NodeFromTimeBar(schedDbiAppointment);
        if (schedule == null)
        {
          return;
        }

        // The removal runs under a lock on the TimeBars collection, so it is serialized with any
        // other code that locks the same collection.
        lock (schedule.TimeBars)
        {
          schedule.TimeBars.Remove(schedDbiAppointment);
        }
        // The timeline is repainted after each removal, so a removed bar vanishes even if the loop
        // stops at a later bar.
        RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.Refresh();
      }
    }

    private void SpeichernToolStripMenuItemClick(object xSender, EventArgs xE)
    {
      var waiting = new lanveNiaWaiting { ReflblAktion = { Text = @"Kalenderpositionen werden gespeichert..." } };
      waiting.Show();
      // Lets the waiting window paint before the save call holds the UI thread.
      Application.DoEvents();
      // The whole KalenderList is passed, but only when MajestyVFPAktiv is set. Otherwise this
      // handler saves nothing and just shows and closes the waiting window.
      if (SettingsHelper.MainSetting.MajestyVFPAktiv) VfpDataHandler.SaveDirtyKalenderposition(DataStoreManager.KalenderList);
      waiting.Close();      
    }

    /// <summary>
    /// Both selections are cleared first, so unchecking a node leaves nothing selected. A node's
    /// Tag is either a BOTerminierungSchicht or a BOTerminierungTerminArt, so at most one of the two is set.
    /// </summary>
    private void TreeViewSchichtenTerminartenAfterCheck(object xSender, TreeViewEventArgs xE)
    {
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.SelectedSchicht = null;
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.SelectedTerminart = null;

      if (!xE.Node.Checked)
      {
        return;
      }

      // The tree allows several checked nodes, but only the node checked last becomes the
      // selection. Checking a root node sets neither field, because its Tag is null.
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.SelectedSchicht = xE.Node.Tag as BOTerminierungSchicht;
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.SelectedTerminart = xE.Node.Tag as BOTerminierungTerminArt;
    }

    private void TsJahrCheckedChanged(object xSender, EventArgs exE)
    {
      // Unchecking is ignored, so only the newly checked button acts. Clearing the other three
      // buttons runs their handlers, which return at once because those buttons are now unchecked.
      if (!tsJahr.Checked)
      {
        return;
      }

      tsTag.Checked = false;
      tsWoche.Checked = false;
      tsMonat.Checked = false;

      // Only Schedules[0] receives the time type; any further schedules keep their own.
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.Schedules[0].TimeType = enumTimeType.Year;
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.TimeDistance = KalenderverwaltungsIntSetting.TimeDistanceTag;
      KalenderverwaltungsIntSetting.Zeitart = BusinessLayer.ubEnumerations.ubEnumZeitart.Jahr;
    }

    private void TsMonatCheckedChanged(object xSender, EventArgs xE)
    {
      if (!tsMonat.Checked)
      {
        return;
      }

      // Works the same way as the Jahr handler: clearing the other buttons keeps exactly one view
      // button checked.
      tsTag.Checked = false;
      tsWoche.Checked = false;
      tsJahr.Checked = false;

      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.Schedules[0].TimeType = enumTimeType.Month;
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.TimeDistance = KalenderverwaltungsIntSetting.TimeDistanceMonat;
      KalenderverwaltungsIntSetting.Zeitart = BusinessLayer.ubEnumerations.ubEnumZeitart.Monat;
    }

    private void TsTagCheckedChanged(object xSender, EventArgs xE)
    {
      if (!tsTag.Checked)
      {
        return;
      }

      tsWoche.Checked = false;
      tsMonat.Checked = false;
      tsJahr.Checked = false;

      // Here Zeitart is stored before the schedule is changed; the other view handlers store it
      // afterwards.
      KalenderverwaltungsIntSetting.Zeitart = BusinessLayer.ubEnumerations.ubEnumZeitart.Tag;

      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.Schedules[0].TimeType = enumTimeType.Day;
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.TimeDistance = KalenderverwaltungsIntSetting.TimeDistanceTag;
    }

    private void TsWocheCheckedChanged(object xSender, EventArgs xE)
    {
      if (!tsWoche.Checked)
      {
        return;
      }

      // Clears the other three buttons; each of their handlers returns early because the button is
      // now unchecked.
      tsTag.Checked = false;
      tsMonat.Checked = false;
      tsJahr.Checked = false;

      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.Schedules[0].TimeType = enumTimeType.Week;
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.TimeDistance = KalenderverwaltungsIntSetting.TimeDistanceWoche;
      KalenderverwaltungsIntSetting.Zeitart = BusinessLayer.ubEnumerations.ubEnumZeitart.Woche;
    }

    private void TsZoomInClick(object xSender, EventArgs xE)
    {
      // Each zoom click goes to both the timeline and the detail view.
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.ZoomIn();
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.ZoomIn();
    }

    private void TsZoomOutClick(object xSender, EventArgs xE)
    {
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.ZoomOut();
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsDetailansichtManager.ZoomOut();
    }

    private void LanveNiaKalenderverwaltungShown(object xSender, EventArgs xE)
    {
      // Lets the freshly shown form finish painting and layout before the timeline scrolls.
      Application.DoEvents();
      // Scrolls the timeline to the current date and time, whatever date was last viewed.
      RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.ScrollToDateTime(DateTime.Now);

      // Setting Checked to true runs that button's CheckedChanged handler, which sets the time
      // type and TimeDistance again and stores Zeitart. A Zeitart outside these four cases leaves
      // every button unchecked.
      switch (KalenderverwaltungsIntSetting.Zeitart)
      {
        case BusinessLayer.ubEnumerations.ubEnumZeitart.Tag:
          RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.TimeDistance = KalenderverwaltungsIntSetting.TimeDistanceTag;
          tsTag.Checked = true;
          break;

        case BusinessLayer.ubEnumerations.ubEnumZeitart.Woche:
          RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.TimeDistance = KalenderverwaltungsIntSetting.TimeDistanceWoche;
          tsWoche.Checked = true;
          break;

        case BusinessLayer.ubEnumerations.ubEnumZeitart.Monat:
          RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.TimeDistance = KalenderverwaltungsIntSetting.TimeDistanceMonat;
          tsMonat.Checked = true;
          break;

        case BusinessLayer.ubEnumerations.ubEnumZeitart.Jahr:
          RefKalenderVerwaltungsManager.SchedKalenderverwaltungsGanttManager.DbiScheduleKalenderverwaltung.TimeDistance = KalenderverwaltungsIntSetting.TimeDistanceTag;
          tsJahr.Checked = true;
          break;
      }
    }
  }
}
