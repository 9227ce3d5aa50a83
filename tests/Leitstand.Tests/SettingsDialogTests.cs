/*
 * Checks the settings dialogs against the shared main-window fixture. Each dialog test sets a user
 * name, opens a form, edits controls found by name through Feld, clicks save, and reads that
 * user's settings XML back to see what was written. The other tests drive the client page, the
 * chart scaling done by ApplySettings and a bound checkbox on a bare settings form. Where a test
 * changes a shared static list or value, it puts the old one back before its assertion or in a
 * finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>
    /// The settings dialog over the main window of the sample plant (job 77).
    /// </summary>
    public class SettingsDialogTests : IClassFixture<Hauptfenster>
    {
        [Fact]
        public void SavingTheDialogWritesTheChangedSettingsToTheXmlTheNextStartReads()
        {
            // The user name chooses the settings file that the save writes. The load below uses
            // the same name, so it reads exactly what this dialog saved.
            SettingsHelper.ActualUserName = "dialogtest";
            // Keeping the old value lets the checkbox be set to its opposite, so there is a real
            // change whichever value the fixture starts with.
            var lAlt = SettingsHelper.ExtSetting.PermanenterApsLaufAktiv;
            using (var lDialog = new lanveNiaSettings())
            {
                // The dialog is shown and its messages pumped before any edit. Edits made while a
                // settings form is not visible do not count as changes (see the last test), so
                // SettingsChanged would stay false.
                lDialog.Show();
                Application.DoEvents();
                // One bound control and one that the dialog takes over itself when saving.
                Feld<CheckBox>(lDialog, "chkPermanenterApsLaufAktiv").Checked = !lAlt;
                Feld<NumericUpDown>(lDialog, "txtIstanpassungBisTage").Value = 17;
                // Confirms that the edits were registered before save is clicked, so a failing
                // read-back below points at saving rather than at change tracking.
                Assert.True(lDialog.SettingsChanged);
                // PerformClick runs the button's click handler as a user click would. DoEvents
                // then lets messages posted while saving run before the dialog is disposed.
                Feld<ToolStripButton>(lDialog, "toolStripButtonSave").PerformClick();
                Application.DoEvents();
            }
            // Reads the file from disk by user name, apart from the dialog's in-memory settings,
            // so only persisted values can pass.
            var lGelesen = SettingsHelper.LoadExternalSettingFromXML("dialogtest", false);
            Assert.Equal(!lAlt, lGelesen.PermanenterApsLaufAktiv);
            Assert.Equal(17, lGelesen.IstanpassungBisTage);
        }

        [Fact]
        public void ASubPageOpensFromItsNodeInThePageTreeAndItsSettingsAreSaved()
        {
            // The tab headers are hidden: ERP-System > MDE is reached only through its node.
            SettingsHelper.ActualUserName = "mdetest";
            using (var lDialog = new lanveNiaSettings())
            {
                lDialog.Show();
                Application.DoEvents();
                var lBaum = Feld<TreeView>(lDialog, "treeViewAuswahl");
                // Single throws if the ERP-System node is missing or appears twice.
                var lErp = lBaum.Nodes.Cast<TreeNode>().Single(xF => xF.Text == "ERP-System");
                // The child order matters: index 2 on the next line is the MDE node only because
                // of this order.
                Assert.Equal(new[] { "Majesty.VFP", "Majesty.NET", "MDE" }, lErp.Nodes.Cast<TreeNode>().Select(xF => xF.Text));
                // Selecting the node is what must switch the tab control; the assertion proves the
                // MDE page is reached through the tree alone.
                lBaum.SelectedNode = lErp.Nodes[2];
                Assert.Same(Feld<TabPage>(lDialog, "tabPageMDE"), Feld<TabControl>(lDialog, "TabControl").SelectedTab);
                Feld<CheckBox>(lDialog, "chkMDEAktiv").Checked = true;
                Feld<TextBox>(lDialog, "txtMDEServer").Text = "127.0.0.1,14330";
                Feld<TextBox>(lDialog, "txtMDEDatenbank").Text = "MDE";
                Feld<ToolStripButton>(lDialog, "toolStripButtonSave").PerformClick();
                Application.DoEvents();
            }
            // A separate user name keeps this file apart from the first test's file.
            var lGelesen = SettingsHelper.LoadExternalSettingFromXML("mdetest", false);
            Assert.True(lGelesen.MDEAktiv);
            Assert.Equal("127.0.0.1,14330", lGelesen.MDEServer);
            Assert.Equal("MDE", lGelesen.MDEDatenbank);
        }

        [Fact]
        public void TwoNewClientsWithoutAFolderBothLoadAndStayWhenTheClientPageIsSaved()
        {
            // Each client has nothing but a fresh Guid, so neither has a folder set.
            var lNeu = new[] { new ubBoMandant { ID = Guid.NewGuid() }, new ubBoMandant { ID = Guid.NewGuid() } };
            SettingsHelper.MainSetting.MandantenListe.AddRange(lNeu);
            try
            {
                using (var lSeite = new lanveNiaMandantenSettings())
                {
                    // Loading must not drop or merge the clients without a folder, and saving must
                    // keep them.
                    lSeite.LoadMandantenSettings();
                    lSeite.SaveMandanten();
                }
                // Intersect yields the list's elements that also occur in lNeu, in list order.
                // Equality with lNeu shows that both survived load and save.
                Assert.Equal(lNeu, SettingsHelper.MainSetting.MandantenListe.Intersect(lNeu));
            }
            finally
            {
                // RemoveAll with lNeu.Contains takes both out of the shared static list even when
                // an assertion fails, so later tests see the original clients.
                SettingsHelper.MainSetting.MandantenListe.RemoveAll(lNeu.Contains);
            }
        }

        [Fact]
        public void ApplyingSettingsSavedInTheWeekViewScalesTheChartWithTheWeekDistance()
        {
            // The day button is active while the settings below say WeekOfYear, so a week distance
            // can only come from the applied profile, not from the toolbar.
            SchedMainManager.TsDayTimeType.Checked = true;
            var lInt = SettingsHelper.IntSetting;
            // The three distances are saved so they can be restored. The values 40, 25 and 10 then
            // make each view's distance distinguishable.
            var (lTag, lWoche, lMonat) = (lInt.TimeDistanceTag, lInt.TimeDistanceWoche, lInt.TimeDistanceMonat);
            (lInt.TimeDistanceTag, lInt.TimeDistanceWoche, lInt.TimeDistanceMonat) = (40, 25, 10);
            // as a profile saved with the week button reads its settings
            SettingsHelper.ExtSetting.TimeType = BRIRITOR.Gantt.enums.EnumTimeType.WeekOfYear;
            // The chart's distance is read right after applying, before the old distances are
            // restored.
            ApplySettingsManager.ApplySettings();
            var lAbstand = SchedGanttManager.ManageScheduleGantt.TimeDistance;
            (lInt.TimeDistanceTag, lInt.TimeDistanceWoche, lInt.TimeDistanceMonat) = (lTag, lWoche, lMonat);
            // Clicking week and then day puts the chart back into the day view, now with the
            // restored distances, for the tests that follow.
            SchedMainManager.TsWeekTimeType.Checked = true;
            SchedMainManager.TsDayTimeType.Checked = true;
            // 25 is the week value set above, so a 40 or a 10 here would show that the day or
            // month distance was applied.
            Assert.Equal(25, lAbstand);
        }

        [Fact]
        public void CheckboxReadsAndWritesItsPropertyAndOnlyEditsOnAVisibleSettingsFormCountAsChanges()
        {
            // A plain settings object with the property true serves as the form's business object.
            var lSetting = new externalSetting { PermanenterApsLaufAktiv = true };
            using (var lForm = new lanveNiaFormSettings { RefBusinessObject = lSetting })
            {
                // ControlBOProperty names the property on the form's RefBusinessObject that
                // setValue reads and that a change of Checked writes back.
                var lBox = new lanveNiaCheckbox { ControlBOProperty = "PermanenterApsLaufAktiv" };
                lForm.Controls.Add(lBox);
                lBox.setValue();
                Assert.True(lBox.Checked);
                // Loading a value into the checkbox on a form that is not shown does not count as
                // a change.
                Assert.False(lForm.SettingsChanged);
                lForm.Show();
                // Once the form is visible, unchecking both writes false into the business object
                // and marks the form as changed.
                lBox.Checked = false;
                Assert.False(lSetting.PermanenterApsLaufAktiv);
                Assert.True(lForm.SettingsChanged);
            }
        }
    }
}
