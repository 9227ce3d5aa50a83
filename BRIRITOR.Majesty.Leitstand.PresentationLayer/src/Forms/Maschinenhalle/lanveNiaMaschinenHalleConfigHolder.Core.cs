/*
 * Serves as the editing canvas of a machine hall: loadItems turns each stored machine item into a
 * movable panel holding its labels, RTF text boxes and pictures, and the mouse, drag and key
 * handlers then let the user select, place, copy, paste and delete those controls. Selection is
 * kept in currentObject and currentMaschpanel, and it is mirrored into the configurator window
 * held in refKonfigurator by finding that window's controls by name and filling them. Other code
 * fills the public fields currentKostst, currentLabel, currentRTF and currentImage before a drag
 * enters this form; DragEnter and DragOver position them, and DragDrop places them and then clears
 * all of them. When refKonfigurator is null, clicks and mouse-downs only track the selection and
 * touch no configurator controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.Maschinenhalle;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using System.Linq;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle
{
    public partial class lanveNiaMaschinenHalleConfigHolder : ubControls.lanveNiaForm
    {
        /// <summary>
        /// The control clicked last, which is a panel, label, RTF box or picture box; Delete
        /// removes it and Ctrl+C copies it when it is a panel.
        /// </summary>
        private object currentObject;
        /// <summary>
        /// Configurator window whose tabs, RTF editor, image path box and cost-center grid are
        /// looked up by control name and updated on each selection change.
        /// </summary>
        public MaschinenhallenKonfigurator refKonfigurator;
        /// <summary>
        /// Panel built by Ctrl+C; Ctrl+V adds this same instance, and only the next Ctrl+C builds a
        /// new one.
        /// </summary>
        private object currentObjectCopy;
        /// <summary>
        /// Panel that holds the current selection, or the new panel being dragged in; its Tag holds
        /// the ubBoKostst whose grid row is shown as selected.
        /// </summary>
        public Panel currentMaschpanel;
        /// <summary>
        /// Label, RTF box and picture box waiting to be dropped onto a panel; DragOver moves them
        /// and DragDrop places them and sets them back to null.
        /// </summary>
        public Label currentLabel;
        public ubSizeableRTF currentRTF;
        public PictureBox currentImage;
        /// <summary>
        /// Cost center being dragged in; while it is set and no panel is current, DragEnter creates
        /// a panel for it.
        /// </summary>
        public ubBoKostst currentKostst;
        private List<Panel> MaschpanelList = new List<Panel>();
        public lanveNiaMaschinenHalleConfigHolder()
        {
            // The designer code turns on AllowDrop and wires the drag, key and mouse-down handlers
            // that this class depends on.
            InitializeComponent();
        }
        /// <summary>
        /// Existing controls are not removed, so each call adds one more panel per machine item on
        /// top of whatever the form already shows.
        /// </summary>
        public void loadItems(ubBoMaschinenhalle xMaschinenhalle)
        {
            Text = xMaschinenhalle.Hallenname;
            foreach (ubBoMaschinenhallenItem xMaschinenItem in xMaschinenhalle.MaschinenItems)
            {   
                ubSizeablePanel trena = new ubSizeablePanel();
                // Panel
                trena.Size = xMaschinenItem.Size;
                // Border and fill are stored only as control state; object_Click reads them back
                // as BorderStyle != None and BackColor != Transparent to set the configurator's
                // two flags.
                if (xMaschinenItem.ShowBorder)
                {
                    trena.BorderStyle = BorderStyle.FixedSingle;
                }
                if (xMaschinenItem.FillBorderWithColor)
                {
                    // The fill uses the state color of Freigegeben, the same color DragEnter gives
                    // to new panels.
                    trena.BackColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Freigegeben, false).Farbe;
                }
                else
                {
                    trena.BackColor = Color.Transparent;
                }
                trena.Location = xMaschinenItem.Position;
                trena.Click += new EventHandler(object_Click);
                // The Tag is the cost center whose KoststID matches, or null when the list has no
                // match, in which case searchKoststInKonfig clears the grid selection instead of
                // searching.
                trena.Tag = DataStoreManager.KostenstellenList.FirstOrDefault(f => f.KoststID == xMaschinenItem.KoststID);
                Controls.Add(trena);

                foreach (var maschinenhallenLabel in xMaschinenItem.MaschinenhallenItemLabels)
                {
                    ubSizeableLabel trela = new ubSizeableLabel();
                    // PanelLabel                    
                    trela.Size = maschinenhallenLabel.Size;
                    trela.Location = maschinenhallenLabel.Position;
                    trela.Text = maschinenhallenLabel.LabelText;
                    trela.Click += new EventHandler(object_Click);
                    // Setting child index 0 moves the child to the top of the z-order, so each
                    // element added later is drawn over the ones before it.
                    trena.Controls.Add(trela);
                    trena.Controls.SetChildIndex(trela, 0);
                }

                foreach (var maschinenhallenRTF in xMaschinenItem.MaschinenhallenItemRTFS)
                {
                    // RTF
                    ubSizeableRTF rtrtf = new ubSizeableRTF();
                    rtrtf.Size = maschinenhallenRTF.Size;
                    rtrtf.Location = maschinenhallenRTF.Position;
                    rtrtf.WordWrap = false;
                    rtrtf.Click += new EventHandler(object_Click);
                    trena.Controls.Add(rtrtf);
                    trena.Controls.SetChildIndex(rtrtf, 0);
                    // The text is assigned only after the box sits in its panel; DragDrop also
                    // assigns Rtf again after Add, so the content is set once the control has a
                    // parent.
                    rtrtf.Rtf = maschinenhallenRTF.RtfText;
                    rtrtf.ScrollBars = RichTextBoxScrollBars.None;
                    // The canvas shows the text read-only; it is edited in the configurator's
                    // rtText editor, which object_Click fills.
                    rtrtf.ReadOnly = true;
                }

                foreach (var maschinenhallenPictureBox in xMaschinenItem.MaschinenhallenItemPictureBoxes)
                {
                    ubSizeablePictureBox trean = new ubSizeablePictureBox();
                    // Image
                    trean.Size = maschinenhallenPictureBox.Size;
                    trean.Location = maschinenhallenPictureBox.Position;
                    trean.ImageLocation = maschinenhallenPictureBox.ImagePath;
                    trean.SizeMode = PictureBoxSizeMode.StretchImage;
                    trean.Click += new EventHandler(object_Click);
                    trena.Controls.Add(trean);
                    trena.Controls.SetChildIndex(trean, 0);
                }
            }   

            
        }

        /// <summary>
        /// Type checks compare exact types, so a subclass of these controls is not matched. A panel
        /// click copies the border and fill flags into the configurator. An RTF or picture click
        /// switches to the matching tool tab, loads the content and makes the parent panel current.
        /// A label click only updates currentObject before the cost-center grid is synchronized.
        /// </summary>
        private void object_Click(object sender, EventArgs e)
        {
            currentObject = sender;
            if (this.refKonfigurator != null)
            {
                if (this.refKonfigurator != null && currentObject != null && currentObject.GetType() == typeof(ubSizeablePanel))
                {
                    currentMaschpanel = currentObject as ubSizeablePanel;
                    this.refKonfigurator.ShowBorder = (currentObject as ubSizeablePanel).BorderStyle != BorderStyle.None;
                    this.refKonfigurator.FillBorderWithColor = (currentObject as ubSizeablePanel).BackColor != Color.Transparent;
                }

                if (currentObject != null && currentObject.GetType() == typeof(ubSizeableRTF))
                {
                    // Find searches all nested controls by name; when a control is not found, its
                    // step is skipped and the rest still runs.
                    Control[] tabControl = this.refKonfigurator.Controls.Find("wizardTabControlTools", true);
                    Control[] tabPage = this.refKonfigurator.Controls.Find("tabPageLabel", true);
                    if (tabControl.Count() > 0 && tabPage.Count() > 0)
                    {
                        (tabControl[0] as TabControl).SelectedTab = tabPage[0] as TabPage;
                    }
                    // The editor and the box it contains get the clicked RTF box as their Tag,
                    // which links them back to the control the text came from.
                    Control[] ubRTFEditor = this.refKonfigurator.Controls.Find("rtText", true);
                    if (ubRTFEditor.Count() > 0)
                    {
                        (ubRTFEditor[0] as ubControls.RTFEditor.ubRTFEditor).ContainedRichTextBox.Tag = currentObject as ubSizeableRTF;
                        (ubRTFEditor[0] as ubControls.RTFEditor.ubRTFEditor).Tag = currentObject as ubSizeableRTF;
                        (ubRTFEditor[0] as ubControls.RTFEditor.ubRTFEditor).ContainedRichTextBox.Rtf = (currentObject as ubSizeableRTF).Rtf;
                    }
                    // Only a parent of the exact type ubSizeablePanel becomes current; otherwise
                    // the previous currentMaschpanel is kept.
                    if ((currentObject as ubSizeableRTF).Parent != null && (currentObject as ubSizeableRTF).Parent.GetType() == typeof(ubSizeablePanel))
                    {
                        currentMaschpanel = (currentObject as ubSizeableRTF).Parent as ubSizeablePanel;
                    }
                }

                if (currentObject != null && currentObject.GetType() == typeof(ubSizeablePictureBox))
                {
                    Control[] tabControl = this.refKonfigurator.Controls.Find("wizardTabControlTools", true);
                    Control[] tabPage = this.refKonfigurator.Controls.Find("tabPageBild", true);
                    if (tabControl.Count() > 0 && tabPage.Count() > 0)
                    {
                        (tabControl[0] as TabControl).SelectedTab = tabPage[0] as TabPage;
                    }
                    Control[] txtBildpfad = this.refKonfigurator.Controls.Find("txtBildpfad", true);
                    if (txtBildpfad.Count() > 0)
                    {
                        (txtBildpfad[0] as ubControls.lanveNiaTextbox).Tag = currentObject as ubSizeablePictureBox;
                        (txtBildpfad[0] as ubControls.lanveNiaTextbox).Text = (currentObject as ubSizeablePictureBox).ImageLocation;
                    }
                    if ((currentObject as ubSizeablePictureBox).Parent != null && (currentObject as ubSizeablePictureBox).Parent.GetType() == typeof(ubSizeablePanel))
                    {
                        currentMaschpanel = (currentObject as ubSizeablePictureBox).Parent as ubSizeablePanel;
                    }
                }
                // Runs last so the grid search uses the panel chosen in the branches above.
                searchKoststInKonfig();
            }
        }


        /// <summary>
        /// Searches only the direct children of top-level sizeable panels and removes the one that
        /// is the same object reference.
        /// </summary>
        private void removeControl(object xrefControl)
        {
            foreach (Control item in Controls)
            {
                if (item.GetType() == typeof(ubSizeablePanel))
                {
                    for (int i = 0;  i < item.Controls.Count; i++)
                    {
                        if (item.Controls[i] == xrefControl)
                        {
                            item.Controls.RemoveAt(i);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Selects the grid row of the current panel's cost center, or clears the grid selection
        /// when no panel is current or its Tag is not a ubBoKostst.
        /// </summary>
        private void searchKoststInKonfig()
        {
            if (this.refKonfigurator == null)
            {
                return;
            }

            Control[] koststValues = this.refKonfigurator.Controls.Find("lanveNiaBrowseGridMaschinenAuswahl", true);         

            if (this.currentMaschpanel == null || this.currentMaschpanel.Tag == null || this.currentMaschpanel.Tag.GetType() != typeof(ubBoKostst))
            {
                (koststValues[0] as ubControls.lanveNiaBrowseGrid).RefDataGridView.ClearSelection();
                return;
            }

            if (koststValues.Count() > 0 && koststValues.Count() > 0)
            {
                // The panel is saved and restored around the search, so whatever the grid search
                // causes in the configurator cannot leave a different panel current here.
                var lastValue = this.currentMaschpanel;
                (koststValues[0] as ubControls.lanveNiaBrowseGrid).SearchforValue((currentMaschpanel.Tag as ubBoKostst).KoststID, "KoststID", false);
                this.currentMaschpanel = lastValue;
            }
        }


        /// <summary>
        /// Does nothing when nothing is selected; the form gets key input after DragEnter calls
        /// Focus.
        /// </summary>
        private void lanveNiaMaschinenHalleConfigHolder_KeyDown(object sender, KeyEventArgs e)
        {
            if (currentObject == null)
            {
                return;
            }
            if (e.Control && e.KeyCode == Keys.C && currentObject.GetType() == typeof(ubSizeablePanel))
            {
                // The copy is offset by 40 pixels on both axes, for example from (80, 40) to (120,
                // 80), and shares the cost-center Tag of the original.
                currentObjectCopy = new ubSizeablePanel();
                (currentObjectCopy as ubSizeablePanel).Size = (currentObject as ubSizeablePanel).Size;
                (currentObjectCopy as ubSizeablePanel).BorderStyle = (currentObject as ubSizeablePanel).BorderStyle;
                (currentObjectCopy as ubSizeablePanel).Tag = (currentObject as ubSizeablePanel).Tag;
                (currentObjectCopy as ubSizeablePanel).Location = new Point((currentObject as ubSizeablePanel).Location.X + 40, (currentObject as ubSizeablePanel).Location.Y + 40);
                (currentObjectCopy as ubSizeablePanel).Click += new EventHandler(object_Click);
                // Only RTF boxes and picture boxes are recreated as children, each keeping its
                // location relative to the panel.
                foreach (Control control in (currentObject as ubSizeablePanel).Controls)
                {
                    if (control.GetType() == typeof(ubSizeableRTF))
                    {
                        ubSizeableRTF cct = new ubSizeableRTF();
                        cct.Rtf = (control as ubSizeableRTF).Rtf;
                        cct.Size = (control as ubSizeableRTF).Size;
                        cct.Location = (control as ubSizeableRTF).Location;
                        cct.Click += new EventHandler(object_Click);
                        (currentObjectCopy as ubSizeablePanel).Controls.Add(cct);
                    }
                    if (control.GetType() == typeof(ubSizeablePictureBox))
                    {
                        ubSizeablePictureBox cct = new ubSizeablePictureBox();
                        cct.Size = (control as ubSizeablePictureBox).Size;
                        cct.Location = (control as ubSizeablePictureBox).Location;
                        cct.ImageLocation = (control as ubSizeablePictureBox).ImageLocation;
                        cct.Click += new EventHandler(object_Click);
                        (currentObjectCopy as ubSizeablePanel).Controls.Add(cct);
                    }
                }
            }

            if (e.Control && e.KeyCode == Keys.V && currentObjectCopy != null)
            {
                this.Controls.Add(currentObjectCopy as Control);
                (currentObjectCopy as Control).BringToFront();
            }

            // Two removals are needed: the form collection holds the panels, and removeControl
            // handles elements that sit inside a panel.
            if (e.KeyCode == Keys.Delete)
            {           
                this.Controls.Remove(currentObject as Control);
                removeControl(currentObject);
                currentObject = null;
            }
        }

        /// <summary>
        /// Fires only for clicks on the form itself, because clicks on child controls go to those
        /// controls. It clears the selection and empties the configurator fields that were showing
        /// it.
        /// </summary>
        private void lanveNiaMaschinenHalleConfigHolder_MouseDown(object sender, MouseEventArgs e)
        {
            if (currentObject != null && this.refKonfigurator != null)
            {
                if (currentObject.GetType() == typeof(ubSizeablePanel))
                {
                    currentObject = null;
                    currentMaschpanel = null;
                }
                if (currentObject != null && currentObject.GetType() == typeof(ubSizeableRTF))
                {
                    currentObject = null;
                    Control[] ubRTFEditor = this.refKonfigurator.Controls.Find("rtText", true);
                    if (ubRTFEditor.Count() > 0)
                    {
                        (ubRTFEditor[0] as ubControls.RTFEditor.ubRTFEditor).ContainedRichTextBox.Tag = null;
                        (ubRTFEditor[0] as ubControls.RTFEditor.ubRTFEditor).Tag = null;
                        (ubRTFEditor[0] as ubControls.RTFEditor.ubRTFEditor).ContainedRichTextBox.Rtf = string.Empty;
                    }
                }

                if (currentObject != null && currentObject.GetType() == typeof(ubSizeablePictureBox))
                {
                    currentObject = null;
                    Control[] txtBildpfad = this.refKonfigurator.Controls.Find("txtBildpfad", true);
                    if (txtBildpfad.Count() > 0)
                    {
                        (txtBildpfad[0] as ubControls.lanveNiaTextbox).Tag = null;
                        (txtBildpfad[0] as ubControls.lanveNiaTextbox).Text = string.Empty;
                    }
                }
            }


            // With nothing selected, every pending drag field and both configurator inputs are
            // reset.
            if (currentObject == null && this.refKonfigurator != null)
            {
                this.currentKostst = null;
                currentMaschpanel = null;
                currentImage = null;
                currentRTF = null;

                Control[] ubRTFEditor = this.refKonfigurator.Controls.Find("rtText", true);
                if (ubRTFEditor.Count() > 0)
                {
                    (ubRTFEditor[0] as ubControls.RTFEditor.ubRTFEditor).ContainedRichTextBox.Tag = null;
                    (ubRTFEditor[0] as ubControls.RTFEditor.ubRTFEditor).Tag = null;
                    (ubRTFEditor[0] as ubControls.RTFEditor.ubRTFEditor).ContainedRichTextBox.Rtf = string.Empty;
                }

                Control[] txtBildpfad = this.refKonfigurator.Controls.Find("txtBildpfad", true);
                if (txtBildpfad.Count() > 0)
                {
                    (txtBildpfad[0] as ubControls.lanveNiaTextbox).Tag = null;
                    (txtBildpfad[0] as ubControls.lanveNiaTextbox).Text = string.Empty;
                }
            }
            if (this.refKonfigurator != null)
            {
                Control[] koststValues = this.refKonfigurator.Controls.Find("lanveNiaBrowseGridMaschinenAuswahl", true);
                // Redrawing after ClearSelection keeps the grid from still showing the old
                // highlight.
                if (this.currentMaschpanel == null || this.currentMaschpanel.Tag == null || this.currentMaschpanel.Tag.GetType() != typeof(ubBoKostst))
                {

                    (koststValues[0] as ubControls.lanveNiaBrowseGrid).RefDataGridView.ClearSelection();
                    (koststValues[0] as ubControls.lanveNiaBrowseGrid).RefDataGridView.Invalidate();
                }
            }
        }

        /// <summary>
        /// e.X and e.Y are screen coordinates; GetChildAtPoint finds the form's direct child under
        /// the cursor, and a pending element is placed only when that child is a ubSizeablePanel.
        /// </summary>
        private void lanveNiaMaschinenHalleHolder_DragDrop(object sender, DragEventArgs e)
        {
            Control target = this.GetChildAtPoint(this.PointToClient(new Point(e.X, e.Y)));

            if (currentLabel != null && target != null && target.GetType() == typeof(ubSizeablePanel))
            {
                // The drop point is converted to the panel's client coordinates, because the
                // element becomes a child of the panel.
                currentLabel.Location = (target as ubSizeablePanel).PointToClient(new Point(e.X, e.Y));
                currentLabel.Click += new EventHandler(object_Click);
                (target as ubSizeablePanel).Controls.Add(currentLabel);
                (target as ubSizeablePanel).Controls.SetChildIndex(currentLabel, 0);
            }

            if (currentRTF != null && target != null && target.GetType() == typeof(ubSizeablePanel))
            {
                // The RTF content is saved before Add and assigned again after it, so the box
                // keeps its text once it has a parent.
                var currentRTFRTF=currentRTF.Rtf;
                currentRTF.Location = (target as ubSizeablePanel).PointToClient(new Point(e.X, e.Y));
                currentRTF.Click += new EventHandler(object_Click);
                (target as ubSizeablePanel).Controls.Add(currentRTF);
                currentRTF.Rtf= currentRTFRTF; 
                (target as ubSizeablePanel).Controls.SetChildIndex(currentRTF, 0);
            }

            if (currentImage != null && target != null && target.GetType() == typeof(ubSizeablePanel))
            {
                currentImage.Location = (target as ubSizeablePanel).PointToClient(new Point(e.X, e.Y));
                currentImage.Click += new EventHandler(object_Click);
                (target as ubSizeablePanel).Controls.Add(currentImage);
                (target as ubSizeablePanel).Controls.SetChildIndex(currentImage, 0);
            }
            // After each drop every pending field is cleared; a panel created in DragEnter stays
            // where DragOver last moved it.
            this.Refresh();
            this.currentMaschpanel = null;
            this.currentLabel = null;
            this.currentRTF = null;
            this.currentKostst = null;
            this.currentImage = null;
        }

        /// <summary>
        /// Creates the panel for a dragged cost center once, at 400 by 400, using the
        /// configurator's border and fill flags, and adds it right away so DragOver can move it.
        /// </summary>
        private void lanveNiaMaschinenHalleHolder_DragEnter(object sender, DragEventArgs e)
        {
            if (this.currentKostst != null && this.currentMaschpanel == null)
            {
                this.currentMaschpanel = new ubSizeablePanel();
                this.currentMaschpanel.Size = new Size(400, 400);
                if (this.refKonfigurator != null && this.refKonfigurator.ShowBorder)
                {
                    this.currentMaschpanel.BorderStyle = BorderStyle.FixedSingle;
                }
                if (this.refKonfigurator != null && this.refKonfigurator.FillBorderWithColor)
                {
                    this.currentMaschpanel.BackColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(BusinessLayer.ubEnumerations.ubEnumArbgangZustand.Freigegeben, false).Farbe;
                }
                else
                {
                    this.currentMaschpanel.BackColor = Color.Transparent;
                }
                this.currentMaschpanel.Tag = this.currentKostst;
                this.currentMaschpanel.Click += new EventHandler(object_Click);
                this.Controls.Add(this.currentMaschpanel);
                // Index 0 draws the new panel above all existing panels.
                this.Controls.SetChildIndex(this.currentMaschpanel, 0);

            }
            // Copy is one of the effects the tree view offers when it starts the drag, so the drop
            // is accepted.
            e.Effect = DragDropEffects.Copy;
            this.Focus();
            this.Refresh();
        }

        /// <summary>
        /// Moves each pending control so its top-left corner follows the cursor; with the client
        /// area starting at screen point (100, 100), a cursor at (500, 300) gives the location
        /// (400, 200).
        /// </summary>
        private void lanveNiaMaschinenHalleHolder_DragOver(object sender, DragEventArgs e)
        {
            if (this.currentMaschpanel != null)
            {
                this.currentMaschpanel.Location = this.PointToClient(new Point(e.X, e.Y));
            }
            if (this.currentLabel != null)
            {
                this.currentLabel.Location = this.PointToClient(new Point(e.X, e.Y));
            }
            if (this.currentRTF != null)
            {
                this.currentRTF.Location = this.PointToClient(new Point(e.X, e.Y));
            }
            if (this.currentImage != null)
            {
                this.currentImage.Location = this.PointToClient(new Point(e.X, e.Y));
            }
            e.Effect = DragDropEffects.Copy;
        }
    }
}
