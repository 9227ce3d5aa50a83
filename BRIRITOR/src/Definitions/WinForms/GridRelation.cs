/*
 * Holds XML-serialized settings for a grid relation: table, type, property and relation names as
 * strings, plus an array of visible column names.
 */
using System.Xml.Serialization;

namespace BRIRITOR.Definitions.WinForms {
    public class GridRelation {
        [XmlElement] public string ChildTableName { get; set; }

        [XmlElement] public string ChildTypeName { get; set; }

        [XmlElement] public string PropertyName { get; set; }

        [XmlElement] public string RelationName { get; set; }

        [XmlArray] public string[] VisibleColumns { get; set; }
    }
}
