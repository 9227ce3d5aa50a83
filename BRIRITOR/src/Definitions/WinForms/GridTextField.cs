/*
 * Describes one field in a grid row layout: the property it binds to, a display format, and an
 * integer position and size. All six settings are XML elements. Copy duplicates all six and Equals
 * compares all six, so a copy equals its source.
 */
using System.Xml.Serialization;

namespace BRIRITOR.Definitions.WinForms {
    /// <summary>stores description of a row element in a grid</summary>
    public class GridTextField {
        [XmlElement]
        public string DisplayFormat { get; set; }

        [XmlElement]
        public int Height { get; set; }

        [XmlElement]
        public int Left { get; set; }

        [XmlElement]
        public string Property { get; set; }

        [XmlElement]
        public int Top { get; set; }

        [XmlElement]
        public int Width { get; set; }

        /// <summary>Creates a copy of this text field.</summary>
        public GridTextField Copy() => new GridTextField {
            DisplayFormat = DisplayFormat,
            Property = Property,
            Height = Height,
            Width = Width,
            Left = Left,
            Top = Top
        };

        /// <inheritdoc />
        public override bool Equals(object x) {
            // Checks for the same reference first, then rejects null and other types. After that
            // it compares the six properties in turn. Strings compare by value, and the first
            // difference ends the check.
            if (x == this) {
                return true;
            }

            if (x == null) {
                return false;
            }

            if (!(x is GridTextField xOther)) {
                return false;
            }

            if (Property != xOther.Property) {
                return false;
            }

            if (DisplayFormat != xOther.DisplayFormat) {
                return false;
            }

            if (Width != xOther.Width) {
                return false;
            }

            if (Height != xOther.Height) {
                return false;
            }

            if (Left != xOther.Left) {
                return false;
            }

            return Top == xOther.Top;
        }

        /// <inheritdoc />
        public override int GetHashCode() => unchecked(13 + 7 * Property?.GetHashCode() ?? 17 * Width + 19 * DisplayFormat?.GetHashCode() ?? 0);
    }
}
