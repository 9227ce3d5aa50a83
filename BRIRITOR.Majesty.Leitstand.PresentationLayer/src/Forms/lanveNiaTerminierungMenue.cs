using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Terminierungsmenü der Schnellleiste für die zuletzt in der Planungstafel angeklickte Kostengruppe oder
    /// Kostenstelle: IST-Anpassung, Konsistenzautomatik, Terminierung der Maschine und Maschinenliste.
    /// </summary>
    public class lanveNiaTerminierungMenue : lanveNiaMetroForm
    {
        public lanveNiaTerminierungMenue()
        {
            // The clicked cost centre takes precedence over the cost group. If neither was
            // clicked, the name is null and the title ends after "Terminierung ".
            var xName = SchedGanttManager.ClickedKostst?.ItemKostst.KoststID ?? SchedGanttManager.ClickedKostgru?.ItemKostgru.KostgruID;
            Text = $"Terminierung {xName}";
            ClientSize = new Size(240, 170);
            var xLeiste = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10, 60, 10, 10) };
            Controls.Add(xLeiste);

            // Write access is off in read-only mode, and also in full-screen mode when
            // FullscreenReadonly is set. It enables the first three buttons.
            var xSchreibend = !SchedMainManager.NurLeseZugriff && !(SchedMainManager.InFullScreenMode && SettingsHelper.ExtSetting.FullscreenReadonly);
            // IST adjustment is also blocked for any profile listed in ISTAnpassungVerhindern.
            Knopf(xLeiste, TextRessource.IstAnpassung, SchedGanttManager.TsMenuItemIstAnpassungClick,
                xSchreibend && SettingsHelper.BerechtigungenSetting.ISTAnpassungVerhindern.IndexOf(SchedMainManager.CurrentProfile) < 0);
            Knopf(xLeiste, TextRessource.Konsistenzautomatik, SchedGanttManager.TsMenuItemKonsistenzautomatikClick, xSchreibend);
            Knopf(xLeiste, "Terminierung", SchedGanttManager.TsMenuItemTerminierungClick, xSchreibend);
            // The machine list is always enabled. It reads the clicked items when the button is
            // clicked, not when the menu is built.
            Knopf(xLeiste, TextRessource.Maschinenliste,
                (xS, xE) => SchedGanttManager.Arbeitsvorratsliste(SchedGanttManager.ClickedKostgru, SchedGanttManager.ClickedKostst, false, false), true);
        }

        private void Knopf(Control xLeiste, string xText, EventHandler xAktion, bool xErlaubt)
        {
            var xKnopf = new Button { Text = xText, Width = 210, Enabled = xErlaubt };
            xKnopf.Click += (xS, xE) =>
            {
                // The menu closes before the action runs, so whatever the action opens is never
                // covered by this menu.
                Close();
                xAktion(xS, xE);
            };
            xLeiste.Controls.Add(xKnopf);
        }
    }
}
