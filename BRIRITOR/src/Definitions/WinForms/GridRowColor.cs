using System;
using System.Xml.Serialization;

namespace BRIRITOR.Definitions.WinForms {
    /// <summary>stores a conditional row color of a grid</summary>
    public class GridRowColor {
        /// <summary>Compiled expression delegate</summary>
        [XmlIgnore]
        public Delegate CompiledExpression { get; set; }

        /// <summary>
        ///     Custom background color.
        ///     <br/>
        ///     Hex color in the format #RGBA | #RRGGBB | #RGB | #RRGGBBAA.
        /// </summary>
        [XmlElement]
        public string CustomBackColor { get; set; }

        /// <summary>
        ///     Custom text color.
        ///     <br/>
        ///     Hex color in the format #RGBA | #RRGGBB | #RGB | #RRGGBBAA.
        /// </summary>
        [XmlElement]
        public string CustomTextColor { get; set; }

        /// <summary>Expression to evaluate on new target object.</summary>
        [XmlElement]
        public string Expression { get; set; }

        /// <summary>Name of the column to evaluate the expression on(empty for all columns)</summary>
        [XmlElement]
        public string Columnname { get; set; }
    }
}
