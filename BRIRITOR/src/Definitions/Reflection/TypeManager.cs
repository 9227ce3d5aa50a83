/*
 * Registers pairs of business-object implementation and interface types under the ID from their
 * BusinessObjectAttribute, and resolves one type from the other. Bind fills both maps under the
 * same ID. The Try lookups first search a map in reverse by type and, failing that, read the ID
 * from the type's inherited attribute, then look up the counterpart by ID. Only pairs bound
 * beforehand are found.
 */
using System;
using BRIRITOR.Definitions.Collections;

namespace BRIRITOR.Definitions.Reflection
{
	public static class TypeManager
	{
		/// <summary>
		/// Both maps use the same ID key, so an ID links one interface to one implementation.
		/// </summary>
		private static readonly Map<Guid, Type> Interfaces = new Map<Guid, Type>();
		private static readonly Map<Guid, Type> RealTypes = new Map<Guid, Type>();

		public static void Bind(Type xRealType, Type xInterfaceType)
		{
			// The implementation's ID may come from a base class attribute, but the interface must
			// carry the attribute itself; a pair with differing IDs is rejected.
			var lTypeId = xRealType.GetCustomAttribute<BusinessObjectAttribute>(true).ID;

			var lCustomAttribute = xInterfaceType.GetCustomAttribute<BusinessObjectAttribute>(false);
			if(lCustomAttribute.ID != lTypeId)
				throw new InvalidOperationException("Type " +
													xRealType.Name +
													" does not match Interface-Type " +
													xInterfaceType.Name);

			Interfaces.Add(lTypeId, xInterfaceType);
			RealTypes.Add(lTypeId, xRealType);
		}

		public static Type GetInterface(Guid xTypeId)
		{
			// Guid.Empty is treated as a missing ID and rejected; an unknown ID raises
			// TypeNotFoundException.
			if(xTypeId == Guid.Empty)
				throw new ArgumentNullException(nameof(xTypeId));

			if(!Interfaces.TryForward(xTypeId, out Type lType))
				throw new TypeNotFoundException(xTypeId);

			return lType;
		}

		public static Type GetRealType(Guid xTypeId)
		{
			if(xTypeId == Guid.Empty)
				throw new ArgumentNullException(nameof(xTypeId));

			if(!RealTypes.TryForward(xTypeId, out Type lType))
				throw new TypeNotFoundException(xTypeId);

			return lType;
		}

		public static bool TryGetInterface(Type xType, out Type xInterfaceType)
		{
			// The type is first looked up as a registered implementation; otherwise its attribute
			// ID is used, so subclasses and the interface itself also resolve.
			if(!RealTypes.TryReverse(xType, out Guid lTypeId))
			{
				BusinessObjectAttribute lCustomAttribute = xType.GetCustomAttribute<BusinessObjectAttribute>(true);
				if(lCustomAttribute == null)
				{
					xInterfaceType = null;
					return false;
				}

				lTypeId = lCustomAttribute.ID;
			}

			return TryGetInterface(lTypeId, out xInterfaceType);
		}

		public static bool TryGetInterface(Guid xTypeId, out Type xInterfaceType)
		{
			// Unlike GetInterface, an empty ID returns false instead of throwing.
			if(xTypeId == Guid.Empty)
			{
				xInterfaceType = null;
				return false;
			}
			return Interfaces.TryForward(xTypeId, out xInterfaceType);
		}

		public static bool TryGetRealType(Type xType, out Type xRealType)
		{
			// Mirrors TryGetInterface: a registered interface maps to its implementation, and any
			// other type with the attribute resolves through its ID.
			if(!Interfaces.TryReverse(xType, out Guid lTypeId))
			{
				BusinessObjectAttribute lCustomAttribute = xType.GetCustomAttribute<BusinessObjectAttribute>(true);
				if(lCustomAttribute == null)
				{
					xRealType = null;
					return false;
				}

				lTypeId = lCustomAttribute.ID;
			}

			return TryGetRealType(lTypeId, out xRealType);
		}

		public static bool TryGetRealType(Guid xTypeId, out Type xRealType)
		{
			if(xTypeId == Guid.Empty)
			{
				xRealType = null;
				return false;
			}
			return RealTypes.TryForward(xTypeId, out xRealType);
		}
	}
}
