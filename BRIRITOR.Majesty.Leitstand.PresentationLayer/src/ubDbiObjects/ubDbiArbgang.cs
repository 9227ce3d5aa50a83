/*
 * A serializable Gantt bar for an operation. It records whether it was added to the graphic and
 * its conflicts. BackColor maps to BackgroundColor, and ubClone makes a shallow MemberwiseClone,
 * so referenced objects are shared.
 */
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects
{
    [ System.Serializable ]
    public class ubDbiArbgang : GanttTimebarItem, Dbi.WinControl.Schedule.IDbiTimeBar
    {
        public bool AddedToGraphic { get; set; } = false;

        public ubEnumArbeitsgangKonflikte ArbeitsgangKonflikte { get; set; }

        public System.Drawing.Color BackColor { get => BackgroundColor; set => BackgroundColor = value; }

        public object ubClone()
        {
            return this.MemberwiseClone();
        }
    }
}
