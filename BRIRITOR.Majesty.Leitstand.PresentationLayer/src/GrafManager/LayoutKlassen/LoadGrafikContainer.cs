using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.LayoutKlassen
{
    /// <summary>
    /// Baut die Grafikfläche des Hauptfensters: oben die Planungstafel, darunter ein zweiter Teiler
    /// mit dem Kapazitätsgebirge oben und darunter übereinander Durchlauf, Struktur, Ressourcen,
    /// Gesamtansicht und Schichtplaner, von denen SchedMainManager.SetLayout je Grafikvariante
    /// einen zeigt. Die Teilerpositionen kommen aus den Einstellungen und werden beim Verschieben
    /// dorthin zurückgeschrieben.
    /// </summary>
    public class LoadGrafikContainer
    {
        /// <summary>
        /// Replaced on every load; the managers are pointed at these same instances below, so they
        /// always refer to the newest containers.
        /// </summary>
        public SplitContainer HauptSplitContainer { get; private set; }

        public SplitContainer InnerSplitContainer { get; private set; }

        /// <summary>Beim Neuaufbau (xReload) behalten die Teiler die Position des ersetzten Containers.</summary>
        public void LoadGrafikContainerIntoPanel(Panel xPanel, bool xReload)
        {
            var xAlt = xReload ? SchedMainManager.HauptSplitContainer : null;
            var xAltInnen = xReload ? schedGebirgeManager.HauptSplitContainer : null;

            HauptSplitContainer = new SplitContainer { Name = "HauptSplitContainer", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            InnerSplitContainer = new SplitContainer { Name = "InnerSplitContainer", Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            // Both containers are placed in their parents before SetzeTeiler runs, because
            // SetzeTeiler takes its limits from Height.
            xPanel.Controls.Add(HauptSplitContainer);
            HauptSplitContainer.Panel2.Controls.Add(InnerSplitContainer);
            // With no valid stored or previous position, the main splitter goes to two thirds of
            // the height and the inner one to half.
            SetzeTeiler(HauptSplitContainer, xAlt?.SplitterDistance ?? SettingsHelper.IntSetting.HauptSplitterDistance, 2.0 / 3);
            SetzeTeiler(InnerSplitContainer, xAltInnen?.SplitterDistance ?? SettingsHelper.IntSetting.InnerSplitterDistance, 0.5);
            HauptSplitContainer.SplitterMoving += SchedGanttManager.SplitterMoving;
            InnerSplitContainer.SplitterMoving += schedGebirgeManager.SplitterMoving;

            SchedMainManager.HauptSplitContainer = HauptSplitContainer;
            schedGebirgeManager.HauptSplitContainer = InnerSplitContainer;
            SchedStrukturManager.HauptSplitContainer = InnerSplitContainer;
            schedRessourcenManager.HauptSplitContainer = InnerSplitContainer;

            SchedGanttManager.Panel = HauptSplitContainer.Panel1;
            Einsetzen(HauptSplitContainer.Panel1, SchedGanttManager.InitialScheduleGantt());

            schedGebirgeManager.GebirgePanel = InnerSplitContainer.Panel1;
            // ManageScheduleGebirge is assigned inside the argument, so it is set before the chart
            // is inserted into the panel.
            Einsetzen(InnerSplitContainer.Panel1, schedGebirgeManager.ManageScheduleGebirge = schedGebirgeManager.InitialSchedule2());

            var xUnten = InnerSplitContainer.Panel2;
            // All five lower charts use the same panel as their size reference; inserted with Dock
            // Fill, they lie on top of each other.
            SchedDurchlaufManager.Panel = SchedStrukturManager.Panel = schedRessourcenManager.Panel = xUnten;
            schedGesamtansichtManager.Panel = SchedSchichtplanerManager.Panel = xUnten;
            Einsetzen(xUnten, SchedDurchlaufManager.InitialScheduleDurchlauf());
            Einsetzen(xUnten, SchedStrukturManager.InitialScheduleStruktur());
            Einsetzen(xUnten, schedRessourcenManager.InitialScheduleRessource());
            Einsetzen(xUnten, schedGesamtansichtManager.InitialScheduleGesamtansicht());
            Einsetzen(xUnten, SchedSchichtplanerManager.InitialScheduleSchichtplaner());
        }

        /// <summary>
        /// Dock is set before the control is added, so it fills the panel as soon as it is placed
        /// there.
        /// </summary>
        private static void Einsetzen(Control xPanel, Control xGrafik)
        {
            xGrafik.Dock = DockStyle.Fill;
            xPanel.Controls.Add(xGrafik);
        }

        /// <summary>Eine gespeicherte Position außerhalb des Containers (oder keine) wird durch den Anteil ersetzt.</summary>
        private static void SetzeTeiler(SplitContainer xContainer, int xDistanz, double xAnteil)
        {
            var xHoehe = xContainer.Height;
            // For example, with both minimum sizes at 25, a height of 600 and a stored value of 0,
            // the main splitter gets 600 * 2 / 3 = 400.
            if (xDistanz <= xContainer.Panel1MinSize || xDistanz >= xHoehe - xContainer.Panel2MinSize) xDistanz = (int)(xHoehe * xAnteil);
            // The fallback can still be out of range in a very small container, e.g. a height of
            // 40; the default distance then stays, because an out-of-range SplitterDistance
            // throws.
            if (xDistanz > xContainer.Panel1MinSize && xDistanz < xHoehe - xContainer.Panel2MinSize) xContainer.SplitterDistance = xDistanz;
        }
    }
}
