/*
 * Whether an operation is still unplanned (0) or planned (1).
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumArbgangGeplantStatus
	{
		ungeplant = 0,
		geplant = 1
	}
}
