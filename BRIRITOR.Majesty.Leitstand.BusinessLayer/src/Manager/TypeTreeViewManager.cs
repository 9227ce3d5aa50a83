using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    /// <summary>
    /// Baut die Feldauswahl für Beschriftungen, Tooltips und Abfragen: ein Knoten je öffentlicher
    /// Eigenschaft, dessen Text der volle Pfad ist (z.B. "BetaufItem.ArtikelItem.Artnr").
    /// Geschäftsobjekte werden erst beim Aufklappen aufgelöst, weil sie sich gegenseitig
    /// referenzieren; Listen bekommen einen Elementknoten "Pfad.Item".
    /// </summary>
    public static class TypeTreeViewManager
    {
        private const string PLATZHALTER = "...";

        public static List<TreeNode> GetTreeViewByType(Type xTyp) => ErzeugeKnoten(xTyp, string.Empty);

        /// <summary>
        /// Ersetzt beim ersten Aufklappen den Platzhalter durch die Eigenschaften des Typs im Tag.
        /// </summary>
        public static void TreeViewBOBeforeExpand(object xSender, TreeViewCancelEventArgs xE)
        {
            if (xE.Node.Nodes.Count != 1 || xE.Node.Nodes[0].Text != PLATZHALTER || !(xE.Node.Tag is Type lTyp)) return;
            xE.Node.Nodes.Clear();
            xE.Node.Nodes.AddRange(ErzeugeKnoten(lTyp, xE.Node.Text + ".").ToArray());
        }

        private static List<TreeNode> ErzeugeKnoten(Type xTyp, string xPfad)
        {
            var lKnotenListe = new List<TreeNode>();
            foreach (var lProperty in xTyp.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                         .Where(xP => xP.CanRead && xP.GetIndexParameters().Length == 0).OrderBy(xP => xP.Name))
            {
                var lKnoten = new TreeNode(xPfad + lProperty.Name)
                {
                    Tag = lProperty,
                    ToolTipText = lProperty.GetCustomAttribute<DescriptionAttribute>()?.Description ?? string.Empty
                };
                var lElementTyp = lProperty.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(lProperty.PropertyType)
                    ? lProperty.PropertyType.GetElementType() ?? lProperty.PropertyType.GetGenericArguments().FirstOrDefault()
                    : null;
                if (lElementTyp != null)
                    lKnoten.Nodes.Add(Aufloesbar(new TreeNode(lKnoten.Text + ".Item"), lElementTyp));
                else
                    Aufloesbar(lKnoten, lProperty.PropertyType);
                lKnotenListe.Add(lKnoten);
            }
            return lKnotenListe;
        }

        /// <summary>
        /// Nur Typen des Leitstands (BRIRITOR-Namensräume) bekommen Unterknoten.
        /// </summary>
        private static TreeNode Aufloesbar(TreeNode xKnoten, Type xTyp)
        {
            if (xTyp.IsClass && xTyp.Namespace?.StartsWith("BRIRITOR") == true)
            {
                xKnoten.Tag = xTyp;
                xKnoten.Nodes.Add(PLATZHALTER);
            }
            return xKnoten;
        }
    }
}
