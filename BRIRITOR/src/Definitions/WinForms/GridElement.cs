/*
 * Describes one grid column for XML persistence: its name, the property it maps to, a display
 * format, its width and its display flags. The column's Type is not serialized directly. It is
 * written and read back through the SPropertyType string. Copy duplicates the same nine settings
 * that Equals compares, so a copy always equals its source.
 */
using System;
using System.Xml.Serialization;

namespace BRIRITOR.Definitions.WinForms {
    /// <summary>stores description of a column in a grid</summary>
    [Serializable]
    public class GridElement {
        [XmlElement]
        public string DisplayFormat { get; set; }

        [XmlElement]
        public bool IsFrozen { get; set; }

        [XmlElement]
        public string MappingName { get; set; }

        [XmlElement]
        public string Name { get; set; }

        [XmlIgnore]
        public Type PropertyType { get; set; }

        [XmlElement]
        public bool ShowPrecision { get; set; }

        /// <summary>
        /// Serialized form of PropertyType. Writing uses Type.ToString(), and reading resolves the
        /// name with Type.GetType. A null or empty string, or a name that Type.GetType cannot
        /// resolve, leaves PropertyType null.
        /// </summary>
        [XmlElement]
        public string SPropertyType {
            get => PropertyType?.ToString();
            set => PropertyType = !String.IsNullOrEmpty(value) ? Type.GetType(value) : null;
        }

        /// <inheritdoc />
        public override string ToString() => Name + " : " + MappingName;

        /// <summary>Creates a copy of this column description.</summary>
        public GridElement Copy() => new GridElement {
            DisplayFormat = DisplayFormat,
            IsReadOnly = IsReadOnly,
            IsFrozen = IsFrozen,
            Name = Name,
            Visible = Visible,
            MappingName = MappingName,
            PropertyType = PropertyType,
            ShowPrecision = ShowPrecision,
            Width = Width
        };

        /// <inheritdoc />
        public override int GetHashCode() => unchecked(13 + 7 * Name?.GetHashCode() ?? 17 * Width + 19 * MappingName?.GetHashCode() ?? 0);

        /// <inheritdoc />
        public override bool Equals(object x) {
            if (x == this) {
                return true;
            }

            if (x == null) {
                return false;
            }

            if (!(x is GridElement xOther)) {
                return false;
            }

            if (Name != xOther.Name) {
                return false;
            }

            if (MappingName != xOther.MappingName) {
                return false;
            }

            if (Width != xOther.Width) {
                return false;
            }

            // Types are compared by identity here, not by their names.
            if (PropertyType != xOther.PropertyType) {
                return false;
            }

            if (DisplayFormat != xOther.DisplayFormat) {
                return false;
            }

            if (IsReadOnly != xOther.IsReadOnly) {
                return false;
            }

            if (IsFrozen != xOther.IsFrozen) {
                return false;
            }

            if (Visible != xOther.Visible) {
                return false;
            }

            return ShowPrecision == xOther.ShowPrecision;
        }

        /// <summary>
        /// These defaults apply to new instances. They also apply to deserialized instances whose
        /// XML has no such element, because the serializer starts from the parameterless
        /// constructor.
        /// </summary>
        [XmlElement] public bool IsReadOnly { get; set; } = true;

        [XmlElement] public bool Visible { get; set; } = true;

        [XmlElement] public int Width { get; set; } = 100;
    }
}
