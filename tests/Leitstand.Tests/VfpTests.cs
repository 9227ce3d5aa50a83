using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.DataLayer.Settings;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.ExceptionTypes;
using Xunit;
using static Leitstand.Tests.Bedienung;

namespace Leitstand.Tests
{
    /// <summary>The VFP ERP path of the data layer on a fresh copy of the sample plant (stubs/VfpOleDb/data).</summary>
    public class VfpTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance per test, so each test works on its own copy of the plant,
        /// deleted in Dispose.
        /// </summary>
        readonly string _Root = Path.Combine(Path.GetTempPath(), "vfp-" + Guid.NewGuid().ToString("N"));

        public VfpTests()
        {
            Beispielwerk(_Root);
            SettingsDataLayer.SettingsVfp.CurrentDataSourcePath = Path.Combine(_Root, "M01");
        }

        public void Dispose() => Directory.Delete(_Root, true);

        /// <summary>
        /// Quoted slashes keep '/' whatever the culture, e.g. 5 March 2024 becomes {03/05/2024}.
        /// </summary>
        static string VfpDatum(DateTime xTag) => "{" + xTag.ToString("MM'/'dd'/'yyyy") + "}";

        // The operations query of VfpDataHandler.LoadArbeitsgaenge (shortened select list, same joins and filters).
        static DataTable Arbeitsgaenge() => new QueryManager().GetDatatableByQuery(
            "SELECT betapla.betaufnr, betapla.posnr, betapla.arbgangnr, betapla.kostst, betapla.sollstart,betapla.sollende, sollstuhr, sollenduhr, " +
            "cast(betapla.gutmenge as numeric(12,0)) as 'gutmenge', betauf.artnr, gesmenge, zustand, beg_datum, beg_uhr, betapla.fixiert, betapla.freigabe, betapla.fertrfolge, betapla.bemmem " +
            "FROM betapla INNER JOIN BETAUF ON betauf.betaufnr = betapla.betaufnr WHERE betauf.status < 90 AND betapla.Maschplan = .T.  AND betapla.planstellm = .F. " +
            "AND betapla.kostst!=SPACE(10) AND !betapla.keinbalken AND (( betapla.sollstart >= " + VfpDatum(DateTime.Today.AddDays(-30)) +
            " AND betapla.sollende <= " + VfpDatum(DateTime.Today.AddDays(60)) + ") OR  (betapla.beg_datum >= " + VfpDatum(DateTime.Today.AddDays(-30)) +
            " AND betapla.beg_datum <= " + VfpDatum(DateTime.Today.AddDays(60)) + "))");

        /// <summary>
        /// Single fails unless the key matches exactly one operation inside the query's date
        /// window.
        /// </summary>
        static DataRow Arbeitsgang(int xBetaufnr, int xPosnr) =>
            Arbeitsgaenge().Rows.Cast<DataRow>().Single(xR => int.Parse(xR["betaufnr"].ToString()) == xBetaufnr && int.Parse(xR["posnr"].ToString()) == xPosnr);

        // Opens a command the way VfpDataHandler's immediate writes do (UpdateArbgangBemerkung and the like).
        static DbCommand Befehl()
        {
            // The caller must close the connection that is opened here.
            var lCommand = new VfpDatabaseManager().DBConnection.CreateCommand();
            lCommand.Connection.Open();
            // Each SET runs as its own command on the open connection, so it affects only later
            // commands on that connection.
            foreach (var lSet in new[] { "SET NULL OFF", "SET EXCLUSIVE OFF", "SET TABLEVALIDATE TO 7", "SET REPROCESS TO 1" })
            {
                lCommand.CommandText = lSet;
                lCommand.ExecuteNonQuery();
            }
            return lCommand;
        }

        /// <summary>
        /// Parameters are positional "?" markers, so the order of the calls must match their order
        /// in the command text.
        /// </summary>
        static void Parameter(DbCommand xCommand, object xValue)
        {
            var lParameter = xCommand.CreateParameter();
            lParameter.Value = xValue;
            xCommand.Parameters.Add(lParameter);
        }

        [Fact]
        public void OperationsOfTheSamplePlantLoadWithVfpTypes()
        {
            var lRows = Arbeitsgaenge().Rows.Cast<DataRow>().ToList();
            // Only these four operations pass the filters and the window of -30 to +60 days around
            // today.
            Assert.Equal(new[] { "1001/10 110", "1001/20 120", "1002/10 120", "1003/10 210" },
                lRows.Select(xR => $"{xR["betaufnr"]}/{xR["posnr"]} {xR["kostst"].ToString().Trim()}").OrderBy(xS => xS));

            // The loader reads them as it does on VFP: padded text, N(x,0) for int.Parse, logicals for bool.Parse, dates in de-DE.
            var lLaufend = lRows.Single(xR => xR["posnr"].ToString() == "10" && xR["betaufnr"].ToString() == "1001");
            // 13 is the production state; the numeric(12,0) cast makes gutmenge text that
            // int.Parse accepts.
            Assert.Equal(13, int.Parse(lLaufend["zustand"].ToString()));
            Assert.Equal(4, int.Parse(lLaufend["gutmenge"].ToString()));
            Assert.False(bool.Parse(lLaufend["fixiert"].ToString()));
            // Character fields come back padded to their width: "DREHEN" plus four blanks makes
            // ten.
            Assert.Equal("DREHEN    ", lLaufend["arbgangnr"]);
            // The first ten characters are the de-DE date dd.MM.yyyy.
            Assert.Equal(DateTime.Today.AddDays(-1), DateTime.Parse(lLaufend["beg_datum"].ToString().Substring(0, 10) + " 00:00:00"));
            Assert.Equal("06:15", lLaufend["beg_uhr"]);
            var lGeplant = lRows.Single(xR => xR["betaufnr"].ToString() == "1003");
            // An empty VFP date reads as the OLE Automation zero date.
            Assert.Equal("30.12.1899 00:00:00", lGeplant["beg_datum"].ToString());
        }

        [Fact]
        public void MovedOperationIsSavedAndReadBack()
        {
            // As VfpDataHandler.SetArbgangToVFPList writes a moved operation (new machine, dates and times).
            var lNeu = DateTime.Today.AddDays(2);
            using (var lCommand = Befehl())
            {
                // STR pads to a fixed width: 1001 becomes "    1001" and 20 becomes "  20", so the
                // key is "    1001  20". States 20, 13, 3 and 15 are not moved.
                lCommand.CommandText = "UPDATE betapla SET " +
                    $"sollstart=Date({lNeu.Year},{lNeu.Month},{lNeu.Day}), sollende=Date({lNeu.Year},{lNeu.Month},{lNeu.Day}), sollstuhr='14:00', sollenduhr='16:30', " +
                    $"aend_datum=Date({DateTime.Now.Year},{DateTime.Now.Month},{DateTime.Now.Day}), aend_user=?, kostst = ?, timestamp = '246101903600', zustand = 1 " +
                    "WHERE STR(betaufnr,8,0)+STR(posnr,4,0) = '    1001  20' AND betapla.zustand != 20 AND betapla.zustand != 13 AND BETAPLA.zustand != 3 AND BETAPLA.zustand != 15";
                // The first marker is aend_user and the second is kostst.
                Parameter(lCommand, "tester # LT.Net");
                Parameter(lCommand, "110");
                // One row proves that 1001/20 is in none of the excluded states.
                Assert.Equal(1, lCommand.ExecuteNonQuery());
                lCommand.Connection.Close();
            }

            var lRow = Arbeitsgang(1001, 20);
            Assert.Equal("110", lRow["kostst"].ToString().Trim());
            // The time is stored as "HH:mm"; ":00" is appended so the text parses as a full
            // timestamp.
            Assert.Equal(lNeu, DateTime.Parse(lRow["sollstart"].ToString().Substring(0, 10) + " " + lRow["sollstuhr"].ToString().Trim() + ":00").Date);
            Assert.Equal("16:30", lRow["sollenduhr"].ToString().Trim());
        }

        [Fact]
        public void RunningOperationIsNotMovedBySave()
        {
            // The save excludes operations in production (zustand 13) from its UPDATE.
            new QueryManager().ExecuteNonQuery("UPDATE betapla SET kostst = '120' WHERE STR(betaufnr,8,0)+STR(posnr,4,0) = '    1001  10' AND betapla.zustand != 20 AND betapla.zustand != 13");
            Assert.Equal("110", Arbeitsgang(1001, 10)["kostst"].ToString().Trim());
        }

        [Fact]
        public void ReleaseCentreWritesLandInTheTables()
        {
            // VfpDataHandler.UpdateArbgang (freigabe, fertrfolge) and UpdateArbgangBemerkung with its positional parameter.
            new QueryManager().ExecuteNonQuery("UPDATE betapla SET freigabe = .T., timestamp = '246101903600', aend_user = 'tester', aend_datum=Date(2026,1,2) WHERE STR(betaufnr,8,0)+STR(posnr,4,0) == '    1002  10'");
            new QueryManager().ExecuteNonQuery("UPDATE betapla SET fertrfolge = 3, timestamp = '246101903600', aend_user = 'tester', aend_datum=Date(2026,1,2) WHERE STR(betaufnr,8,0)+STR(posnr,4,0) == '    1002  10'");
            using (var lCommand = Befehl())
            {
                lCommand.CommandText = "UPDATE betapla SET bemmem = ? WHERE STR(betaufnr,8,0)+STR(posnr,4,0) = '    1002  10'";
                Parameter(lCommand, "Spannmittel prüfen");
                lCommand.ExecuteNonQuery();
                lCommand.Connection.Close();
            }

            var lRow = Arbeitsgang(1002, 10);
            Assert.True(bool.Parse(lRow["freigabe"].ToString()));
            Assert.Equal(3, int.Parse(lRow["fertrfolge"].ToString()));
            Assert.Equal("Spannmittel prüfen", lRow["bemmem"]);
        }

        [Fact]
        public void ShippingLogUpdateCountsNoRowThenInserts()
        {
            // VfpDataHandler.SetArbgangToVFPList inserts into BDEVERSLOG only when its UPDATE touched no row.
            using (var lCommand = Befehl())
            {
                lCommand.CommandText = "UPDATE BDEVERSLOG SET kostst = ?, aend_datum=DATE() WHERE STR(AUFNR,8,0)+STR(AUFPOSNR,4,0)+ARBGANGNR = ?";
                Parameter(lCommand, "220");
                // The key has the same fixed widths: "    5001", "   2", and the operation padded
                // to ten characters.
                Parameter(lCommand, "    5001   2" + "VERSAND".PadRight(10));
                Assert.Equal(0, lCommand.ExecuteNonQuery());
                lCommand.Parameters.Clear();
                lCommand.CommandText = "INSERT INTO BDEVERSLOG (aufnr, aufposnr, arbgangnr, sollstart, kostst, freigabe, neu_Datum) VALUES (5001, 2, ?, Date(2026,1,5), ?, .T., DATE())";
                // The value is passed unpadded; the character field pads it, which is why the
                // padded key below matches.
                Parameter(lCommand, "VERSAND");
                Parameter(lCommand, "220");
                lCommand.ExecuteNonQuery();
                lCommand.Parameters.Clear();
                lCommand.CommandText = "UPDATE BDEVERSLOG SET kostst = ?, aend_datum=DATE() WHERE STR(AUFNR,8,0)+STR(AUFPOSNR,4,0)+ARBGANGNR = ?";
                Parameter(lCommand, "210");
                Parameter(lCommand, "    5001   2" + "VERSAND".PadRight(10));
                // The row inserted above is now found, so one row is counted.
                Assert.Equal(1, lCommand.ExecuteNonQuery());
                lCommand.Connection.Close();
            }
        }

        [Fact]
        public void DeletedRowsShowOnlyWhenAskedFor()
        {
            // The refresh reads deleted rows on purpose (SET DELETED OFF) to drop them from the plan.
            new QueryManager().ExecuteNonQuery("DELETE FROM BESTPO WHERE bestnr = 7002");
            const string lQuery = "SELECT bestpo.bestnr, DELETED('bestpo') as 'isDeleted' FROM BESTPO, bestko WHERE bestko.bestnr == bestpo.bestnr AND bestpo.restmenge > 0";
            Assert.Equal(new[] { "7001" }, new QueryManager().GetDatatableByQuery(lQuery).Rows.Cast<DataRow>().Select(xR => xR["bestnr"].ToString()));
            var lAlle = new QueryManager().GetDatatableByQuery(lQuery, true).Rows.Cast<DataRow>().ToDictionary(xR => xR["bestnr"].ToString(), xR => bool.Parse(xR["isDeleted"].ToString()));
            Assert.True(lAlle["7002"]);
            Assert.False(lAlle["7001"]);
        }

        [Fact]
        public void MandantenComeFromTheParentFolder()
        {
            var lMandanten = new QueryManager().GetVFPMandanten();
            // Mandants are the folders next to M01 under the copied root, and that is M01 alone.
            Assert.Equal("M01", lMandanten.Rows.Cast<DataRow>().Single()["mandantnr"].ToString().Trim());
        }

        [Fact]
        public void FixPasswordWrittenWithBlanksInTheCompanyParametersIsAccepted()
        {
            // LEITSTAND as the ERP's parameter mask writes it, "KEY = value"; the start reads it into the settings
            Ausfuehren("UPDATE kdparam SET wert2 = wert2 + CHR(13) + CHR(10) + '[FIXIERTPASSWORT]' + CHR(13) + CHR(10) + 'PASSWORT = geheim' WHERE schluessel = 'LEITSTAND'");
            var lDaten = Path.Combine(_Root, "M01");
            // Global settings are pointed at this test's copy before settings and data are loaded
            // from it.
            SettingsHelper.MainSetting = new mainSetting { MajestyVFPAktiv = true, DataSourcePath = lDaten, CurrentDataSourcePath = lDaten, CurrentDBFSID = "M01", ClientPath = _Root, CurrentClientPath = _Root };
            SettingsHelper.LoadInternalSettingFromXML(Environment.UserName, false);
            SettingsHelper.LoadExternalSettingFromXML(Environment.UserName, false);
            DataStoreManager.LoadData2DataStore(null);

            using (var lDialog = new lanveNiaPasswort(SettingsHelper.ExtSetting.FixiertPasswort))
            {
                // ShowDialog blocks, so the password is entered from Sobald once the dialog is
                // visible.
                Sobald(() => lDialog.Visible ? lDialog : null, xF =>
                {
                    xF.Controls["txtPasswort"].Text = "geheim";
                    ((Button)xF.Controls["cmdOk"]).PerformClick();
                });
                Assert.Equal(DialogResult.OK, lDialog.ShowDialog());
            }
        }

        [Fact]
        public void BrokenQueryDuringStartStopsTheLoad()
        {
            // While the start is not finished, a failing query throws LeitstandLoadDataException
            // instead of being reported.
            SettingsDataLayer.StartFinished = false;
            Assert.Throws<LeitstandLoadDataException>(() => new QueryManager().GetDatatableByQuery("SELECT nichtda FROM betapla"));
        }
    }
}
