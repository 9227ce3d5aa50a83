/*
 * Shows a message as a header bar that the user can expand to reveal a multiline text area with a
 * vertical toolbar. Clicking the header toggles the expanded state and resizes the whole control,
 * so the layout around it grows or shrinks. Each toolbar button has a matching context-menu item:
 * "done" disposes the control, "important" turns the header red, and "search" looks up the
 * message's work step through SearchTimeBarItem.SearchForArbgang. refMeldung must be called before
 * either search action, because both read fields of _refMeldung.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Search;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class CollapsableTextBox : UserControl
    {
        /// <summary>
        /// Message bound by refMeldung; it stays null until that call.
        /// </summary>
        private ubBoMeldung _refMeldung;

        public CollapsableTextBox()
        {
            InitializeComponent();
            // Panel2's height is read while the panel is still laid out, so the control starts at
            // header height only; at design size that is 188 - 162 = 26.
            Height -= splitContainer1.Panel2.Height;
            splitContainer1.Panel2Collapsed = true;
        }

        public void refMeldung(ubBoMeldung xMeldung)
        {
            _refMeldung = xMeldung;
            lblBetreff.Text = "Lieferterminkonflikt bei Betriebsauftrag " + xMeldung.RefArbgang.BetaufItem.Betaufnr;
        }

        private void alsErledigtMarkierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void alsWichtigMarkierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the menu item's check state onto the toolbar button, so both share one flag
            // that drives the header colour.
            tsSetAsImportant.Checked = alsWichtigMarkierenToolStripMenuItem.Checked;
            if (tsSetAsImportant.Checked)
            {
                splitContainer1.Panel1.BackColor = Color.Red;
            }
            else
            {
                splitContainer1.Panel1.BackColor = Color.FromName("GradientInactiveCaption");
            }
        }

        private void arbeitsgangInGrafikSuchenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Takes the order number as a string and the position number from the bound message's
            // work step.
            SearchTimeBarItem.SearchForArbgang(_refMeldung.RefArbgang.BetaufItem.Betaufnr.ToString(), _refMeldung.RefArbgang.Arbposnr, true);
        }

        private void collapseIt()
        {
            if (splitContainer1.Panel2Collapsed)
            {
                splitContainer1.Panel2Collapsed = false;
                // The panel is shown first and then its height is added, so the control grows by
                // exactly the newly visible area.
                Height += splitContainer1.Panel2.Height;
            }
            else
            {
                // The height is subtracted before collapsing, while Panel2 still reports its
                // visible height.
                Height -= splitContainer1.Panel2.Height;
                splitContainer1.Panel2Collapsed = true;
            }

            // Drops the bold style set on the label, so after the first toggle the header stays
            // regular.
            lblBetreff.Font = new Font(lblBetreff.Font.FontFamily, lblBetreff.Font.Size, FontStyle.Regular);
        }

        private void splitContainer1_Panel1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click toggles; right clicks are left to the context menu.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            collapseIt();
        }

        private void tsErledigt_Click(object sender, EventArgs e)
        {
            // Disposing the control also removes it from its parent, so the message disappears
            // from the list.
            Dispose();
        }

        private void tsSearchArbgang_Click(object sender, EventArgs e)
        {
            SearchTimeBarItem.SearchForArbgang(_refMeldung.RefArbgang.BetaufItem.Betaufnr.ToString(), _refMeldung.RefArbgang.Arbposnr, true);
        }

        private void tsSetAsImportant_Click(object sender, EventArgs e)
        {
            if (tsSetAsImportant.Checked)
            {
                splitContainer1.Panel1.BackColor = Color.Red;
            }
            else
            {
                splitContainer1.Panel1.BackColor = Color.FromName("GradientInactiveCaption");
            }
        }

        private void lanveNiaLabel2_Click(object sender, EventArgs e)
        {
            collapseIt();
        }

        private void lanveNiaLabel1_Click(object sender, EventArgs e)
        {
            // The label sits on top of the header panel and would take the click, so it toggles
            // too.
            collapseIt();
        }
    }
}
