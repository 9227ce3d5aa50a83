/*
 * Places one article in a tree of articles: it keeps its own parent and child lists, and walks
 * through the StrukturItem of each article to the top, to a leaf and to find its level. Every walk
 * follows only the first parent or first child at each step and has no depth limit, so it depends
 * on the tree being acyclic.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    #region

    using System;
    using System.Collections.Generic;

    #endregion

    [Serializable]
    public class ubBoStrukturStamm:ubBoBase
    {
        #region Properties

        public ubBoArtikel ArtikelItem
        {
            get { return _ArtikelItem; }
            set { _ArtikelItem = value; }
        }

        public List<ubBoArtikel> ChildrenArtikel
        {
            get { return _ChildrenArtikel ?? (_ChildrenArtikel = new List<ubBoArtikel>()); }
            set { _ChildrenArtikel = value; }
        }

        /// <summary>
        /// Recomputed on each read starting from ArtikelItem.StrukturItem, not from this object's
        /// own lists; the result is the leaf reached along first children.
        /// </summary>
        public ubBoArtikel DeepestChildArtikel
        {
            get
            {
                if (ParentArtikel.Count == 0)
                {
                    _DeepestChildArtikel = ArtikelItem;
                }

                _DeepestChildArtikel = GetDeeperArtikelRecursive(ArtikelItem);

                return _DeepestChildArtikel;
            }

            set { _DeepestChildArtikel = value; }
        }

        /// <summary>
        /// Recomputed on each read along first parents, starting from ArtikelItem.StrukturItem, up
        /// to an article with no parents.
        /// </summary>
        public ubBoArtikel HighestParentArtikel
        {
            get
            {
                if (ChildrenArtikel.Count == 0)
                {
                    _HighestParentArtikel = ArtikelItem;
                }

                _HighestParentArtikel = GetHigherArtikelRecursive(ArtikelItem);

                return _HighestParentArtikel;
            }

            set { _HighestParentArtikel = value; }
        }

        public List<ubBoArtikel> ParentArtikel
        {
            get { return _ParentArtikel ?? (_ParentArtikel = new List<ubBoArtikel>()); }
            set { _ParentArtikel = value; }
        }

        /// <summary>
        /// Computed once and cached as text until the setter replaces it. It reads the
        /// _ParentArtikel field directly, so a list that was never created counts as no parents and
        /// gives "0". Otherwise it starts at 1 and adds one per level above the first parent,
        /// following first parents: A with parent B gives "1"; if B has parent C, which has no
        /// parents, A gives "2".
        /// </summary>
        public string Stufe
        {
            get
            {
                if (_Stufe != null)
                {
                    return _Stufe;
                }

                var xStufe = 1;

                if ((_ParentArtikel != null) && (_ParentArtikel.Count > 0))
                {
                    foreach (var xParentItem in _ParentArtikel)
                    {
                        xStufe = ParentsRecursive(xParentItem.StrukturItem.ParentArtikel, xStufe);
                        break;
                    }

                    _Stufe = xStufe.ToString();
                }
                else
                {
                    _Stufe = "0";
                }

                return _Stufe;
            }

            set { _Stufe = value; }
        }

        #endregion

        #region Methods

        private static ubBoArtikel GetDeeperArtikelRecursive(ubBoArtikel xParentItem)
        {
            if (xParentItem.StrukturItem.ChildrenArtikel.Count == 0)
            {
                return xParentItem;
            }

            foreach (var xItem in xParentItem.StrukturItem.ChildrenArtikel)
            {
                return GetDeeperArtikelRecursive(xItem);
            }

            return xParentItem;
        }

        private static ubBoArtikel GetHigherArtikelRecursive(ubBoArtikel xChildItem)
        {
            if (xChildItem.StrukturItem.ParentArtikel.Count == 0)
            {
                return xChildItem;
            }

            foreach (var xItem in xChildItem.StrukturItem.ParentArtikel)
            {
                return GetHigherArtikelRecursive(xItem);
            }

            return xChildItem;
        }

        /// <summary>
        /// Counts only the first element, then recurses into that element's parents; the break
        /// keeps any further element from being counted.
        /// </summary>
        private static int ParentsRecursive(IEnumerable<ubBoArtikel> xParents, int xStufe)
        {
            foreach (var xParentItem in xParents)
            {
                xStufe++;

                if (xParentItem.StrukturItem.ParentArtikel.Count > 0)
                {
                    xStufe = ParentsRecursive(xParentItem.StrukturItem.ParentArtikel, xStufe);
                }

                break;
            }

            return xStufe;
        }

        #endregion

        #region Local Fields

        private ubBoArtikel _ArtikelItem;
        private List<ubBoArtikel> _ChildrenArtikel;
        private ubBoArtikel _DeepestChildArtikel;
        private ubBoArtikel _HighestParentArtikel;
        private List<ubBoArtikel> _ParentArtikel;
        private string _Stufe;

        #endregion
    }
}
