/*
 * Print functions; only the machine list, valued 0, is defined.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumFuncDruck
	{
		[Description("Maschinenliste")]
		Maschinenliste = 0
	}
}
