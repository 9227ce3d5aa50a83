/*
 * Event handlers of the settings form for colours, report files, printers, language and user
 * lists. Each colour picker opens a ColorDialog and stores the chosen ARGB value in
 * SettingsHelper. ExtSetting values are also written to _TempExtSettings, while IntSetting values
 * are not; the button's BackColor then shows the new colour. The printer handlers change the
 * report printer list inside _TempExtSettings. The paint handlers draw a hatched preview of each
 * conflict style from the current ExtSetting values. The two Load methods rebuild the user tree
 * either from the database or from per-user XML files, and detach the tree's and checklist's
 * handlers while they do it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    using System.IO;

    public partial class lanveNiaSettings : lanveNiaFormSettings
    {
        /// <summary>
        /// Opens the dialog preset to the current colour. On OK it writes the new colour into both
        /// the live ExtSetting and _TempExtSettings, so both hold the same value, and paints the
        /// button. Cancelling returns before anything changes.
        /// </summary>
        private void cmdKDWunschterminMarkierungFarbe_Click(object sender, EventArgs e)
        {
            var colDlg = new ColorDialog
                             {
                                 Color =
                                     ubColorConverter.ubColorAsColor(
                                         SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor)
                             };
            if (colDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Copies the dialog colour one channel at a time. For example, Color.FromArgb(255,
            // 200, 0, 0) becomes Alpha 255, Red 200, Green 0 and Blue 0.
            var xNewColor = new ubColor
                                {
                                    Alpha = colDlg.Color.A,
                                    Blue = colDlg.Color.B,
                                    Green = colDlg.Color.G,
                                    Red = colDlg.Color.R
                                };

            SettingsHelper.ExtSetting.KDWunschterminVerschiebungColor = xNewColor;
            _TempExtSettings.KDWunschterminVerschiebungColor = xNewColor;
            cmdKDWunschterminMarkierungFarbe.BackColor = colDlg.Color;
        }

        /// <summary>
        /// Follows the same pattern for the colour shown where there is no capacity: it is preset
        /// from, and written back to, both ExtSetting and _TempExtSettings.
        /// </summary>
        private void cmdKeineKapazFarbe_Click(object sender, EventArgs e)
        {
            var colDlg = new ColorDialog
                             {Color = ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.KeineKapazColor)};
            if (colDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var xNewColor = new ubColor
                                {
                                    Alpha = colDlg.Color.A,
                                    Blue = colDlg.Color.B,
                                    Green = colDlg.Color.G,
                                    Red = colDlg.Color.R
                                };
            SettingsHelper.ExtSetting.KeineKapazColor = xNewColor;
            _TempExtSettings.KeineKapazColor = xNewColor;
            cmdKeineKapazFarbe.BackColor = colDlg.Color;
        }

        /// <summary>
        /// Accepts only the template whose file name matches the current database id. A click on
        /// Cancel also ends in the warning box, because the dialog result is part of the same OR
        /// condition.
        /// </summary>
        private void cmdKonfliktentwicklungExcelpfadAuswahl_Click(object sender, EventArgs e)
        {
            var fileDlg = new OpenFileDialog
                              {Filter = @"Excel Files|*.xls;*.xlsx;*.xlsm", FilterIndex = 1};
            // With CurrentDBFSID "01", the only accepted name is "Konfliktentwicklung01.xlsx".
            var defaultVorlagendateiName =
                string.Format("Konfliktentwicklung{0}.xlsx", SettingsHelper.MainSetting.CurrentDBFSID);
            // SafeFileName holds only the name without its folder, so the file may lie in any
            // directory. The case-insensitive comparison also means the .xls and .xlsm entries
            // offered by the filter never pass.
            if (fileDlg.ShowDialog() != DialogResult.OK || fileDlg.SafeFileName == null ||
                !string.Equals(fileDlg.SafeFileName, defaultVorlagendateiName,
                               StringComparison.CurrentCultureIgnoreCase))
            {
                MessageBox.Show(
                    string.Format("Gewählte Datei ist nicht gültig! Bitte wählen Sie die Vorlagendatei {0}",
                                  defaultVorlagendateiName), @"Ungültige Dateiauswahl",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // FileName is the full path, unlike SafeFileName. The path is copied to the temp
            // settings and the text box from ExtSetting, so all three show the same string.
            SettingsHelper.ExtSetting.KonfliktentwicklungVorlagendateiPfad = fileDlg.FileName;
            _TempExtSettings.KonfliktentwicklungVorlagendateiPfad =
                SettingsHelper.ExtSetting.KonfliktentwicklungVorlagendateiPfad;
            txtKonfliktentwicklungExcelpfad.Text = SettingsHelper.ExtSetting.KonfliktentwicklungVorlagendateiPfad;
        }

        /// <summary>
        /// Stores this colour in IntSetting only; unlike the ExtSetting colours, it gets no
        /// _TempExtSettings copy.
        /// </summary>
        private void cmdKostgruFarbe_Click(object sender, EventArgs e)
        {
            var colDlg = new ColorDialog
                             {Color = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.KostgruColor)};
            if (colDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var xNewColor = new ubColor
                                {
                                    Alpha = colDlg.Color.A,
                                    Blue = colDlg.Color.B,
                                    Green = colDlg.Color.G,
                                    Red = colDlg.Color.R
                                };

            SettingsHelper.IntSetting.KostgruColor = xNewColor;
            cmdKostgruFarbe.BackColor = colDlg.Color;
        }

        /// <summary>
        /// Handles the delivery-date shift colour with the same preset, OK check and dual write as
        /// the other ExtSetting colours.
        /// </summary>
        private void cmdLieferterminmarkierungFarbe_Click(object sender, EventArgs e)
        {
            var colDlg = new ColorDialog
                             {
                                 Color =
                                     ubColorConverter.ubColorAsColor(
                                         SettingsHelper.ExtSetting.LieferterminVerschiebungColor)
                             };
            if (colDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var xNewColor = new ubColor
                                {
                                    Alpha = colDlg.Color.A,
                                    Blue = colDlg.Color.B,
                                    Green = colDlg.Color.G,
                                    Red = colDlg.Color.R
                                };

            SettingsHelper.ExtSetting.LieferterminVerschiebungColor = xNewColor;
            _TempExtSettings.LieferterminVerschiebungColor = xNewColor;
            cmdLieferterminmarkierungFarbe.BackColor = colDlg.Color;
        }

        /// <summary>
        /// Picks the quick-print printer for the report named "lanveNiaMaschinenListe". The
        /// existing entry is looked up in the live ExtSetting list, while a newly created entry is
        /// added to the _TempExtSettings list.
        /// </summary>
        private void cmdMaschlistPrinterSettingsAuswahl_Click(object sender, EventArgs e)
        {
            var existingSetting =
                SettingsHelper.ExtSetting.ReportPrinterSettingsList.FirstOrDefault(
                    xF => xF.ReportName == "lanveNiaMaschinenListe");
            using (var printDialog = new PrintDialog())
            {
                // Preselects the printer already saved for this report; with no entry, the dialog
                // keeps its default printer.
                if (existingSetting != null)
                    printDialog.PrinterSettings.PrinterName = existingSetting.PrinterName;
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    // A new entry is created only after OK, so cancelling never adds an empty
                    // printer setting.
                    if (existingSetting == null)
                    {
                        existingSetting = new ubBoPrinterSetting() { ReportName = "lanveNiaMaschinenListe" };
                        _TempExtSettings.ReportPrinterSettingsList.Add(existingSetting);
                    }
                    existingSetting.PrinterName = printDialog.PrinterSettings.PrinterName;
                    txtMaschlistSchnelldruckDrucker.Text = printDialog.PrinterSettings.PrinterName;
                }
            }
        }

        /// <summary>
        /// Removes every entry for the machine list report from the temp list, so duplicates are
        /// cleared too, and empties the printer text box.
        /// </summary>
        private void cmdRemoveMaschinenListeSchnelldruckSetting_Click(object sender, EventArgs e)
        {
            _TempExtSettings.ReportPrinterSettingsList.RemoveAll(
                f => f.ReportName == "lanveNiaMaschinenListe");
            txtMaschlistSchnelldruckDrucker.Text = string.Empty;
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here, so the combo item's text must match a ubEnumLanguages
        /// member name exactly. Otherwise it throws ArgumentException, and a sender that is not a
        /// ComboBox gives a NullReferenceException.
        /// </summary>
        private void cmdSettingsLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingsHelper.MainSetting.Sprache =
                (ubEnumLanguages)
                Enum.Parse(typeof (ubEnumLanguages), (sender as ComboBox).SelectedItem.ToString());
        }

        private void cmdTestMDEConnection_Click(object sender, EventArgs e)
        {
            TestSQLConnection(1);
        }

        /// <summary>
        /// Stores the weekend colour in IntSetting only, with no _TempExtSettings copy.
        /// </summary>
        private void cmdWochenendfarbe_Click(object sender, EventArgs e)
        {
            var colDlg = new ColorDialog {Color = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.WeekendColor)};
            if (colDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var xNewColor = new ubColor
                                {
                                    Alpha = colDlg.Color.A,
                                    Blue = colDlg.Color.B,
                                    Green = colDlg.Color.G,
                                    Red = colDlg.Color.R
                                };

            SettingsHelper.IntSetting.WeekendColor = xNewColor;
            cmdWochenendfarbe.BackColor = colDlg.Color;
        }

        /// <summary>
        /// Stores the weekday colour the same way as the weekend colour: IntSetting only, no temp
        /// copy.
        /// </summary>
        private void CmdWochentagClick(object xSender, EventArgs xE)
        {
            var colDlg = new ColorDialog {Color = ubColorConverter.ubColorAsColor(SettingsHelper.IntSetting.WeekdayColor)};
            if (colDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var xNewColor = new ubColor
                                {
                                    Alpha = colDlg.Color.A,
                                    Blue = colDlg.Color.B,
                                    Green = colDlg.Color.G,
                                    Red = colDlg.Color.R
                                };

            SettingsHelper.IntSetting.WeekdayColor = xNewColor;
            cmdWochentag.BackColor = colDlg.Color;
        }

        /// <summary>
        /// Handles the requested-date shift colour, written to both ExtSetting and
        /// _TempExtSettings.
        /// </summary>
        private void cmdWunschterminMarkierungFarbe_Click(object sender, EventArgs e)
        {
            var colDlg = new ColorDialog
                             {
                                 Color =
                                     ubColorConverter.ubColorAsColor(
                                         SettingsHelper.ExtSetting.WunschterminVerschiebungColor)
                             };
            if (colDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var xNewColor = new ubColor
                                {
                                    Alpha = colDlg.Color.A,
                                    Blue = colDlg.Color.B,
                                    Green = colDlg.Color.G,
                                    Red = colDlg.Color.R
                                };

            SettingsHelper.ExtSetting.WunschterminVerschiebungColor = xNewColor;
            _TempExtSettings.WunschterminVerschiebungColor = xNewColor;
            cmdWunschterminMarkierungFarbe.BackColor = colDlg.Color;
        }

        /// <summary>
        /// Unlike the other pickers, this dialog is not preset from the saved colour, so it opens
        /// with ColorDialog's default.
        /// </summary>
        private void cmdZugAGGantttFarbe_Click(object sender, EventArgs e)
        {
            var colDlg = new ColorDialog();
            if (colDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var xNewCol = new ubColor
                              {
                                  Alpha = colDlg.Color.A,
                                  Blue = colDlg.Color.B,
                                  Green = colDlg.Color.G,
                                  Red = colDlg.Color.R
                              };
            SettingsHelper.ExtSetting.ZugAGMarkierungColor = xNewCol;
            _TempExtSettings.ZugAGMarkierungColor = xNewCol;
            cmdZugAGGantttFarbe.BackColor = colDlg.Color;
        }

        /// <summary>
        /// Draws the delivery-date conflict preview from the saved hatch style and hatch colour. It
        /// reads ExtSetting directly, so the preview changes only when the group box repaints.
        /// </summary>
        private void grpLieferterminkonfliktVorschau_Paint(object sender, PaintEventArgs e)
        {
            // Runs the form's own OnPaint with this group box's paint arguments before the preview
            // is drawn.
            OnPaint(e);
            Brush xBrush;
            // A hatch colour whose Name is "ffffffff" gets a gray background, so its pattern stays
            // visible. Every other colour gets white. Name takes this hex form for an opaque white
            // built from ARGB values; a known colour would carry the name "White" and fall into
            // the white-background branch.
            if (
                ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.LieferterminKonfliktSchraffurFarbe).Name ==
                "ffffffff")
            {
                xBrush =
                    new HatchBrush(
                        ubHatchStyleConverter.GetHatchStyleByName(
                            SettingsHelper.ExtSetting.LieferterminKonfliktHatchStyle),
                        ubColorConverter.ubColorAsColor(
                            SettingsHelper.ExtSetting.LieferterminKonfliktSchraffurFarbe),
                        Color.Gray);
            }
            else
            {
                xBrush =
                    new HatchBrush(
                        ubHatchStyleConverter.GetHatchStyleByName(
                            SettingsHelper.ExtSetting.LieferterminKonfliktHatchStyle),
                        ubColorConverter.ubColorAsColor(
                            SettingsHelper.ExtSetting.LieferterminKonfliktSchraffurFarbe),
                        Color.White);
            }
            // A zero-width pen draws a one-pixel line. The outline covers x 20 to 270 and y 20 to
            // 70, while the fill that follows covers x 20 to 269 and y 20 to 69. So the fill
            // paints over the top and left edges, and only the right and bottom white edges stay
            // visible.
            Pen xActivePen = new Pen(Color.White, 0);
            Rectangle xRect = new Rectangle(20, 20, 250, 50);

            e.Graphics.DrawRectangle(xActivePen, xRect);
            e.Graphics.FillRectangle(xBrush, xRect);
        }

        /// <summary>
        /// Same preview as the delivery-date conflict, but using the Prio2 hatch style and colour.
        /// </summary>
        private void grpLieferterminkonfliktVorschauPrio2_Paint(object sender, PaintEventArgs e)
        {
            OnPaint(e);
            Brush xBrush;
            if (
                ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.LieferterminKonfliktSchraffurFarbePrio2).Name ==
                "ffffffff")
            {
                xBrush =
                    new HatchBrush(
                        ubHatchStyleConverter.GetHatchStyleByName(
                            SettingsHelper.ExtSetting.LieferterminKonfliktHatchStylePrio2),
                        ubColorConverter.ubColorAsColor(
                            SettingsHelper.ExtSetting.LieferterminKonfliktSchraffurFarbePrio2),
                        Color.Gray);
            }
            else
            {
                xBrush =
                    new HatchBrush(
                        ubHatchStyleConverter.GetHatchStyleByName(
                            SettingsHelper.ExtSetting.LieferterminKonfliktHatchStylePrio2),
                        ubColorConverter.ubColorAsColor(
                            SettingsHelper.ExtSetting.LieferterminKonfliktSchraffurFarbePrio2),
                        Color.White);
            }
            Pen xActivePen = new Pen(Color.White, 0);
            Rectangle xRect = new Rectangle(20, 20, 250, 50);

            e.Graphics.DrawRectangle(xActivePen, xRect);
            e.Graphics.FillRectangle(xBrush, xRect);
        }

        /// <summary>
        /// Same preview built from the cost-account conflict hatch style and colour.
        /// </summary>
        private void grpSachkontokonfliktVorschau_Paint(object sender, PaintEventArgs e)
        {
            OnPaint(e);
            Brush xBrush;
            if (
                ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.SachkontoKonfliktSchraffurFarbe).Name ==
                "ffffffff")
            {
                xBrush =
                    new HatchBrush(
                        ubHatchStyleConverter.GetHatchStyleByName(
                            SettingsHelper.ExtSetting.SachkontoKonfliktHatchStyle),
                        ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.SachkontoKonfliktSchraffurFarbe),
                        Color.Gray);
            }
            else
            {
                xBrush =
                    new HatchBrush(
                        ubHatchStyleConverter.GetHatchStyleByName(
                            SettingsHelper.ExtSetting.SachkontoKonfliktHatchStyle),
                        ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.SachkontoKonfliktSchraffurFarbe),
                        Color.White);
            }
            Pen xActivePen = new Pen(Color.White, 0);
            Rectangle xRect = new Rectangle(20, 20, 250, 50);

            e.Graphics.DrawRectangle(xActivePen, xRect);
            e.Graphics.FillRectangle(xBrush, xRect);
        }

        /// <summary>
        /// Same preview for the combined delivery-date and cost-account conflict settings.
        /// </summary>
        private void grpSachkontoUndLieferterminkonfliktVorschau_Paint(object sender, PaintEventArgs e)
        {
            OnPaint(e);
            Brush xBrush;
            if (
                ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.LieferterminUndSachkontoKonfliktSchraffurFarbe).
                    Name == "ffffffff")
            {
                xBrush =
                    new HatchBrush(
                        ubHatchStyleConverter.GetHatchStyleByName(
                            SettingsHelper.ExtSetting.LieferterminUndSachkontoKonfliktHatchStyle),
                        ubColorConverter.ubColorAsColor(
                            SettingsHelper.ExtSetting.LieferterminUndSachkontoKonfliktSchraffurFarbe),
                        Color.Gray);
            }
            else
            {
                xBrush =
                    new HatchBrush(
                        ubHatchStyleConverter.GetHatchStyleByName(
                            SettingsHelper.ExtSetting.LieferterminUndSachkontoKonfliktHatchStyle),
                        ubColorConverter.ubColorAsColor(
                            SettingsHelper.ExtSetting.LieferterminUndSachkontoKonfliktSchraffurFarbe),
                        Color.White);
            }
            Pen xActivePen = new Pen(Color.White, 0);
            Rectangle xRect = new Rectangle(20, 20, 250, 50);

            e.Graphics.DrawRectangle(xActivePen, xRect);
            e.Graphics.FillRectangle(xBrush, xRect);
        }

        /// <summary>
        /// Fills the user tree from the database. Both handlers are detached first, so clearing and
        /// adding nodes cannot run the selection or check logic halfway through a rebuild. They are
        /// attached again at the end.
        /// </summary>
        private void LoadBerechtigungenDotNet()
        {
            BerechtigungsCheckListBox.ItemCheck -= BerechtigungsCheckListBoxItemCheck;
            treeViewBerechtigungenUser.AfterSelect -= treeViewBerechtigungenUser_AfterSelect;
            treeViewBerechtigungenUser.Nodes.Clear();
            var xDBUsers = MajestyDotNetDataHandler.LoadLeitstandUsers();
            // Each node's Text and Tag are the user name. The Guid key is not kept, so a later
            // lookup from a node works by name only.
            foreach (KeyValuePair<Guid, string> xPair in xDBUsers)
            {
                var xNode = new TreeNode
                        {
                            Text = xPair.Value,
                            Tag = xPair.Value
                        };
                treeViewBerechtigungenUser.Nodes.Add(xNode);
            }
            treeViewBerechtigungenUser.AfterSelect += treeViewBerechtigungenUser_AfterSelect;
            BerechtigungsCheckListBox.ItemCheck += BerechtigungsCheckListBoxItemCheck;
        }

        /// <summary>
        /// Fills the user tree from the XML files in the settings folder next to the data source,
        /// using the same handler detach and reattach as the database variant.
        /// </summary>
        private void LoadBerechtigungenVFP()
        {
            BerechtigungsCheckListBox.ItemCheck -= BerechtigungsCheckListBoxItemCheck;
            treeViewBerechtigungenUser.AfterSelect -= treeViewBerechtigungenUser_AfterSelect;
            treeViewBerechtigungenUser.Nodes.Clear();

            // Keys are user names and values are file paths. Only the keys are used for the nodes.
            var xDBUsers = new Dictionary<string, string>();
            const string c_LeitstandPath = "LeitstandDotNetSettings";
            // The folder is CurrentDataSourcePath with every occurrence of CurrentDBFSID removed,
            // plus "LeitstandDotNetSettings/". For example, "D:\Data\X7\" with id "X7" gives
            // "D:\Data\\LeitstandDotNetSettings/".
            if (string.IsNullOrEmpty(SettingsHelper.MainSetting.CurrentDataSourcePath) ||
                !Directory.Exists(
                    Path.Combine(
                        SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                            SettingsHelper.MainSetting.CurrentDBFSID, ""), c_LeitstandPath + "/")))
            {
                // This early exit skips the reattach at the end, so after it the tree is empty and
                // both handlers stay detached.
                return;
            }

            foreach (string xFile in Directory.GetFiles(
                Path.Combine(
                    SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                        SettingsHelper.MainSetting.CurrentDBFSID, ""), c_LeitstandPath + "/"), "*.xml"))
            {
                // Only files whose full path contains "~" are read as per-user settings. The split
                // runs on the whole path, so a "~" in a folder name would shift which part is
                // taken.
                if (xFile.IndexOf("~", StringComparison.Ordinal) != -1)
                {
                    string xUsername;
                    try
                    {
                        // The user name is the text between the first and second "~", with ".xml"
                        // removed. For example, "...\Settings~user1.xml" gives "user1".
                        xUsername = xFile.Split('~')[1].Replace(".xml", "");
                    }
                    catch (Exception)
                    {
                        xUsername = "";
                    }
                    // Empty names are skipped. For a name seen twice, the first file returned by
                    // GetFiles is kept and later ones are ignored.
                    if (xUsername != string.Empty && !xDBUsers.ContainsKey(xUsername))
                    {
                        xDBUsers.Add(xUsername, xFile);
                    }
                }
            }

            foreach (var xPair in xDBUsers)
            {
                // Text and Tag hold the name taken from the file name, matching the node layout of
                // the database variant.
                var xNode = new TreeNode
                                {
                                    Text = xPair.Key,
                                    Tag = xPair.Key
                                };
                treeViewBerechtigungenUser.Nodes.Add(xNode);
            }
            treeViewBerechtigungenUser.AfterSelect += treeViewBerechtigungenUser_AfterSelect;
            BerechtigungsCheckListBox.ItemCheck += BerechtigungsCheckListBoxItemCheck;
        }
    }
}
