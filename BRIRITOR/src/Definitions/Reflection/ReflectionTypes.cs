using System;

namespace BRIRITOR.Definitions.Reflection
{
	/// <summary>Optionen der Eigenschaftssuche in <see cref="NewReflection"/>.</summary>
	[Flags]
	public enum EReflectionFlags
	{
		None = 0,
		/// <summary>Das erste Segment des Pfades ist der Name des Wurzelobjekts und wird übersprungen.</summary>
		SkipFirst = 1,
		/// <summary>Bei Interface-Typen auch die Eigenschaften der Basis-Interfaces durchsuchen.</summary>
		IncludeInterfaces = 2,
		IgnoreCase = 4
	}

	/// <summary>Art einer Business-Object-Eigenschaft, siehe <see cref="Reflection.GetPropertyType(string)"/>.</summary>
	public enum EPropertyType
	{
		/// <summary>Vom Benutzer les- und schreibbar.</summary>
		User,
		/// <summary>Vom Benutzer nur lesbar.</summary>
		UserReadable,
		/// <summary>Vom Benutzer nur schreibbar (z.B. Passwort).</summary>
		UserWritable,
		/// <summary>Verwaltungsfeld, für den Benutzer nicht sichtbar.</summary>
		System
	}

	/// <summary>Zu einer Typ-ID ist kein Typ gebunden (<see cref="TypeManager"/>).</summary>
	public class TypeNotFoundException : Exception
	{
		public TypeNotFoundException(Guid xTypeId) : base("Kein Typ zur ID " + xTypeId + " registriert.")
		{
			TypeId = xTypeId;
		}

		public Guid TypeId { get; }
	}
}
