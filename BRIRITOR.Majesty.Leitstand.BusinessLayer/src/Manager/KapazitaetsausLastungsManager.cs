/*
 * Computes the daily capacity load for every cost center whose KoststID matches the given id, and
 * returns one day map per cost center, keyed by that cost center's ID. Each day holds a tuple of
 * available capacity, remaining capacity and used capacity. Available capacity comes from the cost
 * center's calendar positions. Days before today are zeroed, and today keeps only the time not yet
 * worked. Then the demand of each unfinished work step on the cost center is subtracted from the
 * remaining capacity and added to the used capacity. For a group representative, work steps of the
 * other cost centers in the same group are included as well.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public class KapazitaetsauslastungsManager
    {
        #region Methods

        /// <summary>
        /// Several cost centers can share one KoststID, so each match is handled on its own. If
        /// none matches, the result is empty.
        /// </summary>
        public ConcurrentDictionary<Guid, Dictionary<DateTime, Tuple<double, double, double>>> LoadAuslastung(string xKoststId)
        {
            var xSumLock = new object();
            var xResult = new ConcurrentDictionary<Guid, Dictionary<DateTime, Tuple<double, double, double>>>();
            var xKoststItem = DataStoreManager.KostenstellenList.FindAll(xF => xF.KoststID == xKoststId);

            foreach (var koststItem in xKoststItem)
            {
                // Groups calendar positions by the date of their Beginn, so a position that
                // crosses midnight counts fully on its start day. Each position adds Kapazitaet ×
                // resources × utilisation factor. Resources are the position's AnzahlRessourcen if
                // above 0, else the cost center's if above 0, else 1. The factor is 1 when
                // MaximaleKapazitaetsauslastung is not above 0. Example: Kapazitaet 8, position
                // resources 0, cost center resources 2, factor 1 gives 16. With no calendar, no
                // days are produced.
                var xPersonalKapaverinORG = (from g in koststItem.KalenderItem?.KalenderPos ?? new List<BOTerminierungKalenderPositionen>() 
                                             group g by g.Beginn.Date into g select new { ID = g.Key, SummeKapazitaet = g.Sum(xKalenderposition => xKalenderposition.Kapazitaet * (koststItem.AnzahlRessourcen > 0 || xKalenderposition.AnzahlRessourcen > 0 ? xKalenderposition.AnzahlRessourcen > 0 ? xKalenderposition.AnzahlRessourcen : koststItem.AnzahlRessourcen : 1) * (koststItem.MaximaleKapazitaetsauslastung > 0 ? Convert.ToDouble(koststItem.MaximaleKapazitaetsauslastung / 100) : 1)) }).ToList();

                // Item1 is available capacity, Item2 is remaining capacity and Item3 is used
                // capacity; all three start out as the calendar sum, the calendar sum and 0.
                var xPersonalKapazitaet = new Dictionary<DateTime, Tuple<double, double, double>>();

                foreach (var item in xPersonalKapaverinORG)
                    xPersonalKapazitaet.Add(item.ID, new Tuple<double, double, double>(item.SummeKapazitaet, item.SummeKapazitaet, 0));

                // Goes through the days by index and only assigns to keys that already exist, so
                // the number of entries does not change during the loop.
                for (var j = 0; j < xPersonalKapazitaet.Count; j++)
                {
                    var pair = xPersonalKapazitaet.ElementAt(j);

                    if(pair.Key.Date <= DateTime.Now.Date)
                    {
                        // Only today is handled here, and only while the year check holds; past
                        // days, and today when the check fails, are zeroed below.
                        if(pair.Key == DateTime.Now.Date && pair.Key.Year == DateTime.Now.GetGermanCalendarWeek().Year)
                        {
                            pair = xPersonalKapazitaet.ElementAt(j);
                            var frei = pair.Value.Item1;

                            // KalenderItem cannot be null here, because a day entry exists only if
                            // the calendar has positions. Only positions that start and end within
                            // today are considered.
                            foreach (var xPos in koststItem.KalenderItem.KalenderPos.FindAll(xF => xF.Beginn >= DateTime.Now.Date && xF.Ende <= (DateTime.Now.Date.AddHours(23).AddMinutes(59).AddSeconds(59))))
                            {
                                // Positions that have not started yet stay fully free.
                                if (xPos.Beginn > DateTime.Now)
                                    continue;

                                var xTime = xPos.Kapazitaet;

                                // A running position counts only the hours already elapsed.
                                // Example: a shift from 08:00 to 16:00 at 11:30 counts 3.5 hours.
                                // A finished position counts its full Kapazitaet.
                                if(xPos.Beginn <= DateTime.Now && xPos.Ende >= DateTime.Now)
                                {
                                    xTime = (DateTime.Now - xPos.Beginn).TotalHours;
                                }

                                var xAnzahlRessourcen = 0d;

                                if(xPos.AnzahlRessourcen > 0)
                                {
                                    xAnzahlRessourcen = xPos.AnzahlRessourcen;
                                }

                                if (xAnzahlRessourcen == 0)
                                {
                                    xAnzahlRessourcen = koststItem.AnzahlRessourcen;
                                }
                               

                                // If neither the position nor the cost center gives a resource
                                // count above 0, the elapsed time counts once.
                                frei -= xTime * (xAnzahlRessourcen > 0 ? xAnzahlRessourcen : 1);
                            }

                            // Both available and remaining capacity become what is left of today;
                            // used capacity restarts at 0.
                            xPersonalKapazitaet[pair.Key] = new Tuple<double, double, double>(frei, frei, default(double));

                            continue;
                        }

                        xPersonalKapazitaet[pair.Key] = new Tuple<double, double, double>(default(double), default(double), default(double));
                    }
                }

                // A representative also absorbs the unfinished work steps of every other cost
                // center in its cost group. Each cost center in the list needs a non-null
                // KostgruItem.
                if (koststItem.IstKostengruppenStellvertreter)
                {
                    foreach (var subKoststitem in DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == koststItem.KostgruItem.KostgruID && xF.KoststID != koststItem.KoststID))
                    {
                        var xGangItemList = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem?.KoststID == subKoststitem.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);

                        foreach (var arbgangItem in xGangItemList)
                        {
                            foreach (var xDay in DateTimeHelper.EachDay(arbgangItem.StartTermin, arbgangItem.EndeTermin))
                            {
                                var xDatefrom = xDay.Date;
                                var xDateTo = xDay.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                                // Days outside the calendar are not in the map and are skipped, so
                                // that demand is dropped. Past days are still found, so their
                                // remaining capacity can drop below 0.
                                if (xPersonalKapazitaet.TryGetValue(xDay, out var origin))
                                    lock (xSumLock)
                                    {
                                        // The demand is measured over the window from 00:00:00 to
                                        // 23:59:59 of that day. Item1 is left unchanged.
                                        var itemclean = origin.Item2 - arbgangItem.ArbeitsgangKapazitaetsbedarf(xDatefrom, xDateTo);
                                        var itemused = origin.Item3 + arbgangItem.ArbeitsgangKapazitaetsbedarf(xDatefrom, xDateTo);

                                        xPersonalKapazitaet[xDay] = new Tuple<double, double, double>(origin.Item1, itemclean, itemused);
                                    }
                            }
                        }
                    }
                }

                // The cost center's own unfinished work steps are accumulated in the same way as
                // the group's.
                var xKoststArbgangList = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem?.KoststID == koststItem.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);

                foreach (var arbgangItem in xKoststArbgangList)
                {
                    foreach (var xDay in DateTimeHelper.EachDay(arbgangItem.StartTermin, arbgangItem.EndeTermin))
                    {
                        var xDatefrom = xDay.Date;
                        var xDateTo = xDay.Date.AddHours(23).AddMinutes(59).AddSeconds(59);

                        if (xPersonalKapazitaet.TryGetValue(xDay, out var origin))
                            lock (xSumLock)
                            {
                                var itemclean = origin.Item2 - arbgangItem.ArbeitsgangKapazitaetsbedarf(xDatefrom, xDateTo);
                                var itemused = origin.Item3 + arbgangItem.ArbeitsgangKapazitaetsbedarf(xDatefrom, xDateTo);

                                xPersonalKapazitaet[xDay] = new Tuple<double, double, double>(origin.Item1, itemclean, itemused);
                            }
                    }
                }

                // Keyed by the cost center's ID rather than KoststID, because one KoststID can
                // match several cost centers.
                xResult.TryAdd(koststItem.ID, xPersonalKapazitaet);
            }

            return xResult;
        }

        #endregion Methods
    }
}
