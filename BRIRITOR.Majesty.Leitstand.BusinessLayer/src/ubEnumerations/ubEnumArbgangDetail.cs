/*
 * Interaction mode for an operation: show details (0) or move it (1).
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumArbgangDetail
	{
		DetailAnzeigeModus = 0,
		SchiebeModus = 1
	}
}
