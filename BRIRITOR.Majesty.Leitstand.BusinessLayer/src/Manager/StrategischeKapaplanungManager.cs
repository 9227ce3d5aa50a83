/*
 * Compares the calendar capacity of a ubBoKostst with the demand placed on it, bucketed by
 * calendar month or by week over a horizon taken from SettingsHelper.ExtSetting. The monthly path
 * backward-schedules Arbeitsgang items from each Betauf's due date and sums the set-up and
 * production intervals that fall inside each month. The weekly path instead sums Sollstunden of
 * stored Arbeitsgang items whose latest start lies in the week. The ByKostgru variants run these
 * per ubBoKostst of the same group and merge the buckets by Zeitraum. Each method returns the
 * buckets together with the Arbeitsgang items that produced demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public class StrategischeKapaPlanungManager
    {
        public Tuple<List<ubBoStrategischeKapaPlanung>, List<ubBoArbeitsgang>> GetKapaJahrMonat(ubBoKostst xKostst)
        {
            var lListe = new List<ubBoStrategischeKapaPlanung>();

            // The horizon begins on the first day of the next month at midnight, so the running
            // month is never reported; called on any day in March, startDatum is 1 April.
            DateTime startDatum = new DateTime(DateTime.Now.AddMonths(1).Year, DateTime.Now.AddMonths(1).Month, 1);

            DateTime endDatum;

            // The same setting ZeitHorizontMonateZukunft is read as a number of days when
            // ZeitHorizontInTage is true and as months otherwise.
            if (SettingsHelper.ExtSetting.ZeitHorizontInTage == false)
            {
                endDatum = DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
            }
            else
            {
                endDatum = DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
            }

            var lArbgangList = new List<ubBoArbeitsgang>(); ;
            // Only Betauf items with at least one unfinished Arbeitsgang at xKostst are scheduled;
            // others cannot add demand here.
            foreach (var betauf in DataStoreManager.BetaufList.FindAll(xF => xF.ArbgangListe.Exists(xY => xY.KoststItem.KoststID == xKostst.KoststID && xY.Zustand != ubEnumArbgangZustand.FertigenBeendet)))
            {
                // Due date fallback: the LieferDatum of the first linked order that has a date and
                // is not a RahmenAuftrag, else Wunschtermin, then EndeDat.
                var termin = betauf.BetaufKommListe.FirstOrDefault(xF => xF.Auftrag.LieferDatum != default(DateTime) && xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag)?.Auftrag.LieferDatum ?? betauf.Wunschtermin;
                if (termin == default(DateTime))
                {
                    termin = betauf.EndeDat;
                }
                // A Betauf with no usable date in any of the three sources is skipped entirely.
                if (termin != default)
                {
                    var arbgangListe = new List<ubBoArbeitsgang>();
                    // Scheduling runs on the Clone results with their date-changed handler
                    // removed, and only on Maschplan items not yet finished.
                    foreach (var itemAg in betauf.ArbgangListe.FindAll(xF => xF.Maschplan == true && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet))
                    {
                        ubBoArbeitsgang lItemAgClone = itemAg.Clone() as ubBoArbeitsgang;
                        if (lItemAgClone != null)
                        {
                            lItemAgClone.RemoveDatumChangedEventHandler();
                            arbgangListe.Add(lItemAgClone);
                        }
                    }

                    DateTime lLaststarttermin = default;

                    // Backward chain from the last position: with Arbposnr 30, 20 and 10, item 30
                    // ends at termin, item 20 ends at the start computed for 30, and item 10 ends
                    // at the start of 20. Operations at other cost centres are scheduled too
                    // because they shift the chain, but only those at xKostst are collected.
                    foreach (var itemAg in arbgangListe.OrderByDescending(xF => xF.Arbposnr))
                    {
                        itemAg.RemoveDatumChangedEventHandler();
                        itemAg.EndeTermin = lLaststarttermin == default ? termin : lLaststarttermin;
                        // Rueckwaerts scheduling with Anschluss off derives StartTermin and
                        // TerminierungsDetail from EndeTermin.
                        var lManager = new TerminierungsManagerLeitstand(itemAg) { TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts, 
                            AnschlussVariante = { Anschluss = false } };
                        lManager.StartTerminierung(true, false);
                        lLaststarttermin = itemAg.StartTermin;

                        if (itemAg.KoststItem.KoststID == xKostst.KoststID)
                        {
                            lArbgangList.Add(itemAg);
                        }

                    }

                }
            }

            // Calendar positions inside the horizon are summed per month; the key is the culture's
            // year-month pattern and is parsed back to the first of that month below. Months
            // without positions get no bucket, and a missing KalenderItem yields null.
            var dictKoststKapaturnus = xKostst.KalenderItem?.KalenderPos.FindAll(xF => xF.Beginn.Date >= startDatum.Date && xF.Beginn.Date <= endDatum.Date).GroupBy(xF => xF.Beginn.Date.ToString("Y")).ToDictionary(xF => xF.Key, xF => xF.Sum(xY => xY.Kapazitaet));

            var lArbgAngListe = new List<ubBoArbeitsgang>();


            // Without a calendar nothing can be compared, so both lists come back empty.
            if (dictKoststKapaturnus == null)
            {
                return new Tuple<List<ubBoStrategischeKapaPlanung>, List<ubBoArbeitsgang>>(lListe, lArbgAngListe);
            }

            foreach (var itemDate in dictKoststKapaturnus)
            {
                double bedarfsStunden = 0;

                var lPlanung = new ubBoStrategischeKapaPlanung
                {
                    Kostst = xKostst,
                    GesamtKapazitaet = itemDate.Value,
                    Zeitraum = DateTime.Parse(itemDate.Key),
                };

                DateTime startKapa = DateTime.Parse(itemDate.Key);
                // endKapa is the last day of the month at midnight; the filters compare only
                // dates, so that whole day counts.
                DateTime endKapa = new DateTime(startKapa.Year, startKapa.Month, DateTime.DaysInMonth(startKapa.Year, startKapa.Month));

                foreach (var itemAg in lArbgangList)
                {

                    if (itemAg.TerminierungsDetail != null)
                    {
                        // Set-up time is added once per month, as Ruestzeit divided by 60, if any
                        // set-up interval lies wholly in the month; Ruestzeit 90 adds 1.5.
                        if (itemAg.TerminierungsDetail.TerminierungsDetailListRuesten.FirstOrDefault(xF => xF.Start.Date >= startKapa && xF.Ende.Date <= endKapa.Date) != null)
                        {
                            lArbgAngListe.Add(itemAg);
                            bedarfsStunden += (itemAg.Ruestzeit / 60d);
                        }


                        // Each production interval lying wholly inside the month adds its length
                        // in hours; an interval that crosses a month boundary is counted in
                        // neither month.
                        foreach (var detail in itemAg.TerminierungsDetail.TerminierungsDetailListFertigen.FindAll(xF => xF.Start.Date >= startKapa.Date && xF.Ende.Date <= endKapa.Date))
                        {
                            bedarfsStunden += (detail.Ende - detail.Start).TotalHours;

                            // An item is listed at most once per month but again for every further
                            // month it contributes to, so the returned list can hold it several
                            // times.
                            if (!lArbgAngListe.Contains(itemAg))
                            {
                                lArbgAngListe.Add(itemAg);
                            }
                        }
                    }
                }

                lPlanung.GesamtBedarf = bedarfsStunden;

                lListe.Add(lPlanung);
            }

            return new Tuple<List<ubBoStrategischeKapaPlanung>, List<ubBoArbeitsgang>>(lListe, lArbgAngListe) ;
        }

        public Tuple<List<ubBoStrategischeKapaPlanung>, List<ubBoArbeitsgang>> GetKapaKW(ubBoKostst xKostst)
        {
            var lReturn = new List<ubBoStrategischeKapaPlanung>();

            // Unlike the monthly view, the weekly horizon starts now, including the running week.
            DateTime startDatum = DateTime.Now;

            DateTime endDatum = SettingsHelper.ExtSetting.ZeitHorizontInTage ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft) : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);

            // Capacity is grouped by the German calendar week of each position's start date, and
            // the key is turned back into the week's first and last dates.
            var dictKoststKapaturnus = xKostst.KalenderItem?
                .KalenderPos.FindAll(xF => xF.Beginn.Date >= startDatum.Date && xF.Beginn.Date <= endDatum.Date)
                .GroupBy(xF => DateTimeHelper.GetGermanCalendarWeek(xF.Beginn.Date))
                .ToDictionary(xF => xF.Key, xF => xF.Sum(xY => xY.Kapazitaet));

            var lArbgAngListe = new List<ubBoArbeitsgang>();

            if (dictKoststKapaturnus == null)
            {
                return new Tuple<List<ubBoStrategischeKapaPlanung>, List<ubBoArbeitsgang>>(lReturn, lArbgAngListe);
            }

            foreach (var itemDate in dictKoststKapaturnus)
            {

                double bedarfsStunden = 0;

                var lPlanung = new ubBoStrategischeKapaPlanung
                {
                    Kostst = xKostst,
                    GesamtKapazitaet = itemDate.Value,
                    Zeitraum = DateTimeHelper.FirstDateOfWeekISO8601(itemDate.Key),
                    KW = itemDate.Key.ToString()
                };

                DateTime startKapa = DateTimeHelper.FirstDateOfWeekISO8601(itemDate.Key);
                DateTime endKapa = DateTimeHelper.LastDateOfWeekISO8601(itemDate.Key);

                // No scheduling is done here: an Arbeitsgang at xKostst counts in the week where
                // its SpaetesterStarttermin falls, compared as full timestamps against the week
                // bounds.
                var lArbgangList = DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KoststItem != null && xF.KoststItem.KoststID == xKostst.KoststID && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.KommissionierungsInfoItem.SpaetesterStarttermin >= startKapa && xF.KommissionierungsInfoItem.SpaetesterStarttermin <= endKapa);

                foreach (var itemAg in lArbgangList)
                {
                    lArbgAngListe.Add(itemAg);
                    // Demand per week is the plain sum of Sollstunden of the matching items.
                    bedarfsStunden += itemAg.Sollstunden;

                }

                lPlanung.GesamtBedarf = bedarfsStunden;
                lReturn.Add(lPlanung);
            }

            return new Tuple<List<ubBoStrategischeKapaPlanung>, List<ubBoArbeitsgang>>(lReturn, lArbgAngListe);
        }

        public Tuple<List<ubBoStrategischeKapaPlanung>, List<ubBoArbeitsgang>> GetKapaJahrMonatByKostgru(ubBoKostst xKostst)
        {
            var lReturn = new List<ubBoStrategischeKapaPlanung>();
            var lArbgAngListe = new List<ubBoArbeitsgang>();


            // Every ubBoKostst sharing the group of xKostst takes part, except the one flagged as
            // IstKostengruppenStellvertreter, which may be xKostst itself.
            foreach (var itemKostst in DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == xKostst.KostgruItem.KostgruID && xF.IstKostengruppenStellvertreter == false))
            {
                var lRetPair = this.GetKapaJahrMonat(itemKostst);

                lArbgAngListe.AddRange(lRetPair.Item2);

                foreach (var itemRetPair in lRetPair.Item1)
                {
                    // Buckets from different cost centres merge when their Zeitraum is equal; a
                    // period present at any cost centre appears, in order of first appearance.
                    var lSelect = lReturn.FirstOrDefault(xF => xF.Zeitraum == itemRetPair.Zeitraum);

                    if (lSelect == null)
                    {
                        lSelect = new ubBoStrategischeKapaPlanung();
                        lReturn.Add(lSelect);
                    }
                    // For monthly buckets KW holds the week and year of the first day of the
                    // month.
                    var lKw = DatumUmrechnungsManager.GetGermanCalendarWeek(itemRetPair.Zeitraum);
                    lSelect.Zeitraum = itemRetPair.Zeitraum;
                    lSelect.KW = $"{lKw.Week}/{lKw.Year}";
                    // Demand and capacity add up across cost centres, so a new bucket starts from
                    // zero.
                    lSelect.GesamtBedarf += itemRetPair.GesamtBedarf;
                    lSelect.GesamtKapazitaet += itemRetPair.GesamtKapazitaet;
                }
            }

            return new Tuple<List<ubBoStrategischeKapaPlanung>, List<ubBoArbeitsgang>>(lReturn,lArbgAngListe); 
            
        }

        /// <summary>
        /// Same merging as the monthly group variant, over GetKapaKW results.
        /// </summary>
        public Tuple<List<ubBoStrategischeKapaPlanung>, List<ubBoArbeitsgang>> GetKapaKWByKostgru(ubBoKostst xKostst)
        {
            var lReturn = new List<ubBoStrategischeKapaPlanung>();

            var lArbgAngListe = new List<ubBoArbeitsgang>();

            foreach (var itemKostst in DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == xKostst.KostgruItem.KostgruID && xF.IstKostengruppenStellvertreter == false))
            {
                var lRetPair = this.GetKapaKW(itemKostst);

                lArbgAngListe.AddRange(lRetPair.Item2);

                foreach (var itemRetPair in lRetPair.Item1)
                {
                    var lSelect = lReturn.FirstOrDefault(xF => xF.Zeitraum == itemRetPair.Zeitraum);

                    if (lSelect == null)
                    {
                        lSelect = new ubBoStrategischeKapaPlanung();
                        lReturn.Add(lSelect);                        
                    }

                    var lKw = DatumUmrechnungsManager.GetGermanCalendarWeek(itemRetPair.Zeitraum);
                    lSelect.Zeitraum = itemRetPair.Zeitraum;
                    // The KW text from GetKapaKW is replaced by the week/year format, which also
                    // tells apart equal week numbers of different years.
                    lSelect.KW = $"{lKw.Week}/{lKw.Year}";
                    lSelect.GesamtBedarf += itemRetPair.GesamtBedarf;
                    lSelect.GesamtKapazitaet += itemRetPair.GesamtKapazitaet;
                }
            }

            return new Tuple<List<ubBoStrategischeKapaPlanung>, List<ubBoArbeitsgang>>(lReturn, lArbgAngListe);
        }
    }
}
