/*
 * BDE login and logout event codes, valued 7 and 8.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumBDEVorgang
	{
		[Description("BDE-Anmeldung")]
		BDEAnmeldung = 7,
		[Description("BDE-Abmeldung")]
		BDEAbmeldung = 8
	}
}
