using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects
{
    /// <summary>
    /// Bar item for one work step in the Gantt chart.
    /// </summary>
    [ System.Serializable ]
    public class ubDbiArbgang : GanttTimebarItem
    {
        public bool AddedToGraphic { get; set; } = false;

        public ubEnumArbeitsgangKonflikte ArbeitsgangKonflikte { get; set; }

        /// <summary>
        /// Shallow copy: reference-type members stay shared with the original.
        /// </summary>
        public object ubClone()
        {
            return this.MemberwiseClone();
        }
    }
}
