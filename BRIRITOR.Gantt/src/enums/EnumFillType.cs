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
	    Diagonal =4,
        /// <summary>
        /// Schraffur (HatchStyle des Balkens, sonst Kreuzschraffur) in BackgroundColor auf BackgroundColorTo
        /// </summary>
        CustomPattern = 5,
        /// <summary>
        /// Füllt mit der Vordergrundfarbe, der Text erscheint in der Hintergrundfarbe
        /// </summary>
        FillWithForeColor = 6,
        /// <summary>
        /// Senkrechter Farbverlauf von BackgroundColor nach BackgroundColorTo
        /// </summary>
        GradientVertical = 7,
        /// <summary>
        /// Füllt mit BackgroundColor und umrandet mit der zweiten Farbe (BackgroundColorTo)
        /// </summary>
        SecondboundryColor = 8
    }
}
