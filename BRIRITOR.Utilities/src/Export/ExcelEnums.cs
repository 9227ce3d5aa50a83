namespace BRIRITOR.Definitions.Enumerations.Export
{
	/// <summary>Horizontale Ausrichtung; außer Standard wird der Name als ss:Horizontal geschrieben.</summary>
	public enum EExcelCellFormatAlignmentHorizontal
	{
		Standard,
		Left,
		Center,
		Right
	}

	/// <summary>Vertikale Ausrichtung; außer Standard wird der Name als ss:Vertical geschrieben.</summary>
	public enum EExcelCellFormatAlignmentVertical
	{
		Standard,
		Top,
		Center,
		Bottom
	}

	public enum EExcelCellFormatNumberFormat
	{
		Text,
		Zahl,
		Waehrung,
		Waehrung_Details,
		Datum_kurz,
		Datum_lang,
		Zeit,
		Prozent
	}
}
