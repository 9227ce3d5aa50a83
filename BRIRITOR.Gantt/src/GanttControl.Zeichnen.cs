using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt.enums;

namespace BRIRITOR.Gantt
{
    public partial class GanttControl
    {
        /// <summary>
        /// Ordered from finest to coarsest. Abrunden and Weiter treat anything past Quartal as
        /// Jahr.
        /// </summary>
        private enum Raster { Viertelstunde, Halbstunde, Stunde, HalberTag, Tag, Woche, Monat, Quartal, Jahr }

        private static readonly StringFormat Mitte = new StringFormat
        {
            Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center,
            Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap
        };

        private static readonly StringFormat Linksbuendig = new StringFormat
        {
            LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap
        };

        private static DateTime Abrunden(DateTime d, Raster r)
        {
            switch (r)
            {
                // Rounds down to the quarter hour: 10:37 gives 37 / 15 * 15 = 30, so 10:30.
                case Raster.Viertelstunde: return d.Date.AddMinutes(d.Hour * 60 + d.Minute / 15 * 15);
                case Raster.Halbstunde: return d.Date.AddMinutes(d.Hour * 60 + d.Minute / 30 * 30);
                case Raster.Stunde: return d.Date.AddHours(d.Hour);
                case Raster.HalberTag: return d.Date.AddHours(d.Hour / 12 * 12);
                case Raster.Tag: return d.Date;
                // Weeks start on Monday: Sunday (0) goes back (0 + 6) % 7 = 6 days, Monday goes
                // back 0.
                case Raster.Woche: return d.Date.AddDays(-(((int)d.DayOfWeek + 6) % 7));
                case Raster.Monat: return new DateTime(d.Year, d.Month, 1);
                // First month of the quarter: August gives (8 - 1) / 3 * 3 + 1 = 7, July.
                case Raster.Quartal: return new DateTime(d.Year, (d.Month - 1) / 3 * 3 + 1, 1);
                default: return new DateTime(d.Year, 1, 1);
            }
        }

        /// <summary>
        /// Each step must move past the rounded start, or Striche would not advance.
        /// </summary>
        private static DateTime Weiter(DateTime d, Raster r)
        {
            switch (r)
            {
                case Raster.Viertelstunde: return d.AddMinutes(15);
                case Raster.Halbstunde: return d.AddMinutes(30);
                case Raster.Stunde: return d.AddHours(1);
                case Raster.HalberTag: return d.AddHours(12);
                case Raster.Tag: return d.AddDays(1);
                case Raster.Woche: return d.AddDays(7);
                case Raster.Monat: return d.AddMonths(1);
                case Raster.Quartal: return d.AddMonths(3);
                default: return d.AddYears(1);
            }
        }

        /// <summary>Untere und obere Reihe der Zeitleiste je TimeType: Raster und Beschriftung</summary>
        private (Raster, Func<DateTime, string>, Raster?, Func<DateTime, string>) Skala()
        {
            Func<DateTime, string> tag = d => d.ToString("ddd dd.MM.yyyy"), kw = d => "KW " + DatumUmrechnungsManagerGantt.getKWFromDateTime(d),
                monat = d => d.ToString("MMMM yyyy"), jahr = d => d.ToString("yyyy");
            switch (_timeType)
            {
                case EnumTimeType.Minute:
                    // Pixels per hour. For example, 3840 px per day gives 160, which selects
                    // quarter-hour ticks.
                    var pph = PixelProTag / 24;
                    return (pph >= 160 ? Raster.Viertelstunde : pph >= 80 ? Raster.Halbstunde : Raster.Stunde, d => d.ToString("HH:mm"), Raster.Tag, tag);
                case EnumTimeType.Hours:
                case EnumTimeType.TimeScaleDay: return (Raster.Stunde, d => d.ToString("HH"), Raster.Tag, tag);
                case EnumTimeType.DayOfWeek: return (Raster.Tag, d => d.ToString("ddd dd."), Raster.Woche, kw);
                case EnumTimeType.DayUhrzeit2U: return (Raster.HalberTag, d => d.ToString("HH:mm"), Raster.Tag, tag);
                // Counts from Ursprung. With Ursprung at midnight, a tick on the same day reads
                // "Tag 1".
                case EnumTimeType.TimeSpan: return (Raster.Tag, d => "Tag " + ((d - Ursprung).Days + 1), Raster.Woche, kw);
                case EnumTimeType.Weeks: return (Raster.Woche, d => d.ToString("dd.MM."), Raster.Monat, monat);
                case EnumTimeType.WeekOfYear: return (Raster.Woche, d => "KW " + DatumUmrechnungsManagerGantt.getKWFromDateTime(d, true), Raster.Monat, monat);
                case EnumTimeType.Months: return (Raster.Monat, d => d.ToString("MMM"), Raster.Jahr, jahr);
                case EnumTimeType.MonthDayYear: return (Raster.Monat, d => d.ToString("MM/yyyy"), Raster.Quartal, d => $"Q{DatumUmrechnungsManagerGantt.GetQuarter(d)} {d.Year}");
                // A single row, so ZeitleisteZeichnen gives it the whole header height.
                case EnumTimeType.Years: return (Raster.Jahr, jahr, null, null);
                default: return (Raster.Tag, d => d.ToString("dd.MM."), Raster.Woche, kw);
            }
        }

        /// <summary>Rasterpunkte im sichtbaren Bereich</summary>
        private IEnumerable<DateTime> Striche(Raster r)
        {
            // Stops two years short of DateTime.MaxValue, so Weiter, at most AddYears(1), cannot
            // throw on overflow.
            DateTime bis = LastVisibleDate(), grenze = DateTime.MaxValue.AddYears(-2);
            // The first tick is rounded down and may lie left of the view, so its cell is drawn
            // partly.
            for (var d = Abrunden(FirstVisibleDate(), r); d <= bis && d < grenze; d = Weiter(d, r)) yield return d;
        }

        private void ZeitleisteZeichnen(object xSender, PaintEventArgs xE)
        {
            var g = xE.Graphics;
            var (unten, textUnten, oben, textOben) = Skala();
            int halb = oben.HasValue ? KopfHoehe / 2 : 0;
            if (oben.HasValue) Reihe(g, oben.Value, textOben, 0, halb);
            // The lower row takes the remainder: with KopfHoehe 41 the rows are 20 and 21 px.
            Reihe(g, unten, textUnten, halb, KopfHoehe - halb);
        }

        private void Reihe(Graphics g, Raster r, Func<DateTime, string> xText, int y, int h)
        {
            foreach (var d in Striche(r))
            {
                // Content positions minus the horizontal scroll offset give header coordinates.
                int x1 = GetLocationByDateTime(d) - _hWert, x2 = GetLocationByDateTime(Weiter(d, r)) - _hWert;
                g.DrawRectangle(SystemPens.ControlDark, x1, y, x2 - x1, h - 1);
                // The label is centred in the visible part of the cell, so a cell partly scrolled
                // off keeps its label. Below 12 px no text is drawn.
                var sichtbar = Rectangle.Intersect(new Rectangle(x1, y, x2 - x1, h), new Rectangle(0, y, _zeitleiste.Width, h));
                if (sichtbar.Width >= 12) g.DrawString(xText(d), Font, SystemBrushes.ControlText, sichtbar, Mitte);
            }
        }

        private void ListeZeichnen(object xSender, PaintEventArgs xE)
        {
            var g = xE.Graphics;
            // The rightmost Greifrand pixels are kept for the strip drawn at the end.
            int w = _liste.ClientSize.Width - Greifrand, h = _liste.ClientSize.Height;
            g.Clear(RessourceListBackColor);
            g.FillRectangle(SystemBrushes.Control, 0, 0, w, KopfHoehe);
            g.DrawString(_kopfText, Font, SystemBrushes.ControlText, new Rectangle(4, 0, w - 4, KopfHoehe), Linksbuendig);
            // Rows scrolled upward are clipped so they cannot paint over the header.
            g.SetClip(new Rectangle(0, KopfHoehe, w, h));
            foreach (var z in Zeilen().Where(x => x.Bottom > _vWert && x.Top < _vWert + h))
            {
                var it = z.Item;
                var r = new Rectangle(0, z.Top - _vWert + KopfHoehe, w, z.Hoehe);
                bool gruppe = it.RessourceItems.Count > 0;
                // The item's own BackgroundColor takes precedence over the group colour.
                if (!it.BackgroundColor.IsEmpty)
                    using (var b = Pinsel(it.FillType, it.BackgroundColor, it.BackgroundColorTo, r)) g.FillRectangle(b, r);
                else if (gruppe && !it.HideRessourceGroupColor && !RessourceGroupBackgroundColor.IsEmpty)
                    using (var b = new SolidBrush(RessourceGroupBackgroundColor)) g.FillRectangle(b, r);
                if (it.FillType == EnumFillType.SecondboundryColor && !it.BackgroundColorTo.IsEmpty)
                    using (var p = new Pen(it.BackgroundColorTo, 2)) g.DrawRectangle(p, r.X + 1, r.Y + 1, r.Width - 2, r.Height - 2);
                int x = z.Tiefe * Einzug;
                if (gruppe)
                {
                    // The expander is centred within the first 24 px of the row. A 40 px row puts
                    // it 12 - 4 = 8 px below the row top.
                    int gy = r.Y + Math.Min(z.Hoehe, 24) / 2 - 4;
                    g.FillRectangle(Brushes.White, x + 2, gy, 8, 8);
                    g.DrawRectangle(Pens.Gray, x + 2, gy, 8, 8);
                    g.DrawLine(Pens.Black, x + 4, gy + 4, x + 8, gy + 4);
                    // The vertical stroke turns the minus into a plus for a collapsed group.
                    if (!it.IsExpanded) g.DrawLine(Pens.Black, x + 6, gy + 2, x + 6, gy + 6);
                }
                // Text is indented one level past the expander column even for rows without
                // children.
                x += Einzug;
                var bild = Schnellleistenbild(it);
                if (bild != null)
                {
                    g.DrawImage(bild, x, r.Y + 2, 16, 16);
                    x += 18;
                }
                using (var b = new SolidBrush(it.ForegroundColor.IsEmpty ? Color.Black : it.ForegroundColor))
                {
                    // Items with inner items show only the inner texts, each in a band of its own
                    // Height.
                    if (it.InnerRessourceItems.Count == 0) g.DrawString(it.Text, it.Font, b, new Rectangle(x, r.Y, w - x, z.Hoehe), Linksbuendig);
                    int iy = r.Y;
                    foreach (var innen in it.InnerRessourceItems)
                    {
                        g.DrawString(innen.Text, innen.Font, b, new Rectangle(x, iy, w - x, innen.Height), Linksbuendig);
                        g.DrawLine(Pens.Gainsboro, x, iy + innen.Height - 1, w, iy + innen.Height - 1);
                        iy += innen.Height;
                    }
                }
                g.DrawLine(Pens.Silver, 0, r.Bottom - 1, w, r.Bottom - 1);
            }
            g.ResetClip();
            // Drawn after ResetClip so the strip also covers the header.
            g.FillRectangle(SystemBrushes.ControlDark, w, 0, Greifrand, h);
        }

        private void GraphZeichnen(object xSender, PaintEventArgs xE)
        {
            var g = xE.Graphics;
            var zeilen = Zeilen(true);
            Bildlaufleisten();
            int w = _graph.ClientSize.Width, h = _graph.ClientSize.Height;
            var sichtbar = zeilen.Where(z => z.Bottom > _vWert && z.Top < _vWert + h).ToList();
            // Raised before the transform and before the rest of the graph is painted. Handlers
            // get client coordinates, and later drawing lands on top of their output.
            foreach (var z in sichtbar.Where(z => z.Item.IsPool))
                PaintPoolRessourceItem?.Invoke(this, new PaintPoolRessourceItemEventArgs(z.Item, new Point(0, z.Top - _vWert), new Size(w, z.Hoehe), _graph));
            // From here on, drawing uses content coordinates; links and rechts bound the visible
            // horizontal range.
            g.TranslateTransform(-_hWert, -_vWert);
            int links = _hWert, rechts = _hWert + w;

            // Weekends are shaded only when a day is at least 3 px wide and the colour is not
            // fully transparent.
            if (PixelProTag >= 3 && WeekendColor.A > 0)
                using (var b = new SolidBrush(WeekendColor))
                    foreach (var d in Striche(Raster.Tag).Where(d => d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday))
                        g.FillRectangle(b, GetLocationByDateTime(d), _vWert, GetLocationByDateTime(d.AddDays(1)) - GetLocationByDateTime(d), h);

            foreach (var z in sichtbar)
            {
                var it = z.Item;
                if (it.RessourceItems.Count > 0 && !it.HideRessourceGroupColor && RessourceGroupBackgroundColor.A > 0)
                    using (var b = new SolidBrush(Color.FromArgb(60, RessourceGroupBackgroundColor))) g.FillRectangle(b, links, z.Top, w, z.Hoehe);
                int iy = z.Top;
                // The increment is evaluated before the last argument reads iy, so the separator
                // lies at the bottom of each inner band.
                foreach (var innen in it.InnerRessourceItems) g.DrawLine(Pens.Gainsboro, links, iy += innen.Height, rechts, iy);
                if (AlignmentLines) g.DrawLine(Pens.LightGray, links, z.Bottom - 1, rechts, z.Bottom - 1);
            }

            // Time lines follow the raster of the lower header row.
            if (ShowTimeLines)
                foreach (var d in Striche(Skala().Item1))
                    g.DrawLine(Pens.Gainsboro, GetLocationByDateTime(d), _vWert, GetLocationByDateTime(d), _vWert + h);

            // Bereiche: über alle Zeilen, über der Zeile ihrer Ressource und die der Zeilen selbst, nach Layer
            var bereiche = Areas.Select(a => (a, z: a.Ressource == null ? null : sichtbar.FirstOrDefault(z => z.Item == a.Ressource)))
                .Where(x => x.a.Ressource == null || x.z != null)
                .Concat(sichtbar.SelectMany(z => z.Item.GetGanttAreaItems().Select(a => (a, z))))
                .OrderBy(x => x.a.Layer);
            // OrderBy is stable, so within one Layer the global and ressource areas are drawn
            // before the rows' own areas.
            foreach (var (a, z) in bereiche)
            {
                int x1 = GetLocationByDateTime(a.Start), x2 = GetLocationByDateTime(a.End);
                if (x2 < links || x1 > rechts) continue;
                // An area without a ressource spans the visible height; otherwise it covers only
                // its row.
                var r = z == null ? new Rectangle(x1, _vWert, x2 - x1, h) : new Rectangle(x1, z.Top, x2 - x1, z.Hoehe);
                using (var b = Pinsel(a.FillType, a.BackgroundColor, a.BackgroundColorTo, r)) g.FillRectangle(b, r);
                if (a.DeadZone)
                    using (var b = new HatchBrush(HatchStyle.WideDownwardDiagonal, Color.FromArgb(90, a.ForegroundColor.IsEmpty ? Color.DimGray : a.ForegroundColor), Color.Transparent))
                        g.FillRectangle(b, r);
            }

            foreach (var z in sichtbar)
                foreach (var t in Zeichenfolge(z.Item.GetTimebarItems()))
                {
                    // Uses the positions stored on the item instead of recomputing them from its
                    // dates.
                    var r = new Rectangle(t.GraphStartPosition, new Size(t.GraphEndPosition.X - t.GraphStartPosition.X, t.GraphEndPosition.Y - t.GraphStartPosition.Y));
                    if (r.Right >= links && r.X <= rechts) BalkenZeichnen(g, t, r);
                }

            // Point.Empty marks an item without a layout, so links to such items are skipped.
            using (var p = new Pen(Color.DimGray) { CustomEndCap = new AdjustableArrowCap(4, 4) })
                foreach (var l in Links.Where(x => x.Source != null && x.Target != null && x.Source.GraphEndPosition != Point.Empty && x.Target.GraphEndPosition != Point.Empty))
                {
                    var von = new Point(l.Source.GraphEndPosition.X, (l.Source.GraphStartPosition.Y + l.Source.GraphEndPosition.Y) / 2);
                    var nach = new Point(l.Target.GraphStartPosition.X, (l.Target.GraphStartPosition.Y + l.Target.GraphEndPosition.Y) / 2);
                    // The bend lies at the midpoint, but at least 6 px right of the source. With
                    // von.X 100 and nach.X 50: min(44, 75) = 44 and max(106, 44) = 106.
                    int knick = Math.Max(von.X + 6, Math.Min(nach.X - 6, (von.X + nach.X) / 2));
                    g.DrawLines(p, new[] { von, new Point(knick, von.Y), new Point(knick, nach.Y), nach });
                }

            // Drawn last, so guide lines lie over areas, bars and links.
            foreach (var l in GuideLines)
                using (var p = new Pen(l.LineColor, 2))
                    g.DrawLine(p, GetLocationByDateTime(l.Datum), _vWert, GetLocationByDateTime(l.Datum), _vWert + h);
        }

        /// <summary>Lage eines Balkens in seiner Zeile: senkrecht bei VerticalOffsetPercentage der Zeilenhöhe, innerhalb der Zeile</summary>
        private Rectangle Balkenrechteck(Zeile z, GanttTimebarItem t)
        {
            // At least 2 px wide, even when End is not after Start.
            int x1 = GetLocationByDateTime(t.Start), x2 = Math.Max(x1 + 2, GetLocationByDateTime(t.End));
            int h = Math.Max(2, Math.Min(t.Height, z.Hoehe - 2));
            // Row Top 100, Hoehe 30, offset 50 % and h 10 give 100 + 15 - 5 = 110. The clamp keeps
            // the bar at least 1 px inside the row.
            int y = z.Top + z.Hoehe * t.VerticalOffsetPercentage / 100 - h / 2;
            return new Rectangle(x1, Math.Max(z.Top + 1, Math.Min(y, z.Bottom - h - 1)), x2 - x1, h);
        }

        private void BalkenZeichnen(Graphics g, GanttTimebarItem t, Rectangle r)
        {
            // Selection colours replace the fill only when BarSelectBackColor is set; otherwise
            // only the border and text colours can change.
            bool markiert = t.IsSelected || Ausgewaehlt(t), eigeneFarbe = markiert && !BarSelectBackColor.IsEmpty;
            var art = eigeneFarbe ? BarSelectFillType : t.FillType;
            Color hinten = t.BackgroundColor, vorne = t.ForegroundColor;
            // Swapping the colours fills with the foreground colour and draws the text in the
            // background colour.
            if (art == EnumFillType.FillWithForeColor) (hinten, vorne) = (vorne, hinten);
            using (var b = eigeneFarbe ? Pinsel(art, BarSelectBackColor, BarSelectBackColorTo, r) : Pinsel(art, hinten, t.BackgroundColorTo, r, t.HatchStyle))
                g.FillRectangle(b, r);
            // CustomPattern already hatches in Pinsel, so the overlay would paint the pattern
            // twice.
            if (t.HatchStyle.HasValue && art != EnumFillType.CustomPattern && !eigeneFarbe)
                using (var b = new HatchBrush(t.HatchStyle.Value, t.BackgroundColorTo.IsEmpty ? Color.Black : t.BackgroundColorTo, Color.Transparent))
                    g.FillRectangle(b, r);
            int x = r.X;
            foreach (var teil in t.SubTimebarItems)
            {
                // Parts are laid out left to right by percentage: 25 % of a 200 px bar is 50 px.
                // Intersect cuts off anything beyond the bar when the parts sum to more than 100
                // %.
                int tw = r.Width * teil.PercentageValue / 100;
                using (var b = new SolidBrush(teil.BackgroundColor))
                    g.FillRectangle(b, Rectangle.Intersect(r, new Rectangle(x, r.Y + teil.VerticalOffset, tw, r.Height)));
                x += tw;
            }
            using (var p = markiert && !BarSelectBorderColor.IsEmpty ? new Pen(BarSelectBorderColor, 2)
                       : new Pen(art == EnumFillType.SecondboundryColor && !t.BackgroundColorTo.IsEmpty ? t.BackgroundColorTo : t.BorderColor))
                g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
            if (!string.IsNullOrEmpty(t.Text) && r.Width > 6)
                using (var b = new SolidBrush(markiert && !BarSelectForeColor.IsEmpty ? BarSelectForeColor : vorne.IsEmpty ? Color.Black : vorne))
                    g.DrawString(t.Text, TimebarItemFont ?? t.Font, b, Rectangle.Inflate(r, -2, 0), Linksbuendig);
            // Raised after the built-in drawing, with the graphics still in content coordinates.
            UserDrawnBarAfter?.Invoke(this, new UserDrawnBarAfterEventArgs(t, r, g));
            t.IsPainted = true;
        }

        /// <summary>
        /// The caller owns the returned brush and disposes it.
        /// </summary>
        private static Brush Pinsel(EnumFillType xArt, Color xFarbe, Color xFarbe2, Rectangle xRect, HatchStyle? xMuster = null)
        {
            if (xFarbe.IsEmpty) xFarbe = Color.LightGray;
            // A missing second colour gives a flat gradient or a hatch in a single colour.
            if (xFarbe2.IsEmpty) xFarbe2 = xFarbe;
            // LinearGradientBrush throws for a zero width or height, hence the minimum of 1 px.
            var r = new Rectangle(xRect.X, xRect.Y, Math.Max(1, xRect.Width), Math.Max(1, xRect.Height));
            switch (xArt)
            {
                case EnumFillType.Gradient: return new LinearGradientBrush(r, xFarbe, xFarbe2, LinearGradientMode.Horizontal);
                case EnumFillType.GradientVertical: return new LinearGradientBrush(r, xFarbe, xFarbe2, LinearGradientMode.Vertical);
                // HatchBrush takes the line colour first, so here the second colour draws the
                // lines over the first. CustomPattern uses the reverse order.
                case EnumFillType.ReverseDiagonal: return new HatchBrush(HatchStyle.BackwardDiagonal, xFarbe2, xFarbe);
                case EnumFillType.Diagonal: return new HatchBrush(HatchStyle.ForwardDiagonal, xFarbe2, xFarbe);
                case EnumFillType.Horizontal: return new HatchBrush(HatchStyle.Horizontal, xFarbe2, xFarbe);
                case EnumFillType.CustomPattern: return new HatchBrush(xMuster ?? HatchStyle.DiagonalCross, xFarbe, xFarbe2);
                default: return new SolidBrush(xFarbe);
            }
        }
    }
}
