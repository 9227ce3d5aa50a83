/*
 * Shows a small popup with a title and text near the top right of the main form
 * (SchedMainManager.HandleForm) without taking focus. The caller sets KurzBezeichnung, HinweisText
 * and EnusureHide before showing it, because Load reads them once to fill the controls and set up
 * the close timer. Several popups stack downward, each placed just below the one opened before it.
 * A timer closes the popup after a set time, but it is started only when the global hide setting
 * or EnusureHide is on; otherwise the popup stays until it is closed another way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public class lanveNiaNotificationForm : lanveNiaMetroForm
    {
        /// <summary>
        /// Created in Load; both the tick handler and FormClosing stop and dispose it.
        /// </summary>
        private System.Windows.Forms.Timer _WaitWindowTimer;

        #region #### Windows Forms Designer generated code ####
        public ubEnumHinweisArt HinweisArt;
        public string HinweisText;
        public string KurzBezeichnung;
        public bool EnusureHide = false;

        private IContainer components = null;
        private lanveNiaTextbox txtBeschreibung;

        /// <summary>
        /// Returning true lets the popup appear without pulling focus away from the form the user
        /// is working in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public lanveNiaNotificationForm()
        {
            InitializeComponent();
        }

        public void CloseWaitWindow()
        {
            Close();
        }

        /// <summary>
        /// Relies on Application.OpenForms order, with this form as the last notification in it, so
        /// the entry before it is the popup to stack under. For X, with the main form at X=100,
        /// width 1200, and this form 425 wide, X = 100 + 1200 - 425 - 40 = 835. For Y, a previous
        /// popup at Y=200 with height 130 gives 200 + 130 + 3 = 333. The first popup sits at the
        /// main form's Y plus its own height.
        /// </summary>
        private Point GetLocation()
        {
            List<lanveNiaNotificationForm> _NotificationForms = new List<lanveNiaNotificationForm>();

            foreach (Form _Form in Application.OpenForms)
            {
                if (_Form is lanveNiaNotificationForm)
                    _NotificationForms.Add(_Form as lanveNiaNotificationForm);
            }

            Point _P = new Point();
            _P.X = SchedMainManager.HandleForm.Location.X + SchedMainManager.HandleForm.Width - Width - 40;

            if (_NotificationForms.Count > 1)
            {
                Point _Previous = _NotificationForms[_NotificationForms.Count - 2].Location;
                _P.Y = _Previous.Y + _NotificationForms[_NotificationForms.Count - 2].Height + 3;
            }
            else
            {
                _P.Y = SchedMainManager.HandleForm.Location.Y + Height;
            }

            return _P;
        }

        private void LanveNiaNotificationFormClick(object xSender, EventArgs xE)
        {
        }

        private void LanveNiaNotificationFormFormClosing(object xSender, FormClosingEventArgs xE)
        {
            _WaitWindowTimer.Stop();
            _WaitWindowTimer.Dispose();
        }

        private void LanveNiaNotificationFormLoad(object xSender, EventArgs xEe)
        {
            Location = GetLocation();

            _WaitWindowTimer = new System.Windows.Forms.Timer
            {
                Interval = EnusureHide ? 2000 : (SettingsHelper.ExtSetting.AnzeigeDauerNotifications * 1000)
            };

            _WaitWindowTimer.Tick += WaitWindowTimerTick;
            
            if (SettingsHelper.ExtSetting.HinweiseAusblenden || EnusureHide)
            {
                _WaitWindowTimer.Start();
            }

            Text = KurzBezeichnung;
            txtBeschreibung.Text = HinweisText;
        }

        private void WaitWindowTimerTick(object xSender, EventArgs xE)
        {
            CloseWaitWindow();

            _WaitWindowTimer.Stop();
            _WaitWindowTimer.Dispose();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtBeschreibung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.SuspendLayout();
            // 
            // txtBeschreibung
            // 
            this.txtBeschreibung.BackColor = System.Drawing.Color.White;
            this.txtBeschreibung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBeschreibung.ControlBOProperty = null;
            this.txtBeschreibung.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBeschreibung.ForeColor = System.Drawing.Color.Black;
            this.txtBeschreibung.Location = new System.Drawing.Point(26, 64);
            this.txtBeschreibung.Multiline = true;
            this.txtBeschreibung.Name = "txtBeschreibung";
            this.txtBeschreibung.ReadOnly = true;
            this.txtBeschreibung.Size = new System.Drawing.Size(356, 54);
            this.txtBeschreibung.TabIndex = 2;
            this.txtBeschreibung.TabStop = false;
            this.txtBeschreibung.Text = "Dies ist der längere Text!";
            this.txtBeschreibung.VorbelegungAktiv = false;
            // 
            // lanveNiaNotificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = MetroFramework.Forms.MetroFormBorderStyle.FixedSingle;
            this.CausesValidation = false;
            this.ClientSize = new System.Drawing.Size(425, 130);
            this.Controls.Add(this.txtBeschreibung);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaNotificationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Hinweis";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LanveNiaNotificationFormFormClosing);
            this.Load += new System.EventHandler(this.LanveNiaNotificationFormLoad);
            this.Click += new System.EventHandler(this.LanveNiaNotificationFormClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
