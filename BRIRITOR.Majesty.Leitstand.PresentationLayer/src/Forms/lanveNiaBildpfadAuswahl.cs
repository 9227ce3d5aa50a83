/*
 * Lists the image and document paths of an article in a list view and opens a clicked path with
 * the shell. Setting RefArtikel stores the article, fills the list through LoadImages and updates
 * the window title. The Shown event and the big-symbols toggle refill the list the same way. The
 * constructor registers the form in SchedMainManager.RefDokumentenauswahl, and FormClosed clears
 * that reference. The DokumentenViewerBigSymbols setting decides both the view mode and whether an
 * item shows the full path or only the file name.
 */
using System;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Liste der Bildpfade (SLA-Basis)
    /// 
    /// Projekt: 152.075.5
    /// </summary>
    public class lanveNiaBildpfadAuswahl : lanveNiaMetroForm
    {
        #region interne Variablen

        /// <summary>
        /// Artikel
        /// </summary>
        private static ubBoArtikel _RefArtikel;

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Bildpfade
        /// </summary>
        private ListView listView;

        /// <summary>
        /// Zeige große Icons
        /// </summary>
        private ToolStrip toolStrip1;
        /// <summary>
        /// CheckOnClick toggle whose Checked state mirrors the DokumentenViewerBigSymbols setting.
        /// </summary>
        private ToolStripButton tsBigSymbols;
        #endregion

        #region constructor/destructor

        public lanveNiaBildpfadAuswahl()
        {
            // Must run first, because the following lines use tsBigSymbols and listView, which are
            // created here.
            InitializeComponent();

            //unsere Instanz weitergeben an den Gantt-Manager

            SchedMainManager.RefDokumentenauswahl = this;

            tsBigSymbols.Checked = SettingsHelper.IntSetting.DokumentenViewerBigSymbols;

            // The designer already sets View.List, so only the true case needs switching to Tile.
            if (SettingsHelper.IntSetting.DokumentenViewerBigSymbols)
                listView.View = View.Tile;
        }

        #endregion

        #region Properties ( ausserhalb Definitionsdatei )

        public ubBoArtikel RefArtikel
        {
            get { return _RefArtikel; }

            set
            {
                _RefArtikel = value;

                // A null article is stored, but the list and title are left as they were.
                if (_RefArtikel == null)
                {
                    return;
                }

                // LoadImages reads the article back through this property, so the field must be
                // assigned before this call.
                LoadImages();

                Text = "Dokumenten-Viewer zu Artikel " + _RefArtikel.Artnr;

                Refresh();
            }
        }


        #endregion



        public sealed override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        #region interne Methoden

        private void LeitstandBildpfadAuswahlFormClosed(object xSender, FormClosedEventArgs xE)
        {
            // Removes the reference registered in the constructor, so the manager no longer points
            // at a closed form.
            SchedMainManager.RefDokumentenauswahl = null;
        }

        /// <summary>
        /// Opening happens on Click; the ItemActivate handler is empty. Each item's Tag holds its
        /// path. Items built for unparsable paths have no Tag, so they end in the notification
        /// below.
        /// </summary>
        private void ListViewClick(object xSender, EventArgs xE)
        {
            if (listView.SelectedItems.Count == 0)
            {
                return;
            }

            ListViewItem xLVI = listView.SelectedItems[0];

            if (xLVI == null)
            {
                return;
            }

            //Existiert die Datei???
            if ((xLVI.Tag == null) || (!File.Exists(xLVI.Tag.ToString()) && !Directory.Exists(xLVI.Tag.ToString())))
            {
                NotificationManager.ShowNotification("Bildpfad konnte nicht geöffnet werden!", ubEnumHinweisArt.Plausibilitaetsverstoss, false);
                return;
            }

            // The cursor is reset after the try block, because a failing Process.Start is caught
            // and does not leave the method.
            Cursor.Current = Cursors.WaitCursor;

            //Shell-Aktion
            try
            {
                Process.Start(xLVI.Tag.ToString());
            }
            catch (Exception)
            {
                NotificationManager.ShowNotification("Bildpfad konnte nicht geöffnet werden!", ubEnumHinweisArt.Plausibilitaetsverstoss, false);
            }

            Cursor.Current = Cursors.Default;

            // Clears the selection after every attempt that gets past the checks above.
            listView.SelectedItems.Clear();
        }

        private void ListViewItemActivate(object xSender, EventArgs xE)
        {
            
        }

        /// <summary>
        /// Bilder laden
        /// </summary>
        private void LoadImages()
        {
            //Zuerst einmal alle Items entfernen
            listView.Items.Clear();

            if (RefArtikel == null)
            {
                return;
            }

            //Durchlaufen und laden
            foreach (ubBoBild xBoBild in RefArtikel.BilderListe)
            {
                // Entries with a null or empty path get no list item.
                if (string.IsNullOrEmpty(xBoBild.Bildpfad))
                {
                    continue;
                }

                // Example: BildNummer 3 with path C:\Bilder\a.jpg is shown as "3: a.jpg" with big
                // symbols and "3: C:\Bilder\a.jpg" without.
                FileInfo xFi;

                try
                {
                    // The FileInfo constructor throws for malformed paths. Such entries are drawn
                    // gray with their raw path and no Tag.
                    xFi = new FileInfo(xBoBild.Bildpfad);
                }
                catch (Exception)
                {
                    ListViewItem xITemError = new ListViewItem
                    {
                        Text = string.Format("{0}: {1}", xBoBild.BildNummer, xBoBild.Bildpfad),
                        ForeColor = Color.Gray
                    };
                    listView.Items.Add(xITemError);
                    continue;
                }


                // ListView-Eintrag
                ListViewItem xITem = new ListViewItem
                {
                    Tag = xBoBild.Bildpfad,
                    Text = SettingsHelper.IntSetting.DokumentenViewerBigSymbols
                               ? string.Format("{0}: {1}", xBoBild.BildNummer, xFi.Name)
                               : string.Format("{0}: {1}", xBoBild.BildNummer, xBoBild.Bildpfad)
                };
                // Wenn kein Bild, grau zeichnen
                if (xFi.Exists == false && !Directory.Exists(xBoBild.Bildpfad))
                {
                    // Missing files or directories are grayed but keep their Tag, so a click
                    // reaches the existence check in ListViewClick and shows the notification.
                    xITem.ForeColor = Color.Gray;
                }

                //Hinzufügen
                listView.Items.Add(xITem);
            }
        }

        /// <summary>
        /// The setting is written before the reload because LoadImages reads it to choose the item
        /// text.
        /// </summary>
        private void TsBigSymbolsClick(object xSender, EventArgs xE)
        {
            // Wert wird in den Settings gesetzt!
            SettingsHelper.IntSetting.DokumentenViewerBigSymbols = tsBigSymbols.Checked;

            if (tsBigSymbols.Checked)
            {
                listView.View = View.Tile;
                LoadImages();
            }
            else
            {
                listView.View = View.List;
                LoadImages();
            }
        }

        private void LanveNiaBildpfadAuswahlShown(object xSender, EventArgs xE)
        {
            // If RefArtikel was set before the form was shown, the list is rebuilt here a second
            // time.
            LoadImages();
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components. The base class then releases the form itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(lanveNiaBildpfadAuswahl));
            this.listView = new ListView();
            this.toolStrip1 = new ToolStrip();
            this.tsBigSymbols = new ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Activation = ItemActivation.OneClick;
            this.listView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.listView.Location = new Point(23, 89);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new Size(555, 170);
            this.listView.TabIndex = 3;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = View.List;
            this.listView.ItemActivate += new EventHandler(this.ListViewItemActivate);
            this.listView.Click += new EventHandler(this.ListViewClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsBigSymbols});
            this.toolStrip1.Location = new Point(20, 60);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(561, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsBigSymbols
            // 
            this.tsBigSymbols.CheckOnClick = true;
            this.tsBigSymbols.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsBigSymbols.Image = ((Image)(resources.GetObject("tsBigSymbols.Image")));
            this.tsBigSymbols.ImageTransparentColor = Color.Magenta;
            this.tsBigSymbols.Name = "tsBigSymbols";
            this.tsBigSymbols.Size = new Size(92, 22);
            this.tsBigSymbols.Text = "Große Symbole";
            this.tsBigSymbols.Click += new EventHandler(this.TsBigSymbolsClick);
            // 
            // lanveNiaBildpfadAuswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutostartForm = true;
            this.ClientSize = new Size(601, 284);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.listView);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "lanveNiaBildpfadAuswahl";
            this.ShowInTaskbar = false;
            this.Text = "Dokumenten-Viewer";
            this.FormClosed += new FormClosedEventHandler(this.LeitstandBildpfadAuswahlFormClosed);
            this.Shown += new EventHandler(this.LanveNiaBildpfadAuswahlShown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
