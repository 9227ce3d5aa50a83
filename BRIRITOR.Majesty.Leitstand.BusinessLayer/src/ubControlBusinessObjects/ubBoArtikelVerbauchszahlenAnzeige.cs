namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    /// <summary>
    /// Eine Zeile der Verbrauchszahlen-Anzeige eines Artikels: Zeitraum (Total, Jahr, Quartal,
    /// Monat oder Trennzeile) und die schon formatierte Menge.
    /// </summary>
    public class ubBoArtikelVerbauchszahlenAnzeige
    {
        public string Zeitraum { get; set; }

        public string Menge { get; set; }
    }
}
