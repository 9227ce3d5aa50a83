/*
 * A Metro tab page that adds no behaviour of its own.
 */
using MetroFramework.Controls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base
{
    public class lanveNiaMetroBaseTabPage : MetroTabPage
    {
        public lanveNiaMetroBaseTabPage() : base()
        {
        }
    }
}
