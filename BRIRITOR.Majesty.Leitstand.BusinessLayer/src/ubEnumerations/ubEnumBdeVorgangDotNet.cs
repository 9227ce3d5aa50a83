/*
 * BDE event codes: login 1, logout 2, correction 3. These differ from ubEnumBDEVorgang's values.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
	public enum ubEnumBdeVorgangDotNet
	{
		[Description("BDE-Anmeldung")]
		BdeAnmeldung = 1,
		[Description("BDE-Abmeldung")]
		BdeAbmeldung = 2,
		[Description("BDE-Korrektur")]
		BdeKorrektur = 3
	}
}
