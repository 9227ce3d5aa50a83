using System;

namespace BRIRITOR.Definitions.Reflection {
    /// <summary>
    /// Attribud, um Feldwert bei gelöschten und ggf. veränderten Datensätzen mitzuloggen.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]public class DeletionDetailLogAttribute : Attribute {

        /// <summary>
        /// Without an argument the property is marked for logging; passing false marks it
        /// explicitly as not logged.
        /// </summary>
        public DeletionDetailLogAttribute (bool xValue = true) {
            Value = xValue;
        } //DeletionDetailLogAttribute()

        public bool Value { get; set; }
    } //DeletionDetailLogAttribute
}
