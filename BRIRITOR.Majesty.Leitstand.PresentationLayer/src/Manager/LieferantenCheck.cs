/*
 * Holds a ubBoLiefst together with a ubBoArbeitsgang, as two settable properties with no logic.
 */
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    public class LieferantenCheck
    {
        public ubBoLiefst AlterLieferantItem { get; set; }
        public ubBoArbeitsgang ArbgangItem { get; set; }
    }
}
