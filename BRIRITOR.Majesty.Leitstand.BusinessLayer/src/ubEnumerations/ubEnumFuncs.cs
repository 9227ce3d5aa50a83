/*
 * Declares two enums: the station functions and the thirty-seven toolstrip entries, every member
 * carrying a German text through DescriptionAttribute. The toolstrip values are explicit and
 * gapless from 0 to 36, so an entry can be moved within the declaration without changing its
 * number. The station functions, by contrast, take their numbers from declaration order.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    /// <summary>
    /// Functions that can be triggered from the station, with their German labels. Values are
    /// implicit, counting 0 to 5.
    /// </summary>
    public enum ubEnumFuncs
    {
        [Description("Produktions-Erinnerung erstellen")]
        ProdReminderErstellen,

        [Description("Manuelle Zustandsänderung")]
        ManuelleZustandsAenderung,

        [Description("Workflowübergabe")]
        WorkflowUeberagbe,

        /// <summary>
        /// Text and member name differ here, so code reading the DescriptionAttribute gets APS-Lauf
        /// while ToString yields ApsTaskStarten.
        /// </summary>
        [Description("APS-Lauf")]
        ApsTaskStarten,

        [Description("Material anfordern")]
        MaterialAnforderung,

        [Description("Wiedervorlage")]
        Wiedervorlage
    }

    /// <summary>
    /// Each value is written out, so a new entry should take 37 as the next free number; reusing a
    /// number would let two names share one value, which C# permits without error.
    /// </summary>
    public enum ubEnumFuncUserToolstrip
    {
        [Description("Kapazitätsauslastung")]
        Kapazitaetsauslastung = 0,

        [Description("Neuerungen")]
        Neuerungen = 1,

        [Description("Tageszettel")]
        Tageszettel = 2,

        [Description("Terminübersicht")]
        Terminuebersicht = 3,

        [Description("Sachkonto")]
        Sachkonto = 4,

        [Description("Speichern")]
        Speichern = 5,

        [Description("Alle Kostengruppen erweitern")]
        AlleKostengruppenErweitern = 6,

        [Description("Alle Kostengruppen reduzieren")]
        AlleKostengruppenReduzieren = 7,

        /// <summary>
        /// The member name contains ß, a valid C# identifier character; Enum.Parse must be given
        /// this exact spelling.
        /// </summary>
        [Description("Darstellung vergrößern")]
        DarstellungVergroeßern = 8,

        [Description("Darstellung verkleinern")]
        DarstellungVerkleinern = 9,

        [Description("MDE / BDE aktualisieren")]
        MDEBDEAktualisieren = 10,

        [Description("Daten neu einlesen")]
        DatenNeuEinlesen = 11,

        [Description("Suche")]
        Suche = 12,

        [Description("Heute")]
        Heute = 13,

        /// <summary>
        /// Tag to Jahr are 14 to 17 here but 0 to 3 in ubEnumZeitart, so a direct cast between the
        /// two types does not map these names onto each other.
        /// </summary>
        [Description("Tag")]
        Tag = 14,

        [Description("Woche")]
        Woche = 15,

        [Description("Monat")]
        Monat = 16,

        [Description("Jahr")]
        Jahr = 17,

        [Description("Tutorials")]
        Tutorials = 18,

        [Description("Einzelansicht Durchlauf")]
        EinzelansichtDurchlauf = 19,

        [Description("Einzelansicht Struktur")]
        EinzelansichtStruktur = 20,

        [Description("Personalplanung")]
        Personalplanung = 21,

        [Description("Multiterminierung")]
        Multiterminierung = 22,

        /// <summary>
        /// ubEnumMeldungsArt also has a FehlendeArbeitsgaenge member, but there its value is 8, not
        /// 23.
        /// </summary>
        [Description("Fehlende Arbeitsgänge")]
        FehlendeArbeitsgaenge= 23,

        [Description("Schnellsuche")]
        Schnellsuche = 24,

        [Description("Konfliktauswertung")]
        Konfliktauswertung = 25,

        [Description("Fernwartung")]
        Fernwartung = 26,

        [Description("Inkrementelles Zoom")]
        InkrementellesZoom = 27,

        [Description("Einzelansicht Ressourcen")]
        EinzelansichtRessourcen = 28,

        /// <summary>
        /// The text speaks of Markierung while the member name says Hervorhebungen, so lookups by
        /// name and by description differ.
        /// </summary>
        [Description("Grafische Markierungskonfiguration")]
        GrafischeHervorhebungenKonfiguration = 29,

        [Description("Grafische Markierungsauswahl")]
        GrafischeMarkierungsauswahl = 30,

        [Description("Abfragen")]
        Abfragen = 31,

        [Description("Abfragenauswahl")]
        Abfragenauswahl = 32,

        [Description("Artikelabfrage")]
        Artikelabfrage = 33,

        [Description("Simulation")]
        Simulation = 34,

        [Description("Tooltipvariantenauswahl")]
        Tooltipvariantenauswahl = 35,

        [Description("Kalenderverwaltung")]
        Kalenderverwaltung = 36
    }
}
