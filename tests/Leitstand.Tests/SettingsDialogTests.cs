using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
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
            SettingsHelper.ActualUserName = "dialogtest";
            var lAlt = SettingsHelper.ExtSetting.PermanenterApsLaufAktiv;
            using (var lDialog = new lanveNiaSettings())
            {
                lDialog.Show();
                Application.DoEvents();
                // One bound control and one that the dialog takes over itself when saving.
                Feld<CheckBox>(lDialog, "chkPermanenterApsLaufAktiv").Checked = !lAlt;
                Feld<NumericUpDown>(lDialog, "txtIstanpassungBisTage").Value = 17;
                Assert.True(lDialog.SettingsChanged);
                Feld<ToolStripButton>(lDialog, "toolStripButtonSave").PerformClick();
                Application.DoEvents();
            }
            var lGelesen = SettingsHelper.LoadExternalSettingFromXML("dialogtest", false);
            Assert.Equal(!lAlt, lGelesen.PermanenterApsLaufAktiv);
            Assert.Equal(17, lGelesen.IstanpassungBisTage);
        }
    }

    public class SettingsCheckboxTests
    {
        [Fact]
        public void CheckboxReadsAndWritesItsPropertyAndOnlyEditsOnAVisibleSettingsFormCountAsChanges()
        {
            var lSetting = new externalSetting { PermanenterApsLaufAktiv = true };
            using (var lForm = new lanveNiaFormSettings { RefBusinessObject = lSetting })
            {
                var lBox = new lanveNiaCheckbox { ControlBOProperty = "PermanenterApsLaufAktiv" };
                lForm.Controls.Add(lBox);
                lBox.setValue();
                Assert.True(lBox.Checked);
                Assert.False(lForm.SettingsChanged);
                lForm.Show();
                lBox.Checked = false;
                Assert.False(lSetting.PermanenterApsLaufAktiv);
                Assert.True(lForm.SettingsChanged);
            }
        }
    }
}
