/*
 * Lets the user pick two colors for one entry: a description label sits above a colored panel that
 * carries an inner label. Clicking the panel or the inner label opens a ColorDialog for the
 * background of both. Clicking the description label opens one for the inner label's text color.
 * After an accepted choice the matching Changed flag is set and the color from before the change
 * is kept in OldBackColor or OldForeColor; this control never resets those flags to false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Das Panel dient zur Farbauswahl fuer Vordergrund und Hintergrund
    /// </summary>
    public partial class lanveNiaFarbpanel : UserControl
    {
        /// <summary>
        /// Backing fields; each setter below also copies its value into the matching child control,
        /// so setting a property updates the display at once.
        /// </summary>
        private string _FarbInnerPanelBezeichnung;
        private Color  _FarbInnerPanelForeColor;
        private Color  _FarbPanelBackColor;
        private string _FarbPanelBezeichnung;
 
        public lanveNiaFarbpanel()
        {
            this.InitializeComponent();
        }

        public ubEnumArbgangZustand ArbgangZustand { get; set; }

        public bool BackColorChanged { get; set; }

        /// <summary>Die Bezeichung welche im Innenpanel des Farbselectors angezeigt wird.</summary>
        /// <value>The farb inner panel bezeichnung.</value>
        public string FarbInnerPanelBezeichnung 
        {
            get
            {
                return this._FarbInnerPanelBezeichnung;
            }

            set
            {
                this._FarbInnerPanelBezeichnung = value;
                this.llbInnerPanel.Text = this.FarbInnerPanelBezeichnung;
            }
        }

        /// <summary>Die Schriftfarbe des Innenpanels</summary>
        /// <value>The farb inner panel fore color.</value>
        public Color FarbInnerPanelForeColor
        {
            get
            {
                return this._FarbInnerPanelForeColor;
            }

            set
            {
                this._FarbInnerPanelForeColor = value;
                // Farbe Laden
                this.llbInnerPanel.ForeColor = this._FarbInnerPanelForeColor;
            }
        }

        /// <summary>Hintergrund-Farbe des Hauptpanels</summary>
        /// <value>The farb panel back color.</value>
        public Color FarbPanelBackColor
        {
            get
            {
                return this._FarbPanelBackColor;
            }
            set
            {
                // Panel and inner label get the same back color so the label blends into the
                // panel.
                this._FarbPanelBackColor = value;      
                this.farbPanel.BackColor     = this._FarbPanelBackColor;
                this.llbInnerPanel.BackColor = this.farbPanel.BackColor;
            }
        }

        public string FarbPanelBezeichnung
        {
            get
            {
                return this._FarbPanelBezeichnung;
            }
            set
            {
                this._FarbPanelBezeichnung = value;

                this.lblBeschreibung.Text = this.FarbPanelBezeichnung;
            }
        }

        [System.ComponentModel.Category("Behavior")]
        [System.ComponentModel.Description("Nummer Farbauswahl")]
        public int FarbPanelNr { get; set; }

        public bool ForeColorChanged { get; set; }

        public Color OldBackColor { get; set; }

        public Color OldForeColor { get; set; }

        private void FarbPanelClick(object xSender, EventArgs xE)
        {
            // Taken from the inner label, which Load and the FarbPanelBackColor setter keep equal
            // to the panel color. A cancelled dialog returns before anything is stored, leaving
            // flag and old color as they were.
            Color oldColor = this.llbInnerPanel.BackColor;

            var xColorDialog = new ColorDialog
            {
                Color = this.farbPanel.BackColor
            };

            if (xColorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.farbPanel.BackColor = xColorDialog.Color;
            this.FarbPanelBackColor = xColorDialog.Color;
            this.llbInnerPanel.BackColor = xColorDialog.Color;
            this.BackColorChanged = true;
            // OldBackColor holds the color before the latest accepted change; after two accepted
            // changes it is the color set by the first, not the one shown at load.
            this.OldBackColor = oldColor;
        }

        private void LblBeschreibungClick(object xSender, EventArgs xE)
        {
            // Edits the inner label's text color, not the description label's own color, although
            // the description label is what the user clicks.
            Color oldColor = this.llbInnerPanel.ForeColor;

            var xColorDialog = new ColorDialog
            {
                Color = this.llbInnerPanel.ForeColor
            };

            if (xColorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.llbInnerPanel.ForeColor = xColorDialog.Color;
            this.FarbInnerPanelForeColor = xColorDialog.Color;
            this.ForeColorChanged = true;

            this.OldForeColor = oldColor;
        }

        private void LeitstandFarbpanelLoad(object xSender, EventArgs xE)
        {
            // Runs when the control is loaded. Both labels get FarbPanelBezeichnung, so any text
            // set earlier through FarbInnerPanelBezeichnung is replaced.
            this.llbInnerPanel.BackColor = this.farbPanel.BackColor;

            this.lblBeschreibung.Text = this.FarbPanelBezeichnung;
            this.llbInnerPanel.Text = this.FarbPanelBezeichnung;
        }

        /// <summary>
        /// Same as clicking the panel, since the inner label covers part of it and a click on the
        /// label does not reach the panel's handler.
        /// </summary>
        private void LlbInnerPanelClick(object xSender, EventArgs xE)
        {
            Color oldColor = this.llbInnerPanel.BackColor;

            var xColorDialog = new ColorDialog
            {
                Color = this.farbPanel.BackColor
            };

            if (xColorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            this.farbPanel.BackColor = xColorDialog.Color;
            this.FarbPanelBackColor = xColorDialog.Color;
            this.llbInnerPanel.BackColor = xColorDialog.Color;
            this.BackColorChanged = true;

            this.OldBackColor = oldColor;
        }
    }
}
