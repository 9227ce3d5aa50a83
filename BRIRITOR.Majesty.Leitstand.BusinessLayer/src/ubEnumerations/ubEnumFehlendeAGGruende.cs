/*
 * Reasons why an operation is counted as missing. The reasons are no cost centre, a target start
 * or end that is missing or outside the time horizon, or no setup, unit, replenishment or idle
 * time. Values run from 1 to 6.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumFehlendeAGGruende
	{
		[Description("Kostenstelle fehlt")]
		KostenstelleFehlt = 1,
		[Description("Sollstart fehlt")]
		SollstartFehlt = 2,
		[Description("Sollstart außerhalb Zeithorizont")]
		SollstartAusserhalbZeithorizont = 3,
		[Description("Sollende fehlt")]
		SollendeFehlt = 4,
		[Description("Sollende außerhalb Zeithorizont")]
		SollendeAusserhalbZeithorizont = 5,
		[Description("Rüstzeit, Stückzeit, Wiederbeschaffungszeit, Liegezeit fehlt")]
		RuestzeitStueckzeitWBZLiegezeitFehlt = 6
	}
}
