/*
 * Targets of cross jumps into other program functions, such as article master, routings,
 * production orders, BDE bookings, printing, calendar, account, time recording and article
 * features. Each member's Description supplies the text shown for that jump.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumFuncQuersprung
	{
		/// <summary>
		/// Jump targets are numbered from 1 to 26; some descriptions end in a trailing space.
		/// </summary>
		[Description("Artikelstamm")]
		Artikelstamm = 1,
		[Description("Stamm-Arbeitsplan")]
		StammArbeitsplan = 2,
		[Description("Betriebsauftrag")]
		Betriebsauftrag = 3,
		[Description("BA-Arbeitsplan")]
		BAArbeitsplan = 4,
		[Description("Sachbearbeiter-Auskunft")]
		SachbearbeiterAuskunft = 5,
		[Description("BDE-Buchung")]
		BDEBuchung = 6,
		[Description("Papiere drucken")]
		PapiereDrucken = 7,
		[Description("Fertigungsfortschritt")]
		Fertigungsfortschritt = 8,
		[Description("Unter-BA Liste")]
		UnterBAListe = 9,
		[Description("Betriebsauftrag Neuanlage")]
		BetriebsauftragNeuanlage = 10,
		[Description("Zeiterfassungsprotokoll Produktionszeiten")]
		ZeiterfassungsprotokollProduktionszeiten = 11,
		[Description("Arbeitsgang splitten")]
		ArbeitsgangSplitten = 12,
		[Description("Arbeitsgang-Info ")]
		ArbeitsgangInfo = 13,
		[Description("Termin-Vorschau ")]
		TerminVorschau = 14,
		[Description("Papiere drucken (Schnelldruck)")]
		PapiereDruckenSchnelldruck = 15,
		[Description("Kalender")]
		Kalender = 16,
		[Description("Start / Materialumbuchung")]
		StartMaterialumbuchung = 17,
		[Description("Auftragsliefervorschau mit Arbeitsgang")]
		AuftragsliefervorschauMitArbeitsgang = 18,
		[Description("Majesty-Sachkonto")]
		MajestySachkonto = 19,
		[Description("Manuelle Zeiterfassung")]
		ManuelleZeiterfassung = 20,
		[Description("Artikel-Sachmerkmale")]
		ArtikelSachmerkmale = 21,
		[Description("Sammel-Betriebsauftrag-Arbeitsgang erzeugen")]
		SammelBAArbeitsgangErzeugen = 22,
        [Description("Sammel-Betriebsauftragsdruck nur freigegebene Arbeitsgänge")]
        BADruckNurFreigegebeneArbeitsgaenge = 23,
        [Description("Ausdruck Bereitstellungsetiketten freigegebene Versandauftragspositionen")]
        BereitstellungsEtikettenFreigegebeneDruck = 24,
        /// <summary>
        /// ArtikelVerbrauchszahlen and ArtikelProduktionsHistorie share names with members of
        /// ubEnumFuncAnzeige, but the values differ: 25 against 13, and 26 against 14. Converting
        /// between the two enums must therefore go by name, not by number.
        /// </summary>
        [Description("Artikel-Verbrauchszahlen")]
        ArtikelVerbrauchszahlen = 25,
        [Description("Artikel-Produktionshistorie")]
        ArtikelProduktionsHistorie = 26
    }
}
