/*
 * Lets the user edit a list of colour markings in a grid, with the selected marking's name,
 * reference object, operator, reference value, match and mismatch colours and keyboard shortcut on
 * the first tab, and one extra tab for each condition in its chain of AND conditions. Load binds
 * the grid to a new list of Clone() results taken from
 * SettingsHelper.ExtSetting.MarkierungsFarbenListe, and Save rebuilds that settings list from the
 * grid's list in grid order. Selecting a grid row fills the editors and rebuilds the AND tabs. The
 * field _CurrentLogicalColorItem is shared by all handlers: entering a tab switches it to that
 * tab's Tag, and every edit handler writes into whatever item it holds at that moment.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    public partial class lanveNiaLogischeFarbwerte : UserControl
    {
       

        #region Fields
        
        /// <summary>
        /// The marking or AND condition that edit handlers currently write into; null until a row
        /// is selected, and set from the Tag of whichever tab was last entered.
        /// </summary>
        LogicalColorMarkierung _CurrentLogicalColorItem;

        #endregion

        #region Constructor

        /// <summary>
        /// Settings component for Gantt colors / markings
        /// </summary>
        public lanveNiaLogischeFarbwerte()
        {
            // At design time setup stops after InitializeComponent, so the grid event is not wired
            // in the designer.
            InitializeComponent();

            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;
            // The editor tabs stay disabled until BrowseFarbenGridRowSelection finds a bound item.
            tabControlFarbe.Enabled = false;

            this.lanveNiaBrowseGridFarbenHervorhebungen.DragDropReorderAllowed = true;
            // Every change of the grid's selection reloads the editors for the row of the current
            // cell.
            this.lanveNiaBrowseGridFarbenHervorhebungen.RefDataGridView.SelectionChanged += new System.EventHandler(this.RefDataGridView_SelectionChanged);

      }

        #endregion

        #region public Methods

        /// <summary>
        /// Writes the edited markings back to the settings and rebuilds the custom-marking menu;
        /// call it only after Load has bound RefList.
        /// </summary>
        public void Save()
        {
            // The settings list is cleared and refilled rather than merged, so rows deleted here
            // disappear and the grid's order, which drag-and-drop can change, becomes the stored
            // order.
            SettingsHelper.ExtSetting.MarkierungsFarbenListe.Clear();
            foreach (LogicalColorMarkierung logicalColor in lanveNiaBrowseGridFarbenHervorhebungen.RefList)
                SettingsHelper.ExtSetting.MarkierungsFarbenListe.Add(logicalColor);
            SchedMainManager.BuildBenutzerdefinierteMarkierungenToolStripMenuItem();
            
        }

        #endregion

        #region private methods

        /// <summary>
        /// Enter handler for AND tabs: makes that tab's condition the target of later edits, such
        /// as the reference-object dialog's CompareType.
        /// </summary>
        private void AddConditionalPageEnter(object xSender, EventArgs xE)
        {
            TabPage page = xSender as TabPage;

            if (page != null)
            {
                this._CurrentLogicalColorItem = page.Tag as LogicalColorMarkierung;
            }
        }

        /// <summary>
        /// Loads the marking bound to row xRowIndex into the first tab and rebuilds one AND tab for
        /// each chained condition; any failure to find an item disables the editor tabs.
        /// </summary>
        private void BrowseFarbenGridRowSelection(int xRowIndex)
        {
            // Without a current cell there is no row to show, so editing is disabled.
            if (lanveNiaBrowseGridFarbenHervorhebungen.RefDataGridView.CurrentCell == null ||
                lanveNiaBrowseGridFarbenHervorhebungen.RefDataGridView.Rows.Count < lanveNiaBrowseGridFarbenHervorhebungen.RefDataGridView.CurrentCell.RowIndex)
            {
                tabControlFarbe.Enabled = false;
                return;
            }

            LogicalColorMarkierung logicalColor;
            try
            {
                // The try block turns an out-of-range index into a null item, which the next check
                // handles by disabling the tabs.
                logicalColor = lanveNiaBrowseGridFarbenHervorhebungen.RefDataGridView.Rows[xRowIndex].DataBoundItem as LogicalColorMarkierung;
            }
            catch (Exception)
            {
                logicalColor = null;
            }
            if (logicalColor == null)
            {
                tabControlFarbe.Enabled = false;
                return;
            }

            //Conditionen entfernen
            if (tabControlFarbe.TabPages.Count > 1)
            {
                // Counting down from the last page to index 1 removes every AND tab but keeps page
                // 0, the settings page.
                for (int z = tabControlFarbe.TabPages.Count - 1; z > 0; z--)
                    tabControlFarbe.TabPages.RemoveAt(z);
            }

            tabControlFarbe.Enabled = true;

            // The item must be set before any text box or combo box is filled, because their
            // change handlers write the new values straight into _CurrentLogicalColorItem.
            this._CurrentLogicalColorItem = logicalColor;
            this.txtBezeichnung.Text = logicalColor.Bezeichnung;

            // Page 0 carries the marking itself, so tabPageFarbe_Enter can switch edits back to it
            // after an AND tab was used.
            this.tabControlFarbe.TabPages[0].Tag = this._CurrentLogicalColorItem;

            // Only a non-empty reference object replaces the text currently shown in
            // txtReferenzobjekt.
            if (logicalColor.CompareFrom != String.Empty)
                this.txtReferenzobjekt.Text = logicalColor.CompareFrom;

            this.txtFarbenReferenzwert.Text = logicalColor.CompareTo;

            // FindString does a prefix search and gives -1 when nothing matches; -1 leaves the
            // combo empty and its handler returns early. A stored "==" matches no item, since no
            // entry starts with "==", so it is mapped to "=" at index 0, which the change handler
            // then stores back in the item.
            this.cmbOperatorFarbe.SelectedIndex = this.cmbOperatorFarbe.FindString(logicalColor.LogicalOperator);
            if (logicalColor.LogicalOperator == "==")
                cmbOperatorFarbe.SelectedIndex = cmbOperatorFarbe.FindString("=");

            this.cmdFarblicheUebereinstimmung.BackColor = ubColorConverter.ubColorAsColor(logicalColor.BackcolorMatch);
            this.cmdFarblicheNichtUebereinstimmung.BackColor = ubColorConverter.ubColorAsColor(logicalColor.BackcolorNotMatch);

            this.tsFarbeLoeschen.Enabled = true;

            // The shortcut editors are reset first, so a marking without a shortcut shows none
            // instead of keeping the previous row's values.
            opgStrg.Checked = false;
            opgAlt.Checked = false;
            cmbKeys.SelectedIndex = -1;
            if (!string.IsNullOrEmpty(logicalColor.Shortcut))
            {
                // The length checks keep Substring from throwing on shortcuts shorter than the
                // prefix.
                if (logicalColor.Shortcut.Length >= 4 && logicalColor.Shortcut.Substring(0, 4) == "Strg")
                {
                    opgStrg.Checked = true;
                  
                }
                if (logicalColor.Shortcut.Length >= 3 && logicalColor.Shortcut.Substring(0, 3) == "Alt")
                {
                    opgAlt.Checked = true;
                }
                for (int i = 0; i < cmbKeys.Items.Count; i++)
                {
                    // Stripping the modifier prefix leaves the key name, e.g. "Strg +F1" becomes
                    // "F1", which is compared with the Keys names loaded into cmbKeys.
                    if (cmbKeys.Items[i].ToString() == logicalColor.Shortcut.Replace("Strg +", "").Replace("Alt +", ""))
                    {
                        cmbKeys.SelectedIndex = i;
                        break;
                    }
                }
                
            }

            //And-Condition
            CheckAddConditions(this._CurrentLogicalColorItem, 1);

            // AND conditions can be added only once a marking is loaded, so
            // _CurrentLogicalColorItem is set when tsAddAndBeding_Click runs.
            this.tsAddAndBeding.Enabled = true;
        }

        /// <summary>
        /// Walks the AndCondition chain recursively, adding a tab named "AND-" plus xI for each
        /// link. For a marking with chain A then B, A gets "AND-1" and B "AND-2"; the walk stops at
        /// the end of the chain or at the first tab name that already exists.
        /// </summary>
        private void CheckAddConditions(LogicalColorMarkierung xParentLogicalColor, int xI)
        {
            if (xParentLogicalColor.AndCondition == null)
                return;

            //check if the tab is already there
            foreach (TabPage tp in tabControlFarbe.TabPages)
            {
                if (tp.Text == String.Format("AND-{0}", xI))
                    return;
            }

            //now add the new page
            TabPage addTabPage = new TabPage(String.Format("AND-{0}", xI))
            {
                UseVisualStyleBackColor = true
            };
            // Entering the tab makes its condition the target of later edits.
            addTabPage.Enter += new EventHandler(this.AddConditionalPageEnter);

            addTabPage.Tag = xParentLogicalColor.AndCondition;
            this.tabControlFarbe.TabPages.Add(addTabPage);

            this.CreateControls(xParentLogicalColor.AndCondition, addTabPage);

            this.CheckAddConditions(xParentLogicalColor.AndCondition, xI + 1);
        }

        /// <summary>
        /// Stores the shortcut as "Strg +" or "Alt +" followed by the key name, e.g. "Alt +F5". If
        /// both option buttons are checked the Alt prefix overwrites Strg; with no key chosen the
        /// stored shortcut is left unchanged, not cleared.
        /// </summary>
        private void cmbKeys_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_CurrentLogicalColorItem == null) return;
            string key = string.Empty;
            if (!string.IsNullOrEmpty(cmbKeys.Text))
            {
                if (opgStrg.Checked)
                {
                    key = "Strg +";
                }
                if (opgAlt.Checked)
                {
                    key = "Alt +";
                }
                key += cmbKeys.Text;
            }
            if (!string.IsNullOrEmpty(key))
                _CurrentLogicalColorItem.Shortcut = key;
        }

        /// <summary>
        /// Operator changes on the first tab go to _CurrentLogicalColorItem; the grid is refreshed
        /// so the row shows the new value.
        /// </summary>
        private void cmbOperatorFarbe_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbOperatorFarbe.SelectedIndex < 0)
                return;

            this._CurrentLogicalColorItem.LogicalOperator = this.cmbOperatorFarbe.SelectedItem.ToString();
            lanveNiaBrowseGridFarbenHervorhebungen.Refresh();
        }

        /// <summary>
        /// Opens a colour dialog; on OK the colour is shown on the button and converted with
        /// ubColorConverter into the item's mismatch colour, while a cancel changes nothing.
        /// </summary>
        private void cmdFarblicheNichtUebereinstimmung_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() != DialogResult.OK)
                return;

            cmdFarblicheNichtUebereinstimmung.BackColor = cd.Color;

            this._CurrentLogicalColorItem.BackcolorNotMatch = ubColorConverter.ColorAsUbColor(cmdFarblicheNichtUebereinstimmung.BackColor);
            lanveNiaBrowseGridFarbenHervorhebungen.Refresh();
        }

        /// <summary>
        /// Same flow as the mismatch button, but for the colour used when the condition matches.
        /// </summary>
        private void cmdFarblicheUebereinstimmung_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() != DialogResult.OK)
                return;

            cmdFarblicheUebereinstimmung.BackColor = cd.Color;

            this._CurrentLogicalColorItem.BackcolorMatch = ubColorConverter.ColorAsUbColor(cmdFarblicheUebereinstimmung.BackColor);
            lanveNiaBrowseGridFarbenHervorhebungen.Refresh();
        }



        /// <summary>
        /// Operator handler for combo boxes built by CreateControls; it writes to the Tag of the
        /// selected tab and ignores page 0, whose operator is handled by
        /// cmbOperatorFarbe_SelectedIndexChanged.
        /// </summary>
        private void CmdOperatorFarbeAdd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlFarbe.SelectedIndex <= 0)
                return;
            LogicalColorMarkierung logicalcolor = tabControlFarbe.SelectedTab.Tag as LogicalColorMarkierung;
            if (logicalcolor != null && sender is ComboBox)
                logicalcolor.LogicalOperator = (sender as ComboBox).Text;
        }

        private void cmdReferenzobjektAuswahl_Click(object sender, EventArgs e)
        {
            GetReferenzObjektAuswahl(txtReferenzobjekt);
        }

        /// <summary>
        /// Each AND tab's "Auswahl" button carries its own text box in Tag, so one handler serves
        /// all tabs.
        /// </summary>
        private void CmdReferenzobjektAuswahlAdd_Click(object sender, EventArgs e)
        {
            //Sender ist ein Button mit Tag TextBox
            Button btn = sender as Button;
            if (btn != null)
                GetReferenzObjektAuswahl(btn.Tag as lanveNiaTextbox);
        }

        /// <summary>
        /// Builds the editors of one AND condition on xAddConditionalPage, pre-filled from the
        /// condition's CompareFrom, LogicalOperator and CompareTo.
        /// </summary>
        private void CreateControls(LogicalColorMarkierung xParentLogicalColorAndCondition, TabPage xAddConditionalPage)
        {
            lanveNiaLabel lblFeldAdd = new lanveNiaLabel
            {
                AutoSize = true, 
                Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), 
                Location = new System.Drawing.Point(16, 9), 
                Name = "lblFeldAdd", 
                Size = new System.Drawing.Size(60, 14), 
                Text = "Referenzobjekt:"
            };

            lanveNiaTextbox txtFarbenFeldAdd = new lanveNiaTextbox
            {
                ControlBOProperty = null, 
                Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), 
                Location = new System.Drawing.Point(124, 9), 
                Name = "txtFarbenFeldAdd", 
                Size = new System.Drawing.Size(397, 22), 
                TabIndex = 55, 
                Text = xParentLogicalColorAndCondition.CompareFrom,
                ReadOnly = true
            };
            txtFarbenFeldAdd.TextChanged += new EventHandler(this.TxtFarbenFeldAdd_TextChanged);

            // Tag links the button to the read-only text box it fills through
            // GetReferenzObjektAuswahl.
            Button cmdReferenzobjektAuswahlAdd = new Button
            {
                Text = "Auswahl",
                Location = new System.Drawing.Point(539, 9), 
                Tag = txtFarbenFeldAdd
            };
            cmdReferenzobjektAuswahlAdd.Click += new EventHandler(this.CmdReferenzobjektAuswahlAdd_Click);

            lanveNiaLabel lblOperatorAdd = new lanveNiaLabel
            {
                AutoSize = true, 
                Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), 
                Location = new System.Drawing.Point(16, 40), 
                Name = "lblOperatorAdd", 
                Size = new System.Drawing.Size(60, 14),
                Text = "Operator:"
            };
            
            ComboBox cmdOperatorFarbeAdd = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList, 
                FormattingEnabled = true
            };
            // The same operator list as cmbOperatorFarbe, so FindString gives matching indexes on
            // both.
            cmdOperatorFarbeAdd.Items.AddRange(new object[] { "=", "!=", ">", ">=", "<", "<=", "*Filterwert", "Filterwert*", "*Filterwert*" });
            cmdOperatorFarbeAdd.Location = new System.Drawing.Point(124, 37);
            cmdOperatorFarbeAdd.Name = "cmdOperatorFarbeAdd";
            cmdOperatorFarbeAdd.SelectedIndex = cmdOperatorFarbeAdd.FindString(xParentLogicalColorAndCondition.LogicalOperator);
            if (xParentLogicalColorAndCondition.LogicalOperator == "==")
                cmdOperatorFarbeAdd.SelectedIndex = cmdOperatorFarbeAdd.FindString("=");
            cmdOperatorFarbeAdd.Size = new System.Drawing.Size(110, 22);
            // The handler is attached after the initial selection, so pre-filling the combo does
            // not write back into the condition.
            cmdOperatorFarbeAdd.SelectedIndexChanged += new EventHandler(this.CmdOperatorFarbeAdd_SelectedIndexChanged);

            lanveNiaTextbox txtFarbenReferenzwertAdd = new lanveNiaTextbox
            {
                ControlBOProperty = null, 
                Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), 
                Location = new System.Drawing.Point(124, 65), 
                Name = "txtFarbenReferenzwertAdd", 
                Size = new System.Drawing.Size(397, 22), 
                Text = xParentLogicalColorAndCondition.CompareTo
            };
            txtFarbenReferenzwertAdd.TextChanged += new EventHandler(this.TxtFarbenReferenzwertAdd_TextChanged);

            lanveNiaLabel lblReferenzwertAdd = new lanveNiaLabel
            {
                AutoSize = true, 
                Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))), 
                Location = new System.Drawing.Point(16, 69), 
                Name = "lblReferenzwertAdd", 
                Size = new System.Drawing.Size(85, 14), 
                Text = "Referenzwert:"
            };

            xAddConditionalPage.Controls.Add(lblFeldAdd);
            xAddConditionalPage.Controls.Add(txtFarbenFeldAdd);
            xAddConditionalPage.Controls.Add(cmdReferenzobjektAuswahlAdd);
            xAddConditionalPage.Controls.Add(lblOperatorAdd);
            xAddConditionalPage.Controls.Add(cmdOperatorFarbeAdd);
            xAddConditionalPage.Controls.Add(txtFarbenReferenzwertAdd);
            xAddConditionalPage.Controls.Add(lblReferenzwertAdd);
        }

        /// <summary>
        /// Follows AndCondition links to the last condition of the chain, e.g. A then B then C
        /// returns C; tsAddAndBeding_Click appends new conditions there.
        /// </summary>
        private LogicalColorMarkierung GetRecursiveCondition(LogicalColorMarkierung xParentLogColor)
        {
            if (xParentLogColor.AndCondition != null)
                return GetRecursiveCondition(xParentLogColor.AndCondition);
            else
                return xParentLogColor;
        }

        /// <summary>
        /// Opens a tree of ubBoArbeitsgang members, pre-selected with the box's current text, and
        /// on a confirmed selection writes the chosen item into xRefTextbox and derives CompareType
        /// for _CurrentLogicalColorItem.
        /// </summary>
        private void GetReferenzObjektAuswahl(lanveNiaTextbox xRefTextbox)
        {
            if (xRefTextbox == null)
                return;

            lanveNiaBOTreeViewHolder ubBOTreeHolder = new lanveNiaBOTreeViewHolder(typeof(ubBoArbeitsgang));
            
            if (!string.IsNullOrEmpty(xRefTextbox.Text))
            {
                ubBOTreeHolder.SelectedBOItem = xRefTextbox.Text;
            }

            // A cancelled dialog or no selection leaves both the text box and the item unchanged.
            if (ubBOTreeHolder.ShowDialog() == DialogResult.Cancel || ubBOTreeHolder.SelectedBOItem == null)
                return;

            // Setting Text fires the box's TextChanged handler, which stores the value as
            // CompareFrom.
            xRefTextbox.Text = ubBOTreeHolder.SelectedBOItem.ToString();

            if (ubBOTreeHolder.SelectedBONode != null &&
                ubBOTreeHolder.SelectedBONode.Tag is PropertyInfo)
            {
                // For an enum property the base type is stored, so every enum gives "System.Enum";
                // other properties store their own full type name, e.g. "System.Int32".
                if (((PropertyInfo)ubBOTreeHolder.SelectedBONode.Tag).PropertyType.BaseType == typeof(Enum))
                {
                    _CurrentLogicalColorItem.CompareType = ((PropertyInfo)ubBOTreeHolder.SelectedBONode.Tag).PropertyType.BaseType.ToString();
                }
                else
                {
                    _CurrentLogicalColorItem.CompareType = ((PropertyInfo)ubBOTreeHolder.SelectedBONode.Tag).PropertyType.ToString();
                }
                lanveNiaBrowseGridFarbenHervorhebungen.Refresh();
            }
            
           // The node's Type is used only when CompareType is still null or empty, so an earlier
           // type stays when the node carries neither a PropertyInfo nor a Type.
           if(string.IsNullOrEmpty(_CurrentLogicalColorItem.CompareType))
            {
                if (ubBOTreeHolder.SelectedBONode?.Tag is Type)
                {
                    _CurrentLogicalColorItem.CompareType = ubBOTreeHolder.SelectedBONode.Tag.ToString();
                }
            }
        }

        /// <summary>
        /// Adds a new marking with operator "=" and a fresh ID, makes its row current and loads it
        /// into the editors.
        /// </summary>
        private void GoIntoNewMode()
        {
            LogicalColorMarkierung bririTorLogicalColord = new LogicalColorMarkierung
            {
                LogicalOperator = "=",
                ID = Guid.NewGuid()
            };

            // RefList.Add returns the new item's position, which is used as the row index of the
            // new marking.
            int index = lanveNiaBrowseGridFarbenHervorhebungen.RefList.Add(bririTorLogicalColord);

            foreach (DataGridViewCell dgvc in lanveNiaBrowseGridFarbenHervorhebungen.RefDataGridView.Rows[index].Cells)
            {
                // DataGridView accepts only a visible cell as CurrentCell, so the first visible
                // one is taken.
                if (dgvc.Visible)
                {
                    lanveNiaBrowseGridFarbenHervorhebungen.RefDataGridView.CurrentCell = dgvc;
                    break;
                }
            }

            // Loads the new row explicitly, so the editors show it right after it is added.
            this.BrowseFarbenGridRowSelection(index);
        }
        #endregion

        #region Event handlers

        private void RefDataGridView_SelectionChanged(object xSender, EventArgs xE)
        {
            if (lanveNiaBrowseGridFarbenHervorhebungen.RefDataGridView.CurrentCell != null)
                this.BrowseFarbenGridRowSelection(lanveNiaBrowseGridFarbenHervorhebungen.RefDataGridView.CurrentCell.RowIndex);
        }

        /// <summary>
        /// Switches edits back to the marking stored in page 0's Tag.
        /// </summary>
        private void tabPageFarbe_Enter(object sender, EventArgs e)
        {
            this._CurrentLogicalColorItem = (sender as TabPage).Tag as LogicalColorMarkierung;
        }

        /// <summary>
        /// Creates an empty AND condition with operator "=", appends it at the end of the current
        /// item's chain and opens a new tab for it. The tab name uses the page count, so with the
        /// settings page and "AND-1" present the new tab is "AND-2".
        /// </summary>
        private void tsAddAndBeding_Click(object sender, EventArgs e)
        {
            LogicalColorMarkierung logColor = new LogicalColorMarkierung()
            {
                ID = Guid.NewGuid(),
                CompareTo = String.Empty
            };

            // An item without conditions takes the new one directly; otherwise it goes after the
            // chain's last link.
            if (this._CurrentLogicalColorItem.AndCondition == null)
            {
                this._CurrentLogicalColorItem.AndCondition = logColor;
            }
            else
            {
				//and-Logik: wenn schon ein and-tag exisitiert in recursive auflösung bis Ende des Trees gehen
				GetRecursiveCondition(this._CurrentLogicalColorItem.AndCondition).AndCondition = logColor;
            }

            logColor.LogicalOperator = "=";

            TabPage addTabPage = new TabPage(String.Format("AND-{0}", tabControlFarbe.TabPages.Count)) 
            {
                Tag = logColor, 
                UseVisualStyleBackColor = true
            };
            addTabPage.Enter += new EventHandler(AddConditionalPageEnter);
            tabControlFarbe.TabPages.Add(addTabPage);

            tabControlFarbe.SelectedTab = addTabPage;

            this.CreateControls(logColor, addTabPage);
        }

        /// <summary>
        /// Removes the current item from the grid's list and rebuilds the custom-marking menu.
        /// </summary>
        private void tsFarbeLoeschen_Click(object sender, EventArgs e)
        {
            if (this._CurrentLogicalColorItem == null)
                return;

            lanveNiaBrowseGridFarbenHervorhebungen.RefList.Remove(_CurrentLogicalColorItem);
            SchedMainManager.BuildBenutzerdefinierteMarkierungenToolStripMenuItem();
        }

        private void tsNeueFarbe_Click(object sender, EventArgs e)
        {
            GoIntoNewMode();
        }

        /// <summary>
        /// Name edits go into _CurrentLogicalColorItem and are refreshed into the grid.
        /// </summary>
        private void txtBezeichnung_TextChanged(object xSender, EventArgs xE)
        {
            this._CurrentLogicalColorItem.Bezeichnung = this.txtBezeichnung.Text;

            lanveNiaBrowseGridFarbenHervorhebungen.Refresh();
        }

        /// <summary>
        /// Reference-object text of an AND tab goes into CompareFrom of the selected tab's
        /// condition; page 0 is skipped.
        /// </summary>
        private void TxtFarbenFeldAdd_TextChanged(object sender, EventArgs e)
        {
            if (tabControlFarbe.SelectedIndex <= 0)
                return;

            LogicalColorMarkierung logicalcolor = this.tabControlFarbe.SelectedTab.Tag as LogicalColorMarkierung;
            if (logicalcolor != null && sender is lanveNiaTextbox)
                logicalcolor.CompareFrom = (sender as lanveNiaTextbox).Text;
        }

        /// <summary>
        /// Reference-value edits on the first tab are stored as CompareTo.
        /// </summary>
        private void txtFarbenReferenzwert_TextChanged(object xSender, EventArgs xE)
        {
            this._CurrentLogicalColorItem.CompareTo = this.txtFarbenReferenzwert.Text;

            lanveNiaBrowseGridFarbenHervorhebungen.Refresh();
        }

        /// <summary>
        /// Reference-value text of an AND tab goes into CompareTo of the selected tab's condition;
        /// page 0 is skipped.
        /// </summary>
        private void TxtFarbenReferenzwertAdd_TextChanged(object sender, EventArgs e)
        {
            if (tabControlFarbe.SelectedIndex <= 0)
                return;

            LogicalColorMarkierung logicalcolor = this.tabControlFarbe.SelectedTab.Tag as LogicalColorMarkierung;
            if (logicalcolor != null)
                logicalcolor.CompareTo = (sender as lanveNiaTextbox).Text;
        }

        /// <summary>
        /// Reference-object text, set only by GetReferenzObjektAuswahl or by row loading since the
        /// box is read-only, is stored as CompareFrom.
        /// </summary>
        private void txtReferenzobjekt_TextChanged(object sender, EventArgs e)
        {
            this._CurrentLogicalColorItem.CompareFrom = this.txtReferenzobjekt.Text;

            lanveNiaBrowseGridFarbenHervorhebungen.Refresh();
        }

        /// <summary>
        /// Without extended settings the method returns early, leaving the grid unbound and cmbKeys
        /// empty.
        /// </summary>
        private void lanveNiaLogischeFarbwerte_Load(object sender, EventArgs e)
        {
            if(SettingsHelper.ExtSetting == null)
                return;

            List<LogicalColorMarkierung> logicalColorMarkierungenList = new List<LogicalColorMarkierung>();

            foreach (LogicalColorMarkierung clonableLogicalColorMarkierung in SettingsHelper.ExtSetting.MarkierungsFarbenListe)
            {
                // The grid is bound to a new list filled with Clone() results, and Save later
                // copies that list's items back into the settings.
                LogicalColorMarkierung newLogicalColorMarkierung = clonableLogicalColorMarkierung.Clone() as LogicalColorMarkierung;
                logicalColorMarkierungenList.Add(newLogicalColorMarkierung);
            }
            // Key names from the Keys enum fill the shortcut list; their string form is what row
            // loading compares against.
            cmbKeys.DataSource = Enum.GetValues(typeof(Keys));
            lanveNiaBrowseGridFarbenHervorhebungen.RefList = logicalColorMarkierungenList;
        }
        #endregion
    }

}
