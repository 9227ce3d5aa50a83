using System;
using System.Xml.Serialization;

namespace BRIRITOR.Definitions.WinForms {
    /// <summary>stores the sort order of a grid by one property</summary>
    [Serializable]
    public class GridSort {
        /// <summary>Name of the attribute to sort by.</summary>
        [XmlElement]
        public string Property { get; set; }

        /// <summary>descending order</summary>
        [XmlElement]
        public bool Descending { get; set; }

        /// <summary>Creates a copy of this sort.</summary>
        public GridSort Copy() => new GridSort { Property = Property, Descending = Descending };

        /// <inheritdoc />
        public override string ToString() =>
            "Sortierung: " + Property + " " + (Descending ? "absteigend" : "aufsteigend");

        /// <inheritdoc />
        public override bool Equals(object x) {
            // Two sorts are equal only when both the property name and the direction match, and
            // the property name is compared case-sensitively.
            if (x == this) {
                return true;
            }

            if (x == null) {
                return false;
            }

            if (!(x is GridSort xOther)) {
                return false;
            }

            if (Property != xOther.Property) {
                return false;
            }

            return Descending == xOther.Descending;
        }

        /// <inheritdoc />
        public override int GetHashCode() => (Property != null ? Property.GetHashCode() : 0) * 397 ^ Descending.GetHashCode();
    }
}
