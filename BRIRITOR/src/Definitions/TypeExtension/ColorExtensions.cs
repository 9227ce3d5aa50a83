/*
 * Extension methods on System.Drawing.Color that move all three RGB channels up or down with
 * clamping, and that compute several weighted brightness values on a 0–255 scale. Highlight
 * chooses Brighten or Darken from a flag.
 */
using System;
using System.Drawing;

namespace BRIRITOR.Definitions.TypeExtension {
    public static class ColorExtensions {
        /// <summary>
        /// Adds xDiff to each channel, cuts the result to an integer and caps it at 255. The result
        /// is built from RGB only, so it is always opaque. Example: (250, 100, 0) with 10 gives
        /// (255, 110, 10).
        /// </summary>
        public static Color Brighten(this Color xColor, double xDiff) =>
            Color.FromArgb(Math.Min(255, (int)(xColor.R + xDiff)), Math.Min(255, (int)(xColor.G + xDiff)),
                Math.Min(255, (int)(xColor.B + xDiff)));

        /// <summary>
        /// Mirror of Brighten: subtracts xDiff from each channel and keeps every channel at 0 or
        /// above.
        /// </summary>
        public static Color Darken(this Color xColor, double xDiff) =>
            Color.FromArgb(Math.Max(0, (int)(xColor.R - xDiff)), Math.Max(0, (int)(xColor.G - xDiff)),
                Math.Max(0, (int)(xColor.B - xDiff)));

        /// <summary>Returns the 'darkness' of the color</summary>
        /// <remarks>0(Very Dark) - 255(Very Bright)</remarks>
        public static int GetDigBrightness(this Color xColor) => (int)((0.299 * xColor.R) +
                                                                   (0.587 * xColor.G) +
                                                                   (0.114 * xColor.B));

        /// <summary>
        /// Takes the square root of the weighted squared channels. The weights add up to 1, so
        /// white gives 255 and black gives 0.
        /// </summary>
        public static int GetHspBrightness(this Color xColor) => (int)Math.Sqrt(0.299 * xColor.R * xColor.R +
                                                                             0.587 * xColor.G * xColor.G +
                                                                             0.114 * xColor.B * xColor.B);

        public static int GetPhoBrightness(this Color xColor) => (int)((0.2126 * xColor.R) +
                                                                    (0.7152 * xColor.G) +
                                                                    (0.0722 * xColor.B));

        /// <summary>
        /// Integer approximation that weights red 3/8, green 4/8 and blue 1/8. For white, 8 × 255 =
        /// 2040, and 2040 &gt;&gt; 3 = 255.
        /// </summary>
        public static int GetPhoBrightnessFast(this Color xColor) => (xColor.R + xColor.R + xColor.R + xColor.B + xColor.G
                                                                    + xColor.G + xColor.G + xColor.G) >> 3;

        public static Color Highlight(this Color xColor, double xDiff, bool xDarken) {
            if (!xDarken) {
                return Brighten(xColor, xDiff);
            }

            return Darken(xColor, xDiff);
        }
    }
}
