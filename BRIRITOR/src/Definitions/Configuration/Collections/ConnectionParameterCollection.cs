/*
 * Holds the connection entries of a configuration section as a basic map whose child elements are
 * named "add". The configuration system creates each entry through CreateNewElement and files it
 * under the element's Key value.
 */
using System;
using System.Configuration;
using BRIRITOR.Definitions.Configuration.Elements;

namespace BRIRITOR.Definitions.Configuration.Collections {
    /// <summary>
    /// Collection für Client Connections
    /// </summary>
    [ConfigurationCollection(typeof(ConnectionParameterElement), AddItemName = "add", CollectionType = ConfigurationElementCollectionType.BasicMap)]
    public class ConnectionParameterCollection : ConfigurationElementCollection  {

        /// <summary>
        /// Setting an index that is already filled removes the old entry first, so the new element
        /// takes that position rather than pushing the old one back.
        /// </summary>
        public ConnectionParameterElement this[int index]
        {
            get
            {
                return BaseGet(index) as ConnectionParameterElement;
            }
            set
            {
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }     

        protected override ConfigurationElement CreateNewElement()
        {
            return new ConnectionParameterElement();
        }

        protected override Object GetElementKey(ConfigurationElement element)
        {
            ConnectionParameterElement cbe = element as ConnectionParameterElement;
            // An element of any other type is refused with an exception instead of being keyed.
            if (element is ConnectionParameterElement == false) {
                throw new Exception(String.Format("Element ist nicht vom Typ {0}", typeof(ConnectionParameterElement).FullName));
            }
            return cbe.Key;
        }

    }
}
