using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    public class GanttControlTests
    {
        private static readonly DateTime Tag = new DateTime(2024, 6, 3);

        /// <summary>Schickt ein Mausereignis durch die Ereigniskette des Steuerelements (wie echte Eingabe)</summary>
        private static void Maus(Control xZiel, string xArt, int x, int y) =>
            Rufe(xZiel, typeof(Control), "OnMouse" + xArt, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));

        /// <summary>
        /// Height is in pixels. Number also decides the order inside a group.
        /// </summary>
        private static RessourceItem Zeile(int xHoehe, int xNummer = 0) =>
            new RessourceItem { ID = Guid.NewGuid(), Height = xHoehe, Number = xNummer };

        [Fact]
        public void BalkenZiehenMeldetNeueTermineUndZeile()
        {
            // 60 pixels per day, so 95 pixels are 95 / 60 days = 2280 min.
            var g = new GanttControl { Size = new Size(900, 400), AllowVertMoves = true, TimeDistance = 60, FirstDateTime = Tag, LastDateTime = Tag.AddDays(60) };
            RessourceItem m1 = Zeile(60), m2 = Zeile(60);
            g.RessourceItems.Add(m1);
            g.RessourceItems.Add(m2);
            var balken = new GanttTimebarItem { Start = Tag.AddDays(1), End = Tag.AddDays(2).AddHours(6), VerticalOffsetDisabled = true };
            m1.AddTimebarItem(balken);
            AfterTimebarItemMovedEventArgs verschoben = null;
            var klicks = 0;
            g.AfterTimerbarItemMoved += (s, e) => verschoben = (AfterTimebarItemMovedEventArgs)e;
            g.TimebarClicked += (s, e) => klicks++;

            // The point lies 10 pixels inside the bar. Row m1 spans y 0-60, and the scroll offsets
            // turn control positions into client coordinates.
            int x = g.GetLocationByDateTime(balken.Start) + 10 - g.HorizontalScrollValue, y = 30 - g.VerticalScrollValue;
            Maus(g.GanttGraph, "Down", x, y);
            // Moving down by one row height of 60 lands in m2.
            Maus(g.GanttGraph, "Move", x + 95, y + 60);
            Maus(g.GanttGraph, "Up", x + 95, y + 60);

            // The expected shift comes from the control's own conversion, so it matches its
            // rounding.
            var versatz = g.GetDateTimeByLocation(x + 95 + g.HorizontalScrollValue) - g.GetDateTimeByLocation(x + g.HorizontalScrollValue);
            Assert.Equal(TimeSpan.FromMinutes(2280), versatz);
            Assert.Equal(Tag.AddDays(1), verschoben.OldStart);
            Assert.Equal(Tag.AddDays(2).AddHours(6), verschoben.OldEnd);
            Assert.Equal(Tag.AddDays(1) + versatz, verschoben.Start);
            Assert.Equal(Tag.AddDays(2).AddHours(6) + versatz, verschoben.End);
            Assert.Same(m1, verschoben.RessourcetemFrom);
            Assert.Same(m2, verschoben.xRessourceItemTo);
            Assert.Same(m2, balken.Ressource);
            Assert.Empty(m1.GetTimebarItems());
            // A drag must not also raise a click.
            Assert.Equal(0, klicks);
        }

        [Fact]
        public void KalenderwocheUndJahrPassenZusammen()
        {
            // 1.1.2023 ist ein Sonntag und liegt in KW 52/2022
            Assert.Equal(new DateTime(2023, 1, 9), DatumUmrechnungsManagerGantt.getDateTimeFromKW(true, "02/2023"));
            // 2 Jan 2023 is the Monday of week 1, so week 2 starts on 9 Jan.
            Assert.Equal("52/2022", DatumUmrechnungsManagerGantt.getKWFromDateTime(new DateTime(2023, 1, 1)));
        }

        [Fact]
        public void KlickAufDasSchnellleistenbildMeldetSpalteEins()
        {
            var g = new GanttControl { Size = new Size(900, 400), ImageListe = new ImageList() };
            g.ImageListe.Images.Add(new Bitmap(16, 16));
            var m1 = Zeile(40);
            g.RessourceItems.Add(m1);
            var spalten = new System.Collections.Generic.List<int>();
            g.RessourceItemClicked += (s, e) => spalten.Add(((RessourceItemClickedEventArgs)e).Column);
            // The list part is a private field with no public access.
            var liste = (Control)typeof(GanttControl).GetField("_liste", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(g);
            // Kopf 40 Pixel, Bild nach dem Einzug von 14 Pixeln, Text dahinter
            Maus(liste, "Down", 20, 55);
            Maus(liste, "Down", 60, 55);
            // The image click comes first and reports column 1. The text click reports column 0.
            // Both use y 55, inside the row below the 40-pixel header.
            Assert.Equal(new[] { 1, 0 }, spalten);
        }

        [Fact]
        public void OrtUndDatumFolgenDerZeiteinheit()
        {
            var g = new GanttControl { FirstDateTime = Tag.AddHours(9), LastDateTime = Tag.AddDays(400), TimeDistance = 48 };
            var d = Tag.AddDays(2).AddHours(12);
            // Ursprung ist der Tagesbeginn von FirstDateTime; 2,5 Tage zu 48 Pixeln
            Assert.Equal(120, g.GetLocationByDateTime(d));
            // The first visible date lands one day before the target.
            g.ScrollToDateTime(Tag.AddDays(3), 1);
            // Switching the time unit below keeps the first visible date.
            Assert.Equal(Tag.AddDays(2), g.FirstVisibleDate());

            g.TimeType = EnumTimeType.Hours;
            Assert.Equal(Tag.AddDays(2), g.FirstVisibleDate());
            // 60 hours × 48 pixels.
            Assert.Equal(60 * 48, g.GetLocationByDateTime(d));
            Assert.Equal(d, g.GetDateTimeByLocation(g.GetLocationByDateTime(d)));

            g.TimeType = EnumTimeType.WeekOfYear;
            // 96 pixels are two units of 48, two weeks from the Monday of the start.
            Assert.Equal(Tag.AddDays(14), g.GetDateTimeByLocation(96));
        }

        [Fact]
        public void ZugeklappteGruppenZaehlenBeimTreffenNicht()
        {
            var g = new GanttControl { Size = new Size(600, 150) };
            // b is added to the group before a, but the expanded order follows Number: a spans
            // 30-70 and b spans 70-120.
            RessourceItem gruppe = Zeile(30), a = Zeile(40, 1), b = Zeile(50, 2), h = Zeile(60);
            gruppe.RessourceItems.Add(b);
            gruppe.RessourceItems.Add(a);
            g.RessourceItems.Add(gruppe);
            g.RessourceItems.Add(h);
            var balken = new GanttTimebarItem { Start = Tag.AddDays(1), End = Tag.AddDays(2), GraphStartPosition = new Point(5, 5) };
            a.AddTimebarItem(balken);

            // While collapsed, the children take no space: 35 lies past the 30-pixel group and
            // hits h.
            Assert.Same(h, g.GetRessourceByLocation(35));
            Assert.Equal(-1, g.GetLocationRessource(a));
            // A bar on a hidden row loses its graph position.
            Assert.Equal(Point.Empty, balken.GraphStartPosition);

            g.ExpandRessourceItem(gruppe);
            Assert.Same(a, g.GetRessourceByLocation(35));
            Assert.Same(b, g.GetRessourceByLocation(70));
            Assert.Equal(120, g.GetLocationRessource(h));
            // The bar is drawn inside a's band of 30-70.
            Assert.InRange(balken.GraphStartPosition.Y, 31, 69);

            g.CollapseRessourceItem(gruppe);
            // The lookup goes by ID alone. Bringing b to the front expands its group again.
            g.RessourceToFront(new RessourceItem { ID = b.ID });
            Assert.True(gruppe.IsExpanded);
            Assert.Same(b, g.FirstVisibleRessource());
        }

        [Fact]
        public void ZeilenhoeheUndListenbreiteWerdenGezogen()
        {
            var g = new GanttControl { Size = new Size(600, 300), RessourceListWidth = 200, RessourceMinHeight = 25 };
            RessourceItem m1 = Zeile(60), m2 = Zeile(60);
            g.RessourceItems.Add(m1);
            g.RessourceItems.Add(m2);
            var liste = g.Controls[0];
            RessourceItemHeightChangedEventArgs hoehe = null;
            var breite = 0;
            g.RessourceItemHeightChanged += (s, e) => hoehe = (RessourceItemHeightChangedEventArgs)e;
            g.RessourceListWidthChanged += (s, e) => breite = ((RessourceListWidthChangedEventArgs)e).NewWidth;

            // Unterkante von m1: Kopf 40 + 60
            Maus(liste, "Down", 50, 100);
            // The bottom edge of m1 is dragged up to 50, which would leave 10 pixels. The height
            // is held at RessourceMinHeight, 25.
            Maus(liste, "Move", 50, 50);
            Maus(liste, "Up", 50, 50);
            Assert.Same(m1, hoehe.RessourceItem);
            Assert.Equal(25, hoehe.NewHeight);
            // m1 now spans 0-25, so 30 falls in m2.
            Assert.Same(m2, g.GetRessourceByLocation(30));

            // 198 is just inside the right edge of the 200-pixel list, where dragging changes the
            // width.
            Maus(liste, "Down", 198, 250);
            Maus(liste, "Move", 260, 250);
            Maus(liste, "Up", 260, 250);
            Assert.Equal(260, breite);
            Assert.Equal(260, g.RessourceListWidth);
        }
    }
}
