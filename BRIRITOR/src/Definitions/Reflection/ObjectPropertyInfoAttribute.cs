using System;

namespace BRIRITOR.Definitions.Reflection {

    /// <summary>
    /// Bei der Verwendung der Klasse PropertyInfo kann ein Attribute-String
    /// übergeben werden, mit dem man z.B. eine Bezeichnung für 
    /// die übergebene Eigenschaft (als Listeneintrag, Tabellentitel, ...)
    /// festlegen kann.
    /// 
    /// Dieses Attribute-Klass ist idealerweise den entsprechenden Eigenschaften
    /// zu vergeben.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ObjectPropertyInfoAttribute : Attribute {
        /// <summary>
        /// A marker only: the attribute carries no data, its presence on a property is what counts.
        /// </summary>
        public ObjectPropertyInfoAttribute() {
        }
    }
}
