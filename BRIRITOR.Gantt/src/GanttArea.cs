using System;
using System.Drawing;
using BRIRITOR.Gantt.enums;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// GanttArea
    /// </summary>
    [Serializable]
    public class GanttArea
    {
        /// <summary>
        /// Together with BackgroundColorTo and FillType, this determines how the area is filled.
        /// </summary>
        public Color BackgroundColor { get; set; }

        public Color BackgroundColorTo { get; set; }

        /// <summary>
        /// Die Kontaktperson, die den Bereich klären sollte
        /// </summary>
        public string ContactID { get; set; }

        /// <summary>
        /// Overlap tests treat End as exclusive.
        /// </summary>
        public DateTime End { get; set; }

        public EnumFillType FillType { get; set; }

        public Color ForegroundColor { get; set; }

        /// <summary>
        /// The type is [Serializable], so renaming or removing properties affects stored or
        /// transferred instances.
        /// </summary>
        public Guid ID { get; set; }

        public RessourceItem Ressource { get; set; }

        /// <summary>
        /// Start is inclusive in the overlap tests against timebar items.
        /// </summary>
        public DateTime Start { get; set; }

        /// <summary>
        /// Der Arbeitsgang, der diesen Bereich benötigt
        /// </summary>
        public string TaskID { get; set; }

        /// <summary>
        /// Ebene. 0 bedeutet ganz unten, 1 bedeutet 2 Schichten weiter oben etc.
        /// </summary>
        public int Layer { get; set; }

        /// <summary>
        /// Beschreibt diese Area als Totzone, was auch optisch ausgedrückt wird
        /// </summary>
        public bool DeadZone { get; set; }
    }
}
