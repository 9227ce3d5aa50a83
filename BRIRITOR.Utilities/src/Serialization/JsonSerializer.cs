/*
 * Converts business objects to and from JSON with Newtonsoft. Writing emits the data store entries
 * with ID first. When SerializeNested is on, it also writes related objects under "$"-prefixed
 * names, and an object met again in the same run is written as its bare ID. Reading fills either a
 * supplied object or a new instance; for nested objects it first records the currently loaded
 * children, so incoming data updates them instead of replacing them. The static helpers each
 * create a fresh converter, so the seen-ID set and the loaded-object state last for one call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BRIRITOR.Definitions.BusinessObject;
using BRIRITOR.Definitions.Reflection;
using Newtonsoft.Json;
using BRIRITOR.Definitions.BusinessObject.Data;

namespace BRIRITOR.Utilities.Serialization
{
	public class JsonSerializer : JsonConverter
	{
		/// <summary>
		/// IDs already written by this instance; a second Add of the same ID returns false and
		/// triggers the short, ID-only form.
		/// </summary>
		private readonly HashSet<Guid> _Serialized = new HashSet<Guid>();

		/// <summary>
		/// One-shot target for the next object read; ReadJson takes it and clears it.
		/// </summary>
		public IBusinessObjectBase ExistingObject { get; set; }

		/// <summary>
		/// Loaded list items keyed by ID, active only while one nested property is being read.
		/// </summary>
		public Dictionary<Guid, IBusinessObjectBase> ExistingObjects { get; set; }

		public bool SerializeNested { get; set; }

		public static T Deserialize<T>(string xJson)
		{
			return (T) JsonSerializer.Deserialize(xJson, typeof (T));
		}

		public static object Deserialize(string xJson, Type xType)
		{
			JsonSerializerSettings xSettings = new JsonSerializerSettings();
			JsonSerializer xConverter = new JsonSerializer()
			{
				SerializeNested = false
			};
			xSettings.Converters.Add(xConverter);
			return JsonConvert.DeserializeObject(xJson, xType, xSettings);
		}

		public static object Deserialize(string xJson, IBusinessObjectBase xObject)
		{
			JsonSerializerSettings xSettings = new JsonSerializerSettings();
			JsonSerializer xConverter = new JsonSerializer()
			{
				SerializeNested = false,
				ExistingObject = xObject
			};
			xSettings.Converters.Add(xConverter);
			return JsonConvert.DeserializeObject(xJson, xObject.GetType(), xSettings);
		}

		public static string Serialize<T>(T xObject, bool xSerializeNested = false) where T : class
		{
			JsonSerializerSettings xSettings = new JsonSerializerSettings();
			JsonSerializer xConverter = new JsonSerializer()
			{
				SerializeNested = xSerializeNested
			};
			xSettings.Converters.Add(xConverter);
			return JsonConvert.SerializeObject(xObject, xSettings);
		}

		public override bool CanConvert(Type xObjectType)
		{
			return typeof (IBusinessObjectBase).IsAssignableFrom(xObjectType);
		}

		public override object ReadJson(JsonReader xReader, Type xObjectType, object xExistingValue, Newtonsoft.Json.JsonSerializer xSerializer)
		{
			IBusinessObjectBase xObject = this.ExistingObject ?? Reflection.New(xObjectType);

			// Cleared at once, so nested objects read later get their own instance rather than the
			// supplied one.
			this.ExistingObject = null;
			Type xType = ((object) xObject).GetType();

			// A record written a second time is its bare ID: a loaded list item with that ID is
			// reused, otherwise the instance gets only the ID.
			if (xReader.TokenType == JsonToken.String)
			{
				Guid xID = xSerializer.Deserialize<Guid>(xReader);
				IBusinessObjectBase xLoaded;
				if (this.ExistingObjects != null && this.ExistingObjects.TryGetValue(xID, out xLoaded))
					return xLoaded;
				xObject.ObjectDataStore["ID"] = new ObjectDataStoreEntry(xID);
				return xObject;
			}

			bool xIsFirstProperty = true;

			// Stops at the first token that is not a property name, which is the object's closing
			// brace.
			while (xReader.Read() && xReader.TokenType == JsonToken.PropertyName)
			{
				Property xProperty = new Property(xReader, xType);
				xReader.Read();

				// Null nested objects are skipped, which leaves the current property value in
				// place; null plain values are still stored.
				if (!xProperty.IsObject || xReader.TokenType != JsonToken.Null)
				{
					Dictionary<Guid, IBusinessObjectBase> xPreviousObjects = this.ExistingObjects;
					this.RememberExistingObjects(xProperty, xObject);

					object xValue = xSerializer.Deserialize(xReader, xProperty.PropertyInfo.PropertyType);
					// Restored right away so the list map applies only to this one property's
					// value.
					this.ExistingObjects = xPreviousObjects;

					if (xIsFirstProperty)
					{
						xIsFirstProperty = false;
						IBusinessObjectBase xExisting;

						// This relies on WriteJson putting ID first through PropertySorter. When
						// the ID matches a loaded child, the remaining properties go into that
						// child instead of the new instance.
						if (this.ExistingObjects != null && xProperty.Name == "ID" && this.ExistingObjects.TryGetValue((Guid) xValue, out xExisting))
							xObject = xExisting;
					}

					if (xProperty.IsObject)
					{
						xProperty.PropertyInfo.SetValue(xObject, xValue, null);
					}
					else
					{
						ObjectDataStoreEntry xEntry = (ObjectDataStoreEntry) xObject.ObjectDataStore[xProperty.Name];

						if (xEntry != null)
						{
							// Only a change to an existing entry marks the object dirty; adding a
							// new entry does not.
							if (!Equals(xEntry.CurrentValue, xValue))
							{
								xEntry.CurrentValue = xValue;
								xObject.IsDirty = true;
							}
						}
						else
						{
							xObject.ObjectDataStore[xProperty.Name] = new ObjectDataStoreEntry(xValue);
						}
					}
				}
			}

			return xObject;
		}

		public override void WriteJson(JsonWriter xWriter, object xValue, Newtonsoft.Json.JsonSerializer xSerializer)
		{
			IBusinessObjectBase xObject = xValue as IBusinessObjectBase;

			if (xObject == null)
			{
				xWriter.WriteNull();
				return;
			}

			if (!this._Serialized.Add(xObject.ID))
			{
				xWriter.WriteValue(xObject.ID);
				return;
			}

			xWriter.WriteStartObject();

			foreach (DictionaryEntry xEntry in xObject.ObjectDataStore.Cast<DictionaryEntry>().OrderBy(x => (string) x.Key, new PropertySorter()))
			{
				ObjectDataStoreEntry xDataStoreEntry = (ObjectDataStoreEntry) xEntry.Value;

				// Entries whose value is null or default are left out, so reading the JSON back
				// keeps whatever the target already holds for them.
				if (!xDataStoreEntry.CurrentValue.IsNullOrDefault())
				{
					xWriter.WritePropertyName((string) xEntry.Key);
					xSerializer.Serialize(xWriter, xDataStoreEntry.CurrentValue);
				}
			}

			if (this.SerializeNested)
			{
				Type xType = xObject.GetType();
				string xNamespace = xType.Namespace;

				foreach (PropertyInfo xProperty in xType.GetProperties(BindingFlags.Public | BindingFlags.Instance).OrderBy(x => x.Name))
				{
					bool xIsList = false;
					Type xPropertyType = xProperty.PropertyType;

					// Any generic property type is handled as a list of its first type argument.
					if (xPropertyType.IsGenericType)
					{
						xIsList = true;
						xPropertyType = xPropertyType.GetGenericArguments()[0];
					}

					if (this.CanConvert(xPropertyType))
					{
						// Compares the last namespace segment including its dot. For example,
						// "A.Orders" and "B.Orders" both give ".Orders", so only business objects
						// from a matching namespace segment are nested.
						string xPropertyNamespace = xPropertyType.Namespace.Substring(xPropertyType.Namespace.LastIndexOf('.'));
						string xTypeNamespace = xNamespace.Substring(xNamespace.LastIndexOf('.'));

						if (xPropertyNamespace == xTypeNamespace)
						{
							object xFieldValue = xProperty.GetValue(xObject, null);

							if (xIsList)
							{
								// New items are not written, and if none remain the property is
								// omitted entirely.
								List<IBusinessObjectBase> xList = ((IList) xFieldValue).Cast<IBusinessObjectBase>().Where(x => !x.IsNew).ToList();

								if (xList.Count > 0)
								{
									xWriter.WritePropertyName("$" + xProperty.Name);
									xWriter.WriteStartArray();

									foreach (IBusinessObjectBase x in xList)
									{
										this.WriteJson(xWriter, x, xSerializer);
									}

									xWriter.WriteEndArray();
								}
							}
							else
							{
								IBusinessObjectBase x = xFieldValue as IBusinessObjectBase;

								if (x != null && !x.IsNew)
								{
									xWriter.WritePropertyName("$" + xProperty.Name);
									this.WriteJson(xWriter, xFieldValue, xSerializer);
								}
							}
						}
					}
				}
			}

			xWriter.WriteEndObject();
		}

		/// <summary>
		/// Before a "$" property is read, offers its current value as the target. A single non-new
		/// child becomes ExistingObject, and a list's non-new items become ExistingObjects keyed by
		/// ID.
		/// </summary>
		private void RememberExistingObjects(Property xProperty, IBusinessObjectBase xBusinessObject)
		{
			if (!xProperty.IsObject)
				return;

			object xValue = xProperty.PropertyInfo.GetValue(xBusinessObject, null);
			IBusinessObjectBase xChild = xValue as IBusinessObjectBase;

			if (xChild != null && !xChild.IsNew)
			{				
				this.ExistingObject = xChild;
			}

			IList xChildren = xValue as IList;
			if (xChildren != null)
			{					
				this.ExistingObjects = xChildren.Cast<IBusinessObjectBase>().Where(x => !x.IsNew).ToDictionary(x => x.ID, x => x);
			}
		}

		private struct Property
		{
			public Property(JsonReader xReader, Type xType)
			{
				this.Name = (string) xReader.Value;

				// A leading '$' marks a nested object property; it is stripped before the
				// case-insensitive property lookup.
				if (this.Name[0] != '$')
				{
					this.IsObject = false;
				}
				else
				{
					this.Name = this.Name.Substring(1);
					this.IsObject = true;
				}

				this.PropertyInfo = xType.GetProperty(this.Name, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy);
			}

			public bool IsObject { get; }

			public string Name { get; }

			public PropertyInfo PropertyInfo { get; }
		}

		public class PropertySorter : IComparer<string>
		{
			public int Compare(string x, string y)
			{
				// ID sorts before every other name and the rest sort ordinally, so Name, ID,
				// Amount becomes ID, Amount, Name.
				if (x == "ID" && y != "ID")
					return -1;

				if (x != "ID" && y == "ID")
					return 1;

				return String.Compare(x, y, StringComparison.Ordinal);
			}
		}
	}
}
