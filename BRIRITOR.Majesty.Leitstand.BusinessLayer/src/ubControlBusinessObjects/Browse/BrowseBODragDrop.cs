using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects.Browse {
    /// <summary>
    /// Verwendet bei der Durchführung von DragDrops innerhalb eines Browse-Controls.
    /// </summary>
    public class BrowseBODragDrop {
        /// <summary>
        /// Position of the dragged row before the drop; NewIndex is the target position.
        /// </summary>
        public int OriginIndex { get; set; }
        public int NewIndex { get; set; }
        public string OriginName { get; set; }
        /// <summary>
        /// Typed as object, so the receiver must cast it to the expected browse object type.
        /// </summary>
        public object RefBrowseBO { get; set; }
    }
}
