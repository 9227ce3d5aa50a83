/*
 * Plain settable holder for two boolean flags, with no behavior of its own.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public class SimulationParameterHolderObject
    {
        public bool ArbeitsgaengeVorISTArbeitsgangAuchMitnehmen { get; set; }

        public bool FixierungNichtAufheben { get; set; }
    }
}
