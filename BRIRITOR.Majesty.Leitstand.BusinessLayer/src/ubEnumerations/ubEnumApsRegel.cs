using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
	/// <summary>
	/// 191023 alle enums neu definiert, weil die strings in den Registry unübersichtslich waren.
	/// </summary>
	public enum ubEnumApsRegel
	{
		/// <summary>
		/// Undefined is 0; the described rules count up from 1.
		/// </summary>
		Undefiniert = 0,
		[Description("BA-Priozone")]
		BAPrioZone = 1,
		[Description("Kunden-Liefertermin")]
		KundenLiefetermin = 2,
		[Description("BA-Wunschtermin")]
		BAWunschtermin = 3,
		[Description("BA-Umgebucht")]
		BAUmgebucht = 4,
		[Description("BA-Anlagedatum")]
		BAAnlagedatum = 5,
		[Description("Rahmen-Kunden-Liefertermin")]
		RahmenKundenLiefertermin = 6
	}
}
