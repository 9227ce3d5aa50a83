// Stand-in for PerpetuumSoft.Reporting's export filters (CSV, HTML, PDF, PNG, XPS, Excel). Each writes a slot's
// rendered document: CSV and Excel as real tables, HTML as plain tables, PNG/XPS as images of the printed pages and
// PDF as the tables in plain text. The report viewer offers the filters that sit in its report's container.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Export
{
    /// <summary>Further settings of an export; the designer sets none.</summary>
    public class ExtraParameters
    {
    }

    public abstract class ExportFilter : Component
    {
        protected ExportFilter(IContainer xContainer) => xContainer?.Add(this);

        public ExtraParameters ExtraParameters { get; set; }

        /// <summary>Name and pattern for a save dialog, e.g. "CSV (*.csv)|*.csv".</summary>
        public abstract string FileFilter { get; }

        public abstract void Export(Document xDocument, string xFileName);

        /// <summary>Writes a text part (UTF-8 without BOM) into a zip package.</summary>
        internal static void Part(ZipArchive xZip, string xName, string xText)
        {
            using (var tWriter = new StreamWriter(xZip.CreateEntry(xName).Open(), new UTF8Encoding(false)))
                tWriter.Write(xText);
        }

        internal static readonly Size PageSize = new Size(794, 1123);   // A4 at 96 dpi

        /// <summary>The pages as images, as they would be printed.</summary>
        internal static Bitmap[] PageImages(Document xDocument)
        {
            using (var tMeasure = new Bitmap(1, 1))
            using (var tGraphics = Graphics.FromImage(tMeasure))
            {
                var tMargin = new Point(40, 40);
                return xDocument.Paginate(tGraphics, new Size(PageSize.Width - 80, PageSize.Height - 80)).Select(tPage =>
                {
                    var tImage = new Bitmap(PageSize.Width, PageSize.Height);
                    using (var tPageGraphics = Graphics.FromImage(tImage))
                    {
                        tPageGraphics.Clear(Color.White);
                        tPage.Draw(tPageGraphics, tMargin);
                    }
                    return tImage;
                }).ToArray();
            }
        }
    }
}

namespace PerpetuumSoft.Reporting.Export.Csv
{
    public class CsvExportFilter : ExportFilter
    {
        public CsvExportFilter(IContainer xContainer) : base(xContainer) { }

        public override string FileFilter => "CSV (*.csv)|*.csv";

        /// <summary>Semicolon-separated (as Excel reads it in German settings), fields quoted where needed, one header line per table.</summary>
        public override void Export(Document xDocument, string xFileName)
        {
            var tText = new StringBuilder();
            foreach (var tTable in xDocument.Tables)
            {
                foreach (var tLine in Document.Cells(tTable))
                    tText.AppendLine(string.Join(";", tLine.Select(Field)));
            }
            File.WriteAllText(xFileName, tText.ToString(), Encoding.UTF8);
        }

        private static string Field(string xValue) =>
            xValue.IndexOfAny(new[] { ';', '"', '\r', '\n' }) < 0 ? xValue : "\"" + xValue.Replace("\"", "\"\"") + "\"";
    }
}

namespace PerpetuumSoft.Reporting.Export.Html
{
    public enum ExportMode { SinglePage, Frames }

    public enum ImagesFormat { Png }

    public class HtmlExportFilter : ExportFilter
    {
        public HtmlExportFilter(IContainer xContainer) : base(xContainer) { }

        /// <summary>Adds the report title and column names as keywords for search engines.</summary>
        public bool AddSearchTags { get; set; }

        /// <summary>Frames: the file is a frameset with the title above and the tables (in "name_body.html") below.</summary>
        public ExportMode ExportMode { get; set; }

        /// <summary>Format of the images; the plain tables contain none.</summary>
        public ImagesFormat ImagesFormat { get; set; }

        public override string FileFilter => "HTML (*.html)|*.html";

        public override void Export(Document xDocument, string xFileName)
        {
            string tTitle = WebUtility.HtmlEncode(xDocument.Title);
            var tBody = new StringBuilder("<h1>" + tTitle + "</h1>\n");
            foreach (var tTable in xDocument.Tables)
            {
                tBody.Append("<h2>" + WebUtility.HtmlEncode(tTable.TableName) + "</h2>\n<table border=\"1\" cellspacing=\"0\">\n<tr>");
                tBody.Append(string.Concat(tTable.Columns.Cast<DataColumn>().Select(x => "<th>" + WebUtility.HtmlEncode(x.ColumnName) + "</th>"))).Append("</tr>\n");
                foreach (DataRow tRow in tTable.Rows)
                    tBody.Append("<tr>").Append(string.Concat(tRow.ItemArray.Select(x => "<td>" + WebUtility.HtmlEncode(Document.Text(x)) + "</td>"))).Append("</tr>\n");
                tBody.Append("</table>\n");
            }
            string tHead = "<head><meta charset=\"utf-8\"><title>" + tTitle + "</title>" + (AddSearchTags
                ? "<meta name=\"keywords\" content=\"" + WebUtility.HtmlEncode(string.Join(", ", new[] { xDocument.Title }.Concat(xDocument.Tables.SelectMany(t => t.Columns.Cast<DataColumn>().Select(c => c.ColumnName))))) + "\">"
                : "") + "</head>";
            if (ExportMode != ExportMode.Frames)
            {
                File.WriteAllText(xFileName, "<!DOCTYPE html>\n<html>" + tHead + "<body>\n" + tBody + "</body></html>\n");
                return;
            }
            string tBodyFile = Path.GetFileNameWithoutExtension(xFileName) + "_body.html";
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(xFileName)), tBodyFile), "<html>" + tHead + "<body>\n" + tBody + "</body></html>\n");
            File.WriteAllText(xFileName, "<html>" + tHead + "<frameset rows=\"60,*\"><frame src=\"data:text/html;charset=utf-8," + Uri.EscapeDataString("<b>" + tTitle + "</b>") +
                                         "\"><frame src=\"" + tBodyFile + "\"></frameset></html>\n");
        }
    }
}

namespace PerpetuumSoft.Reporting.Export.Graph
{
    public class PngExportFilter : ExportFilter
    {
        public PngExportFilter(IContainer xContainer) : base(xContainer) { }

        public override string FileFilter => "PNG (*.png)|*.png";

        /// <summary>One image per page: the first under the given name, the next ones as "name_2.png", "name_3.png" ...</summary>
        public override void Export(Document xDocument, string xFileName)
        {
            var tPages = PageImages(xDocument);
            for (int i = 0; i < tPages.Length; i++)
                using (tPages[i])
                    tPages[i].Save(i == 0 ? xFileName : Path.Combine(Path.GetDirectoryName(Path.GetFullPath(xFileName)),
                                                                     Path.GetFileNameWithoutExtension(xFileName) + "_" + (i + 1) + Path.GetExtension(xFileName)), ImageFormat.Png);
        }
    }
}

namespace PerpetuumSoft.Reporting.Export.Xps
{
    public class XpsExportFilter : ExportFilter
    {
        public XpsExportFilter(IContainer xContainer) : base(xContainer) { }

        public override string FileFilter => "XPS (*.xps)|*.xps";

        /// <summary>An XPS package whose fixed pages each show the image of a printed page.</summary>
        public override void Export(Document xDocument, string xFileName)
        {
            var tPages = PageImages(xDocument);
            if (File.Exists(xFileName))
                File.Delete(xFileName);
            using (var tZip = ZipFile.Open(xFileName, ZipArchiveMode.Create))
            {
                Part(tZip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>" +
                     "<Default Extension=\"fdseq\" ContentType=\"application/vnd.ms-package.xps-fixeddocumentsequence+xml\"/><Default Extension=\"fdoc\" ContentType=\"application/vnd.ms-package.xps-fixeddocument+xml\"/>" +
                     "<Default Extension=\"fpage\" ContentType=\"application/vnd.ms-package.xps-fixedpage+xml\"/><Default Extension=\"png\" ContentType=\"image/png\"/></Types>");
                Part(tZip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"R0\" Type=\"http://schemas.microsoft.com/xps/2005/06/fixedrepresentation\" Target=\"/FixedDocSeq.fdseq\"/></Relationships>");
                Part(tZip, "FixedDocSeq.fdseq", "<FixedDocumentSequence xmlns=\"http://schemas.microsoft.com/xps/2005/06\"><DocumentReference Source=\"/Documents/1/FixedDoc.fdoc\"/></FixedDocumentSequence>");
                Part(tZip, "Documents/1/FixedDoc.fdoc", "<FixedDocument xmlns=\"http://schemas.microsoft.com/xps/2005/06\">" +
                     string.Concat(tPages.Select((x, i) => "<PageContent Source=\"/Documents/1/Pages/" + (i + 1) + ".fpage\"/>")) + "</FixedDocument>");
                for (int i = 0; i < tPages.Length; i++)
                {
                    using (var tStream = tZip.CreateEntry("Documents/1/Resources/" + (i + 1) + ".png").Open())
                    using (tPages[i])
                        tPages[i].Save(tStream, ImageFormat.Png);
                    string tSize = "Width=\"" + PageSize.Width + "\" Height=\"" + PageSize.Height + "\"";
                    Part(tZip, "Documents/1/Pages/" + (i + 1) + ".fpage", "<FixedPage xmlns=\"http://schemas.microsoft.com/xps/2005/06\" " + tSize + " xml:lang=\"de-DE\"><Path Data=\"M 0,0 L " +
                         PageSize.Width + ",0 " + PageSize.Width + "," + PageSize.Height + " 0," + PageSize.Height + " Z\"><Path.Fill><ImageBrush ImageSource=\"/Documents/1/Resources/" + (i + 1) +
                         ".png\" Viewbox=\"0,0," + PageSize.Width + "," + PageSize.Height + "\" ViewboxUnits=\"Absolute\" Viewport=\"0,0," + PageSize.Width + "," + PageSize.Height +
                         "\" ViewportUnits=\"Absolute\"/></Path.Fill></Path></FixedPage>");
                    Part(tZip, "Documents/1/Pages/_rels/" + (i + 1) + ".fpage.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"R1\" " +
                         "Type=\"http://schemas.microsoft.com/xps/2005/06/required-resource\" Target=\"/Documents/1/Resources/" + (i + 1) + ".png\"/></Relationships>");
                }
            }
        }
    }
}

namespace PerpetuumSoft.Reporting.Export.Tracing
{
    public enum SheetSplittingOptions { OnePage, OneSheetPerTable }
}

namespace PerpetuumSoft.Reporting.Export.OpenXML
{
    using PerpetuumSoft.Reporting.Export.Tracing;

    public class ExcelExportFilter : ExportFilter
    {
        public ExcelExportFilter(IContainer xContainer) : base(xContainer) { }

        /// <summary>Columns as wide as their longest value instead of the standard width.</summary>
        public bool ExportInLargePage { get; set; }

        /// <summary>All tables on the first sheet (as SplitSettings OnePage).</summary>
        public bool ExportInOnePage { get; set; }

        /// <summary>No empty line between the tables of one sheet.</summary>
        public bool ExportWithoutPageDelimeters { get; set; }

        public SheetSplittingOptions SplitSettings { get; set; }

        public override string FileFilter => "Excel (*.xlsx)|*.xlsx";

        public override void Export(Document xDocument, string xFileName)
        {
            var tSheets = ExportInOnePage || SplitSettings == SheetSplittingOptions.OnePage
                ? new[] { xDocument.Tables.ToArray() }
                : xDocument.Tables.Select(x => new[] { x }).ToArray();
            if (File.Exists(xFileName))
                File.Delete(xFileName);
            using (var tZip = ZipFile.Open(xFileName, ZipArchiveMode.Create))
            {
                string tNs = "http://schemas.openxmlformats.org/", tRel = tNs + "officeDocument/2006/relationships/";
                Part(tZip, "[Content_Types].xml", "<Types xmlns=\"" + tNs + "package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>" +
                     "<Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                     string.Concat(tSheets.Select((x, i) => "<Override PartName=\"/xl/worksheets/sheet" + (i + 1) + ".xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>")) + "</Types>");
                Part(tZip, "_rels/.rels", "<Relationships xmlns=\"" + tNs + "package/2006/relationships\"><Relationship Id=\"R1\" Type=\"" + tRel + "officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Part(tZip, "xl/workbook.xml", "<workbook xmlns=\"" + tNs + "spreadsheetml/2006/main\" xmlns:r=\"" + tNs + "officeDocument/2006/relationships\"><sheets>" +
                     string.Concat(tSheets.Select((x, i) => "<sheet name=\"" + SecurityElement.Escape(SheetName(x, i, xDocument)) + "\" sheetId=\"" + (i + 1) + "\" r:id=\"R" + (i + 1) + "\"/>")) + "</sheets></workbook>");
                Part(tZip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"" + tNs + "package/2006/relationships\">" +
                     string.Concat(tSheets.Select((x, i) => "<Relationship Id=\"R" + (i + 1) + "\" Type=\"" + tRel + "worksheet\" Target=\"worksheets/sheet" + (i + 1) + ".xml\"/>")) + "</Relationships>");
                for (int i = 0; i < tSheets.Length; i++)
                    Part(tZip, "xl/worksheets/sheet" + (i + 1) + ".xml", Sheet(tSheets[i], tNs));
            }
        }

        private static string SheetName(DataTable[] xTables, int xIndex, Document xDocument)
        {
            string tName = xTables.Length == 1 && xTables[0].TableName != "" ? xTables[0].TableName : xDocument.Title;
            tName = new string(tName.Where(c => "[]:*?/\\".IndexOf(c) < 0).ToArray());
            return (tName == "" ? "Tabelle" : tName.Substring(0, Math.Min(tName.Length, 28))) + (xIndex > 0 ? " " + (xIndex + 1) : "");
        }

        private string Sheet(DataTable[] xTables, string xNs)
        {
            var tRows = xTables.SelectMany((t, i) => (i > 0 && !ExportWithoutPageDelimeters ? new[] { new string[0] } : new string[0][]).Concat(Document.Cells(t))).ToList();
            string tColumns = ExportInLargePage && tRows.Any(r => r.Length > 0)
                ? "<cols>" + string.Concat(Enumerable.Range(0, tRows.Max(r => r.Length)).Select(c => "<col min=\"" + (c + 1) + "\" max=\"" + (c + 1) + "\" width=\"" +
                      Math.Min(80, 2 + tRows.Where(r => c < r.Length).Max(r => r[c].Length)) + "\" customWidth=\"1\"/>")) + "</cols>"
                : "";
            return "<worksheet xmlns=\"" + xNs + "spreadsheetml/2006/main\">" + tColumns + "<sheetData>" + string.Concat(tRows.Select((r, i) => "<row r=\"" + (i + 1) + "\">" +
                   string.Concat(r.Select(v => double.TryParse(v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out var tNumber)
                       ? "<c><v>" + tNumber.ToString(System.Globalization.CultureInfo.InvariantCulture) + "</v></c>"
                       : "<c t=\"inlineStr\"><is><t>" + SecurityElement.Escape(v) + "</t></is></c>")) + "</row>")) + "</sheetData></worksheet>";
        }
    }
}
