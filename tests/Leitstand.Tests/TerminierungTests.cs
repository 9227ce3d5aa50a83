/*
 * Checks the scheduling engine by building orders on an 8-hour, five-day shift calendar, running
 * them through TerminierungsManager forward or backward, and comparing each operation's start and
 * end, written as "day hh:mm". Each test builds fresh orders and managers, so dates scheduled in
 * one run never feed into the next. The second class calls the ERP entry point against the
 * database fixture. That entry point loads an order by its number and reports each scheduled
 * operation through the success event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
using BRIRITOR.Majesty.Terminierung;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Terminierung.Enums;
using Xunit;

namespace Leitstand.Tests
{
    public class TerminierungTests
    {
        // Shifts 06:00-14:00 (8 h) Monday 4 to Friday 8 March 2024.
        internal static BOTerminierungKalender Kalender() => new BOTerminierungKalender
        {
            KalenderName = "FRUEH",
            KalenderPos = Enumerable.Range(4, 5).Select(xTag => new BOTerminierungKalenderPositionen
                { Beginn = new DateTime(2024, 3, xTag, 6, 0, 0), Ende = new DateTime(2024, 3, xTag, 14, 0, 0), Kapazitaet = 8 }).ToList(),
        };

        // Op 10: 60 min setup + 100 x 3 min; op 20: 120 min setup + 100 x 6 min.
        static BOTerminierungBetriebsauftrag Auftrag(int xZustand = 0)
        {
            // The order window matches the calendar. Backward scheduling ends op 20 at this
            // EndeTermin, Friday 14:00, as the expected string in the first test shows.
            var lBa = new BOTerminierungBetriebsauftrag { Betaufnr = 4711, StartTermin = new DateTime(2024, 3, 4, 6, 0, 0), EndeTermin = new DateTime(2024, 3, 8, 14, 0, 0) };
            // Each operation gets its own calendar instance and points back to its order through
            // Betauf. Zustand goes to both operations, so a test can put the whole order into one
            // state.
            lBa.ArbgangList = new List<BOTerminierungArbeitsgang>
            {
                new BOTerminierungArbeitsgang { ID = Guid.NewGuid(), Arbposnr = 10, Betauf = lBa, Kalender = Kalender(), Ruestzeit = 60, Stueckzeit = 3, Restmenge = 100, Zustand = xZustand },
                new BOTerminierungArbeitsgang { ID = Guid.NewGuid(), Arbposnr = 20, Betauf = lBa, Kalender = Kalender(), Ruestzeit = 120, Stueckzeit = 6, Restmenge = 100, Zustand = xZustand },
            };
            return lBa;
        }

        /// <summary>
        /// Joins the operations in list order, for example "04 06:00-04 12:00 | 04 12:00-06 08:00".
        /// </summary>
        static string Termine(BOTerminierungBetriebsauftrag xBa) =>
            string.Join(" | ", xBa.ArbgangList.Select(xAg => $"{xAg.StartTermin:dd HH:mm}-{xAg.EndeTermin:dd HH:mm}"));

        [Fact]
        public void ForwardAndBackwardSchedulingFollowTheShiftCalendar()
        {
            var lManager = new TerminierungsManager();
            var lBa = Auftrag();
            // Op 10 needs 60 + 100 x 3 = 360 min, which is 6 h, so it runs 06:00 to 12:00 on
            // Monday. Op 20 needs 120 + 600 = 720 min, which is 12 h.
            Assert.True(lManager.StartTerminierung(lBa, ubEnumTerminierungsart.Vorwaerts));
            // Op 20 sets up in the last 2 h of Monday and produces 8 h Tuesday plus 2 h Wednesday.
            Assert.Equal("04 06:00-04 12:00 | 04 12:00-06 08:00", Termine(lBa));
            // The manager keeps the end of the last operation after the run, which here is
            // Wednesday 08:00.
            Assert.Equal(new DateTime(2024, 3, 6, 8, 0, 0), lManager.HoleEndedatum());

            lBa = Auftrag();
            // Backward: op 20's 12 h run back from Friday 14:00, 8 h on Friday and 4 h on
            // Thursday, to Thursday 10:00. Op 10's 6 h take 4 h on Thursday and 2 h of Wednesday
            // afternoon, so it starts Wednesday 12:00.
            Assert.True(new TerminierungsManager().StartTerminierung(lBa, ubEnumTerminierungsart.Rueckwaerts));
            Assert.Equal("06 12:00-07 10:00 | 07 10:00-08 14:00", Termine(lBa));
        }

        [Fact]
        public void ShiftsWithTwoResourcesHalveTheProductionTimeOnce()
        {
            // One op: 60 min setup + 100 x 12 min = 20 h, which two resources per shift do in 10 h.
            var lKalender = Kalender();
            // Every shift position gets two resources. The setup is not divided: only the 20 h of
            // production become 10 h.
            lKalender.KalenderPos.ForEach(xF => xF.AnzahlRessourcen = 2);
            var lBa = new BOTerminierungBetriebsauftrag { Betaufnr = 4712, StartTermin = new DateTime(2024, 3, 4, 6, 0, 0), EndeTermin = new DateTime(2024, 3, 8, 14, 0, 0) };
            lBa.ArbgangList = new List<BOTerminierungArbeitsgang>
                { new BOTerminierungArbeitsgang { ID = Guid.NewGuid(), Arbposnr = 10, Betauf = lBa, Kalender = lKalender, Ruestzeit = 60, Stueckzeit = 12, Restmenge = 100 } };
            Assert.True(new TerminierungsManager().StartTerminierung(lBa, ubEnumTerminierungsart.Vorwaerts));
            // Setup and 7 h of production on Monday, the remaining 3 h on Tuesday.
            Assert.Equal("04 06:00-05 09:00", Termine(lBa));
        }

        [Fact]
        public void OperationInProductionHasNoSetupLeft()
        {
            // In state 13 neither operation has setup. Op 10 runs 300 min, 06:00 to 11:00. Op 20
            // runs 600 min: 3 h on Monday and 7 h on Tuesday, to 13:00.
            var lBa = Auftrag(13);
            new TerminierungsManager().StartTerminierung(lBa, ubEnumTerminierungsart.Vorwaerts);
            Assert.Equal("04 06:00-04 11:00 | 04 11:00-05 13:00", Termine(lBa));
        }

        [Fact]
        public void OperationInSetupKeepsThePlannedSetupLessTheBookedOne()
        {
            // Op 10 is setting up, 20 of its 60 min booked: 40 min setup + 100 x 3 min are left.
            var lBa = Auftrag(3);
            lBa.ArbgangList[0].Ist_Ruestzeit = 20;
            new TerminierungsManager().StartTerminierung(lBa, ubEnumTerminierungsart.Vorwaerts);
            // Only op 10 is checked. 40 + 300 = 340 min = 5 h 40, so it ends at 11:40.
            Assert.StartsWith("04 06:00-04 11:40 |", Termine(lBa));
        }

        [Fact]
        public void MissingCalendarStopsWithAnErrorOrAKalenderFehler()
        {
            var lBa = Auftrag();
            // A null calendar on the second operation makes the run report an error instead of
            // throwing.
            lBa.ArbgangList[1].Kalender = null;
            var lManager = new TerminierungsManager();
            string lFehler = null;
            // The event passes plain EventArgs, so the handler casts them to read Errortext.
            lManager.TerminierungErrorEventHandler += (xS, xE) => lFehler = ((TerminierungsManager.TerminierungErrorEventArgs)xE).Errortext;
            Assert.False(lManager.StartTerminierung(lBa, ubEnumTerminierungsart.Vorwaerts));
            Assert.Equal("Es konnte kein gültiger Kalender ermittelt werden", lFehler);

            // A calendar that exists but has no positions takes the other path and throws
            // KalenderFehlerException. The same order from the failed run is reused.
            lBa.ArbgangList[1].Kalender = new BOTerminierungKalender();
            Assert.Throws<KalenderFehlerException>(() => new TerminierungsManager().StartTerminierung(lBa, ubEnumTerminierungsart.Vorwaerts));
        }
    }

    public class TerminierungErpTests : IClassFixture<SqlServerFixture>
    {
        [Fact]
        public void ErpEntryLoadsTheOrderFromTheDatabaseAndSchedulesIt()
        {
            // The interface exposes Terminierung. The cast to the class is needed only to attach
            // the success event.
            ITerminierungsManager lManager = new TerminierungsManager();
            var lTermine = new List<TerminierungsManager.TerminierungSuccessEventArgs>();
            ((TerminierungsManager)lManager).TerminierungSuccessEventHandler += (xS, xE) => lTermine.Add((TerminierungsManager.TerminierungSuccessEventArgs)xE);
            // Both calls use the fixture's database through this connection string.
            var lVerbindung = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection().ConnectionString;

            // Order 1002: one operation on the late shift (14:00-22:00), 45 min setup + 10 x 20 min, due at 20:00.
            Assert.True(lManager.Terminierung(1002, "R", lVerbindung, false));
            // The single result ends exactly at the 20:00 due time.
            Assert.Equal(TimeSpan.FromHours(20), lTermine.Single().EndeTermin.TimeOfDay);
            // 45 + 10 x 20 = 245 min = 4 h 05. The span equals the work content, so the operation
            // fits into one late shift without a break.
            Assert.Equal(new TimeSpan(4, 5, 0), lTermine.Single().EndeTermin - lTermine.Single().StartTermin);
            // No order 9999 is expected in the database, so the call returns false.
            Assert.False(lManager.Terminierung(9999, "V", lVerbindung, false));
        }
    }
}
