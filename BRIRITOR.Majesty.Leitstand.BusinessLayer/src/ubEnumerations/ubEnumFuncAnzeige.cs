/*
 * Display functions that can be opened for a selected item. They include routing, bill of
 * materials, machine list, stock data, account, BDE data, consumption figures, production history,
 * and the previous or next production order. Values run from 0 to 18 without gaps.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumFuncAnzeige
	{
		[Description("Arbeitsplan")]
		Arbeitsplan = 0,
		[Description("Stückliste")]
		Stueckliste = 1,
		[Description("Maschinenliste")]
		Maschinenliste = 2,
		[Description("Identische Artikel")]
		IdentischeArtikel = 3,
		[Description("Terminänderungslogbuch BA")]
		BATermaend = 4,
		[Description("Strukturbaum")]
		Strukturbaum = 5,
		[Description("Bilder / Zeichnungen / Objekte")]
		Bilder = 6,
		[Description("Lagerdaten")]
		Lagerdaten = 7,
		[Description("Sachkonto")]
		Sachkonto = 8,
		[Description("Neue Betriebsaufträge")]
		NeueBA = 9,
		[Description("Ungedruckte Betriebsaufträge")]
		UngedruckteBA = 10,
		[Description("Ungedruckte BA-Warenbegleitscheine")]
		UngedruckteBAWBS = 11,
        [Description("BDE-Daten")]
		BDEDaten = 12,
		[Description("Artikel-Verbrauchszahlen")]
		ArtikelVerbrauchszahlen = 13,
		[Description("Artikel-Produktions-Historie")]
		ArtikelProduktionsHistorie = 14,
		[Description("Terminierungs-Detailinfo")]
		TerminierungsDetailinfo = 15,
		[Description("Vorheriger Betriebsauftrag")]
		VorherigerBetriebsauftrag = 16,
		[Description("Nächster Betriebsauftrag")]
		NaechsterBetriebsauftrag = 17,
        /// <summary>
        /// The description equals the member name, so the display shows Bildpfad1 as it stands.
        /// </summary>
        [Description("Bildpfad1")]
        Bildpfad1 = 18
	}
}
