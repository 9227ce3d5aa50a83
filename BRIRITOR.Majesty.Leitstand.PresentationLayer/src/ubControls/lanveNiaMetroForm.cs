/*
 * Base window for the control-center forms. On load it restores position, size and maximized state
 * from a settings record looked up by form name, by caption or by SpecialFormPreference, falling
 * back to default settings. On closing it writes those values back, keeps the autostart list in
 * ExtSetting, closes every browse grid in the control tree and ends a pending cell edit. Key
 * handling closes on Escape and, for forms with PreventSetFormFactorProportional, moves or resizes
 * the window one pixel at a time. HandleQuersprung walks the control tree to hand a value to the
 * F12 textbox bound to a given property.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class lanveNiaMetroForm : lanveNiaMetroBaseForm
    {
        /// <summary>
        /// Extra height already added to the form; kept so the setter can apply only the change
        /// between the old and new value.
        /// </summary>
        private int _AdditionalHeight;
        
        /// <summary>
        /// Shows a wait cursor unless the form is an MDI child, and keeps the form on top while the
        /// schedule runs in full screen mode.
        /// </summary>
        public lanveNiaMetroForm()
        {
            InitializeComponent();

            if (!IsMdiChild)
            {
                Cursor.Current = Cursors.WaitCursor;
            }

            if (SchedMainManager.InFullScreenMode)
            {
                TopMost = true;
            }
        }

        /// <summary>
        /// Registers the form with the given container before building its controls; unlike the
        /// default constructor, it sets neither the wait cursor nor TopMost.
        /// </summary>
        public lanveNiaMetroForm(System.ComponentModel.IContainer xContainer)
        {
            xContainer.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// The setter shifts both Height and the minimum height by the difference. Example: with
        /// Height 300 and minimum height 40, going from 0 to 30 gives 330 and 70; then setting 10
        /// applies -20, giving 310 and 50.
        /// </summary>
        public int AdditionalHeight {
            get { return _AdditionalHeight; }
            set {
                Height += value - _AdditionalHeight;
                MinimumSize = new Size(MinimumSize.Width, MinimumSize.Height + value - _AdditionalHeight);
                _AdditionalHeight = value;
            }
        }

        public bool AutostartForm { get; set; }

        /// <summary>
        /// Height divided by Width, set on load before saved settings are applied; a 300 by 400
        /// form gives 0.75.
        /// </summary>
        public Decimal OriginalRatio { get; set; }
        
        /// <summary>
        /// When true, load leaves MinimumSize alone and maximizes from saved state, and Alt or
        /// Ctrl+Alt with an arrow key nudges the window.
        /// </summary>
        public bool PreventSetFormFactorProportional { get; set; }

        public object RefBusinessObject { get; set; }
        
        /// <summary>
        /// Settings key used in place of Text for forms named lanveNiaBrowse or
        /// lanveNiaMaschinenHalleHolder, and for the default lookup on load.
        /// </summary>
        public string SpecialFormPreference { get; set; }

        public bool ubTooltipVisible { get; set; }

        /// <summary>
        /// When true, Escape is swallowed and the form stays open.
        /// </summary>
        public bool PreventCloseOnEscape { get; set; }
        
        /// <summary>
        /// Shows the form if hidden, then checks the top-level controls in order. The first
        /// lanveNiaF12Textbox whose ControlBOProperty equals xPropertyName gets focus, receives
        /// xValue in Wert and is validated. Controls with children are searched through
        /// HandleQuersprungSubControls. If nothing matches, no control changes.
        /// </summary>
        public void HandleQuersprung(string xPropertyName, string xValue)
        {
            if (!Visible) Show();
            foreach (Control xC in Controls) {
                var xT = xC as lanveNiaF12Textbox;
                if (xT != null && xT.ControlBOProperty == xPropertyName) {
                    xT.Focus();
                    xT.Wert = xValue;
                    xT.Validate();
                    return;
                }
                if (xC.HasChildren) {
                    // A true result means a matching textbox was filled, so the search ends here.
                    if (HandleQuersprungSubControls(xC, xPropertyName, xValue)) {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards every message to the base class unchanged.
        /// </summary>
        protected override void WndProc(ref Message xM)
        {
            base.WndProc(ref xM);
        }

        /// <summary>
        /// Returns the whole tree under xCtrls as a flat list, each control followed by all its
        /// descendants. Closing uses it to reach grids at any nesting depth.
        /// </summary>
        private static System.Collections.Generic.List<Control> GetAllControls(System.Collections.IEnumerable xCtrls)
        {
            var xCtrlList = new System.Collections.Generic.List<Control>();
            foreach (Control xC in xCtrls)
            {
                xCtrlList.Add(xC);
                var xSubCtrlList = GetAllControls(xC.Controls);
                xCtrlList.AddRange(xSubCtrlList);
            }
            return xCtrlList;
        }
        
        /// <summary>
        /// Same match and fill steps as HandleQuersprung, applied to the children of
        /// xParentControl.
        /// </summary>
        private static bool HandleQuersprungSubControls(Control xParentControl, string xPropertyName, string xValue)
        {
            foreach (Control xC in xParentControl.Controls) {
                var xT = xC as lanveNiaF12Textbox;
                if (xT != null && xT.ControlBOProperty == xPropertyName) {
                    xT.Focus();
                    xT.Wert = xValue;
                    xT.Validate();
                    return true;
                }
                if (xC.HasChildren) {
                    if (HandleQuersprungSubControls(xC, xPropertyName, xValue)) {
                        // Stops scanning this parent's remaining children once a deeper level
                        // reports a match.
                        break;
                    }
                }
            }
            // Reached when no direct child matched, including after the break above.
            return false;
        }

        #region Eigene Form Ereignisse

        /// <summary>
        /// Two phases run in order. The first saves the window record and autostart entries. The
        /// second cleans up grids and removes autostart entries when the user closed this form
        /// directly.
        /// </summary>
        private void LeitstandFormFormClosing(object xSender, FormClosingEventArgs xE) {
            // Saving is skipped when FormSettingsSave is off or the form is a notification form.
            // GrafRessource always saves: with saving off, its name turns the whole condition
            // false.
            if ((!SettingsHelper.ExtSetting.FormSettingsSave
                || GetType() == typeof(lanveNiaNotificationForm)) && Name != "GrafRessource") {
                // Nothing
            } else {
                FormSettings xF;
                if (Name != "lanveNiaBrowse" && Name != "lanveNiaMaschinenHalleHolder") {
                    xF = SettingsHelper.IntSetting.FormSettings
                        .FirstOrDefault(xF1 => xF1.FormName == Name);
                } else {
                    xF = !string.IsNullOrEmpty(SpecialFormPreference)
                        ? SettingsHelper.IntSetting.FormSettings
                            .FirstOrDefault(xF1 => xF1.FormName == SpecialFormPreference)
                        : SettingsHelper.IntSetting.FormSettings
                            .FirstOrDefault(xF1 => xF1.FormName == Text);
                }

                // A new record is added to the live list, so the next load or close finds it under
                // the name set below.
                if (xF == null) {
                    xF = new FormSettings();
                    SettingsHelper.IntSetting.FormSettings.Add(xF);
                }

                if (Name != "lanveNiaBrowse" && Name != "lanveNiaMaschinenHalleHolder") {
                    xF.FormName = Name;
                } else {
                    xF.FormName = !string.IsNullOrEmpty(SpecialFormPreference) ? SpecialFormPreference : Text;
                }

                // A minimized window is first restored to its stored state, so the saved position
                // and NotMaximized describe a restored or maximized window.
                if (WindowState == FormWindowState.Minimized && xF.NotMaximized) {
                    WindowState = FormWindowState.Normal;
                }

                if (WindowState == FormWindowState.Minimized && !xF.NotMaximized) {
                    WindowState = FormWindowState.Maximized;
                }

                xF.Left = Left;
                xF.Top = Top;
                // With saving enabled, closing a holder form sets an autostart flag in ExtSetting.
                if (SettingsHelper.ExtSetting.FormSettingsSave && Name == "lanveNiaDurchlaufHolderForm") {
                    SettingsHelper.ExtSetting.OwnDurchlaufAutostart = true;
                }
                if (SettingsHelper.ExtSetting.FormSettingsSave && Name == "lanveNiaStrukturHolderForm") {
                    SettingsHelper.ExtSetting.OwnStrukturAutostart = true;
                }
                if (SettingsHelper.ExtSetting.FormSettingsSave && Name == "lanveNiaRessourcenHolderForm") {
                    SettingsHelper.ExtSetting.OwnStrukturAutostart = true;
                }
                // Other forms register their type name for autostart. Browse forms register a
                // string built from the machine reference instead. For example, Kostst ID 12 gives
                // "Maschinenliste;0;12;0", and Kostgru ID 5 with GesamtListe gives
                // "Maschinenliste;1;5;1". The IndexOf check keeps entries unique.
                if (Name != "lanveNiaBrowse") {
                    if (SettingsHelper.ExtSetting.FormSettingsSave && AutostartForm 
                        && SettingsHelper.ExtSetting.AutostartForms.IndexOf(GetType().Name) == -1) {
                        SettingsHelper.ExtSetting.AutostartForms.Add(GetType().Name);
                    }

                } else {
                    if (this is lanveNiaBrowse && (this as lanveNiaBrowse).RefMaschine is ubDbiKostst) {
                        var xEntry = "Maschinenliste;0;" + ((ubDbiKostst)((lanveNiaBrowse) this).RefMaschine).ItemKostst.KoststID + ";0";
                        if (SettingsHelper.ExtSetting.FormSettingsSave && AutostartForm 
                            && SettingsHelper.ExtSetting.AutostartForms.IndexOf(xEntry) == -1) {
                            SettingsHelper.ExtSetting.AutostartForms.Add(xEntry);
                        }
                    }
                    if (this is lanveNiaBrowse && (this as lanveNiaBrowse).RefMaschine is ubDbiKostgru) {
                        var xEntry = "Maschinenliste;1;" + ((ubDbiKostgru)((lanveNiaBrowse) this).RefMaschine).ItemKostgru.KostgruID + (((lanveNiaBrowse) this).GesamtListe ? ";1" : ";0");
                        if (SettingsHelper.ExtSetting.FormSettingsSave && AutostartForm 
                            && SettingsHelper.ExtSetting.AutostartForms.IndexOf(xEntry) == -1) {
                            SettingsHelper.ExtSetting.AutostartForms.Add(xEntry);
                        }
                    }
                }

                // The size is stored only for resizable borders, matching the load side, which
                // applies size only under the same check.
                xF.NotMaximized = WindowState != FormWindowState.Maximized;
                if (FormBorderStyle != FormBorderStyle.FixedSingle) {
                    xF.Height = Height;
                    xF.Width = Width;
                }
            }

            // Closing GrafRessource asks SchedMainManager.Exit first and cancels if it returns
            // false. It returns before the grid cleanup and autostart removal below.
            if (Name == "GrafRessource") {
                if (!SchedMainManager.Exit(false, false)) xE.Cancel = true;
                return;
            }
            // Alle Datagrids aus dem Childcontrols-Tree holen...
            foreach (var edit in GetAllControls(Controls).FindAll(xF => xF is lanveNiaBrowseGrid)) {
                (edit as lanveNiaBrowseGrid)?.CloseGrid();
            }
            // Editiermode beenden
            if (ActiveControl != null && Name != "lanveNiaDurchlaufHolderForm"
                && Name != "lanveNiaStrukturHolderForm" && Name != "lanveNiaRessourcenHolderForm") {
                {
                    // A pending edit is committed only when the active control is itself a browse
                    // grid; the three holder forms are excluded.
                    var xC = ActiveControl;
                    var xG = xC as lanveNiaBrowseGrid;
                    if (xG?.RefDataGridView.CurrentCell != null && xG.RefDataGridView.CurrentCell.IsInEditMode) {
                        xG.RefDataGridView.EndEdit();
                        xG.RefDataGridView.InvalidateCell(xG.RefDataGridView.CurrentCell);
                    }
                }
            }
            // When the user closes the form directly rather than through its owner or MDI parent,
            // the autostart entry just added is removed again. Entries survive only for forms
            // still open when their parent closes.
            if (xE.CloseReason != CloseReason.FormOwnerClosing 
                && xE.CloseReason != CloseReason.MdiFormClosing) {
                // Captions starting with the 14 characters "Maschinenliste" on a lanveNiaBrowse
                // rebuild the same entry strings used when saving.
                if (Text.Length >= 14 && Text.Substring(0, 14) == "Maschinenliste" &&
                    GetType() == typeof(lanveNiaBrowse)) {
                    var xEntry = string.Empty;
                    var xF = this as lanveNiaBrowse;
                    if (xF != null 
                        && xF.RefMaschine != null
                        && xF.RefMaschine.GetType() == typeof(ubDbiKostst)) 
                        {
                        xEntry = "Maschinenliste;0;" + ((ubDbiKostst)xF.RefMaschine).ItemKostst.KoststID + ";0";
                    }

                    if (xF != null
                        && xF.RefMaschine != null
                        && xF.RefMaschine.GetType() == typeof(ubDbiKostgru)) 
                        {
                        xEntry = string.Format(xF.GesamtListe ? "Maschinenliste;1;{0};1" : "Maschinenliste;1;{0};0",
                            ((ubDbiKostgru) xF.RefMaschine).ItemKostgru.KostgruID);
                    }

                    if (!string.IsNullOrEmpty(xEntry) && SettingsHelper.ExtSetting.AutostartForms.IndexOf(xEntry) > -1) {
                        SettingsHelper.ExtSetting.AutostartForms.Remove(xEntry);
                    }

                } else {
                    SettingsHelper.ExtSetting.AutostartForms.Remove(GetType().Name);
                }
            }
        }

        /// <summary>
        /// Because KeyPreview is on, these keys reach the form before the focused control. On
        /// GrafRessource, Escape falls through to the nudge checks.
        /// </summary>
        private void LeitstandFormKeyDown(object xSender, KeyEventArgs xE) {
            if (xE.KeyCode == Keys.Escape && Name != "GrafRessource") {
                if (!PreventCloseOnEscape) {
                    // Validation is disabled first so the focused control's validation does not
                    // run while the form closes.
                    AutoValidate = AutoValidate.Disable;
                    xE.Handled = true;
                    Close();
                } else {
                    xE.Handled = true;
                    return;
                }
            }
            if (PreventSetFormFactorProportional) {
                // Ctrl+Alt combinations are tested first because the Alt-only branches below would
                // also match them.
                if (xE.Control && xE.Alt && xE.KeyCode == Keys.Down) {
                    Size = new Size(Size.Width, Size.Height + 1);
                    xE.Handled = true;
                } else if (xE.Control && xE.Alt && xE.KeyCode == Keys.Up) {
                    Size = new Size(Size.Width, Size.Height - 1);
                    xE.Handled = true;
                } else if (xE.Control && xE.Alt && xE.KeyCode == Keys.Left) {
                    Size = new Size(Size.Width - 1, Size.Height);
                    xE.Handled = true;
                } else if (xE.Control && xE.Alt && xE.KeyCode == Keys.Right) {
                    Size = new Size(Size.Width + 1, Size.Height);
                    xE.Handled = true;
                } else if (xE.Alt && xE.KeyCode == Keys.Down) {
                    Location = new Point(Location.X, Location.Y + 1);
                    xE.Handled = true;
                } else if (xE.Alt && xE.KeyCode == Keys.Up) {
                    Location = new Point(Location.X, Location.Y - 1);
                    xE.Handled = true;
                } else if (xE.Alt && xE.KeyCode == Keys.Left) {
                    Location = new Point(Location.X - 1, Location.Y);
                    xE.Handled = true;
                } else if (xE.Alt && xE.KeyCode == Keys.Right) {
                    Location = new Point(Location.X + 1, Location.Y);
                    xE.Handled = true;
                }
            }
        }

        /// <summary>
        /// Does nothing when internal settings are not loaded. The record lookup keys match those
        /// used on closing.
        /// </summary>
        private void LeitstandFormLoad(object xSender, EventArgs xE) {
            if (SettingsHelper.IntSetting == null) return;
            object height = null;
            object width = null;
            object left, top;

            // Locks the designed size as the minimum, except for the listed forms and types, which
            // stay freely resizable.
            if (PreventSetFormFactorProportional == false 
                && Name != "lanveNiaBrowse" && Name != "lanveNiaReport" && Name != "ubRTFForm" 
                && Name != "GrafRessource" && GetType() != typeof(lanveNiaMemoBrowse)
                && GetType() != typeof(lanveNiaBildpfadAuswahl)
                && Name != "lanveNiaTutorials"
                && Name != "lanveNiaDurchlaufHolderForm" && Name != "lanveNiaStrukturHolderForm" 
                && Name != "lanveNiaRessourcenHolderForm" && Name != "tippstricks"
                && Name != "lanveNiaHelpdesk") {
                MinimumSize = Size;
            }
            
            OriginalRatio = Convert.ToDecimal(Height) / Convert.ToDecimal(Width);
            
            FormSettings xF;
            if (Name != "lanveNiaBrowse" && Name != "lanveNiaMaschinenHalleHolder") {
                xF = SettingsHelper.IntSetting.FormSettings
                    .FirstOrDefault(xF1 => xF1.FormName == Name);
            } else if (!string.IsNullOrEmpty(SpecialFormPreference)) {
                xF = SettingsHelper.IntSetting.FormSettings
                    .FirstOrDefault(xF1 => xF1.FormName == SpecialFormPreference);
            } else {
                xF = SettingsHelper.IntSetting.FormSettings
                    .FirstOrDefault(xF1 => xF1.FormName == Text);
            }

            // With no saved record, captions starting with "Maschinenliste" open maximized when
            // ShowMaschlistFullscreen is set. Otherwise the default settings are searched by
            // SpecialFormPreference or caption, never by Name.
            if (xF == null) {
                if (GetType() != typeof(lanveNiaMaschinenListe) && Text.Length >= 14 && Text.Substring(0, 14) == "Maschinenliste" 
                    && SettingsHelper.ExtSetting.ShowMaschlistFullscreen) {
                    WindowState = FormWindowState.Maximized;
                    return;
                }

                if (!string.IsNullOrEmpty(SpecialFormPreference)) {
                    xF = SettingsHelper.DefaultintSetting.FormSettings
                        .FirstOrDefault(xF1 => xF1.FormName == SpecialFormPreference);
                } else {
                    xF = SettingsHelper.DefaultintSetting.FormSettings
                        .FirstOrDefault(xF1 => xF1.FormName == Text);
                }
            }

            // With no record at all, the form keeps its designed layout.
            if (xF == null) return;

            // Positions past the summed screen extents are reset to 0,0. With two 1920-pixel-wide
            // screens the sum is 3840, so a saved Left of 3800 exceeds 3740 and is reset.
            if (xF.Left > Screen.AllScreens.Sum(xF1 => xF1.Bounds.Width) - 100 ||
                xF.Top > Screen.AllScreens.Sum(xF1 => xF1.Bounds.Height)) {
                left = 0;
                top = 0;
            } else {
                left = xF.Left;
                top = xF.Top;
            }
            if (FormBorderStyle != FormBorderStyle.FixedSingle) {
                height = xF.Height;
                width = xF.Width;
            }

            Left = int.Parse(left.ToString());
            Top = int.Parse(top.ToString());
            // Saved sizes are applied only when both parse to values of 0 or more.
            if (height != null && width != null) {
                int xTempHeight;
                int.TryParse(height.ToString(), out xTempHeight);
                int xTempWidth;
                int.TryParse(width.ToString(), out xTempWidth);
                if (xTempHeight > -1 && xTempWidth > -1) {
                    Height = int.Parse(height.ToString());
                    Width = int.Parse(width.ToString());
                }
            }
            // For top-level forms, if the top-left corner lies outside the working area of the
            // screen showing the form, only Left is moved to that area's left edge.
            var xPoint = new Point(Left, Top);
            if (!IsMdiChild) {
                if (!Screen.GetWorkingArea(this).Contains(xPoint)) {
                    Left = Screen.GetWorkingArea(this).Left;
                }
            }
            // These forms reopen maximized when they were closed maximized.
            if (Name == "GrafRessource" && xF.NotMaximized == false) {
                WindowState = FormWindowState.Maximized;
            }
            if (Name == "lanveNiaDurchlaufHolderForm" && xF.NotMaximized == false) {
                WindowState = FormWindowState.Maximized;
            }
            if (Name == "lanveNiaStrukturHolderForm" && xF.NotMaximized == false) {
                WindowState = FormWindowState.Maximized;
            }
            if (Name == "lanveNiaRessourcenHolderForm" && xF.NotMaximized == false) {
                WindowState = FormWindowState.Maximized;
            }
            if (PreventSetFormFactorProportional && xF.NotMaximized == false) {
                WindowState = FormWindowState.Maximized;
            }
            // The full-screen option for machine lists overrides any saved window state.
            if (GetType() != typeof(lanveNiaMaschinenListe) && Text.Length >= 14 && Text.Substring(0, 14) == "Maschinenliste" 
                && SettingsHelper.ExtSetting.ShowMaschlistFullscreen) {
                WindowState = FormWindowState.Maximized;
            }
        }
        #endregion
    }
}
