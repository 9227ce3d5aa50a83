/*
 * Direction of an account movement: outgoing (0) or incoming (1).
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
	public enum SachkontoArt
	{
		Abgang = 0,
		Zugang = 1
	}
}
