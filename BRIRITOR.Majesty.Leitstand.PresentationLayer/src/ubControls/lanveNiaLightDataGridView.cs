using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Zusätzliches Basis-Control für leichtgewichtige DataGridView
    /// </summary>
    public class lanveNiaLightDataGridView : DataGridView
    {
        public lanveNiaLightDataGridView()
        {
            // DoubleBuffered is protected in DataGridView, so it is set here to reduce flicker on
            // redraw.
            this.DoubleBuffered = true;
        }
    }
}
