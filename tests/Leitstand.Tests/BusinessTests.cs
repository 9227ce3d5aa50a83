/*
 * Checks business logic without any UI: scheduling an operation over a machine shift calendar, ISO
 * calendar weeks, licence and seat counts, saving settings per profile, consumption sums and
 * tooltip formulas. All tests share the static settings in SettingsHelper, which the static
 * constructor sets to fresh defaults. Some tests also change static state in DataStoreManager and
 * ubLicenseManager. The Arbeitsgang helper builds one operation with one calendar each time it is
 * called, so a test can schedule a fresh copy more than once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BRIRITOR.Gantt.enums;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Terminierung.Enums;
using Xunit;

namespace Leitstand.Tests
{
    public class BusinessTests
    {
        /// <summary>
        /// The settings are static and read by the schedulers, so they must exist before any test
        /// builds an operation.
        /// </summary>
        static BusinessTests()
        {
            SettingsHelper.ExtSetting = new externalSetting();
            SettingsHelper.IntSetting = new internalSetting();
            SettingsHelper.MainSetting = new mainSetting();
        }

        // Machine M1 with the shift calendar FRUEH, 06:00-14:00 Monday 4 to Friday 8 March 2024;
        // one operation of 60 min setup + 100 x 3 min.
        static ubBoArbeitsgang Arbeitsgang()
        {
            // Each call replaces the global calendar list, so the operation always finds FRUEH
            // there.
            DataStoreManager.KalenderList = new List<BOTerminierungKalender> { TerminierungTests.Kalender() };
            var lBetauf = new ubBoBetauf { Betaufnr = 4711 };
            var lArbeitsgang = new ubBoArbeitsgang
            {
                ID = Guid.NewGuid(), Arbposnr = 10, BetaufItem = lBetauf, KalenderName = "FRUEH",
                KoststItem = new ubBoKostst { KoststID = "M1" }, Ruestzeit = 60, Stueckzeit = 3, Restmenge = 100
            };
            lBetauf.ArbgangListe.Add(lArbeitsgang);
            // The start and the end are both set, so forward scheduling can start from the start
            // and backward scheduling from the end.
            lArbeitsgang.StartTermin = new DateTime(2024, 3, 4, 6, 0, 0);
            lArbeitsgang.EndeTermin = new DateTime(2024, 3, 8, 14, 0, 0);
            return lArbeitsgang;
        }

        [Fact]
        public void OperationIsScheduledOverItsMachineCalendar()
        {
            // 60 minutes of setup and 100 pieces of 3 minutes each make 6 hours, so the end is
            // 12:00. Production starts at 07:00, after the setup.
            var lAg = Arbeitsgang();
            Assert.True(new TerminierungsManagerLeitstand(lAg).StartTerminierung());
            Assert.Equal(new DateTime(2024, 3, 4, 12, 0, 0), lAg.EndeTermin);
            Assert.Equal(new DateTime(2024, 3, 4, 7, 0, 0), lAg.TerminierungsDetail.FertigenStart);

            // Backwards from Friday 14:00; a smaller quantity shortens the production time.
            lAg = Arbeitsgang();
            // Backwards with 40 pieces: 120 minutes of production plus 60 of setup make 3 hours,
            // so the start is 3 hours before 14:00, at 11:00.
            Assert.True(new TerminierungsManagerLeitstand(lAg) { TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts, Restmenge = 40 }.StartTerminierung());
            Assert.Equal(new DateTime(2024, 3, 8, 14, 0, 0), lAg.EndeTermin);
            Assert.Equal(new DateTime(2024, 3, 8, 11, 0, 0), lAg.StartTermin);
        }

        [Fact]
        public void MissingCalendarIsReportedOnlyWhenAsked()
        {
            var lAg = Arbeitsgang();
            // The operation's calendar and the default calendar both get a name that is not in the
            // list, so there is no fallback calendar to use.
            lAg.KalenderName = "FEHLT";
            SettingsHelper.IntSetting.DefaultKalender = "FEHLT";
            var lManager = new TerminierungsManagerLeitstand(lAg);
            // With true, the failure is kept as an exception whose message names the order and the
            // position.
            Assert.False(lManager.StartTerminierung(true));
            Assert.Contains("4711 / Pos. 10", lManager.LeitstandMissingCalendarException.Message);

            // With false, no exception is kept and the end time stays unchanged.
            Assert.False(lManager.StartTerminierung(false));
            Assert.Null(lManager.LeitstandMissingCalendarException);
            Assert.Equal(new DateTime(2024, 3, 8, 14, 0, 0), lAg.EndeTermin);
        }

        [Fact]
        public void CalendarWeeksFollowIso8601()
        {
            // The last day of a year can fall in week 1 of the next year, and that week starts on
            // a Monday of the old year.
            var lWoche = new DateTime(2024, 12, 31).GetGermanCalendarWeek();
            Assert.Equal("01/2025", lWoche.ToString());
            Assert.Equal(lWoche, new DateTime(2025, 1, 5).GetGermanCalendarWeek());
            Assert.Equal(new DateTime(2024, 12, 30), lWoche.FirstDateOfWeekISO8601());
            // EachWeek yields each week from the first date to the last, with both ends included.
            Assert.Equal(new[] { "52/2024", "01/2025", "02/2025" }, new DateTime(2024, 12, 27).EachWeek(new DateTime(2025, 1, 6)).Select(xW => xW.ToString()));
        }

        [Fact]
        public void CalendarWeekTextGivesMondayStartAndFridayEnd()
        {
            // true gives the Monday at 00:00 of that week; false gives the Friday at 23:59:59.
            Assert.Equal(new DateTime(2024, 12, 30), BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools.DatumUmrechnungsManager.getDateTimeFromKW(true, "01/2025"));
            Assert.Equal(new DateTime(2025, 1, 3, 23, 59, 59), BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools.DatumUmrechnungsManager.getDateTimeFromKW(false, "01/2025"));
            // 1 January 2021 lies in week 53 of 2020, and its label reads back to that week
            Assert.Equal("53/2020", BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools.DatumUmrechnungsManager.getKWFromDateTime(new DateTime(2021, 1, 1)));
            Assert.Equal(new DateTime(2020, 12, 28), BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools.DatumUmrechnungsManager.getDateTimeFromKW(true, "53/2020"));
        }

        [Fact]
        public void LicenceWithoutOrWithForeignSignatureIsRefused()
        {
            // The same licence text is tried with three signature lines: none, one that is not
            // base64, and a 40-byte base64 value.
            const string lLizenz = "[Lizenz]\nKunde=Muster GmbH\nAblaufdatum=2099-12-31\nArbeitsplaetze=3\nSchichtplanung=J\n";
            foreach (var lSignatur in new[] { "", "Signatur=kein-base64\n", "Signatur=" + Convert.ToBase64String(new byte[40]) + "\n" })
            {
                // Each refused check must reset every licensed field, including those a valid
                // licence may have set before.
                ubLicenseManager.PruefeLizenz(lLizenz + lSignatur);
                Assert.False(ubLicenseManager.IsLicensed);
                Assert.Null(ubLicenseManager.CustormerName);
                Assert.Equal(0, ubLicenseManager.LicenseSlots);
                Assert.False(ubLicenseManager.LeitstandSchichtplanungAktiviert());
            }
        }

        [Fact]
        public void ActiveSeatsAreTheRecentHeartbeatsOfOtherProfiles()
        {
            // The seat heartbeats are read from the folder LeitstandDotNetSettings, which sits
            // beside the data source path in its parent folder.
            var lOrdner = Path.Combine(Path.GetTempPath(), "hb-lizenz-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(lOrdner, "LeitstandDotNetSettings"));
            SettingsHelper.MainSetting.CurrentDBFSID = "A1";
            SettingsHelper.MainSetting.CurrentDataSourcePath = Path.Combine(lOrdner, "A1");
            SettingsHelper.ActualUserName = "ich";
            // Each profile's heartbeat is a file named after the profile that holds the Ticks of
            // its last sign of life.
            void Schreibe(string xProfil, DateTime xZeit) => File.WriteAllText(Path.Combine(lOrdner, "LeitstandDotNetSettings", xProfil + ".ini"), xZeit.Ticks.ToString());
            Schreibe("ich", DateTime.Now);
            Schreibe("anna", DateTime.Now.AddMinutes(-1));
            Schreibe("bernd", DateTime.Now.AddHours(-2));
            // The own profile is not counted, and the heartbeat from two hours ago is too old, so
            // only the one from a minute ago counts.
            Assert.Equal(1, ubLicenseManager.LoadActiveUserSlots());
        }

        [Fact]
        public void SettingsAreSavedAndReadBackPerProfile()
        {
            // A unique client ID keeps the settings files apart from other runs.
            var lMandant = "T" + Guid.NewGuid().ToString("N");
            var lOrdner = Path.Combine(Path.GetTempPath(), lMandant);
            Directory.CreateDirectory(lOrdner);
            SettingsHelper.MainSetting.CurrentDBFSID = lMandant;
            SettingsHelper.MainSetting.CurrentDataSourcePath = Path.Combine(lOrdner, lMandant);
            SettingsHelper.ActualUserName = "meier";
            SettingsHelper.ExtSetting = new externalSetting { ZeitHorizontMonateZukunft = 7, TimeType = EnumTimeType.Weeks, HiddenKostst = { "M1" } };
            SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben = true;
            SettingsHelper.BerechtigungenSetting = new BerechtigungenSettings { NurLesezugriffListe = { "gast" } };

            // The static settings are cleared after saving, so the values checked below can only
            // come from the saved files.
            Assert.True(SettingsHelper.SetExternalSetting2XML(false));
            Assert.True(SettingsHelper.SetBerechtigungenSettings2XML());
            SettingsHelper.ExtSetting = null;
            SettingsHelper.BerechtigungenSetting = null;

            var lExt = SettingsHelper.LoadExternalSettingFromXML("meier", false);
            // DefaultSettings is false, which shows the values came from the saved file and not
            // from the defaults.
            Assert.False(SettingsHelper.DefaultSettings);
            Assert.Equal(7, lExt.ZeitHorizontMonateZukunft);
            Assert.Equal(EnumTimeType.Weeks, lExt.TimeType);
            Assert.Equal(new[] { "M1" }, lExt.HiddenKostst);
            Assert.True(lExt.ApsSettings.FixierungAufheben);
            Assert.Equal(new[] { "gast" }, SettingsHelper.LoadBerechtigungenSettingsFromXML().NurLesezugriffListe);

            // Another profile has no file of its own and starts from the defaults.
            Assert.Equal(12, SettingsHelper.LoadExternalSettingFromXML("schulz", false).ZeitHorizontMonateZukunft);
        }

        [Fact]
        public void DistributeLoadKeepsTheLocalSettingsOfAProfileWithoutSharedFile()
        {
            // No shared file is created under the data source path; only the local files in
            // application data exist.
            var lMandant = "T" + Guid.NewGuid().ToString("N");
            SettingsHelper.MainSetting.CurrentDBFSID = lMandant;
            SettingsHelper.MainSetting.CurrentDataSourcePath = Path.Combine(Path.GetTempPath(), lMandant, lMandant);
            // {0} is filled with Extsettings or Intsettings to give the two local file names.
            var lLokal = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LeitstandDotNet", "lanveNia{0}" + lMandant + ".xml");
            Directory.CreateDirectory(Path.GetDirectoryName(lLokal));
            using (var lWriter = new StreamWriter(string.Format(lLokal, "Extsettings")))
                new XmlSerializer(typeof(externalSetting)).Serialize(lWriter, new externalSetting { ZeitHorizontMonateZukunft = 7 });
            using (var lWriter = new StreamWriter(string.Format(lLokal, "Intsettings")))
                new XmlSerializer(typeof(internalSetting)).Serialize(lWriter, new internalSetting());

            // With true and no shared file, loading returns the local value 7 and not the default
            // 12.
            Assert.Equal(7, SettingsHelper.LoadExternalSettingFromXML("lokal", true).ZeitHorizontMonateZukunft);
            SettingsHelper.LoadInternalSettingFromXML("lokal", true);
            // The local files must still be there after loading.
            Assert.True(File.Exists(string.Format(lLokal, "Extsettings")));
            Assert.True(File.Exists(string.Format(lLokal, "Intsettings")));
        }

        [Fact]
        public void ConsumptionOfTheCurrentMonthIsSummedCompletely()
        {
            // Both rows fall in today's month, so each sum must hold both of them.
            var lHeute = DateTime.Today;
            // The quarter is (month - 1) / 3 + 1, for example 2 for month 5.
            int lQuartal = (lHeute.Month - 1) / 3 + 1;
            var lTabelle = new DataTable();
            foreach (var lSpalte in new[] { "menge", "Jahr", "Monat", "Quartal", "JahrMonat", "JahrQuartal", "datum" })
                lTabelle.Columns.Add(lSpalte);
            foreach (var lMenge in new[] { 2, 3 })
                lTabelle.Rows.Add(lMenge, lHeute.Year, lHeute.Month, lQuartal, lHeute.Year * 100 + lHeute.Month, lHeute.Year * 10 + lQuartal, lHeute);

            var lZeilen = new ArtikelVerbrauchszahlenManager(new ubBoArtikel { Artnr = "A1" }) { DtArtikelVerbrauchszahlen = lTabelle }
                .GetArtikelVerbrauchszahlen().Select(xF => (xF.Zeitraum, xF.Menge)).ToList();
            // 2 + 3 gives 5, written as 0.00 in the current culture.
            Assert.Contains(($"Gesamt {lHeute.Year}", $"{5:0.00}"), lZeilen);
            Assert.Contains(($"Quartal {lQuartal} / {lHeute.Year}", $"{5:0.00}"), lZeilen);
            Assert.Contains(($"Monat {lHeute.Month} / {lHeute.Year}", $"{5:0.00}"), lZeilen);
        }

        [Fact]
        public void EveryFormulaOfATooltipIsCalculated()
        {
            // [Arbposnr] becomes 10. With 100 left to produce, *2 gives 200 and /4 gives 25.
            Assert.Equal("10: 200 / 25", ToolTipHelper.GetLogicalExpression(Arbeitsgang(), "[Arbposnr]: #Math.Calc#[Restmenge]*2#Math.Calc# / #Math.Calc#[Restmenge]/4#Math.Calc#"));
            // a calculated result is rounded as the number it is, also where the culture writes a decimal comma
            Assert.Equal("6 / 4", ToolTipHelper.GetLogicalExpression(Arbeitsgang(), "#Math.Round##Math.Calc#[Restmenge]/16#Math.Calc##Math.Round# / #Math.Round#3,75#Math.Round#"));
        }
    }
}
