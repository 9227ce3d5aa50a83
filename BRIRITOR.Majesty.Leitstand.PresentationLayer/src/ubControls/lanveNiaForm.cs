/*
 * Base window class for the application: when a form loads it restores the saved position, size
 * and window state, and when it closes it writes them back and updates the list of forms that
 * start automatically. Saved entries are found by the form's Name, except for lanveNiaBrowse and
 * lanveNiaMaschinenHalleHolder, which use SpecialFormPreference or else the window title. Load and
 * close must use the same key rule, or the saved entries will not match. After loading, the form
 * rescales its child controls and fonts in proportion to width changes, using the width remembered
 * in _LastFormSize. It also closes on Escape, moves or resizes by one pixel with arrow keys, and
 * can fill a textbox bound to a named property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using Point = System.Drawing.Point;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Much of the behaviour depends on checking this.Name against fixed strings, so renaming a
    /// derived form changes which load, close and scaling branches apply to it.
    /// </summary>
    public class lanveNiaForm : Form

    {
        #region Constructor

        /// <summary>
        /// The wait cursor is shown for non-MDI forms and is reset to the default cursor by
        /// OnLoaded; in full-screen mode each new form is kept topmost.
        /// </summary>
        public lanveNiaForm()
        {
            InitializeComponent();
            if (!this.IsMdiChild) Cursor.Current = Cursors.WaitCursor;
            if (SchedMainManager.InFullScreenMode) this.TopMost = true;
        }

        /// <summary>
        /// This overload registers the form with the given container so the container disposes it;
        /// it sets no wait cursor and no topmost flag.
        /// </summary>
        public lanveNiaForm(IContainer xContainer)
        {
            xContainer.Add(this);
            this.InitializeComponent();
        }

        #endregion

        #region FormActions

        /// <summary>
        /// Settings are saved when FormSettingsSave is on and the form is not a notification form;
        /// GrafRessource always saves its settings regardless of that flag.
        /// </summary>
        private void LeitstandFormFormClosing(object xSender, FormClosingEventArgs xE)
        {
            if ((SettingsHelper.ExtSetting.FormSettingsSave && this.GetType() != typeof(lanveNiaNotificationForm)) ||
                this.Name == "GrafRessource")
            {
                FormSettings xCurr;
                // The key chosen here must match the lookup in LeitstandFormLoad, or the next load
                // will not find this entry.
                if (this.Name != "lanveNiaBrowse" && this.Name != "lanveNiaMaschinenHalleHolder")
                {
                    xCurr = SettingsHelper.IntSetting.FormSettings.FirstOrDefault(xF => xF.FormName == this.Name);
                }
                else
                {
                    xCurr = !string.IsNullOrEmpty(this.SpecialFormPreference)
                        ? SettingsHelper.IntSetting.FormSettings.FirstOrDefault(xF => xF.FormName == this.SpecialFormPreference)
                        : SettingsHelper.IntSetting.FormSettings.FirstOrDefault(xF => xF.FormName == this.Text);
                }

                // When no entry exists, a new one is added to the list and filled in below.
                if (xCurr == null)
                {
                    xCurr = new FormSettings();
                    SettingsHelper.IntSetting.FormSettings.Add(xCurr);
                }

                if (this.Name != "lanveNiaBrowse" && this.Name != "lanveNiaMaschinenHalleHolder")
                {
                    xCurr.FormName = this.Name;
                }
                else
                {
                    xCurr.FormName = !string.IsNullOrEmpty(this.SpecialFormPreference)
                        ? this.SpecialFormPreference
                        : this.Text;
                }

                // A minimized window is first restored to Normal or Maximized, based on the stored
                // NotMaximized flag. Left, Top, size and NotMaximized are then read from that
                // restored window instead of the minimized one.
                if (this.WindowState == FormWindowState.Minimized && xCurr.NotMaximized) this.WindowState = FormWindowState.Normal;
                if (this.WindowState == FormWindowState.Minimized && !xCurr.NotMaximized)
                    this.WindowState = FormWindowState.Maximized;

                xCurr.Left = this.Left;
                xCurr.Top = this.Top;
                if (SettingsHelper.ExtSetting.FormSettingsSave && this.Name == "lanveNiaDurchlaufHolderForm")
                    SettingsHelper.ExtSetting.OwnDurchlaufAutostart = true;

                if (SettingsHelper.ExtSetting.FormSettingsSave && this.Name == "lanveNiaStrukturHolderForm")
                    SettingsHelper.ExtSetting.OwnStrukturAutostart = true;

                if (SettingsHelper.ExtSetting.FormSettingsSave && this.Name == "lanveNiaRessourcenHolderForm")
                    SettingsHelper.ExtSetting.OwnStrukturAutostart = true;

                // The type name is added once, because IndexOf guards against duplicates. Forms
                // titled "Maschinenliste…" are skipped here. The removal at the end of this
                // handler takes the entry out again unless the close was caused by the owner or
                // MDI parent closing.
                if (SettingsHelper.ExtSetting.FormSettingsSave && this.AutostartForm)
                    if (this.Text.Length < 14 || this.Text.Substring(0, 14) != "Maschinenliste")
                        if (SettingsHelper.ExtSetting.AutostartForms.IndexOf(this.GetType().Name) == -1)
                            SettingsHelper.ExtSetting.AutostartForms.Add(this.GetType().Name);

                xCurr.NotMaximized = this.WindowState != FormWindowState.Maximized;
                // The size of FixedSingle forms is neither stored nor restored, so they always
                // open at their designed size.
                if (this.FormBorderStyle != FormBorderStyle.FixedSingle)
                {
                    xCurr.Height = this.Height;
                    xCurr.Width = this.Width;
                }
            }

            // Closing GrafRessource goes through SchedMainManager.Exit; if that returns false the
            // close is cancelled. The return skips grid cleanup and the autostart removal for this
            // form.
            if (this.Name == "GrafRessource")
            {
                if (!SchedMainManager.Exit(false, false))
                    xE.Cancel = true;
                return;
            }

            // This finds every lanveNiaBrowseGrid at any depth in the control tree, not just the
            // direct children.
            var xGrids = GetAllControls(this.Controls).FindAll(xF => xF is lanveNiaBrowseGrid);
            foreach (Control xGrid in xGrids)
            {
                (xGrid as lanveNiaBrowseGrid)?.CloseGrid();
            }

            // A pending cell edit is committed only when the active control is itself a
            // lanveNiaBrowseGrid; a grid nested inside the active control is not handled.
            if (this.ActiveControl != null && this.Name != "lanveNiaDurchlaufHolderForm" &&
                this.Name != "lanveNiaStrukturHolderForm" && this.Name != "lanveNiaRessourcenHolderForm")
            {
                var xCtr = this.ActiveControl;
                {
                    var xGrd = xCtr as lanveNiaBrowseGrid;
                    if (xGrd?.RefDataGridView.CurrentCell != null && xGrd.RefDataGridView.CurrentCell.IsInEditMode)
                    {
                        xGrd.RefDataGridView.EndEdit();
                        xGrd.RefDataGridView.InvalidateCell(xGrd.RefDataGridView.CurrentCell);
                    }
                }
            }

            // When the owner or MDI parent is closing, the autostart entry stays so the form
            // reopens next time. When the user closes the form directly, execution continues and
            // the entry is removed.
            if (xE.CloseReason == CloseReason.FormOwnerClosing ||
                xE.CloseReason == CloseReason.MdiFormClosing) return;
            // Only a lanveNiaBrowse whose title starts with "Maschinenliste" keeps its
            // autostart entry here. The length check keeps Substring from throwing on short
            // titles.
            if (this.Text.Length < 14 || this.Text.Substring(0, 14) != "Maschinenliste" || this.GetType() != typeof(lanveNiaBrowse))
                SettingsHelper.ExtSetting.AutostartForms.Remove(this.GetType().Name);
        }

        /// <summary>
        /// This handler receives keys before child controls do, because KeyPreview is set in
        /// InitializeComponent. Escape does not close GrafRessource, since closing it would trigger
        /// the application exit check.
        /// </summary>
        private void LeitstandFormKeyDown(object xSender, KeyEventArgs xE)
        {
            if (xE.KeyCode == Keys.Escape && this.Name != "GrafRessource")
            {
                xE.Handled = true;
                this.Close();
            }

            // Nudging with arrow keys works only on forms that opt out of proportional scaling.
            // The Ctrl+Alt combinations are tested first, because the Alt-only checks below would
            // also match them.
            if (!this.PreventSetFormFactorProportional) return;
            //Alt + strg + Pfeiltaste: Höhe / Breite ändern
            if (xE.Control && xE.Alt && xE.KeyCode == Keys.Down)
            {
                this.Size = new Size(this.Size.Width, this.Size.Height + 1);
                xE.Handled = true;
                return;
            }

            if (xE.Control && xE.Alt && xE.KeyCode == Keys.Up)
            {
                this.Size = new Size(this.Size.Width, this.Size.Height - 1);
                xE.Handled = true;
                return;
            }

            if (xE.Control && xE.Alt && xE.KeyCode == Keys.Left)
            {
                this.Size = new Size(this.Size.Width - 1, this.Size.Height);
                xE.Handled = true;
                return;
            }

            if (xE.Control && xE.Alt && xE.KeyCode == Keys.Right)
            {
                this.Size = new Size(this.Size.Width + 1, this.Size.Height);
                xE.Handled = true;
                return;
            }

            //Alt + Pfeiltaste: Location ändern
            if (xE.Alt && xE.KeyCode == Keys.Down)
            {
                this.Location = new Point(this.Location.X, this.Location.Y + 1);
                xE.Handled = true;
                return;
            }

            if (xE.Alt && xE.KeyCode == Keys.Up)
            {
                this.Location = new Point(this.Location.X, this.Location.Y - 1);
                xE.Handled = true;
                return;
            }

            if (xE.Alt && xE.KeyCode == Keys.Left)
            {
                this.Location = new Point(this.Location.X - 1, this.Location.Y);
                xE.Handled = true;
                return;
            }

            // The last case is an inverted early return; every move or resize step is one pixel.
            if (!xE.Alt || xE.KeyCode != Keys.Right) return;
            this.Location = new Point(this.Location.X + 1, this.Location.Y);
            xE.Handled = true;
        }


        /// <summary>
        /// Without loaded internal settings the form keeps its designed layout.
        /// </summary>
        private void LeitstandFormLoad(object xSender, EventArgs xE)
        {
            if (SettingsHelper.IntSetting == null) return;

            object xLeft;
            object xTop;
            object xHeight = null;
            object xWidth = null;

            // MinimumSize is set to the designed size, which later serves as the base for the
            // first scale factor. For example, a designed width of 287 and a restored width of 574
            // give a factor of 2.0.
            if (!this.PreventSetFormFactorProportional && this.Name != "lanveNiaBrowse" &&
                this.Name != "lanveNiaReport" && this.Name != "ubRTFForm" && this.Name != "GrafRessource" &&
                this.GetType() != typeof(lanveNiaMemoBrowse) && this.GetType() != typeof(lanveNiaBildpfadAuswahl) &&
                this.Name != "lanveNiaTutorials" && this.Name != "lanveNiaDurchlaufHolderForm" &&
                this.Name != "lanveNiaStrukturHolderForm" && this.Name != "lanveNiaRessourcenHolderForm" &&
                this.Name != "tippstricks" && this.Name != "lanveNiaHelpdesk")
                this.MinimumSize = this.Size;

            //Wenn FormName = lanveNiaBrowse und SpecialFormPreference = SpecialFormName aus INI-Datei (z.B. "lanveNiaMaschListe"),
            // dann holen wir die Daten von dem Objekt, dessen Namens in der INI-Datei steht (z.B. die für "lanveNiaMaschinenListe" bzw. "Grid MM/Remote" zuletzt benutze Einstellung),
            //ansonsten holen wir die zuletzt benutzte Einstellung für den FormName, so dass das Formular dann so aufgeht, wie es zuletzt benutzt wurde
            FormSettings xCurrentSetting;
            // An exact name match is preferred; if none is found, a case-insensitive match in the
            // current culture is tried.
            if (this.Name != "lanveNiaBrowse" && this.Name != "lanveNiaMaschinenHalleHolder")
            {
                xCurrentSetting = SettingsHelper.IntSetting.FormSettings.FirstOrDefault(xF => xF.FormName == this.Name);
                if (xCurrentSetting == null)
                {
                    xCurrentSetting = SettingsHelper.IntSetting.FormSettings.FirstOrDefault(xF => String.Equals(xF.FormName, this.Name, StringComparison.CurrentCultureIgnoreCase));
                }
            }
            else
            {
                xCurrentSetting = !String.IsNullOrEmpty(this.SpecialFormPreference)
                    ? SettingsHelper.IntSetting.FormSettings.FirstOrDefault(xF => xF.FormName == this.SpecialFormPreference)
                    : SettingsHelper.IntSetting.FormSettings.FirstOrDefault(xF => xF.FormName == this.Text);
            }

            // Without a user entry, forms titled "Maschinenliste…" (other than
            // lanveNiaMaschinenListe itself) open maximized when ShowMaschlistFullscreen is set.
            // Otherwise the default settings are searched by SpecialFormPreference, or else by
            // Text rather than Name.
            if (xCurrentSetting == null)
            {
                if (this.GetType() != typeof(lanveNiaMaschinenListe) && this.Text.Length >= 14 && this.Text.Substring(0, 14) == "Maschinenliste" &&
                    SettingsHelper.ExtSetting.ShowMaschlistFullscreen)
                {
                    this.WindowState = FormWindowState.Maximized;
                    return;
                }

                xCurrentSetting = !string.IsNullOrEmpty(this.SpecialFormPreference)
                        ? SettingsHelper.DefaultintSetting.FormSettings.FirstOrDefault(xF => xF.FormName == this.SpecialFormPreference)
                        : SettingsHelper.DefaultintSetting.FormSettings.FirstOrDefault(xF => xF.FormName == this.Text);
            }

            // With no default entry either, the form keeps its designed layout; only GrafRessource
            // is maximized.
            if (xCurrentSetting == null)
            {
                if (this.Name.ToUpper() == "GRAFRESSOURCE") this.WindowState = FormWindowState.Maximized;
                return;
            }

            // The position is reset to 0,0 when it lies beyond the combined extent of all screens.
            // For example, with two screens 1920 pixels wide the sum is 3840, so a stored Left of
            // 4000 resets to 0.
            if (xCurrentSetting.Left > Screen.AllScreens.Sum(xF => xF.Bounds.Width) ||
                xCurrentSetting.Top > Screen.AllScreens.Sum(xF => xF.Bounds.Height))
            {
                xLeft = 0;
                xTop = 0;
            }
            else
            {
                xLeft = xCurrentSetting.Left;
                xTop = xCurrentSetting.Top;
            }

            if (this.FormBorderStyle != FormBorderStyle.FixedSingle)
            {
                xHeight = xCurrentSetting.Height;
                xWidth = xCurrentSetting.Width;
            }

            var S = int.Parse(xLeft.ToString());
            this.Left = S;

            var xI = int.Parse(xTop.ToString());
            this.Top = xI;

            if (this.FormBorderStyle != FormBorderStyle.FixedSingle)
            {
                // Stored heights and widths of 100 or less are ignored, and the designed size is
                // kept instead.
                if (xHeight != null && int.Parse(xHeight.ToString()) > 100)
                    this.Height = int.Parse(xHeight.ToString());

                if (xWidth != null && int.Parse(xWidth.ToString()) > 100)
                {
                    this.Width = int.Parse(xWidth.ToString());

                    // The restored width becomes the base for later ResizeEnd ratios. If no width
                    // is restored, _LastFormSize stays 0 and the first ResizeEnd ratio is
                    // infinite, which LeitstandFormResizeEnd skips before recording the new width.
                    _LastFormSize = this.Width;
                    ResizeControls(true);
                }
            }

            var xPoint = new Point(this.Left, this.Top);

            // If the top-left corner falls outside the working area, only Left is moved to the
            // working area's left edge; Top is left unchanged.
            if (!IsMdiChild)
            {
                if (!Screen.GetWorkingArea(this).Contains(xPoint))
                    this.Left = Screen.GetWorkingArea(this).Left;
            }

            // These forms, and any form with PreventSetFormFactorProportional set, open maximized
            // when they were stored as maximized.
            if (this.Name == "GrafRessource" && !xCurrentSetting.NotMaximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            if (this.Name == "lanveNiaDurchlaufHolderForm" && !xCurrentSetting.NotMaximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            if (this.Name == "lanveNiaStrukturHolderForm" && !xCurrentSetting.NotMaximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            if (this.Name == "lanveNiaRessourcenHolderForm" && !xCurrentSetting.NotMaximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            if (this.PreventSetFormFactorProportional && !xCurrentSetting.NotMaximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }

            // For "Maschinenliste…" titles, the fullscreen setting overrides the stored window
            // state.
            if (this.GetType() != typeof(lanveNiaMaschinenListe) && this.Text.Length >= 14 && this.Text.Substring(0, 14) == "Maschinenliste" &&
                SettingsHelper.ExtSetting.ShowMaschlistFullscreen)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        #endregion

        #region Helper

        #region Zusatzfunktionen

        private int _AdditionalHeight;

        /// <summary>
        /// The setter applies only the difference from the previous value to both Height and the
        /// minimum height. For example, setting 30 and then 50 adds 30 and then 20 pixels, and
        /// setting it back to 0 removes all 50.
        /// </summary>
        public int AdditionalHeight
        {
            get => this._AdditionalHeight;
            //  - setter: increases the minimum size with the additional form height
            set
            {
                this.Height += value - this._AdditionalHeight;
                this.MinimumSize = new Size(this.MinimumSize.Width, this.MinimumSize.Height + value - this._AdditionalHeight);
                this._AdditionalHeight = value;
            }
        }

        public struct Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// When true, the form gets no minimum size and no proportional scaling, while arrow-key
        /// nudging is enabled and a stored maximized state is restored.
        /// </summary>
        public bool PreventSetFormFactorProportional { get; set; }

        /// <summary>
        /// When true, closing the form with FormSettingsSave on records its type name in
        /// AutostartForms.
        /// </summary>
        public bool AutostartForm { get; set; }
        public object RefBusinessObject { get; set; }

        /// <summary>
        /// If FormName = lanveNiaBrowse and this string contains a form name, then the lanveNiaBrowseForm will take this preferences
        /// </summary>
        public string SpecialFormPreference { get; set; }

        /// <summary>
        /// Shows the form if hidden, then fills the first lanveNiaF12Textbox bound to the
        /// property, searching depth-first. It focuses the box, sets Wert and validates it. Without
        /// a match nothing happens.
        /// </summary>
        public void HandleQuersprung(string xPropertyName, string xValue)
        {
            if (!this.Visible)
            {
                this.Show();
            }

            // Each direct child is checked before its subtree is searched; the break stops the
            // search after the first filled textbox.
            foreach (Control xCtrl in this.Controls)
            {
                if (xCtrl is lanveNiaF12Textbox xTB && xTB.ControlBOProperty == xPropertyName)
                {
                    xTB.Focus();
                    xTB.Wert = xValue;
                    xTB.Validate();
                    break;
                }
                else if(xCtrl.HasChildren && lanveNiaForm.HandleQuersprungSubControls(xCtrl, xPropertyName, xValue)){
                    break;
                }
            }
        }

        /// <summary>
        /// Resets the wait cursor that the default constructor sets for non-MDI forms.
        /// </summary>
        public void OnLoaded(object xSender, EventArgs xArgs)
        {
            Cursor.Current = Cursors.Default;
        }


        protected override void WndProc(ref Message xM)
        {
            base.WndProc(ref xM);
        }

        #endregion

        #region Skalierung

        /// <summary>
        /// _ScaleFactor is the ratio of the new width to the previous width; _LastFormSize is the
        /// width at the last scaling step, and 0 until a width is restored on load.
        /// </summary>
        private float _ScaleFactor;
        private int _LastFormSize;

        // V2 Version using recursion.
        private static List<Control> GetAllControls(IEnumerable xCtrls)
        {
            var xControls = new List<Control>();

            foreach (Control xC in xCtrls)
            {
                xControls.Add(xC);

                var xList = GetAllControls(xC.Controls);
                xControls.AddRange(xList);
            }

            return xControls;
        }

        /// <summary>
        /// Returns true on the first match, so each recursion level and HandleQuersprung stop
        /// searching after one match.
        /// </summary>
        private static bool HandleQuersprungSubControls(Control xParentControl, string xPropertyName, string xValue)
        {
            foreach (Control xCtrl in xParentControl.Controls)
            {
                if (xCtrl is lanveNiaF12Textbox xTB && xTB.ControlBOProperty == xPropertyName)
                {
                    xTB.Focus();
                    xTB.Wert = xValue;
                    xTB.Validate();
                    return true;
                }
                else if (xCtrl.HasChildren && lanveNiaForm.HandleQuersprungSubControls(xCtrl, xPropertyName, xValue))
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Only leaf controls get a new font; containers are walked but keep their own font, and
        /// the two named rich-text controls are excluded. For example, 9 pt times a factor of 1.5
        /// gives 13.5 pt.
        /// </summary>
        private static void ResizeFont(Control.ControlCollection xColl, float xScaleFactor)
        {
            foreach (Control xC in xColl)
            {
                if (xC.HasChildren)
                    ResizeFont(xC.Controls, xScaleFactor);
                else if (xC.Name != "innerRichTextBox" && xC.Name != "rtMeldungstext")
                    xC.Font = new Font(xC.Font.FontFamily.Name, xC.Font.Size * xScaleFactor);
            }
        }
        
        /// <summary>
        /// Scaling is relative to the previous width, so successive resizes compound. Going from
        /// 287 to 574 scales by 2, and going back to 287 scales by 0.5. The infinity check covers a
        /// previous width of 0.
        /// </summary>
        private void LeitstandFormResizeEnd(object xSender, EventArgs xE)
        {
            _ScaleFactor = (float)this.Size.Width / _LastFormSize;
            _LastFormSize = this.Size.Width;
            if (!float.IsInfinity(_ScaleFactor)) ResizeControls(false);
        }

        /// <summary>
        /// The first resize measures from the designed size in MinimumSize; later resizes use the
        /// ratio set by ResizeEnd. Each top-level control is scaled by Control.Scale, while fonts
        /// are scaled separately by ResizeFont.
        /// </summary>
        private void ResizeControls(bool xInitResize)
        {
            if (xInitResize) _ScaleFactor = (float)this.Size.Width / this.MinimumSize.Width;

            if (this.Name == "lanveNiaBrowse" || this.Name == "lanveNiaReport" || this.Name == "ubRTFForm" || this.Name == "GrafRessource" ||
                this.Name == "lanveNiaTutorials" || this.Name == "lanveNiaDurchlaufHolderForm" || this.Name == "lanveNiaStrukturHolderForm"||
                this.Name == "lanveNiaRessourcenHolderForm" || this.Name == "lanveNiaHelpdesk")
                return;
            if (this.Name == "tippstricks") return;
            if (this.PreventSetFormFactorProportional) return;

            for (var xI = 0; xI < this.Controls.Count; xI++)
                this.Controls[xI].Scale(new SizeF(_ScaleFactor, _ScaleFactor));
            ResizeFont(this.Controls, _ScaleFactor);
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// 
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when called from Dispose(), and then lets
            // the base class release the form.
            if (disposing && this.components != null) this.components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(lanveNiaForm));
            this.SuspendLayout();
            // 
            // LeitstandForm
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(287, 262);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "lanveNiaForm";
            this.FormClosing += LeitstandFormFormClosing;
            this.Load += LeitstandFormLoad;
            this.ResizeEnd += LeitstandFormResizeEnd;
            this.KeyDown += LeitstandFormKeyDown;
            this.ResumeLayout(false);
        }

        #endregion

    }
}
