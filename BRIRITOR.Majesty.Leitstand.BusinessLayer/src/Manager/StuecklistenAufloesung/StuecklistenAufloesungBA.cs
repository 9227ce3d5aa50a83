using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.StuecklistenAufloesung
{
    /// <summary>
    /// Builds, for one production order, the orders that consume its article and the orders that
    /// supply its components, each direction limited to about 20 steps.
    /// </summary>
    public class StuecklistenAufloesungBA
    {
        private ubBoBetauf _Einstiegsbetauf;
        private int _StufeChilds = 0;
        private int _StufeParents = 0;

        public ubBoStrukturBA StrukturItem;

        /// <summary>
        /// Aufloesung wird für den Start an den Einstiegsbetriebsauftrag eingeleitet
        /// </summary>
        public void AufloesungStart(ubBoBetauf xEinstiegBetriebsauftrag)
        {
            _Einstiegsbetauf = xEinstiegBetriebsauftrag;

            StrukturItem = new ubBoStrukturBA(false)
            {
                BetaufItem = xEinstiegBetriebsauftrag,
                ID = Guid.NewGuid()
            };

            // Both counters are reset per start, because each run of the recursion shares one
            // counter per direction.
            _StufeParents = 0;
            _StufeChilds = 0;

            // Parents are resolved before children, so the parent run's limit never cuts the child
            // run short.
            this.AufloesungParents(_Einstiegsbetauf, this.StrukturItem);

            this.AufloesungChilds(_Einstiegsbetauf, this.StrukturItem);


        }

        /// <summary>
        /// Funktion Wird rekursiv aufgerufen. Sucht für jede Stücklistenposition des Betriebsauftrags
        /// die Betriebsauftraege des enthaltenen Artikels.
        /// </summary>
        private bool AufloesungChilds(ubBoBetauf xRefBetauf, ubBoStrukturBA xRefParentStruktur)
        {
            // Only positions with a positive EinsatzGewicht count as components, so zero or
            // negative quantities add no links.
            foreach (ubBoBetstuli betstuliItem in xRefBetauf.BetstuliListe.FindAll(xF => xF.EinsatzGewicht > 0))
            {
                // A position holding the order's own article is skipped, which stops the simplest
                // self-loop.
                if (xRefBetauf.ArtikelItem != null && betstuliItem.ArtikelItem != null && xRefBetauf.ArtikelItem.Artnr != betstuliItem.ArtikelItem.Artnr)
                {
                    foreach (ubBoBetauf Btf in DataStoreManager.BetaufList.FindAll(xF => xF.ArtikelItem != null &&
                                                                                                xF.ArtikelItem.Artnr == betstuliItem.ArtikelItem.Artnr))
                    {
                        ubBoStrukturBA newStruktur = new ubBoStrukturBA(false)
                        {
                            ID = Guid.NewGuid(),
                            BetaufItem = Btf
                        };

                        newStruktur.ParentBetaufs.Add(betstuliItem.BetaufItem);
                        xRefParentStruktur.ChildrenBetaufs.Add(Btf);
                        // Each supplying order keeps only the last structure node assigned, so an
                        // order found twice points to its latest node.
                        Btf.StrukturItem = newStruktur;
                        // The counter holds the current depth; beyond 20 levels, resolution stops,
                        // and the false result ends every level above.
                        _StufeChilds++;
                        if (_StufeChilds > 20)
                        {
                            return false;
                        }
                        // rekursiv suchen
                        if (!this.AufloesungChilds(Btf, newStruktur))
                        {
                            return false;
                        }
                        _StufeChilds--;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Funktion Wird rekursiv aufgerufen. Sucht die Betriebsauftraege, in deren Stückliste
        /// der Artikel des Betriebsauftrags enthalten ist.
        /// </summary>
        private bool AufloesungParents(ubBoBetauf xRefBetauf, ubBoStrukturBA xRefChildStruktur)
        {
            // Entries without ArtikelItem, on the order, the position or the position's order,
            // are skipped.
            foreach (ubBoBetstuli betstuliItem in DataStoreManager.BetstuliList.FindAll(xF => xRefBetauf.ArtikelItem != null && xF.ArtikelItem != null && xF.ArtikelItem.Artnr == xRefBetauf.ArtikelItem.Artnr &&
             xF.BetaufItem != null && xF.BetaufItem.ArtikelItem != null && xF.BetaufItem.ArtikelItem.Artnr != xRefBetauf.ArtikelItem.Artnr && xF.EinsatzGewicht > 0))
            {

                ubBoStrukturBA newStruktur = new ubBoStrukturBA(false)
                {
                    ID = Guid.NewGuid(),
                    BetaufItem = betstuliItem.BetaufItem
                };
                newStruktur.ChildrenBetaufs.Add(xRefBetauf);
                xRefChildStruktur.ParentBetaufs.Add(betstuliItem.BetaufItem);

                // Same depth limit as for children: beyond 20 levels, resolution stops, and the
                // false result ends every level above.
                _StufeParents++;
                if (_StufeParents > 20)
                {
                    return false;
                }
                // rekursiv suchen
                if (!this.AufloesungParents(betstuliItem.BetaufItem, newStruktur))
                {
                    return false;
                }
                _StufeParents--;




            }
            return true;
        }

    }



}
