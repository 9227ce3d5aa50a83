namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    /// <summary>
    /// A normal operation, one that was moved, one moved by APS, or one not yet handled.
    /// </summary>
    public enum ubEnumArbgangStatus
	{
		Standard = 0,
		Verschoben = 1,
		ApsVerschoben = 2,
		Unbearbeitet = 3
	}
}
