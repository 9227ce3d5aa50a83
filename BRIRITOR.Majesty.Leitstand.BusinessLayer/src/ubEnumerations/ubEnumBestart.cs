/*
 * Purchase order type from 1 to 6, standard through complaint, with display descriptions; no
 * member is 0.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumBestart
	{
		[Description("Standard")]
		Standard = 1,
		[Description("Rahmen")]
		Rahmen = 2,
		[Description("Abruf")]
		Abruf = 3,
		[Description("Sonder")]
		Sonder = 4,
		[Description("Muster")]
		Muster = 5,
		[Description("Reklamation")]
		Reklamation = 6
	}
}
