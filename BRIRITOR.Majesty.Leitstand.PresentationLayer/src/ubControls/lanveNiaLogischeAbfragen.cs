/*
 * Edits the user-defined logical queries: a grid holds clones of the stored queries, and selecting
 * a row fills the settings tab and adds one extra tab per chained AND condition. A LogicalQuery
 * links to its next condition through AndCondition, so a query with two AND conditions is shown as
 * the main tab plus AND-1 and AND-2. The field _CurrentLogicalQuery is the shared edit target: row
 * selection and tab Enter events set it, and the text, combo and picker handlers write into it.
 * Changes stay in the cloned list until Save copies it back into the external settings and
 * rebuilds the query menu.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using System.ComponentModel;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

    public partial class lanveNiaLogischeAbfragen : UserControl
    {
        #region Constructors

        /// <summary>
        /// Fills the base-list combo by reflection over DataStoreManager, sorted by property name.
        /// Only properties whose type has generic arguments are offered, and each item keeps the
        /// first generic argument's type name for the object picker. The editor tab stays disabled
        /// until a grid row is selected.
        /// </summary>
        public lanveNiaLogischeAbfragen()
        {
            InitializeComponent();

            Load += LanveNiaLogischeAbfragenLoad;

            // In the designer the reflection and grid wiring are skipped, so the control can be
            // drawn without the runtime data layer.
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            foreach (var xPr in typeof(DataStoreManager).GetProperties().OrderBy(xF => xF.Name))
            {
                if (xPr.PropertyType.GetGenericArguments().Any())
                {
                    // Text is the property name shown in the list, TypeName the element type later
                    // passed to Assembly.GetType, and ListName the full name of the collection
                    // type.
                    var xQueryBasisListitem = new QueryBasisListitem
                    {
                        Text = xPr.Name,
                        TypeName = xPr.PropertyType.GetGenericArguments()[0].ToString(),
                        ListName = xPr.PropertyType.FullName,
                    };
                    cmbBasisListe.Items.Add(xQueryBasisListitem);
                }
            }

            cmbBasisListe.DisplayMember = nameof(QueryBasisListitem.Text);
            // From here on every selection change writes the chosen item into
            // _CurrentLogicalQuery.BasisListe, including the programmatic selection made when a
            // row is loaded.
            cmbBasisListe.SelectedValueChanged += CmbBasisListeSelectedValueChanged;

            tabControlQuery.Enabled = false;

            lanveNiaBrowseGridLogicalQueries.DragDropReorderAllowed = true;
            // Grid selection changes drive the editor through RefDataGridViewSelectionChanged.
            lanveNiaBrowseGridLogicalQueries.RefDataGridView.SelectionChanged += RefDataGridViewSelectionChanged;
        }

        #endregion

        /// <summary>
        /// The query being edited: row selection sets it to the row's query, entering a tab sets it
        /// to that tab's Tag (the main query or an AND condition), and the main-tab handlers and
        /// the object picker write into it.
        /// </summary>
        private LogicalQuery _CurrentLogicalQuery;

        #region Event Methods

        /// <summary>
        /// Loads the LogicalQuery bound to row xRowIndex into the settings tab and rebuilds its AND
        /// tabs; the editor is disabled when no valid row or bound query is found.
        /// </summary>
        private void BrowseQueryGridRowSelection(int xRowIndex)
        {
            if (lanveNiaBrowseGridLogicalQueries.RefDataGridView.CurrentCell == null ||
                lanveNiaBrowseGridLogicalQueries.RefDataGridView.Rows.Count <
                lanveNiaBrowseGridLogicalQueries.RefDataGridView.CurrentCell.RowIndex)
            {
                tabControlQuery.Enabled = false;
                return;
            }

            LogicalQuery _Query;
            // An index outside the rows or a row not bound to a LogicalQuery ends in a disabled
            // editor instead of an exception.
            try
            {
                _Query = lanveNiaBrowseGridLogicalQueries.RefDataGridView.Rows[xRowIndex].DataBoundItem as LogicalQuery;
            }
            catch (Exception)
            {
                _Query = null;
            }

            if (_Query == null)
            {
                tabControlQuery.Enabled = false;
                return;
            }

            if (tabControlQuery.TabPages.Count > 1)
            {
                // Counts down so each RemoveAt leaves the remaining indices valid; only tab 0, the
                // main settings page, survives, and the new query's AND tabs are built afresh
                // below.
                for (int i = tabControlQuery.TabPages.Count - 1; i > 0; i--)
                {
                    tabControlQuery.TabPages.RemoveAt(i);
                }
            }

            tabControlQuery.Enabled = true;

            // Set before any control is filled: the TextChanged and SelectedIndexChanged handlers
            // fired by the assignments below write into _CurrentLogicalQuery, so they must target
            // the new query and not the previously shown one.
            _CurrentLogicalQuery = _Query;
            txtBezeichnung.Text = _Query.Bezeichnung ;

            // Tab 0 carries the main query, which TabPageQueryEnter makes current again and
            // TsQueryLoeschenClick removes.
            tabControlQuery.TabPages[0].Tag = _CurrentLogicalQuery;

            if (_Query.CompareFrom != string.Empty)
            {
                txtReferenzobjekt.Text = _Query.CompareFrom;
            }
            else
            {
                txtReferenzobjekt.Text = string.Empty;
            }

            // FindString returns the first item whose text starts with the given text, ignoring
            // case; the resulting selection event writes that item back into BasisListe.
            cmbBasisListe.SelectedIndex = cmbBasisListe.FindString(_CurrentLogicalQuery.BasisListe.Text);

            txtQueryReferenzwert.Text = _Query.CompareTo;

            // Stored operators map onto the combo by prefix: ">=" finds index 3 and "<" index 4,
            // while "==" matches no item, so FindString gives -1 and "=" is selected instead.
            cmbOperatorQuery.SelectedIndex = cmbOperatorQuery.FindString(_Query.LogicalOperator);
            if (_Query.LogicalOperator == "==")
            {
                cmbOperatorQuery.SelectedIndex = cmbOperatorQuery.FindString("=");
            }

            tsQueryLoeschen.Enabled = true;

            // Both option buttons and the key are cleared first, so a query without shortcut shows
            // none.
            opgStrg.Checked = false;
            opgAlt.Checked = false;
            cmbKeys.SelectedIndex = -1;
            // Shortcuts have the form built by CmbKeysSelectedIndexChanged, e.g. "Strg +F5": the
            // prefix picks the option button, and stripping "Strg +" or "Alt +" leaves "F5", which
            // is compared with the key names in cmbKeys.
            if (!string.IsNullOrEmpty(_Query.Shortcut))
            {
                if (_Query.Shortcut.Length >= 4)
                {
                    if (_Query.Shortcut.Substring(0, 4) == @"Strg")
                    {
                        opgStrg.Checked = true;
                    }
                }

                if (_Query.Shortcut.Length >= 3)
                {
                    if (_Query.Shortcut.Substring(0, 3) == @"Alt")
                    {
                        opgAlt.Checked = true;
                    }
                }

                for (int i = 0; i < cmbKeys.Items.Count; i++)
                {
                    if (cmbKeys.Items[i].ToString() == _Query.Shortcut.Replace(@"Strg +", @"").Replace(@"Alt +", @""))
                    {
                        // Selecting the key fires CmbKeysSelectedIndexChanged, which rebuilds the
                        // same shortcut string from the option buttons already set above.
                        cmbKeys.SelectedIndex = i;
                        break;
                    }
                }
            }

            // AND tab numbering starts at 1 for the first chained condition.
            CheckAddConditions(_CurrentLogicalQuery, 1);

            tsAddAndBeding.Enabled = true;
        }

        /// <summary>
        /// Walks the AND chain recursively and adds one tab per condition, titled AND-xI,
        /// AND-(xI+1) and so on; for a chain A→B→C started with 1 it adds AND-1 for B and AND-2 for
        /// C. It stops at the end of the chain or when a tab with that title already exists.
        /// </summary>
        private void CheckAddConditions(LogicalQuery xParentLogicalQuery, int xI)
        {
            if (xParentLogicalQuery.AndCondition == null)
            {
                return;
            }

            foreach (TabPage tabAnd in tabControlQuery.TabPages)
            {
                if (tabAnd.Text == string.Format(@"AND-{0}", xI))
                {
                    return;
                }
            }

            // The Tag holds the condition, so the AND handlers and AddConditionalPageEnter know
            // which condition the page edits.
            TabPage _AddConditionalPage = new TabPage(string.Format(@"AND-{0}", xI))
            {
                UseVisualStyleBackColor = true,
                Tag = xParentLogicalQuery.AndCondition
            };

            _AddConditionalPage.Enter += AddConditionalPageEnter;

            tabControlQuery.TabPages.Add(_AddConditionalPage);

            CreateControls(xParentLogicalQuery.AndCondition, _AddConditionalPage);

            CheckAddConditions(xParentLogicalQuery.AndCondition, xI + 1);
        }

        private void CmbBasisListeSelectedValueChanged(object xSender, EventArgs xE)
        {
            _CurrentLogicalQuery.BasisListe = cmbBasisListe.SelectedItem as QueryBasisListitem;
        }

        /// <summary>
        /// Builds the shortcut as prefix plus key name: Strg checked and key F5 give "Strg +F5",
        /// and with neither option checked only the key name is stored. An empty key text leaves
        /// the stored Shortcut unchanged.
        /// </summary>
        private void CmbKeysSelectedIndexChanged(object xSender, EventArgs xE)
        {
            if (_CurrentLogicalQuery == null)
            {
                return;
            }

            var shortcut = string.Empty;

            if (cmbKeys.Text != string.Empty)
            {
                if (opgStrg.Checked)
                {
                    shortcut = @"Strg +";
                }

                // Alt is applied after Strg, so it wins if both are checked.
                if (opgAlt.Checked)
                {
                    shortcut = @"Alt +";
                }

                shortcut += cmbKeys.Text;

            }
            if (shortcut != string.Empty)
            {
                _CurrentLogicalQuery.Shortcut = shortcut;
            }
        }

        /// <summary>
        /// Index -1 arises when a loaded operator matches no item; it is ignored so the query keeps
        /// its stored operator.
        /// </summary>
        private void CmbOperatorQuerySelectedIndexChanged(object xSender, EventArgs xE)
        {
            if (cmbOperatorQuery.SelectedIndex < 0)
            {
                return;
            }

            _CurrentLogicalQuery.LogicalOperator = cmbOperatorQuery.SelectedItem.ToString();
            lanveNiaBrowseGridLogicalQueries.Refresh();
        }

        /// <summary>
        /// Handles the operator combo of an AND tab; the edited condition comes from the selected
        /// tab's Tag, and tab 0 is left to the main-tab handlers.
        /// </summary>
        private void CmdOperatorQueryAddSelectedIndexChanged(object xSender, EventArgs xE)
        {
            if (tabControlQuery.SelectedIndex <= 0)
            {
                return;
            }

            var _ChildLogicalQuery = tabControlQuery.SelectedTab.Tag as LogicalQuery;

            if (_ChildLogicalQuery != null && xSender is ComboBox)
            {
                _ChildLogicalQuery.LogicalOperator = ((ComboBox)xSender).Text;
            }
        }

        /// <summary>
        /// The button's Tag is the reference-object textbox it was created with in CreateControls,
        /// so this one handler serves every AND tab.
        /// </summary>
        private void CmdReferenzobjektAuswahlAddClick(object xSender, EventArgs xE)
        {
            var _Button = xSender as Button;
            if (_Button != null)
            {
                GetReferenzObjektAuswahl(_Button.Tag as lanveNiaTextbox);
            }
        }

        private void CmdReferenzobjektAuswahlClick(object xSender, EventArgs xE)
        {
            GetReferenzObjektAuswahl(txtReferenzobjekt);
        }

        /// <summary>
        /// Builds the editor for one AND condition: a read-only reference-object textbox with a
        /// picker button, an operator combo with the same items as the main tab, and a
        /// reference-value textbox, each prefilled from the condition.
        /// </summary>
        private void CreateControls(LogicalQuery xParentLogicalQueryAndCondition, TabPage xAddConditionalPage)
        {
            var _AddLabel = new lanveNiaLabel
            {
                AutoSize = true,
                Font = new Font(@"Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0),
                Location = new Point(16, 9),
                Name = @"lblFeldAdd",
                Size = new Size(60, 14),
                Text = TextRessource.Referenzobjekt + ":",
            };

            var _AddTextbox = new lanveNiaTextbox
            {
                ControlBOProperty = null,
                Font = new Font(@"Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0),
                Location = new Point(124, 9),
                Name = @"txtQueryFeldAdd",
                Size = new Size(397, 22),
                TabIndex = 55,
                Text = xParentLogicalQueryAndCondition.CompareFrom,
                ReadOnly = true,
            };

            // Handlers are attached only after the initial values are set, so filling the page
            // does not write back into the condition.
            _AddTextbox.TextChanged += TxtQueryAddTextChanged;

            var _AddButton = new Button
            {
                Text = TextRessource.Auswahl,
                Location = new Point(539, 9),
                Tag = _AddTextbox,
            };
            _AddButton.Click += CmdReferenzobjektAuswahlAddClick;


            var _AddLabel2 = new lanveNiaLabel
            {
                AutoSize = true,
                Font = new Font(@"Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0),
                Location = new Point(16, 40),
                Name = @"lblOperatorAdd",
                Size = new Size(60, 14),
                Text = TextRessource.Operator + ":",

            };

            var _AddCombobox2 = new ComboBox
            {
                DropDownStyle = ComboBoxStyle.DropDownList,
                FormattingEnabled = true
            };
            _AddCombobox2.Items.AddRange(new object[]
            {
                "=",
                "!=",
                ">",
                ">=",
                "<",
                "<=",
                "*Filterwert",
                "Filterwert*",
                "*Filterwert*",
            });
            _AddCombobox2.Location = new Point(124, 37);
            _AddCombobox2.Name = @"cmdOperatorQueryAdd";
            // Same prefix mapping as on the main tab, with "==" shown as "=".
            _AddCombobox2.SelectedIndex = _AddCombobox2.FindString(xParentLogicalQueryAndCondition.LogicalOperator);
            if (xParentLogicalQueryAndCondition.LogicalOperator == "==")
            {
                _AddCombobox2.SelectedIndex = _AddCombobox2.FindString("=");
            }

            _AddCombobox2.Size = new Size(110, 22);


            // Subscribed after SelectedIndex is set, so the initial selection fires no write-back.
            _AddCombobox2.SelectedIndexChanged += CmdOperatorQueryAddSelectedIndexChanged;

            var _AddTextbox2 = new lanveNiaTextbox
            {
                ControlBOProperty = null,
                Font = new Font(@"Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0),
                Location = new Point(124, 65),
                Name = @"txtQueryReferenzwertAdd",
                Size = new Size(397, 22),
                Text = xParentLogicalQueryAndCondition.CompareTo,
            };

            _AddTextbox2.TextChanged += TxtQueryReferenzwertAddTextChanged;

            var _AddLabel3 = new lanveNiaLabel
            {
                AutoSize = true,
                Font = new Font(@"Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0),
                Location = new Point(16, 69),
                Name = @"lblReferenzwertAdd",
                Size = new Size(85, 14),
                Text = TextRessource.Referenzwert + ":",
            };

            xAddConditionalPage.Controls.Add(_AddLabel);
            xAddConditionalPage.Controls.Add(_AddTextbox);
            xAddConditionalPage.Controls.Add(_AddButton);

            xAddConditionalPage.Controls.Add(_AddLabel2);
            xAddConditionalPage.Controls.Add(_AddCombobox2);
            xAddConditionalPage.Controls.Add(_AddTextbox2);
            xAddConditionalPage.Controls.Add(_AddLabel3);
        }

        /// <summary>
        /// Returns the last condition of the AND chain; for A→B→C called with B it returns C.
        /// </summary>
        private LogicalQuery GetRecursiveCondition(LogicalQuery xParentLogQuery)
        {
            if (xParentLogQuery.AndCondition == null)
            {
                return xParentLogQuery;
            }

            return GetRecursiveCondition(xParentLogQuery.AndCondition);
        }

        /// <summary>
        /// Opens the object picker for the element type of the selected base list and writes the
        /// chosen entry into xRefTextbox; without a base list the user is told to pick one first.
        /// </summary>
        private void GetReferenzObjektAuswahl(Control xRefTextbox)
        {
            if (xRefTextbox == null)
            {
                return;
            }

            var queryBasisListitem = cmbBasisListe.SelectedItem as QueryBasisListitem;

            if (queryBasisListitem == null)
            {
                NotificationManager.ShowNotification("Bitte wählen Sie zuerst eine Basisliste aus", ubEnumHinweisArt.AllgemeinerHinweis, false);

                cmbBasisListe.Focus();
                return;
            }

            // The type is looked up in the first loaded assembly whose name contains
            // "BusinessLayer"; if no such assembly or type is found, nothing happens.
            var _LibAss = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(xF => xF.GetName().Name.Contains(@"BusinessLayer"))?.GetType(queryBasisListitem.TypeName);
            if (_LibAss == null)
            {
                return;
            }

            var _Holder = new lanveNiaBOTreeViewHolder(_LibAss);

            // The current text preselects the matching entry in the picker.
            if (!string.IsNullOrEmpty(xRefTextbox.Text))
            {
                _Holder.SelectedBOItem = xRefTextbox.Text;
            }

            if (_Holder.ShowDialog() == DialogResult.Cancel || _Holder.SelectedBOItem == null)
            {
                return;
            }

            // Setting the text fires the textbox's TextChanged handler, which stores it as
            // CompareFrom of the main query or of the tab's condition.
            xRefTextbox.Text = _Holder.SelectedBOItem.ToString();

            // A property node sets CompareType on _CurrentLogicalQuery, which is the AND condition
            // when its tab was entered; every enum-typed property stores its base type, so all
            // enums give "System.Enum".
            if (_Holder.SelectedBONode?.Tag is PropertyInfo)
            {
                if (((PropertyInfo)_Holder.SelectedBONode.Tag).PropertyType.BaseType == typeof(Enum))
                {
                    var type = ((PropertyInfo)_Holder.SelectedBONode.Tag).PropertyType.BaseType;
                    if (type != null)
                    {
                        _CurrentLogicalQuery.CompareType = type.ToString();
                    }
                }
                else
                {
                    _CurrentLogicalQuery.CompareType = ((PropertyInfo)_Holder.SelectedBONode.Tag).PropertyType.ToString();
                }


                lanveNiaBrowseGridLogicalQueries.Refresh();
            }

            // A type node only fills CompareType when nothing has set it yet.
            if (string.IsNullOrEmpty(_CurrentLogicalQuery.CompareType))
            {
                if (_Holder.SelectedBONode?.Tag is Type)
                {
                    _CurrentLogicalQuery.CompareType = _Holder.SelectedBONode.Tag.ToString();
                }
            }
        }

        /// <summary>
        /// Appends a new query with operator "=" and a fresh ID to the grid list and opens it in
        /// the editor.
        /// </summary>
        private void GoIntoNewMode()
        {
            var _Query = new LogicalQuery { LogicalOperator = "=", ID = Guid.NewGuid() };

            // IList.Add returns the new item's position, used here as the grid row index.
            var index = lanveNiaBrowseGridLogicalQueries.RefList.Add(_Query);

            // f ends as the index of the first visible cell: it starts at -1 and is raised before
            // each test, so with cells 0 and 1 hidden and cell 2 visible the loop stops at f = 2.
            var f = -1;
            foreach (DataGridViewCell xCell in lanveNiaBrowseGridLogicalQueries.RefDataGridView.Rows[index].Cells)
            {
                f++;
                if (!xCell.Visible)
                {
                    continue;
                }

                break;
            }

            // The new row becomes the current one (Mono's grid keeps no current cell after rows are
            // added to an empty list), and the editor is loaded explicitly by index.
            lanveNiaBrowseGridLogicalQueries.RefDataGridView.CurrentCell = lanveNiaBrowseGridLogicalQueries.RefDataGridView.Rows[index].Cells[f];
            BrowseQueryGridRowSelection(index);
        }

        /// <summary>
        /// Without a current cell there is no row to load.
        /// </summary>
        private void RefDataGridViewSelectionChanged(object xSender, EventArgs xE)
        {
            if (lanveNiaBrowseGridLogicalQueries.RefDataGridView.CurrentCell == null)
            {
                return;
            }

            BrowseQueryGridRowSelection(lanveNiaBrowseGridLogicalQueries.RefDataGridView.CurrentCell.RowIndex);
        }

        /// <summary>
        /// Entering the main tab makes the query in its Tag current again after an AND tab had
        /// taken over.
        /// </summary>
        private void TabPageQueryEnter(object xSender, EventArgs xE)
        {
            var tabPage = xSender as TabPage;
            if (tabPage != null)
            {
                _CurrentLogicalQuery = tabPage.Tag as LogicalQuery;
            }
        }

        /// <summary>
        /// Makes the tab's AND condition the current query, so later picker results and new AND
        /// conditions work from it.
        /// </summary>
        private void AddConditionalPageEnter(object xSender, EventArgs xE)
        {
            var tabPage = xSender as TabPage;
            if (tabPage != null)
            {
                _CurrentLogicalQuery = tabPage.Tag as LogicalQuery;
            }
        }

        /// <summary>
        /// Appends a new condition with operator "=" at the end of the AND chain reached from the
        /// current query and opens a tab for it. The title uses the tab count, so with the main tab
        /// and AND-1 present the new tab is AND-2, matching the numbering of CheckAddConditions.
        /// </summary>
        private void TsAddAndBedingClick(object xSender, EventArgs xE)
        {
            var _AddCondition = new LogicalQuery { ID = Guid.NewGuid(), CompareTo = string.Empty, };

            if (_CurrentLogicalQuery.AndCondition == null)
            {
                _CurrentLogicalQuery.AndCondition = _AddCondition;
            }
            else
            {
                var xQuery = GetRecursiveCondition(_CurrentLogicalQuery.AndCondition);
                xQuery.AndCondition = _AddCondition;
            }

            _AddCondition.LogicalOperator = "=";

            var _AddConditionalPage = new TabPage(string.Format(@"AND-{0}", tabControlQuery.TabPages.Count))
            {
                Tag = _AddCondition,
                UseVisualStyleBackColor = true,
            };

            _AddConditionalPage.Enter += AddConditionalPageEnter;

            tabControlQuery.TabPages.Add(_AddConditionalPage);

            // Selecting the new tab lets the AND handlers, which read SelectedTab.Tag, edit this
            // condition.
            tabControlQuery.SelectedTab = _AddConditionalPage;

            CreateControls(_AddCondition, _AddConditionalPage);
        }

        private void TsNeueQueryClick(object xSender, EventArgs xE)
        {
            GoIntoNewMode();
        }

        /// <summary>
        /// Removes the main query of the loaded row, even while an AND tab is current, and the
        /// table setting whose Name equals its Bezeichnung, then rebuilds the menu through
        /// SchedMainManager. The stored query list changes only on Save.
        /// </summary>
        private void TsQueryLoeschenClick(object xSender, EventArgs xE)
        {
            if (_CurrentLogicalQuery == null)
            {
                return;
            }

            var _MainQuery = tabControlQuery.TabPages[0].Tag as LogicalQuery ?? _CurrentLogicalQuery;
            lanveNiaBrowseGridLogicalQueries.RefList.Remove(_MainQuery);

            var _tableSetting = SettingsHelper.IntSetting.TableSettings.FirstOrDefault(xF => xF.Name == _MainQuery.Bezeichnung);
            if (_tableSetting != null)
            {
                SettingsHelper.IntSetting.TableSettings.Remove(_tableSetting);
            }

            SchedMainManager.BuildBenutzerdefinierteMarkierungenToolStripMenuItem();

        }

        /// <summary>
        /// Main-tab edits go straight into the current query, and the grid is refreshed to show the
        /// new value.
        /// </summary>
        private void TxtBezeichnungTextChanged(object xSender, EventArgs xE)
        {
            _CurrentLogicalQuery.Bezeichnung = txtBezeichnung.Text;
            lanveNiaBrowseGridLogicalQueries.Refresh();
        }

        /// <summary>
        /// Only for AND tabs: the condition comes from the selected tab's Tag.
        /// </summary>
        private void TxtQueryAddTextChanged(object xSender, EventArgs xE)
        {
            if (tabControlQuery.SelectedIndex <= 0)
            {
                return;
            }

            var _ChildLogicalQuery = tabControlQuery.SelectedTab.Tag as LogicalQuery;

            if (_ChildLogicalQuery != null && xSender is lanveNiaTextbox)
            {
                _ChildLogicalQuery.CompareFrom = ((lanveNiaTextbox)xSender).Text;
            }
        }

        private void TxtQueryReferenzwertAddTextChanged(object xSender, EventArgs xE)
        {
            if (tabControlQuery.SelectedIndex <= 0)
            {
                return;
            }

            var _ChildLogicalQuery = tabControlQuery.SelectedTab.Tag as LogicalQuery;

            if (_ChildLogicalQuery != null && xSender is lanveNiaTextbox)
            {
                _ChildLogicalQuery.CompareTo = ((lanveNiaTextbox)xSender).Text;
            }
        }

        private void TxtQueryReferenzwertTextChanged(object xSender, EventArgs xE)
        {
            _CurrentLogicalQuery.CompareTo = txtQueryReferenzwert.Text;
            lanveNiaBrowseGridLogicalQueries.Refresh();
        }

        private void TxtReferenzobjektTextChanged(object xSender, EventArgs xE)
        {
            _CurrentLogicalQuery.CompareFrom = txtReferenzobjekt.Text;
            lanveNiaBrowseGridLogicalQueries.Refresh();
        }

        /// <summary>
        /// Works on clones of the stored queries, so edits and deletions stay local until Save
        /// replaces the stored list. Without external settings the grid and key list stay empty.
        /// </summary>
        private void LanveNiaLogischeAbfragenLoad(object xSender, EventArgs xE)
        {
            if (SettingsHelper.ExtSetting == null)
            {
                return;
            }

            var queryList = new List<LogicalQuery>();

            foreach (LogicalQuery item in SettingsHelper.ExtSetting.BenutzerdefinierteAbfragenListe)
            {
                var queryClone = item.Clone() as LogicalQuery;
                
                queryList.Add(queryClone);
            }

            // All Keys enum values become the shortcut key list, matched by name when a row is
            // loaded.
            cmbKeys.DataSource = Enum.GetValues(typeof(Keys));

            lanveNiaBrowseGridLogicalQueries.RefList = queryList;
        }

        #endregion

        /// <summary>
        /// Replaces the stored query list with the grid's list in its current order, then calls
        /// SchedMainManager to rebuild the query menu.
        /// </summary>
        public void Save()
        {
            SettingsHelper.ExtSetting.BenutzerdefinierteAbfragenListe.Clear();
            foreach (LogicalQuery item in lanveNiaBrowseGridLogicalQueries.RefList)
            {
                SettingsHelper.ExtSetting.BenutzerdefinierteAbfragenListe.Add(item);
            }

            SchedMainManager.BuildBenutzerdefinierteAbfragenToolStripMenuItem();
        }
    }
}
