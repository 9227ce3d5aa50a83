using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.LayoutKlassen
{
    /// <summary>
    /// Grafikfläche der Simulation: oben die Simulationstafel, darunter (je nach Grafikauswahl eingeklappt) das
    /// Kapazitätsgebirge der angeklickten Maschine.
    /// </summary>
    public class LoadGrafikContainerSimulation
    {
        public SplitContainer HauptSplitContainer { get; private set; }

        public void LoadGrafikContainerSimulationIntoPanel(Panel xPanel)
        {
            HauptSplitContainer = new SplitContainer { Name = "SimulationSplitContainer", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Panel2Collapsed = true };
            xPanel.Controls.Add(HauptSplitContainer);
            if (HauptSplitContainer.Height > 2 * HauptSplitContainer.Panel1MinSize) HauptSplitContainer.SplitterDistance = HauptSplitContainer.Height * 2 / 3;
        }
    }
}
