/*
 * Adds the runtime side of the pool-planner item control: the constructor adjusts the browse grid
 * built by the designer, and the public members let the owner reach its header panel, grid and
 * split container and set the texts of the header labels.
 */
using System;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class lanveNiaPoolplanerControlItem : UserControl
    {
        public lanveNiaPoolplanerControlItem()
        {
            // Must run first, because it creates PoolplanerControlItemGrid and the other fields
            // that the following lines use.
            this.InitializeComponent();
            ((DataGridView)this.PoolplanerControlItemGrid.RefDataGridView).RowHeadersVisible = false;
            this.PoolplanerControlItemGrid.DragDropAllowed = true;
            this.PoolplanerControlItemGrid.HideActRectangle = true;
            ((DataGridView)this.PoolplanerControlItemGrid.RefDataGridView).SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public DateTime Datum { get; set; }

        /// <summary>
        /// Handing out the controls themselves lets the owner change layout or appearance directly,
        /// without going through this class.
        /// </summary>
        public Panel HeaderPanel
        {
            get { return this.panelHeaderinfosDay; }
        }

        public lanveNiaBrowseGrid PoolplanerControlItemDataGrid
        {
            get { return this.PoolplanerControlItemGrid; }
        }

        public SplitContainer SplitContainer
        {
            get { return this.splitContainer; }
        }

        /// <summary>
        /// Each setter replaces the text of one header label; designer texts such as "Kapaz.:" or
        /// "Res: 5" stay visible until the matching setter is called.
        /// </summary>
        public void SetKapazLabelText(string xText)
        {
            this.lblKapaz.Text = xText;
        }

        public void SetKapazVerfuegbarText(string xText)
        {
            this.lblVerfuegbareKapaz.Text = xText;
        }

        public void SetLabelRessourcen(string xText)
        {
            this.lblRessourcenAnzahl.Text = xText;
        }

        public void SetProzentValueText(string xText)
        {
            this.lblProz.Text = xText;
        }

        public void SetTime1LabelText(string xText)
        {
            this.lblTime1.Text = xText;
        }

        public void SetTime2LabelText(string xText)
        {
            this.lblTime2.Text = xText;
        }
    }
}
