using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls.SimulationsControls
{
    /// <summary>Szenario der Simulation: oben die Beschreibung, darunter die Parameter des Szenarios.</summary>
    public abstract class lanveNiaSimulationsControl : UserControl
    {
        protected readonly FlowLayoutPanel Parameter = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

        protected lanveNiaSimulationsControl(string xBeschreibung)
        {
            // The fill panel is added before the label, so the label docks at the top and the
            // panel takes the space below.
            Controls.Add(Parameter);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 60, Text = xBeschreibung });
        }
    }

    /// <summary>Verteilt (Aufteilung) oder teilt zu (Zuteilung) die Arbeitsgänge auf die gewählten Maschinen.</summary>
    public class lanveNiaVerteilungssimulation : lanveNiaSimulationsControl
    {
        private readonly RadioButton _Aufteilung = new RadioButton { Text = "Aufteilung: Arbeitsgänge auf die jeweils zuerst freie Maschine verteilen", AutoSize = true, Checked = true };

        public lanveNiaVerteilungssimulation() : base("Verteilungs-/Zuteilungssimulation: die Arbeitsgänge der gewählten Maschinen werden neu auf diese Maschinen verteilt.")
        {
            Parameter.Controls.Add(_Aufteilung);
            Parameter.Controls.Add(new RadioButton { Text = "Zuteilung: jeder Arbeitsgang auf die erste Maschine der Gruppe ohne Überschneidung", AutoSize = true });
        }

        /// <summary>
        /// Both buttons share the panel and so exclude each other; with the first unchecked, the
        /// second one is set.
        /// </summary>
        public ubEnumSimulationZuteilungAufteilung ZuteilungAufteilung =>
            _Aufteilung.Checked ? ubEnumSimulationZuteilungAufteilung.Aufteilung : ubEnumSimulationZuteilungAufteilung.Zuteilung;
    }

    /// <summary>Terminiert die Arbeitsgänge jeder Maschine lückenlos hintereinander, mit einem Abstand in Minuten.</summary>
    public class lanveNiaLueckensimulation : lanveNiaSimulationsControl
    {
        /// <summary>
        /// The minimum stays 0; the maximum of 10080 minutes is one week (7 × 24 × 60).
        /// </summary>
        private readonly NumericUpDown _Abstand = new NumericUpDown { Maximum = 10080, Width = 80 };

        public lanveNiaLueckensimulation() : base("Lückensimulation: die Arbeitsgänge jeder gewählten Maschine werden ohne Lücken hintereinander geplant.")
        {
            Parameter.Controls.Add(new Label { Text = "Abstand zwischen den Arbeitsgängen (Minuten)", AutoSize = true });
            Parameter.Controls.Add(_Abstand);
        }

        public decimal LueckenAbstand => _Abstand.Value;
    }

    public class lanveNiaTerminsimulation : lanveNiaSimulationsControl
    {
        public lanveNiaTerminsimulation() : base("Terminsimulation: jeder Arbeitsgang wird rückwärts vom Liefertermin (sonst Wunschtermin) seines Betriebsauftrags geplant.")
        {
        }
    }

    public class lanveNiaFreigabesimulation : lanveNiaSimulationsControl
    {
        public lanveNiaFreigabesimulation() : base("Freigabesimulation: wie die Lückensimulation, freigegebene Arbeitsgänge werden aber vor den übrigen geplant.")
        {
        }
    }

    /// <summary>Fasst Arbeitsgänge der Maschinen zusammen; die Reihenfolge der Zusammenfassungsarten ist ihre Priorität.</summary>
    public class lanveNiaZusammenfassungssimulation : lanveNiaSimulationsControl
    {
        private readonly ListBox _Prioritaeten = new ListBox { Width = 300, Height = 90 };

        public lanveNiaZusammenfassungssimulation() : base("Zusammenfassungssimulation: Arbeitsgänge gleicher Fertigungsartikel, gleicher Stücklistenartikel oder desselben Auftrags werden hintereinander geplant.")
        {
            Parameter.Controls.Add(new Label { Text = "Priorität der Zusammenfassung", AutoSize = true });
            Parameter.Controls.Add(_Prioritaeten);
            Parameter.Controls.Add(new Button { Text = "Höher", AutoSize = true });
            Parameter.Controls.Add(new Button { Text = "Tiefer", AutoSize = true });
            // The buttons are found by position: label 0, list 1, Höher 2, Tiefer 3. Changing the
            // add order above breaks these handlers.
            Parameter.Controls[2].Click += (xS, xE) => Verschieben(-1);
            Parameter.Controls[3].Click += (xS, xE) => Verschieben(1);
            Anzeigen(0);
        }

        private void Anzeigen(int xAuswahl)
        {
            // Entries appear in the order of the settings list, each prefixed with its stored
            // priority number.
            _Prioritaeten.Items.Clear();
            foreach (var xPrio in SettingsHelper.IntSetting.SimulationsIntSetting.SimulationsZusammenfassungsPrioritaeten)
                _Prioritaeten.Items.Add($"{xPrio.Prioritaet}. {xPrio.ZusammenfassungsArt.GetEnumDescription()}");
            // On an empty list nothing is selected, so Verschieben then returns at once.
            if (_Prioritaeten.Items.Count > xAuswahl) _Prioritaeten.SelectedIndex = xAuswahl;
        }

        /// <summary>Tauscht die Priorität der gewählten Art mit der darüber (-1) oder darunter (+1).</summary>
        private void Verschieben(int xRichtung)
        {
            var xListe = SettingsHelper.IntSetting.SimulationsIntSetting.SimulationsZusammenfassungsPrioritaeten;
            int xAlt = _Prioritaeten.SelectedIndex, xNeu = xAlt + xRichtung;
            // Moves out of range are ignored: with three entries, index 0 going up or index 2
            // going down changes nothing.
            if (xAlt < 0 || xNeu < 0 || xNeu >= xListe.Count) return;
            // Only the Prioritaet values are exchanged, directly in the shared settings object;
            // the list itself keeps its order.
            var xTausch = xListe[xAlt].Prioritaet;
            xListe[xAlt].Prioritaet = xListe[xNeu].Prioritaet;
            xListe[xNeu].Prioritaet = xTausch;
            Anzeigen(xNeu);
        }
    }

    /// <summary>Plant die Arbeitsgänge der Maschinen mit einem anderen Kalender neu.</summary>
    public class lanveNiaKapazitaetssimulation : lanveNiaSimulationsControl
    {
        private readonly ComboBox _Kalender = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };

        public lanveNiaKapazitaetssimulation() : base("Kapazitätssimulation: die Arbeitsgänge der gewählten Maschinen werden vorwärts mit dem gewählten Kalender geplant.")
        {
            Parameter.Controls.Add(new Label { Text = "Kalender", AutoSize = true });
            Parameter.Controls.Add(_Kalender);
            // A null calendar list leaves the box empty; calendars are listed by name.
            foreach (var xKalender in (DataStoreManager.KalenderList ?? Enumerable.Empty<BOTerminierungKalender>().ToList()).OrderBy(xF => xF.KalenderName))
                _Kalender.Items.Add(xKalender);
            if (_Kalender.Items.Count > 0) _Kalender.SelectedIndex = 0;
        }

        /// <summary>
        /// Null when no calendar exists, since nothing is selected then.
        /// </summary>
        public BOTerminierungKalender SimulationsKalender => _Kalender.SelectedItem as BOTerminierungKalender;
    }
}
