/*
 * Builds the grid's columns from a TableSetting and keeps their cells readable and colored while
 * the grid paints. LoadGridSettings clears the grid and, for each column setting in order, picks a
 * column class from the setting's DataType text, sometimes after inspecting the first bound item;
 * AddColumn then applies width, mask, alignment, read-only state and header text. During painting,
 * HandleNestedProperties resolves dotted property paths and can blank zero values, and
 * HandleRowColors colors rows and cells. HandleRowColors takes colors from the items themselves
 * for the five conflict item types, and otherwise from LogicalColorList rules evaluated through
 * CompareCondition, AufloesungAndCondition and Compare. TableSetting must be assigned before
 * LoadGridSettings, UpdateFilterHeaderText or any cell formatting runs.
 */
using System;
using System.Reflection;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.DataGrid;
using BRIRITOR.DataGrid.Columns;
using DataGridViewTextBoxColumn = BRIRITOR.DataGrid.Columns.DataGridViewTextBoxColumn;
using DataGridViewComboBoxColumn = BRIRITOR.DataGrid.Columns.DataGridViewComboBoxColumn;
using BRIRITOR.DataGrid.GridSettings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using Settings = BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using static BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung.lanveNiaKonfliktauswertungBAUeberlappungen;
using static BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung.lanveNiaKonfliktauswertungFremdeAGUeberlappungen;
using static BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung.lanveNiaKonfliktauswertungISTAGZuSpaet;
using static BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung.lanveNiaKonfliktauswertungRessourcenKonflikte;
using static BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung.lanveNiaInkonsistenzInnerhalbBA;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.DataGridViewControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Definitions.TypeExtension;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;


namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.DataGridAdapter
{
   public class lanveNiaGridSettingAdapter : DataGridViewConfigAdapter<BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.lanveNiaBrowseGridSettings>
   {
      /// <summary>
      /// Filter entries keyed by Spalte, which is matched against a column's DataPropertyName;
      /// UpdateFilterHeaderText shows the first entry per column in its header.
      /// </summary>
      public List<ubFilterListItem> FilterListe = new List<ubFilterListItem>();
      /// <summary>
      /// When true, cell text of exactly "0", "0.00" or "0,00" is shown blank, except in columns
      /// listed in HideZeroValuesExceptionDict.
      /// </summary>
      public bool HideZeroValues;
      /// <summary>
      /// Only the keys are read: each key is a column DataPropertyName that keeps its zero values
      /// visible.
      /// </summary>
      public Dictionary<string, string> HideZeroValuesExceptionDict = new Dictionary<string, string>();

      /// <summary>
      /// Backing field for LogicalColorList; the getter creates an empty list on demand, so the
      /// property never returns null.
      /// </summary>
      private List<LogicalColor> _LogicalColorList;

      /// <summary>
      /// Nearest lanveNiaBrowse ancestor of the grid, looked up on the first row paint that reaches
      /// the logical color rules; while none is found, the lookup repeats on each paint.
      /// </summary>
      private Leitstand.PresentationLayer.Forms.lanveNiaBrowse ubLtBrowseControl = null;

      /// <summary>
      /// AddColumn checks this list again after the read-only and full-screen switches, so listed
      /// columns stay editable even in those modes.
      /// </summary>
      public List<string>
         WritableColumnList = new List<string>();  // für DataGridView-Spalte, die sonst nicht beschreibbar ist, Spaltennamen eintragen, die beschreibbar sein sollen

      /// <summary>
      /// Backing field for SortierungsListe; a null assignment is replaced by a new list on the
      /// next get.
      /// </summary>
      private List<ubSortListItem> _SortierungsListe = new List<ubSortListItem>();

      /// <summary>
      /// Hooks cell formatting and row pre-paint before any data is shown, so nested values, zero
      /// hiding and row colors apply from the first paint; a cell border is drawn only when the
      /// external TableShowBorder setting is on.
      /// </summary>
      public lanveNiaGridSettingAdapter(BRIRITORDataGridView xGrid) : base(xGrid)
      {
         Grid.CellFormatting += HandleNestedProperties;
         Grid.RowPrePaint += HandleRowColors;

         Grid.IndexChanged += UpdateGridTextBoxForms;

         if (BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting != null && BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.TableShowBorder)
         {
            Grid.CellBorderStyle = DataGridViewCellBorderStyle.Single;
         }
      }

      /// <summary>
      /// Assigning null is allowed: the next read returns a fresh empty list instead.
      /// </summary>
      public List<LogicalColor> LogicalColorList
      {
         get { return _LogicalColorList ?? (_LogicalColorList = new List<LogicalColor>()); }
         set { _LogicalColorList = value; }
      }

      /// <summary>
      /// Hidden from designer serialization, so the sort list is never written into form designer
      /// code.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public List<ubSortListItem> SortierungsListe
      {
         get { return _SortierungsListe ?? (_SortierungsListe = new List<ubSortListItem>()); }
         set { _SortierungsListe = value; }
      }

      /// <summary>
      /// Read without a null check by LoadGridSettings, UpdateFilterHeaderText and
      /// HandleNestedProperties, so it must be set before any of them runs.
      /// </summary>
      public TableSetting TableSetting { get; set; }


      /// <summary>
      /// Intentionally empty override; this adapter keeps no text box forms open.
      /// </summary>
      public override void CloseGridTextBoxForms()
      {
      }


      /// <summary>
      /// Returns the result of applying operator xOp to x and compare value xY; an operator that
      /// matches no case, including null, gives false. For "==" with "A*", "BA" fails, but for "="
      /// it matches, because IsLike is unanchored and ignores case. The three Filterwert operators
      /// escape xY, so regex characters in it count literally, and they match case-sensitively.
      /// </summary>
      public bool Compare<T>(string xOp, T x, T xY) where T : IComparable
      {
         switch (xOp)
         {
            case "==":
               // For "==", a '*' in the compare value stands for any run of characters and the
               // whole value must match, so "A*" matches values that start with "A".
               if (xY.ToString().IndexOf('*') > -1)
               {
                  var regex = new Regex("^" + Regex.Escape(xY.ToString()).Replace("\\*", ".*") + "$");
                  return regex.IsMatch(x.ToString());
               }
               else
               {
                  // Without a '*', "==" and "=" both fall back to CompareTo, so two values are
                  // equal only when CompareTo returns 0.
                  return x.CompareTo(xY) == 0;
               }
            // Unlike "==", a '*' here goes through IsLike: the match may occur anywhere in x,
            // ignores case, and '?' stands for one character.
            case "=":
               if (xY.ToString().IndexOf('*') > -1)
               {
                  return IsLike(xY.ToString(), x.ToString());
               }
               else
               {
                  return x.CompareTo(xY) == 0;
               }
            case "!=":
               return x.CompareTo(xY) != 0;
            case ">":
               return x.CompareTo(xY) > 0;
            case ">=":
               return x.CompareTo(xY) >= 0;
            case "<":
               return x.CompareTo(xY) < 0;
            case "<=":
               return x.CompareTo(xY) <= 0;
            // "*Filterwert" means ends with the value, "Filterwert*" starts with it and
            // "*Filterwert*" contains it; UpdateFilterHeaderText writes the same three names back
            // into headers as =*v, =v* and =*v*.
            case "*Filterwert":
               var regex1 = new Regex(Regex.Escape(xY.ToString()) + "$");
               return regex1.IsMatch(x.ToString());
            case "Filterwert*":
               var regex2 = new Regex("^" + Regex.Escape(xY.ToString()));
               return regex2.IsMatch(x.ToString());
            case "*Filterwert*":
               var regex3 = new Regex(Regex.Escape(xY.ToString()));
               return regex3.IsMatch(x.ToString());
         }

         return false;
      }



      /// <summary>
      /// Rebuilds every column from TableSetting.TableColumnSetting in list order. A bool without
      /// images becomes a check box, a bool with an image an image column, a writable enum an enum
      /// column (or no column if the type can't be loaded), and an Image an image column. DateTime
      /// and KW fields become masked columns, and everything else, including read-only enums, a
      /// text column.
      /// </summary>
      public override void LoadGridSettings()
      {
         Grid.Columns.Clear();
         var lShowHeaderBreaks = false;

         foreach (var lSetting in TableSetting.TableColumnSetting)
         {
            if (!lShowHeaderBreaks)
            {
               // Looks for the two literal characters backslash and n, not a newline; a match at
               // position 0 is not counted, and once one header has a break the flag stays true.
               lShowHeaderBreaks = lSetting.ColumnName.IndexOf("\\n", StringComparison.Ordinal) > 0;
            }

            // A null image name is not equal to String.Empty, so a bool setting with a null image
            // falls through to the image column below.
            if (lSetting.DataType == typeof(bool).ToString() && lSetting.BoolFalseImage == String.Empty &&
                lSetting.BoolTrueImage == String.Empty)
            {
               AddColumn(new DataGridViewCheckBoxColumn(), lSetting);
               continue;
            }

            if (lSetting.DataType == typeof(bool).ToString())
            {
               if (lSetting.BoolFalseImage != String.Empty || lSetting.BoolTrueImage != String.Empty)
               {
                  AddColumn(new DataGridViewImageColumn(), lSetting);
                  continue;
               }
            }

            // Enum columns are only built for writable settings; the type text must equal
            // System.Enum or contain "Enum" after its first character.
            if (lSetting.Writable)
            {
               if (lSetting.DataType == typeof(Enum).ToString() || (lSetting.DataType != null && lSetting.DataType.IndexOf("Enum", StringComparison.Ordinal) > 0))
               {
                  // Searches only the first loaded assembly whose name contains "BusinessLayer";
                  // with none loaded, the type stays null.
                  Assembly lFoundAssembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(xF => xF.GetName().Name.Contains("BusinessLayer"));
                  Type lEnumType = lFoundAssembly?.GetType(lSetting.DataType);

                  if (lEnumType == null)
                  {
                     // Retries with only the last segment of the type name under the enumeration
                     // namespace. The stored setting keeps its type name.
                     var lDataType = "BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations." + lSetting.DataType.Split(new[] { '.' }).LastOrDefault();
                     lEnumType = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(xF => xF.GetName().Name.Contains("BusinessLayer"))?.GetType(lDataType);
                  }

                  // An enum type that cannot be resolved drops the column from the grid entirely.
                  if (lEnumType == null)
                  {
                     continue;
                  }

                  var lEnumColumn = new DataGridViewEnumColumn(lEnumType);
                  AddColumn(lEnumColumn, lSetting);
                  continue;
               }	
            }

            if (lSetting.DataType == typeof(System.Drawing.Image).ToString())
            {
               AddColumn(new DataGridViewImageColumn(), lSetting);
               continue;
            }
            // DateTime columns get their mask from EditFormat or Format inside AddColumn.
            if (lSetting.DataType == typeof(DateTime).ToString())
            {
               AddColumn(new MaskedTextBoxColumn(), lSetting);
            }
            else
            {
               var lKwField = false;

               // For a path such as "X.Y.Z", only the segment "Y" is looked up on the first bound
               // item, and the resulting object is asked whether "Z" is a KW field. The column
               // class is therefore decided by the first row alone; with no rows the column
               // becomes a plain text column.
               if (lSetting.ColumnDataPropertyName.IndexOf('.') > -1)
               {
                  var lTest = lSetting.ColumnDataPropertyName.Split('.');
                  ubBoBase lBo;
                  // A direct cast is used, so the DataSource must be null or an IList when columns
                  // are loaded.
                  var lList = (IList)Grid.DataSource;

                  if (lList != null && lList.Count > 0)
                  {
                     try
                     {
                        lBo = NestedPropertyValueManager.GetNestedPropertyValue(lList[0], lTest[lTest.Length - 2]) as ubBoBase;
                     }
                     catch (Exception)
                     {
                        lBo = null;
                     }
                  }
                  else
                  {
                     lBo = null;
                  }

                  if (lBo != null && lBo.isKWField(lTest.Last()))
                  {
                     lKwField = true;
                  }
               }

               // Undotted string columns whose property name contains "KW" in any letter case are
               // checked on the first bound item itself.
               if (lSetting.DataType == typeof(string).ToString() && lSetting.ColumnDataPropertyName.ToUpper().IndexOf("KW", StringComparison.Ordinal) > -1 && !lKwField)
               {
                  ubBoBase lBo;
                  IList lList = (IList)Grid.DataSource;

                  if (lList != null && lList.Count > 0)
                  {
                     try
                     {
                        lBo = lList[0] as ubBoBase;
                     }
                     catch (Exception)
                     {
                        lBo = null;
                     }
                  }
                  else
                  {
                     lBo = null;
                  }

                  if (lBo != null && lBo.isKWField(lSetting.ColumnDataPropertyName))
                  {
                     lKwField = true;
                  }
               }

               // KW fields get a masked column, which AddColumn gives the mask of two digits, a
               // literal slash and four digits.
               if (lKwField)
               {

                  AddColumn(new MaskedTextBoxColumn(), lSetting);             
               }
               else
               {
                  AddColumn(new DataGridViewTextBoxColumn(), lSetting);
               }
            }
         }

         // The header height mode is only changed when some header has a break; otherwise it keeps
         // its current value.
         if (!lShowHeaderBreaks)
         {
            return;
         }

         Grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      }



      public override void SaveGridSettings()
      {
      }

      public override void ShowGridTextBoxForms()
      {
      }

      /// <summary>
      /// Sets each column's header glyph from the SortierungsListe entry whose Spalte equals its
      /// DataPropertyName; columns without an entry keep their current glyph.
      /// </summary>
      public void UpdateSortGlyphs()
      {
         foreach (DataGridViewColumn column in Grid.Columns)
         {
            var lSortSetting = SortierungsListe.FirstOrDefault(x => x.Spalte == column.DataPropertyName);

            if (lSortSetting != null)
            {
               if (lSortSetting.Spalte == null)
               {
                  column.HeaderCell.SortGlyphDirection = SortOrder.None;
               }
               else if (lSortSetting.Sortierung == SortOrder.Ascending)
               {
                  column.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
               }
               else
               {
                  column.HeaderCell.SortGlyphDirection = SortOrder.Descending;
               }
            }
         }
      }

      /// <summary>
      /// Rebuilds each header from its column setting first, so the suffix of a filter that was
      /// removed disappears. Column "Menge" with operator "&gt;" and value 5 becomes "Menge &gt;
      /// 5", and with "Filterwert*" and value A it becomes "Menge=A*". Columns with no setting keep
      /// their header unchanged.
      /// </summary>
      public void UpdateFilterHeaderText()
      {
         foreach (DataGridViewColumn column in Grid.Columns)
         {
            var lColumnSettings = TableSetting.TableColumnSetting.FirstOrDefault((xF => xF.ColumnDataPropertyName == column.DataPropertyName));

            if (lColumnSettings != null)
            {
               column.HeaderText = lColumnSettings.ColumnName.Replace("\\n", "\r\n");
               var lFilterSetting = FilterListe.FirstOrDefault((x => x.Spalte == column.DataPropertyName));

               if (lFilterSetting != null)
               {
                  switch (lFilterSetting.Operator)
                  {
                     case "*Filterwert":
                        column.HeaderText = column.HeaderText + "=*" + lFilterSetting.FilterAusdruck;
                        break;
                     case "Filterwert*":
                        column.HeaderText = column.HeaderText + "=" + lFilterSetting.FilterAusdruck + "*";
                        break;
                     case "*Filterwert*":
                        column.HeaderText = column.HeaderText + "=*" + lFilterSetting.FilterAusdruck + "*";
                        break;
                     default:
                        column.HeaderText = column.HeaderText + " " + lFilterSetting.Operator + " " + lFilterSetting.FilterAusdruck;
                        break;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Walks up the parent chain starting with the control's parent, so the control itself is
      /// never returned; the type must match exactly, so subclasses are not found.
      /// </summary>
      private static Control FindControlParent(Control xControl, Type xType)
      {
         var lControlChecked = xControl;

         while ((lControlChecked = lControlChecked.Parent) != null)
         {
            if (lControlChecked.GetType() == xType)
            {
               return lControlChecked;
            }
         }

         return null;
      }

      /// <summary>
      /// Turns a wildcard pattern into an unanchored regex, so it matches anywhere in the text.
      /// All regex characters are escaped first. For example, "A?.x*" becomes "A.\.x.*?", and a
      /// space becomes \s.
      /// </summary>
      private static bool IsLike(string xPattern, string xText, bool xCaseSensitive = false)
      {
         xPattern = Regex.Escape(xPattern);
         xPattern = xPattern.Replace("\\?", ".");
         xPattern = xPattern.Replace("\\*", ".*?");
         xPattern = xPattern.Replace("\\ ", "\\s");

         // Case is ignored unless requested; Compare never passes the flag, so "=" wildcard
         // filters always ignore case.
         return new Regex(xPattern, xCaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase).IsMatch(xText);
      }

      /// <summary>
      /// Applies one setting to a new column and adds it to the grid. The order of steps matters:
      /// ReadOnly starts from Writable, is opened by WritableColumnList, forced on by read-only or
      /// full-screen read-only mode, and opened again by the list. Only after that is the fore
      /// color chosen, navy for read-only and black for editable.
      /// </summary>
      private void AddColumn(DataGridViewColumn xColumn, TableSettingColumn xColumnSetting)
      {
         if (xColumn is DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn)
         {
            dataGridViewCheckBoxColumn.FlatStyle = FlatStyle.Flat;
            dataGridViewCheckBoxColumn.TrueValue = true;
            dataGridViewCheckBoxColumn.FalseValue = false;
         }
         else if (xColumn is DataGridViewComboBoxColumn comboBoxColumn)
         {
            comboBoxColumn.FlatStyle = FlatStyle.Flat;
         }

         // In a MaskedTextBox mask the backslash makes the slash literal instead of the culture's
         // date separator.
         if (xColumn is MaskedTextBoxColumn maskedTextBoxColumn && xColumnSetting.DataType != typeof(DateTime).ToString())
         {
            maskedTextBoxColumn.Mask = "00\\/0000";
         }

         if (xColumnSetting.Format != string.Empty)
         {
            xColumn.DefaultCellStyle.Format = xColumnSetting.Format;
         }

         // The TimeSpan formatter is only attached when a Format is set; HandleNestedProperties
         // uses it for dotted columns through ICustomFormatter.
         if (xColumnSetting.Format != string.Empty && xColumnSetting.DataType == typeof(TimeSpan).ToString())
         {
            xColumn.DefaultCellStyle.FormatProvider = new TimeSpanformatter();
         }

         if (xColumnSetting.ColumnWidth > 0)
         {
            xColumn.Width = xColumnSetting.ColumnWidth;
         }

         // EditFormat wins; otherwise the two listed date formats get a date-only mask, and any
         // other Format gets a mask with date and time.
         if (xColumnSetting.DataType == typeof(DateTime).ToString() && xColumn is MaskedTextBoxColumn maskedTextBoxColumn1)
         {
            if (!string.IsNullOrEmpty(xColumnSetting.EditFormat))
            {
               maskedTextBoxColumn1.Mask = xColumnSetting.EditFormat;
            }
            else if (xColumnSetting.Format.In(new[] { "dd/MM/yyyy", "dd.MM.yyyy" }))
            {
               maskedTextBoxColumn1.Mask = xColumnSetting.Format == "dd/MM/yyyy" ? "00/00/0000" : "00.00.0000";
            }
            else
            {
               maskedTextBoxColumn1.Mask = "00/00/0000 00:00:00";
            }

            xColumn.DefaultCellStyle.Format = xColumnSetting.Format;
         }

         // Numeric types are right-aligned; the center flag below comes later and overrides this.
         if (xColumnSetting.DataType.In(new[] { typeof(int).ToString(), typeof(int).ToString(), typeof(decimal).ToString(), typeof(double).ToString(), typeof(double).ToString() }))
         {
            xColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            xColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
         }

         if (xColumnSetting.ColumnCenterAligned)
         {
            xColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            xColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
         }

         // Turns the literal backslash-n in the setting into a real line break in the header.
         xColumn.HeaderText = xColumnSetting.ColumnName.Replace("\\n", "\r\n");
         xColumn.DataPropertyName = xColumnSetting.ColumnDataPropertyName;
         xColumn.ReadOnly = !xColumnSetting.Writable;
         // Null values show as empty text, and a cleared cell writes an empty string back to the
         // data source.
         xColumn.DefaultCellStyle.NullValue = "";
         xColumn.DefaultCellStyle.DataSourceNullValue = "";
         // HandleRowColors finds cells for cell-only rules by this Name, so a rule's CompareFrom
         // must equal the column's property path.
         xColumn.Name = xColumn.DataPropertyName;

         if (WritableColumnList?.FirstOrDefault((xF => xF.Equals(xColumnSetting.ColumnDataPropertyName))) != null)
         {
            xColumn.ReadOnly = false;
         }

         if (SchedMainManager.NurLeseZugriff || (SchedMainManager.InFullScreenMode && Settings.ExtSetting.FullscreenReadonly))
         {
            xColumn.ReadOnly = true;
         }

         if (WritableColumnList?.FirstOrDefault((xF => xF.Equals(xColumnSetting.ColumnDataPropertyName))) != null)
         {
            xColumn.ReadOnly = false;
         }

         if (xColumn.ReadOnly)
         {
            xColumn.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 128);
         }

         xColumn.Frozen = xColumnSetting.ColumnFrozen;
         // Programmatic mode stops header clicks from sorting the grid itself; glyphs are set here
         // and in UpdateSortGlyphs.
         xColumn.SortMode = DataGridViewColumnSortMode.Programmatic;

         if (!xColumn.ReadOnly)
         {
            xColumn.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
         }

         if (xColumnSetting.ColumnWidth > 0)
         {
            xColumn.Width = xColumnSetting.ColumnWidth;
         }

         // Frozen columns go to the front, so two frozen settings A then B end up in the order B,
         // A.
         if (xColumn.Frozen)
         {
            Grid.Columns.Insert(0, xColumn);
         }
         else
         {
            Grid.Columns.Add(xColumn);
         }

         // Only Absteigend and Aufsteigend set a glyph; any other value leaves the header without
         // one.
         if (xColumnSetting.ColumnSortAscend == ubEnumSortierungsart.Absteigend)
         {
            xColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
         }

         if (xColumnSetting.ColumnSortAscend == ubEnumSortierungsart.Aufsteigend)
         {
            xColumn.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
         }

         // The global header centering setting comes last and overrides any header alignment set
         // above.
         if (Settings.ExtSetting.TableColumnHeaderCenter)
         {
            xColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
         }
      }

      /// <summary>
      /// Evaluates one link of an AND chain against the row's bound item and recurses into its own
      /// AndCondition, so a chain of n rules is true only when all n hold. A missing value gives
      /// false, and so does an empty value unless the compare type is string. The Parse calls throw
      /// on text that does not parse, and nothing here catches that.
      /// </summary>
      private bool AufloesungAndCondition(LogicalColor xAndConditionItem, int xRowIndex)
      {
         bool lCompareResult = false;

         if (xAndConditionItem == null)
         {
            return false;
         }

         var lFromValue = NestedPropertyValueManager.GetNestedPropertyValue(Grid.Rows[xRowIndex].DataBoundItem, xAndConditionItem.CompareFrom);

         if (lFromValue == null || xAndConditionItem.CompareType != typeof(string).ToString() && lFromValue.ToString() == string.Empty)
         {
            return false;
         }
      
         if (xAndConditionItem.CompareType.In(new[] { typeof(string).ToString(), typeof(Enum).ToString() }))
         {
            // The row value and the rule value are both lower-cased and stripped of spaces. So
            // "Auf Lager" matches the rule value "auflager".
            lCompareResult = Compare(xAndConditionItem.LogicalOperator, lFromValue.ToString().ToLower().Replace(" ", ""), xAndConditionItem.CompareTo.ToLower().Replace(" ", ""));
         }

         if (xAndConditionItem.CompareType == typeof(int).ToString() && !string.IsNullOrEmpty(lFromValue.ToString()))
         {
            lCompareResult = Compare(xAndConditionItem.LogicalOperator, int.Parse(lFromValue.ToString()), int.Parse(xAndConditionItem.CompareTo));
         }

         if (xAndConditionItem.CompareType == typeof(decimal).ToString() && !string.IsNullOrEmpty(lFromValue.ToString()))
         {
            lCompareResult = Compare(xAndConditionItem.LogicalOperator, decimal.Parse(lFromValue.ToString()), decimal.Parse(xAndConditionItem.CompareTo));
         }

         if (xAndConditionItem.CompareType == typeof(double).ToString() && !string.IsNullOrEmpty(lFromValue.ToString()))
         {
            lCompareResult = Compare(xAndConditionItem.LogicalOperator, double.Parse(lFromValue.ToString()), double.Parse(xAndConditionItem.CompareTo));
         }

         if (xAndConditionItem.CompareType == typeof(bool).ToString())
         {
            lCompareResult = Compare(xAndConditionItem.LogicalOperator, bool.Parse(lFromValue.ToString()), bool.Parse(xAndConditionItem.CompareTo));
         }

         if (xAndConditionItem.CompareType == typeof(TimeSpan).ToString())
         {
            lCompareResult = Compare(xAndConditionItem.LogicalOperator, TimeSpan.Parse(lFromValue.ToString()), TimeSpan.Parse(xAndConditionItem.CompareTo));
         }

         if (lCompareResult && xAndConditionItem.AndCondition != null)
         {
            lCompareResult = AufloesungAndCondition(xAndConditionItem.AndCondition, xRowIndex);
         }

         return lCompareResult;
      }

      /// <summary>
      /// Tests the row value the caller already read against one rule, then hands a true result to
      /// AufloesungAndCondition for the chained condition. A compare type that matches none of the
      /// branches gives false. Bool and TimeSpan have no empty check, so an empty value makes their
      /// Parse throw.
      /// </summary>
      private bool CompareCondition(LogicalColor xLogicalColor, object xItem, int xRowIndex)
      {
         bool lRetVal = false;

         if (xLogicalColor.CompareType == typeof(string).ToString())
         {
            lRetVal = Compare(xLogicalColor.LogicalOperator, xItem.ToString().ToLower().Replace(" ", ""), xLogicalColor.CompareTo.ToLower().Replace(" ", ""));
         }

         if (xLogicalColor.CompareType == typeof(Enum).ToString())
         {
            lRetVal = Compare(xLogicalColor.LogicalOperator, xItem.ToString().ToLower().Replace(" ", ""), xLogicalColor.CompareTo.ToLower().Replace(" ", ""));
         }

         if (xLogicalColor.CompareType == typeof(int).ToString() && !string.IsNullOrEmpty(xItem.ToString()))
         {
            lRetVal = Compare(xLogicalColor.LogicalOperator, int.Parse(xItem.ToString()), int.Parse(xLogicalColor.CompareTo));
         }

         if (xLogicalColor.CompareType == typeof(decimal).ToString() && !string.IsNullOrEmpty(xItem.ToString()))
         {
            lRetVal = Compare(xLogicalColor.LogicalOperator, decimal.Parse(xItem.ToString()), decimal.Parse(xLogicalColor.CompareTo));
         }

         if (xLogicalColor.CompareType == typeof(double).ToString() && !string.IsNullOrEmpty(xItem.ToString()))
         {
            lRetVal = Compare(xLogicalColor.LogicalOperator, double.Parse(xItem.ToString()), double.Parse(xLogicalColor.CompareTo));
         }

         if (xLogicalColor.CompareType == typeof(bool).ToString())
         {
            lRetVal = Compare(xLogicalColor.LogicalOperator, bool.Parse(xItem.ToString()), bool.Parse(xLogicalColor.CompareTo));
         }

         if (xLogicalColor.CompareType == typeof(TimeSpan).ToString())
         {
            lRetVal = Compare(xLogicalColor.LogicalOperator, TimeSpan.Parse(xItem.ToString()), TimeSpan.Parse(xLogicalColor.CompareTo));
         }

         if (lRetVal && xLogicalColor.AndCondition != null)
         {
            lRetVal = AufloesungAndCondition(xLogicalColor.AndCondition, xRowIndex);
         }

         return lRetVal;
      }

      /// <summary>
      /// Compares the value's text, so only those three spellings are hidden; "0.000" or "-0" stay
      /// visible. An empty string is used because null would count as a value from the data source.
      /// </summary>
      private void DoHideZeroValues(ConvertEventArgs xE, DataGridViewColumn xColumn)
      {
         if (xE.Value != null && HideZeroValues
             && !HideZeroValuesExceptionDict.ContainsKey(xColumn.DataPropertyName)
             && xE.Value.ToString().In(new[] { "0", "0.00", "0,00" }))
         {
            // es muss ein Leerstring zurückgegeben werden, weil Null offenbar als Wert aus der Datenquelle gewertet wird !
            xE.Value = "";
         }
      }

      /// <summary>
      /// Header cells are skipped. Zero hiding first runs on the bound value for every column. For
      /// dotted columns the value is then read by path from the row's item, either through the
      /// column's custom formatter or as a raw value that gets zero hiding again.
      /// </summary>
      private void HandleNestedProperties(object xSender, DataGridViewCellFormattingEventArgs xE)
      {
         if (xE.ColumnIndex == -1 || xE.RowIndex == -1)
         {
            return;
         }

         var lColumn = Grid.Columns[xE.ColumnIndex];

         if (HideZeroValues)
         {
            DoHideZeroValues(xE, lColumn);
         }

         // Holds whether the property name contains a dot, not a position.
         var lDotOperatorPos = lColumn.DataPropertyName.Contains('.');

         if (!lDotOperatorPos)
         {
            return;
         }

         if (Grid.Rows[xE.RowIndex].DataBoundItem == null)
         {
            return;
         }

         // The setting may be missing; its DataType is then passed on as null.
         TableSettingColumn lSetting = TableSetting.TableColumnSetting.Find((xF => xF.ColumnDataPropertyName == lColumn.DataPropertyName));

         if (xE.CellStyle.FormatProvider is ICustomFormatter formatter)
         {
            xE.Value = formatter.Format(xE.CellStyle.Format, NestedPropertyValueManager.GetNestedPropertyValue(Grid.Rows[xE.RowIndex].DataBoundItem, lColumn.DataPropertyName, string.Empty, lSetting?.DataType), xE.CellStyle.FormatProvider);
            // Marking formatting as applied keeps the grid from formatting the already formatted
            // text again.
            xE.FormattingApplied = true;
         }
         else
         {
            xE.Value =NestedPropertyValueManager.GetNestedPropertyValue(Grid.Rows[xE.RowIndex].DataBoundItem, lColumn.DataPropertyName, string.Empty, lSetting?.DataType);

            if (HideZeroValues)
            {
               DoHideZeroValues(xE, lColumn);
            }
         }
      }

      /// <summary>
      /// Colors a row just before it is painted. For lists whose first item is one of the five
      /// conflict types, each row's back color comes from its own item's Color. Otherwise,
      /// LogicalColorList row rules run in ascending Prioritaet and the first match colors the row,
      /// so the lowest value wins. Cell-only rules all run, and a later match overwrites an earlier
      /// one, so the highest value wins for a cell.
      /// </summary>
      private void HandleRowColors(object xSender, DataGridViewRowPrePaintEventArgs xE)
      {
         // wenn die DataSource leer ist, wird die 'x' Spalte in der Tabelle angezeigt, bei null muss man also, wenn man keinen Laufzeitfehler haben möchte, abbrechen
         if (!(Grid.DataSource is IList lLiDataSource))
         {
            return;
         }

         if (lLiDataSource.Count > 0 && lLiDataSource[0] is InkonsistenzBA)
         {
            // default farben, sonst werden die farben nicht wieder zurückgesetzt
            Grid.Rows[xE.RowIndex].DefaultCellStyle.ForeColor = new System.Drawing.Color();
            // Indexes the list by grid row index, so grid rows must stay in list order.
            var InkonsistenzBAItem = lLiDataSource[xE.RowIndex] as InkonsistenzBA;

            if (InkonsistenzBAItem != null)
            {
               Grid.Rows[xE.RowIndex].DefaultCellStyle.BackColor = ubColorConverter.ubColorAsColor(InkonsistenzBAItem.Color);
            }

            return;
         }

         if (lLiDataSource.Count > 0 && lLiDataSource[0] is AGUeberlappung)
         {
            // default farben, sonst werden die farben nicht wieder zurückgesetzt
            Grid.Rows[xE.RowIndex].DefaultCellStyle.ForeColor = new System.Drawing.Color();
            var AGUeberlappungItem = lLiDataSource[xE.RowIndex] as AGUeberlappung;

            if (AGUeberlappungItem != null)
            {
               Grid.Rows[xE.RowIndex].DefaultCellStyle.BackColor = ubColorConverter.ubColorAsColor(AGUeberlappungItem.Color);
            }

            return;
         }

         if (lLiDataSource.Count > 0 && lLiDataSource[0] is BAUeberlappung)
         {
            // default farben, sonst werden die farben nicht wieder zurückgesetzt
            Grid.Rows[xE.RowIndex].DefaultCellStyle.ForeColor = new System.Drawing.Color();
            var BAUeberlappungItem = lLiDataSource[xE.RowIndex] as BAUeberlappung;

            if (BAUeberlappungItem != null)
            {
               Grid.Rows[xE.RowIndex].DefaultCellStyle.BackColor = ubColorConverter.ubColorAsColor(BAUeberlappungItem.Color);
            }

            return;
         }

         if (lLiDataSource.Count > 0 && lLiDataSource[0] is RessourcenKonflikt)
         {
            // default farben, sonst werden die farben nicht wieder zurückgesetzt
            Grid.Rows[xE.RowIndex].DefaultCellStyle.ForeColor = new System.Drawing.Color();
            var RessourcenKonfliktItem = lLiDataSource[xE.RowIndex] as RessourcenKonflikt;

            if (RessourcenKonfliktItem != null)
            {
               Grid.Rows[xE.RowIndex].DefaultCellStyle.BackColor = ubColorConverter.ubColorAsColor(RessourcenKonfliktItem.Color);
            }

            return;
         }

         if (lLiDataSource.Count > 0 && lLiDataSource[0] is ISTAGZuSpaetColorItem)
         {
            // default farben, sonst werden die farben nicht wieder zurückgesetzt
            Grid.Rows[xE.RowIndex].DefaultCellStyle.ForeColor = new System.Drawing.Color();
            var lIstAgZuSpaetItem = lLiDataSource[xE.RowIndex] as ISTAGZuSpaetColorItem;

            if (lIstAgZuSpaetItem != null)
            {
               Grid.Rows[xE.RowIndex].DefaultCellStyle.BackColor = ubColorConverter.ubColorAsColor(lIstAgZuSpaetItem.Color);
            }
            return;
         }

         if (LogicalColorList == null || LogicalColorList.Count <= 0)
         {
            return;
         }

         if (this.ubLtBrowseControl == null)
         {
            // Needed by LogicalColorIsNotForSpecifiedKostst to read the browse's RefMaschine.
            this.ubLtBrowseControl = FindControlParent(this.Grid, typeof(Leitstand.PresentationLayer.Forms.lanveNiaBrowse)) as Leitstand.PresentationLayer.Forms.lanveNiaBrowse;
         }

         var lCompared = false;

         foreach (LogicalColor lLogColor in from LogicalColor lLogColor in LogicalColorList.FindAll(xF => !xF.OnlyCell)

                                            orderby lLogColor.Prioritaet
                                            select lLogColor)
         {

            // Rules that serve as another rule's AndCondition, matched by ID, are only evaluated
            // inside that chain, never on their own.
            if (LogicalColorList.FirstOrDefault(xF => xF.AndCondition != null && (xF.AndCondition).ID == lLogColor.ID) != null)
            {
               continue;
            }

            // A rule with a cost list is skipped when the browse's current object is not in that
            // list.
            if (lLogColor.SpecifiedKostList.Count > 0 && LogicalColorIsNotForSpecifiedKostst(lLogColor))
            {
               continue;
            }


            var item = NestedPropertyValueManager.GetNestedPropertyValue(Grid.Rows[xE.RowIndex].DataBoundItem, lLogColor.CompareFrom);
            if (item != null)
            {
               if (CompareCondition(lLogColor, item, xE.RowIndex))
               {
                  // falls Färbung 'Gelb' im Gantt vorhanden ist, soll diese nie im Browse geändert werden
                  if (Grid.Rows[xE.RowIndex].DefaultCellStyle.BackColor == System.Drawing.Color.Yellow)
                  {
                     continue;
                  }

                  // A rule with a null Backcolor or Forecolor leaves that color of the row as it
                  // is.
                  if ((lLogColor).Backcolor != null &&
                      Grid.Rows[xE.RowIndex].DefaultCellStyle.BackColor !=
                      ubColorConverter.ubColorAsColor(lLogColor.Backcolor))
                  {
                     Grid.Rows[xE.RowIndex].DefaultCellStyle.BackColor =
                        ubColorConverter.ubColorAsColor(lLogColor.Backcolor);
                  }

                  if ((lLogColor).Forecolor != null &&
                      Grid.Rows[xE.RowIndex].DefaultCellStyle.ForeColor !=
                      ubColorConverter.ubColorAsColor(lLogColor.Forecolor))
                  {
                     Grid.Rows[xE.RowIndex].DefaultCellStyle.ForeColor =
                        ubColorConverter.ubColorAsColor(lLogColor.Forecolor);
                  }

                  lCompared = true;
                  // The first matching row rule ends the search, and lCompared keeps the row
                  // colors from being reset below.
                  break;
               }
            }
         }

         // Cell-only rules color just the cell of the column whose Name equals the rule's
         // CompareFrom; rows without such a column are skipped.
         foreach (LogicalColor lLogColor in from LogicalColor lLogColor in LogicalColorList.FindAll(xF => xF.OnlyCell)

                                            orderby lLogColor.Prioritaet
                                            select lLogColor)
         {

            DataGridViewCell lCell = null;


            foreach (DataGridViewCell lCell1 in Grid.Rows[xE.RowIndex].Cells)
            {
               if (lCell1.OwningColumn.Name == lLogColor.CompareFrom)
               {
                  lCell = lCell1;
                  break;
               }
            }


            if (lCell != null)
            {
               if (LogicalColorList.FirstOrDefault(xF => xF.AndCondition != null && (xF.AndCondition).ID == lLogColor.ID) != null)
               {
                  continue;
               }

               if (lLogColor.SpecifiedKostList.Count > 0 && LogicalColorIsNotForSpecifiedKostst(lLogColor))
               {
                  continue;
               }


               var lCheckValue1 = NestedPropertyValueManager.GetNestedPropertyValue(Grid.Rows[xE.RowIndex].DataBoundItem, lLogColor.CompareFrom);

               if (lCheckValue1 != null)
               {
                  if (CompareCondition(lLogColor, lCheckValue1, xE.RowIndex))
                  {
                     lCell.Style.BackColor = ubColorConverter.ubColorAsColor(lLogColor.Backcolor);
                     lCell.Style.ForeColor = ubColorConverter.ubColorAsColor(lLogColor.Forecolor);
                  }
               }
            }
         }


         // Rows left yellow, or colored by a rule, keep their colors; all others go back to Empty
         // so the grid's defaults apply.
         if (lCompared || (Grid.Rows[xE.RowIndex].DefaultCellStyle.BackColor == System.Drawing.Color.Yellow))
         {
            return;
         }

         Grid.Rows[xE.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.Empty;
         Grid.Rows[xE.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Empty;
      }
      /// <summary>
      /// Returns true when the rule's cost list excludes the browse's current object: a ubDbiKostst
      /// by its KoststID, or a ubDbiKostgru by its KostgruID as text. Without a browse or a
      /// RefMaschine, or for any other type (matched exactly), the rule applies and false is
      /// returned.
      /// </summary>
      private bool LogicalColorIsNotForSpecifiedKostst(LogicalColor xLogicalColor)
      {
         if (((this.ubLtBrowseControl != null ? this.ubLtBrowseControl.RefMaschine : null) == null))
         {
            return false;
         }

         if (this.ubLtBrowseControl.RefMaschine.GetType() == typeof(ubDbiKostst))
         {
            if (xLogicalColor.SpecifiedKostList.IndexOf((this.ubLtBrowseControl.RefMaschine as ubDbiKostst)?.ItemKostst.KoststID) == -1)
            {
               return true;
            }
         }

         if (this.ubLtBrowseControl.RefMaschine.GetType() == typeof(ubDbiKostgru) && xLogicalColor.SpecifiedKostList.IndexOf(((ubDbiKostgru)this.ubLtBrowseControl.RefMaschine).ItemKostgru.KostgruID.ToString()) == -1)
         {
            return true;
         }

         return false;
      }



      /// <summary>
      /// Subscribed to IndexChanged in the constructor; it does nothing.
      /// </summary>
      private void UpdateGridTextBoxForms(object xSender, EventArgs xE)
      {
      }
   }

   
}
