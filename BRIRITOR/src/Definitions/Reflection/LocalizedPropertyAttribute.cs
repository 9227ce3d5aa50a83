using System;
using System.Resources;

namespace BRIRITOR.Definitions.Reflection {
    /// <summary>
    /// This attribute-class provides a named attribute for marking localized properties.
    /// This attribute contains the informations for localizing the marked property using
    /// a resource bundle.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LocalizedPropertyAttribute : System.Attribute
    {

        #region Member
        /// <summary>
        /// All three fields start as empty strings, so an unset description or table reads as empty
        /// rather than null.
        /// </summary>
        private string resourceDescription = "";
        private string resourceName = "";
        private string resourceTable = "";
        #endregion


        /// <summary>
        /// Constructor. Create a new LocalizedPropertyAttribute with the given values.
        /// </summary>
        /// <param name="name">The key of the resource to be used as name.</param>
        public LocalizedPropertyAttribute(string name) {
            // Only the resource key for the name is required; Description and Table are set as
            // named arguments on the attribute.
            this.resourceName = name;
        }

        public string Description
        {
            get
            {
                return this.resourceDescription;
            }
            set
            {
                this.resourceDescription = value;
            }
        }

        public string Name
        {
            get
            {
                return this.resourceName;
            }
            set
            {
                this.resourceName = value;
            }
        }

        /// <summary>
        /// Holds the resource table from which the name and description keys are resolved.
        /// </summary>
        public string Table
        {
            get
            {
                return this.resourceTable;
            }
            set
            {
                this.resourceTable = value;
            }
        }
    }
}
