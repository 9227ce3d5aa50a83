using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using Xunit;

namespace Leitstand.Tests
{
    /// <summary>
    /// Exact texts, including the {0} placeholder and the CRLF line break, must stay as stored,
    /// because callers format and display them unchanged.
    /// </summary>
    public class TextRessourceTests
    {
        [Fact]
        public void StartPathTextsAndImagesComeFromTheEmbeddedResources()
        {
            Assert.Equal("Einstellungen werden geladen...", TextRessource.EinstellungenWerdenGeladen);
            Assert.Equal("Achtung: Diese Trialversion läuft in {0} Tagen ab.", TextRessource.AchtungDieseTrialversionLaeuftInXTagenAb);
            Assert.Equal("Speichervorgang läuft...\r\nBitte warten Sie, bis der Speichervorgang beendet ist.", TextRessource.SpeichervorgangLaueft);
            Assert.StartsWith("Achtung! -> Der Pfad", TextRessource.AchtungDerPfadIstKeinGueltigerMajestyDatenpfadDerLeitstandKannDaherNichtGestartetWerdenUeberpruefenSieBitteDieKonfigurationOderWendenSieSichBeiBedarfAnDenMelvaRixSupport);
            // The image is 32 px wide even though its name also carries 34.
            Assert.Equal(32, Resources._023_Tip_32x34_72.Width);
            Assert.NotNull(Resources.splashscreen_shadow);
            Assert.NotNull(Resources.icon_blue);
        }
    }
}
