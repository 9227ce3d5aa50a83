/*
 * List view item that carries three extra string values beside its display text.
 */
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
   public class ubListViewItem : ListViewItem
   {
      public string Bezeichnung { get; set; }

      public string Feld { get; set; }

      public string FeldName { get; set; }
   }
}
