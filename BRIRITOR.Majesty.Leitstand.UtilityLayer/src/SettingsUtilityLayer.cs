/*
 * Holds process-wide static settings that the logging and startup helpers read. The two top-level
 * strings never return null, while the SettingsVfp members are plain properties that can be null.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.UtilityLayer
{
    /// <summary>
    /// SettingsUtilityLayer complete implementation
    /// </summary>
    public static class SettingsUtilityLayer
    {

        public static string LicensedCustomername
        {
            get
            {
                // A null backing value is replaced by an empty string, which is stored on first
                // read.
                if (_LicensedCustomername == null)
                    _LicensedCustomername = String.Empty;
                return _LicensedCustomername;
            }
            set
            {

                _LicensedCustomername = value;

            }
        }

        public static string Version { get { if (_Version == null) _Version = string.Empty; return _Version; } set { _Version = value; } }

        private static string _Version;

        private static string _LicensedCustomername;

        public static class SettingsVfp
        {
            public static string CurrentDataSourcePath { get; set; }
            public static string CurrentDBFSID { get; set; }
            public static bool RefreshProgressLog { get; set; } = false;
        }
    }  //settinglayerCompleteImplementation
}
