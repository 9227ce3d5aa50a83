/*
 * A borderless, taskbar-less form that hosts a tooltip control and shows itself only after a
 * delay. Adding a child control starts `Timer`, and its tick sets `Visible`. A turquoise
 * transparency key leaves only the hosted control visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ToolTip
{
    public class lanveNiaBrowseGridToolTipHostForm : Form
    {
        /// <summary>
        /// Delay in Millisekunden
        /// </summary>
        private readonly int _Delay;

        private IContainer components = null;
        /// <summary>
        /// This is a Windows Forms timer, so ticks run on the UI thread; nothing stops it after the
        /// first tick, so later ticks set `Visible` again.
        /// </summary>
        public Timer Timer = new Timer();

        /// <summary>
        /// -1 means "use the configured table tooltip delay"; without loaded settings it stays -1,
        /// which `ControlAdded` raises to 1 ms.
        /// </summary>
        public lanveNiaBrowseGridToolTipHostForm(int xDelay = -1)
        {
            InitializeComponent();
            _Delay = xDelay;

            if (_Delay == -1 && BusinessLayer.Settings.SettingsHelper.ExtSetting != null)
            {
                _Delay = BusinessLayer.Settings.SettingsHelper.ExtSetting.TabellenTooltipsDelay;
            }

            // Using the same colour for background and transparency key makes every uncovered
            // pixel see-through.
            TransparencyKey = Color.Turquoise;
            BackColor = Color.Turquoise;

            ControlAdded += lanveNiaBrowseGridToolTipHostForm_ControlAdded;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x08; // WS_EX_TOPMOST
                return cp;
            }
        }

        /// <summary>
        /// Returning true lets the tooltip appear without taking focus from the window underneath.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }

        private void TimerTick(object xSender, EventArgs xE)
        {
            // Once disposed, the timer is only switched off; exceptions are swallowed so a tick
            // during teardown does not throw.
            if (this.Disposing || this.IsDisposed)
            {
                try
                {
                    Timer.Enabled = false;
                }
                catch (Exception)
                {
                }

                return;
            }

            Visible = true;
        }

        private void lanveNiaBrowseGridToolTipHostForm_ControlAdded(object xSender, ControlEventArgs xE)
        {
            // The interval must be positive: a delay of -1 or 0 becomes 1 ms, while 500 stays 500.
            Timer.Interval = Math.Max(1, _Delay);
            Timer.Tick += TimerTick;
            Timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // lanveNiaBrowseGridToolTipHostForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 261);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "lanveNiaBrowseGridToolTipHostForm";
            ShowInTaskbar = false;
            Text = "lanveNiaBrowseGridToolTipHostForm";
            ResumeLayout(false);
        }
    }
}
