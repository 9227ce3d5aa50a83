/*
 * Lets the user keep a list of jobs, each holding a set of selected ubBoKostst and ubBoKostgru
 * entries plus either Istanpassung or Konsistenzautomatik options, stored in the shared settings
 * list MutliTerminierungsVariantenListe. On load the job grid is filled from that list ordered by
 * Nummer and the grid's events are hooked. Selecting a row makes its job current, clears the
 * editors via SetDefaults and restores that job's choices via LoadJob. Name and description edits
 * go straight into the bound job. Selections and options are copied into it only by SaveJob, which
 * runs when a row is validated and before a new job is added. The options editor inside the group
 * box is rebuilt whenever the combo box changes and is found again by its control name.
 */
namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
  using BusinessLayer.ubBusinessObjects;
  using BusinessLayer.ubControlBusinessObjects;
  using BusinessLayer.ubEnumerations;
  using Manager;
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;
  using System.Collections.Generic;

  public partial class lanveNiaIstanpassungsVariantenManager : UserControl
  {
    private readonly ErrorProvider _ErrorName = new ErrorProvider();
    /// <summary>
    /// Public handle to the designer's machine-selection grid; every method here reaches that grid
    /// through this field, so it must point at the displayed instance.
    /// </summary>
    public lanveNiaBrowseGrid lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl;
    /// <summary>
    /// Job whose selections and options SaveJob writes; null makes SaveJob do nothing. It is set on
    /// row selection and row validation, and cleared after a delete.
    /// </summary>
    private ubBoMultiterminierungsJobVariante _CurrentJobVariante;

    public lanveNiaIstanpassungsVariantenManager()
    {
      this.InitializeComponent();
      // Must follow InitializeComponent, which creates the grid this field aliases.
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl = this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenObject;
    }

    /// <summary>
    /// Copies the machine-grid selection and the current options editor into _CurrentJobVariante,
    /// then puts that job into the settings list. Called before a new job is added and whenever a
    /// job row is validated.
    /// </summary>
    public void SaveJob()
    {
      if (this._CurrentJobVariante == null)
      {
        return;
      }

      // A checkbox still in edit mode has not yet pushed its value into Auswahl; ending the edit
      // first makes the loop below see the user's last click.
      if (this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefDataGridView.CurrentCell != null)
      {
        if (this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefDataGridView.CurrentCell.IsInEditMode)
        {
          this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefDataGridView.EndEdit();
          this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefDataGridView.InvalidateCell(this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefDataGridView.CurrentCell);
        }
      }

      // KoststList is rebuilt from scratch, so items unticked since the last save drop out.
      // LoadJob later matches these strings against item IDs, so an entry is restored only when
      // RefObject.ToString() equals that item's ID.
      this._CurrentJobVariante.KoststList.Clear();

      foreach (object ubItem in this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefList)
      {
        // Only items whose exact runtime type is ubBoMultiterminierungsAuswahl are considered.
        if (ubItem.GetType() == typeof(ubBoMultiterminierungsAuswahl))
        {
          if ((ubItem as ubBoMultiterminierungsAuswahl).Auswahl)
          {
            this._CurrentJobVariante.KoststList.Add((ubItem as ubBoMultiterminierungsAuswahl).RefObject.ToString());
          }
        }
      }
      // Istanpassung is the default and is overwritten below when the combo box is past index 0.
      this._CurrentJobVariante.TerminierungsArt = ubEnumTerminierung.Istanpassung;

      // Options are read from whichever editor the combo handler placed in the group box, looked
      // up by its fixed Name; if no such editor is found, the job keeps its previous options.
      if (this.cmdTerminierungsvariante.SelectedIndex == 0)
      {
        Control[] findController = this.grpTerminierungsVarianten.Controls.Find("termOptControl", true);
        if (findController.Count() > 0)
        {
          this._CurrentJobVariante.TerminierOptionen = (findController[0] as lanveNiaTerminierungsOptionen).getOptionen();
        }
      }

      if (this.cmdTerminierungsvariante.SelectedIndex > 0)
      {
        this._CurrentJobVariante.TerminierungsArt = ubEnumTerminierung.Konsistenzautomatik;

        Control[] findController = this.grpTerminierungsVarianten.Controls.Find("termKonsControl", true);
        if (findController.Count() > 0)
        {
          this._CurrentJobVariante.KonsistenzAutomatikOptionen = (findController[0] as lanveNiaKonsistenzautomatikOptionen).GetOptionen();
        }
      }

      // Entries are matched by Name, not ID: the first entry with the same name is removed and the
      // current job is appended at the end. A job loaded from this list is the same object as the
      // grid row, so it finds and replaces itself; the order here does not matter because Load
      // sorts by Nummer.
      ubBoMultiterminierungsJobVariante ubJobVariante = BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.MutliTerminierungsVariantenListe
      .FirstOrDefault(xF => xF.Name == this._CurrentJobVariante.Name);

      if (ubJobVariante != null)
      {
        BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.MutliTerminierungsVariantenListe.Remove(ubJobVariante);
      }

      BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.MutliTerminierungsVariantenListe.Add(this._CurrentJobVariante);
    }

    /// <summary>
    /// Swaps the editor in the group box to match the combo box: any existing editor of either kind
    /// is removed, a new one is created at (4, 19) for index 0 or 1, and it is filled from the job
    /// in the current job-grid row when that job has options of that kind. This also fires when
    /// Load sets index 0, which creates the first editor.
    /// </summary>
    private void cmdTerminierungsvariante_SelectedIndexChanged(object sender, EventArgs e)
    {
      ubBoMultiterminierungsJobVariante ubAktJobVariante = null;

      if (this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.CurrentCell != null)
      {
        // Any exception while reading the current row just leaves the new editor with its
        // defaults.
        try
        {
          ubAktJobVariante =
            this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.Rows[this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoMultiterminierungsJobVariante;
        }
        catch (Exception)
        {
          ubAktJobVariante = null;
        }
      }

      // Both names are searched, so switching from 1 to 0 also drops the Konsistenzautomatik
      // editor; these names must stay in sync with SaveJob and LoadJob.
      Control[] findControllerOptionen = this.grpTerminierungsVarianten.Controls.Find("termOptControl", true);
      if (findControllerOptionen.Count() > 0)
      {
        this.grpTerminierungsVarianten.Controls.Remove(findControllerOptionen[0]);
      }
      Control[] findControllerKonsist = this.grpTerminierungsVarianten.Controls.Find("termKonsControl", true);
      if (findControllerKonsist.Count() > 0)
      {
        this.grpTerminierungsVarianten.Controls.Remove(findControllerKonsist[0]);
      }

      if (this.cmdTerminierungsvariante.SelectedIndex == 0)
      {
        lanveNiaTerminierungsOptionen ubOptionsControl = new lanveNiaTerminierungsOptionen
        {
          Name = "termOptControl",
          Location = new Point(4, 19),
        };

        if (ubAktJobVariante != null && ubAktJobVariante.TerminierOptionen != null)
        {
          ubOptionsControl.loadOptionen(ubAktJobVariante.TerminierOptionen);
        }

        this.grpTerminierungsVarianten.Controls.Add(ubOptionsControl);
      }
      if (this.cmdTerminierungsvariante.SelectedIndex == 1)
      {
        lanveNiaKonsistenzautomatikOptionen ubKonsistControl = new lanveNiaKonsistenzautomatikOptionen
        {
          Name = "termKonsControl",
          Location = new Point(4, 19),
        };

        if (ubAktJobVariante != null && ubAktJobVariante.KonsistenzAutomatikOptionen != null)
        {
          ubKonsistControl.LoadOptionen(ubAktJobVariante.KonsistenzAutomatikOptionen);
        }

        this.grpTerminierungsVarianten.Controls.Add(ubKonsistControl);
      }
    }

    /// <summary>
    /// Restores a job into editors that SetDefaults has just cleared: ticks each machine-grid item
    /// whose ID is in KoststList, then sets the combo box and loads the options. The options come
    /// from _CurrentJobVariante, so the caller must set that field to the same job first, as
    /// refDataGridView_SelectionChanged does.
    /// </summary>
    private void LoadJob(ubBoMultiterminierungsJobVariante xJobVariante)
    {
      foreach (string koststItemString in xJobVariante.KoststList)
      {
        // Without a machine list, the saved entries are skipped.
        if (this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefList != null)
        {
          ubBoMultiterminierungsAuswahl ubSelObjInList =
            ((BindingList<ubBoMultiterminierungsAuswahl>)this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefList).FirstOrDefault(xF => xF.ID == koststItemString);

          if (ubSelObjInList != null)
          {
            ubSelObjInList.Auswahl = true;
          }
        }
      }
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.Refresh();

      // SelectedIndex fires the combo handler only when the index changes; then the editor is
      // rebuilt and filled there, otherwise the existing editor stays. The options are therefore
      // loaded explicitly below in both cases.
      this.cmdTerminierungsvariante.SelectedIndex = xJobVariante.TerminierungsArt == ubEnumTerminierung.Konsistenzautomatik ? 1 : 0;

      if (this.cmdTerminierungsvariante.SelectedIndex == 0)
      {
        Control[] findController = this.grpTerminierungsVarianten.Controls.Find("termOptControl", true);
        if (findController.Count() > 0)
        {
          if (findController[0] is lanveNiaTerminierungsOptionen ubTerminControl)
          {
            ubTerminControl.loadOptionen(this._CurrentJobVariante.TerminierOptionen);
          }
        }
      }

      if (this.cmdTerminierungsvariante.SelectedIndex > 0)
      {
        this._CurrentJobVariante.TerminierungsArt = ubEnumTerminierung.Konsistenzautomatik;

        Control[] findController = this.grpTerminierungsVarianten.Controls.Find("termKonsControl", true);
        if (findController.Count() > 0)
        {
          (findController[0] as lanveNiaKonsistenzautomatikOptionen).LoadOptionen(this._CurrentJobVariante.KonsistenzAutomatikOptionen);
        }
      }
    }
    /// <summary>
    /// After a drag reorder, renumbers the jobs 1..n in list order: three jobs dragged into the
    /// order C, A, B get Nummer 1, 2 and 3. Load sorts by this number.
    /// </summary>
    private void refDataGridView_DragDrop(object sender, DragEventArgs e)
    {
      int indexCounter = 1;

      foreach (ubBoMultiterminierungsJobVariante ubJobVar in this.lanveNiaBrowseGridJobAuswahl.RefList)
      {
        ubJobVar.Nummer = indexCounter;
        indexCounter++;
      }

      this.lanveNiaBrowseGridJobAuswahl.Refresh();
    }

    /// <summary>
    /// Saves the job under the current cell each time the grid validates a row.
    /// </summary>
    private void refDataGridView_RowValidated(object sender, DataGridViewCellEventArgs e)
    {
      if (this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.CurrentCell == null)
      {
        return;
      }

      ubBoMultiterminierungsJobVariante ubJobVariante = new ubBoMultiterminierungsJobVariante();
      try
      {
        ubJobVariante =
          this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.Rows[this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoMultiterminierungsJobVariante;
      }
      catch (Exception)
      {
        ubJobVariante = null;
      }

      if (ubJobVariante == null)
      {
        return;
      }

      this._CurrentJobVariante = ubJobVariante;
      this.SaveJob();
    }

    /// <summary>
    /// Switching rows makes that job current and resets all editors and filter buttons. It then
    /// shows the job's name, description, selections and options, and enables editing and deleting.
    /// </summary>
    private void refDataGridView_SelectionChanged(object sender, EventArgs e)
    {
      if (this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.CurrentCell == null)
      {
        return;
      }

      ubBoMultiterminierungsJobVariante ubJobVariante = new ubBoMultiterminierungsJobVariante();
      try
      {
        ubJobVariante =
          this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.Rows[this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoMultiterminierungsJobVariante;
      }
      catch (Exception)
      {
        ubJobVariante = null;
      }

      if (ubJobVariante == null)
      {
        return;
      }

      this._CurrentJobVariante = ubJobVariante;
      this.SetDefaults();
      // Set after SetDefaults, which cleared the boxes with the TextChanged handlers detached;
      // these assignments run with the handlers attached and write the same values back into the
      // job.
      this.txtName.Text = ubJobVariante.Name;
      this.txtBeschreibung.Text = ubJobVariante.Beschreibung;

      this.txtName.ReadOnly = false;
      this.txtBeschreibung.ReadOnly = false;
      this.tsDelete.Enabled = true;

      this.LoadJob(ubJobVariante);
    }

    /// <summary>
    /// Unchecking the filter buttons fires their handlers only where a button was checked; the loop
    /// below clears every Auswahl anyway.
    /// </summary>
    private void SetDefaults()
    {
      this.tsAHAuswahl.Checked = false;
      this.tsAlle.Checked = false;
      this.tsKostgru.Checked = false;
      this.tsKostst.Checked = false;
      this.tsPassivAuswahl.Checked = false;
      this.tsAktivAuswahl.Checked = false;
      // The handler is detached while clearing; otherwise the empty text would be written into the
      // Name of the job in the current row.
      this.txtName.TextChanged -= new EventHandler(this.txtName_TextChanged);
      this.txtName.Text = string.Empty;
      this.txtName.TextChanged += new EventHandler(this.txtName_TextChanged);
      this.txtBeschreibung.TextChanged -= new EventHandler(this.txtBeschreibung_TextChanged);
      this.txtBeschreibung.Text = string.Empty;
      this.txtBeschreibung.TextChanged += new EventHandler(this.txtBeschreibung_TextChanged);
      this.tsDelete.Enabled = true;
      // Requires the machine grid's RefList to be a BindingList<ubBoMultiterminierungsAuswahl>;
      // anything else makes the as-cast null and the foreach throw. The filter handlers below
      // share this requirement, except TsAlleCheckedChanged.
      foreach (ubBoMultiterminierungsAuswahl ubMaschine in this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefList as BindingList<ubBoMultiterminierungsAuswahl>)
      {
        ubMaschine.Auswahl = false;
      }
      // With no jobs left, both text boxes are disabled; tsAddnew_Click re-enables only the name
      // box.
      if (this.lanveNiaBrowseGridJobAuswahl.RefList.Count == 0)
      {
        this.txtName.Enabled = false;
        this.txtBeschreibung.Enabled = false;
      }

      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.Refresh();
    }

    /// <summary>
    /// Saves the job being edited before creating a new one, so its selections are not lost when
    /// SetDefaults clears them. The new job gets a fresh Guid and the next Nummer (three jobs give
    /// 4). It reaches the settings list only when SaveJob later runs for it.
    /// </summary>
    private void tsAddnew_Click(object sender, EventArgs e)
    {
      this.SaveJob();
      this.txtName.ReadOnly = false;
      this.txtName.Enabled = true;
      this.txtBeschreibung.ReadOnly = false;
      ubBoMultiterminierungsJobVariante ubJobVar = new ubBoMultiterminierungsJobVariante
      {
        ID = Guid.NewGuid(),
        Nummer = this.lanveNiaBrowseGridJobAuswahl.RefList.Count + 1,
        TerminierungsArt = ubEnumTerminierung.Istanpassung
      };

      this.lanveNiaBrowseGridJobAuswahl.RefList.Add(ubJobVar);
      this.lanveNiaBrowseGridJobAuswahl.LastRow();
      this.SetDefaults();
      this.txtName.Focus();
    }

    /// <summary>
    /// Sets Auswahl to the button's state for ubBoKostst items that are Passiv and have a
    /// LieferantItem or are a Sammelkostenstelle; all other items keep their state.
    /// </summary>
    private void tsAHAuswahl_CheckedChanged(object sender, EventArgs e)
    {
      foreach (ubBoMultiterminierungsAuswahl ubMaschine in this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefList as BindingList<ubBoMultiterminierungsAuswahl>)
      {
        if (ubMaschine.Typ == typeof(ubBoKostst))
        {
          if ((ubMaschine.RefObject as ubBoKostst).LieferantItem != null || (ubMaschine.RefObject as ubBoKostst).IstSammelKostenstelle)
          {
            if ((ubMaschine.RefObject as ubBoKostst).Passiv)
            {
              ubMaschine.Auswahl = this.tsAHAuswahl.Checked;
            }
          }
        }
      }
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.Refresh();
    }

    /// <summary>
    /// Sets Auswahl to the button's state for ubBoKostst items with no LieferantItem that are
    /// neither a Sammelkostenstelle nor Passiv.
    /// </summary>
    private void tsAktivAuswahl_CheckedChanged(object sender, EventArgs e)
    {
      foreach (ubBoMultiterminierungsAuswahl ubMaschine in this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefList as BindingList<ubBoMultiterminierungsAuswahl>)
      {
        if (ubMaschine.Typ == typeof(ubBoKostst))
        {
          if ((ubMaschine.RefObject as ubBoKostst).LieferantItem == null)
          {
            if (!(ubMaschine.RefObject as ubBoKostst).IstSammelKostenstelle)
            {
              if (!(ubMaschine.RefObject as ubBoKostst).Passiv)
              {
                ubMaschine.Auswahl = this.tsAktivAuswahl.Checked;
              }
            }
          }
        }
      }
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.Refresh();
    }

    /// <summary>
    /// Unlike the other filters, this checks the list type first, so a missing or differently typed
    /// list only leads to a refresh.
    /// </summary>
    private void TsAlleCheckedChanged(object xSender, EventArgs xE)
    {
      if (this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefList is BindingList<ubBoMultiterminierungsAuswahl> ubMaschineList)
      {
        foreach (ubBoMultiterminierungsAuswahl ubMaschine in ubMaschineList)
        {
          ubMaschine.Auswahl = this.tsAlle.Checked;
        }
      }

      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.Refresh();
    }

    /// <summary>
    /// Removes the job under the current cell from the grid and, by Name, from the settings list,
    /// then renumbers the rest. Deleting job 2 of 3 turns the Nummer values 1 and 3 into 1 and 2.
    /// </summary>
    private void tsDelete_Click(object sender, EventArgs e)
    {
      if (this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.CurrentCell == null)
      {
        return;
      }

      ubBoMultiterminierungsJobVariante xJobVariante = new ubBoMultiterminierungsJobVariante();
      try
      {
        xJobVariante =
          this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.Rows[this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoMultiterminierungsJobVariante;
      }
      catch (Exception)
      {
        xJobVariante = null;
      }

      if (xJobVariante == null)
      {
        return;
      }

      this.lanveNiaBrowseGridJobAuswahl.RefList.Remove(xJobVariante);
      ubBoMultiterminierungsJobVariante ubJobVariante =
        BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.MutliTerminierungsVariantenListe
        .FirstOrDefault(f => f.Name == xJobVariante.Name);

      if (ubJobVariante != null)
      {
        BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.MutliTerminierungsVariantenListe.Remove(ubJobVariante);
      }
      // Cleared so that a following SaveJob, for example from tsAddnew_Click, does not add the
      // deleted job back.
      this._CurrentJobVariante = null;
      int ubCounter = 1;

      foreach (var ubMJob in this.lanveNiaBrowseGridJobAuswahl.RefList.Cast<ubBoMultiterminierungsJobVariante>())
      {
        ubMJob.Nummer = ubCounter;
        ubCounter++;
      }

      NotificationManager
        .ShowNotification
        (
          "Job wurde erfolgreich gelöscht!",
          ubEnumHinweisArt.AllgemeinerHinweis,
          false
        );

      // Only an empty list is reset here, which also disables the text boxes.
      if (this.lanveNiaBrowseGridJobAuswahl.RefList.Count == 0)
      {
        SetDefaults();
      }
    }

    /// <summary>
    /// Sets Auswahl to the button's state for every item of type ubBoKostgru.
    /// </summary>
    private void tsKostgru_CheckedChanged(object sender, EventArgs e)
    {
      foreach (ubBoMultiterminierungsAuswahl ubMaschine in this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefList as BindingList<ubBoMultiterminierungsAuswahl>)
      {
        if (ubMaschine.Typ == typeof(ubBoKostgru))
        {
          ubMaschine.Auswahl = this.tsKostgru.Checked;
        }
      }
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.Refresh();
    }

    /// <summary>
    /// Works on ubBoKostst items without a LieferantItem that are not a Sammelkostenstelle.
    /// Checking selects all of them; unchecking spares those still covered by a checked Aktive or
    /// Passive button. Example: with Aktive checked and Passive unchecked, unchecking clears only
    /// the passive items.
    /// </summary>
    private void tsKostst_CheckedChanged(object sender, EventArgs e)
    {
      foreach (ubBoMultiterminierungsAuswahl ubMaschine in this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefList as BindingList<ubBoMultiterminierungsAuswahl>)
      {
        if (ubMaschine.Typ == typeof(ubBoKostst))
        {
          if ((ubMaschine.RefObject as ubBoKostst).LieferantItem == null)
          {
            if (!(ubMaschine.RefObject as ubBoKostst).IstSammelKostenstelle)
            {
              if (this.tsKostst.Checked || !this.tsAktivAuswahl.Checked || (ubMaschine.RefObject as ubBoKostst).Passiv)
              {
                if (this.tsKostst.Checked || !this.tsPassivAuswahl.Checked || !(ubMaschine.RefObject as ubBoKostst).Passiv)
                {
                  ubMaschine.Auswahl = this.tsKostst.Checked;
                }
              }
            }
          }
        }
      }
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.Refresh();
    }

    /// <summary>
    /// Sets Auswahl to the button's state for Passiv ubBoKostst items with no LieferantItem that
    /// are not a Sammelkostenstelle.
    /// </summary>
    private void tsPassivAuswahl_CheckedChanged(object sender, EventArgs e)
    {
      foreach (ubBoMultiterminierungsAuswahl ubMaschine in this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.RefList as BindingList<ubBoMultiterminierungsAuswahl>)
      {
        if (ubMaschine.Typ == typeof(ubBoKostst))
        {
          if ((ubMaschine.RefObject as ubBoKostst).LieferantItem == null)
          {
            if (!(ubMaschine.RefObject as ubBoKostst).IstSammelKostenstelle)
            {
              if ((ubMaschine.RefObject as ubBoKostst).Passiv)
              {
                ubMaschine.Auswahl = this.tsPassivAuswahl.Checked;
              }
            }
          }
        }
      }
      this.lanveNiaBrowseGridMultitermMaschinenAuswahlVariantenControl.Refresh();
    }

    /// <summary>
    /// Writes the description straight into the bound job and refreshes the grid so it shows the
    /// new text; nothing happens without a current row or when the row holds no job.
    /// </summary>
    private void txtBeschreibung_TextChanged(object sender, EventArgs e)
    {
      if (this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.CurrentCell == null)
      {
        return;
      }

      ubBoMultiterminierungsJobVariante ubJobVariante = new ubBoMultiterminierungsJobVariante();
      try
      {
        ubJobVariante =
          this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.Rows[this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoMultiterminierungsJobVariante;
      }
      catch (Exception)
      {
        ubJobVariante = null;
      }

      if (ubJobVariante == null)
      {
        return;
      }

      ubJobVariante.Beschreibung = this.txtBeschreibung.Text;
      this.lanveNiaBrowseGridJobAuswahl.Refresh();
    }

    /// <summary>
    /// Works like the description handler but for Name, and also clears any mark shown by
    /// _ErrorName. The new name becomes the key that SaveJob and tsDelete_Click use to find the
    /// settings entry.
    /// </summary>
    private void txtName_TextChanged(object sender, EventArgs e)
    {
      if (this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.CurrentCell == null)
      {
        return;
      }

      ubBoMultiterminierungsJobVariante ubJobVariante = new ubBoMultiterminierungsJobVariante();
      try
      {
        ubJobVariante =
          this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.Rows[this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as ubBoMultiterminierungsJobVariante;
      }
      catch (Exception)
      {
        ubJobVariante = null;
      }

      if (ubJobVariante == null)
      {
        return;
      }

      this._ErrorName.Clear();
      ubJobVariante.Name = this.txtName.Text;
      this.lanveNiaBrowseGridJobAuswahl.Refresh();
    }

    private void lanveNiaIstanpassungsVariantenManager_Load(object sender, EventArgs e)
    {
      // Returns early in the designer, so no settings access or event wiring happens there.
      if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
      {
        return;
      }
      // The job grid gets its own list holding the settings objects themselves, ordered by Nummer,
      // so edits through the grid change those objects directly.
      this.lanveNiaBrowseGridJobAuswahl.RefList = new List<ubBoMultiterminierungsJobVariante>();
      this.lanveNiaBrowseGridJobAuswahl.DragDropReorderAllowed = true;
      this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.SelectionChanged += new EventHandler(this.refDataGridView_SelectionChanged);
      this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.RowValidated += new DataGridViewCellEventHandler(this.refDataGridView_RowValidated);
      this.lanveNiaBrowseGridJobAuswahl.RefDataGridView.DragDrop += new DragEventHandler(this.refDataGridView_DragDrop);
      foreach (ubBoMultiterminierungsJobVariante jobVar in BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.MutliTerminierungsVariantenListe
      .OrderBy(xF => xF.Nummer))
      {
        this.lanveNiaBrowseGridJobAuswahl.RefList.Add(jobVar);
      }

      List<ubBoIstanpassungVariante> tmpListe = new List<ubBoIstanpassungVariante>();
      foreach (ubEnumIstanpassungsVarianten ista in Enum.GetValues(typeof(ubEnumIstanpassungsVarianten)))
      {
        ubBoIstanpassungVariante xItem = new ubBoIstanpassungVariante
        {
          Variante = ista
        };
        tmpListe.Add(xItem);
      }

      // Moving the index from -1 to 0 fires the combo handler, which places the first Istanpassung
      // editor in the group box.
      this.cmdTerminierungsvariante.SelectedIndex = 0;
    }
  }
}
