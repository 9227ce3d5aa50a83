namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    /// <summary>
    /// Stellt eine Zuordnung bereit von Business-Objekten zu Datenbanktabellen.
    /// </summary>
    public static class ubDotNetBOTableZuordnung
    {
        /// <summary>
        /// Each read returns a fixed table name. Nothing here is configurable.
        /// </summary>
        public static string ubBoArtikel => "tab_Artikel";

        public static string ubBoBetauf => "tab_Betriebsdatenerfassung";

        public static string ubBoArbeitsgang => "tab_ArbeitsplanBA";
    }
}
