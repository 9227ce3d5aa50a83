/*
 * Shows a borderless start splash screen and launches loading once it is displayed. The
 * constructor first makes sure main settings exist: when none load it runs the startup wizard and
 * ends the process if the wizard is aborted, then it sets the UI culture from the stored language.
 * When the form is shown, a Startup instance runs DoStartUpAsync with this form, which exposes its
 * status label and exit button as public fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms {
	/// <summary>
	/// Splashscreen for Application
	/// </summary>
	public class ubLoadingStartSplashscreen : Form {
		public Button RefExitButton;

		public Label StatusLabel;

		private Startup _LoadingLeitstand;
		private readonly bool _AutoAps;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Label VersionLabel;
		private System.Windows.Forms.Button cmdExit;
		private System.Windows.Forms.Button cmdMinimize;


		/// <summary>
		/// Create the UI
		/// </summary>
		public ubLoadingStartSplashscreen(bool xAutoAps = false) {
			InitializeComponent();

			this.RefExitButton = this.cmdExit;
			this._AutoAps = xAutoAps;

			// A null result means no main settings could be loaded, so the wizard collects them;
			// any dialog result other than Abort counts as completed, and the settings are written
			// to XML.
			if (SettingsHelper.LoadMainSettingsFromXML() == null) {
				lanveNiaSettingsStartupWizard SettingsStartupWizard = new lanveNiaSettingsStartupWizard();
				
				SettingsStartupWizard.RefMainSetting = SettingsHelper.MainSetting;

				// wizard cancelled
				if ( SettingsStartupWizard.ShowDialog() == DialogResult.Abort) {
					MessageBox.Show(TextRessource.DerEinrichtungsassistentWurdeUnvollstaendigAbgebrochenDerLeitstandKannDaherNichtGestartetWerden,
						TextRessource.Leitstand,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					// Exit code 1 ends the process before the form is ever shown.
					Environment.Exit(1);
				} else {
					//all pages of wizard where OK => write settings
					SettingsHelper.SetMainSettings2XML();
				}

			}

			// German and English set the matching UI culture; any other stored language falls back
			// to German and is corrected in MainSetting.
			switch (SettingsHelper.MainSetting.Sprache) {
					case ubEnumLanguages.Deutsch:
					Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de");
					break;
				case ubEnumLanguages.English:
					Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
					break;
				default:
					// error
					Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de");
					SettingsHelper.MainSetting.Sprache = ubEnumLanguages.Deutsch;
					break;
			}

			
		
			this.StatusLabel = this.lblStatus;
            this.VersionLabel.Text = VersioninfoManager.Version;
            


		}

		//closing
		void CmdExitClick(object xSender, EventArgs xE) {
            Application.Exit();
		}
		void CmdMinimizeClick(object xSender, EventArgs xE) {
			this.WindowState = FormWindowState.Minimized;
		}

		void SplashscreenShown(object xSender, EventArgs xE) {
			// Loading starts only after the form has been shown; the Startup instance is kept in
			// _LoadingLeitstand, and this form and _AutoAps are passed to DoStartUpAsync.
			this._LoadingLeitstand = new Startup();

			this._LoadingLeitstand.DoStartUpAsync(this, true, false, this._AutoAps);
		}

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ubLoadingStartSplashscreen));
			this.lblStatus = new System.Windows.Forms.Label();
			this.VersionLabel = new System.Windows.Forms.Label();
			this.cmdExit = new System.Windows.Forms.Button();
			this.cmdMinimize = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = System.Drawing.Color.Transparent;
			this.lblStatus.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStatus.ForeColor = System.Drawing.Color.Black;
			this.lblStatus.Location = new System.Drawing.Point(77, 200);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(307, 27);
			this.lblStatus.TabIndex = 3;
			this.lblStatus.Text = "Verbindung zu Majesty.VFP wird hergestellt...";
			// 
			// VersionLabel
			// 
			this.VersionLabel.BackColor = System.Drawing.Color.Transparent;
			this.VersionLabel.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.VersionLabel.ForeColor = System.Drawing.Color.Black;
			this.VersionLabel.Location = new System.Drawing.Point(379, 10);
			this.VersionLabel.Name = "VersionLabel";
			this.VersionLabel.Size = new System.Drawing.Size(99, 14);
			this.VersionLabel.TabIndex = 38;
			this.VersionLabel.Text = "Version 1.0.0";
			this.VersionLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmdExit
			// 
			this.cmdExit.BackColor = System.Drawing.Color.Transparent;
			this.cmdExit.FlatAppearance.BorderSize = 0;
			this.cmdExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SandyBrown;
			this.cmdExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdExit.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdExit.ForeColor = System.Drawing.Color.Black;
			this.cmdExit.Location = new System.Drawing.Point(516, 1);
			this.cmdExit.Name = "cmdExit";
			this.cmdExit.Size = new System.Drawing.Size(25, 30);
			this.cmdExit.TabIndex = 50;
			this.cmdExit.Text = "x";
			this.cmdExit.UseVisualStyleBackColor = false;
			this.cmdExit.Click += new System.EventHandler(this.CmdExitClick);
			// 
			// cmdMinimize
			// 
			this.cmdMinimize.BackColor = System.Drawing.Color.Transparent;
			this.cmdMinimize.FlatAppearance.BorderSize = 0;
			this.cmdMinimize.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SandyBrown;
			this.cmdMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdMinimize.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdMinimize.ForeColor = System.Drawing.Color.Black;
			this.cmdMinimize.Location = new System.Drawing.Point(488, 1);
			this.cmdMinimize.Name = "cmdMinimize";
			this.cmdMinimize.Size = new System.Drawing.Size(25, 30);
			this.cmdMinimize.TabIndex = 51;
			this.cmdMinimize.Text = "-";
			this.cmdMinimize.UseVisualStyleBackColor = false;
			this.cmdMinimize.Click += new System.EventHandler(this.CmdMinimizeClick);
			// 
			// ubLoadingStartSplashscreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties.Resources.splashscreen_shadow;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(543, 268);
			this.Controls.Add(this.cmdMinimize);
			this.Controls.Add(this.cmdExit);
			this.Controls.Add(this.VersionLabel);
			this.Controls.Add(this.lblStatus);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ubLoadingStartSplashscreen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "splashscreen";
			this.Shown += new System.EventHandler(this.SplashscreenShown);
			this.ResumeLayout(false);
		}

	}
}
