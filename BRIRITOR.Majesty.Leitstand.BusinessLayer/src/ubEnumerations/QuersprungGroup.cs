/*
 * Extension methods that split ubEnumFuncQuersprung values into article jumps, the three listed
 * cases, and Betauf jumps.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public static class QuersprungGroup
    {
        public static bool IsArtikelQuersprung(this ubEnumFuncQuersprung xQuersprung)
        {
            switch (xQuersprung)
            {
                case ubEnumFuncQuersprung.ArtikelVerbrauchszahlen:
                case ubEnumFuncQuersprung.ArtikelProduktionsHistorie:
                case ubEnumFuncQuersprung.SachbearbeiterAuskunft:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsBetaufQuersprung(this ubEnumFuncQuersprung xQuersprung)
        {
            // Exact complement of IsArtikelQuersprung, so every value falls in exactly one group;
            // any value not listed counts as Betauf.
            return !IsArtikelQuersprung(xQuersprung);
        }
    }
}
