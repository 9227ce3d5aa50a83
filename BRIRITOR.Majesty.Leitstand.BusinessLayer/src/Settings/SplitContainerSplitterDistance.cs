/*
 * Plain data record tying a splitter distance to a form name and a split-container name.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings
{
    public class SplitContainerSplitterDistance
    {
        public string FormName { get; set; }
        public string SplitContainerName { get; set; }
        public int SplitterDistance { get; set; }
    }
}
