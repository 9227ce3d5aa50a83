using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRIRITOR.Utilities.Forms
{
    public class UiUtilities
    {
        ///<summary>
        /// Gibt es den Designer bzw. der Designer arbeitet, könnten ja Prüfungen z.B. in Backups gemacht werden,
        /// die natürlich dort in den Metadaten nichts zu suchen haben
        /// </summary>
        public static bool DesignMode
        {
            get
            {
                // True when running under the designer, or when the startup path contains "visual
                // studio" in any letter case.
                return UiUtilities.StartedFromVisualStudio || UiUtilities.DesignTime;
            }
        }

        private static bool DesignTime
        {
            get
            {
                return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            }
        }

        private static bool StartedFromVisualStudio
        {
            get
            {
                // Matches any startup path containing that text, e.g. a designer host started from
                // the Visual Studio install folder.
                return Application.StartupPath.ToLower().Contains(@"visual studio");
            }
        }
    }
}
