/*
 * BDE booking kind: setup (1) or processing (2); no member is 0.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumBDEArt
	{
		[Description("Rüsten")]
		Ruesten = 1,
		[Description("Bearbeitung")]
		Bearbeitung = 2
	}
}
