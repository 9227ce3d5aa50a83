/*
 * Lists the other users that have settings files in the shared settings folder and copies the
 * current user's external and internal settings onto the users the operator checks. The
 * constructor scans that folder and fills the check list. Each click on the distribute button
 * handles one checked user at a time. For each one it loads that user's external settings file, or
 * creates one, overwrites its properties from SettingsHelper.ExtSetting (except those the
 * checkboxes or fixed rules exclude) and writes it back, then does the same for the internal
 * settings. To write a file it briefly puts the target's data into SettingsHelper's static
 * ActualUserName and ExtSetting/IntSetting and restores the originals afterwards. The check-list
 * handlers enable the distribute button only while a user is checked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.Base;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public partial class lanveNiaImportExport : lanveNiaMetroForm
    {
        public lanveNiaImportExport()
        {
            //----- Arrangement der Forms-Controls ------
            this.InitializeComponent();
            // Stretches the orange "Ziel-User" header bar to the width of the user list beneath
            // it, so the two line up.
            this.panel4.Width = treeViewZieluser.Width;
            //------ Ende Controlarrangement ----

            // Nutzernamen einlesen und im Treeview einfüllen.
            var files = new Dictionary<string, string>();
            // The settings base path is CurrentDataSourcePath with every occurrence of
            // CurrentDBFSID removed. For example, "C:\Data\X1\" with ID "X1" becomes "C:\Data\".
            // The scan is skipped entirely if the settings folder under that base does not exist,
            // and the list then stays empty.
            if(Directory.Exists(Path.Combine(SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), SettingsHelper._RELATIVEPATH2SETTINGS)))
            {
                // Every *.xml file in the folder is considered, whatever database ID its name
                // carries, so users known under other IDs are listed as well.
                foreach(var files2 in Directory.GetFiles(Path.Combine(
                    SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""), SettingsHelper._RELATIVEPATH2SETTINGS),
                    "*.xml"))
                {
                    // Only names containing '~' count as per-user files. The user name is the text
                    // between the first '~' and the next '~' or the end, with ".xml" removed. For
                    // example, "...~meier.xml" yields "meier".
                    if(files2.IndexOf("~") != -1)
                    {
                        var userName = "";
                        try
                        {
                            userName = files2.Split('~')[1].Replace(".xml", "");
                        }
                        catch(Exception)
                        {
                            userName = "";
                        }

                        // An empty name, which is what the catch produces, is dropped and gets no
                        // list entry.
                        if(userName != string.Empty)
                        {
                            // One user usually owns several files (external and internal, possibly
                            // for several IDs). The first path seen for a name is kept, so each
                            // user appears once.
                            if(!files.ContainsKey(userName))
                            {
                                files.Add(userName, files2);
                            }
                        }
                    }
                }

                foreach(var pair in files)
                {
                    // The current profile is left out, so the user cannot distribute onto their
                    // own settings.
                    if(pair.Key == SchedMainManager.CurrentProfile) continue;
                    // Nodes are added only at root level. The check handlers and the distribute
                    // loop look at root nodes only.
                    var tn = new TreeNode
                    {
                        Text = pair.Key
                    };
                    this.treeViewZieluser.Nodes.Add(tn);
                }
            }
        }

        private void cmdDistribute_Click(object xSender, EventArgs xE)
        {
            // ActualUserName is overwritten for every target below, so the caller's name is saved
            // here and put back after the loop.
            var origuser = SettingsHelper.ActualUserName;
            foreach(TreeNode tn in treeViewZieluser.Nodes)
            {
                if(tn.Checked)
                {
                    var extSettingPath = "";
                    // The per-user external file name is _RELATIVEPATH2SETTINGS +
                    // _FILENAME_EXTSETTINGS + CurrentDBFSID + "~" + user name + ".xml", under the
                    // same base path as in the constructor.
                    if(File.Exists(Path.Combine(
                           SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID,
                               ""),
                           $"{SettingsHelper._RELATIVEPATH2SETTINGS}{SettingsHelper._FILENAME_EXTSETTINGS}{SettingsHelper.MainSetting.CurrentDBFSID}~{tn.Text}.xml")))
                    {
                        extSettingPath = Path.Combine(
                            SettingsHelper.MainSetting.CurrentDataSourcePath
                                .Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""),
                            $"{SettingsHelper._RELATIVEPATH2SETTINGS}{SettingsHelper._FILENAME_EXTSETTINGS}{SettingsHelper.MainSetting.CurrentDBFSID}~{tn.Text}.xml");
                    }
                    else
                    {
                        // No file exists for this user under the current ID, which can happen for
                        // users listed from another ID's files. A starting file is built from the
                        // template in the working directory's Settings folder, or from a new
                        // externalSetting if the template is missing or cannot be deserialized.
                        externalSetting extSetting;
                        // Prüfen ob im Installationsverzeichnis in den Settings ein template vorhanden ist...
                        if(File.Exists(Environment.CurrentDirectory + "\\Settings\\DefaultExtSettings.xml"))
                        {
                            try
                            {
                                XmlSerializer reader = new XmlSerializer(typeof(externalSetting));
                                TextReader tr = new StreamReader(Environment.CurrentDirectory + "\\Settings\\DefaultExtSettings.xml");
                                extSetting = (externalSetting)reader.Deserialize(tr);
                                tr.Close();
                            }
                            catch(Exception)
                            {
                                extSetting = new externalSetting();
                            }
                        }
                        else
                        {
                            extSetting = new externalSetting();
                        }


                        // Prüfen ob Einstellungsordner am CurrentDataSourcePath vorhanden ist, wenn nicht erstellen...
                        if(!Directory.Exists(
                               Path.Combine(
                                   SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                       SettingsHelper.MainSetting.CurrentDBFSID, ""), "LeitstandDotNetSettings/")))
                        {
                            // Creates the folder literally named here. The StreamWriter below
                            // fails if the folder of its path does not exist.
                            Directory.CreateDirectory(Path.Combine(
                                SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                    SettingsHelper.MainSetting.CurrentDBFSID, ""), "LeitstandDotNetSettings/"));
                        }

                        // Externe Einstellungen am angegebenen Pfad erstellen...
                        var reader2 = new XmlSerializer(typeof(externalSetting));
                        // The new file is written first so that the load step below can read
                        // extSettingPath the same way, whether or not the file existed before.
                        TextWriter writer = new StreamWriter(
                            Path.Combine(
                                SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                    SettingsHelper.MainSetting.CurrentDBFSID, ""),
                                $"{SettingsHelper._RELATIVEPATH2SETTINGS}{SettingsHelper._FILENAME_EXTSETTINGS}{SettingsHelper.MainSetting.CurrentDBFSID}~{tn.Text}.xml"));
                        reader2.Serialize(writer, extSetting);
                        writer.Close();
                        extSettingPath = Path.Combine(
                            SettingsHelper.MainSetting.CurrentDataSourcePath
                                .Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""),
                            $"{SettingsHelper._RELATIVEPATH2SETTINGS}{SettingsHelper._FILENAME_EXTSETTINGS}{SettingsHelper.MainSetting.CurrentDBFSID}~{tn.Text}.xml");
                    }


                    // Einstellungsprozess aus der Quellsetting
                    var ser = new XmlSerializer(typeof(externalSetting));
                    // The target user's current settings become the base object. Properties that
                    // are skipped below keep the target's own values, and the others are
                    // overwritten from the running session's settings.
                    TextReader srtxt = new StreamReader(extSettingPath);
                    var sourceExtSetting = (externalSetting)ser.Deserialize(srtxt);
                    srtxt.Close();
                    // Public instance properties of externalSetting. The same list also feeds the
                    // Guid test in the internal-settings pass further down.
                    var extPropInfos = sourceExtSetting.GetType().GetProperties();

                    foreach(var pi2 in extPropInfos)
                    {
                        // GrafikVariante is never copied, so each target keeps its own.
                        if(pi2.Name == nameof(externalSetting.GrafikVariante))
                        {
                            continue;
                        }

                        // The two cost-group lists are copied only when "Kostengruppen- und
                        // Stellenstruktur" is checked.
                        if((pi2.Name == nameof(externalSetting.OpenedKostgru) || pi2.Name == nameof(externalSetting.HiddenKostgru)) && !chkMaschinenstruktur.Checked)
                        {
                            continue;
                        }

                        // The custom toolbar flag and its function list are copied only when
                        // "Benutzerdef. Werkzeugleiste" is checked.
                        if((pi2.Name == nameof(externalSetting.ShowCustomizedToolstrip) ||
                            pi2.Name == nameof(externalSetting.FunctionsList)) && !chkUserToolstrip.Checked)
                        {
                            continue;
                        }

                        // This condition and the next two together cover twelve label and tooltip
                        // properties, and all twelve depend on the "Tooltips / Beschriftungen"
                        // box.
                        if((pi2.Name == nameof(externalSetting.BalkenText) ||
                            pi2.Name == nameof(externalSetting.KostgruTextGantt) ||
                            pi2.Name == nameof(externalSetting.KoststTextGantt) ||
                            pi2.Name == nameof(externalSetting.KostgruTextDurchlauf)) && !chkTooltips.Checked)
                        {
                            continue;
                        }
                        if((pi2.Name == nameof(externalSetting.KoststTextDurchlauf) ||
                            pi2.Name == nameof(externalSetting.StrukturText) ||
                            pi2.Name == nameof(externalSetting.StrukturTextBetriebsauftrag) ||
                            pi2.Name == nameof(externalSetting.GesamtArtikelBeschriftung)) && !chkTooltips.Checked)
                        {
                            continue;
                        }
                        if((pi2.Name == nameof(externalSetting.GesamtBetriebsauftragBeschriftung) ||
                            pi2.Name == nameof(externalSetting.ToolTip) ||
                            pi2.Name == nameof(externalSetting.ToolTipStruktur) ||
                            pi2.Name == nameof(externalSetting.ToolTipGesamt)) && !chkTooltips.Checked)
                        {
                            continue;
                        }
                        // The seven fullscreen properties are skipped whatever the checkboxes say.
                        // Every property not named in these conditions is always copied.
                        if(
                            pi2.Name == nameof(externalSetting.FullscreenTagesdatumAusrichtung) ||
                            pi2.Name == nameof(externalSetting.FullscreenOnStartup) ||
                            pi2.Name == nameof(externalSetting.FullscreenPassword) ||
                            pi2.Name == nameof(externalSetting.FullscreenShowMenu) ||
                            pi2.Name == nameof(externalSetting.FullscreenShowToolstrip) ||
                            pi2.Name == nameof(externalSetting.FullscreenShowCustomizedToolstrip) ||
                            pi2.Name == nameof(externalSetting.FullscreenReadonly)
                        )
                        {
                            continue;
                        }

                        // Properties typed as business objects are not simply assigned.
                        if(pi2.PropertyType.Namespace == "BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects")
                        {
                            // The Guid test asks whether externalSetting has any Guid property at
                            // all, not whether pi2 is one. The branch is taken only when both
                            // sides hold an object and their IDs differ. The target then gets the
                            // object returned by GetItemFromDatastore on the session's object.
                            if(extPropInfos.FirstOrDefault(f => f.PropertyType == typeof(Guid)) != null &&
                                           pi2.GetValue(SettingsHelper.ExtSetting, null) != null &&
                                           pi2.GetValue(sourceExtSetting, null) != null &&
                                           (pi2.GetValue(SettingsHelper.ExtSetting, null) as ubBoBase).ID !=
                                           (pi2.GetValue(sourceExtSetting, null) as ubBoBase).ID)
                            {
                                var iTem = pi2.GetValue(SettingsHelper.ExtSetting, null) as ubBoBase;
                                if(iTem != null)
                                {
                                    var nItem = iTem.GetItemFromDatastore();
                                    pi2.SetValue(sourceExtSetting, nItem, null);
                                }
                            }
                            else
                            {
                                // If the session holds null, the target's value is cleared to null
                                // as well.
                                if(pi2.GetValue(SettingsHelper.ExtSetting, null) == null)
                                {
                                    pi2.SetValue(sourceExtSetting, null, null);
                                }
                                else
                                {
                                    // Otherwise the values are copied into the existing target
                                    // object. If the target holds null while the session does not,
                                    // setValueNested returns at once and the target stays null.
                                    setValueNested(pi2.GetValue(sourceExtSetting, null),
                                                     pi2.GetValue(SettingsHelper.ExtSetting, null));
                                }
                            }
                        }
                        else
                        {
                            // Plain values are assigned directly. Read-only properties are
                            // skipped.
                            if(pi2.CanWrite)
                            {
                                pi2.SetValue(sourceExtSetting, pi2.GetValue(SettingsHelper.ExtSetting, null), null);
                            }
                        }
                    }

                    // SetExternalSetting2XML takes no settings object, so the target's data and
                    // name are handed over through SettingsHelper's static state. ExtSetting is
                    // restored right after so that the running session keeps its own settings.
                    // ActualUserName is restored only after the loop.
                    var oldExternalSetting = SettingsHelper.ExtSetting;
                    SettingsHelper.ActualUserName = tn.Text;
                    SettingsHelper.ExtSetting = sourceExtSetting;
                    SettingsHelper.SetExternalSetting2XML(true);
                    SettingsHelper.ExtSetting = oldExternalSetting;


                    // INTERNE EINSTELLUNGEN
                    var intSettingPath = "";
                    // The internal pass mirrors the external one, with _FILENAME_INTSETTINGS in
                    // the file name and the template DefaultIntSettings.xml.
                    if(File.Exists(Path.Combine(
                           SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(SettingsHelper.MainSetting.CurrentDBFSID,
                               ""),
                           $"{SettingsHelper._RELATIVEPATH2SETTINGS}{SettingsHelper._FILENAME_INTSETTINGS}{SettingsHelper.MainSetting.CurrentDBFSID}~{tn.Text}.xml")))
                    {
                        intSettingPath = Path.Combine(
                            SettingsHelper.MainSetting.CurrentDataSourcePath
                                .Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""),
                            $"{SettingsHelper._RELATIVEPATH2SETTINGS}{SettingsHelper._FILENAME_INTSETTINGS}{SettingsHelper.MainSetting.CurrentDBFSID}~{tn.Text}.xml");
                    }
                    else
                    {
                        // Same fallback order as the external pass: the template if it can be
                        // read, otherwise a new internalSetting.
                        internalSetting intSetting;
                        // Prüfen ob im Installationsverzeichnis in den Settings ein template vorhanden ist...
                        if(File.Exists(Environment.CurrentDirectory + "\\Settings\\DefaultIntSettings.xml"))
                        {
                            try
                            {
                                var reader = new XmlSerializer(typeof(internalSetting));
                                TextReader tr = new StreamReader(Environment.CurrentDirectory + "\\Settings\\DefaultIntSettings.xml");
                                intSetting = (internalSetting)reader.Deserialize(tr);
                                tr.Close();
                            }
                            catch(Exception)
                            {
                                intSetting = new internalSetting();
                            }
                        }
                        else
                        {
                            intSetting = new internalSetting();
                        }


                        // Prüfen ob Einstellungsordner am CurrentDataSourcePath vorhanden ist, wenn nicht erstellen...
                        if(!Directory.Exists(
                               Path.Combine(
                                   SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                       SettingsHelper.MainSetting.CurrentDBFSID, ""), "LeitstandDotNetSettings/")))
                        {
                            Directory.CreateDirectory(Path.Combine(
                                SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                    SettingsHelper.MainSetting.CurrentDBFSID, ""), "LeitstandDotNetSettings/"));
                        }

                        // Interne Einstellungen am angegebenen Pfad erstellen...
                        var reader2 = new XmlSerializer(typeof(internalSetting));
                        TextWriter writer = new StreamWriter(
                            Path.Combine(
                                SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(
                                    SettingsHelper.MainSetting.CurrentDBFSID, ""),
                                $"{SettingsHelper._RELATIVEPATH2SETTINGS}{SettingsHelper._FILENAME_INTSETTINGS}{SettingsHelper.MainSetting.CurrentDBFSID}~{tn.Text}.xml"));
                        reader2.Serialize(writer, intSetting);
                        writer.Close();
                        intSettingPath = Path.Combine(
                            SettingsHelper.MainSetting.CurrentDataSourcePath
                                .Replace(SettingsHelper.MainSetting.CurrentDBFSID, ""),
                            $"{SettingsHelper._RELATIVEPATH2SETTINGS}{SettingsHelper._FILENAME_INTSETTINGS}{SettingsHelper.MainSetting.CurrentDBFSID}~{tn.Text}.xml");
                    }

                    // Einstellungsprozess aus der Quellsetting
                    var ser2 = new XmlSerializer(typeof(internalSetting));
                    // The target's internal settings become the base, and they are overwritten
                    // from SettingsHelper.IntSetting.
                    TextReader srtxt2 = new StreamReader(intSettingPath);
                    var sourceIntSetting = (internalSetting)ser2.Deserialize(srtxt2);
                    srtxt2.Close();
                    var internalPropInfos = sourceIntSetting.GetType().GetProperties();

                    foreach(var pi2 in internalPropInfos)
                    {
                        // Form settings are copied only when "Formeinstellungen" is checked, and
                        // table settings only when "Tabelleneinstellungen" is checked. Every other
                        // internal property is always copied.
                        if(pi2.Name == nameof(internalSetting.FormSettings) && !chkFormeinstellungen.Checked)
                        {
                            continue;
                        }

                        if(pi2.Name == nameof(internalSetting.TableSettings) && !chkTabelleneinstellungen.Checked)
                        {
                            continue;
                        }

                        if(pi2.PropertyType.Namespace == "BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects")
                        {
                            // The Guid test here also uses extPropInfos, so whether this branch
                            // can be taken depends on externalSetting's properties. The null and
                            // ID checks use the internal values.
                            if(extPropInfos.FirstOrDefault(f => f.PropertyType == typeof(Guid)) != null &&
                                           pi2.GetValue(SettingsHelper.IntSetting, null) != null &&
                                           pi2.GetValue(sourceIntSetting, null) != null &&
                                           (pi2.GetValue(SettingsHelper.IntSetting, null) as ubBoBase).ID !=
                                           (pi2.GetValue(sourceIntSetting, null) as ubBoBase).ID)
                            {
                                var iTem = pi2.GetValue(SettingsHelper.IntSetting, null) as ubBoBase;
                                if(iTem != null)
                                {
                                    var nItem = iTem.GetItemFromDatastore();
                                    pi2.SetValue(sourceIntSetting, nItem, null);
                                }
                            }
                            else
                            {
                                if(pi2.GetValue(SettingsHelper.IntSetting, null) == null)
                                {
                                    pi2.SetValue(sourceIntSetting, null, null);
                                }
                                else
                                {
                                    setValueNested(pi2.GetValue(sourceIntSetting, null),
                                                     pi2.GetValue(SettingsHelper.IntSetting, null));
                                }
                            }
                        }
                        else
                        {
                            if(pi2.CanWrite)
                            {
                                pi2.SetValue(sourceIntSetting, pi2.GetValue(SettingsHelper.IntSetting, null), null);
                            }
                        }
                    }

                    // Same swap and restore as for the external settings, this time through
                    // IntSetting.
                    var oldIntSetting = SettingsHelper.IntSetting;
                    SettingsHelper.ActualUserName = tn.Text;
                    SettingsHelper.IntSetting = sourceIntSetting;
                    SettingsHelper.SetInternalSetting2XML(true);
                    SettingsHelper.IntSetting = oldIntSetting;
                }
            }

            // Puts back the user name that was saved before the loop. Until this line,
            // ActualUserName names the last target processed.
            SettingsHelper.ActualUserName = origuser;

            // Shown once the loop ends, however many users were checked.
            MessageBox.Show("Die Einstellungen wurden erfolgreich exportiert!", "Distributionsvorgang",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Copies values from xObjHolder into the existing object xObject2Get, property by
        /// property, instead of replacing the object. Properties whose type is in the
        /// business-object namespace are walked recursively into their child objects, and other
        /// writable properties are assigned. Unlike the top-level loops, it makes no ID comparison.
        /// </summary>
        static void setValueNested(object xObject2Get, object xObjHolder)
        {
            // Wenn geerbte Objekte null sind erst gar nicht weiter gehen...
            if(xObject2Get == null || xObjHolder == null)
            {
                // A null on either side ends this branch of the walk without any change.
                return;
            }

            var piis = xObject2Get.GetType().GetProperties();
            foreach(var pi in piis)
            {
                if(pi.PropertyType.Namespace == "BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects")
                {
                    // The recursion reads the child from both sides, so a null child on either
                    // side stops descent at that point.
                    setValueNested(pi.GetValue(xObject2Get, null), pi.GetValue(xObjHolder, null));
                }
                else
                {
                    if(pi.CanWrite)
                    {
                        pi.SetValue(xObject2Get, pi.GetValue(xObjHolder, null), null);
                    }
                }
            }
        }

        /// <summary>
        /// Switches the wizard to the first tab whose caption equals the clicked node's text; for
        /// example, the "Distribution" node selects the "Distribution" tab. If no caption matches,
        /// the selection does not change.
        /// </summary>
        private void treeView_AfterSelect(object xSender, TreeViewEventArgs xE)
        {
            foreach(var ctl in wizardTabControl1.TabPages)
            {
                if(((TabPage)ctl).Text != xE.Node.Text) continue;
                wizardTabControl1.SelectTab((TabPage)ctl);
                break;
            }
        }

        /// <summary>
        /// Recomputes the button state from all root nodes, so unchecking one user keeps the button
        /// enabled while any other user is still checked.
        /// </summary>
        private void treeViewZieluser_AfterCheck(object xSender, TreeViewEventArgs xE)
        {
            cmdDistribute.Enabled = false;
            foreach(TreeNode tn in treeViewZieluser.Nodes)
            {
                if(tn.Checked)
                {
                    cmdDistribute.Enabled = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Setting Checked raises AfterCheck for each node. The button is also enabled directly at
        /// the end.
        /// </summary>
        private void tsMarkAll_Click(object xSender, EventArgs xE)
        {
            foreach(TreeNode tn in treeViewZieluser.Nodes)
            {
                tn.Checked = true;
            }
            cmdDistribute.Enabled = true;
        }

        /// <summary>
        /// Clears every root node's check and disables the button, matching what AfterCheck would
        /// compute.
        /// </summary>
        private void tsRemoveMarks_Click(object xSender, EventArgs xE)
        {
            foreach(TreeNode tn in treeViewZieluser.Nodes)
            {
                tn.Checked = false;
            }
            cmdDistribute.Enabled = false;
        }
    }
}
