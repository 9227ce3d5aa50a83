using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// Ein Arbeitsgang wurde in eine Zelle (Woche) eines Pools gezogen.
    /// </summary>
    public class PoolDragDropEventArgs : EventArgs
    {
        /// <summary>
        /// All four values are stored unchecked; a null pool or operation or a negative index is
        /// passed on as given.
        /// </summary>
        public PoolDragDropEventArgs(lanveNiaGanttPool xPool, ubBoArbeitsgang xArbeitsgang, int xColumnIndex, int xRowIndex)
        {
            Pool = xPool;
            Arbeitsgang = xArbeitsgang;
            ColumnIndex = xColumnIndex;
            RowIndex = xRowIndex;
        }

        public lanveNiaGanttPool Pool { get; }
        public ubBoArbeitsgang Arbeitsgang { get; }
        public int ColumnIndex { get; }
        public int RowIndex { get; }
    }
}
