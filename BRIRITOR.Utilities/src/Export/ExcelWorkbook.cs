/*
 * Builds a workbook in memory as a list of worksheets and writes it as a single SpreadsheetML 2003
 * XML file that Excel can open. Save first passes over all sheets to emit one Styles section, with
 * one style per distinct style id found among cells and first header cells. A second pass writes
 * each sheet's header row, its data rows grouped by row number, and fixed page and pane options.
 * Cells refer to those styles by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using BRIRITOR.Definitions.Enumerations.Export;

namespace BRIRITOR.Utilities.Export
{
	public class ExcelWorkbook
	{
		#region Member

		/// <summary>
		/// Sheets are written in list order; the list can be replaced through the property, and
		/// Save reads whatever list is set at that time.
		/// </summary>
		private IList<ExcelWorksheet> _Worksheets;

		#endregion

		#region constructor

		public ExcelWorkbook()
		{
			this.Worksheets = new List<ExcelWorksheet>();
		}

		#endregion

		#region public properties

		public IList<ExcelWorksheet> Worksheets
		{
			get { return _Worksheets; }
			set { _Worksheets = value; }
		} 

		#endregion

		#region public methods

		public ExcelWorksheet AddWorksheet()
		{
			// Names the sheet by position: with two sheets present, the new one is "Sheet 3"; the
			// name is not checked against existing sheet names.
			var v_Worksheet = new ExcelWorksheet("Sheet " + Convert.ToString(this.Worksheets.Count + 1));
			this.Worksheets.Add(v_Worksheet);
			return v_Worksheet;
		}

		public ExcelWorksheet AddWorksheet(String xName)
		{
			var v_Worksheet = new ExcelWorksheet(xName);
			this.Worksheets.Add(v_Worksheet);
			return v_Worksheet;
		}

		/// <summary>
		/// Creates or overwrites xFileName in UTF-8 with indentation; elements are opened and
		/// closed strictly in nesting order, so each WriteEndElement below closes the most recently
		/// opened element.
		/// </summary>
		public void Save(String xFileName)
		{
			XmlTextWriter writer = new XmlTextWriter(xFileName, System.Text.Encoding.UTF8);
            
			// Write the XML declaration for the Excel XML schema and set
			// the token values you want to add to it

			writer.Formatting = Formatting.Indented;

			writer.WriteStartDocument();
			// The mso-application processing instruction marks the file as an Excel spreadsheet.
			writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");

			// Write the root element. Open excel with a empty file
			// and set the namespace for Spreadsheet (required)

			writer.WriteStartElement("Workbook", "urn:schemas-microsoft-com:office:spreadsheet");
			// These prefix declarations must come before any ss, x or o prefixed name, because
			// attributes written later with a prefix and a null namespace are resolved through
			// them.
			writer.WriteAttributeString("xmlns", "o", null, "urn:schemas-microsoft-com:office:office");
			writer.WriteAttributeString("xmlns", "x", null, "urn:schemas-microsoft-com:office:excel");
			writer.WriteAttributeString("xmlns", "ss", null, "urn:schemas-microsoft-com:office:spreadsheet");
			writer.WriteAttributeString("xmlns", "html", null, "http://www.w3.org/TR/REC-html40");

			// Write out document properties for the file (author,
			// system last saved, version, etc)

			writer.WriteStartElement("DocumentProperties", "urn:schemas-microsoft-com:office:office");
			writer.WriteElementString("Author", Environment.UserName);
			writer.WriteElementString("LastAuthor", Environment.UserName);
			writer.WriteElementString("Created", DateTime.Now.ToString("u") + "Z");
			writer.WriteElementString("Company", Environment.UserDomainName);
			writer.WriteElementString("Version", "11.8122");
			writer.WriteEndElement();

			// Write out initial workbook options

			writer.WriteStartElement("ExcelWorkbook", "urn:schemas-microsoft-com:office:excel");
			writer.WriteElementString("WindowHeight", "13170");
			writer.WriteElementString("WindowWidth", "17580");
			writer.WriteElementString("WindowTopX", "120");
			writer.WriteElementString("WindowTopY", "60");
			writer.WriteElementString("ProtectStructure", "False");
			writer.WriteElementString("ProtectWindows", "False");
			writer.WriteEndElement();

			writer.WriteStartElement("Styles");

			// The Default style, named Normal, is written first with empty child elements, before
			// any style taken from cells.
			writer.WriteStartElement("Style");
			writer.WriteAttributeString("ss", "ID", null, "Default");
			writer.WriteAttributeString("ss", "Name", null, "Normal");
			writer.WriteStartElement("Alignment");
			writer.WriteAttributeString("ss", "Vertical", null, "Bottom");
			writer.WriteEndElement();
			// WriteElementString with a null value writes an empty element.
			writer.WriteElementString("Borders", null);
			writer.WriteElementString("Font", null);
			writer.WriteElementString("Interior", null);
			writer.WriteElementString("NumberFormat", null);
			writer.WriteElementString("Protection", null);
			writer.WriteEndElement();

			#region styles

			// Style
			String v_StyleIDs = "";

			// Worksheets

			foreach (ExcelWorksheet v_Worksheet in this.Worksheets)
			{
				foreach (ExcelCell v_Cell in v_Worksheet.Cells)
				{
					// Deduplicates by style id: each written id is kept upper-cased between
					// semicolons in v_StyleIDs. After "Header" the string holds ";HEADER;", so a
					// later "header" is skipped, while "Head" still gets its own style because
					// ";HEAD;" does not occur. The first cell found with an id decides that
					// style's settings.
					if (v_Cell.CellFormat != null && !v_StyleIDs.Contains(";" + v_Cell.CellFormat.StyleID.ToUpper() + ";"))
					{
						v_StyleIDs += ";" + v_Cell.CellFormat.StyleID.ToUpper() + ";";

						writer.WriteStartElement("Style");
						writer.WriteAttributeString("ss", "ID", null, v_Cell.CellFormat.StyleID);
						writer.WriteStartElement("Font");

						writer.WriteAttributeString("ss", "FontName", null, v_Cell.CellFormat.FontName);
						// Only font flags that are set are written; the size is always written.
						if (v_Cell.CellFormat.FontBold)
						{
							writer.WriteAttributeString("ss", "Bold", null, "1");
						}
						if (v_Cell.CellFormat.FontItalic)
						{
							writer.WriteAttributeString("ss", "Italic", null, "1");
						}
						if (v_Cell.CellFormat.FontUnderline)
						{
							writer.WriteAttributeString("ss", "Underline", null, "1");
						}
						writer.WriteAttributeString("ss", "Size", null, v_Cell.CellFormat.FontSize.ToString());
						writer.WriteEndElement(); // Font
						writer.WriteStartElement("Alignment");

						// Standard alignment leaves the attribute out; other values are written by
						// their enum member name.
						if (v_Cell.CellFormat.AlignmentHorizontal != EExcelCellFormatAlignmentHorizontal.Standard)
						{
							writer.WriteAttributeString("ss", "Horizontal", null, v_Cell.CellFormat.AlignmentHorizontal.ToString());
						}

						if (v_Cell.CellFormat.AlignmentVertical != EExcelCellFormatAlignmentVertical.Standard)
						{
							writer.WriteAttributeString("ss", "Vertical", null, v_Cell.CellFormat.AlignmentVertical.ToString());
						}

						writer.WriteEndElement();

						String v_NumberFormat = String.Empty;
						writer.WriteStartElement("NumberFormat");
						// A custom format string wins; otherwise the enum maps to a built-in name
						// or a format code, and any unmapped value falls back to "@", the text
						// format.
						if (v_Cell.CellFormat.NumberFormatCustom == null)
						{
							switch (v_Cell.CellFormat.NumberFormat)
							{
								case EExcelCellFormatNumberFormat.Text:		v_NumberFormat = "@"; break;
								case EExcelCellFormatNumberFormat.Zahl:     v_NumberFormat = "Fixed"; break;
								case EExcelCellFormatNumberFormat.Waehrung: v_NumberFormat = "#,##0.00\\ \"€\""; break;
								case EExcelCellFormatNumberFormat.Waehrung_Details:
									v_NumberFormat = "_-* #,##0.00\\ \"€\"_-;\\-* #,##0.00\\ \"€\"_-;_-* \"-\"??\\ \"€\"_-;_-@_-"; break;
								case EExcelCellFormatNumberFormat.Datum_kurz: v_NumberFormat = "Short Date"; break;
								case EExcelCellFormatNumberFormat.Datum_lang: v_NumberFormat = "[$-F800]dddd\\,\\ mmmm\\ dd\\,\\ yyyy"; break;
								case EExcelCellFormatNumberFormat.Zeit:       v_NumberFormat = "[$-F400]h:mm:ss\\ AM/PM"; break;
								case EExcelCellFormatNumberFormat.Prozent:	v_NumberFormat = "Percent"; break;
								default: v_NumberFormat = "@"; break;
							}
						}
						else
						{
							v_NumberFormat = v_Cell.CellFormat.NumberFormatCustom;
						}
						writer.WriteAttributeString("ss", "Format", null, v_NumberFormat);
						writer.WriteEndElement();

						writer.WriteEndElement(); // Style
					}
				}

                // Only the first header cell's format is considered, once per sheet and after that
                // sheet's cells, so it is skipped when a cell already used the same id. This style
                // gets font and alignment but no NumberFormat element.
                if (v_Worksheet.Headers.Count > 0 && v_Worksheet.Headers[0].CellFormat != null
                    && !v_StyleIDs.Contains(";" + v_Worksheet.Headers[0].CellFormat.StyleID.ToUpper() + ";"))
                {
                    var v_Cell = v_Worksheet.Headers[0];
                    v_StyleIDs += ";" + v_Cell.CellFormat.StyleID.ToUpper() + ";";

                    writer.WriteStartElement("Style");
                    writer.WriteAttributeString("ss", "ID", null, v_Cell.CellFormat.StyleID);
                    writer.WriteStartElement("Font");

                    writer.WriteAttributeString("ss", "FontName", null, v_Cell.CellFormat.FontName);
                    if (v_Cell.CellFormat.FontBold)
                    {
                        writer.WriteAttributeString("ss", "Bold", null, "1");
                    }
                    if (v_Cell.CellFormat.FontItalic)
                    {
                        writer.WriteAttributeString("ss", "Italic", null, "1");
                    }
                    if (v_Cell.CellFormat.FontUnderline)
                    {
                        writer.WriteAttributeString("ss", "Underline", null, "1");
                    }
                    writer.WriteAttributeString("ss", "Size", null, v_Cell.CellFormat.FontSize.ToString());
                    writer.WriteEndElement(); // Font
                    writer.WriteStartElement("Alignment");

                    if (v_Cell.CellFormat.AlignmentHorizontal != EExcelCellFormatAlignmentHorizontal.Standard)
                    {
                        writer.WriteAttributeString("ss", "Horizontal", null, v_Cell.CellFormat.AlignmentHorizontal.ToString());
                    }

                    if (v_Cell.CellFormat.AlignmentVertical != EExcelCellFormatAlignmentVertical.Standard)
                    {
                        writer.WriteAttributeString("ss", "Vertical", null, v_Cell.CellFormat.AlignmentVertical.ToString());
                    }

                    writer.WriteEndElement();

                    writer.WriteEndElement(); // Style
                }
			}
			// Closes Styles; the styles of every sheet sit in this one section, before any
			// Worksheet element.
			writer.WriteEndElement();
			#endregion styles

			// Worksheets

			foreach (ExcelWorksheet v_Worksheet in this.Worksheets)
			{
				writer.WriteStartElement("Worksheet");
				writer.WriteAttributeString("ss", "Name", null, v_Worksheet.Name);
				writer.WriteStartElement("Table");
				// ColumnCount equals the header count when headers exist, otherwise the stored
				// value.
				writer.WriteAttributeString("ss", "ExpandedColumnCount", null, v_Worksheet.ColumnCount.ToString());

				Int32 v_RowCount = v_Worksheet.RowCount;
				// RowCount is set by the caller; a header row adds one, so a RowCount of 10 with
				// headers gives an ExpandedRowCount of 11.
				if (v_Worksheet.Headers.Count > 0) v_RowCount++;

				writer.WriteAttributeString("ss", "ExpandedRowCount", null, v_RowCount.ToString());
				writer.WriteAttributeString("x", "FullColumns", null, "1");
				writer.WriteAttributeString("x", "FullRows", null, "1");

				writer.WriteAttributeString("ss", "DefaultColumnWidth", null, "60");

				// Header
				if (v_Worksheet.Headers.Count > 0)
				{
					// Header cells are sorted by column and written as one row with no row index,
					// so it becomes the table's first row.
					var v_HeaderCells = v_Worksheet.Headers.OrderBy(e => e.Column).ToList();

					writer.WriteStartElement("Row");
						foreach (ExcelCell v_Cell in v_HeaderCells)
						{
							writer.WriteStartElement("Cell");
							// The column number is written as ss:Index, so gaps between header
							// columns become empty cells.
							writer.WriteAttributeString("ss", "Index", null, v_Cell.Column.ToString());
							if (v_Cell.CellFormat != null) writer.WriteAttributeString("ss", "StyleID", null, v_Cell.CellFormat.StyleID);
							writer.WriteStartElement("Data");
							writer.WriteAttributeString("ss", "Type", null, "String");
							// Header data is always typed String.
							writer.WriteValue(v_Cell.Data);
							writer.WriteEndElement();
							writer.WriteEndElement();
						}
					writer.WriteEndElement();
				}

				// Cells

				IList<ExcelCell> v_Cells =
					v_Worksheet.Cells.OrderBy(e => e.Row).ThenBy(e => e.Column).ToList();

				// Cells are sorted by row, then column, so the cells of one row are adjacent and a
				// new Row starts exactly when the row number changes.
				if (v_Cells.Count > 0)
				{
					// -1 means no Row is open yet. For cells at (column, row) (1,2), (2,2), (1,3):
					// the first opens Row 2, the second joins it, and the third closes it and
					// opens Row 3, which is closed after the loop.
					Int32 v_CurrentRow = -1;

					foreach (ExcelCell v_Cell in v_Cells)
					{
						if (v_CurrentRow != v_Cell.Row)
						{
							if (v_CurrentRow == -1)
							{
								writer.WriteStartElement("Row");
								writer.WriteAttributeString("ss", "Index", null, v_Cell.Row.ToString());
							}
							else
							{
								writer.WriteEndElement();
								writer.WriteStartElement("Row");
								writer.WriteAttributeString("ss", "Index", null, v_Cell.Row.ToString());
							}
						}

						writer.WriteStartElement("Cell");
						writer.WriteAttributeString("ss", "Index", null, v_Cell.Column.ToString());
						if (v_Cell.CellFormat != null) writer.WriteAttributeString("ss", "StyleID", null, v_Cell.CellFormat.StyleID);
						writer.WriteStartElement("Data");

						String v_Type = "";

						// Only Int32, Single, Double and Decimal cells are typed Number; any other
						// type, such as DateTime or Int64, is written as String.
						if (v_Cell.Type == typeof(String))
						{
							v_Type = "String";
						}
						else if (v_Cell.Type == typeof(Int32) ||
							v_Cell.Type == typeof(Single) ||
							v_Cell.Type == typeof(Double) ||
							v_Cell.Type == typeof(Decimal))
						{
							v_Type = "Number";
						}
						else
						{
							v_Type = "String";
						}

						writer.WriteAttributeString("ss", "Type", null, v_Type);

						if (v_Type == "Number")
						{
							// Commas become dots, so a decimal written with a comma, such as
							// "1,5", is stored as "1.5".
							writer.WriteValue(v_Cell.Data.Replace(',', '.'));
						}
						else
						{
							writer.WriteValue(v_Cell.Data);
						}
						writer.WriteEndElement();
						writer.WriteEndElement();

						v_CurrentRow = v_Cell.Row;
					}
					writer.WriteEndElement();
				}

				writer.WriteEndElement(); // Table

				// Optionen

				writer.WriteStartElement("WorksheetOptions", "urn:schmeas-microsoft-com:office:excel");
				writer.WriteStartElement("PageSetup");
				writer.WriteStartElement("Header");
				// Page header, footer and margins use the same fixed values for every sheet.
				writer.WriteAttributeString("x", "Margin", null, "0.4921259845");
				writer.WriteEndElement();
				writer.WriteStartElement("Footer");
				writer.WriteAttributeString("x", "Margin", null, "0.4921259845");
				writer.WriteEndElement();
				writer.WriteStartElement("PageMargins");
				writer.WriteAttributeString("x", "Bottom", null, "0.984251969");
				writer.WriteAttributeString("x", "Left", null, "0.78740157499999996");
				writer.WriteAttributeString("x", "Right", null, "0.78740157499999996");
				writer.WriteAttributeString("x", "Top", null, "0.984251969");
				writer.WriteEndElement();
				writer.WriteEndElement();

				// SplitHorizontal is written only for sheets with a header row.
				if (v_Worksheet.Headers.Count > 0)
				{
					writer.WriteStartElement("SplitHorizontal");
					writer.WriteValue("1");
					writer.WriteEndElement();
				}

				// Every sheet is written with one pane whose active cell is row 1, column 1.
				writer.WriteStartElement("Panes");
				writer.WriteStartElement("Pane");
				writer.WriteElementString("Number", "1");
				writer.WriteElementString("ActiveRow", "1");
				writer.WriteElementString("ActiveCol", "1");
				writer.WriteEndElement();
				writer.WriteEndElement();

				writer.WriteElementString("ProtectObjects", "False");
				writer.WriteElementString("ProtectScenarios", "False");
				writer.WriteEndElement(); // WorksheetOptions
				writer.WriteEndElement(); // Worksheet
			}

			// Closes the Workbook root; the flush and close that follow complete the file on disk.
			writer.WriteEndElement(); // Workbook

			// End the document

			writer.Flush();
			writer.Close();
		}

		#endregion
	}
}
