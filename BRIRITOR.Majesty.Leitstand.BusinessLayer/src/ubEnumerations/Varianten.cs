/*
 * Declares eight enums covering messages, simulations, scheduling modes, priorities, unprinted
 * order states, table tooltips and structure resolution. Every member carries a German text
 * through DescriptionAttribute, which can be read back by reflection or TypeDescriptor. The types
 * share no state and need no call order; only their numeric values and names distinguish members.
 */
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    /// <summary>
    /// Implicit values run from 0 (AllgemeineMeldung) to 11 (FehlerhafteVorgabezeiten); inserting a
    /// member shifts the numbers of all that follow.
    /// </summary>
    public enum ubEnumMeldungsArt
    {
        [Description("Allgemeine Meldungen")]
        AllgemeineMeldung,

        [Description("Neue Betriebsaufträge")]
        NeueBetriebsauftraege,

        [Description("Kein Kalender")]
        KeinKalender,

        [Description("Lieferterminkonflikt")]
        Lieferterminkonflikt,

        [Description("Produzieren unterbrochen")]
        BDEProduzierenUnterbrochen,

        [Description("Produzieren läuft")]
        BDEProduzierenLaeuft,

        [Description("Rüsten läuft")]
        BDERuestenLaeuft,

        [Description("Inkonsistente Betriebsaufträge")]
        InkonsistenteBetriebsauftraege,

        [Description("Fehlende Arbeitsgänge")]
        FehlendeArbeitsgaenge,

        [Description("Prod. Erinnerungen")]
        ProdErinnerungen,

        [Description("Sachkontokonflikt")]
        Sachkontokonflikt,

        [Description("Fehlerhafte Vorgabzeiten")]
        FehlerhafteVorgabezeiten
    }

    /// <summary>
    /// Implicit values 0 to 5; two member names contain umlauts, which C# identifiers allow.
    /// </summary>
    public enum ubEnumSimulationsArten
    {
        [Description("Freigabesimulation")]
        Freigabesimulation,

        [Description("Kapazitätssimulation")]
        Kapazitätssimulation,

        [Description("Lückensimulation")]
        Lückensimulation,

        [Description("Terminsimulation")]
        Terminsimulation,

        [Description("Verteilungssimulation")]
        Verteilungssimulation,

        [Description("Zusammenfassungssimulation")]
        Zusammenfassungssimulation,
    }

    /// <summary>
    /// Implicit values 0 to 2; the trailing comma after the last member is allowed and adds no
    /// value.
    /// </summary>
    public enum ubEnumSimulationsZusammenfassungsArten
    {
        [Description("Zu BA zugehörige Arbeitsgänge")]
        ZuBAZugehoerigeArbeitsgaenge,

        [Description("Gleiche Fertigungsartikel")]
        GleicheFertigungsartikel,

        [Description("Gleiche Stücklistenartikel")]
        GleicheStuecklistenartikel,
    }

    /// <summary>
    /// Implicit values: Istanpassung 0, Terminierung 1, Konsistenzautomatik 2.
    /// </summary>
    public enum ubEnumTerminierung
    {
        [Description("Istanpassung")]
        Istanpassung,

        [Description("Terminierung")]
        Terminierung,

        [Description("Konsistenzautomatik")]
        Konsistenzautomatik,
    }

    /// <summary>
    /// Member names are lower case while their texts are capitalised; normal is 0, so
    /// default(ubEnumPriority) is normal.
    /// </summary>
    public enum ubEnumPriority
    {
        [Description("Normal")]
        normal,

        [Description("Mittel")]
        mittel,

        [Description("Hoch")]
        hoch,
    }

    /// <summary>
    /// Values start at 1, so default(ubEnumUngedruckteBAStatus), which is 0, matches no named
    /// member.
    /// </summary>
    public enum ubEnumUngedruckteBAStatus
    {
        [Description("Neuteil")]
        Neuteil = 1,

        [Description("Kein APL / Stamm existiert")]
        KeinAPLStammExistiert = 2,

        [Description("Baugruppe / Fremdteil")]
        BaugruppeFremdteil = 3,
    }

    /// <summary>
    /// Implicit values 0 to 2, with Standard as the default value.
    /// </summary>
    public enum ubEnumTabellenTooltipVarianten
    {
        [Description("Standard")]
        Standard,

        [Description("Alternative 1")]
        Alternative1,

        [Description("Alternative 2")]
        Alternative2,
    }

    /// <summary>
    /// Explicit values 0 and 1, with Betstuli as the default value.
    /// </summary>
    public enum ubEnumStrukturdarstellungAufloesungsOptionen
    {
        [Description("Betriebsauftragsstückliste")]
        Betstuli = 0,

        [Description("Stamm- und Betriebsauftragsstückliste")]
        StulipoUndBetstuli = 1
    }
}
