using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle
{
    /// <summary> 
    ///   Auswahl des Referenzwertes für für die bestückung des Maschinenhalle-Konfigurator
    /// </summary>
    public partial class lanveNiaMaschinenhallenKonfigBOAuswahl : lanveNiaForm
    {
        #region Global Variables

        /// <summary>
        ///    Baumansicht mit den auswählbaren Objekten
        /// </summary>
        public lanveNiaBOTreeView RefTreeView;

        #endregion  // Global Variables

        #region CONSTRUCTOR
        /// <summary>
        ///   Initialisiert eine neue Instanz von <see cref="lanveNiaMaschinenhallenKonfigBOAuswahl" />.
        /// </summary>
        public lanveNiaMaschinenhallenKonfigBOAuswahl()
        {
            InitializeComponent();
            // Exposes the designer's tree to other forms under a stable name.
            this.RefTreeView = this.lanveNiaBOTreeView1;
            // AllowDrop is set on the inner tree control, not on the wrapper.
            this.RefTreeView.RefTreeView.AllowDrop = true;
            this.RefTreeView.RefTreeView.ItemDrag += RefTreeViewItemDrag;
        }

        private void RefTreeViewItemDrag(object xSender, System.Windows.Forms.ItemDragEventArgs xE)
        {
            // The payload is the node carried in the event arguments. Copy is allowed because the
            // text editor target accepts only Copy.
            this.RefTreeView.RefTreeView.DoDragDrop(xE.Item, System.Windows.Forms.DragDropEffects.Copy | System.Windows.Forms.DragDropEffects.Move);
        }
        #endregion // CONSTRUCTOR   
    }
}
