/*
 * Holds the formatting of one spreadsheet cell: font, alignment, number format and the style id
 * under which ExcelWorkbook.Save writes it as a shared style. All values are plain settable
 * properties; the constructors only fill in defaults.
 */
using System;
using BRIRITOR.Definitions.Enumerations.Export;

namespace BRIRITOR.Utilities.Export
{
	public class ExcelCellFormat
	{
		#region Member

        private EExcelCellFormatAlignmentHorizontal _AlignmentHorizontal;
        private EExcelCellFormatAlignmentVertical _AlignmentVertical;
        private Boolean _FontBold;
        private Boolean _FontItalic;
        private String _FontName;
        private Int32 _FontSize;
        private Boolean _FontUnderline;
        private EExcelCellFormatNumberFormat _NumberFormat;
        /// <summary>
        /// When not null, Save writes this string as the number format and ignores NumberFormat.
        /// </summary>
        private String _NumberFormatCustom;
        /// <summary>
        /// Save compares style ids without regard to letter case and writes only the first format
        /// it meets for each id, so a later format with the same id is rendered with the first
        /// one's settings.
        /// </summary>
        private String _StyleID;

		#endregion

		#region constructor

		/// <summary>
		/// Defaults: style id Standard, Arial 10 without bold, italic or underline, standard
		/// alignment, the text number format and no custom format.
		/// </summary>
		public ExcelCellFormat()
		{
			this.StyleID = "Standard";			// StyleID
			this.FontName = "Arial";			// Fontname
			this.FontBold = false;				// Fett
			this.FontItalic = false;			// Kursiv
			this.FontUnderline = false;			// Unterstrichen
			this.FontSize = 10;					// Schriftgröße
			this.AlignmentHorizontal = 
				EExcelCellFormatAlignmentHorizontal.Standard;	// Ausrichtung
			this.AlignmentVertical = 
				EExcelCellFormatAlignmentVertical.Standard;		// vertikale Ausrichtung
			this.NumberFormat = 
				EExcelCellFormatNumberFormat.Text;				// Nummernformat
			this.NumberFormatCustom = null;
		}

		/// <summary>
		/// Chains to the default constructor, then replaces only the style id.
		/// </summary>
		public ExcelCellFormat(String xStyleName)
			: this()
		{
			this.StyleID = xStyleName;
		}

		#endregion

		#region public properties

		public EExcelCellFormatAlignmentHorizontal AlignmentHorizontal
		{
			get { return this._AlignmentHorizontal; }
			set { this._AlignmentHorizontal = value; }
		}

		public EExcelCellFormatAlignmentVertical AlignmentVertical
		{
			get { return this._AlignmentVertical; }
			set { this._AlignmentVertical = value; }
		}

		public Boolean FontBold
		{
			get { return this._FontBold; }
			set { this._FontBold = value; }
		}

		public Boolean FontItalic
		{
			get { return this._FontItalic; }
			set { this._FontItalic = value; }
		}

		public String FontName
		{
			get { return this._FontName; }
			set { this._FontName = value; }
		}

		public Int32 FontSize
		{
			get { return this._FontSize; }
			set { this._FontSize = value; }
		}

		public Boolean FontUnderline
		{
			get { return this._FontUnderline; }
			set { this._FontUnderline = value; }
		}

		public EExcelCellFormatNumberFormat NumberFormat
		{
			get { return this._NumberFormat; }
			set { this._NumberFormat = value; }
		}

		public String NumberFormatCustom
		{
			get { return this._NumberFormatCustom; }
			set { this._NumberFormatCustom = value; }
		}

		public String StyleID
		{
			get { return this._StyleID; }
			set { this._StyleID = value; }
		}

		#endregion

	}
}
