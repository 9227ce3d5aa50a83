/*
 * Immutable description of a foreign-key link from one property column to an object type
 * identified by a Guid, with flags for cascading deletes and updates, a flag to prevent deletion,
 * and a parent relation property name.
 */
using System;
using BRIRITOR.Definitions.BusinessObject.Data;

namespace BRIRITOR.Definitions.BusinessObject.PropertyInfo
{
    public class ForeignKeyReference
    {
        /// <summary>
        /// Each argument is stored as given without validation, so null values are kept.
        /// </summary>
        public ForeignKeyReference(ObjectPropertyInfo xColumn, Guid xObjectType,
            bool xOnDeleteCascade,
            bool xOnUpdateCascade, bool xPreventDelete, string xParentRelationPropertyName)
        {
            Column = xColumn;
            ObjectType = xObjectType;
            OnDeleteCascade = xOnDeleteCascade;
            OnUpdateCascade = xOnUpdateCascade;
            PreventDelete = xPreventDelete;
            ParentRelationPropertyName = xParentRelationPropertyName;
        }

        public ObjectPropertyInfo Column { get; }
        public Guid ObjectType { get; }
        public bool OnDeleteCascade { get; }
        public bool OnUpdateCascade { get; }
        public bool PreventDelete { get; }
        public string ParentRelationPropertyName { get; }
    }
}
