/*
 * Places one Betauf in a tree of Betaufs and walks that tree. The walks read ParentBetaufs and
 * ChildrenBetaufs of each visited item through StrukturItemConnected or StrukturItem, chosen by
 * the constructor flag. HighestParentBetauf climbs to the root under a step counter,
 * DeepestChildBetriebsauftrag descends along first children, GetBetaufItemByArtikel searches from
 * the root, and StufenBetriebsauftragListe flattens the tree with levels, built and cached on the
 * root.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BusinessLayer.DataAccess;

    #endregion

    [Serializable]
    public class ubBoStrukturBA:ubBoBase
    {
        #region Constructors

        /// <summary>
        /// Fixed for the object's lifetime; StufenBetriebsauftragListe ignores it and always goes
        /// through StrukturItemConnected.
        /// </summary>
        public ubBoStrukturBA(bool xUseConnected)
        {
            _UseConnected = xUseConnected;
        }

        #endregion

        #region Properties

        public ubBoBetauf BetaufItem
        {
            get { return _BetaufItem; }
            set { _BetaufItem = value; }
        }

        /// <summary>
        /// Created empty on first read, so callers can add without a null check; assigning null
        /// makes the next read create a new list.
        /// </summary>
        public List<ubBoBetauf> ChildrenBetaufs
        {
            get { return _ChildrenBetaufs ?? (_ChildrenBetaufs = new List<ubBoBetauf>()); }
            set { _ChildrenBetaufs = value; }
        }

        /// <summary>
        /// Recomputed on every read: descends from BetaufItem along first children to a leaf, then
        /// looks up all DataStoreManager.BetaufList entries with that leaf's Parentauf. If
        /// Parentauf is above 0 and several entries share it, the last one in list order wins; with
        /// Parentauf 42 and three such entries, the third is returned.
        /// </summary>
        public ubBoBetauf DeepestChildBetriebsauftrag
        {
            get
            {
                if (ParentBetaufs.Count == 0)
                {
                    _DeepestChildBetauf = BetaufItem;
                }

                _DeepestChildBetauf = GetDeeperBaRecursive(BetaufItem);
                var xItems = DataStoreManager.BetaufList.FindAll(xF => xF.Parentauf == _DeepestChildBetauf.Parentauf);

                if ((_DeepestChildBetauf.Parentauf > 0) && (xItems.Count > 1))
                {
                    _DeepestChildBetauf = xItems[xItems.Count - 1];
                }
                

                return _DeepestChildBetauf;
            }

            set
            {
                _DeepestChildBetauf = value;
            }
        }

        /// <summary>
        /// Recomputed on every read. _Durchlauf is instance state shared by all climbs, so it is
        /// reset before each one; otherwise a second read would reach the 20-step limit early.
        /// </summary>
        public ubBoBetauf HighestParentBetauf
        {
            get
            {
                if (ChildrenBetaufs.Count == 0)
                {
                    _HighestParentBetauf = BetaufItem;
                }

                _Durchlauf = 0;
                _HighestParentBetauf = GetNextHigherBetriebsauftragRecursive(BetaufItem);

                return _HighestParentBetauf;
            }

            set { _HighestParentBetauf = value; }
        }

        public List<ubBoBetauf> ParentBetaufs
        {
            get { return _ParentBetaufs ??  (_ParentBetaufs = new List<ubBoBetauf>()); }
            set { _ParentBetaufs = value; }
        }

        public int Stufe
        {
            get { return _Stufe; }
            set { _Stufe = value; }
        }

        /// <summary>
        /// Non-root items forward to their root, so one tree shares a single list instance. The
        /// root builds it once and keeps it until the setter replaces it. Order is depth-first
        /// pre-order: the root at level 0, then each child with its Stufe, followed by all of its
        /// descendants.
        /// </summary>
        public List<Tuple<int, ubBoBetauf>> StufenBetriebsauftragListe
        {
            get
            {
                //Immer vom höchsten BA aus ermitteln
                if (BetaufItem.StrukturItemConnected.HighestParentBetauf != BetaufItem)
                {
                    return BetaufItem.StrukturItemConnected.HighestParentBetauf.StrukturItemConnected.StufenBetriebsauftragListe;
                }

                if (_StufenBetriebsauftragListe != null)
                {
                    return _StufenBetriebsauftragListe;
                }

                _StufenBetriebsauftragListe=new List<Tuple<int, ubBoBetauf>> {new Tuple<int, ubBoBetauf>(0, BetaufItem)};

                foreach (var xItem in BetaufItem.StrukturItemConnected.ChildrenBetaufs)
                {
                    _StufenBetriebsauftragListe.Add(new Tuple<int, ubBoBetauf>(xItem.StrukturItemConnected.Stufe, xItem));
                    AddChildBetriebsauftragItem(xItem, ref _StufenBetriebsauftragListe);
                }
                

                return _StufenBetriebsauftragListe;
            }

            set { _StufenBetriebsauftragListe = value; }
        }

        /// <summary>
        /// Adds each child before recursing into it, which yields the pre-order; unlike the upward
        /// climb there is no step limit.
        /// </summary>
        private static void AddChildBetriebsauftragItem(ubBoBetauf xParentBetriebsauftrag, ref List<Tuple<int, ubBoBetauf>> xListe)
        {
            foreach (var xItem in xParentBetriebsauftrag.StrukturItemConnected.ChildrenBetaufs)
            {
                xListe.Add(new Tuple<int, ubBoBetauf>(xItem.StrukturItemConnected.Stufe, xItem));

                AddChildBetriebsauftragItem(xItem, ref xListe);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each use of HighestParentBetauf climbs to the root again. The root is checked first,
        /// then its subtree depth-first in child order; matching is by Artnr, the first hit wins,
        /// and null means no item in the tree carries that article.
        /// </summary>
        public ubBoBetauf GetBetaufItemByArtikel(ubBoArtikel xSearchedArtikel)
        {
            var xRetVal = HighestParentBetauf;

            if (HighestParentBetauf.ArtikelItem.Artnr == xSearchedArtikel.Artnr)
            {
                //Parent
                return HighestParentBetauf;
            }

            var xItems = _UseConnected ? xRetVal.StrukturItemConnected.ChildrenBetaufs : xRetVal.StrukturItem.ChildrenBetaufs;

            foreach (var xItem in xItems)
            {
                //child betauf unter parent
                if (xItem.ArtikelItem.Artnr == xSearchedArtikel.Artnr)
                {
                    return xItem;
                }

                var xChild = GetBetaufItemByArtikelRecursive(xItem, xSearchedArtikel);

                if (xChild != null)
                {
                    return xChild;
                }
            }

            return null;
        }

        private ubBoBetauf GetBetaufItemByArtikelRecursive(ubBoBetauf xRefBetauf, ubBoArtikel xSearchedArtikel)
        {
            var xItems = _UseConnected ? xRefBetauf.StrukturItemConnected.ChildrenBetaufs : xRefBetauf.StrukturItem.ChildrenBetaufs;

            foreach (var xItem in xItems)
            {
                if (xItem.ArtikelItem.Artnr == xSearchedArtikel.Artnr)
                {
                    return xItem;
                }

                var xChild = GetBetaufItemByArtikelRecursive(xItem, xSearchedArtikel);

                if (xChild != null)
                {
                    return xChild;
                }
            }

            return null;
        }

        /// <summary>
        /// Follows only the first child at each level; sibling branches are never visited.
        /// </summary>
        private ubBoBetauf GetDeeperBaRecursive(ubBoBetauf xParentItem)
        {
            var xItems = _UseConnected ? xParentItem.StrukturItemConnected.ChildrenBetaufs : xParentItem.StrukturItem.ChildrenBetaufs;

            if (xItems.Count == 0)
            {
                return xParentItem;
            }

            foreach (var xItem in xItems)
            {
                return GetDeeperBaRecursive(xItem);
            }

            return xParentItem;
        }

        /// <summary>
        /// Each call counts one step; the 21st call returns its argument, so the climb stops at
        /// most 20 steps above BetaufItem.
        /// </summary>
        private ubBoBetauf GetNextHigherBetriebsauftragRecursive(ubBoBetauf xChildItem)
        {
            // Durchlaufzähler
            _Durchlauf++;

            if (_Durchlauf > 20)
            {
                // totale Notlösung, verursacht durch Schrottdaten zwichen Entstegen im BA-Verfolger 
                return xChildItem;
            }

            var xItems = _UseConnected ? xChildItem.StrukturItemConnected.ParentBetaufs : xChildItem.StrukturItem.ParentBetaufs;

            if (xItems.Count == 0)
            {
                return xChildItem;
            }

            var xParentItems = _UseConnected ? xChildItem.StrukturItemConnected.ParentBetaufs : xChildItem.StrukturItem.ParentBetaufs;

            // A parent whose Betaufnr equals Parentauf is preferred when Parentauf is above 0;
            // otherwise the loop below follows the first parent.
            if ((xChildItem.Parentauf > 0) && (xParentItems.FirstOrDefault(xF => xF.Betaufnr == xChildItem.Parentauf) != null))
            {
                return GetNextHigherBetriebsauftragRecursive(xParentItems.FirstOrDefault(xF => xF.Betaufnr == xChildItem.Parentauf));

            }
            
            foreach (var xItem in xItems)
            {
                return GetNextHigherBetriebsauftragRecursive(xItem);
            }

            return xChildItem;
        }

        private int ParentsRecursive(IEnumerable<ubBoBetauf> xParents, int xStufe)
        {
            foreach (var xParentItem in xParents)
            {
                xStufe++;
                var xParentItems = _UseConnected ? xParentItem.StrukturItemConnected.ParentBetaufs : xParentItem.StrukturItem.ParentBetaufs;

                if (xParentItems.Count > 0)
                {
                    xStufe = ParentsRecursive(xParentItems, 1);
                    break;
                }
            }

            return xStufe;
        }

        #endregion

        #region Local Fields

        private readonly bool _UseConnected;

        private ubBoBetauf _BetaufItem;
        private List<ubBoBetauf> _ChildrenBetaufs;
        private ubBoBetauf _DeepestChildBetauf;
        private int _Durchlauf;
        private ubBoBetauf _HighestParentBetauf;
        private List<ubBoBetauf> _ParentBetaufs;
        private int _Stufe;

        private List<Tuple<int, ubBoBetauf>> _StufenBetriebsauftragListe;
        #endregion
    }
}
