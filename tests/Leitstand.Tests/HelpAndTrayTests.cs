/*
 * Clicks entries of the help menu and of the tray icon menu of the shared main window and reads
 * the windows they open. Modal windows are read and closed through Lesen, which is set up before
 * the click that opens them. Owned windows, the release-notes setting and the temporary tutorials
 * folder are put back in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Notification;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>Help menu (licence, update, tutorials, news, quick viewer), the tray icon menu of the main window and its tray popups.</summary>
    public class HelpAndTrayTests : IClassFixture<Hauptfenster>
    {
        readonly GrafRessource _Form;

        public HelpAndTrayTests(Hauptfenster xFenster) => _Form = xFenster.Form;

        /// <summary>
        /// Clicks a menu entry of the main form, given by its item name.
        /// </summary>
        void Klick(string xEintrag) => Bedienung.Klick(_Form, xEintrag);

        // Reads the next modal window once it is up, then closes it.
        static void Lesen(Action<Form> xLesen) => Antworten(xF =>
        {
            xLesen(xF);
            xF.Close();
        });

        [Fact]
        public void LicenceInfoShowsNeitherCustomerNorExpiryWithoutLicence()
        {
            string lText = null;
            // Set up before the click, since the licence window is modal and the click returns
            // only after it is closed.
            Lesen(xF => lText = Feld<TextBox>(xF, "txtLicenseText").Text);
            Klick("lizenzierungToolStripMenuItem");
            Assert.False(ubLicenseManager.IsLicensed);
            // Without a licence, the licence text box stays empty.
            Assert.Equal(string.Empty, lText);
        }

        [Fact]
        public void ManualUpdateReportsThatNoCheckIsPossibleOutsideClickOnce()
        {
            (string, string, bool, string) lStand = default;
            Lesen(xF => lStand = (Feld<Control>(xF, "lblAktVersion").Text, Feld<Control>(xF, "lblVerfuegVersion").Text, Feld<Button>(xF, "cmdStartUpdate").Enabled, Feld<TextBox>(xF, "txtStatusInfo").Text));
            Klick("updateToolStripMenuItem");
            // Both version labels show n/a and the update button is disabled.
            Assert.Equal(("n/a", "n/a", false), (lStand.Item1, lStand.Item2, lStand.Item3));
            Assert.EndsWith(TextRessource.UpdatepruefungKonnteNichtDurchgefuehrtWerdenBitteSpaeterErneutVersuchen, lStand.Item4);
        }

        [Fact]
        public void TutorialsNewsAndQuickViewerOpenOnceBesideTheMainWindow()
        {
            // A Tutorials folder under the program folder holding one document, so the tutorials
            // window has exactly one to list. The folder is deleted in finally.
            var lOrdner = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tutorials")).FullName;
            File.WriteAllText(Path.Combine(lOrdner, "Einstieg.txt"), "Erste Schritte");
            var lUnterdruecken = SettingsHelper.ExtSetting.ReleaseNotesUnterdruecken;
            try
            {
                foreach (var lEintrag in new[] { "tutorialsToolStripMenuItem", "neuerungenToolStripMenuItemNeuerungen", "dokumentenQuickviewerToolStripMenuItem" })
                {
                    // Each entry is clicked twice, and the asserts then require exactly one owned
                    // window of each kind.
                    Klick(lEintrag);
                    Klick(lEintrag);
                }
                Assert.Equal(new[] { Path.Combine(lOrdner, "Einstieg.txt") }, Assert.Single(_Form.OwnedForms.OfType<lanveNiaTutorials>()).Dokumente);
                Assert.Same(SchedMainManager.DocViewer, Assert.Single(_Form.OwnedForms.OfType<lanveNiaDocViewer>()));
                // Toggling the checkbox must write the release-notes setting at once.
                Assert.Single(_Form.OwnedForms.OfType<tippstricks>()).Controls.OfType<CheckBox>().Single().Checked = !lUnterdruecken;
                Assert.Equal(!lUnterdruecken, SettingsHelper.ExtSetting.ReleaseNotesUnterdruecken);
            }
            finally
            {
                // The setting and the open windows are put back for the other tests, even if an
                // assert fails.
                SettingsHelper.ExtSetting.ReleaseNotesUnterdruecken = lUnterdruecken;
                _Form.OwnedForms.Where(xF => xF is lanveNiaTutorials || xF is tippstricks || xF is lanveNiaDocViewer).ToList().ForEach(xF => xF.Close());
                Directory.Delete(lOrdner, true);
            }
        }

        [Fact]
        public void SecondRtfTrayPopupStacksAboveTheFirst()
        {
            var lErste = new lanveNiaTrayRTFNotificationForm("BDE-Meldung", @"{\rtf1 Maschine 110 ruestet}", null, false);
            var lZweite = new lanveNiaTrayRTFNotificationForm("BDE-Meldung", @"{\rtf1 Maschine 120 ruestet}", null, false);
            try
            {
                // The second popup sits its own height plus 5 above the first. If the first has
                // Top 900 and the second is 120 high, the second's Top is 775.
                Assert.Equal(lErste.Top - lZweite.Height - 5, lZweite.Top);
            }
            finally
            {
                lZweite.Close();
                lErste.Close();
            }
        }

        [Fact]
        public void TrayMenuShowsTheWindowAndRefreshesTheErpData()
        {
            ToolStripItem Eintrag(string xText) => SchedMainManager.RefNotifyIcon.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(xF => xF.Text == xText);
            // Hidden first, so the menu entry has to show the window again.
            _Form.Hide();
            Eintrag("Graf. Ressourcenplan. anzeigen").PerformClick();
            Assert.True(_Form.Visible);

            // Changes the stock of A-2000 directly in the ERP table; the refresh entry must bring
            // the 7 into LagerList.
            Ausfuehren("UPDATE lager SET lagbest = 7, aend_datum = DATE(), aendstamp = '999999999999' WHERE artnr = 'A-2000'");
            Eintrag("MDE / BDE aktualisieren").PerformClick();
            Assert.Equal(7m, DataStoreManager.LagerList.Single(xF => xF.Artnr == "A-2000").Lagbest);
        }
    }
}
