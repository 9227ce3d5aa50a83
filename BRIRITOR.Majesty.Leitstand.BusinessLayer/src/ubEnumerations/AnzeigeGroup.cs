/*
 * Extension methods that sort ubEnumFuncAnzeige values into article views and Betauf views.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations
{
    public static class AnzeigeGroup
    {
        public static bool IsArtikelAnzeige(this ubEnumFuncAnzeige xAnzeige)
        {
            switch (xAnzeige)
            {
                case ubEnumFuncAnzeige.IdentischeArtikel:
                case ubEnumFuncAnzeige.Bilder:
                case ubEnumFuncAnzeige.Lagerdaten:
                case ubEnumFuncAnzeige.ArtikelVerbrauchszahlen:
                case ubEnumFuncAnzeige.ArtikelProduktionsHistorie:
                case ubEnumFuncAnzeige.Bildpfad1:
                    return true;
                default:
                    return false;
            }
        }

        public static bool IsBetaufAnzeige(this ubEnumFuncAnzeige xAnzeige)
        {
            // Defined as the exact complement of IsArtikelAnzeige: any enum value not listed in
            // its six cases counts as a Betauf view.
            return !IsArtikelAnzeige(xAnzeige);
        }
    }
}
