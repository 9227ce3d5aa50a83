/*
 * Lets the user build two custom toolbars from a generated catalogue of functions and writes the
 * result back to the external settings. On Load, the two working lists are filled from the
 * settings lists that match the toolbar kind, the catalogue is built from four enumerations, and
 * the three grids are bound. The catalogue grid gets a sorted copy, while the two toolbar grids
 * are bound to the working lists themselves. The add, remove and picture buttons act on whichever
 * tab ("Leiste 1" or "Leiste 2") is selected, and each reads the row of the first selected cell.
 * Saving writes both grids' lists back to the settings and closes the form, so list membership in
 * the settings changes only on that click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>Das Formular zur Konfiguration der Benutzerdefinierten Toolstripfunktionen (Symbole und Inhalt).</summary>
    public class lanveNiaUserToolstripConfig : lanveNiaMetroForm
    {
        #region private Felder

        /// <summary>Externes Setting - Einstellungen (Wird in der SchedMain Form initialisiert).</summary>
        private readonly externalSetting _RefSetting;

        /// <summary>Die Toolstrip - Angebotsliste.</summary>
        private readonly List<ubBoFunktionen> _UserDefinedAngebotList = new List<ubBoFunktionen>();

        /// <summary>Die Toolstrip - Funktionsliste Leiste 1.</summary>
        private readonly List<ubBoFunktionen> _UserDefinedList = new List<ubBoFunktionen>();

        /// <summary>Die Toolstrip - Funktionsliste Leiste 2.</summary>
        private readonly List<ubBoFunktionen> _UserDefinedList2 = new List<ubBoFunktionen>();

        /// <summary>Die Art der Werkzeugleiste.</summary>
        private readonly ubEnumUserToolStripArt _ToolStripArt;

        #endregion private Felder

        #region public Methods

        /// <summary>Konstruktor.</summary>
        /// <param name="xToolStripArt">Die Toolstrip - Art.</param>
        /// <param name="xRefSetting">Die Toolstrip - externe Einstellungen.</param>
        public lanveNiaUserToolstripConfig(ubEnumUserToolStripArt xToolStripArt, externalSetting xRefSetting = null)
        {
            // Creates all controls and wires their click handlers and the Load handler. The fields
            // below therefore exist before any handler can run.
            InitializeComponent();

            // If no settings object is passed, the form reads from and writes to
            // SettingsHelper.ExtSetting, the same object the "Normal" branch of TsSaveClick writes
            // to.
            _RefSetting = xRefSetting ?? SettingsHelper.ExtSetting;

            // Stored once and read both in Load and in Save, so the form loads and saves the same
            // pair of lists.
            _ToolStripArt = xToolStripArt;
        }

        #endregion public Methods

        #region Private Methods

            /// <summary>Übernommen eines ausgewählten Angebots in die Benutzerdefinierten Funktionen.</summary>
            private void CmdAddClick(object xSender, EventArgs xE)
            {
                // Only the first selected cell counts; its row index selects the bound object.
                // With nothing selected, nothing is added.
                if (lanveNiaBrowseGridAngebot.RefDataGridView.SelectedCells.Count == 0) return;

                ubBoFunktionen function = lanveNiaBrowseGridAngebot.RefDataGridView.Rows[lanveNiaBrowseGridAngebot.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoFunktionen;

                // The as cast yields null for a row that isn't bound to a ubBoFunktionen, and such
                // rows are ignored.
                if (function == null) return;

                // Each tab is checked with its own if. Only the selected tab's list is changed,
                // and if neither tab is selected nothing happens.
                if (tabControl.SelectedTab == tabPage1)
                {
                    // Duplicates are detected by the Funktion string, not by reference. An offer
                    // with the same Funktion as an entry already on this toolbar is silently
                    // skipped, even if it comes from another enumeration.
                    if (_UserDefinedList.FirstOrDefault(xF => xF.Funktion == function.Funktion) != null) return;

                    // The catalogue object itself is added, not a copy, so this toolbar row and
                    // the catalogue row are the same instance.
                    _UserDefinedList.Add(function);

                    // The changed list is handed back to the grid after every add; the same
                    // pattern follows each change below.
                    lanveNiaBrowseGridKonfigurationLeiste1.RefList = _UserDefinedList;
                }

                if (tabControl.SelectedTab == tabPage2)
                {
                    if (_UserDefinedList2.FirstOrDefault(xF => xF.Funktion == function.Funktion) != null) return;

                    _UserDefinedList2.Add(function);

                    lanveNiaBrowseGridKonfigurationLeiste2.RefList = _UserDefinedList2;
                }
            }

            /// <summary>Entfernt einen Eintrag aus den Benutzerdefinierten Funktionen.</summary>
            private void CmdDeleteClick(object xSender, EventArgs xE)
            {
                if (tabControl.SelectedTab == tabPage1)
                {
                    if (lanveNiaBrowseGridKonfigurationLeiste1.RefDataGridView.SelectedCells.Count == 0) return;

                    ubBoFunktionen function = lanveNiaBrowseGridKonfigurationLeiste1.RefDataGridView.Rows[lanveNiaBrowseGridKonfigurationLeiste1.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoFunktionen;

                    if (function == null) return;

                    // List.Remove drops the first element that Equals the selected object. The
                    // selected object came from this same list, so that entry is removed.
                    _UserDefinedList.Remove(function);

                    lanveNiaBrowseGridKonfigurationLeiste1.RefList = _UserDefinedList;
                }

                if (tabControl.SelectedTab == tabPage2)
                {
                    if (lanveNiaBrowseGridKonfigurationLeiste2.RefDataGridView.SelectedCells.Count == 0) return;

                    ubBoFunktionen function = lanveNiaBrowseGridKonfigurationLeiste2.RefDataGridView.Rows[lanveNiaBrowseGridKonfigurationLeiste2.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoFunktionen;

                    if (function == null) return;

                    _UserDefinedList2.Remove(function);

                    lanveNiaBrowseGridKonfigurationLeiste2.RefList = _UserDefinedList2;
                }
            }

            /// <summary>Wählt ein neues Bild aus. Bild ist wird für die Benutzerdefinierte Schaltfläche benötigt.</summary>
            private void CmdPictureClick(object xSender, EventArgs xE)
            {
                // Starts as a fresh object, which the tab branches then replace with the selected
                // row's object.
                var function = new ubBoFunktionen();

                if (tabControl.SelectedTab == tabPage1)
                {
                    if (lanveNiaBrowseGridKonfigurationLeiste1.RefDataGridView.SelectedCells.Count == 0) return;

                    // The as cast can yield null here; the shared null check below covers both
                    // tabs.
                    function = lanveNiaBrowseGridKonfigurationLeiste1.RefDataGridView.Rows[lanveNiaBrowseGridKonfigurationLeiste1.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoFunktionen;
                }

                if (tabControl.SelectedTab == tabPage2)
                {
                    if (lanveNiaBrowseGridKonfigurationLeiste2.RefDataGridView.SelectedCells.Count == 0) return;

                    function = lanveNiaBrowseGridKonfigurationLeiste2.RefDataGridView.Rows[lanveNiaBrowseGridKonfigurationLeiste2.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoFunktionen;
                }

                if (function == null) return;

                var dlgOPenFile = new OpenFileDialog { Title = "Bild wählen" };
                // If the dialog is cancelled, the image stays unchanged.
                if (dlgOPenFile.ShowDialog() == DialogResult.OK)
                {
                    // The path is written straight onto the row's object. For rows taken over in
                    // Load, this is the same instance held in the settings list.
                    function.Image = dlgOPenFile.FileName;

                    // Echoes the chosen path into the text box of the tab that triggered the
                    // change.
                    if (tabControl.SelectedTab == tabPage1) txtImage.Text = dlgOPenFile.FileName;
                    if (tabControl.SelectedTab == tabPage2) txtImage2.Text = dlgOPenFile.FileName;
                }
                // The dialog is disposed whether or not a file was chosen.
                dlgOPenFile.Dispose();
            }
            /// <summary>Erstellt die Liste der Angebote.</summary>
            private void CreateAngebotsListe()
            {
                // Adds the catalogue entries without clearing the list first, so it is meant to
                // run once per form; Load is its only caller.
                foreach (ubEnumFuncUserToolstrip funcUserToolStrip in Enum.GetValues(typeof(ubEnumFuncUserToolstrip)))
                {
                    // The Speichern member is left out of the catalogue.
                    if (funcUserToolStrip == ubEnumFuncUserToolstrip.Speichern) continue;

                    // Members of this enumeration keep their bare name as Text. Entries from the
                    // other three enumerations get a "Funktion ", "Quersprung " or "Anzeige "
                    // prefix.
                    var elem = new ubBoFunktionen
                    {
                        ID       = Guid.NewGuid()
                      , Text     = funcUserToolStrip.ToString()
                      , Funktion = funcUserToolStrip.ToString()
                    };

                    _UserDefinedAngebotList.Add(elem);
                }

                foreach (ubEnumFuncs funcs in Enum.GetValues(typeof(ubEnumFuncs)))
                {
                    var element = new ubBoFunktionen
                    {
                        ID       = Guid.NewGuid()
                      , Text     = $"Funktion {funcs}"
                      , Funktion = funcs.ToString()
                    };

                    _UserDefinedAngebotList.Add(element);
                }

                // Example: a member X of ubEnumFuncQuersprung becomes Text "Quersprung X" with
                // Funktion "X". Only Funktion is used for the duplicate check in CmdAddClick.
                foreach (ubEnumFuncQuersprung funcQuersprung in Enum.GetValues(typeof(ubEnumFuncQuersprung)))
                {
                    var element = new ubBoFunktionen
                    {
                        ID       = Guid.NewGuid()
                      , Text     = $"Quersprung {funcQuersprung}"
                      , Funktion = funcQuersprung.ToString()
                    };

                    _UserDefinedAngebotList.Add(element);
                }

                foreach (ubEnumFuncAnzeige funcAnzeige in Enum.GetValues(typeof(ubEnumFuncAnzeige)))
                {
                    var element = new ubBoFunktionen
                    {
                        ID       = Guid.NewGuid()
                      , Text     = $"Anzeige {funcAnzeige}"
                      , Funktion = funcAnzeige.ToString()
                    };

                    _UserDefinedAngebotList.Add(element);
                }
            }

            /// <summary>Load-Aktion. Prüft den UserToolStripTyp (Bei Arbeitsgangtyp kommen andere Funktionen zum Einsatz) - erstellt die Angebotsliste und befüllt diese.
            /// Befüllt die Benutzerdefinierten Funktionslisten. Reordering für Drag & Drop wird aktiviert.</summary>
            private void LeitstandUserToolstripConfigLoad(object xSender, EventArgs xE)
            {
                // For any other toolbar kind, both working lists stay empty.
                switch (_ToolStripArt)
                {
                    case ubEnumUserToolStripArt.Normal:

                        // AddRange copies the elements into this form's own lists. Add and remove
                        // here don't change the settings lists' membership, but the elements are
                        // the same objects.
                        _UserDefinedList.AddRange(_RefSetting.FunctionsList);

                        _UserDefinedList2.AddRange(_RefSetting.FunctionsList2);

                        break;

                        case ubEnumUserToolStripArt.Arbeitsgangliste:

                            _UserDefinedList.AddRange(_RefSetting.FunctionsListArbgangList);
                            
                            _UserDefinedList2.AddRange(_RefSetting.FunctionsListArbgangList2);

                            break;
                }

                // Must run after the toolbar lists are filled only in the sense that both happen
                // before any grid is bound; the catalogue doesn't depend on them.
                CreateAngebotsListe();

                // Sorting by Text groups the prefixed entries. For example, every "Anzeige …"
                // entry comes before every "Funktion …" entry, and bare names fall in
                // alphabetically among them. OrderBy/ToList produces a new list, so
                // _UserDefinedAngebotList keeps creation order.
                lanveNiaBrowseGridAngebot.RefList = _UserDefinedAngebotList.OrderBy(xF => xF.Text).ToList();

                    lanveNiaBrowseGridKonfigurationLeiste1.RefList                          = _UserDefinedList;
                    // Drag-and-drop reordering on the toolbar grids lets the user set the order
                    // that is later read back from RefList on save.
                    lanveNiaBrowseGridKonfigurationLeiste1.DragDropReorderAllowed             = true;
                    // Subscribed here rather than in InitializeComponent, so the text box only
                    // follows row changes once the grid is bound.
                    lanveNiaBrowseGridKonfigurationLeiste1.RefDataGridView.CurrentCellChanged += RefDataGridViewCurrentCellChanged;

                    lanveNiaBrowseGridKonfigurationLeiste2.RefList                          = _UserDefinedList2;
                    lanveNiaBrowseGridKonfigurationLeiste2.RefDataGridView.CurrentCellChanged += RefDataGridView2CurrentCellChanged;
                    lanveNiaBrowseGridKonfigurationLeiste2.DragDropReorderAllowed             = true;
            }

            /// <summary>Aktualisierung der Filelocation bei einer neu aufgewählten Zeile.
            /// Zeigt den Filelink des aktuell gewählten Eintrages im Textfeld an.</summary>
            private void RefDataGridView2CurrentCellChanged(object xSender, EventArgs xE)
            {
                // Keeps txtImage2 showing the image path of the row that is selected in "Leiste
                // 2".
                if (lanveNiaBrowseGridKonfigurationLeiste2.RefDataGridView.SelectedCells.Count == 0) return;

                var function = lanveNiaBrowseGridKonfigurationLeiste2.RefDataGridView.Rows[lanveNiaBrowseGridKonfigurationLeiste2.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoFunktionen;

                if (function == null) return;

                txtImage2.Text = function.Image;
            }

            /// <summary>Aktualisierung der Filelocation bei einer neu aufgewählten Zeile.
            /// Zeigt den Filelink des aktuell gewählten Eintrages im Textfeld an.</summary>
            private void RefDataGridViewCurrentCellChanged(object xSender, EventArgs xE)
            {
                // Same as RefDataGridView2CurrentCellChanged, but for "Leiste 1" and txtImage.
                if (lanveNiaBrowseGridKonfigurationLeiste1.RefDataGridView.SelectedCells.Count == 0) return;

                var function = lanveNiaBrowseGridKonfigurationLeiste1.RefDataGridView.Rows[lanveNiaBrowseGridKonfigurationLeiste1.RefDataGridView.SelectedCells[0].RowIndex].DataBoundItem as ubBoFunktionen;

                if (function == null) return;

                txtImage.Text = function.Image;
            }

            /// <summary>Speichert die Benutzerdefinierten Funktionen in den Settings.</summary>
            private void TsSaveClick(object xSender, EventArgs xE)
            {
                switch (_ToolStripArt)
                {
                    case ubEnumUserToolStripArt.Normal:

                        // Reads the grids' RefList rather than the working lists, so an order
                        // changed by drag and drop is what gets saved. The cast requires RefList
                        // to be a BindingList<ubBoFunktionen>; otherwise it throws
                        // InvalidCastException.
                        SettingsHelper.ExtSetting.FunctionsList = ((BindingList<ubBoFunktionen>) lanveNiaBrowseGridKonfigurationLeiste1.RefList).ToList();
                        SettingsHelper.ExtSetting.FunctionsList2 = ((BindingList<ubBoFunktionen>)lanveNiaBrowseGridKonfigurationLeiste2.RefList).ToList();

                        // Only the "Normal" kind reloads the main form's custom toolbar after
                        // saving.
                        SchedMainManager.LoadUserToolstrip(true);

                        break;
                    case ubEnumUserToolStripArt.Arbeitsgangliste:

                        // The Arbeitsgangliste kind writes to _RefSetting, which may be the object
                        // passed to the constructor rather than SettingsHelper.ExtSetting.
                        _RefSetting.FunctionsListArbgangList = ((BindingList<ubBoFunktionen>)lanveNiaBrowseGridKonfigurationLeiste1.RefList).ToList();
                        _RefSetting.FunctionsListArbgangList2 = ((BindingList<ubBoFunktionen>)lanveNiaBrowseGridKonfigurationLeiste2.RefList).ToList();

                        break;
                }

                // The form closes only after a save; closing it any other way leaves the settings
                // lists' membership untouched.
                Close();
            }

            /// <summary>Bereinigt den Code-Container.</summary>
            protected override void Dispose(bool disposing)
            {
                // components holds the two text boxes created with it in InitializeComponent, so
                // they are released here.
                if (disposing && components != null) components.Dispose();

                base.Dispose(disposing);
            }

            /// <summary>Initialisiert den Code-Container.</summary>
            private void InitializeComponent()
            {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsSave = new System.Windows.Forms.ToolStripButton();
            this.lanveNiaBrowseGridAngebot = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.tabControl = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabControl();
            this.tabPage1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.cmdPicture = new System.Windows.Forms.Button();
            this.txtImage = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaBrowseGridKonfigurationLeiste1 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.tabPage2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base.lanveNiaMetroBaseTabPage();
            this.cmdPicture2 = new System.Windows.Forms.Button();
            this.txtImage2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaTextbox(this.components);
            this.lanveNiaBrowseGridKonfigurationLeiste2 = new BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.lanveNiaBrowseGrid();
            this.toolStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSave});
            this.toolStrip1.Location = new System.Drawing.Point(23, 65);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(798, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsSave
            // 
            this.tsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsSave.Image = Resources.base_floppydisk_32;
            this.tsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsSave.Name = "tsSave";
            this.tsSave.Size = new System.Drawing.Size(23, 22);
            this.tsSave.Text = "toolStripButton1";
            this.tsSave.Click += new System.EventHandler(this.TsSaveClick);
            // 
            // lanveNiaBrowseGridAngebot
            // 
            this.lanveNiaBrowseGridAngebot.BrowseTableSetting = null;
            this.lanveNiaBrowseGridAngebot.GridPreference = "UserFunctionsAngebot";
            this.lanveNiaBrowseGridAngebot.HideActRectangle = false;
            this.lanveNiaBrowseGridAngebot.Location = new System.Drawing.Point(23, 93);
            this.lanveNiaBrowseGridAngebot.Name = "lanveNiaBrowseGridAngebot";
            this.lanveNiaBrowseGridAngebot.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridAngebot.RefList = null;
            this.lanveNiaBrowseGridAngebot.Size = new System.Drawing.Size(255, 422);
            this.lanveNiaBrowseGridAngebot.TabIndex = 1;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(285, 232);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(101, 23);
            this.cmdAdd.TabIndex = 3;
            this.cmdAdd.Text = "Hinzufügen >>";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.CmdAddClick);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Location = new System.Drawing.Point(285, 261);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(101, 23);
            this.cmdDelete.TabIndex = 4;
            this.cmdDelete.Text = "<< Entfernen";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.CmdDeleteClick);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(393, 93);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(430, 426);
            this.tabControl.TabIndex = 9;
            this.tabControl.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmdPicture);
            this.tabPage1.Controls.Add(this.txtImage);
            this.tabPage1.Controls.Add(this.lanveNiaBrowseGridKonfigurationLeiste1);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(422, 384);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Leiste 1";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // cmdPicture
            // 
            this.cmdPicture.Location = new System.Drawing.Point(368, 349);
            this.cmdPicture.Name = "cmdPicture";
            this.cmdPicture.Size = new System.Drawing.Size(35, 23);
            this.cmdPicture.TabIndex = 13;
            this.cmdPicture.Text = "...";
            this.cmdPicture.UseVisualStyleBackColor = true;
            this.cmdPicture.Click += new System.EventHandler(this.CmdPictureClick);
            // 
            // txtImage
            // 
            this.txtImage.ControlBOProperty = null;
            this.txtImage.Location = new System.Drawing.Point(6, 349);
            this.txtImage.Name = "txtImage";
            this.txtImage.Size = new System.Drawing.Size(356, 22);
            this.txtImage.TabIndex = 12;
            this.txtImage.VorbelegungAktiv = false;
            // 
            // lanveNiaBrowseGridKonfigurationLeiste1
            // 
            this.lanveNiaBrowseGridKonfigurationLeiste1.BrowseTableSetting = null;
            this.lanveNiaBrowseGridKonfigurationLeiste1.GridPreference = "UserFunctionsAuswahl";
            this.lanveNiaBrowseGridKonfigurationLeiste1.HideActRectangle = false;
            this.lanveNiaBrowseGridKonfigurationLeiste1.Location = new System.Drawing.Point(6, 6);
            this.lanveNiaBrowseGridKonfigurationLeiste1.Name = "lanveNiaBrowseGridKonfigurationLeiste1";
            this.lanveNiaBrowseGridKonfigurationLeiste1.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridKonfigurationLeiste1.RefList = null;
            this.lanveNiaBrowseGridKonfigurationLeiste1.Size = new System.Drawing.Size(356, 337);
            this.lanveNiaBrowseGridKonfigurationLeiste1.TabIndex = 9;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cmdPicture2);
            this.tabPage2.Controls.Add(this.txtImage2);
            this.tabPage2.Controls.Add(this.lanveNiaBrowseGridKonfigurationLeiste2);
            this.tabPage2.HorizontalScrollbarBarColor = true;
            this.tabPage2.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage2.HorizontalScrollbarSize = 10;
            this.tabPage2.Location = new System.Drawing.Point(4, 38);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(422, 360);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Leiste 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.VerticalScrollbarBarColor = true;
            this.tabPage2.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage2.VerticalScrollbarSize = 10;
            // 
            // cmdPicture2
            // 
            this.cmdPicture2.Location = new System.Drawing.Point(368, 349);
            this.cmdPicture2.Name = "cmdPicture2";
            this.cmdPicture2.Size = new System.Drawing.Size(35, 23);
            this.cmdPicture2.TabIndex = 18;
            this.cmdPicture2.Text = "...";
            this.cmdPicture2.UseVisualStyleBackColor = true;
            this.cmdPicture2.Click += new System.EventHandler(this.CmdPictureClick);
            // 
            // txtImage2
            // 
            this.txtImage2.ControlBOProperty = null;
            this.txtImage2.Location = new System.Drawing.Point(6, 349);
            this.txtImage2.Name = "txtImage2";
            this.txtImage2.Size = new System.Drawing.Size(356, 22);
            this.txtImage2.TabIndex = 17;
            this.txtImage2.VorbelegungAktiv = false;
            // 
            // lanveNiaBrowseGridKonfigurationLeiste2
            // 
            this.lanveNiaBrowseGridKonfigurationLeiste2.BrowseTableSetting = null;
            this.lanveNiaBrowseGridKonfigurationLeiste2.GridPreference = "UserFunctionsAuswahl";
            this.lanveNiaBrowseGridKonfigurationLeiste2.HideActRectangle = false;
            this.lanveNiaBrowseGridKonfigurationLeiste2.Location = new System.Drawing.Point(6, 6);
            this.lanveNiaBrowseGridKonfigurationLeiste2.Name = "lanveNiaBrowseGridKonfigurationLeiste2";
            this.lanveNiaBrowseGridKonfigurationLeiste2.PreventSetFocusOnMouseEnter = false;
            this.lanveNiaBrowseGridKonfigurationLeiste2.RefList = null;
            this.lanveNiaBrowseGridKonfigurationLeiste2.Size = new System.Drawing.Size(356, 337);
            this.lanveNiaBrowseGridKonfigurationLeiste2.TabIndex = 14;
            // 
            // lanveNiaUserToolstripConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 533);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.cmdDelete);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.lanveNiaBrowseGridAngebot);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaUserToolstripConfig";
            this.ShowInTaskbar = false;
            this.Text = "Benutzerdefinierte Werkzeugleiste - Konfiguration";
            this.Load += new System.EventHandler(this.LeitstandUserToolstripConfigLoad);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        /// <summary>
        /// Container passed to both lanveNiaTextbox constructors and disposed in Dispose.
        /// </summary>
        private IContainer                                     components;

        private ToolStrip                                      toolStrip1;

        private ToolStripButton                                tsSave;

        private lanveNiaBrowseGrid                          lanveNiaBrowseGridAngebot;

        private Button                                         cmdAdd;

        private Button                                         cmdDelete;

        /// <summary>
        /// Bound in Load to _UserDefinedList and read back in TsSaveClick.
        /// </summary>
        private lanveNiaBrowseGrid                          lanveNiaBrowseGridKonfigurationLeiste1;

        private Button                                         cmdPicture;
        private lanveNiaTextbox                                 txtImage;
        /// <summary>
        /// Shares CmdPictureClick with cmdPicture; the handler tells the two apart only by the
        /// selected tab, not by the sender.
        /// </summary>
        private Button cmdPicture2;
        private lanveNiaTextbox txtImage2;
        /// <summary>
        /// Uses the same GridPreference as the first toolbar grid, "UserFunctionsAuswahl".
        /// </summary>
        private lanveNiaBrowseGrid lanveNiaBrowseGridKonfigurationLeiste2;
        private lanveNiaMetroBaseTabControl tabControl;
        /// <summary>
        /// Compared by reference against tabControl.SelectedTab in every handler to choose which
        /// toolbar list to change.
        /// </summary>
        private lanveNiaMetroBaseTabPage tabPage1;
        private lanveNiaMetroBaseTabPage tabPage2;

        #endregion Private Methods
    }
}
