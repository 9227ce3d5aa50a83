/*
 * Fills a fixed-size license dialog from the static ubLicenseManager values: the customer name, an
 * optional expiry line, and a status picture in place of the status label.
 */
using System;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaLicensing : lanveNiaMetroForm
    {

        public lanveNiaLicensing()
        {
            InitializeComponent();

            this.txtLicenseText.Text = ubLicenseManager.CustormerName;

            // DateTime.MinValue counts as no expiry date, so no second line is added.
            if (ubLicenseManager.ExpireDate != DateTime.MinValue)
            {
                this.txtLicenseText.Text += Environment.NewLine +
                    String.Format("Ablaufdatum: {0}", ubLicenseManager.ExpireDate);
            }

            lblLizenzstatus.Text = "Lizenziert";
            // The designer starts the picture hidden and the label visible; this swaps them.
            picLizenz.Visible = true;
            lblLizenzstatus.Visible = false;
        }
    }
}
