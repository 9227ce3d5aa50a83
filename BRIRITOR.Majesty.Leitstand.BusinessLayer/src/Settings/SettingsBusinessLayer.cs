/*
 * Exposes process-wide static flags to upper layers: two flags are stored here, while the others
 * forward to SettingsDataLayer so both layers share one value.
 */
using BRIRITOR.Majesty.Leitstand.DataLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings {
	public static class SettingsBusinessLayer {
		#region Public Properties

		public static bool InRefreshAll { get; set; }

		public static bool LoadFinished { get; set; }

		public static string OleDbVersion { get { return SettingsDataLayer.SettingsVfp.OleDbVersion; } }

		/// <summary>
		/// Write-only here: callers can switch query logging but cannot read its state through this
		/// class.
		/// </summary>
		public static bool QueryLogging {
			set { SettingsDataLayer.QueryLogging = value; }
		}

		public static bool StartFinished {
			get { return SettingsDataLayer.StartFinished; }
			set { SettingsDataLayer.StartFinished = value; }
		}

		#endregion Public Properties
	}
}
