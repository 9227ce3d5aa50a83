/*
 * Holds a ubBoKostst together with the ubBoArbeitsgang it refers to, as two settable properties
 * with no logic.
 */
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    public class ArbgangChangedKostst
    {
        public ubBoKostst NewKostst { get; set; }
        public ubBoArbeitsgang RefArbgang { get; set; }
    }
}
