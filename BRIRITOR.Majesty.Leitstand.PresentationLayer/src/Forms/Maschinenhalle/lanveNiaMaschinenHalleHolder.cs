/*
 * A Windows Forms window that draws one machine hall taken from the settings. loadItems finds the
 * hall by name and builds one panel per machine item, with labels, rich-text boxes and pictures
 * inside it. Each panel can be tinted by the state of the open work step of its cost centre.
 * doRefresh disposes all child controls and rebuilds them, but only after a hall has been loaded
 * once. ubClose adds this window to the autostart list when the application exits and removes it
 * when the window is closed otherwise; the FormClosing handler triggers the second case.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.Maschinenhalle;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Maschinenhalle
{
    /// <summary>
    /// Klasse zum Halten einer ausgewählten Maschinenhalle, bzw. Erzeugt eine leere dargestellte Maschinenhalle
    /// </summary>
    public class lanveNiaMaschinenHalleHolder : lanveNiaForm
    {
        /// <summary>
        /// Hall last drawn. It stays null until loadItems(hall) runs, and while it is null
        /// doRefresh does nothing.
        /// </summary>
        private ubBoMaschinenhalle _RefMaschinenhalle;
        /// <summary>
        /// Name used to look the hall up. loadItems overwrites it with the loaded hall's name, so
        /// refreshes and the autostart entry use that name.
        /// </summary>
        public string refMaschinenHalleID;
        private IContainer components;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="xRefMaschinenHalleID"></param>
        public lanveNiaMaschinenHalleHolder(string xRefMaschinenHalleID)
        {
            refMaschinenHalleID = xRefMaschinenHalleID;
            InitializeComponent();
        }

        /// <summary>
        /// Löscht alle Inhalte und zeichnet die Maschinenhalle neu
        /// </summary>
        public void doRefresh()
        {
            if (_RefMaschinenhalle == null)
            {
                return;
            }
            // Going from the end keeps the remaining indices valid while disposed children leave
            // the collection.
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                Controls[i].Dispose();
            }//for
            Controls.Clear();
            // Rebuilds from the settings by name, so edits to the hall show up. If the name no
            // longer matches any hall, the window stays empty.
            loadItems();
        }

        /// <summary>
        /// Lädt die Maschinenhalle, deren Name der gespeicherten ID entspricht
        /// </summary>
        public void loadItems()
        {
            // Exact, case-sensitive match on Hallenname. If two halls share a name, the first in
            // the list wins.
            var xMaschinenhalle = SettingsHelper.MaschinenhalleSetting.ListMaschinenhallen.FirstOrDefault(xF => xF.Hallenname == refMaschinenHalleID);
            if (xMaschinenhalle == null)
            {
                return;
            }
            loadItems(xMaschinenhalle);
        }

        /// <summary>
        /// Zeichnet die Maschinenhalle
        /// </summary>
        /// <param name="xMaschinenhalle"></param>
        public void loadItems(ubBoMaschinenhalle xMaschinenhalle)
        {
            _RefMaschinenhalle = xMaschinenhalle;
            this.refMaschinenHalleID = xMaschinenhalle.Hallenname;
            this.Text = xMaschinenhalle.Hallenname;
            this.BackColor = xMaschinenhalle.BackgroundColor.ubColorAsColor();
            foreach (var maschinenItem in xMaschinenhalle.MaschinenItems)
            {
                var itemPanel = new Panel
                {
                    Size = maschinenItem.Size
                };
                // The sort key is the sign of the state's comparison with Terminiert. States
                // ordered before Terminiert come first, then Terminiert, then later states;
                // OrderBy is stable, so ties keep list order. The first match is an unfinished
                // actual work step of this cost centre, or null.
                var xActiveAG = DataStoreManager.ArbeitsgangList.OrderBy(xF => xF.Zustand.CompareTo(ubEnumArbgangZustand.Terminiert))
                    .FirstOrDefault(xF => xF.KoststItem.KoststID == maschinenItem.KoststID
                                                        && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet
                                                        && xF.istIstArbgang());
                // When FillBorderWithColor is false, the panel keeps its default back colour.
                if (maschinenItem.FillBorderWithColor)
                {
                    // Falls back to the form background if there is no active step or no colour is
                    // defined for its state.
                    if (xActiveAG != null && ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xActiveAG.Zustand, false) != null)
                    {
                        itemPanel.BackColor = ZustandsUndAktionsFarbenManager.GetZustandsFarbe(xActiveAG.Zustand, false).Farbe;
                    }
                    else
                    {
                        itemPanel.BackColor = BackColor;
                    }
                }
                itemPanel.Location = maschinenItem.Position;
                // The matching cost centre, or null if none is found.
                itemPanel.Tag = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == maschinenItem.KoststID);
                Controls.Add(itemPanel);
                foreach (var maschinenhallenItemLabel in maschinenItem.MaschinenhallenItemLabels)
                {
                    var itemLabel = new Label
                    {
                        Size = maschinenhallenItemLabel.Size,
                        Location = maschinenhallenItemLabel.Position,
                        Text = string.Empty
                    };
                    // Without an active step, the labels stay blank.
                    if (xActiveAG != null)
                    {
                        itemLabel.Text = ToolTipHelper.GetLogicalExpression(xActiveAG, maschinenhallenItemLabel.LabelText);
                    }
                    itemPanel.Controls.Add(itemLabel);
                    // Index 0 puts the new child at the front of the z-order, so children added
                    // later draw over earlier ones.
                    itemPanel.Controls.SetChildIndex(itemLabel, 0);
                }
                foreach (var maschinenhallenItemRTF in maschinenItem.MaschinenhallenItemRTFS)
                {
                    var itemRTF = new RichTextBox
                    {
                        Size = maschinenhallenItemRTF.Size,
                        Location = maschinenhallenItemRTF.Position
                    };
                    itemPanel.Controls.Add(itemRTF);
                    itemPanel.Controls.SetChildIndex(itemRTF, 0);
                    // This runs even when xActiveAG is null. Any exception from building or
                    // assigning the RTF leaves the box empty.
                    try
                    {
                        itemRTF.Rtf = ToolTipHelper.GetLogicalExpression(xActiveAG, maschinenhallenItemRTF.RtfText);
                    }
                    catch (Exception )
                    {
                    }
                    // Set after the text so the box blends into the panel, whether or not the
                    // panel was tinted.
                    itemRTF.BackColor = itemPanel.BackColor;
                    itemRTF.ReadOnly = true;
                }
                foreach (var maschinenhallenItemPictureBox in maschinenItem.MaschinenhallenItemPictureBoxes)
                {
                    var itemPictureBox = new PictureBox
                    {
                        Size = maschinenhallenItemPictureBox.Size,
                        Location = maschinenhallenItemPictureBox.Position
                    };
                    try
                    {
                        itemPictureBox.ImageLocation = maschinenhallenItemPictureBox.ImagePath;
                    }
                    catch (Exception )
                    {
                    }
                    itemPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    itemPanel.Controls.Add(itemPictureBox);
                    itemPanel.Controls.SetChildIndex(itemPictureBox, 0);
                }
            }
        }

            /// <summary>
            /// Schließen
            /// </summary>
            /// <param name="bMdiApplicationExit"></param>
        public void ubClose(bool bMdiApplicationExit)
        {
            // On application exit, the window's "type;title" entry is added once and the handler
            // is detached before Close. Otherwise the FormClosing handler would call
            // ubClose(false) and remove the entry just added.
            if (bMdiApplicationExit)
            {
                // The entry has the form "lanveNiaMaschinenHalleHolder;<window text>", and the
                // text is the hall name once a hall is loaded; it is added only once.
                if (SettingsHelper.ExtSetting.AutostartForms.IndexOf(string.Format("{0};{1}", "lanveNiaMaschinenHalleHolder",
                                                                                   Text)) == -1)
                {
                    SettingsHelper.ExtSetting.AutostartForms.Add(string.Format("{0};{1}", "lanveNiaMaschinenHalleHolder", Text));
                }
                FormClosing -= lanveNiaMaschinenHalleHolder_FormClosing;
                Close();
            }
            //if not destroying (Mdi Form), then delete autostart entry
            if (!bMdiApplicationExit &&
                SettingsHelper.ExtSetting.AutostartForms.IndexOf(string.Format("{0};{1}", "lanveNiaMaschinenHalleHolder", Text)) >
                -1)
            {
                // Remove drops only the first matching entry; the IndexOf check keeps this from
                // running when there is none.
                SettingsHelper.ExtSetting.AutostartForms.Remove(string.Format("{0};{1}", "lanveNiaMaschinenHalleHolder", Text));
            }
        }

        /// <summary>
        /// Runs on every close while attached, which means every close except the one started by
        /// ubClose(true).
        /// </summary>
        private void lanveNiaMaschinenHalleHolder_FormClosing(object sender, FormClosingEventArgs e)
        {
            ubClose(false);
        }

        /// <summary>
        /// Releases the designer container, if any, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup. The title "Maschinenhalle" remains until a hall is loaded, and the
        /// FormClosing subscription made here is the one ubClose(true) removes.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // lanveNiaMaschinenHalleHolder
            //
            AllowDrop = true;
            AutoScaleDimensions = new SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(923, 540);
            Name = "lanveNiaMaschinenHalleHolder";
            PreventSetFormFactorProportional = true;
            Text = "Maschinenhalle";
            FormClosing += lanveNiaMaschinenHalleHolder_FormClosing;
            ResumeLayout(false);
        }
    }
}
