/*
 * Conflict mark of an operation: none, delivery date, account, or both, plus a second-priority
 * delivery date conflict. The combined value 3 equals 1 plus 2, but the enum has no Flags
 * attribute.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
	public enum ubEnumArbeitsgangKonflikte
	{
		[Description("Normal")]
		Normal = 0,
		[Description("Lieferterminkonflikt")]
		Lieferterminkonflikt = 1,
		[Description("Sachkontokonflikt")]
		Sachkontokonflikt = 2,
		[Description("LieferterminUndSachkontoKonflikt")]
		LieferterminUndSachkontoKonflikt = 3,
		[Description("LieferterminkonfliktPrio2")]
		LieferterminkonfliktPrio2 = 4
	}
}
