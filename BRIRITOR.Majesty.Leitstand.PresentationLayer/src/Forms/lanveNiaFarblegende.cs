/*
 * Fills the legend list once, at construction. It first adds one row per background colour from
 * KapFarbList, labelled and tinted with that colour, and then one row per BA type from
 * BetaufArtList. Each row keeps its colour code or BA type in Tag.
 */
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaFarblegende : BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaForm
    {
        public lanveNiaFarblegende()
        {
            InitializeComponent();

            foreach (var myBoKapfarb in DataStoreManager.KapFarbList)
            {
                // Entries flagged as foreground colours are skipped, so only tintable back colours
                // appear.
                if (!myBoKapfarb.IsForeColor)
                {
                    var myKapFarbenItem = new ListViewItem
                    {
                        Tag = myBoKapfarb.FarbCode,
                        Text = myBoKapfarb.Bezeichnung,
                        BackColor = myBoKapfarb.Farbe
                    };

                    this.listViewFarben.Items.Add(myKapFarbenItem);
                }
            }

            // A null BA list ends the constructor early and leaves only the colour rows.
            if (DataStoreManager.BetaufArtList == null) return;

            foreach (var item in DataStoreManager.BetaufArtList)
            {
                var myBaArtenItem = new ListViewItem
                {
                    Tag = item.Betaufart,
                    Text = "BA-Art: " + item.Betaufart,
                    BackColor = item.BackColor
                };

                this.listViewFarben.Items.Add(myBaArtenItem);
            }
        }
    }
}
