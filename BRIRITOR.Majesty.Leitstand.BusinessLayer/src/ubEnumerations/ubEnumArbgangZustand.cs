using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
	public enum ubEnumArbgangZustand
	{
		/// <summary>
		/// The values have gaps (2, 4, 11 and so on are unused), so they must not be treated as a
		/// continuous range.
		/// </summary>
		[Description("Unbearbeitet")]
		Unbearbeitet = 0,
		[Description("Terminiert")]
		Terminiert = 1,
		[Description("Ruesten")]
		Ruesten = 3,
		[Description("Störung")]
		Stoerung = 5,
		[Description("Rüsten unterbrochen")]
		RuestenUnterbrochen = 6,
		[Description("Rüsten ruht")]
		RuestenRuht = 7,
		[Description("Gesucht")]
		Gesucht = 9,
		[Description("Rüsten beendet")]
		RuestenBeendet = 10,
		[Description("Produzieren")]
		Produzieren = 13,
		[Description("Produzieren unterbrochen")]
		ProduzierenUnterbrochen = 15,
		[Description("Produzieren ruht")]
		ProduzierenRuht = 17,
		[Description("Arbeitsgang gestoppt")]
		ArbeitsgangGestoppt = 18,
		[Description("Fertigen beendet")]
		FertigenBeendet = 20,
		[Description("Freigegeben")]
		Freigegeben = 21,
		[Description("Fixiert")]
		Fixiert = 22,
		[Description("Fixiert und Freigegeben")]
		FixiertUndFreigegeben = 23,
		[Description("Simulativ")]
		Simulativ = 24,
		// Zustände für das APS, in den freien Werten
		[Description("Warten")]
		Warten = 8,
		[Description("Bereit")]
		Bereit = 12,
		[Description("Leermeldung")]
		LeerlMeldung = 14,
		[Description("Abgewiesen")]
		Abgewiesen = 16
	}
}
