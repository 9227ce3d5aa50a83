/*
 * Selects which conflict analysis to show. The choices run from endangered production or customer
 * orders through late actual operations, overlaps and missing parts to resource and purchase
 * delivery date conflicts. Values run from 0 to 8 without gaps, and each has a German display
 * description.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
	public enum ubEnumAnzeigeKonfliktauswertung
	{
		[Description("Gefährdete Betriebsaufträge")]
		GefaehrdeteBetriebsauftraege = 0,
        
		[Description("Zu späte IST-Arbeitsgänge")]
		ISTAGZuSpaet = 1,

		[Description("Betriebsauftragsinterne Inkonsistenzen")]
		InkonsistenzInnerhalbBA = 2,

		[Description("Gefährdete Kundenaufträge")]
		GefaehrdeteKundenauftraege = 3, 

		[Description("Überlappende Betriebsaufträge")]
        UeberlappendeBA = 4,

        [Description("Überlappende Fremd-Arbeitsgänge")]
        FremdeAGUeberlappungen = 5,

        [Description("Fehlteile")]
        Fehlteile = 6,

        [Description("Ressourcenkonflikte")]
        Ressourcenkonflikte = 7,

		[Description("Bestell-Lieferterminkonflikte")]
		BestellLieferterminkonflikte = 8
	}
}
