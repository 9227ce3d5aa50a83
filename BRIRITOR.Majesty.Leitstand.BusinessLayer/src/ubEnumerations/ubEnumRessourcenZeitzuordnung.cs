/*
 * The combined ProduzierenRuesten is 0 and thus the default; the single parts follow as 1 and 2.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public enum ubEnumRessourcenZeitzuordnung
    {
        ProduzierenRuesten = 0,
        Ruesten = 1,
        Produzieren = 2
    }
}
