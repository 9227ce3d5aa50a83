/*
 * Two-value enum with explicit values: Zuteilung 0, Aufteilung 1.
 */
namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.SimulationsControls
{
    public enum ubEnumSimulationZuteilungAufteilung
    {
        Zuteilung = 0,
        Aufteilung = 1,

    }

}
