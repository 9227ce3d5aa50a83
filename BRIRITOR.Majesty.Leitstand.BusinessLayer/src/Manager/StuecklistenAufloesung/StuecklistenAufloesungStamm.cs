/*
 * Builds a tree of articles from one entry article, using its bill-of-material positions and,
 * recursively, the positions in the shared position list. Each article found gets a new structure
 * node linked to its parent article, and the article's StrukturItem is pointed at that node. A
 * depth counter, reset by the start method, limits the recursion to 20 nested levels.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.StuecklistenAufloesung
{
    /// <summary>
    ///Aufloesung des Stammbaumes
    /// </summary>
    public class StuecklistenAufloesungStamm
    {
        private ubBoArtikel _Einstiegsartikel;
        public ubBoStrukturStamm StrukturItem; 
        private  int _StufeChilds = 0;




        /// <summary>
        /// Aufloesung wird für den Start an den Einstiegsartikel eingeleitet
        /// </summary>
        public void AufloesungStart(ubBoArtikel xEinstiegsartikel)
        {
            _Einstiegsartikel = xEinstiegsartikel;

            StrukturItem = new ubBoStrukturStamm()
            {
                ArtikelItem = xEinstiegsartikel,
                ID = Guid.NewGuid()
            };

            // The reset keeps an earlier run, including one stopped at the limit without
            // unwinding, from shrinking the allowed depth.
            _StufeChilds = 0;

            this.AufloesungChilds(_Einstiegsartikel, StrukturItem);

        }

        /// <summary>
        /// Funktion Wird rekursiv aufgerufen. Prüft einen Artikel auf Stuckliste, für jede vorhandene Stuckliste wird
        /// der enthaltene Artikel in die Stammstruktur aufgenommen.
        /// </summary>
        private bool AufloesungChilds(ubBoArtikel xRefArtikel, ubBoStrukturStamm xRefParentStruktur)
        {
            foreach (ubBoStulipo stuliItem in xRefArtikel.StuliListe)
            {
                //neuen Eintrag in der Stammstruktur erzeugen

                ubBoStrukturStamm newStruktur = new ubBoStrukturStamm()
                {
                    ID = Guid.NewGuid(),
                    ArtikelItem = stuliItem.ArtikelItem
                };


                newStruktur.ParentArtikel.Add(xRefArtikel);
                // An article reached by several paths keeps only the node of the last path.
                stuliItem.ArtikelItem.StrukturItem = newStruktur;

                xRefParentStruktur.ChildrenArtikel.Add(newStruktur.ArtikelItem);
                // The lock is held across the recursive calls, and the same thread can enter it
                // again.
                lock (DataStoreManager.StulipoList)
                {
                    // Example: entry A lists B, and a position whose StuliItem is B holds C, so C
                    // becomes B's child and the recursion continues with C.
                    foreach (ubBoStulipo stulipo in DataStoreManager.StulipoList.FindAll(xF => xF.StuliItem.Artnr == stuliItem.ArtikelItem.Artnr))
                    {
                        ubBoStrukturStamm newStrukturChild = new ubBoStrukturStamm()
                        {
                            ID = Guid.NewGuid(),
                            ArtikelItem = stulipo.ArtikelItem
                        };

                        newStrukturChild.ParentArtikel.Add(stuliItem.ArtikelItem);
                        newStruktur.ChildrenArtikel.Add(newStrukturChild.ArtikelItem);
                        stulipo.ArtikelItem.StrukturItem = newStrukturChild;

                        // This counts nested calls; at the 21st level it returns false, which ends
                        // every level above.
                        _StufeChilds++;
                        if (_StufeChilds > 20)
                        {
                            return false;
                        }
                        // rekursiv suchen
                        bool childOk = this.AufloesungChilds(stulipo.ArtikelItem, newStrukturChild);
                        // Decrementing before the check keeps the counter equal to the current
                        // depth.
                        _StufeChilds--;
                        if (!childOk)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
    }
}
