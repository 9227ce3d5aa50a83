using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Schichtplaner im eigenen Fenster: links die Schichten der Kostenstellen mit Schichtplanung, rechts das
    /// Personal der Kostenstelle der gewählten Schicht. "Einteilen" (oder Doppelklick) teilt die gewählte
    /// Person ein, "Austragen" nimmt die Einteilung zurück; beides wird sofort gespeichert.
    /// </summary>
    public class lanveNiaSchichtplaner : lanveNiaMetroForm
    {
        private readonly GanttControl _Grafik = SchedSchichtplanerManager.NeueGrafik();
        private readonly ListBox _Personal = new ListBox { Dock = DockStyle.Fill, FormattingEnabled = true };
        private readonly Label _Schicht = new Label { Dock = DockStyle.Top, Height = 40, Text = "Bitte eine Schicht wählen." };
        private readonly ToolStripButton _Einteilen = new ToolStripButton("Einteilen") { Enabled = false };
        private readonly ToolStripButton _Austragen = new ToolStripButton("Austragen") { Enabled = false };
        private ubBoKostst _Kostst;
        private BOTerminierungKalenderPositionen _Position;

        public lanveNiaSchichtplaner()
        {
            Name = "lanveNiaSchichtplaner";
            Text = "Schichtplaner";
            Width = 1100;
            Height = 600;
            var xTeiler = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel2 };
            var xLeiste = new ToolStrip();
            xLeiste.Items.AddRange(new ToolStripItem[] { _Einteilen, _Austragen, new ToolStripButton("Aktualisieren", null, (xS, xE) => Neuladen()) });
            _Grafik.Dock = DockStyle.Fill;
            xTeiler.Panel1.Controls.Add(_Grafik);
            xTeiler.Panel2.Controls.Add(_Personal);
            // Added after the list so it docks first and takes the top, leaving the rest to the
            // list. The toolstrip below is added last for the same reason.
            xTeiler.Panel2.Controls.Add(_Schicht);
            Controls.Add(xTeiler);
            Controls.Add(xLeiste);
            // Split width is only known after the first layout. Panel2 is fixed, so the list keeps
            // about 250 px on resize, and the chart keeps at least 100 px.
            Shown += (xS, xE) => xTeiler.SplitterDistance = Math.Max(100, xTeiler.Width - 250);

            _Grafik.TimebarClicked += GrafikTimebarClicked;
            _Personal.Format += (xS, xE) => xE.Value = SchedSchichtplanerManager.Name((ubBoPersonal)xE.ListItem);
            _Personal.SelectedIndexChanged += (xS, xE) => _Einteilen.Enabled = _Position != null && _Personal.SelectedItem != null;
            _Personal.DoubleClick += (xS, xE) => Einteilen(_Personal.SelectedItem as ubBoPersonal);
            _Einteilen.Click += (xS, xE) => Einteilen(_Personal.SelectedItem as ubBoPersonal);
            // Passing null to Zuordnen clears the assignment.
            _Austragen.Click += (xS, xE) => Einteilen(null);
            Neuladen();
            _Grafik.ScrollToDateTime(DateTime.Today);
        }

        private void Neuladen() => SchedSchichtplanerManager.LoadBalken(_Grafik);

        private void GrafikTimebarClicked(object xSender, EventArgs xE)
        {
            var xBalken = (xE as TimebarClickedEventArgs)?.TimebarItem;
            _Position = xBalken?.Tag as BOTerminierungKalenderPositionen;
            _Kostst = (xBalken?.Ressource as ubDbiKostst)?.ItemKostst;
            // Both fields are overwritten even on this early return, so after clicking an unusable
            // bar Einteilen does nothing.
            if (_Position == null || _Kostst == null) return;
            ZeigeSchicht();
            _Personal.DataSource = SchedSchichtplanerManager.Personal(_Kostst);
            // Preselects the person already assigned. With no match, including Person1 == 0,
            // nothing is selected. This assumes Personal returns a List<ubBoPersonal>.
            _Personal.SelectedItem = ((System.Collections.Generic.List<ubBoPersonal>)_Personal.DataSource).FirstOrDefault(xF => xF.Persnr == _Position.Person1);
            // Removing an assignment only makes sense when Person1 is set.
            _Austragen.Enabled = _Position.Person1 != 0 && !SchedMainManager.NurLeseZugriff;
            _Einteilen.Enabled = _Personal.SelectedItem != null && !SchedMainManager.NurLeseZugriff;
        }

        private void ZeigeSchicht() =>
            _Schicht.Text = $"{_Kostst.KoststID} {_Kostst.Bezeichnung1}{Environment.NewLine}{_Position.Beginn:ddd dd.MM.yyyy} Schicht {_Position.Schicht.Schichtnr}: {SchedSchichtplanerManager.Besetzung(_Position)}";

        private void Einteilen(ubBoPersonal xPersonal)
        {
            // Read-only access and Mannlos shifts are rechecked here because the buttons can be
            // enabled without them.
            if (_Position == null || _Kostst == null || SchedMainManager.NurLeseZugriff || _Position.Schicht.Mannlos) return;
            SchedSchichtplanerManager.Zuordnen(_Kostst, _Position, xPersonal);
            // The staffing shown in the label has changed.
            ZeigeSchicht();
            _Austragen.Enabled = _Position.Person1 != 0;
            Neuladen();
        }
    }
}
