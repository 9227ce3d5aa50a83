using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BRIRITOR.Gantt;
using BRIRITOR.Gantt.enums;
using Dbi.WinControl.Schedule;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects
{
    /// <summary>
    /// Zeile, die sowohl in den Gantt-Grafiken (RessourceItem mit Balken und Unterzeilen) als auch in den
    /// Dbi-Schedules (Gesamtansicht, Simulation, Kalenderverwaltung) steht. Im Dbi-Schedule zählen TimeBars
    /// und Items, in der Gantt-Grafik die Balken und RessourceItems des RessourceItem.
    /// </summary>
    [System.Serializable]
    public class ubDbiRessourceItem : RessourceItem, dbiScheduleItem
    {
        private readonly Dictionary<int, object> _Spalten = new Dictionary<int, object>();

        public dbiCollection TimeBars { get; } = new dbiCollection();

        public dbiCollection Items { get; } = new dbiCollection();

        /// <summary>Die Unterzeilen im Dbi-Schedule.</summary>
        public List<object> Nodes => Items.ToList();

        public Color BackColor
        {
            get => BackgroundColor;
            set => BackgroundColor = value;
        }

        /// <summary>Höhenzugabe der Zeile im Dbi-Schedule (dort haben alle Zeilen die Höhe der Liste).</summary>
        public int HeightOffset { get; set; }

        /// <summary>Spaltenwert im Dbi-Schedule; Spalte 0 ist der Text.</summary>
        public object this[int xSpalte]
        {
            get => xSpalte == 0 ? Text : _Spalten.TryGetValue(xSpalte, out var xWert) ? xWert : null;
            set
            {
                if (xSpalte == 0) Text = value?.ToString();
                else _Spalten[xSpalte] = value;
            }
        }

        public void Expand() => IsExpanded = true;
    }
}

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer
{
    /// <summary>Die Zeiteinheit der Gantt-Grafiken als Zeiteinheit eines Dbi-Schedules.</summary>
    public static class DbiTimeTypeExtension
    {
        public static enumTimeType ToDbiTimeType(this EnumTimeType xTimeType)
        {
            switch (xTimeType)
            {
                case EnumTimeType.Hours: case EnumTimeType.Minute: case EnumTimeType.TimeScaleDay: case EnumTimeType.DayUhrzeit2U: return enumTimeType.Hour;
                case EnumTimeType.Weeks: case EnumTimeType.WeekOfYear: return enumTimeType.Week;
                case EnumTimeType.Months: case EnumTimeType.MonthDayYear: return enumTimeType.Month;
                case EnumTimeType.Years: return enumTimeType.Year;
                default: return enumTimeType.Day;
            }
        }
    }
}
