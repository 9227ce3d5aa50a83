using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using Xunit;

namespace Leitstand.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in through stubs/SqlServer/start.sh on a free port (fresh sample plant), points the
    /// program's .NET ERP settings at it and runs the start steps behind the licence check up to the loaded data store.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        private readonly Process _StandIn;
        private readonly string _Data;

        private static string Source([CallerFilePath] string xSource = null) => xSource;

        public SqlServerFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var script = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Source()), "../../stubs/SqlServer/start.sh"));
            _Data = Path.Combine(Path.GetTempPath(), "leitstand-sqlserver-test-" + port);
            var start = new ProcessStartInfo("bash", $"\"{script}\" {port} \"{_Data}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            var exe = Path.Combine(Path.GetDirectoryName(typeof(SqlServerFixture).Assembly.Location), "SqlServerStandIn.exe");
            if (File.Exists(exe)) start.EnvironmentVariables["SQLSERVER_STANDIN_EXE"] = exe;
            _StandIn = Process.Start(start);
            string line;
            while ((line = _StandIn.StandardOutput.ReadLine()) != null && !line.StartsWith("bereit")) { }
            Assert.NotNull(line);

            try
            {
                SettingsHelper.MainSetting = new mainSetting
                {
                    MajestyDotNetAktiv = true,
                    MajestyDotNetMandantenServer = "127.0.0.1," + port,
                    MajestyDotNetMandantenBenutzer = "leitstand",
                    MajestyDotNetMandantenPasswort = "",
                    MajestyDotNetMandantenNummer = "1",
                    MajestyDotNetBenutzer = "LEITSTAND"
                };
                Assert.True(SettingsHelperDotNet.LoadMandantenSettings());
                Assert.True(SettingsHelperDotNet.CheckLeitstandUser(SettingsHelper.MainSetting.MajestyDotNetBenutzer));
                SettingsHelperDotNet.LoadInternalSettingFromXML();
                SettingsHelperDotNet.LoadExternalSettingFromXML();
                SettingsHelperDotNet.LoadUserrightsSettingFromXML();
                DataStoreManager.LoadData2DataStore(null);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            if (!_StandIn.HasExited) _StandIn.Kill();
            _StandIn.WaitForExit();
            Directory.Delete(_Data, true);
        }
    }

    public class SqlServerTests : IClassFixture<SqlServerFixture>
    {
        private static ubBoArbeitsgang Arbeitsgang(IEnumerable<ubBoArbeitsgang> xList, int xBetaufnr, int xArbposnr) =>
            xList.Single(xF => xF.BetaufItem.Betaufnr == xBetaufnr && xF.Arbposnr == xArbposnr);

        [Fact]
        public void LoadsTheSamplePlantFromTheErpDatabase()
        {
            foreach (var (kostst, kostgru) in new[] { ("110", "100"), ("120", "100"), ("210", "200"), ("220", "200") })
                Assert.Equal(kostgru, DataStoreManager.KostenstellenList.Single(xF => xF.KoststID == kostst).KostgruItem.KostgruID);
            var fraese = DataStoreManager.KostenstellenList.Single(xF => xF.KoststID == "120");
            Assert.Equal("Fräsmaschine", fraese.Bezeichnung1);
            Assert.Contains(fraese.KalenderItem.KalenderPos, xF => xF.Beginn.TimeOfDay == TimeSpan.FromHours(14) && xF.Ende.TimeOfDay == TimeSpan.FromHours(22));
            Assert.Equal(new long[] { 1001, 1002, 1003 }, DataStoreManager.BetaufList.Select(xF => xF.Betaufnr).OrderBy(xF => xF));
            var running = Arbeitsgang(DataStoreManager.ArbeitsgangList, 1001, 10);
            Assert.Equal("110", running.KoststItem.KoststID);
            Assert.Equal(ubEnumArbgangZustand.Produzieren, running.Zustand);
            Assert.Equal(6, running.Gutmenge);
            Assert.Equal("120", Arbeitsgang(DataStoreManager.ArbeitsgangList, 1002, 10).KoststItem.KoststID);
        }

        [Fact]
        public void SavesAMovedOperationAndReadsItBack()
        {
            var moved = Arbeitsgang(MajestyDotNetDataHandler.LoadArbeitsplanBa(false, false, false), 1002, 10);
            var start = moved.StartTermin.Date.AddDays(2).AddHours(6);
            moved.EndeTermin = start + (moved.EndeTermin - moved.StartTermin);
            moved.StartTermin = start;
            moved.KoststItem = DataStoreManager.KostenstellenList.Single(xF => xF.KoststID == "110");
            moved.ArbeitsgangStatus = ubEnumArbgangStatus.Verschoben;

            MajestyDotNetDataHandler.SetArbgangToMjDotNetList(new List<ubBoArbeitsgang> { moved }, null);

            var reloaded = Arbeitsgang(MajestyDotNetDataHandler.LoadArbeitsplanBa(false, false, false), 1002, 10);
            Assert.Equal(start, reloaded.StartTermin);
            Assert.Equal(moved.EndeTermin, reloaded.EndeTermin);
            Assert.Equal("110", reloaded.KoststItem.KoststID);
        }
    }
}
