using System;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    /// <summary>
    /// Neuerungen (Tipps und Tricks): zeigt die Seite tippstricks.html des Einstellungsordners, die nach einem
    /// Update beim ersten Start erscheint; das lässt sich hier abstellen (ReleaseNotesUnterdruecken).
    /// </summary>
    public class tippstricks : lanveNiaMetroForm
    {
        /// <summary>Der Pfad wird gebildet wie beim Start, der die Seite zum ersten Lauf nach einem Update prüft.</summary>
        public static string Seite => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet") + @"\tippstricks.html";

        public tippstricks()
        {
            Name = "tippstricks";
            Text = "Neuerungen";
            Width = 800;
            Height = 600;
            var xAnzeige = new lanveNiaDokumentAnzeige { Dock = DockStyle.Fill };
            var xNichtMehr = new CheckBox { Text = "Neuerungen beim Start nach einem Update nicht mehr anzeigen", Dock = DockStyle.Bottom, Checked = SettingsHelper.ExtSetting.ReleaseNotesUnterdruecken };
            xNichtMehr.CheckedChanged += (xS, xE) => SettingsHelper.ExtSetting.ReleaseNotesUnterdruecken = xNichtMehr.Checked;
            Controls.Add(xAnzeige);
            Controls.Add(xNichtMehr);
            if (File.Exists(Seite)) xAnzeige.Zeige(Seite);
            else xAnzeige.ZeigeText("Zu dieser Version liegen keine Neuerungen vor.");
        }
    }
}
