namespace BRIRITOR.Majesty.Terminierung
{
    /// <summary>
    /// Interface fuer die Terminierung ueber Event
    /// </summary>
    /// See Also <see cref="ITerminierungsManager"/>
    public interface ITerminierungsManagerEvent
    {
        /// <summary>
        /// Methode fuer die Terminierung
        /// </summary>
        /// <param name="xBetriebsauftragsnummer">BA-Nr.</param>
        /// <param name="xTerminierungsArt">Rueckwaerts oder vorwaerts terminieren</param>
        /// <param name="xDbConnection">Die DB Verbindung</param>
        bool Terminierung(int xBetriebsauftragsnummer, string xTerminierungsArt, string xDbConnection, bool xAnzRessourcenBeachten);
    }
}
