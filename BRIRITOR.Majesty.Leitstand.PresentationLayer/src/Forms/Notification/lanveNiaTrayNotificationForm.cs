using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using Application = System.Windows.Forms.Application;
using Cursor = System.Windows.Forms.Cursor;
using Cursors = System.Windows.Forms.Cursors;
using FontStyle = System.Drawing.FontStyle;
using Panel = System.Windows.Forms.Panel;
using Timer = System.Windows.Forms.Timer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Notification
{
    public class lanveNiaTrayNotificationForm : Form
    {
        /// <summary>
        /// The 5 s wait timer is a Windows Forms timer, so its Tick already runs on the UI thread.
        /// The fade timers below are System.Timers timers and rely on SynchronizingObject for that.
        /// </summary>
        private readonly Timer _WaitWindowTimer;
        private readonly System.Timers.Timer _TmrFadeIn = new System.Timers.Timer();
        private readonly System.Timers.Timer _TmrFadeOut = new System.Timers.Timer();
        /// <summary>
        /// True while the pointer is over the body or text, or after pinning. While set, a running
        /// fade-out stops at its next tick.
        /// </summary>
        private bool _MouseHoverEvent;
        private bool _Pinned;

        public ubBoMeldung RefMeldung;
        public ubBoReminder RefReminder;

        public lanveNiaTrayNotificationForm(string xBetreff,
                                               string xText,
                                               object xRefMeldung,
                                               bool xWithFadeOut)
        {
            InitializeComponent();
            // Starts fully transparent so the first Visible = true below shows nothing until the
            // fade-in raises the opacity.
            Opacity = 0;
            StartPosition = FormStartPosition.Manual;
            // Runs before Visible is set, so this form is not yet in Application.OpenForms and the
            // stacking sees only earlier toasts.
            Location = GetLocation();
            this.lblBetreff.Text = xBetreff;
            this.txtBeschreibung.Text = xText;

            // Only one of RefMeldung or RefReminder is set. Null or any other type leaves both
            // null.
            if (xRefMeldung is ubBoMeldung meldung)
            {
                RefMeldung = meldung;
            }

            if (xRefMeldung is ubBoReminder reminder)
            {
                RefReminder = reminder;
            }

            _WaitWindowTimer = new Timer {Interval = 5000};
            _WaitWindowTimer.Tick += WaitWindowTimerTick;
            
            _TmrFadeIn.Interval = 20;
            // Raises Elapsed on this form's thread. Without it, Opacity would be set from a
            // thread-pool thread.
            _TmrFadeIn.SynchronizingObject = this;
            _TmrFadeIn.Elapsed += TmrFadeElapsed;
            _TmrFadeIn.Enabled = true;

            // Without fade-out, the fade-out timer has no handler, so CloseWaitWindow has no
            // effect and the toast stays until closed.
            if (xWithFadeOut)
            {
                _TmrFadeOut.Interval = 20;
                _TmrFadeOut.SynchronizingObject = this;
                _TmrFadeOut.Elapsed += TmrFadeOutElapsed;
            }

            Visible = true;
            SchedMainManager.ListNotificationForms.Add(this);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle = createParams.ExStyle | 0x00000008; // Add topmost style
                return createParams;
            }
        }

        /// <summary>
        /// Together with the topmost style, the toast appears above other windows without taking
        /// focus from the station.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }

        public void CloseWaitWindow()
        {
            _TmrFadeOut.Enabled = true;
        }

        private void Button2Click(object xSender,
                                  EventArgs xE)
        {
            _WaitWindowTimer.Stop();
            _TmrFadeIn.Enabled = false;
            _TmrFadeOut.Enabled = false;
            Close();
        }

        private void CmdMarkAsImportantClick(object xSender,
                                             EventArgs xE)
        {
            // Only message toasts can be flagged. The click does nothing for reminders.
            if (RefMeldung == null) return;
            RefMeldung.HighPriority = true;
        }

        private void CmdPinClick(object xSender,
                                 EventArgs xE)
        {
            _Pinned = true;
            _MouseHoverEvent = true;
            _WaitWindowTimer.Stop();
            _TmrFadeIn.Enabled = true;
        }

        /// <summary>
        /// Stacks the toast 5 px above the most recently opened toast, otherwise 10 px in from the
        /// bottom-right of the primary working area. For example, with a working-area height of
        /// 1040 and a form height of 97, the first toast gets Y 933 and the next 933 - 97 - 5 =
        /// 831.
        /// </summary>
        private Point GetLocation()
        {
            var notificationForms = new List<Form>();
            foreach (Form form in Application.OpenForms)
            {
                if (form is lanveNiaTrayNotificationForm || form is lanveNiaTrayRTFNotificationForm)
                {
                    notificationForms.Add(form);
                }
            }

            var startPoint = new Point();
            Point screenPoint = new Point(Screen.PrimaryScreen.WorkingArea.Right - Width, 0);
            startPoint.X = screenPoint.X - 10;
            Point location = startPoint;
            // Falls back to X 400 when the form is wider than the working area.
            if (location.X < 0) location.X = 400;
            if (notificationForms.Count >= 1)
            {
                screenPoint = PointToScreen(notificationForms[notificationForms.Count - 1].Location);
                location.Y = screenPoint.Y - notificationForms[notificationForms.Count - 1].Height - 5;
            }
            else
            {
                screenPoint = new Point(Screen.PrimaryScreen.WorkingArea.Width - Width - 10, Screen.PrimaryScreen.WorkingArea.Height - Height - 10);
                location.Y = screenPoint.Y;
            }

            location.Y = location.Y;
            return PointToClient(location);
        }

        private void Panel1MouseEnter(object xSender,
                                      EventArgs xE)
        {
            Cursor.Current = Cursors.SizeAll;
        }

        private void Panel1MouseLeave(object xSender,
                                      EventArgs xE)
        {
            Cursor.Current = Cursors.Default;
        }

        private void Panel2MouseEnter(object xSender,
                                      EventArgs xE)
        {
            _MouseHoverEvent = true;
            _WaitWindowTimer.Stop();
            _TmrFadeIn.Enabled = true;
        }

        private void Panel2MouseLeave(object xSender,
                                      EventArgs xE)
        {
            if (_Pinned) return;
            _MouseHoverEvent = false;
            _TmrFadeIn.Enabled = false;
            _WaitWindowTimer.Start();
        }

        private void TmrFadeElapsed(object xSender,
                                    ElapsedEventArgs xE)
        {
            // Each tick adds 0.02, so about 48 ticks of nominally 20 ms take roughly a second.
            Opacity += 0.02;
            // Repeated additions of 0.02 do not land exactly on 1, so the fade stops at 0.95 and
            // snaps to full opacity.
            if (!(Opacity >= 0.95)) return;
            Opacity = 1;
            _TmrFadeIn.Enabled = false;
            // The 5 s countdown starts only once the form is fully opaque.
            _WaitWindowTimer.Start();
        }

        private void TmrFadeOutElapsed(object xSender,
                                       ElapsedEventArgs xE)
        {
            if (_MouseHoverEvent)
            {
                // This tick still lowers the opacity once more. A fade-in enabled by the hover
                // then brings the form back up.
                _TmrFadeOut.Enabled = false;
            }

            Opacity -= 0.02;
            // Form.Opacity clamps negative values to 0, so the exact comparison is reached after
            // about 50 ticks.
            if (Opacity != 0) return;
            _TmrFadeOut.Enabled = false;
            Close();
        }

        private void TxtBeschreibungMouseClick(object xSender,
                                               MouseEventArgs xE)
        {
        }

        private void TxtBeschreibungMouseEnter(object xSender,
                                               EventArgs xE)
        {
            Cursor.Current = Cursors.Hand;
            this.txtBeschreibung.ForeColor = Color.Blue;
            this.txtBeschreibung.Font = new Font(this.txtBeschreibung.Font, FontStyle.Underline);
            _MouseHoverEvent = true;
            _WaitWindowTimer.Stop();
            _TmrFadeIn.Enabled = true;
        }

        private void TxtBeschreibungMouseLeave(object xSender,
                                               EventArgs xE)
        {
            Cursor.Current = Cursors.Default;

            this.lblBetreff.ForeColor = Color.Blue;
            this.lblBetreff.Font = new Font(this.lblBetreff.Font, FontStyle.Bold | FontStyle.Underline);

            this.txtBeschreibung.ForeColor = Color.Black;
            this.txtBeschreibung.Font = new Font(this.txtBeschreibung.Font, FontStyle.Regular);

            if (_Pinned) return;
            _MouseHoverEvent = false;
            _TmrFadeIn.Enabled = false;
            _WaitWindowTimer.Start();
        }

        private void LanveNiaLabel1MouseEnter(object xSender,
                                                 EventArgs xE)
        {
            Cursor.Current = Cursors.Hand;
            this.lblBetreff.ForeColor = Color.Blue;
            this.lblBetreff.Font = new Font(this.lblBetreff.Font, FontStyle.Bold | FontStyle.Underline);
            this.txtBeschreibung.ForeColor = Color.Blue;
            this.txtBeschreibung.Font = new Font(this.txtBeschreibung.Font, FontStyle.Underline);
            _MouseHoverEvent = true;
            _WaitWindowTimer.Stop();
            _TmrFadeIn.Enabled = true;
        }

        private void WaitWindowTimerTick(object xSender,
                                         EventArgs xE)
        {
            // Fires after 5 s at full opacity and starts the fade-out.
            CloseWaitWindow();
            _WaitWindowTimer.Stop();
            _WaitWindowTimer.Dispose();
        }

        #region  Vom Designer verwaltet

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        private Button button3;
        private lanveNiaTextbox txtBeschreibung;
        private lanveNiaLabel lblBetreff;
        private PictureBox pictureBox1;
        private Button button2;
        private Button cmdMarkAsImportant;
        private Button cmdPin;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmdPin = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.txtBeschreibung = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lblBetreff = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.cmdMarkAsImportant = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(383, 11);
            this.panel1.TabIndex = 3;
            this.panel1.MouseEnter += new System.EventHandler(this.Panel1MouseEnter);
            this.panel1.MouseLeave += new System.EventHandler(this.Panel1MouseLeave);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cmdPin);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.txtBeschreibung);
            this.panel2.Controls.Add(this.lblBetreff);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.cmdMarkAsImportant);
            this.panel2.Location = new System.Drawing.Point(0, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(383, 87);
            this.panel2.TabIndex = 4;
            this.panel2.MouseEnter += new System.EventHandler(this.Panel2MouseEnter);
            this.panel2.MouseLeave += new System.EventHandler(this.Panel2MouseLeave);
            // 
            // cmdPin
            // 
            this.cmdPin.BackgroundImage = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources._138_PushPin_24x24_72;
            this.cmdPin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdPin.FlatAppearance.BorderSize = 0;
            this.cmdPin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPin.Location = new System.Drawing.Point(342, 3);
            this.cmdPin.Name = "cmdPin";
            this.cmdPin.Size = new System.Drawing.Size(18, 16);
            this.cmdPin.TabIndex = 24;
            this.cmdPin.UseVisualStyleBackColor = true;
            this.cmdPin.Click += new System.EventHandler(this.CmdPinClick);
            // 
            // button3
            // 
            this.button3.BackgroundImage = Leitstand.ResourcesLayer.Properties.Resources.delete;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(26, 53);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(18, 16);
            this.button3.TabIndex = 23;
            this.button3.UseVisualStyleBackColor = true;
            // 
            // txtBeschreibung
            // 
            this.txtBeschreibung.BackColor = System.Drawing.Color.White;
            this.txtBeschreibung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBeschreibung.ControlBOProperty = null;
            this.txtBeschreibung.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtBeschreibung.Location = new System.Drawing.Point(62, 27);
            this.txtBeschreibung.Multiline = true;
            this.txtBeschreibung.Name = "txtBeschreibung";
            this.txtBeschreibung.ReadOnly = true;
            this.txtBeschreibung.Size = new System.Drawing.Size(309, 52);
            this.txtBeschreibung.TabIndex = 22;
            this.txtBeschreibung.Text = "Dies ist der längere Text!";
            this.txtBeschreibung.VorbelegungAktiv = false;
            this.txtBeschreibung.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TxtBeschreibungMouseClick);
            this.txtBeschreibung.MouseEnter += new System.EventHandler(this.TxtBeschreibungMouseEnter);
            this.txtBeschreibung.MouseLeave += new System.EventHandler(this.TxtBeschreibungMouseLeave);
            // 
            // lblBetreff
            // 
            this.lblBetreff.AutoSize = true;
            this.lblBetreff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBetreff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBetreff.Location = new System.Drawing.Point(59, 8);
            this.lblBetreff.Name = "lblBetreff";
            this.lblBetreff.Size = new System.Drawing.Size(113, 13);
            this.lblBetreff.TabIndex = 21;
            this.lblBetreff.Text = "Dies ist der Betreff";
            this.lblBetreff.MouseEnter += new System.EventHandler(this.LanveNiaLabel1MouseEnter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Leitstand.ResourcesLayer.Properties.Resources.lticonNeu;
            this.pictureBox1.Location = new System.Drawing.Point(7, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // button2
            // 
            this.button2.BackgroundImage = Leitstand.ResourcesLayer.Properties.Resources.crossDisabled;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(359, 1);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(18, 16);
            this.button2.TabIndex = 20;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.Button2Click);
            // 
            // cmdMarkAsImportant
            // 
            this.cmdMarkAsImportant.BackgroundImage = global::BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.Flag;
            this.cmdMarkAsImportant.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.cmdMarkAsImportant.FlatAppearance.BorderSize = 0;
            this.cmdMarkAsImportant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdMarkAsImportant.Location = new System.Drawing.Point(7, 53);
            this.cmdMarkAsImportant.Name = "cmdMarkAsImportant";
            this.cmdMarkAsImportant.Size = new System.Drawing.Size(18, 16);
            this.cmdMarkAsImportant.TabIndex = 19;
            this.cmdMarkAsImportant.UseVisualStyleBackColor = true;
            this.cmdMarkAsImportant.Click += new System.EventHandler(this.CmdMarkAsImportantClick);
            // 
            // lanveNiaTrayNotificationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(383, 97);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaTrayNotificationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "lanveNiaTrayNotificationForm";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
