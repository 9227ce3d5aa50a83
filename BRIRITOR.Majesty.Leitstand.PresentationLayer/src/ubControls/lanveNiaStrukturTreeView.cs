/*
 * Builds a product-structure tree, starting from either an article or a production order, and
 * selects the node of the entry item. The article path starts at the highest parent article and
 * recurses through the child articles of each article. The order path walks each order's
 * parts-list lines. A line whose article matches a child order recurses through that order, and
 * any other line falls back to the article-structure recursion. Nodes are appended without
 * clearing earlier ones, and StrukturLoaded is set once a load finishes.
 */
using System.Linq;
using System.Windows.Forms;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class lanveNiaStrukturTreeView : UserControl
    {
        private ubBoArtikel _EinstiegsArtikel;
        private ubBoBetauf _EinstiegsBetauf;
        private ubBoBetauf _RootItem;
        private TreeNode _SelectedNode;
        /// <summary>
        /// Exposes the inner TreeView so callers can work with the tree directly.
        /// </summary>
        public TreeView RefStrukturTreeView;

        public bool StrukturLoaded;

        public lanveNiaStrukturTreeView()
        {
            InitializeComponent();
            RefStrukturTreeView = treeViewStruktur;
        }

        public void LoadStrukturTreeView(ubBoArtikel xEinstiegsArtikel)
        {
            _EinstiegsArtikel = xEinstiegsArtikel;
            // The tree is rooted at the top of the structure, not at the entry article.
            var highestParentArtikel = _EinstiegsArtikel.StrukturItem.HighestParentArtikel;

            var node = new TreeNode
            {
                Text = highestParentArtikel.Artnr + " // " + highestParentArtikel.Bezeichnung1 + " " + highestParentArtikel.Bezeichnung2,
                Tag = highestParentArtikel
            };

            ChildAufloesungStamm(highestParentArtikel, node);
            treeViewStruktur.Nodes.Add(node);
            treeViewStruktur.ExpandAll();
            // _SelectedNode is set during recursion; if nothing matched it keeps its earlier
            // value, null on a first load.
            treeViewStruktur.SelectedNode = _SelectedNode;

            StrukturLoaded = true;
        }

        public void LoadStrukturTreeView(ubBoBetauf xEinstiegsBetauf)
        {
            _EinstiegsBetauf = xEinstiegsBetauf;


            // Ermittle root => Highest Betauf
            ubBoBetauf _Root = null;
            _Root = _EinstiegsBetauf;
            // With SachkontoNurBARelevanteStuliAnzeigen set, the root is the entry order itself
            // and no root node is created. Its parts-list lines then become top-level nodes
            // through a null parent.
            if (!BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.SachkontoNurBARelevanteStuliAnzeigen)
            {
                _Root = _EinstiegsBetauf.StrukturItem.HighestParentBetauf;
            }
            _RootItem = _Root;

            // The node stays null in the setting's case, which ChildAufloesungBA treats as "add at
            // top level".
            TreeNode node = null;
            if (!BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.SachkontoNurBARelevanteStuliAnzeigen)
            {
                node = new TreeNode
                {
                    Text = _Root.ArtikelItem.Artnr + " " + _Root.ArtikelItem.Bezeichnung1,
                    Tag = _Root.ArtikelItem
                };
                treeViewStruktur.Nodes.Add(node);
            }

            ChildAufloesungBA(_Root, node);
            treeViewStruktur.ExpandAll();
            treeViewStruktur.SelectedNode = _SelectedNode;

            StrukturLoaded = true;
        }

        private void ChildAufloesungBA(ubBoBetauf xParentBa, TreeNode xParentNode)
        {
            foreach (var stuliItem in xParentBa.BetstuliListe)
            {
                // Pairs a line with the first child order of the same article number; a null
                // result also falls to the else branch.
                if (xParentBa.StrukturItem.ChildrenBetaufs.FirstOrDefault(xF => xF.ArtikelItem.Artnr == stuliItem.ArtikelItem.Artnr) is ubBoBetauf
                    childBA)
                {
                    var node = new TreeNode
                    {
                        Text = childBA.ArtikelItem.Artnr + " " + childBA.ArtikelItem.Bezeichnung1,
                        Tag = childBA.ArtikelItem,
                        ImageIndex = 99,
                        SelectedImageIndex = 99
                    };

                    // On this path the selection matches by order number, not article number.
                    if (childBA.Betaufnr == _EinstiegsBetauf.Betaufnr)
                    {
                        _SelectedNode = node;
                    }

                    if (xParentNode != null)
                    {
                        xParentNode.Nodes.Add(node);
                    }
                    else
                    {
                        treeViewStruktur.Nodes.Add(node);
                    }

                    ChildAufloesungBA(childBA, node);
                }
                else
                {
                    var node = new TreeNode
                    {
                        Text = stuliItem.ArtikelItem.Artnr + " " + stuliItem.ArtikelItem.Bezeichnung1,
                        Tag = stuliItem.ArtikelItem,
                        ImageIndex = 99,
                        SelectedImageIndex = 99
                    };


                    if (xParentNode != null)
                    {
                        xParentNode.Nodes.Add(node);
                    }
                    else
                    {
                        treeViewStruktur.Nodes.Add(node);
                    }

                    // Lines without their own order expand through the article structure; no
                    // selection comes from these nodes unless an article load set
                    // _EinstiegsArtikel earlier.
                    ChildAufloesungStamm(stuliItem.ArtikelItem, node);
                }
            }
        }

        private void ChildAufloesungStamm(ubBoArtikel xParentArtikel, TreeNode xParentNode)
        {
            foreach (var item in xParentArtikel.StrukturItem.ChildrenArtikel)
            {
                // Skips a child that repeats its parent's article number, which would otherwise
                // recurse into itself directly.
                if (xParentArtikel.Artnr == item.Artnr)
                {
                    continue;
                }

                var node = new TreeNode
                {
                    Text = item.Artnr + " // " + item.Bezeichnung1 + " " + item.Bezeichnung2,
                    Tag = item,
                    ImageIndex = 99,
                    SelectedImageIndex = 99
                };

                // The null check covers the order path, where no entry article is set.
                if (_EinstiegsArtikel != null && item.Artnr == _EinstiegsArtikel.Artnr)
                {
                    _SelectedNode = node;
                }

                // Both callers pass a non-null node here, unlike ChildAufloesungBA's top-level
                // case.
                xParentNode.Nodes.Add(node);
                ChildAufloesungStamm(item, node);
            }
        }
    }
}
