/*
 * Marks a target with a fixed GUID parsed from the given string, plus a system-field flag; a
 * malformed GUID string makes construction throw.
 */
using System;

namespace BRIRITOR.Definitions.Reflection {
    public class BusinessObjectAttribute : Attribute {

        public BusinessObjectAttribute(string xGuid, bool xSystemField = false) {
            ID                                      = new Guid(xGuid);
            SystemField                             = xSystemField;
        } //BusinessObjectAttribute()

        public Guid ID                              { get; set; }
        public bool SystemField                     { get; set; }

    } //BusinessObjectAttribute
}
