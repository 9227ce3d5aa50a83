using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using Xunit;

namespace Leitstand.Tests
{
    public class ApsTests
    {
        static readonly DateTime Montag = DateTime.Today.AddDays(14 - ((int)DateTime.Today.DayOfWeek + 6) % 7);

        // Machines M1 and M2, shifts 06:00-14:00 on the workdays of the week after next; orders 3001-3003 in prio
        // zones 3, 1, 2 with current starts on days 0, 2, 1, each with op 10 on M1 (60 min setup + 100 x 3 min) and
        // op 20 on M2 (60 min + 100 x 1.2 min).
        static void Auftraege(bool xPrioListeAlsBasis)
        {
            SettingsHelper.ExtSetting = new externalSetting();
            SettingsHelper.IntSetting = new internalSetting();
            SettingsHelper.MainSetting = new mainSetting();
            SettingsHelper.ExtSetting.ApsSettings.ApsPrioListeAlsApsBasisVerwenden = xPrioListeAlsBasis;
            SettingsHelper.ExtSetting.ApsSettings.ApsPrioRegeln.Add(new ubApsPrioRegel { Regel = ubEnumApsRegel.BAPrioZone, Prioritaet = 1 });
            DataStoreManager.KalenderList = new List<BOTerminierungKalender>
            {
                new BOTerminierungKalender { KalenderName = "FRUEH", KalenderPos = Enumerable.Range(0, 5).Select(xTag => new BOTerminierungKalenderPositionen
                    { Beginn = Montag.AddDays(xTag).AddHours(6), Ende = Montag.AddDays(xTag).AddHours(14), Kapazitaet = 8 }).ToList() }
            };
            var lGruppe = new ubBoKostgru { KostgruID = "G1" };
            DataStoreManager.KostenstellenList = new[] { "M1", "M2" }.Select(xM => new ubBoKostst { KoststID = xM, KalenderName = "FRUEH", KostgruItem = lGruppe }).ToList();
            DataStoreManager.BetaufList = new List<ubBoBetauf>();
            DataStoreManager.ArbeitsgangList = new List<ubBoArbeitsgang>();
            DataStoreManager.BetaufKoList = new List<ubBoBetaufKo>();
            foreach (var lAuftrag in new[] { (3001, 3, 0), (3002, 1, 2), (3003, 2, 1) })
            {
                var lBetauf = new ubBoBetauf { Betaufnr = lAuftrag.Item1, Priozone = lAuftrag.Item2 };
                DataStoreManager.BetaufList.Add(lBetauf);
                for (var lPos = 0; lPos < 2; lPos++)
                {
                    var lAg = new ubBoArbeitsgang { ID = Guid.NewGuid(), Arbposnr = 10 + 10 * lPos, BetaufItem = lBetauf, KoststItem = DataStoreManager.KostenstellenList[lPos],
                        Maschplan = true, Ruestzeit = 60, Stueckzeit = 3 - 1.8 * lPos, Restmenge = 100 };
                    lBetauf.ArbgangListe.Add(lAg);
                    DataStoreManager.ArbeitsgangList.Add(lAg);
                    lAg.StartTermin = Montag.AddDays(lAuftrag.Item3).AddHours(6 + lPos);
                    lAg.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                }
            }
            new AdvancedPlanningSystemManager().StartApsTask(null, CancellationToken.None);
        }

        // Hours from Monday 00:00 per operation of the machine, in the order of their starts.
        static string Belegung(string xMaschine) => string.Join(" | ", DataStoreManager.ArbeitsgangList.Where(xF => xF.KoststItem.KoststID == xMaschine)
            .OrderBy(xF => xF.StartTermin).Select(xF => $"{xF.BetaufItem.Betaufnr} {(xF.StartTermin - Montag).TotalHours}-{(xF.EndeTermin - Montag).TotalHours}"));

        [Fact]
        public void ApsPassWithPrioListPlansOrdersByPrioZoneIntoTheGapsOfEachMachine()
        {
            Auftraege(true);
            // 3003 waits behind 3002 on M1 and 3001 behind both; each op 20 follows the end of its op 10.
            Assert.Equal("3002 6-12 | 3003 12-34 | 3001 34-56", Belegung("M1"));
            Assert.Equal("3002 12-31 | 3003 34-37 | 3001 56-59", Belegung("M2"));
            Assert.All(DataStoreManager.ArbeitsgangList, xF => Assert.Equal(ubEnumArbgangStatus.ApsVerschoben, xF.ArbeitsgangStatus));
        }

        [Fact]
        public void ApsPassWithoutPrioListKeepsLaterStartsOfUnprioritisedOperations()
        {
            Auftraege(false);
            // Priority 9999 operations stay on their day; an op 20 moves only behind the end of its op 10.
            Assert.Equal("3001 6-12 | 3003 30-36 | 3002 54-60", Belegung("M1"));
            Assert.Equal("3001 12-31 | 3003 36-55 | 3002 60-79", Belegung("M2"));
        }

        [Fact]
        public void RepeatedApsPassKeepsTheMarkOfAnOperationItMovedEarlier()
        {
            Auftraege(false);
            var lAg = DataStoreManager.ArbeitsgangList[0];
            lAg.KoststItem.ParalleleAbarbeitung = true;
            lAg.StartTermin = Montag.AddHours(4);
            lAg.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
            // On M1 run in parallel (no gap search) the first pass moves 3001 op 10 into the shift; the second leaves
            // it there and must keep it marked for saving.
            for (var lLauf = 0; lLauf < 2; lLauf++) new AdvancedPlanningSystemManager().StartApsTask(null, CancellationToken.None);
            Assert.Equal(Montag.AddHours(6), lAg.StartTermin);
            Assert.Equal(ubEnumArbgangStatus.ApsVerschoben, lAg.ArbeitsgangStatus);
        }

        [Fact]
        public void ApsPassPlansAnOperationBehindItsPredecessorWhenOtherOrdersWereSortedFirst()
        {
            Auftraege(false);
            // 3001 gets an op 30 on M1. The starts run 3001/30, 3003/20, 3002/20, 3003/10, 3002/10, 3001/20, 3001/10,
            // each op ahead of its predecessor. Sorting 3001 and 3003 first shifts 3002's op 10 along; it must still
            // be put in front of 3002's op 20.
            var lAg = DataStoreManager.ArbeitsgangList;
            var lA30 = new ubBoArbeitsgang { ID = Guid.NewGuid(), Arbposnr = 30, BetaufItem = lAg[0].BetaufItem, KoststItem = lAg[0].KoststItem,
                Maschplan = true, Ruestzeit = 60, Stueckzeit = 1, Restmenge = 100 };
            lAg[0].BetaufItem.ArbgangListe.Add(lA30);
            var lFolge = new[] { lA30, lAg[5], lAg[3], lAg[4], lAg[2], lAg[1], lAg[0] };
            lAg.Add(lA30);
            for (var i = 0; i < lFolge.Length; i++) lFolge[i].StartTermin = Montag.AddDays(i / 2).AddHours(6 + 4 * (i % 2));
            new AdvancedPlanningSystemManager().StartApsTask(null, CancellationToken.None);
            // 3002's op 20 waits for the end of its op 10 (Wednesday 14:00) and starts with Thursday's shift.
            Assert.Equal("3003 56-59 | 3002 78-81 | 3001 84-103", Belegung("M2"));
        }

        [Fact]
        public void ApsPassPlansTheOperationsOfAChildOrderInTheirOrderAheadOfTheParent()
        {
            Auftraege(false);
            // 3002 becomes a child order of 3003 (read afresh) and all operations get priority 1, so each starts at
            // its earliest begin.
            DataStoreManager.BetaufList[1].Parentauf = 3003;
            DataStoreManager.BetaufList.ForEach(xF => xF.ReleaseStrukturItemConnected());
            DataStoreManager.ArbeitsgangList.ForEach(xF => xF.Prioritaet = 1);
            new AdvancedPlanningSystemManager().StartApsTask(null, CancellationToken.None);
            // 3002's op 20 follows its op 10 directly and 3003 follows the end of 3002.
            Assert.Equal("3001 6-12 | 3002 12-34 | 3003 37-59", Belegung("M1"));
            Assert.Equal("3001 12-31 | 3002 34-37 | 3003 59-62", Belegung("M2"));
        }
    }
}
