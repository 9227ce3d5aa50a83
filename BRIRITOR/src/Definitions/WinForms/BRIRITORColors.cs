/*
 * Shared application palette kept in static, settable properties. The static constructor fills in
 * the defaults before first use. Any later assignment changes that color for every caller in the
 * process.
 */
using System.Drawing;

namespace BRIRITOR.Definitions.WinForms {
    public static class BRIRITORColors {
        /// <summary>
        /// Runs once, before any of these properties is first accessed. Because of this, a reader
        /// only sees Color.Empty if some caller has assigned it.
        /// </summary>
        static BRIRITORColors() {
            // Differs from MajestyGreen only in the blue channel: 167 here, 166 there.
            MajestyHoverGreen = Color.FromArgb(0, 156, 167);
            MajestyGreen = Color.FromArgb(0, 156, 166);
            MajestyGray = Color.FromArgb(37, 55, 70);
            BRIRITORBackgroundRed = Color.FromArgb(255, 199, 206);
            BRIRITORForegroundRed = Color.FromArgb(156, 0, 6);
            BRIRITORBackgroundGreen = Color.FromArgb(198, 239, 206);
            BRIRITORForegroundGreen = Color.FromArgb(0, 97, 0);
            BRIRITORYellow = Color.FromArgb(255, 215, 107);
            BRIRITORWhite = Color.FromArgb(255, 255, 255);
            BRIRITORGray = Color.FromArgb(199, 216, 237);
        }


        public static Color MajestyHoverGreen { get; set; }
        public static Color MajestyGreen { get; set; }
        public static Color MajestyGray { get; set; }

        /// <summary>Highlight background color</summary>
        /// <remarks>default is rgba(198, 239, 206, 255)</remarks>
        public static Color BRIRITORBackgroundGreen { get; set; }

        /// <summary>Highlight background color</summary>
        /// <remarks>default is rgba(255, 199, 206, 255)</remarks>
        public static Color BRIRITORBackgroundRed { get; set; }

        /// <summary>Highlight foreground color</summary>
        /// <remarks>default is rgba(0, 97, 0, 255)</remarks>
        public static Color BRIRITORForegroundGreen { get; set; }

        /// <summary>Highlight foreground color</summary>
        /// <remarks>default is rgba(156, 0, 6, 255)</remarks>
        public static Color BRIRITORForegroundRed { get; set; }

        /// <summary>
        /// Default is (199, 216, 237), set in the static constructor. Like every color here, it can
        /// be replaced at runtime.
        /// </summary>
        public static Color BRIRITORGray { get; set; }

        public static Color BRIRITORWhite { get; set; }

        public static Color BRIRITORYellow { get; set; }
    }
}
