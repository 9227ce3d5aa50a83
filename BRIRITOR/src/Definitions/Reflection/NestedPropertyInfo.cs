using System;
using System.Collections;
using System.Linq;

namespace BRIRITOR.Definitions.Reflection
{
	/// <summary>
	/// Ein Glied eines Eigenschaftspfades wie "Auftrag.Positionen.Item.Name": die Eigenschaft dieses
	/// Segments und das vorige Glied. Ein Segment "Item" hinter einer Liste steht für alle Elemente;
	/// deren Werte werden als <see cref="NestedPropertyValues"/> geliefert.
	/// </summary>
	public class NestedPropertyInfo
	{
		public NestedPropertyInfo(NestedPropertyInfo xParent, Type xRootType, System.Reflection.PropertyInfo xProperty)
		{
			Parent = xParent;
			RootType = xRootType;
			Property = xProperty;
		}

		public NestedPropertyInfo Parent { get; }

		public System.Reflection.PropertyInfo Property { get; }

		public Type RootType { get; }

		/// <summary>Jedes Segment des Pfades wurde gefunden.</summary>
		public bool Valid => Property != null && (Parent == null || Parent.Valid);

		/// <summary>Wert des Pfades auf dem Wurzelobjekt; null, sobald ein Zwischenwert null ist.</summary>
		public object GetValue(object xRoot)
		{
			return GetValueOf(Parent == null ? xRoot : Parent.GetValue(xRoot));
		}

		private object GetValueOf(object xValue)
		{
			if(xValue == null || Property == null)
				return null;
			if(xValue is NestedPropertyValues vNested)
				return new NestedPropertyValues(vNested.Select(GetValueOf), vNested.Nested);
			if(xValue is IList vList && Property.GetIndexParameters().Length > 0)
				return new NestedPropertyValues(vList).Nest();
			return Property.GetValue(xValue, null);
		}
	}
}
