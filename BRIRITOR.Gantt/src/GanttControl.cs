using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt.enums;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// Gantt-Diagramm: Ressourcenliste links, Zeitleiste oben, Balkenfläche (GanttGraph) mit Bildlaufleisten.
    /// Positionen auf der Balkenfläche sind Inhaltskoordinaten: x = 0 ist FirstDateTime.Date, y = 0 die Oberkante
    /// der obersten Zeile. Mausereignisse der Balkenfläche kommen in deren Client-Koordinaten; plus
    /// HorizontalScrollValue/VerticalScrollValue ergibt das die Inhaltskoordinaten.
    /// </summary>
    public partial class GanttControl : UserControl
    {
        private const int KopfHoehe = 40, Einzug = 14, Greifrand = 4;

        private sealed class Flaeche : Panel
        {
            /// <summary>
            /// Double buffering avoids flicker, and ResizeRedraw repaints everything on resize.
            /// </summary>
            public Flaeche() { DoubleBuffered = true; ResizeRedraw = true; }
        }

        private sealed class Zeile
        {
            public RessourceItem Item;
            public int Tiefe, Top, Hoehe;
            public int Bottom => Top + Hoehe;
        }

        private readonly Flaeche _liste = new Flaeche(), _zeitleiste = new Flaeche(), _graph = new Flaeche { BackColor = Color.White };
        private readonly HScrollBar _hScroll = new HScrollBar { TabStop = false };
        private readonly VScrollBar _vScroll = new VScrollBar { TabStop = false };
        private readonly ToolTip _tip = new ToolTip();
        private List<Zeile> _zeilen = new List<Zeile>();
        private EnumTimeType _timeType = EnumTimeType.Days;
        private int _timeDistance = 40, _hWert, _vWert, _listenBreite = 200;
        private string _kopfText = string.Empty;

        // Maus auf der Balkenfläche und in der Liste
        private GanttTimebarItem _klickBalken, _ziehBalken, _ueber;
        private Point _ziehStart;
        private bool _zieht, _breiteZiehen;
        private Zeile _hoeheZeile;

        public GanttControl()
        {
            Controls.AddRange(new Control[] { _liste, _zeitleiste, _graph, _hScroll, _vScroll });
            Size = new Size(600, 300);
            _liste.Paint += ListeZeichnen;
            _zeitleiste.Paint += ZeitleisteZeichnen;
            _graph.Paint += GraphZeichnen;
            _hScroll.Scroll += (s, e) => Gerollt(e, ScrollOrientation.HorizontalScroll);
            _vScroll.Scroll += (s, e) => Gerollt(e, ScrollOrientation.VerticalScroll);
            _graph.MouseDown += GraphMouseDown;
            _graph.MouseMove += GraphMouseMove;
            _graph.MouseUp += GraphMouseUp;
            // Leaving the bar area raises mouse-out for the bar that was hovered.
            _graph.MouseLeave += (s, e) => { Schweben(null); OnMouseLeave(e); };
            // Only clicks whose press hit no selected bar count as clicks on the free area.
            _graph.MouseClick += (s, e) => { if (_klickBalken == null) { OnClick(e); OnMouseClick(e); GanttMouseClick?.Invoke(this, e); } };
            _graph.MouseDoubleClick += GraphDoppelklick;
            _graph.DragEnter += (s, e) => OnDragEnter(e);
            _graph.DragOver += (s, e) => OnDragOver(e);
            _graph.DragDrop += (s, e) => OnDragDrop(e);
            _graph.DragLeave += (s, e) => OnDragLeave(e);
            _liste.MouseDown += ListeMouseDown;
            _liste.MouseMove += ListeMouseMove;
            _liste.MouseUp += ListeMouseUp;
            foreach (var c in new Control[] { _liste, _graph })
            {
                c.MouseWheel += (s, e) => OnMouseWheel(e);
                c.MouseEnter += (s, e) => OnMouseEnter(e);
            }
        }

        #region Ereignisse

        /// <summary>Klick auf einen Balken (TimebarClickedEventArgs)</summary>
        public event EventHandler TimebarClicked;
        /// <summary>Doppelklick auf einen Balken (TimebarClickedEventArgs)</summary>
        public event EventHandler TimebarDoubleClicked;
        /// <summary>Ein Balken wurde mit der Maus verschoben (AfterTimebarItemMovedEventArgs mit alten und neuen Werten)</summary>
        public event EventHandler AfterTimerbarItemMoved;
        /// <summary>Klick in die Ressourcenliste (RessourceItemClickedEventArgs)</summary>
        public event EventHandler RessourceItemClicked;
        /// <summary>Die Breite der Ressourcenliste wurde gezogen (RessourceListWidthChangedEventArgs)</summary>
        public event EventHandler RessourceListWidthChanged;
        /// <summary>Die Höhe einer Zeile wurde gezogen (RessourceItemHeightChangedEventArgs)</summary>
        public event EventHandler RessourceItemHeightChanged;
        /// <summary>Nach dem Zeichnen jedes Balkens (UserDrawnBarAfterEventArgs)</summary>
        public event EventHandler UserDrawnBarAfter;
        /// <summary>Beim Zeichnen jeder sichtbaren Pool-Zeile (PaintPoolRessourceItemEventArgs)</summary>
        public event EventHandler PaintPoolRessourceItem;
        /// <summary>Die Maus steht über einem Balken (TimebarMouseTooltipEventArgs)</summary>
        public event EventHandler OnTimebarShowTooltip;
        /// <summary>Ein Balken wird gezogen (TimebarMouseMovingEventArgs)</summary>
        public event EventHandler OnTimebarItemMouseMoving;
        /// <summary>Die Maus hat einen Balken verlassen (TimebarMouseOutEventArgs)</summary>
        public event EventHandler OnTimebarItemMouseOut;
        /// <summary>Bildlauf durch Leiste oder Mausrad (ScrollEventArgs)</summary>
        public new event EventHandler OnScroll;
        /// <summary>Maustaste über der Balkenfläche losgelassen (MouseEventArgs)</summary>
        public event EventHandler GanttMouseUp;
        /// <summary>Klick auf die freie Balkenfläche (MouseEventArgs)</summary>
        public event EventHandler GanttMouseClick;

        #endregion

        #region Eigenschaften

        public List<RessourceItem> RessourceItems { get; } = new List<RessourceItem>();
        /// <summary>Bereiche über alle Zeilen (Ressource == null) oder über der Zeile ihrer Ressource</summary>
        public List<GanttArea> Areas { get; } = new List<GanttArea>();
        public List<GanttTimebarLinkItem> Links { get; } = new List<GanttTimebarLinkItem>();
        public List<GuideLine> GuideLines { get; } = new List<GuideLine>();
        public List<SelectedTimebarItem> SelectedTimebars { get; } = new List<SelectedTimebarItem>();
        /// <summary>Balken, die über den anderen ihrer Zeile gezeichnet werden</summary>
        public List<GanttTimebarItem> TimebarItemsToFront { get; } = new List<GanttTimebarItem>();
        /// <summary>Balkenstile, die andere Diagramme von diesem übernehmen</summary>
        public ArrayList TimeBarStyles { get; } = new ArrayList();

        public Panel GanttGraph => _graph;
        public ImageList ImageListe { get; set; }
        public Font TimebarItemFont { get; set; }
        public Color BarSelectBackColor { get; set; } = Color.Empty;
        public Color BarSelectBackColorTo { get; set; } = Color.Empty;
        public Color BarSelectBorderColor { get; set; } = Color.Blue;
        public EnumFillType BarSelectFillType { get; set; }
        public Color BarSelectForeColor { get; set; } = Color.Empty;
        public Color WeekendColor { get; set; } = Color.FromArgb(235, 235, 235);
        public Color RessourceGroupBackgroundColor { get; set; } = Color.Empty;
        public Color RessourceListBackColor { get; set; } = Color.White;
        /// <summary>Waagerechte Linien unter jeder Zeile</summary>
        public bool AlignmentLines { get; set; }
        /// <summary>Senkrechte Linien an jedem Strich der Zeitleiste</summary>
        public bool ShowTimeLines { get; set; }
        public bool AllowHorzMoves { get; set; } = true;
        public bool AllowVertMoves { get; set; }
        /// <summary>Zeilen je Raste des Mausrads</summary>
        public int VerticalScrollOffset { get; set; } = 1;
        public int RessourceMinHeight { get; set; } = 20;
        public DateTime FirstDateTime { get; set; } = DateTime.Today;
        public DateTime LastDateTime { get; set; } = DateTime.Today.AddMonths(1);

        public override bool AllowDrop
        {
            get => base.AllowDrop;
            // The bar area covers the control, so it must accept drops itself to pass drag events
            // on.
            set { base.AllowDrop = value; _graph.AllowDrop = value; }
        }

        /// <summary>Zeiteinheit der Zeitleiste; das erste sichtbare Datum bleibt beim Wechsel stehen</summary>
        public EnumTimeType TimeType
        {
            get => _timeType;
            // The first visible date is read before the unit changes, because every x position
            // moves with the scale.
            set { var d = FirstVisibleDate(); _timeType = value; HorizontalScrollValue = GetLocationByDateTime(d); Invalidate(true); }
        }

        /// <summary>Breite einer Zeiteinheit (TimeType) in Pixeln, mindestens 1; das erste sichtbare Datum bleibt stehen</summary>
        public int TimeDistance
        {
            get => _timeDistance;
            // The minimum of 1 keeps PixelProMinute above zero, which GetDateTimeByLocation
            // divides by.
            set { var d = FirstVisibleDate(); _timeDistance = Math.Max(1, value); HorizontalScrollValue = GetLocationByDateTime(d); Invalidate(true); }
        }

        public int RessourceListWidth
        {
            get => _listenBreite;
            set { _listenBreite = Math.Max(0, value); PerformLayout(); Invalidate(true); }
        }

        /// <summary>Linker Rand der Balkenfläche in Inhaltskoordinaten</summary>
        public int HorizontalScrollValue
        {
            get => _hWert;
            set
            {
                // The upper bound is applied first. When the content is narrower than the bar area
                // that bound goes negative, and Math.Max then makes it 0.
                _hWert = Math.Max(0, Math.Min(value, GetLocationByDateTime(LastDateTime) - _graph.ClientSize.Width));
                Bildlaufleisten();
                _graph.Invalidate();
                _zeitleiste.Invalidate();
            }
        }

        /// <summary>Oberer Rand der Balkenfläche in Inhaltskoordinaten</summary>
        public int VerticalScrollValue
        {
            get => _vWert;
            set
            {
                // Zeilen() also refreshes _zeilen, which Bildlaufleisten reads without
                // recomputing.
                _vWert = Math.Max(0, Math.Min(value, Inhaltshoehe(Zeilen()) - _graph.ClientSize.Height));
                Bildlaufleisten();
                _graph.Invalidate();
                _liste.Invalidate();
            }
        }

        #endregion

        #region Umrechnung Datum <-> Ort

        /// <summary>Länge einer Zeiteinheit in Tagen; Minute teilt die Stunde nur feiner auf</summary>
        private static double EinheitInTagen(EnumTimeType xTyp)
        {
            switch (xTyp)
            {
                // Minute shares the hour scale.
                case EnumTimeType.Minute: case EnumTimeType.Hours: case EnumTimeType.TimeScaleDay: return 1d / 24;
                case EnumTimeType.Weeks: case EnumTimeType.WeekOfYear: return 7;
                // An average month is 30.4375 days.
                case EnumTimeType.Months: case EnumTimeType.MonthDayYear: return 365.25 / 12;
                case EnumTimeType.Years: return 365.25;
                default: return 1;
            }
        }

        /// <summary>
        /// Example: Weeks with TimeDistance 40 gives 40 / (7 × 1440) px per minute, so one day is
        /// about 5.7 px.
        /// </summary>
        private double PixelProMinute => _timeDistance / (EinheitInTagen(_timeType) * 1440);
        private double PixelProTag => PixelProMinute * 1440;
        private DateTime Ursprung => FirstDateTime.Date;

        public int GetLocationByDateTime(DateTime xDate)
        {
            var x = (xDate - Ursprung).TotalMinutes * PixelProMinute;
            // The value is clamped to half the int range, so adding a client width or a scroll
            // value cannot overflow. Example: with Days and TimeDistance 40, 12 hours is 720 min ×
            // 40/1440 = 20 px.
            return (int)Math.Round(Math.Max(int.MinValue / 2, Math.Min(int.MaxValue / 2, x)));
        }

        /// <summary>Datum zu einer Inhaltskoordinate, auf ganze Minuten gerundet</summary>
        public DateTime GetDateTimeByLocation(int xLocation)
        {
            var minuten = Math.Round(xLocation / PixelProMinute);
            // AddMinutes throws outside the DateTime range, so results beyond it are pinned to
            // MinValue or MaxValue.
            if (minuten >= (DateTime.MaxValue - Ursprung).TotalMinutes) return DateTime.MaxValue;
            if (minuten <= (DateTime.MinValue - Ursprung).TotalMinutes) return DateTime.MinValue;
            return Ursprung.AddMinutes(minuten);
        }

        public DateTime FirstVisibleDate() => GetDateTimeByLocation(_hWert);

        public DateTime LastVisibleDate() => GetDateTimeByLocation(_hWert + _graph.ClientSize.Width);

        /// <summary>Rollt so, dass xDate nach xVorlauf Zeiteinheiten am linken Rand steht (negative Werte zählen als 0)</summary>
        public void ScrollToDateTime(DateTime xDate, int xVorlauf = 0)
        {
            HorizontalScrollValue = GetLocationByDateTime(xDate) - Math.Max(0, xVorlauf) * _timeDistance;
        }

        #endregion

        #region Zeilen

        /// <summary>
        /// Legt die sichtbaren Zeilen (aufgeklappte Gruppen mit ihren Kindern) untereinander und setzt Start-/EndLocation
        /// der Ressourcen sowie die Lage der Balken; Balken in zugeklappten Zeilen bekommen Point.Empty.
        /// </summary>
        private List<Zeile> Zeilen(bool xZeichnen = false)
        {
            var liste = new List<Zeile>();
            int y = 0, breite = Math.Max(0, GetLocationByDateTime(LastDateTime));

            void Einreihen(RessourceItem r, int tiefe, bool sichtbar)
            {
                Zeile z = null;
                if (sichtbar)
                {
                    // Every row is at least 1 px high, so each one has an area for hit testing and
                    // row tops strictly increase.
                    liste.Add(z = new Zeile { Item = r, Tiefe = tiefe, Top = y, Hoehe = Math.Max(1, r.Height) });
                    r.StartLocation = new Point(0, y);
                    y += z.Hoehe;
                    r.EndLocation = new Point(breite, y);
                }
                foreach (var t in r.GetTimebarItems())
                {
                    // IsPainted is reset only for a paint pass, not for hit tests.
                    if (xZeichnen) t.IsPainted = false;
                    var rect = z == null ? Rectangle.Empty : Balkenrechteck(z, t);
                    t.GraphStartPosition = rect.Location;
                    t.GraphEndPosition = z == null ? Point.Empty : new Point(rect.Right, rect.Bottom);
                }
                // Children of a collapsed row are still walked, with sichtbar false, so their bars
                // are reset to empty positions.
                foreach (var k in r.RessourceItems) Einreihen(k, tiefe + 1, sichtbar && r.IsExpanded);
            }

            // The walk runs over a copy, so changing RessourceItems during it cannot break the
            // enumeration.
            foreach (var r in RessourceItems.ToList()) Einreihen(r, 0, true);
            return _zeilen = liste;
        }

        private static int Inhaltshoehe(List<Zeile> xZeilen) => xZeilen.Count == 0 ? 0 : xZeilen[xZeilen.Count - 1].Bottom;

        private static IEnumerable<RessourceItem> Alle(IEnumerable<RessourceItem> xListe) =>
            xListe.SelectMany(r => new[] { r }.Concat(Alle(r.RessourceItems)));

        /// <summary>
        /// b's ID is compared only when it differs from Guid.Empty. Otherwise only the same object
        /// matches.
        /// </summary>
        private static bool Gleich(RessourceItem a, RessourceItem b) => a == b || (b != null && b.ID != Guid.Empty && a.ID == b.ID);

        /// <summary>Weg von der obersten Ebene zu xZiel (gleiches Objekt oder gleiche ID), null wenn nicht vorhanden</summary>
        private static List<RessourceItem> Pfad(IEnumerable<RessourceItem> xListe, RessourceItem xZiel)
        {
            foreach (var r in xListe)
            {
                // The search is depth-first and the first match wins. Parents are inserted at the
                // front, so the path runs from top level down.
                if (Gleich(r, xZiel)) return new List<RessourceItem> { r };
                var p = Pfad(r.RessourceItems, xZiel);
                if (p == null) continue;
                p.Insert(0, r);
                return p;
            }
            return null;
        }

        /// <summary>Sichtbare Zeile an einer senkrechten Inhaltskoordinate, sonst null</summary>
        public RessourceItem GetRessourceByLocation(int xY) => Zeilen().FirstOrDefault(z => xY >= z.Top && xY < z.Bottom)?.Item;

        /// <summary>Oberkante der sichtbaren Zeile der Ressource (Objekt oder ID) in Inhaltskoordinaten, -1 wenn sie nicht sichtbar ist</summary>
        public int GetLocationRessource(RessourceItem xRessource) => Zeilen().FirstOrDefault(z => Gleich(z.Item, xRessource))?.Top ?? -1;

        public RessourceItem FirstVisibleRessource() => GetRessourceByLocation(_vWert);

        /// <summary>Klappt die Gruppen über der Ressource auf und rollt ihre Zeile an den oberen Rand</summary>
        public void RessourceToFront(RessourceItem xRessource)
        {
            var pfad = Pfad(RessourceItems, xRessource);
            if (pfad == null) return;
            // Only the ancestors are expanded, not the target. This has to happen before
            // GetLocationRessource, which finds visible rows only.
            pfad.Take(pfad.Count - 1).ToList().ForEach(r => r.IsExpanded = true);
            VerticalScrollValue = GetLocationRessource(pfad.Last());
            Invalidate(true);
        }

        public void ScrollToRessource(RessourceItem xRessource) => RessourceToFront(xRessource);

        public void ExpandRessourceItem(RessourceItem xRessource) { xRessource.IsExpanded = true; RefreshGraphs(); }

        public void CollapseRessourceItem(RessourceItem xRessource) { xRessource.IsExpanded = false; RefreshGraphs(); }

        /// <summary>Nimmt alle Balken aus allen Zeilen und hebt die Auswahl auf</summary>
        public void ClearTimebarItems()
        {
            // Both loops iterate copies, so removing bars does not disturb the sequences being
            // enumerated.
            foreach (var r in Alle(RessourceItems).ToList())
                foreach (var t in r.GetTimebarItems().ToList()) r.RemoveTimebarItem(t);
            SelectedTimebars.Clear();
            // Clearing these prevents a removed bar from being clicked, dragged or reported as
            // hovered later.
            _klickBalken = _ziehBalken = _ueber = null;
            _graph.Invalidate();
        }

        public int AnzahlTimebarItems() => Alle(RessourceItems).Sum(r => r.GetTimebarItems().Count);

        public void SetHeaderText(string xText) { _kopfText = xText ?? string.Empty; _liste.Invalidate(); }

        /// <summary>Berechnet Zeilen und Bildlaufbereiche neu und zeichnet alles neu</summary>
        public void RefreshGraphs()
        {
            Zeilen();
            // Assigning through the setters re-clamps both values to the new content size and
            // updates the scroll bars.
            HorizontalScrollValue = _hWert;
            VerticalScrollValue = _vWert;
            Invalidate(true);
        }

        #endregion

        #region Anordnung und Bildlauf

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int sb = SystemInformation.VerticalScrollBarWidth, hb = SystemInformation.HorizontalScrollBarHeight;
            // The list width is capped so the bar area keeps at least 20 px beside the scroll bar.
            // Example: width 300 with a 17 px bar caps the list at 263.
            int b = ClientSize.Width, h = ClientSize.Height, lw = Math.Min(_listenBreite, Math.Max(0, b - sb - 20));
            int gw = Math.Max(0, b - lw - sb), gh = Math.Max(0, h - KopfHoehe - hb);
            // The list starts at the top and includes the header area. For that reason list
            // handlers subtract KopfHoehe from Y.
            _liste.SetBounds(0, 0, lw, h - hb);
            _zeitleiste.SetBounds(lw, 0, gw, KopfHoehe);
            _graph.SetBounds(lw, KopfHoehe, gw, gh);
            _hScroll.SetBounds(lw, h - hb, gw, hb);
            _vScroll.SetBounds(b - sb, KopfHoehe, sb, gh);
            // A size change alters the scroll limits, so rows and scroll values are recomputed.
            RefreshGraphs();
        }

        private void Bildlaufleisten()
        {
            // The page is at least 1, which LargeChange needs.
            int gw = Math.Max(1, _graph.ClientSize.Width), gh = Math.Max(1, _graph.ClientSize.Height);
            Leiste(_hScroll, Math.Max(gw, GetLocationByDateTime(LastDateTime)), gw, _hWert, _timeDistance);
            Leiste(_vScroll, Math.Max(gh, Inhaltshoehe(_zeilen)), gh, _vWert, 20);
        }

        private static void Leiste(ScrollBar xLeiste, int xInhalt, int xSeite, int xWert, int xSchritt)
        {
            xLeiste.Minimum = 0;
            // Maximum is content minus one and LargeChange is the page, so the thumb reaches at
            // most content minus page. That is the same limit the HorizontalScrollValue and
            // VerticalScrollValue setters clamp to.
            xLeiste.Maximum = xInhalt - 1;
            xLeiste.LargeChange = xSeite;
            xLeiste.SmallChange = Math.Max(1, xSchritt);
            // Value above Maximum throws, so it is clamped here as well.
            xLeiste.Value = Math.Min(xWert, xLeiste.Maximum);
        }

        private void Gerollt(ScrollEventArgs xE, ScrollOrientation xRichtung)
        {
            int alt = xRichtung == ScrollOrientation.HorizontalScroll ? _hWert : _vWert;
            if (xRichtung == ScrollOrientation.HorizontalScroll) HorizontalScrollValue = xE.NewValue;
            else VerticalScrollValue = xE.NewValue;
            int neu = xRichtung == ScrollOrientation.HorizontalScroll ? _hWert : _vWert;
            // OnScroll is raised only when the clamped value really changed, and it carries the
            // clamped old and new values.
            if (neu != alt) OnScroll?.Invoke(this, new ScrollEventArgs(xE.Type, alt, neu, xRichtung));
        }

        /// <summary>
        /// Mausrad: mit Strg zoomen (TimeDistance je Raste), mit Umschalt waagerecht um eine Zeiteinheit je Raste rollen,
        /// sonst um VerticalScrollOffset Zeilen je Raste.
        /// </summary>
        public void HandleMouseWheel(object xSender, MouseEventArgs xE)
        {
            // Delta / 120 counts whole notches. Smaller deltas from fine-grained wheels would
            // round to 0, so their sign counts as one notch. Example: 40 → 1, -240 → -2.
            int rasten = xE.Delta / 120 != 0 ? xE.Delta / 120 : Math.Sign(xE.Delta);
            if (rasten == 0) return;
            if ((ModifierKeys & Keys.Control) != 0)
            {
                // Zoom goes through the TimeDistance setter, which keeps the first visible date
                // and the minimum of 1.
                TimeDistance += rasten;
                return;
            }
            if ((ModifierKeys & Keys.Shift) != 0)
            {
                // A positive delta (wheel away from the user) scrolls left or up.
                Gerollt(new ScrollEventArgs(ScrollEventType.ThumbPosition, _hWert - rasten * _timeDistance), ScrollOrientation.HorizontalScroll);
                return;
            }
            var zeilen = Zeilen();
            if (zeilen.Count == 0) return;
            // This finds the first row still partly visible. FindIndex gives -1 when _vWert lies
            // below all rows, and that becomes 0.
            int erste = Math.Max(0, zeilen.FindIndex(z => z.Bottom > _vWert));
            int ziel = Math.Max(0, Math.Min(zeilen.Count - 1, erste - rasten * Math.Max(1, VerticalScrollOffset)));
            // Wheel scrolling always lands on a row's top edge.
            Gerollt(new ScrollEventArgs(ScrollEventType.ThumbPosition, zeilen[ziel].Top), ScrollOrientation.VerticalScroll);
        }

        #endregion

        #region Auswahl und Verschieben

        private bool Ausgewaehlt(GanttTimebarItem xItem) => SelectedTimebars.Any(s => s.TimebarItem == xItem);

        private void AuswahlLeeren()
        {
            SelectedTimebars.ForEach(s => s.TimebarItem.IsSelected = false);
            SelectedTimebars.Clear();
        }

        private Point Inhalt(Point xPunkt) => new Point(xPunkt.X + _hWert, xPunkt.Y + _vWert);

        /// <summary>Oberster Balken an einer Inhaltskoordinate</summary>
        private GanttTimebarItem BalkenAn(Point xPunkt)
        {
            var z = Zeilen().FirstOrDefault(x => xPunkt.Y >= x.Top && xPunkt.Y < x.Bottom);
            // LastOrDefault over the paint order returns the bar drawn on top, so hit testing
            // matches what is seen. OrderBy is stable, so bars of equal rank keep their list
            // order.
            return z == null ? null : Zeichenfolge(z.Item.GetTimebarItems()).LastOrDefault(t => Balkenrechteck(z, t).Contains(xPunkt));
        }

        /// <summary>Zeichenreihenfolge: normale Balken, dann TimebarItemsToFront, ausgewählte zuletzt</summary>
        private IEnumerable<GanttTimebarItem> Zeichenfolge(IEnumerable<GanttTimebarItem> xBalken) =>
            xBalken.OrderBy(t => t.IsSelected || Ausgewaehlt(t) ? 2 : TimebarItemsToFront.Contains(t) ? 1 : 0);

        private void GraphMouseDown(object xSender, MouseEventArgs xE)
        {
            var p = Inhalt(xE.Location);
            var t = BalkenAn(p);
            bool strg = (ModifierKeys & Keys.Control) != 0;
            _ziehBalken = null;
            _zieht = false;
            if (t != null)
            {
                // Ctrl+left on a selected bar deselects it. A press on an already selected bar
                // without Ctrl keeps the whole selection, so a group can be dragged.
                if (strg && xE.Button == MouseButtons.Left && Ausgewaehlt(t))
                {
                    t.IsSelected = false;
                    SelectedTimebars.RemoveAll(s => s.TimebarItem == t);
                }
                else if (!Ausgewaehlt(t))
                {
                    if (!strg) AuswahlLeeren();
                    t.IsSelected = true;
                    SelectedTimebars.Add(new SelectedTimebarItem { TimebarItem = t });
                }
                // The values of every selected bar are stored at grab time. Verschiebe applies the
                // delta to these stored values, so moves never accumulate rounding.
                foreach (var s in SelectedTimebars)
                {
                    Merke(s);
                    s.TimebarItemMouseOffset = p.X - GetLocationByDateTime(s.TimebarItem.Start);
                }
                // Only the left button drags, and only if the bar is still selected after the
                // toggling above.
                if (xE.Button == MouseButtons.Left && Ausgewaehlt(t))
                {
                    _ziehBalken = t;
                    _ziehStart = xE.Location;
                }
            }
            else if (!strg) AuswahlLeeren();
            // _klickBalken stays null when the press deselected the bar. The MouseClick handler
            // uses it to tell free-area clicks from bar clicks.
            _klickBalken = t != null && Ausgewaehlt(t) ? t : null;
            _graph.Invalidate();
            OnMouseDown(xE);
        }

        private static void Merke(SelectedTimebarItem xAuswahl)
        {
            xAuswahl.TimebarItemOldStart = xAuswahl.TimebarItem.Start;
            xAuswahl.TimebarItemOldEnd = xAuswahl.TimebarItem.End;
            xAuswahl.TimebarItemOldRessource = xAuswahl.TimebarItem.Ressource;
        }

        private void GraphMouseMove(object xSender, MouseEventArgs xE)
        {
            if (_ziehBalken != null && xE.Button == MouseButtons.Left)
            {
                var schwelle = SystemInformation.DragSize;
                // A drag begins only after the system drag threshold is passed. A locked grabbed
                // bar, or no allowed direction, keeps _zieht false.
                if (!_zieht && (Math.Abs(xE.X - _ziehStart.X) >= schwelle.Width || Math.Abs(xE.Y - _ziehStart.Y) >= schwelle.Height))
                    _zieht = !_ziehBalken.Locked && (AllowHorzMoves || AllowVertMoves);
                if (_zieht) Verschiebe(xE.Location);
            }
            else if (xE.Button == MouseButtons.None) Schweben(BalkenAn(Inhalt(xE.Location)));
            OnMouseMove(xE);
        }

        /// <summary>
        /// Verschiebt die ausgewählten, nicht gesperrten Balken um den Zeitunterschied zwischen Griff- und Mauspunkt
        /// (AllowHorzMoves) und einen einzeln gezogenen Balken in die Zeile unter der Maus (AllowVertMoves).
        /// </summary>
        private void Verschiebe(Point xMaus)
        {
            // Both points are rounded to whole minutes before subtracting. Example: Days at 40 px,
            // a 10 px drag gives 6 hours.
            var delta = AllowHorzMoves ? GetDateTimeByLocation(xMaus.X + _hWert) - GetDateTimeByLocation(_ziehStart.X + _hWert) : TimeSpan.Zero;
            foreach (var s in SelectedTimebars.Where(x => !x.TimebarItem.Locked))
            {
                s.TimebarItem.Start = s.TimebarItemOldStart + delta;
                s.TimebarItem.End = s.TimebarItemOldEnd + delta;
            }
            var ziel = GetRessourceByLocation(xMaus.Y + _vWert);
            // Changing rows only works with exactly one selected bar. The bar is removed from its
            // old resource before it is added to the target.
            if (AllowVertMoves && SelectedTimebars.Count == 1 && ziel != null && ziel != _ziehBalken.Ressource)
            {
                _ziehBalken.Ressource?.RemoveTimebarItem(_ziehBalken);
                ziel.AddTimebarItem(_ziehBalken);
            }
            OnTimebarItemMouseMoving?.Invoke(this, new TimebarMouseMovingEventArgs(_ziehBalken));
            _graph.Invalidate();
        }

        private void GraphMouseUp(object xSender, MouseEventArgs xE)
        {
            if (_zieht)
            {
                // Only bars whose start or resource changed are reported. End moves by the same
                // delta as Start.
                foreach (var s in SelectedTimebars.ToList())
                    if (s.TimebarItem.Start != s.TimebarItemOldStart || s.TimebarItem.Ressource != s.TimebarItemOldRessource)
                        FireAfterTimebarItemMoved(s.TimebarItem);
            }
            else if (_klickBalken != null) TimebarClicked?.Invoke(this, new TimebarClickedEventArgs(_klickBalken, xE.Button));
            _ziehBalken = null;
            _zieht = false;
            _graph.Invalidate();
            OnMouseUp(xE);
            GanttMouseUp?.Invoke(this, xE);
        }

        /// <summary>
        /// Meldet AfterTimerbarItemMoved für den Balken: alte Werte aus seiner Auswahl (beim Greifen gemerkt), sonst die
        /// jetzigen; danach gelten die jetzigen Werte als die alten.
        /// </summary>
        public void FireAfterTimebarItemMoved(GanttTimebarItem xTimebarItem)
        {
            // An entry whose old start is still default(DateTime) counts as never grabbed and is
            // reported without old values.
            var s = SelectedTimebars.FirstOrDefault(x => x.TimebarItem == xTimebarItem && x.TimebarItemOldStart != default(DateTime));
            var e = s == null ? new AfterTimebarItemMovedEventArgs(xTimebarItem, xTimebarItem.Start, xTimebarItem.End)
                : new AfterTimebarItemMovedEventArgs(xTimebarItem, xTimebarItem.Start, xTimebarItem.End, s.TimebarItemOldStart,
                    s.TimebarItemOldEnd, s.TimebarItemOldRessource, xTimebarItem.Ressource);
            AfterTimerbarItemMoved?.Invoke(this, e);
            // The current values become the old ones, so a later call reports only what changed
            // since this one.
            if (s != null) Merke(s);
            _graph.Invalidate();
        }

        private void GraphDoppelklick(object xSender, MouseEventArgs xE)
        {
            var t = BalkenAn(Inhalt(xE.Location));
            if (t != null) TimebarDoubleClicked?.Invoke(this, new TimebarClickedEventArgs(t, xE.Button));
            else
            {
                OnDoubleClick(xE);
                OnMouseDoubleClick(xE);
            }
        }

        /// <summary>Meldet das Verlassen des vorigen Balkens und den Tooltip des Balkens unter der Maus</summary>
        private void Schweben(GanttTimebarItem xBalken)
        {
            // Mouse-out is raised once, when the bar under the mouse changes.
            if (_ueber != null && xBalken != _ueber) OnTimebarItemMouseOut?.Invoke(this, new TimebarMouseOutEventArgs(_ueber));
            // A TimebarShowTooltip handler replaces the built-in tooltip.
            if (xBalken != null && OnTimebarShowTooltip != null) OnTimebarShowTooltip(this, new TimebarMouseTooltipEventArgs(xBalken));
            else if (xBalken != _ueber)
                _tip.SetToolTip(_graph, xBalken == null ? null : $"{xBalken.Text}\n{xBalken.Start:g} - {xBalken.End:g}");
            _ueber = xBalken;
        }

        #endregion

        #region Ressourcenliste

        /// <summary>Zeile, deren Unterkante höchstens Greifrand vom Punkt entfernt ist (Höhe ziehen)</summary>
        private Zeile ZeilenrandAn(int xY) => Zeilen().FirstOrDefault(z => Math.Abs(xY - z.Bottom) <= Greifrand / 2 + 1);

        private void ListeMouseDown(object xSender, MouseEventArgs xE)
        {
            // This converts list client Y to content Y by removing the header and adding the
            // scroll offset.
            int y = xE.Y - KopfHoehe + _vWert;
            // The width grip is checked before the header test, so the width can be dragged from
            // the header too.
            if (xE.Button == MouseButtons.Left && xE.X >= _liste.Width - Greifrand)
            {
                _breiteZiehen = true;
                return;
            }
            if (xE.Y < KopfHoehe) return;
            var rand = xE.Button == MouseButtons.Left ? ZeilenrandAn(y) : null;
            var z = rand ?? Zeilen().FirstOrDefault(x => y >= x.Top && y < x.Bottom);
            if (z == null) return;
            _hoeheZeile = rand;
            // The expander column is Einzug wide at the row's depth. Example: depth 2 covers x 28
            // to 41.
            if (rand == null && z.Item.RessourceItems.Count > 0 && xE.X >= z.Tiefe * Einzug && xE.X < (z.Tiefe + 1) * Einzug)
            {
                if (z.Item.IsExpanded) CollapseRessourceItem(z.Item);
                else ExpandRessourceItem(z.Item);
                return;
            }
            // Column 1 is the 18 px image strip right after the expander.
            int spalte = Schnellleistenbild(z.Item) != null && xE.X >= (z.Tiefe + 1) * Einzug && xE.X < (z.Tiefe + 1) * Einzug + 18 ? 1 : 0;
            RessourceItemClicked?.Invoke(this, new RessourceItemClickedEventArgs(z.Item, xE.Button, spalte));
        }

        /// <summary>Bild der Schnellleiste vor dem Zeilentext (Spalte 1): das zur Zeile (Cargo) oder das erste der ImageListe</summary>
        private Image Schnellleistenbild(RessourceItem xItem) =>
            ImageListe == null || ImageListe.Images.Count == 0 ? null
            : xItem.Cargo != null && ImageListe.Images.ContainsKey(xItem.Cargo) ? ImageListe.Images[xItem.Cargo] : ImageListe.Images[0];

        private void ListeMouseMove(object xSender, MouseEventArgs xE)
        {
            int y = xE.Y - KopfHoehe + _vWert;
            // The list never gets narrower than 20 px while dragging.
            if (_breiteZiehen) RessourceListWidth = Math.Max(Greifrand * 5, xE.X);
            else if (_hoeheZeile != null)
            {
                // The height stays at least RessourceMinHeight and never below 1. Rows are rebuilt
                // on every move so the change shows at once.
                _hoeheZeile.Item.Height = Math.Max(Math.Max(1, RessourceMinHeight), y - _hoeheZeile.Top);
                RefreshGraphs();
            }
            else
                _liste.Cursor = xE.X >= _liste.Width - Greifrand ? Cursors.VSplit
                    : xE.Y >= KopfHoehe && ZeilenrandAn(y) != null ? Cursors.HSplit : Cursors.Default;
        }

        private void ListeMouseUp(object xSender, MouseEventArgs xE)
        {
            // The width and height change events are raised only on release, not while dragging.
            if (_breiteZiehen) RessourceListWidthChanged?.Invoke(this, new RessourceListWidthChangedEventArgs(_listenBreite));
            if (_hoeheZeile != null) RessourceItemHeightChanged?.Invoke(this, new RessourceItemHeightChangedEventArgs(_hoeheZeile.Item, _hoeheZeile.Item.Height));
            _breiteZiehen = false;
            _hoeheZeile = null;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The tooltip is not in Controls, so it is disposed here.
            if (disposing) _tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
