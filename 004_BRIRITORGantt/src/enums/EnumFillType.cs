namespace BRIRITOR.Gantt.enums
{
    /// <summary>
    /// Defines the differents types of brushes (see ressourceItem.FillType and timebarItem.FillType)
    /// </summary>
    public enum EnumFillType
    {
        /// <summary>
        /// Uses a Solid Brush
        /// </summary>
        Solid = 0,
        /// <summary>
        /// Uses a Gradient brush
        /// </summary>
        Gradient = 1,
        /// <summary>
        /// Uses a ReverseDiagonal brush
        /// </summary>
	    ReverseDiagonal = 2,
        /// <summary>
        ///  Uses a Horizontal brush
        /// </summary>
	    Horizontal = 3,
        /// <summary>
        /// Uses a Diagonal brush
        /// </summary>
	    Diagonal =4
    }
}
