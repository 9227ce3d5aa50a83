using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Copies the complete settings (external and internal file) of one user to other users of the
    /// same client. A target that already has settings gets them as "*.xml.distribute", so the
    /// Leitstand offers the import at its next start or at once through the file watcher; a user
    /// without settings gets them as his settings file.
    /// </summary>
    public class lanveNiaCopySettings : lanveNiaMetroForm
    {
        private const string c_Ext = "lanveNiaExtsettings", c_Int = "lanveNiaIntsettings";
        private readonly ComboBox cmbQuelluser = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly TreeView treeViewZieluser = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill };

        public lanveNiaCopySettings()
        {
            Name = "lanveNiaCopySettings";
            Text = "Einstellungen kopieren";
            ClientSize = new System.Drawing.Size(360, 420);
            var xLeiste = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Bottom };
            xLeiste.Items.Add(new ToolStripButton("Kopieren", ResourcesLayer.Properties.Resources.freigegeben, TsKopierenClick));
            Controls.Add(treeViewZieluser);
            Controls.Add(new Label { Text = "Ziel-User", Dock = DockStyle.Top, Height = 20 });
            Controls.Add(cmbQuelluser);
            Controls.Add(new Label { Text = "Quell-User", Dock = DockStyle.Top, Height = 20 });
            Controls.Add(xLeiste);

            foreach (var xUser in Benutzer()) cmbQuelluser.Items.Add(xUser);
            cmbQuelluser.SelectedIndexChanged += (xS, xE) => LadeZiele();
            if (cmbQuelluser.Items.Count > 0)
                cmbQuelluser.SelectedItem = Benutzer().Contains(SchedMainManager.CurrentProfile)
                    ? SchedMainManager.CurrentProfile : cmbQuelluser.Items[0];
        }

        private static string Ordner => Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath
            .Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), "LeitstandDotNetSettings/");

        private static string Datei(string xArt, string xUser, string xEndung = ".xml") =>
            Path.Combine(Ordner, xArt + SettingsHelper.MainSetting.CurrentDBFSID + "~" + xUser + xEndung);

        /// <summary>
        /// Users with an external settings file for the current client, sorted by name.
        /// </summary>
        private static List<string> Benutzer()
        {
            var xPrefix = c_Ext + SettingsHelper.MainSetting.CurrentDBFSID + "~";
            if (string.IsNullOrEmpty(SettingsHelper.MainSetting.CurrentDataSourcePath) || !Directory.Exists(Ordner))
                return new List<string>();
            return Directory.GetFiles(Ordner, xPrefix + "*.xml")
                .Select(xF => Path.GetFileName(xF))
                .Where(xF => xF.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                .Select(xF => xF.Substring(xPrefix.Length, xF.Length - xPrefix.Length - 4))
                .Where(xF => xF.Length > 0)
                .OrderBy(xF => xF).ToList();
        }

        /// <summary>
        /// Every user except the source and the running profile, whose settings would be written
        /// back over the copy when it closes.
        /// </summary>
        private void LadeZiele()
        {
            treeViewZieluser.Nodes.Clear();
            foreach (var xUser in Benutzer().Where(xF => xF != (string) cmbQuelluser.SelectedItem && xF != SchedMainManager.CurrentProfile))
                treeViewZieluser.Nodes.Add(new TreeNode(xUser));
        }

        private void TsKopierenClick(object xSender, EventArgs xE)
        {
            var xQuelle = cmbQuelluser.SelectedItem as string;
            var xZiele = treeViewZieluser.Nodes.Cast<TreeNode>().Where(xF => xF.Checked).Select(xF => xF.Text).ToList();
            if (xQuelle == null || xZiele.Count == 0 || !File.Exists(Datei(c_Ext, xQuelle)) || !File.Exists(Datei(c_Int, xQuelle)))
            {
                MessageBox.Show("Bitte einen Quell-User mit Einstellungen und mindestens einen Ziel-User wählen.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            foreach (var xZiel in xZiele)
            {
                foreach (var xArt in new[] {c_Ext, c_Int})
                {
                    var xEndung = File.Exists(Datei(xArt, xZiel)) ? ".xml.distribute" : ".xml";
                    File.Copy(Datei(xArt, xQuelle), Datei(xArt, xZiel, xEndung), true);
                }
            }
            MessageBox.Show($"Die Einstellungen von {xQuelle} wurden an {xZiele.Count} Benutzer übertragen.",
                Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
