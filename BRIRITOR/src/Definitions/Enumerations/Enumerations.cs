namespace BRIRITOR.Definitions.Enumerations.Collections
{
	/// <summary>Verhalten von <see cref="BRIRITOR.Definitions.Collections.BRIRITORHashtable"/> beim Einfügen eines vorhandenen Schlüssels.</summary>
	public enum EHashtableInsertMode
	{
		RaiseError,
		Overwrite
	}
}

namespace BRIRITOR.Definitions.Enumerations.TypeExtension
{
	public enum ERundungsart
	{
		Kaufmaennisch,
		Aufrunden,
		Abrunden
	}
}
