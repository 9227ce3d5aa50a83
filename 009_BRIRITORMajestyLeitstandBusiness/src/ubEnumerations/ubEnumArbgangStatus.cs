namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    /// <summary>
    /// A normal operation, one that was moved, or one moved by APS.
    /// </summary>
    public enum ubEnumArbgangStatus
	{
		Standard = 0,
		Verschoben = 1,
		ApsVerschoben = 2
	}
}
