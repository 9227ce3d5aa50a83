using System.Configuration;

namespace BRIRITOR.Definitions.Configuration.Elements
{
	/// <summary>Ein Verbindungsparameter (Schlüssel und Wert) einer <see cref="Collections.ConnectionParameterCollection"/>.</summary>
	public class ConnectionParameterElement : ConfigurationElement
	{
		/// <summary>
		/// Key identifies the element within its collection and must be present in the
		/// configuration.
		/// </summary>
		[ConfigurationProperty("key", IsKey = true, IsRequired = true)]
		public string Key
		{
			get { return (string)this["key"]; }
			set { this["key"] = value; }
		}

		[ConfigurationProperty("value")]
		public string Value
		{
			get { return (string)this["value"]; }
			set { this["value"] = value; }
		}
	}
}
