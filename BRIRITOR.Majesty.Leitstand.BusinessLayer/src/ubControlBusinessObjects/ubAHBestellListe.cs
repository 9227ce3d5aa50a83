/*
 * Pairs a ubBoArbeitsgang with a ubBoBestpo in the nested AHBestListItem; the outer class itself
 * has no members.
 */
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    public class ubAHBestellListe
    {
        public class AHBestListItem
        {
            public ubBoArbeitsgang ArbgangItem { get; set; }

            public ubBoBestpo BestpoItem { get; set; }
        }
    }
}
