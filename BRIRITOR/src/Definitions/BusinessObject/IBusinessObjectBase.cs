using System;
using System.Collections;
using BRIRITOR.Definitions.BusinessObject.Data;

namespace BRIRITOR.Definitions.BusinessObject
{
	/// <summary>
	/// Ein Business-Object: ein Datensatz eines Mandanten, dessen Feldwerte in seinem
	/// <see cref="IDataStore.ObjectDataStore"/> liegen.
	/// </summary>
	public interface IBusinessObjectBase : IDataStore
	{
		Guid ID { get; }

		/// <summary>Mandant, aus dem das Objekt geladen wurde.</summary>
		string Client { get; set; }

		/// <summary>Seit dem Laden geändert und noch nicht gespeichert.</summary>
		bool IsDirty { get; set; }

		/// <summary>Noch nicht in der Datenbank vorhanden.</summary>
		bool IsNew { get; }

		/// <summary>Setzt die Vorgabewerte eines neu erzeugten Objekts.</summary>
		void Init();

		/// <summary>Verwirft Änderungen und liest die Werte neu aus der Datenbank.</summary>
		void ReloadFromDB();

		void Save();

		/// <summary>Leere Liste dieses Objekttyps.</summary>
		IList GetEmptyList();

		TValue GetPropertyValue<TValue>(string xPropertyName);
	}
}

namespace BRIRITOR.Definitions.BusinessObject.Data
{
	using BRIRITOR.Definitions.Collections;
	using BRIRITOR.Definitions.Enumerations.Collections;

	/// <summary>Ein Objekt, das seine Feldwerte in einem <see cref="BusinessObjectDataStore"/> hält.</summary>
	public interface IDataStore
	{
		BusinessObjectDataStore ObjectDataStore { get; set; }
	}

	/// <summary>Feldname (Spaltenname) → <see cref="ObjectDataStoreEntry"/>.</summary>
	public class BusinessObjectDataStore : BRIRITORHashtable
	{
		public BusinessObjectDataStore(EHashtableInsertMode xInsertMode, bool xLockList) : base(xInsertMode, xLockList)
		{
		}
	}

	/// <summary>Wert eines Feldes; beim Laden sind aktueller und ursprünglicher Wert gleich.</summary>
	public class ObjectDataStoreEntry : ObjectDataStoreEntryBase
	{
		public ObjectDataStoreEntry(object xValue)
		{
			CurrentValue = xValue;
			OriginalValue = xValue;
		}
	}
}
