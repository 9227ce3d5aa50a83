/*
 * Loads an article's production history through DataHandler and returns an empty list instead of
 * querying when no article was given.
 */
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public class ArtikelProduktionsHistorienManager
    {
        private readonly ubBoArtikel _Artikel;

        public ArtikelProduktionsHistorienManager(ubBoArtikel xArtikel)
        {
            _Artikel = xArtikel;
        }

        public List<ubArtikelProdHistItem> LoadArtikelProduktionsHistorie()
        {
            // A null article is accepted by the constructor. Each call queries again, and nothing
            // is cached.
            if (_Artikel != null)
            {
                return DataHandler.LoadArtikelProduktionsHistorie(_Artikel);
            }
            return new List<ubArtikelProdHistItem>();
        }
    }
}
