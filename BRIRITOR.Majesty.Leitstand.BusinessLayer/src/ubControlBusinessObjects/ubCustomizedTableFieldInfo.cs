using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    /// <summary>
    /// Klasse dient einer Feldinfo der Spaltenauswahl.
    /// </summary>
    public class ubCustomizedTableFieldInfo
    {
        /// <summary>
        /// Feldname Datenbank
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// Typ des Hauptobjekts
        /// </summary>
        public Type ParentType { get; set; }
        /// <summary>
        /// Typ des Besitzer-Felds
        /// </summary>
        public Type FieldType { get; set; }
        /// <summary>
        /// Tabellenname
        /// </summary>
        public string ParentTableName { get; set; }
    }
}
