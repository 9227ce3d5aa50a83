/*
 * Serializable main configuration holding paths, IDs, language, the tenant list and which backend,
 * VFP or .NET, is active. Plain values live in instance fields, while the current data source
 * path, the current ID and the .NET tenant server, user and password are read from and written to
 * static settings objects in the data layer. The two current values are also copied into the
 * utility layer. So those values are shared process-wide rather than held in the instance. The two
 * activity flags exclude each other, and VFP becomes active by default when neither is set.
 */
using System;
using System.Collections.Generic;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.Settings;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings {
	[Serializable]
	public class mainSetting {
		#region Private Fields

		private string _ClientPath;
		private string _CurrentClientPath;
		private string _DataSourcePath;
		private string _DataSourceSystem;
		private string _DBFSID;
		private bool _MajestyDotNetAktiv;
		private bool _MajestyVFPAktiv;
		private List<ubBoMandant> _MandantenListe;
		private ubEnumLanguages _Sprache;

		#endregion Private Fields

		#region Public Properties

		public string ClientPath {
			get { return _ClientPath; }
			set { _ClientPath = value; }
		}

		public string CurrentClientPath {
			get { return _CurrentClientPath; }
			set { _CurrentClientPath = value; }
		}

		public string CurrentDataSourcePath {
			get { return SettingsDataLayer.SettingsVfp.CurrentDataSourcePath; }
			// Written to both the data-layer and utility-layer settings so both layers see the
			// same path; the getter reads only the data-layer copy.
			set {
				SettingsDataLayer.SettingsVfp.CurrentDataSourcePath = value;
				SettingsUtilityLayer.SettingsVfp.CurrentDataSourcePath = value;
			}
		}

		public string CurrentDBFSID {
			get { return SettingsDataLayer.SettingsVfp.CurrentDBFSID; }
			// Same dual write as CurrentDataSourcePath; reads come from the data layer alone.
			set {
				SettingsDataLayer.SettingsVfp.CurrentDBFSID = value;
				SettingsUtilityLayer.SettingsVfp.CurrentDBFSID = value;
			}
		}

		public string DataSourcePath {
			get { return _DataSourcePath; }
			set { _DataSourcePath = value; }
		}

		public string DataSourceSystem {
			get { return _DataSourceSystem; }
			set { _DataSourceSystem = value; }
		}

		public string DBFSID {
			get { return _DBFSID; }
			set { _DBFSID = value; }
		}
		public bool MajestyDotNetAktiv {
			get { return _MajestyDotNetAktiv; }
			set {
				// Enabling .NET clears the VFP flag; setting false leaves VFP untouched, and the
				// VFP getter may then switch VFP on.
				_MajestyDotNetAktiv = value;
				if (value)
					_MajestyVFPAktiv = false;
			}
		}

		public string MajestyDotNetBenutzer { get; set; }

		/// <summary>
		/// Server, user and password forward to the data layer's .NET settings, unlike database and
		/// number, which are stored per instance.
		/// </summary>
		public string MajestyDotNetMandantenBenutzer {
			get { return SettingsDataLayer.SettingsDotNet.MajestyDotNetMandantenBenutzer; }
			set { SettingsDataLayer.SettingsDotNet.MajestyDotNetMandantenBenutzer = value; }
		}

		public string MajestyDotNetMandantenDatenbank { get; set; }
		public string MajestyDotNetMandantenNummer { get; set; }

		public string MajestyDotNetMandantenPasswort {
			get { return SettingsDataLayer.SettingsDotNet.MajestyDotNetMandantenPasswort; }
			set { SettingsDataLayer.SettingsDotNet.MajestyDotNetMandantenPasswort = value; }
		}

		public string MajestyDotNetMandantenServer {
			get { return SettingsDataLayer.SettingsDotNet.MajestyDotNetMandantenServer; }
			set { SettingsDataLayer.SettingsDotNet.MajestyDotNetMandantenServer = value; }
		}

		public bool MajestyVFPAktiv {
			get {
				// Reading with both flags false turns VFP on through the setter, so this getter
				// changes state: a new instance reports VFP true and DotNet false after the first
				// read.
				if (!_MajestyVFPAktiv && !MajestyDotNetAktiv) {
					MajestyVFPAktiv = true;
				}
				return _MajestyVFPAktiv;
			}
			set {
				_MajestyVFPAktiv = value;
				if (value)
					_MajestyDotNetAktiv = false;
			}
		}

		public List<ubBoMandant> MandantenListe {
			// Creates an empty list lazily, and a null assigned through the setter is replaced on
			// the next read.
			get { return _MandantenListe ?? (_MandantenListe = new List<ubBoMandant>()); }
			set { _MandantenListe = value; }
		}

		public ubEnumLanguages Sprache {
			get { return _Sprache; }
			set { _Sprache = value; }
		}

		#endregion Public Properties
	}
}
