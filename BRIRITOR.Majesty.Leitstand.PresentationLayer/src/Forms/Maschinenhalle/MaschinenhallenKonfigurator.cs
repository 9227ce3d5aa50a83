/*
 * Lets the user edit machine hall layouts. The top grid is bound to the saved hall list in
 * SettingsHelper. Selecting a row opens a lanveNiaMaschinenHalleConfigHolder window owned by this
 * form and loads that hall into it. Tools from the list view (rich-text label, image) and cost
 * centers from the lower grid are prepared here and handed to that window through its current*
 * fields. Saving reads the window's panels back into a new ubBoMaschinenhalle, replaces the
 * same-named entry in the setting list, writes the XML and refreshes open hall views.
 * _CurrentMaschinenHallenHolder is the shared state that nearly every handler checks before
 * acting.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using ubEnumerations = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.Maschinenhalle;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using System.Reflection;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle
{
    [SuppressMessage("ReSharper", "LocalizableElement")]
    public partial class MaschinenhallenKonfigurator : lanveNiaForm
    {
        #region Fields

        /// <summary>
        /// Shows the empty-name message next to txtTitle in tsSave_Click. It is cleared once a save
        /// passes validation.
        /// </summary>
        readonly ErrorProvider _ErrorTxtName = new ErrorProvider();

        /// <summary>
        /// The holder window being edited, set by tsAdd_Click and refDataGridView_SelectionChanged.
        /// It stays null until a hall is added or selected, and handlers that need it return early
        /// while it is null.
        /// </summary>
        private lanveNiaMaschinenHalleConfigHolder _CurrentMaschinenHallenHolder;

        /// <summary>
        /// Field picker shown by cmdVariablerText_Click; its tree nodes are what rtText_DragDrop
        /// accepts. It is created here and recreated once it has been disposed.
        /// </summary>
        private lanveNiaMaschinenhallenKonfigBOAuswahl _ConfigBOAuswahl =
            new lanveNiaMaschinenhallenKonfigBOAuswahl();

        #endregion Fields

        #region Constructors

        public MaschinenhallenKonfigurator()
        {
            // Must run first: every handler attached below needs the designer-created grids,
            // editor and list view to exist.
            InitializeComponent();

            // Loads the saved halls before binding, so the top grid opens with the persisted list.
            // tsDelete_Click and tsSave_Click later change that same setting list.
            SettingsHelper.LoadMaschinenhallenSettingFromXML();
            lanveNiaBrowseGridMaschinenhallen.RefList = SettingsHelper.MaschinenhalleSetting.ListMaschinenhallen;
            lanveNiaBrowseGridMaschinenhallen.RefDataGridView.SelectionChanged += refDataGridView_SelectionChanged;

            // The lower grid lists cost centers. When a drag enters it, refDataGridView_DragEnter
            // records the grid's current row on the holder as the machine to place.
            lanveNiaBrowseGridMaschinenAuswahl.RefList = DataStoreManager.KostenstellenList;
            lanveNiaBrowseGridMaschinenAuswahl.DragDropAllowed = true;
            lanveNiaBrowseGridMaschinenAuswahl.RefDataGridView.AllowDrop = true;
            lanveNiaBrowseGridMaschinenAuswahl.RefDataGridView.DragEnter += refDataGridView_DragEnter;
            lanveNiaBrowseGridMaschinenAuswahl.RefDataGridView.SelectionChanged +=
                lanveNiaBrowseGridMaschinenAuswahl_SelectionChanged;
            lanveNiaBrowseGridMaschinenAuswahl.DragDropReorderAllowed = false;


            // Both the editor and its inner RichTextBox accept drops; the inner box handles them
            // to insert field placeholders. Its TextChanged pushes each edit into the label object
            // held in its Tag.
            rtText.ContainedRichTextBox.AllowDrop = true;
            rtText.AllowDrop = true;
            rtText.ContainedRichTextBox.DragEnter += rtText_DragEnter;
            rtText.ContainedRichTextBox.DragDrop += rtText_DragDrop;
            rtText.ContainedRichTextBox.Text = string.Empty;
            rtText.ContainedRichTextBox.TextChanged += ContainedRichTextBox_TextChanged;

            // Single selection lets ItemDrag and SelectedIndexChanged treat index 0 as the one
            // chosen tool.
            listViewWerkzeuge.MultiSelect = false;

            // Both boxes start checked. No holder exists yet at this point, so the CheckedChanged
            // handlers return early and touch no panel.
            chkFillBorderWithColor.Checked = true;
            chkShowBorder.Checked = true;
        }




        #endregion Constructors

        #region Properties

        /// <summary>
        /// Setting this changes the checkbox, which raises CheckedChanged and so updates the
        /// current machine panel, if there is one.
        /// </summary>
        public bool FillBorderWithColor
        {
            get => chkFillBorderWithColor.Checked;
            set => chkFillBorderWithColor.Checked = value;
        }

        public bool ShowBorder
        {
            get => chkShowBorder.Checked;
            set => chkShowBorder.Checked = value;
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The panel's BackColor doubles as the stored flag: tsSave_Click saves FillBorderWithColor
        /// as BackColor != Transparent. Checked fills the panel with the Terminiert state color;
        /// unchecked makes it transparent.
        /// </summary>
        private void chkFillBorderWithColor_CheckedChanged(object xSender, EventArgs e)
        {
            if (_CurrentMaschinenHallenHolder?.currentMaschpanel == null)
            { return; }

            _CurrentMaschinenHallenHolder.currentMaschpanel.BackColor = chkFillBorderWithColor.Checked
                ? ZustandsUndAktionsFarbenManager.GetZustandsFarbe(ubEnumerations.ubEnumArbgangZustand.Terminiert, false).Farbe
                : Color.Transparent;
        }

        /// <summary>
        /// tsSave_Click reads ShowBorder back as BorderStyle != None, so this border style is what
        /// gets persisted.
        /// </summary>
        private void chkShowBorder_CheckedChanged(object xSender, EventArgs e)
        {
            if (_CurrentMaschinenHallenHolder?.currentMaschpanel == null)
            { return; }

            _CurrentMaschinenHallenHolder.currentMaschpanel.BorderStyle = chkShowBorder.Checked
                ? BorderStyle.FixedSingle
                : BorderStyle.None;
        }

        /// <summary>
        /// The button itself shows the picked color. The holder's BackColor is what tsSave_Click
        /// converts into the hall's BackgroundColor. Cancelling the dialog leaves both unchanged.
        /// </summary>
        private void cmdHintergrund_Click(object xSender, EventArgs e)
        {
            var cd = new ColorDialog();

            if (cd.ShowDialog() != DialogResult.OK)
            { return; }
            cmdHintergrund.BackColor = cd.Color;
            if (_CurrentMaschinenHallenHolder == null)
            { return; }
            _CurrentMaschinenHallenHolder.BackColor = cd.Color;
        }

        /// <summary>
        /// Writing the path into txtBildpfad raises its TextChanged. That path is also the
        /// ImageLocation given to a new picture when the Bild tool is dragged.
        /// </summary>
        private void cmdSelectImage_Click(object xSender, EventArgs e)
        {
            var openFileDlg = new OpenFileDialog {Title = "Bild wählen"};
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                txtBildpfad.Text = openFileDlg.FileName;
            }
            openFileDlg.Dispose();
        }

        /// <summary>
        /// Reuses the open picker unless it was disposed, and reloads its tree from ubBoArbeitsgang
        /// on every click. TopMost keeps it above the holder window while nodes are dragged into
        /// rtText.
        /// </summary>
        private void cmdVariablerText_Click(object xSender, EventArgs e)
        {
            if (_ConfigBOAuswahl == null || _ConfigBOAuswahl.IsDisposed)
            {
                _ConfigBOAuswahl = new lanveNiaMaschinenhallenKonfigBOAuswahl();
            }
            _ConfigBOAuswahl.RefTreeView.LoadTreeView(typeof(ubBoArbeitsgang), false);

            _ConfigBOAuswahl.TopMost = true;
            _ConfigBOAuswahl.Show();
        }

        /// <summary>
        /// Runs only when the sender's Tag is exactly a ubSizeableRTF; the GetType comparison
        /// rejects subclasses. Every keystroke then copies the full RTF into that label.
        /// </summary>
        private void ContainedRichTextBox_TextChanged(object xSender, EventArgs e)
        {
            if (!(xSender is RichTextBox richTextBox) || richTextBox.Tag == null ||
                richTextBox.Tag.GetType() != typeof(ubSizeableRTF))
            { return; }
            ((ubSizeableRTF)richTextBox.Tag).Rtf = richTextBox.Rtf;
        }

        /// <summary>
        /// Copy is allowed so the list view accepts its own item drags.
        /// </summary>
        private void listViewWerkzeuge_DragEnter(object xSender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void listViewWerkzeuge_DragOver(object xSender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Builds the control to be placed before the drag starts. The new control is stored on the
        /// holder's fields, while the drag data carries only the selected list items.
        /// </summary>
        private void listViewWerkzeuge_ItemDrag(object xSender, ItemDragEventArgs e)
        {
            if (_CurrentMaschinenHallenHolder == null)
            { return; }

            if (_CurrentMaschinenHallenHolder != null)
            {
                // Clears any selected machine panel, so the checkboxes stop applying to it during
                // the new placement.
                _CurrentMaschinenHallenHolder.currentMaschpanel = null;
            }
            // A tool is identified by its item text, which must match the designer's two items,
            // "Label" and "Bild". A label starts at 100x20 with the editor's current RTF.
            if (listViewWerkzeuge.SelectedItems[0].Text == "Label")
            {
                var rtf = new ubSizeableRTF
                {
                    Size = new Size(100, 20),
                    Rtf = rtText.ContainedRichTextBox.Rtf,
                    ScrollBars = RichTextBoxScrollBars.None,
                    WordWrap = false
                };

                _CurrentMaschinenHallenHolder.currentRTF = rtf;
            }
            // A picture starts at 100x100 and stretches the image found at the current txtBildpfad
            // path.
            if (listViewWerkzeuge.SelectedItems[0].Text == "Bild")
            {
                var sp = new ubSizeablePictureBox
                {
                    ImageLocation = txtBildpfad.Text,
                    SizeMode = PictureBoxSizeMode.StretchImage,
                    Size = new Size(100, 100)
                };
                _CurrentMaschinenHallenHolder.currentImage = sp;
            }

            // WinForms DoDragDrop does not return until the drop completes or is cancelled.
            listViewWerkzeuge.DoDragDrop(listViewWerkzeuge.SelectedItems, DragDropEffects.Copy);
        }

        /// <summary>
        /// Taking focus on hover activates this form while the pointer is over it. tabControl1,
        /// toolStrip1, wizardTabControlTools and the form itself do the same.
        /// </summary>
        private void listViewWerkzeuge_MouseEnter(object xSender, EventArgs e)
        {
            Focus();
        }

        /// <summary>
        /// List position equals tab position: selecting "Label" (index 0) shows tabPageLabel, and
        /// "Bild" (index 1) shows tabPageBild. An empty selection during a change is ignored.
        /// </summary>
        private void listViewWerkzeuge_SelectedIndexChanged(object xSender, EventArgs e)
        {
            if (listViewWerkzeuge.SelectedIndices.Count == 0)
            { return; }
            wizardTabControlTools.SelectedIndex = listViewWerkzeuge.SelectedIndices[0];
        }

        /// <summary>
        /// Closes only owned windows whose type is exactly lanveNiaMaschinenHalleConfigHolder;
        /// other owned forms are left open.
        /// </summary>
        private void MaschinenhallenKonfigurator_FormClosing(object xSender, FormClosingEventArgs e)
        {
            foreach (Form frm in OwnedForms)
            {
                if (frm.GetType() != typeof(lanveNiaMaschinenHalleConfigHolder))
                {
                    continue;
                }
                frm.Close();
            }
        }

        private void MaschinenhallenKonfigurator_MouseEnter(object xSender, EventArgs e)
        {
            Focus();
        }

        /// <summary>
        /// No holder, or a pending label or image from a tool drag, means no cost center may be
        /// taken; the drag is refused with Effect None.
        /// </summary>
        private void refDataGridView_DragEnter(object xSender, DragEventArgs e)
        {
            if (_CurrentMaschinenHallenHolder == null || _CurrentMaschinenHallenHolder.currentLabel != null ||
                _CurrentMaschinenHallenHolder.currentImage != null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            if (lanveNiaBrowseGridMaschinenAuswahl.RefDataGridView.CurrentCell == null)
            {
                _CurrentMaschinenHallenHolder.currentKostst = null;
                return;
            }

            // The row lookup throws when there is no usable row. It is caught and treated like an
            // empty or non-cost-center row, which clears currentKostst.
            ubBoKostst kst;
            try
            {
                kst = lanveNiaBrowseGridMaschinenAuswahl.RefDataGridView
                    .Rows[lanveNiaBrowseGridMaschinenAuswahl.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as
                    ubBoKostst;
            }
            catch (Exception)
            {
                kst = null;
            }

            if (kst == null)
            {
                _CurrentMaschinenHallenHolder.currentKostst = null;
                return;
            }

            if (_CurrentMaschinenHallenHolder == null)
            { return; }

            _CurrentMaschinenHallenHolder.currentKostst = kst;
        }

        /// <summary>
        /// Switching halls first closes every open holder window, so at most one editor window is
        /// opened from this path.
        /// </summary>
        private void refDataGridView_SelectionChanged(object xSender, EventArgs e)
        {
            foreach (Form frm in OwnedForms)
            {
                if (frm.GetType() != typeof(lanveNiaMaschinenHalleConfigHolder))
                {
                    continue;
                }
                frm.Close();
            }

            // With no current cell, the lookup throws and is caught as null. In that case the
            // method returns after closing the old windows and opens none.
            ubBoMaschinenhalle maschHalle;
            try
            {
                maschHalle = lanveNiaBrowseGridMaschinenhallen.RefDataGridView
                    .Rows[lanveNiaBrowseGridMaschinenhallen.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as
                    ubBoMaschinenhalle;
            }
            catch (Exception)
            {
                maschHalle = null;
            }

            if (maschHalle == null)
            { return; }

            // Owner = this ties the window to this form's OwnedForms, which the close loops above
            // and in FormClosing walk.
            var maschHolder = new lanveNiaMaschinenHalleConfigHolder
            {
                Owner = this,
                refKonfigurator = this
            };

            maschHolder.Show();
            maschHolder.loadItems(maschHalle);

            // The holder becomes current only after its items are loaded. Setting txtTitle last
            // raises txtTitle_TextChanged, which sets the window caption and writes the same name
            // back to the selected row.
            _CurrentMaschinenHallenHolder = maschHolder;
            txtTitle.Text = maschHalle.Hallenname;
        }

        #endregion Methods

        /// <summary>
        /// Accepts only TreeNode data, such as nodes from the field picker. The node text is
        /// inserted at the caret wrapped in square brackets.
        /// </summary>
        private void rtText_DragDrop(object xSender, DragEventArgs xE)
        {
            TreeNode item = xE.Data.GetData(typeof(TreeNode)) as TreeNode;
            if (item == null)
            { return; }

            string strNode = item.Text;
            // A ".Item." segment after the first character triggers a prompt for the element
            // number, which replaces that segment. If the dialog is cancelled, the node text is
            // inserted unchanged.
            if (strNode.IndexOf(".Item.", StringComparison.Ordinal) > 0)
            {
                var elementAbfrage = new lanveNiaListItemAbfrage();
                if (elementAbfrage.ShowDialog() == DialogResult.OK)
                {
                    strNode = strNode.Replace(".Item.", $".{elementAbfrage.ElementNum}");
                }
            }

            rtText.ContainedRichTextBox.SelectedText = $"[{strNode}]";
            rtText.ContainedRichTextBox.SelectionStart = rtText.Text.Length;
            rtText.Focus();
        }

        private void rtText_DragEnter(object xSender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void tabControl1_MouseEnter(object xSender, EventArgs e)
        {
            Focus();
        }

        private void toolStrip1_MouseEnter(object xSender, EventArgs e)
        {
            Focus();
        }

        /// <summary>
        /// The blank hall goes into the grid's list right away but is written to XML only by
        /// tsSave_Click. The new holder starts empty and becomes the current one.
        /// </summary>
        private void tsAdd_Click(object xSender, EventArgs xE)
        {
            ubBoMaschinenhalle maschHalle = new ubBoMaschinenhalle();
            lanveNiaBrowseGridMaschinenhallen.RefList.Add(maschHalle);
            lanveNiaBrowseGridMaschinenhallen.LastRow();

            var maschHolder = new lanveNiaMaschinenHalleConfigHolder {Owner = this};
            _CurrentMaschinenHallenHolder = maschHolder;
            maschHolder.refKonfigurator = this;
            maschHolder.Show();

            // Clearing the title raises txtTitle_TextChanged, which blanks the holder caption and
            // the current row's name.
            txtTitle.Text = string.Empty;
        }

        /// <summary>
        /// Deletion matches by name, so every hall sharing the selected row's name is removed. The
        /// list is then rebound, saved to XML and the current holder window closed.
        /// </summary>
        private void tsDelete_Click(object xSender, EventArgs e)
        {
            ubBoMaschinenhalle maschHalle;
            try
            {
                maschHalle = lanveNiaBrowseGridMaschinenhallen.RefDataGridView
                    .Rows[lanveNiaBrowseGridMaschinenhallen.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as
                    ubBoMaschinenhalle;
            }
            catch (Exception)
            {
                maschHalle = null;
            }

            if (maschHalle == null)
            { return; }
            SettingsHelper.MaschinenhalleSetting.ListMaschinenhallen.RemoveAll(f => f.Hallenname == maschHalle.Hallenname);
            lanveNiaBrowseGridMaschinenhallen.RefList = SettingsHelper.MaschinenhalleSetting.ListMaschinenhallen;
            SettingsHelper.SetMaschinenhallenSetting2XML();
            _CurrentMaschinenHallenHolder?.Close();
            // Autostart entries are keyed "lanveNiaMaschinenHalleHolder;" plus the hall name, for
            // example "lanveNiaMaschinenHalleHolder;Halle A". The matching entry is removed when
            // present.
            if (SettingsHelper.ExtSetting.AutostartForms.IndexOf(
                    $"{nameof(lanveNiaMaschinenHalleHolder)};{maschHalle.Hallenname}") != -1)

            {
                SettingsHelper.ExtSetting.AutostartForms.Remove(
                    $"{nameof(lanveNiaMaschinenHalleHolder)};{maschHalle.Hallenname}");
            }
        }

        /// <summary>
        /// Requires a current holder and a non-empty title; otherwise nothing is saved.
        /// </summary>
        private void tsSave_Click(object xSender, EventArgs e)
        {
            if (_CurrentMaschinenHallenHolder == null)
            { return; }

            if (txtTitle.Text == string.Empty)
            {
                _ErrorTxtName.SetError(txtTitle, "Name darf nicht leer sein!");
                return;
            }

            // Counts machine panels without a Tag. Only exact ubSizeablePanel instances are
            // counted, so subclasses are ignored.
            int iIlleg = 0;
            foreach (Control ctrl in _CurrentMaschinenHallenHolder.Controls)
            {
                if (ctrl.GetType() == typeof(ubSizeablePanel) &&
                    (ctrl as ubSizeablePanel)?.Tag == null)
                { iIlleg++; }
            }

            // On OK, untagged panels are left out of the saved hall because the build loop below
            // skips them. Cancel aborts the whole save.
            if (iIlleg > 0)
            {
                if (MessageBox.Show(
                        $"Achtung, bei {iIlleg} Containern wurde keine Kostenstellenreferenz gefunden. Mit OK werden diese auomatisch entfernt, mit Abbrechen wird der Speichervorgang abgebrochen",
                        "Fehlende Kostenstellenreferenz",
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question) == DialogResult.Cancel)
                { return; }
            }

            _ErrorTxtName.Clear();
            ubBoMaschinenhalle maschinenHalle = new ubBoMaschinenhalle
            {
                Hallenname = txtTitle.Text,
                BackgroundColor = ubColorConverter.ColorAsUbColor(_CurrentMaschinenHallenHolder.BackColor)
            };
            // Saves only panels whose Tag is exactly a ubBoKostst. The border and fill flags are
            // read back from BorderStyle and BackColor, as set by the checkbox handlers.
            foreach (Control ctrl in _CurrentMaschinenHallenHolder.Controls)
            {
                if (ctrl.GetType() == typeof(ubSizeablePanel) &&
                    (ctrl as ubSizeablePanel)?.Tag != null &&
                    (ctrl as ubSizeablePanel).Tag.GetType() == typeof(ubBoKostst))
                {
                    ubBoMaschinenhallenItem item = new ubBoMaschinenhallenItem
                    {
                        KoststID = ((ctrl as ubSizeablePanel).Tag as ubBoKostst)?.KoststID,
                        Position = ctrl.Location,
                        Size = ctrl.Size,
                        ShowBorder = (ctrl as ubSizeablePanel).BorderStyle != BorderStyle.None,
                        FillBorderWithColor = (ctrl as ubSizeablePanel).BackColor != Color.Transparent
                    };

                    // Child controls are sorted by exact type into labels, RTF texts and pictures,
                    // each keeping its location and size. Child controls of any other type are not
                    // saved.
                    foreach (Control ctrlchild in ctrl.Controls)
                    {
                        if (ctrlchild.GetType() == typeof(ubSizeableLabel))
                        {
                            ubBoMaschinenhallenItemLabels ubBoMaschinenhallenItemLabels =
                                new ubBoMaschinenhallenItemLabels
                                {
                                    LabelText = (ctrlchild as ubSizeableLabel)?.Text,
                                    Position = ctrlchild.Location,
                                    Size = ctrlchild.Size
                                };
                            item.MaschinenhallenItemLabels.Add(ubBoMaschinenhallenItemLabels);
                        }

                        if (ctrlchild.GetType() == typeof(ubSizeableRTF))
                        {
                            ubBoMaschinenhallenItemRTFS ubMaschinenhallenItemRtfse = new ubBoMaschinenhallenItemRTFS
                            {
                                RtfText = (ctrlchild as ubSizeableRTF)?.Rtf,
                                Position = ctrlchild.Location,
                                Size = ctrlchild.Size
                            };
                            item.MaschinenhallenItemRTFS.Add(ubMaschinenhallenItemRtfse);
                        }

                        if (ctrlchild.GetType() == typeof(ubSizeablePictureBox))
                        {
                            ubBoMaschinenhallenItemPictureBox ubMaschinenhallenItemPictureBox =
                                new ubBoMaschinenhallenItemPictureBox
                                {
                                    ImagePath = (ctrlchild as ubSizeablePictureBox)?.ImageLocation,
                                    Position = ctrlchild.Location,
                                    Size = ctrlchild.Size,
                                };
                            item.MaschinenhallenItemPictureBoxes.Add(ubMaschinenhallenItemPictureBox);
                        }
                    }

                    maschinenHalle.MaschinenItems.Add(item);
                }
            }

            // The hall name is the key: an entry with the same name is replaced; otherwise the
            // hall is appended. The list is then written to XML.
            ubBoMaschinenhalle maschHalle =
                SettingsHelper.MaschinenhalleSetting.ListMaschinenhallen.FirstOrDefault(f =>
                    f.Hallenname == maschinenHalle.Hallenname);
            if (maschHalle != null)
            {
                SettingsHelper.MaschinenhalleSetting.ListMaschinenhallen.Remove(maschHalle);
            }

            SettingsHelper.MaschinenhalleSetting.ListMaschinenhallen.Add(maschinenHalle);
            SettingsHelper.SetMaschinenhallenSetting2XML();
            NotificationManager.ShowNotification("Hallenplan wurde gespeichert!", ubEnumerations.ubEnumHinweisArt.AllgemeinerHinweis, false);

            // Each open hall view is refreshed through reflection. GetMethod finds only a public
            // doRefresh, and when none exists mi is null and that view is skipped.
            foreach (lanveNiaMaschinenHalleHolder mh in SchedMainManager.ListMaschinenHallen)
            {
                MethodInfo mi = mh.GetType().GetMethod("doRefresh");
                mi?.Invoke(mh, null);
            }
        }

        /// <summary>
        /// Same Tag rule as the RTF handler: a path is applied only when the Tag is exactly a
        /// ubSizeablePictureBox.
        /// </summary>
        private void txtBildpfad_TextChanged(object xSender, EventArgs e)
        {
            if (!(xSender is TextBox textBox) || textBox.Tag == null ||
                textBox.Tag.GetType() != typeof(ubSizeablePictureBox))
            { return; }
            ((ubSizeablePictureBox)textBox.Tag).ImageLocation = textBox.Text;
        }

        /// <summary>
        /// Mirrors the title into the holder caption and into the selected row's hall name, then
        /// repaints the grid. With no selected row, only the caption changes.
        /// </summary>
        private void txtTitle_TextChanged(object xSender, EventArgs xE)
        {
            if (_CurrentMaschinenHallenHolder == null)
            { return; }
            _CurrentMaschinenHallenHolder.Text = txtTitle.Text;

            ubBoMaschinenhalle maschHalle;
            try
            {
                maschHalle = lanveNiaBrowseGridMaschinenhallen.RefDataGridView
                    .Rows[lanveNiaBrowseGridMaschinenhallen.RefDataGridView.CurrentCell.RowIndex].DataBoundItem as
                    ubBoMaschinenhalle;
            }
            catch (Exception)
            {
                maschHalle = null;
            }

            if (maschHalle == null)
            { return; }
            maschHalle.Hallenname = txtTitle.Text;
            lanveNiaBrowseGridMaschinenhallen.Refresh();
        }

        /// <summary>
        /// Selecting another cost center clears the holder's selected machine panel, so the border
        /// checkboxes no longer affect that panel.
        /// </summary>
        private void lanveNiaBrowseGridMaschinenAuswahl_SelectionChanged(object xSender, EventArgs xE)
        {
            if (_CurrentMaschinenHallenHolder != null)
            {
                _CurrentMaschinenHallenHolder.currentMaschpanel = null;
            }
        }

        private void wizardTabControlTools_MouseEnter(object xSender, EventArgs xE)
        {
            Focus();
        }
    }
}
