using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Sprachabhängige Texte der Grafikmanager aus den Textressourcen: zuerst "Bereich_Schlüssel", dann der
    /// Schlüssel allein; ohne Eintrag bleibt der Schlüssel stehen.
    /// </summary>
    public static class ubLocalizationManager
    {
        public static string FindSchedLangText(string xKey, string xBereich) =>
            TextRessource.ResourceManager.GetString(xBereich + "_" + xKey, TextRessource.Culture)
            ?? TextRessource.ResourceManager.GetString(xKey, TextRessource.Culture)
            ?? xKey;
    }
}
