/*
 * Keeps one shared set of simulation controls, two schedule managers and a parameter holder. Each
 * is created on the first read of its property and can be replaced through the setter. The Gantt
 * and Gebirge managers receive this same instance when they are built, so both are tied to the one
 * manager that created them. Status text sent to AusgabeText is appended to AusgabeTextBox when a
 * text box is assigned.
 */
#region

using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.SimulationsControls;

#endregion

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager.Simulation
{
    public class SimulationsManager
    {
        /// <summary>
        /// Backing field for the property below. It stays null until the getter first reads it or
        /// the setter assigns it.
        /// </summary>
        private UserControl _CurrentSimulationsControl;

        private lanveNiaFreigabesimulation _FreigabeSimulationsControl;

        private lanveNiaKapazitaetssimulation _KapazitaetssimulationsControl;

        private lanveNiaLueckensimulation _LueckenSimulationsControl;
        private SchedSimulationGanttManager _SchedSimulationGanttManager;
        private SchedSimulationGebirgeManager _SchedSimulationGebirgeManager;
        private SimulationParameterHolderObject _SimulationParameterHolder;
        private lanveNiaTerminsimulation _TerminsimulationsControl;
        private lanveNiaVerteilungssimulation _VerteilungssimulationsControl;

        private lanveNiaZusammenfassungssimulation _ZusammenfassungSimulationsControl;
        /// <summary>
        /// Output target for AusgabeText. It may stay null, and then anything written to
        /// AusgabeText is dropped.
        /// </summary>
        public TextBox AusgabeTextBox;

        /// <summary>
        /// Write-only. Each assignment is appended as it is, with no newline added, so callers must
        /// supply their own line breaks.
        /// </summary>
        public string AusgabeText
        {
            set
            {
                if (AusgabeTextBox != null) AusgabeTextBox.AppendText(value);
            }
        }

        public UserControl CurrentSimulationsControl
        {
            // The first read creates an empty UserControl. Setting null makes the next read create
            // a new one instead of returning null.
            get { return _CurrentSimulationsControl ?? (_CurrentSimulationsControl = new UserControl()); }
            set { _CurrentSimulationsControl = value; }
        }

        public lanveNiaFreigabesimulation FreigabeSimulationsControl
        {
            get { return _FreigabeSimulationsControl ?? (_FreigabeSimulationsControl = new lanveNiaFreigabesimulation()); }
            set { _FreigabeSimulationsControl = value; }
        }

        public lanveNiaKapazitaetssimulation KapazitaetssimulationsControl
        {
            get { return _KapazitaetssimulationsControl ?? (_KapazitaetssimulationsControl = new lanveNiaKapazitaetssimulation()); }
            set { _KapazitaetssimulationsControl = value; }
        }

        public lanveNiaLueckensimulation LueckenSimulationsControl
        {
            get { return _LueckenSimulationsControl ?? (_LueckenSimulationsControl = new lanveNiaLueckensimulation()); }
            set { _LueckenSimulationsControl = value; }
        }

        public SchedSimulationGanttManager SchedSimulationGanttManager
        {
            // Passes this instance to the new manager, so it is tied to this manager and not to a
            // separate one.
            get { return _SchedSimulationGanttManager ?? (_SchedSimulationGanttManager = new SchedSimulationGanttManager(this)); }
            set { _SchedSimulationGanttManager = value; }
        }

        public SchedSimulationGebirgeManager SchedSimulationGebirgeManager
        {
            // As with the Gantt manager, this instance is handed to the constructor on first
            // access.
            get { return _SchedSimulationGebirgeManager ?? (_SchedSimulationGebirgeManager = new SchedSimulationGebirgeManager(this)); }
            set { _SchedSimulationGebirgeManager = value; }
        }

        public SimulationParameterHolderObject SimulationParameterHolder
        {
            // Created empty on first read. A value assigned through the setter replaces it for
            // every later reader of this property.
            get { return _SimulationParameterHolder ?? (_SimulationParameterHolder = new SimulationParameterHolderObject()); }
            set { _SimulationParameterHolder = value; }
        }

        public lanveNiaTerminsimulation TerminsimulationsControl
        {
            get { return _TerminsimulationsControl ?? (_TerminsimulationsControl = new lanveNiaTerminsimulation()); }
            set { _TerminsimulationsControl = value; }
        }

        public lanveNiaVerteilungssimulation VerteilungssimulationsControl
        {
            get { return _VerteilungssimulationsControl ?? (_VerteilungssimulationsControl = new lanveNiaVerteilungssimulation()); }
            set { _VerteilungssimulationsControl = value; }
        }

        public lanveNiaZusammenfassungssimulation ZusammenfassungSimulationsControl
        {
            get { return _ZusammenfassungSimulationsControl ?? (_ZusammenfassungSimulationsControl = new lanveNiaZusammenfassungssimulation()); }
            set { _ZusammenfassungSimulationsControl = value; }
        }
    }
}
