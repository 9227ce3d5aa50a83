/*
 * Holds one settable ubEnumIstanpassungsVarianten value, Variante, and has no behaviour of its
 * own.
 */
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public class ubBoIstanpassungVarianteBase
    {
        public ubEnumIstanpassungsVarianten Variante { get; set; }
    }
}
