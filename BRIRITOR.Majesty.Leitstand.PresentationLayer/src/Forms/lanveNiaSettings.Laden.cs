/*
 * Fills the controls of the settings form from the settings objects held by SettingsHelper, and
 * handles several option changes on that form. LoadSettingsForm first clones the external and
 * permission settings into working copies and points RefBusinessObject at the external copy. It
 * then copies colours, paths, connection data, scheduling options and dates into the controls, and
 * lets the custom lanveNia controls in the component container set their own values. Last, it
 * enables or disables controls based on permissions, the active backends and the VFP version.
 * Setting Checked while loading raises CheckedChanged for any attached handler, so some handlers
 * below also run during the load and write settings back.
 */
namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
  #region Usings

  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;
  using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
  using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
  using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
  using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
  using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
  using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
  using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
  using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
  #endregion

  public partial class lanveNiaSettings : lanveNiaFormSettings
  {
    #region Private Methods
    /// <summary>
    /// Must run before the form is edited, because it creates the working copies that
    /// RefBusinessObject and the handlers rely on. Most controls are read from the live
    /// SettingsHelper objects, not from the clones.
    /// </summary>
    private void LoadSettingsForm()
    {
      // The Schraffuren tab page is drawn by the same paint handler used for delivery date
      // conflicts.
      tabPageSchraffuren.Paint += tabPageLieferterminkonflikte_Paint;
      // The clone becomes the object the form edits, so changes stay off SettingsHelper.ExtSetting
      // until they are copied back. If Clone returns another type, the "as" cast yields null.
      _TempExtSettings = (SettingsHelper.ExtSetting.Clone() as externalSetting);
      RefBusinessObject = _TempExtSettings;
      // Permission settings are optional. Without them, _TmpBerechtigungsSettings is not assigned
      // here, and the toolbar permission checks further down are skipped.
      if (SettingsHelper.BerechtigungenSetting != null)
      {
        _TmpBerechtigungsSettings = (SettingsHelper.BerechtigungenSetting.Clone() as BerechtigungenSettings);
      }

      // The handler is detached while the data source and selection are set, so loading the stored
      // language does not count as a user change. It is attached again right after.
      cmdSettingsLanguage.SelectedIndexChanged -= cmdSettingsLanguage_SelectedIndexChanged;
      cmdSettingsLanguage.DataSource = Enum.GetValues(typeof(ubEnumLanguages));
      cmdSettingsLanguage.SelectedItem = SettingsHelper.MainSetting.Sprache;
      cmdSettingsLanguage.SelectedIndexChanged += cmdSettingsLanguage_SelectedIndexChanged;
      // Each stored colour is rebuilt from its alpha, red, green and blue parts. Color.FromArgb
      // throws ArgumentException if any part is outside 0 to 255.
      cmdLieferterminmarkierungFarbe.BackColor = Color.FromArgb(SettingsHelper.ExtSetting.LieferterminVerschiebungColor.Alpha, SettingsHelper.ExtSetting.LieferterminVerschiebungColor.Red, SettingsHelper.ExtSetting.LieferterminVerschiebungColor.Green, SettingsHelper.ExtSetting.LieferterminVerschiebungColor.Blue);
      cmdWunschterminMarkierungFarbe.BackColor = Color.FromArgb(SettingsHelper.ExtSetting.WunschterminVerschiebungColor.Alpha, SettingsHelper.ExtSetting.WunschterminVerschiebungColor.Red, SettingsHelper.ExtSetting.WunschterminVerschiebungColor.Green, SettingsHelper.ExtSetting.WunschterminVerschiebungColor.Blue);
      cmdKDWunschterminMarkierungFarbe.BackColor = Color.FromArgb(SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor.Alpha, SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor.Red, SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor.Green, SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor.Blue);
      cmdZugAGGantttFarbe.BackColor = Color.FromArgb(SettingsHelper.ExtSetting.ZugAGMarkierungColor.Alpha, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Red, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Green, SettingsHelper.ExtSetting.ZugAGMarkierungColor.Blue);
      cmdAktiverAGGanttFarbe.BackColor = Color.FromArgb(SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Alpha, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Red, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Green, SettingsHelper.ExtSetting.AktiverAGMarkierungColor.Blue);
      cmdWochenendfarbe.BackColor = Color.FromArgb(SettingsHelper.IntSetting.WeekendColor.Alpha, SettingsHelper.IntSetting.WeekendColor.Red, SettingsHelper.IntSetting.WeekendColor.Green, SettingsHelper.IntSetting.WeekendColor.Blue);
      cmdWochentag.BackColor = Color.FromArgb(SettingsHelper.IntSetting.WeekdayColor.Alpha, SettingsHelper.IntSetting.WeekdayColor.Red, SettingsHelper.IntSetting.WeekdayColor.Green, SettingsHelper.IntSetting.WeekdayColor.Blue);
      cmdKeineKapazFarbe.BackColor = Color.FromArgb(SettingsHelper.ExtSetting.KeineKapazColor.Alpha, SettingsHelper.ExtSetting.KeineKapazColor.Red, SettingsHelper.ExtSetting.KeineKapazColor.Green, SettingsHelper.ExtSetting.KeineKapazColor.Blue);
      cmdKostgruFarbe.BackColor = Color.FromArgb(SettingsHelper.IntSetting.KostgruColor.Alpha, SettingsHelper.IntSetting.KostgruColor.Red, SettingsHelper.IntSetting.KostgruColor.Green, SettingsHelper.IntSetting.KostgruColor.Blue);
      txtVFPInstallVerz.Text = SettingsHelper.MainSetting.ClientPath;
      txtVFPQuellDBFS.Text = SettingsHelper.MainSetting.DataSourcePath;
      _GesamtansichtGruppierungNode = SettingsHelper.ExtSetting.GesamtansichtGruppierung;
      // Holds the VFP paths exactly as loaded, before the user can edit the text boxes.
      _OrigVFPQuellDbfs = txtVFPQuellDBFS.Text;
      _OrigVFPClient = txtVFPInstallVerz.Text;
      txtMajestyDotNetMandantenServer.Text = SettingsHelper.MainSetting.MajestyDotNetMandantenServer;
      txtMajestyDotNetMandantenDatenbank.Text = SettingsHelper.MainSetting.MajestyDotNetMandantenDatenbank;
      txtMajestyDotNetMandantenBenutzer.Text = SettingsHelper.MainSetting.MajestyDotNetMandantenBenutzer;
      txtMajestyDotNetMandantenPasswort.Text = SettingsHelper.MainSetting.MajestyDotNetMandantenPasswort;
      txtMajestyDotNetMajestyMandant.Text = SettingsHelper.MainSetting.MajestyDotNetMandantenNummer;
      txtMajestyDotNetMajestyUser.Text = SettingsHelper.MainSetting.MajestyDotNetBenutzer;
      // The start values are stored as strings. decimal.Parse throws FormatException on text that
      // is not a number, and the NumericUpDown rejects values outside its Minimum and Maximum.
      numUpDownStartzeitWert.Value = decimal.Parse(SettingsHelper.ExtSetting.StartzeitpunktWert);
      numUpDownStartzeitWertRelativ.Value = decimal.Parse(SettingsHelper.ExtSetting.StartzeitpunktWertRelativ);

      // Exactly one of the two start time options is checked. The matching CheckedChanged handler
      // then enables only the matching numeric box.
      if (SettingsHelper.ExtSetting.StartzeitpunktWertRelativAktiv)
      {
        optGrafStartzeitpunktRelativ.Checked = true;
      }
      else
      {
        optGrafStartzeitpunktAbsolut.Checked = true;
      }
      txtVollbildPasswort.Text = SettingsHelper.ExtSetting.FullscreenPassword;
      // Hatch colours are stored in the settings' own colour type and converted for display by
      // ubColorConverter.
      cmbLieferterminkonflikteSchraffurfarbe.BackColor = ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.LieferterminKonfliktSchraffurFarbe);
      cmbLieferterminkonflikteSchraffurfarbePrio2.BackColor = ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.LieferterminKonfliktSchraffurFarbePrio2);
      cmbSachkontoKonfliktFarbe.BackColor =
        ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.SachkontoKonfliktSchraffurFarbe);
      cmbLieferterminUndSachkontoKonflikt.BackColor =
        ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting
          .LieferterminUndSachkontoKonfliktSchraffurFarbe);
      cmdBalkenInBalkenKommissionierteMengeFarbe.BackColor =
        ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.BalkenInBalkenSetting
          .KommissionenBalkenBackcolor);
      txtKonfliktentwicklungExcelpfad.Text = SettingsHelper.ExtSetting.KonfliktentwicklungVorlagendateiPfad;

      // Only the printer entry for the machine list report is shown. If no entry has that name, or
      // it is not a ubBoPrinterSetting, the printer text box is left unchanged.
      ubBoPrinterSetting xFilter = SettingsHelper.ExtSetting.ReportPrinterSettingsList.FirstOrDefault(
        xF => xF.ReportName == "lanveNiaMaschinenListe") as ubBoPrinterSetting;
      if (xFilter != null)
      {
        txtMaschlistSchnelldruckDrucker.Text = xFilter.PrinterName;
      }


      // The two resolution options are tested separately. For any other enum value, neither radio
      // button is checked here.
      if (SettingsHelper.ExtSetting.StrukturdarstellungAuflosungsOptionen ==
          ubEnumStrukturdarstellungAufloesungsOptionen.StulipoUndBetstuli)
      {
        optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli.Checked = true;
      }
      if (SettingsHelper.ExtSetting.StrukturdarstellungAuflosungsOptionen ==
          ubEnumStrukturdarstellungAufloesungsOptionen.Betstuli)
      {
        optStrukturdarstellungAufloesungsOptionenBetstuli.Checked = true;
      }
      // Each structure flag is tested on its own. A flag that is false leaves its control
      // untouched, and if all are false none is checked.
      if (SettingsHelper.ExtSetting.TerminierOptionenStruktur.NurDiesen)
      {
        SchiebeVarianteStrukturNurDiesenBA.Checked = true;
      }
      if (SettingsHelper.ExtSetting.TerminierOptionenStruktur.AlleAnderen)
      {
        SchiebeVarianteStrukturAlleAnderenBA.Checked = true;
      }
      if (SettingsHelper.ExtSetting.TerminierOptionenStruktur.NurDieUeberGeordneten)
      {
        SchiebeVarianteStrukturUeberGeordnetenBA.Checked = true;
      }
      if (SettingsHelper.ExtSetting.TerminierOptionenStruktur.NurDieUnterGeordneten)
      {
        SchiebeVarianteStrukturUnterGeordnetenBA.Checked = true;
      }
      chkTerminierOptionenStrukturLueckenFuellen.Checked =
        SettingsHelper.ExtSetting.TerminierOptionenStruktur.LueckenErstFuellen;

      txtTerminierOptionenMindestabstand.Value = SettingsHelper.ExtSetting.TerminierOptionenMindestabstand;

      // Same mapping as above, for the separate option set used by Istanpassung.
      if (SettingsHelper.ExtSetting.IstanpassungTerminierOptionenStruktur.NurDiesen)
      {
        IstanpassungOptionenSchiebeVarianteStrukturNurDiesenBA.Checked = true;
      }

      if (SettingsHelper.ExtSetting.IstanpassungTerminierOptionenStruktur.AlleAnderen)
      {
        IstanpassungOptionenSchiebeVarianteStrukturAlleAnderenBA.Checked = true;
      }

      if (SettingsHelper.ExtSetting.IstanpassungTerminierOptionenStruktur.NurDieUeberGeordneten)
      {
        IstanpassungOptionenSchiebeVarianteStrukturUeberGeordnetenBA.Checked = true;
      }

      if (SettingsHelper.ExtSetting.IstanpassungTerminierOptionenStruktur.NurDieUnterGeordneten)
      {
        IstanpassungOptionenSchiebeVarianteStrukturUnterGeordnetenBA.Checked = true;
      }
      chkIstanpassungOptionenStrukturLueckenFuellen.Checked =
        SettingsHelper.ExtSetting.IstanpassungTerminierOptionenStruktur.LueckenErstFuellen;

      // DateTime.MinValue is treated as "no date stored", and the date control then keeps its
      // current value.
      if (SettingsHelper.ExtSetting.IstanpassungBisDatum != DateTime.MinValue)
      {
        txtIstanpassungBisDatum.Value = SettingsHelper.ExtSetting.IstanpassungBisDatum;
      }

      chkIstanpassungBisDatum.Checked = SettingsHelper.ExtSetting.IstanpassungBisDatumAktiv;
      txtIstanpassungBisTage.Value = SettingsHelper.ExtSetting.IstanpassungBisTage;
      txtIstanpassungAbstand.Value = SettingsHelper.ExtSetting.IstanpassungAbstand;
      ckIstanpassungBisTage.Checked = SettingsHelper.ExtSetting.IstanpassungBisTageAktiv;
      chkKapfaktorAusKostenstelleUebernehmen.Checked = SettingsHelper.IntSetting.KapazitaetsfaktorAusKostenstelleUebernehmen;
      chkAlternativeKostengruppenzuordnungVerwenden.Checked =
        SettingsHelper.ExtSetting.AlternativeKostengruppenzuordnungVerwenden;

      // The default option is checked only when both ignore flags are false. Example: Ignore false
      // and IgnoreBeiKD true gives false here, false on the next option and true on the third.
      optBaWunschtermLiefertermKonflikt.Checked =
        !SettingsHelper.ExtSetting.IgnoreBaWunschtermLiefertermKonflikt &&
        !SettingsHelper.ExtSetting.IgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen;
      optIgnoreBaWunschtermLiefertermKonflikt.Checked =
        SettingsHelper.ExtSetting.IgnoreBaWunschtermLiefertermKonflikt;

      optIgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen.Checked =
        SettingsHelper.ExtSetting.IgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen;

      chkUseOldWebbrowserversion.Checked = SettingsHelper.ExtSetting.UseOldWebbrowserVersion;
      if (SettingsHelper.BerechtigungenSetting != null)
      {
        // IndexOf below 0 means the current profile is not in the blocking list, so the button
        // stays enabled. A listed profile gets the button disabled.
        tsImportExport.Enabled = SettingsHelper.BerechtigungenSetting
                                                .AllgemeineEinstellungenDistribuierenVerhindern
                                                .IndexOf(SchedMainManager.CurrentProfile) <
                                 0;
        toolStripButtonSave.Enabled = SettingsHelper.BerechtigungenSetting.AllgemeineEinstellungenVerhindern
                                                    .IndexOf(SchedMainManager.CurrentProfile) <
                                      0;
      }

      // The version check only applies when VFP is active and a version is known.
      if (SettingsHelper.MainSetting.MajestyVFPAktiv && VfpDataHandler.MajestyVersion != null)
      {
        // "&&" binds tighter than "||", so the option is disabled for any major version below 32,
        // or for 32 with a minor version below 2. Example: 31.9 and 32.1 are disabled, 32.2 and
        // 33.0 are not.
        if (VfpDataHandler.MajestyVersion.FileMajorPart < 32
            || VfpDataHandler.MajestyVersion.FileMajorPart == 32
            && VfpDataHandler.MajestyVersion.FileMinorPart < 2)
        {
          chkSachkontoUngepruefteWareneingaengeBeruecksichtigen.Enabled = false;
        }
      }

      // Any value other than "not necessary" selects the "necessary" option.
      if (SettingsHelper.ExtSetting.GrobTerminierungsArt ==
          ubEnumDlzTerminierungsart.MajestyDlzTerminierungNichtNotwendig)
      {
        optMajestyDlzTerminierungNichtNotwendig.Checked = true;
      }
      else
      {
        optMajestyDlzTerminierungNotwendig.Checked = true;
      }
      TypeTreeViewManager.GetTreeViewByType(typeof(ubBoBetauf));

      // Only direct children of the colour tab are scanned. The exact type comparison skips
      // subclasses of lanveNiaFarbpanel.
      foreach (Control f in tabPageFarben.Controls)
      {
        if (f.GetType() == typeof(lanveNiaFarbpanel))
        {
          // The whole list is scanned for every panel. If several entries share a panel number,
          // later entries overwrite earlier ones, and foreground and background colours are set
          // independently.
          foreach (ubBoKapfarb xKapFarb in DataStoreManager.KapFarbList)
          {
            if (xKapFarb.KapfarbNummer == (f as lanveNiaFarbpanel).FarbPanelNr)
            {
              // An empty description keeps the panel's existing label.
              if (!string.IsNullOrEmpty(xKapFarb.Bezeichnung))
              {
                (f as lanveNiaFarbpanel).FarbPanelBezeichnung = xKapFarb.Bezeichnung;
              }

              if (!xKapFarb.IsForeColor)
              {
                (f as lanveNiaFarbpanel).FarbPanelBackColor = xKapFarb.Farbe;
              }

              if (xKapFarb.IsForeColor)
              {
                (f as lanveNiaFarbpanel).FarbInnerPanelForeColor = xKapFarb.Farbe;
              }
            }
          }
        }
      }

      // Walks the form's component container and lets each recognised custom control load its own
      // value. The first matching type in this chain decides which setValue is called, and
      // components of other types are skipped.
      foreach (IComponent xControl in components.Components)
      {
        if (xControl as lanveNiaTextbox != null)
        {
          (xControl as lanveNiaTextbox)?.SetValue();
        }

        else if (xControl as lanveNiaF12Textbox != null)
        {
          (xControl as lanveNiaF12Textbox)?.SetValue(null);
        }

        else if (xControl as lanveNiaCheckbox != null)
        {
          (xControl as lanveNiaCheckbox)?.setValue();
        }

        else if (xControl as lanveNiaOptionButton != null)
        {
          (xControl as lanveNiaOptionButton)?.setValue();
        }

        else if (xControl as lanveNiaDateTimeTextBox != null)
        {
          (xControl as lanveNiaDateTimeTextBox)?.setValue();
        }

        else if (xControl as lanveNiaNumericUpDown != null)
        {
          (xControl as lanveNiaNumericUpDown)?.setValue();
        }

        else if (xControl as lanveNiaDateTimeBox != null)
        {
          (xControl as lanveNiaDateTimeBox)?.setValue();
        }
      }

      // A value without a case here leaves all quick bar options unchecked. Checking an option
      // also runs its CheckedChanged handler, which writes the same value back to IntSetting.
      switch (SettingsHelper.IntSetting.SchnellLeisteItem)
      {
        case ubEnumSchnellLeisteItem.Istanpassung:
          opgIstanpassung.Checked = true;
          break;
        case ubEnumSchnellLeisteItem.Terminierung:
          opgTerminierung.Checked = true;
          break;
        case ubEnumSchnellLeisteItem.Menue:
          opgMenue.Checked = true;
          break;
        case ubEnumSchnellLeisteItem.Ausblenden:
          opgSchnellleisteAusblenden.Checked = true;
          break;
      }
      // When days are selected, the month labels set in OptZeithorizontInMonatenCheckedChanged are
      // not applied.
      if (SettingsHelper.ExtSetting.ZeitHorizontInTage)
      {
        optZeithorizontInTagen.Checked = true;
      }
      else
      {
        optZeithorizontInMonaten.Checked = true;
      }

      // Index 0 is the default. The flag switches to index 1, so the combo box needs at least two
      // items.
      cmbRealerLT.SelectedIndex = 0;

      if (SettingsHelper.ExtSetting.ImmerSpaetesterRealerAHTermin)
      {
        cmbRealerLT.SelectedIndex = 1;
      }

      // Client, permission and consistency options are loaded by their own helpers. When both VFP
      // and .NET are active, both permission loaders run in that order.
      lanveNiaMandantenSettings.LoadMandantenSettings();
      if (SettingsHelper.MainSetting.MajestyVFPAktiv)
      {
        LoadBerechtigungenVFP();
      }

      if (SettingsHelper.MainSetting.MajestyDotNetAktiv)
      {
        LoadBerechtigungenDotNet();
      }

      lanveNiaKonsistenzautomatikOptionen.LoadOptionen();
      txtBdeWebUrl.Text = SettingsHelper.ExtSetting.BDEDotNetWebURL;
      // This reads the checkbox after the component loop, so it reflects the loaded value rather
      // than the designer default.
      chkLiefermkonfliktAuftragsmengeVerwendenAlleKommissionen.Enabled =
        chkLiefermkonfliktAuftragsmengeVerwenden.Checked;
      // Global tooltips can only be changed when .NET is not active.
      chkGlobaleTooltips.Enabled = !SettingsHelper.MainSetting.MajestyDotNetAktiv;

      if (SettingsHelper.MainSetting.MajestyVFPAktiv)
      {
        chkBetriebsauftragstermineAktualisieren.Enabled = false;
      }
    }
    #endregion

    /// <summary>
    /// These quick bar handlers write straight to the live IntSetting, not to a working copy, and
    /// do not test Checked. They also fire while LoadSettingsForm checks an option.
    /// </summary>
    private void opgIstanpassung_CheckedChanged(object sender, EventArgs e)
    {
      SettingsHelper.IntSetting.SchnellLeisteItem = ubEnumSchnellLeisteItem.Istanpassung;
    }

    private void opgMenue_CheckedChanged(object sender, EventArgs e)
    {
      SettingsHelper.IntSetting.SchnellLeisteItem = ubEnumSchnellLeisteItem.Menue;
    }

    private void opgTerminierung_CheckedChanged(object sender, EventArgs e)
    {
      SettingsHelper.IntSetting.SchnellLeisteItem = ubEnumSchnellLeisteItem.Terminierung;
    }

    /// <summary>
    /// Absolute and relative start times are exclusive. Only the numeric box for the chosen mode
    /// stays editable.
    /// </summary>
    private void optGrafStartzeitpunktAbsolut_CheckedChanged(object sender, EventArgs e)
    {
      numUpDownStartzeitWert.Enabled = true;
      numUpDownStartzeitWertRelativ.Enabled = false;
    }

    private void optGrafStartzeitpunktRelativ_CheckedChanged(object sender, EventArgs e)
    {
      numUpDownStartzeitWertRelativ.Enabled = true;
      numUpDownStartzeitWert.Enabled = false;
    }

    /// <summary>
    /// The Checked guard means that unchecking this option writes nothing. Only the option being
    /// selected updates the live ExtSetting.
    /// </summary>
    private void OptStrukturdarstellungAufloesungsOptionenBetstuliCheckedChanged(object xSender, EventArgs xE)
    {
      if (optStrukturdarstellungAufloesungsOptionenBetstuli.Checked)
      {
        SettingsHelper.ExtSetting.StrukturdarstellungAuflosungsOptionen =
          ubEnumStrukturdarstellungAufloesungsOptionen.Betstuli;
      }
    }

    /// <summary>
    /// Wired as a click handler, but guarded the same way, so a click writes the value only while
    /// the option is checked.
    /// </summary>
    private void OptStrukturdarstellungAufloesungsOptionenStulipoUndBetstuliClick(object xSender,
                                                                                  EventArgs xE)
    {
      if (optStrukturdarstellungAufloesungsOptionenStulipoUndBetstuli.Checked)
      {
        SettingsHelper.ExtSetting.StrukturdarstellungAuflosungsOptionen =
          ubEnumStrukturdarstellungAufloesungsOptionen.StulipoUndBetstuli;
      }
    }

    /// <summary>
    /// The consistency checkbox is only editable while "all other AG" is not selected.
    /// </summary>
    private void OptTerminierOptionenAlleAnderenAgCheckedChanged(object xSender, EventArgs xE)
    {
      chkTerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen.Enabled =
        !optTerminierOptionenAlleAnderenAG.Checked;
    }

    /// <summary>
    /// The live settings and the working copy are both updated, so a later save from the copy keeps
    /// the choice. Example: checking months sets ZeitHorizontInTage to false in both.
    /// </summary>
    private void OptZeithorizontInMonatenCheckedChanged(object xSender, EventArgs xE)
    {
      SettingsHelper.ExtSetting.ZeitHorizontInTage = !optZeithorizontInMonaten.Checked;
      _TempExtSettings.ZeitHorizontInTage = !optZeithorizontInMonaten.Checked;
      // Only the switch to months relabels the fields. Switching back to days leaves the labels as
      // they are here.
      if (optZeithorizontInMonaten.Checked)
      {
        lblZeithorizontVergangenheit.Text = "Monate Vergangenheit";
        lblZeithorizontZukunft.Text = "Monate Zukunft";
      }
    }
  }
}
