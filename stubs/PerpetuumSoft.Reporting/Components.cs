// Stand-in for PerpetuumSoft.Reporting's components (ReportManager, ReportSlot, FileReportSlot, ObjectPointerCollection,
// ReportPrintDocument) and its document model. The real engine lays out *.rst templates; this one checks that the
// slot's template file exists and renders every data source bound to the manager as a plain table, one row per item:
// a column per public property of simple type, an object's text where its class gives one, the values of an object
// that holds only simple ones ("Monday.Auslastung"); items without a simple value of their own give the rows of their list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PerpetuumSoft.Reporting.DOM;

namespace PerpetuumSoft.Reporting.Components
{
    /// <summary>Named data sources of a report manager.</summary>
    public class ObjectPointerCollection : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly List<KeyValuePair<string, object>> _Sources = new List<KeyValuePair<string, object>>();

        public ObjectPointerCollection(string[] xNames, object[] xValues)
        {
            for (int i = 0; i < xNames.Length; i++)
                _Sources.Add(new KeyValuePair<string, object>(xNames[i], xValues[i]));
        }

        public void Add(string xName, IList xList) => _Sources.Add(new KeyValuePair<string, object>(xName, xList));

        public void Clear() => _Sources.Clear();

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _Sources.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ReportManager : Component
    {
        public ReportManager(IContainer xContainer)
        {
            xContainer?.Add(this);
            Reports = new ReportSlotCollection(this);
        }

        public ObjectPointerCollection DataSources { get; set; } = new ObjectPointerCollection(new string[0], new object[0]);

        /// <summary>Owner of the messages the report slots show.</summary>
        public Form OwnerForm { get; set; }

        public ReportSlotCollection Reports { get; }
    }

    public class ReportSlotCollection : List<ReportSlot>
    {
        private readonly ReportManager _Manager;

        internal ReportSlotCollection(ReportManager xManager) => _Manager = xManager;

        public new void AddRange(IEnumerable<ReportSlot> xSlots)
        {
            foreach (var tSlot in xSlots)
            {
                tSlot.Manager = _Manager;
                Add(tSlot);
            }
        }
    }

    public abstract class ReportSlot : Component
    {
        public ReportManager Manager { get; internal set; }

        /// <summary>The last rendered document, null before the first render.</summary>
        public Document Document { get; private set; }

        public event EventHandler RenderCompleted;

        internal event EventHandler RenderStarting;

        public abstract void DesignTemplate();

        /// <summary>Name shown as the report's title.</summary>
        protected abstract string Title { get; }

        protected abstract void CheckTemplate();

        public void RenderDocument()
        {
            if (Manager == null)
                throw new InvalidOperationException("Der Report ist keinem ReportManager zugeordnet.");
            CheckTemplate();
            RenderStarting?.Invoke(this, EventArgs.Empty);
            Document = new Document(Title, Manager.DataSources.Select(x => Document.ToTable(x.Key, x.Value as IEnumerable)));
            RenderCompleted?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A report whose template is a file.</summary>
    public class FileReportSlot : ReportSlot
    {
        public FileReportSlot(IContainer xContainer) => xContainer?.Add(this);

        public string FilePath { get; set; } = "";

        public string ReportName { get; set; } = "";

        /// <summary>Base class of the template's script; the plain tables run no script.</summary>
        public Type ReportScriptType { get; set; }

        protected override string Title => string.IsNullOrEmpty(ReportName) ? Path.GetFileNameWithoutExtension(FilePath) : ReportName;

        protected override void CheckTemplate()
        {
            if (!File.Exists(FilePath))
                throw new FileNotFoundException("Reportvorlage nicht gefunden", FilePath);
        }

        /// <summary>Opens the template file in the editor the system associates with it.</summary>
        public override void DesignTemplate()
        {
            if (File.Exists(FilePath))
                Process.Start(new ProcessStartInfo(FilePath) { UseShellExecute = true });
            else
                MessageBox.Show(Manager?.OwnerForm, "Reportvorlage nicht gefunden: " + FilePath, "Report", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    /// <summary>Prints a slot's rendered document, rendering it first if needed.</summary>
    public class ReportPrintDocument : PrintDocument
    {
        private int _Page;
        private List<DocumentPage> _Pages;

        public ReportSlot Source { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            if (Source.Document == null)
                Source.RenderDocument();
            _Page = 0;
            _Pages = null;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            if (_Pages == null)
                _Pages = Source.Document.Paginate(e.Graphics, e.MarginBounds.Size);
            _Pages[_Page].Draw(e.Graphics, e.MarginBounds.Location);
            e.HasMorePages = ++_Page < _Pages.Count;
        }
    }
}

namespace PerpetuumSoft.Reporting.DOM
{
    /// <summary>A rendered report: its title and one table per data source.</summary>
    public class Document
    {
        public Document(string xTitle, IEnumerable<DataTable> xTables)
        {
            Title = xTitle;
            Tables = xTables.ToList();
        }

        public string Title { get; }

        public List<DataTable> Tables { get; }

        internal static DataTable ToTable(string xName, IEnumerable xItems)
        {
            var tTable = new DataTable(xName);
            var tItems = Items(xItems);
            if (tItems.Count == 0)
                return tTable;
            var tType = tItems[0].GetType();
            var tFields = Fields(tType);
            // A row without a value of its own (the capacity print's machine with its weeks) stands for the items of its
            // list: one row per item, the row's columns in front of the item's.
            var tList = Properties(tType).Any(x => IsSimple(x.PropertyType)) ? null : Properties(tType).FirstOrDefault(x => IsList(x.PropertyType));
            var tDetail = tList == null ? new List<Field>() : Fields(tItems.SelectMany(x => Items(Read(tList, x) as IEnumerable)).FirstOrDefault()?.GetType());
            foreach (var tField in tFields.Concat(tDetail))
                tTable.Columns.Add(tTable.Columns.Contains(tField.Name) ? tList.Name + "." + tField.Name : tField.Name, tField.Type);
            foreach (var tItem in tItems)
                foreach (var tElement in tList == null ? new object[] { null } : Items(Read(tList, tItem) as IEnumerable).DefaultIfEmpty())
                    tTable.Rows.Add(tFields.Select(x => x.Read(tItem)).Concat(tDetail.Select(x => x.Read(tElement))).Select(x => x ?? DBNull.Value).ToArray());
            return tTable;
        }

        /// <summary>A printed column: its name and type, and how a row's value is read.</summary>
        private class Field
        {
            public string Name;
            public Type Type;
            public Func<object, object> Read;
        }

        /// <summary>
        /// The columns of a type: its values of simple type; an object as its text where its class gives one, else, where all
        /// its values are simple (a day of the capacity print), one column per value ("Monday.Auslastung"); lists give none.
        /// </summary>
        private static List<Field> Fields(Type xType)
        {
            var tFields = new List<Field>();
            foreach (var tProperty in Properties(xType))
            {
                var tType = tProperty.PropertyType;
                if (IsSimple(tType))
                    tFields.Add(new Field { Name = tProperty.Name, Type = Nullable.GetUnderlyingType(tType) ?? tType, Read = x => Read(tProperty, x) });
                else if (HasText(tType))
                    tFields.Add(new Field { Name = tProperty.Name, Type = typeof(string), Read = x => Read(tProperty, x)?.ToString() });
                else if (!IsList(tType) && Properties(tType).Any() && Properties(tType).All(x => IsSimple(x.PropertyType)))
                    tFields.AddRange(Fields(tType).Select(x => new Field { Name = tProperty.Name + "." + x.Name, Type = x.Type, Read = y => x.Read(Read(tProperty, y)) }));
            }
            return tFields;
        }

        private static IEnumerable<System.Reflection.PropertyInfo> Properties(Type xType) =>
            xType?.GetProperties().Where(x => x.CanRead && x.GetIndexParameters().Length == 0) ?? Enumerable.Empty<System.Reflection.PropertyInfo>();

        private static List<object> Items(IEnumerable xItems) => xItems?.Cast<object>().Where(x => x != null).ToList() ?? new List<object>();

        private static bool IsList(Type xType) => xType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(xType);

        /// <summary>Whether the class gives its values a text of their own (object's and a struct's name only the type).</summary>
        private static bool HasText(Type xType)
        {
            var tClass = xType.GetMethod("ToString", Type.EmptyTypes)?.DeclaringType;
            return tClass != null && tClass != typeof(object) && tClass != typeof(ValueType) && !IsList(xType);
        }

        private static bool IsSimple(Type xType)
        {
            xType = Nullable.GetUnderlyingType(xType) ?? xType;
            return xType.IsPrimitive || xType.IsEnum || xType == typeof(string) || xType == typeof(decimal) || xType == typeof(DateTime) || xType == typeof(Guid);
        }

        private static object Read(System.Reflection.PropertyInfo xProperty, object xItem)
        {
            try { return xProperty.GetValue(xItem); }
            catch (Exception) { return null; }
        }

        internal static string Text(object xValue) => xValue == null || xValue is DBNull ? "" : Convert.ToString(xValue);

        /// <summary>A table as text: the column names, then one line per row.</summary>
        internal static IEnumerable<string[]> Cells(DataTable xTable) =>
            new[] { xTable.Columns.Cast<DataColumn>().Select(x => x.ColumnName).ToArray() }.Concat(xTable.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(Text).ToArray()));

        /// <summary>Splits the tables into pages of the given size: title, then per table its name, header and rows.</summary>
        public List<DocumentPage> Paginate(Graphics xGraphics, Size xPageSize)
        {
            var tPages = new List<DocumentPage> { new DocumentPage(this, true) };
            int tLineHeight = DocumentPage.Body.Height + 4, tY = DocumentPage.TitleFont.Height + 10;
            foreach (var tTable in Tables)
            {
                var tWidths = tTable.Columns.Cast<DataColumn>().Select(c => Math.Min(250, 8 + (int)Math.Max(xGraphics.MeasureString(c.ColumnName, DocumentPage.Bold).Width,
                    tTable.Rows.Cast<DataRow>().Select(r => xGraphics.MeasureString(Text(r[c]), DocumentPage.Body).Width).DefaultIfEmpty(0).Max()))).ToArray();
                for (int tRow = -1; tRow < tTable.Rows.Count; tRow++)
                {
                    if (tY + tLineHeight * (tRow < 0 ? 2 : 1) > xPageSize.Height)
                    {
                        tPages.Add(new DocumentPage(this, false));
                        tY = 0;
                    }
                    tPages.Last().Lines.Add(new DocumentLine(tTable, tRow, tWidths, tY, tLineHeight));
                    tY += tLineHeight * (tRow < 0 ? 2 : 1);
                }
            }
            return tPages;
        }
    }

    /// <summary>One line of a page: a table's caption and header (Row -1) or one of its rows.</summary>
    public class DocumentLine
    {
        internal DocumentLine(DataTable xTable, int xRow, int[] xWidths, int xY, int xHeight)
        {
            Table = xTable;
            Row = xRow;
            Widths = xWidths;
            Y = xY;
            Height = xHeight;
        }

        public DataTable Table { get; }
        public int Row { get; }
        public int[] Widths { get; }
        public int Y { get; }
        public int Height { get; }

        public IEnumerable<string> Cells => Row < 0 ? Table.Columns.Cast<DataColumn>().Select(x => x.ColumnName) : Table.Rows[Row].ItemArray.Select(Document.Text);
    }

    public class DocumentPage
    {
        internal static readonly Font TitleFont = new Font(FontFamily.GenericSansSerif, 14f, FontStyle.Bold);
        internal static readonly Font Body = new Font(FontFamily.GenericSansSerif, 8f);
        internal static readonly Font Bold = new Font(Body, FontStyle.Bold);
        private readonly Document _Document;
        private readonly bool _First;

        internal DocumentPage(Document xDocument, bool xFirst)
        {
            _Document = xDocument;
            _First = xFirst;
        }

        public List<DocumentLine> Lines { get; } = new List<DocumentLine>();

        public void Draw(Graphics xGraphics, Point xOrigin)
        {
            if (_First)
                xGraphics.DrawString(_Document.Title, TitleFont, Brushes.Black, xOrigin);
            foreach (var tLine in Lines)
            {
                int tX = xOrigin.X, tY = xOrigin.Y + tLine.Y;
                if (tLine.Row < 0)
                {
                    xGraphics.DrawString(tLine.Table.TableName, Bold, Brushes.Black, tX, tY);
                    tY += tLine.Height;
                }
                int i = 0;
                foreach (var tCell in tLine.Cells)
                {
                    var tBox = new Rectangle(tX, tY, tLine.Widths[i], tLine.Height);
                    xGraphics.DrawRectangle(Pens.Gray, tBox);
                    xGraphics.DrawString(tCell, tLine.Row < 0 ? Bold : Body, Brushes.Black, new RectangleF(tX + 2, tY + 2, tBox.Width - 4, tBox.Height - 2));
                    tX += tLine.Widths[i++];
                }
            }
        }
    }
}
