/*
 * Shows a borderless, always-on-top popup with a subject line and RTF text, stacked above any
 * other notification popups that are already open. It starts fully transparent and fades in. Once
 * fully visible, a 5 second wait timer starts, and its tick starts the fade-out, which closes the
 * form at zero opacity. Hovering over the content or pinning pauses the wait and fades back in;
 * leaving the content restarts the wait unless the popup is pinned. Every instance adds itself to
 * the shared list on GrafManager.SchedMainManager.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using Timer = System.Timers.Timer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

#endregion

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Notification
{
    public class lanveNiaTrayRTFNotificationForm : Form
    {
        /// <summary>
        ///     Timer der für das FadeIn verwendet wird
        /// </summary>
        private readonly Timer _TmrFadeIn = new Timer();

        /// <summary>
        ///     Timer der für das FadeOut verwendet wird
        /// </summary>
        private readonly Timer _TmrFadeOut = new Timer();

        /// <summary>
        ///     Timer der für das Anzeigen verwendet wird
        /// </summary>
        private readonly System.Windows.Forms.Timer _WaitWindowTimer;

        /// <summary>
        ///     Flag, welches gesetzt wird wenn die Maus über die Erinnerungsmeldung fährt.
        /// </summary>
        private bool _MouseHoverEvent;

        /// <summary>
        ///     Flag, welches gesetzt wird wenn die Erinnerungsmeldung angeheftet wurde.
        /// </summary>
        private bool _Pinned;

        /// <param name="xBetreff"></param>
        /// <param name="xText"></param>
        /// <param name="xRefMeldung"></param>
        /// <param name="xWithFadeOut"></param>
        public lanveNiaTrayRTFNotificationForm(string xBetreff, string xText, object xRefMeldung, bool xWithFadeOut)
        {
            InitializeComponent();

            // Starts invisible so the fade-in timer can raise opacity from 0; this must happen
            // before Visible is set to true.
            Opacity = 0;
            // Manual start position makes the form use the Location computed by GetLocation.
            StartPosition = FormStartPosition.Manual;
            lblBetreff.Text = xBetreff;
            txtBeschreibung.Rtf = xText;
            // Runs after InitializeComponent, so Width and Height are the designer size or any
            // size already grown by TxtBeschreibungTextChanged.
            Location = GetLocation();

            // The reference is either a message or a reminder; any other type leaves both fields
            // null, and then the mark-as-important button does nothing.
            if (xRefMeldung is ubBoMeldung)
            {
                RefMeldung = xRefMeldung as ubBoMeldung;
            }

            if (xRefMeldung is ubBoReminder)
            {
                RefReminder = xRefMeldung as ubBoReminder;
            }

            // Not started here; TmrFadeElapsed starts it once the popup is fully opaque, so the 5
            // seconds count from full visibility.
            _WaitWindowTimer = new System.Windows.Forms.Timer {Interval = 5000};
            _WaitWindowTimer.Tick += WaitWindowTimerTick;

            // Steps of 0.02 every 20 ms reach the 0.95 cut-off in about 48 ticks, which is roughly
            // one second.
            _TmrFadeIn.Interval = 20;
            // Marshals Elapsed onto the form's UI thread, because the handlers change Opacity and
            // other form state.
            _TmrFadeIn.SynchronizingObject = this;
            _TmrFadeIn.Elapsed += TmrFadeElapsed;
            _TmrFadeIn.Enabled = true;
            // Without fade-out, the Elapsed handler is never attached, so enabling the fade-out
            // timer has no visible effect and only button2 closes the popup.
            if (xWithFadeOut)
            {
                _TmrFadeOut.Interval = 20;
                _TmrFadeOut.SynchronizingObject = this;
                _TmrFadeOut.Elapsed += TmrFadeOutElapsed;
            }

            Visible = true;

            GrafManager.SchedMainManager.ListRtfNotificationForms.Add(this);
        }

        

        /// <summary>
        /// Adds the topmost extended style when the window handle is created, so the popup stays
        /// above other windows.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x00000008; // Turn on WS_EX_TOPMOST
                return cp;
            }
        }

        /// <summary>
        /// Returning true lets Visible = true show the popup without taking focus from the active
        /// window.
        /// </summary>
        protected override bool ShowWithoutActivation {
            get { return true; }
        }


        /// <summary>
        ///     Startet das Ausblenden des Popups.
        /// </summary>
        public void CloseWaitWindow()
        {
            // Only enables the timer; the stepwise fading and the Close call happen in
            // TmrFadeOutElapsed.
            _TmrFadeOut.Enabled = true;
        }

        /// <summary>
        ///     Meldung wird verworfen
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void Button2Click(object xSender, EventArgs xE)
        {
            // All three timers are stopped before Close so that no tick acts on the closed form.
            _WaitWindowTimer.Stop();
            _TmrFadeIn.Enabled = false;
            _TmrFadeOut.Enabled = false;
            Close();
        }

        /// <summary>
        ///     Meldung als wichtig markieren
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void CmdMarkAsImportantClick(object xSender, EventArgs xE)
        {
            // Reminder references are ignored here; only a message reference gets the
            // high-priority flag.
            if (RefMeldung == null) return;
            RefMeldung.HighPriority = true;
        }

        private void CmdPinClick(object xSender, EventArgs xE)
        {
            // _MouseHoverEvent halts any running fade-out at its next tick, and _Pinned makes
            // Panel2MouseLeave return early, so the wait timer is never restarted.
            _Pinned = true;
            _MouseHoverEvent = true;
            _WaitWindowTimer.Stop();
            _TmrFadeIn.Enabled = true;
        }


        /// <summary>
        ///     Ermitteln der Location
        /// </summary>
        /// <returns></returns>
        private Point GetLocation()
        {
            // Collects the other open notification popups of both kinds, in Application.OpenForms
            // order.
            var xAlreadyOpenForms = new List<Form>();

            foreach (Form xForm in Application.OpenForms)
                if ((xForm is lanveNiaTrayNotificationForm || xForm is lanveNiaTrayRTFNotificationForm) && xForm != this)
                    xAlreadyOpenForms.Add(xForm);

            var tmpLocation = new Point();
            // Right-aligns the popup 10 px from the working area's right edge, e.g. 1920 - 383 -
            // 10 = 1527.
            tmpLocation.X = new Point(Screen.PrimaryScreen.WorkingArea.Right - Width).X - 10;
            var xLAbsolutLocation = tmpLocation;
            if (xLAbsolutLocation.X < 0) xLAbsolutLocation.X = 400;

            // Stacks the popup above the last collected popup: that form's screen Y minus its
            // height minus a 5 px gap.
            if (xAlreadyOpenForms.Count >= 1)
            {
                var xLastOpenForm = xAlreadyOpenForms[xAlreadyOpenForms.Count - 1];
                var xLastOpenFormScreenPos = PointToScreen(xLastOpenForm.Location);

                xLAbsolutLocation.Y = xLastOpenFormScreenPos.Y - xLastOpenForm.Height - 5;
            }
            else
            {
                // First popup: Y is the working area height minus this form's height minus 10,
                // e.g. 1040 - 97 - 10 = 933.
                Point xPoint = new Point(Screen.PrimaryScreen.WorkingArea.Width - Width - 10,
                    Screen.PrimaryScreen.WorkingArea.Height - Height - 10);
                xLAbsolutLocation.Y = xPoint.Y;
            }

            xLAbsolutLocation.Y = xLAbsolutLocation.Y;
            // The absolute point is converted through PointToClient before the constructor assigns
            // it to Location.
            return PointToClient(xLAbsolutLocation);
        }

        private void Panel1MouseEnter(object xSender, EventArgs xE) { Cursor.Current = Cursors.SizeAll; }

        private void Panel1MouseLeave(object xSender, EventArgs xE) { Cursor.Current = Cursors.Default; }

        /// <summary>
        /// Pauses the countdown while the mouse is over the content and fades back to full opacity;
        /// the flag stops a fade-out already in progress.
        /// </summary>
        private void Panel2MouseEnter(object xSender, EventArgs xE)
        {
            _MouseHoverEvent = true;
            _WaitWindowTimer.Stop();
            _TmrFadeIn.Enabled = true;
        }

        /// <summary>
        /// Unless pinned, resets the hover state and restarts the full 5 second wait.
        /// </summary>
        private void Panel2MouseLeave(object xSender, EventArgs xE)
        {
            if (_Pinned) return;
            _MouseHoverEvent = false;
            _TmrFadeIn.Enabled = false;
            _WaitWindowTimer.Start();
        }

        /// <summary>
        ///     Blendet das Popup ein.
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void TmrFadeElapsed(object xSender, ElapsedEventArgs xE)
        {
            Opacity += 0.02;

            // Uses 0.95 as the threshold because repeated 0.02 steps may never land exactly on 1;
            // the value is then snapped to 1.
            if (Opacity < 0.95) return;

            Opacity = 1;
            _TmrFadeIn.Enabled = false;
            _WaitWindowTimer.Start();
        }

        /// <summary>
        ///     Blendet die Form aus und schliesst sie.
        /// </summary>
        /// <param name="xSender"></param>
        /// <param name="xE"></param>
        private void TmrFadeOutElapsed(object xSender, ElapsedEventArgs xE)
        {
            // Hovering disables the timer, but this tick still subtracts one more step.
            if (_MouseHoverEvent) _TmrFadeOut.Enabled = false;

            Opacity -= 0.02;

            // Closes only when Opacity reaches exactly 0, about 50 ticks (one second) after
            // starting from 1.
            if (Opacity != 0) return;

            _TmrFadeOut.Enabled = false;
            Close();
        }

        private void TxtBeschreibungTextChanged(object xSender, EventArgs xE)
        {
            // Try to resize the form to fit it's content
            using (var g = CreateGraphics()) {
                // Measures the plain text in Courier New 9 and adds padding of 50 by 80. The form
                // only ever grows, plus 5 px, e.g. a measured height of 40 gives 120 > 97, so
                // Height becomes 125.
                var textSize = g.MeasureString(txtBeschreibung.Text, new Font("Courier New", 9));
                var width = ((int) textSize.Width)+50;
                var height = ((int) textSize.Height)+80;
                
                if (width > Width) {
                    Width = width+5;
                }

                if (height > Height) {
                    Height = height+5;
                }
                txtBeschreibung.Width = width;
                txtBeschreibung.Height = height;
            }

        }

        /// <summary>
        /// Styles the subject as a link and pauses the popup the same way Panel2MouseEnter does.
        /// </summary>
        private void LanveNiaLabel1MouseEnter(object xSender, EventArgs xE)
        {
            Cursor.Current = Cursors.Hand;

            lblBetreff.ForeColor = Color.Blue;
            lblBetreff.Font = new Font(lblBetreff.Font, FontStyle.Bold | FontStyle.Underline);

            _MouseHoverEvent = true;
            _WaitWindowTimer.Stop();
            _TmrFadeIn.Enabled = true;
        }

        /// <summary>
        /// Fires only once, because the timer is stopped and disposed right after it starts the
        /// fade-out.
        /// </summary>
        private void WaitWindowTimerTick(object xSender, EventArgs xE)
        {
            CloseWaitWindow();
            _WaitWindowTimer.Stop();
            _WaitWindowTimer.Dispose();
        }

        #region -InitializeComponent-

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Panel panel1;
        private Panel panel2;
        private Button button3;
        private lanveNiaLabel lblBetreff;
        private PictureBox pictureBox1;
        private Button button2;
        private Button cmdMarkAsImportant;
        private Button cmdPin;
        private RichTextBox txtBeschreibung;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            txtBeschreibung = new System.Windows.Forms.RichTextBox();
            cmdPin = new System.Windows.Forms.Button();
            button3 = new System.Windows.Forms.Button();
            lblBetreff = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaLabel(components);
            pictureBox1 = new System.Windows.Forms.PictureBox();
            button2 = new System.Windows.Forms.Button();
            cmdMarkAsImportant = new System.Windows.Forms.Button();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel1.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (255)))), ((int) (((byte) (128)))), ((int) (((byte) (0)))));
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(383, 11);
            panel1.TabIndex = 3;
            panel1.MouseEnter += new System.EventHandler(Panel1MouseEnter);
            panel1.MouseLeave += new System.EventHandler(Panel1MouseLeave);
            // 
            // panel2
            // 
            panel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel2.BackColor = System.Drawing.Color.White;
            panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel2.Controls.Add(txtBeschreibung);
            panel2.Controls.Add(cmdPin);
            panel2.Controls.Add(button3);
            panel2.Controls.Add(lblBetreff);
            panel2.Controls.Add(pictureBox1);
            panel2.Controls.Add(button2);
            panel2.Controls.Add(cmdMarkAsImportant);
            panel2.Location = new System.Drawing.Point(0, 10);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(383, 87);
            panel2.TabIndex = 4;
            panel2.MouseEnter += new System.EventHandler(Panel2MouseEnter);
            panel2.MouseLeave += new System.EventHandler(Panel2MouseLeave);
            // 
            // txtBeschreibung
            // 
            txtBeschreibung.BackColor = System.Drawing.Color.White;
            txtBeschreibung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtBeschreibung.Location = new System.Drawing.Point(62, 27);
            txtBeschreibung.Name = "txtBeschreibung";
            txtBeschreibung.ReadOnly = true;
            txtBeschreibung.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            txtBeschreibung.Size = new System.Drawing.Size(315, 55);
            txtBeschreibung.TabIndex = 25;
            txtBeschreibung.Text = "";
            txtBeschreibung.TextChanged += new System.EventHandler(TxtBeschreibungTextChanged);
            // 
            // cmdPin
            // 
            cmdPin.BackgroundImage = ResourcesLayer.Properties.Resources._138_PushPin_24x24_72;
            cmdPin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            cmdPin.FlatAppearance.BorderSize = 0;
            cmdPin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cmdPin.Location = new System.Drawing.Point(342, 3);
            cmdPin.Name = "cmdPin";
            cmdPin.Size = new System.Drawing.Size(18, 16);
            cmdPin.TabIndex = 24;
            cmdPin.UseVisualStyleBackColor = true;
            cmdPin.Click += new System.EventHandler(CmdPinClick);
            // 
            // button3
            // 
            button3.BackgroundImage = ResourcesLayer.Properties.Resources.delete;
            button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button3.FlatAppearance.BorderSize = 0;
            button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button3.Location = new System.Drawing.Point(26, 53);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(18, 16);
            button3.TabIndex = 23;
            button3.UseVisualStyleBackColor = true;
            // 
            // lblBetreff
            // 
            lblBetreff.AutoSize = true;
            lblBetreff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            lblBetreff.ForeColor = System.Drawing.SystemColors.ControlText;
            lblBetreff.Location = new System.Drawing.Point(59, 8);
            lblBetreff.Name = "lblBetreff";
            lblBetreff.Size = new System.Drawing.Size(113, 13);
            lblBetreff.TabIndex = 21;
            lblBetreff.Text = "Dies ist der Betreff";
            lblBetreff.MouseEnter += new System.EventHandler(LanveNiaLabel1MouseEnter);
            // 
            // pictureBox1
            // 
            pictureBox1.Image = ResourcesLayer.Properties.Resources.lticonNeu;
            pictureBox1.Location = new System.Drawing.Point(12, 8);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(32, 32);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 18;
            pictureBox1.TabStop = false;
            // 
            // button2
            // 
            button2.BackgroundImage = ResourcesLayer.Properties.Resources.crossDisabled;
            button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button2.FlatAppearance.BorderSize = 0;
            button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button2.Location = new System.Drawing.Point(359, 1);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(18, 16);
            button2.TabIndex = 20;
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(Button2Click);
            // 
            // cmdMarkAsImportant
            // 
            cmdMarkAsImportant.BackgroundImage = ResourcesLayer.Properties.Resources.Flag;
            cmdMarkAsImportant.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            cmdMarkAsImportant.FlatAppearance.BorderSize = 0;
            cmdMarkAsImportant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cmdMarkAsImportant.Location = new System.Drawing.Point(7, 53);
            cmdMarkAsImportant.Name = "cmdMarkAsImportant";
            cmdMarkAsImportant.Size = new System.Drawing.Size(18, 16);
            cmdMarkAsImportant.TabIndex = 19;
            cmdMarkAsImportant.UseVisualStyleBackColor = true;
            cmdMarkAsImportant.Click += new System.EventHandler(CmdMarkAsImportantClick);
            // 
            // lanveNiaTrayRTFNotificationForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(383, 97);
            ControlBox = false;
            Controls.Add(panel2);
            Controls.Add(panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "lanveNiaTrayRTFNotificationForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "lanveNiaTrayNotificationForm";
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (pictureBox1)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #endregion

        #region "Referenzen"

        /// <summary>
        /// Set by the constructor when the reference is a ubBoMeldung; CmdMarkAsImportantClick
        /// reads it.
        /// </summary>
        public ubBoMeldung RefMeldung;

        /// <summary>
        /// Set by the constructor when the reference is a ubBoReminder; nothing in this form reads
        /// it.
        /// </summary>
        public ubBoReminder RefReminder;


        #endregion
    }
}
