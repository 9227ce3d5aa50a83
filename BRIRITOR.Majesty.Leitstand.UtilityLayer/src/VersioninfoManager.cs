/*
 * Holds the version and the deployment flag; setting Version also copies it into
 * SettingsUtilityLayer.Version, which the loggers read.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.UtilityLayer
{
    public static class VersioninfoManager
    {
        public static bool IsNetworkDeployed { get; set; } = false;
        public static string Version { get => _Version; set => SettingsUtilityLayer.Version = _Version = value; }
        private static string _Version;
    }
}
