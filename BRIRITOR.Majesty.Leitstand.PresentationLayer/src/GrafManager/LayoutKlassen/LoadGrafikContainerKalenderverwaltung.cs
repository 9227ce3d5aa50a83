using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.LayoutKlassen
{
    /// <summary>
    /// Grafikfläche der Kalenderverwaltung: oben die Kalender aller Maschinen, darunter die Detailansicht des
    /// Kalenders der angeklickten Maschine.
    /// </summary>
    public class LoadGrafikContainerKalenderverwaltung
    {
        public SplitContainer HauptSplitContainer { get; private set; }

        public void LoadGrafikContainerKalenderverwaltungIntoPanel(Panel xPanel)
        {
            HauptSplitContainer = new SplitContainer { Name = "KalenderverwaltungSplitContainer", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            xPanel.Controls.Add(HauptSplitContainer);
            if (HauptSplitContainer.Height > 2 * HauptSplitContainer.Panel1MinSize) HauptSplitContainer.SplitterDistance = HauptSplitContainer.Height * 2 / 3;
        }
    }
}
