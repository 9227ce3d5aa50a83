/*
 * Whether Majesty-DLZ scheduling is needed: 0 means it is needed, 1 means it is not.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
	public enum ubEnumDlzTerminierungsart
	{
		[Description("Majesty-DLZ-Terminierung ist notwendig")]
		MajestyDlzTerminierungNotwendig = 0,
		[Description("Majesty-DLZ-Terminierung ist nicht notwendig")]
		MajestyDlzTerminierungNichtNotwendig = 1
	}
}
