using BRIRITOR.DataGrid;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Repräsentiert einen verallgemeinerten Grid Control für den Majesty Leitstand.
    /// </summary>
    public class lanveNiaGrid : BRIRITORDataGridView
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der<see cref="lanveNiaGrid" />-Klasse.
        /// </summary>
        public lanveNiaGrid()
        {
        }
    }
}
