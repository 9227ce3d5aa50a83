/*
 * APS scheduling direction, forward or backward; Undefiniert is 1, not 0.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
	public enum ubEnumApsTerminierungsart
	{
		Undefiniert = 1,
		Vorwaerts = 2,
		Rueckwaerts = 3
	}
}
