/*
 * Extension methods on a work operation compute its scheduling values: earliest start, capacity
 * need in hours from the cost center's calendar, production time, setup time, sums over planning
 * representative members, and the planned end. FruehsterBeginn finds a start from the direct
 * predecessor, then from earlier operations, then from child orders. It then adjusts that start
 * for parts-list references, open material orders and a fixed start, and finally raises it to at
 * least the current minute. FertigungsZeit and RuestZeit feed HoleGesamtFertigungszeit and the
 * member sums. Settings and the firm parameter are read on every call, and no state is kept
 * between calls.
 */
using System;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public static class ubArbeitsgangExtensions
    {
        /// <summary>
        /// Errechnet den FrühsterBeginn Zeitpunkt. Bei mehreren Vorgängern wird mit dem spätesten Endetermin gerechnet. Beendete Arbeitsgänge werden dabei außer Acht gelassen.
        /// </summary>
        public static DateTime FruehsterBeginn(this ubBoArbeitsgang xArbeitsgang, bool xMitPassiveVorgaenger = true)
        {
            // Both values start as DateTime.MinValue, which later tests treat as 'not found'.
            // FruehsterBeginn is the running result, while Fruehster keeps only the value from the
            // predecessor steps, so later steps can tell whether a predecessor set the start.
            DateTime FruehsterBeginn = new DateTime();
            DateTime Fruehster = new DateTime();

            // The first source is the direct unconditional predecessor, used only while it is not
            // finished.
            if (xArbeitsgang.VorAfoItemOhneBedingung != null && xArbeitsgang.VorAfoItemOhneBedingung.Zustand != ubEnumerations.ubEnumArbgangZustand.FertigenBeendet)
            {
                // When passive predecessors are excluded, the predecessor still counts if its cost
                // center searches free gaps or plans in groups.
                if (xMitPassiveVorgaenger
                    || xArbeitsgang.VorAfoItemOhneBedingung.KoststItem.FreieLueckenSuchen
                    || xArbeitsgang.VorAfoItemOhneBedingung.KoststItem.Gruppenplanung)
                {
                    if (xArbeitsgang.Ueberlappungsfaktor > 0 && Settings.SettingsHelper.ExtSetting.ApsSettings.UeberlappungsfaktorenBeruecksichtigen == true)
                    {
                        FruehsterBeginn = xArbeitsgang.VorAfoItemOhneBedingung.EndeTerminInklusiveUeberlappungsfaktor(xArbeitsgang.Ueberlappungsfaktor);
                    }
                    else
                    {
                        // Example: a predecessor ending at 10:00 with a Liegezeit of 30 minutes,
                        // plus this operation's Wartezeit of 15 minutes, gives 10:45.
                        FruehsterBeginn = xArbeitsgang.VorAfoItemOhneBedingung.EndeTermin.AddTicks(xArbeitsgang.VorAfoItemOhneBedingung.Liegezeit.Ticks).AddTicks(xArbeitsgang.Wartezeit.Ticks);
                    }

                    Fruehster = FruehsterBeginn;
                }

               
            }

            // This step runs only when the first step found nothing. The nearest unfinished
            // operation with a lower Arbposnr then takes the predecessor's place, and only its
            // Liegezeit is added, not the Wartezeit. Fruehster is overwritten here, possibly with
            // MinValue.
            if (FruehsterBeginn == new DateTime())
            {
                ubBoArbeitsgang xVorgaenger = xArbeitsgang.ArbeitsgangListe.OrderByDescending(xF => xF.Arbposnr).FirstOrDefault(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.Arbposnr < xArbeitsgang.Arbposnr);

                if (xMitPassiveVorgaenger == false)
                {
                    // The restricted search keeps the same ordering and also admits actual
                    // operations alongside gap-search and group-planned cost centers.
                    xVorgaenger = xArbeitsgang.ArbeitsgangListe.OrderByDescending(xF => xF.Arbposnr).FirstOrDefault(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.Arbposnr < xArbeitsgang.Arbposnr && (xF.KoststItem.FreieLueckenSuchen || xF.KoststItem.Gruppenplanung || xF.istIstArbgang()));
                }

                if (xVorgaenger != null)
                {
                    FruehsterBeginn = xVorgaenger.EndeTermin.AddTicks(xVorgaenger.Liegezeit.Ticks);
                }

                Fruehster = FruehsterBeginn;
            }

            // With still no start, the latest end of any unfinished operation in the structure's
            // child orders is taken. Fruehster stays unset in this case.
            if (FruehsterBeginn == new DateTime() && xArbeitsgang.BetaufItem.StrukturItemConnected.ChildrenBetaufs.Count > 0)
            {
                //Betaufgruppe einsortieren
                DateTime xMaxDatum = new DateTime();
                foreach (ubBoBetauf xF in xArbeitsgang.BetaufItem.StrukturItemConnected.ChildrenBetaufs)
                {
                    foreach (ubBoArbeitsgang xAG in xF.ArbgangListe.FindAll(xF_ => xF_.Zustand != ubEnumArbgangZustand.FertigenBeendet))
                    {
                        if (xMaxDatum == new DateTime() || xAG.EndeTermin > xMaxDatum)
                        {
                            xMaxDatum = xAG.EndeTermin;

                        }
                    }
                }
                FruehsterBeginn = xMaxDatum;
            }

            // Checks whether any operation in the list carries a parts-list reference.
            ubBoArbeitsgang xUeberMatBetauf = xArbeitsgang.ArbeitsgangListe.FirstOrDefault(xF => xF.StuliBezugItem != null);
            if (xUeberMatBetauf != null)
            {
                // An operation positioned before the referenced plan position, with no
                // predecessor-based start, returns the current time at once. That time is not
                // rounded, and the material and fixed-start checks below are skipped.
                if (xArbeitsgang.Arbposnr < xUeberMatBetauf.StuliBezugItem.Arbeitsplanbezugspositionsnummer && Fruehster == DateTime.MinValue)
                {
                    return DateTime.Now;
                }

                if (xArbeitsgang.StuliBezugItem != null)
                {
                    DateTime xMaxDatum = new DateTime();
                    // Only child orders with the same article number are scanned. The end of the
                    // last unfinished operation at the referenced position wins, not the maximum.
                    // With no match, xMaxDatum stays MinValue.
                    foreach (ubBoBetauf xF in xArbeitsgang.BetaufItem.StrukturItemConnected.ChildrenBetaufs.FindAll(xF_ => xF_.ArtikelItem.Artnr == xArbeitsgang.StuliBezugItem.ArtikelItem.Artnr))
                    {
                        foreach (ubBoArbeitsgang xAG in xF.ArbgangListe.FindAll(xFA => xFA.Zustand != ubEnumArbgangZustand.FertigenBeendet))
                        {
                            if (xAG.Arbposnr == xArbeitsgang.StuliBezugItem.Arbeitsplanbezugspositionsnummer)
                            {
                                xMaxDatum = xAG.EndeTermin;

                            }
                        }

                    }

                    // The referenced end replaces the start only when no predecessor set one, or
                    // when it is not earlier than that predecessor value.
                    if (Fruehster == DateTime.MinValue || xMaxDatum >= Fruehster)
                    {
                        FruehsterBeginn = xMaxDatum;
                    }
                }
                else
                {
                    // Without its own reference, the start falls back to the predecessor value,
                    // which drops any child-order maximum found above.
                    FruehsterBeginn = Fruehster;
                }
            }

            if (Settings.SettingsHelper.ExtSetting.ApsSettings.LieferterminZugeordneterMaterialbestellungBeruecksichten == true)
            {
                // The first open material order that is assigned and confirmed is the default. The
                // first entry of the assigned open orders replaces it whenever that list is not
                // empty.
                ubBoBestpo xB = xArbeitsgang.BetaufItem.OffeneMaterialBestellungen.FirstOrDefault(xF_ => xF_.IstBAZugeordnet && xF_.Bestaetigt);

                if(xArbeitsgang.BetaufItem.OffeneZugeordneteMaterialBestellungen.Any())
                {
                    xB = xArbeitsgang.BetaufItem.OffeneZugeordneteMaterialBestellungen.ElementAt(0);
                }
                // A delivery date later than the current start pushes the start back. Unset
                // delivery dates and those in year 2099 are ignored.
                if (xB != null && xB.LieferDatum != DateTime.MinValue && xB.LieferDatum.Year != 2099 && xB.LieferDatum > FruehsterBeginn)
                {
                    FruehsterBeginn = xB.LieferDatum;
                }
            }

             // A fixed start wins when it is not earlier than the computed one. An unset fixed
             // start only matches an unset result.
             if (xArbeitsgang.ubFixerBeginntermin >= FruehsterBeginn)
            {
                FruehsterBeginn = xArbeitsgang.ubFixerBeginntermin;
            }

            if (FruehsterBeginn == new DateTime() || FruehsterBeginn < DateTime.Now)
            {
                // Rounds down to the current whole minute by dropping seconds and their fractions; a
                // start in the past or still unset never survives this step.
                FruehsterBeginn = DateTime.Now;
                FruehsterBeginn = FruehsterBeginn.AddTicks(-(FruehsterBeginn.Ticks % TimeSpan.TicksPerMinute));
            }
            return FruehsterBeginn;

        }

        /// <summary>
        /// Berechnet den Kapazitätsbedarf eines Arbeitsgangs anhand Start- und Endetermin und des KST-Kalenders.
        /// </summary>
        public static double ArbeitsgangKapazitaetsbedarf(this ubBoArbeitsgang xArbeitsgang, DateTime xStart = new DateTime(), DateTime xEnde = new DateTime())
        {
            double InSumme = 0;
            // Without a calendar on the cost center, the need is zero.
            if (xArbeitsgang.KoststItem.KalenderItem == null)
            {
                return 0;
            }

            var xStarttermin = xArbeitsgang.StartTermin;
            var xEndetermin = xArbeitsgang.EndeTermin;

            // For an actual operation only the remaining span counts. The start moves to now, and
            // an end already in the past is raised to now, so the span is never negative.
            if(xArbeitsgang.istIstArbgang())
            {
                xStarttermin = DateTime.Now;
                if(xEndetermin < xStarttermin)
                {
                    xEndetermin = xStarttermin;
                }
            }

            // Keeps calendar positions whose begin and end dates lie inside the operation's date
            // range; times of day are ignored here.
            var xPos = xArbeitsgang.KoststItem.KalenderItem.KalenderPos.FindAll(xF => xF.Beginn.Date >= xStarttermin.Date && xF.Ende.Date <= xEndetermin.Date);

            foreach (DateTime xDay in DateTimeHelper.EachDay(xStarttermin, xEndetermin))
            {
                // xStart and xEnde narrow the result to a window and impose no limit when left at
                // MinValue. Days before xStart are skipped, and the first day after xEnde ends the
                // loop.
                if (xStart != new DateTime() && xDay < xStart)
                {
                    continue;
                }

                if (xEnde != new DateTime() && xDay > xEnde)
                {
                    break;
                }

                // A one-day operation ignores the calendar and counts clock time between the
                // minute-rounded ends. For example, 08:10 to 11:40 gives 3.5 hours.
                if (xStarttermin.Date == xEndetermin.Date)
                {
                    InSumme += (DateTimeHelper.RoundToNearestMinutes(xEndetermin) - DateTimeHelper.RoundToNearestMinutes(xStarttermin)).TotalHours;
                    break;
                }

                // Only positions that begin on this day count, so a day without any adds nothing.
                var KstPos = xPos.FindAll(xF => xF.Beginn.Date == xDay);

                if (KstPos.Any())
                {
                    // On the start day, the time from the rounded start to the latest shift end
                    // counts. For example, a start at 14:00 with a shift ending at 22:00 gives 8
                    // hours. A start at or after that end adds nothing.
                    if (xStarttermin.Date == xDay.Date)
                    {
                        if (xStarttermin >= KstPos.Max(xF => xF.Ende))
                        {
                            continue;
                        }

                        InSumme += (KstPos.Max(xF => xF.Ende) - DateTimeHelper.RoundToNearestMinutes(xStarttermin)).TotalHours;
                    }
                    else if (xEndetermin.Date == xDay.Date)
                    {
                        // On the end day, an end before the first shift begins still adds the
                        // hours since midnight, so an end at 05:00 gives 5. Otherwise the time
                        // from the earliest shift begin to the rounded end counts, so 06:00 to
                        // 10:00 gives 4. In both cases the loop stops.
                        if (xEndetermin < KstPos.Min(xF=>xF.Beginn))
                        {
                            InSumme += (xEndetermin - xEndetermin.Date).TotalHours;
                            break;
                        }

                        InSumme += (DateTimeHelper.RoundToNearestMinutes(xEndetermin) - KstPos.Min(xF=>xF.Beginn)).TotalHours;
                        break;
                    }
                    else
                    {
                        // Days in between add the Kapazitaet values of their positions as stored.
                        InSumme += KstPos.Sum(xF=>xF.Kapazitaet);
                    }
                }
                else
                {
                    continue;
                }
            }

            return Math.Round(InSumme,2);
        }

        /// <summary>
        /// Errechnet die Fertigungszeit aus Stückzeit, Einlegzeit, Angleichungs- und Kapazitätsfaktor und der Restmenge
        /// </summary>
        public static TimeSpan FertigungsZeit(this ubBoArbeitsgang xArbeitsgang)
        {

            // No remaining quantity means no production time.
            if (xArbeitsgang.Restmenge <= 0)
            {
                return new TimeSpan();
            }
            double FertigungsZeit = (xArbeitsgang.Stueckzeit + xArbeitsgang.Einlegzeit) * 60;

            // Outside batch mode the time is divided by Stzeitpro to get a per-piece time; in
            // batch mode it stays per batch.
            if (xArbeitsgang.Stzeitpro > 0 && xArbeitsgang.StZeitChargen == false)
            {
                FertigungsZeit = FertigungsZeit / xArbeitsgang.Stzeitpro;
            }

            if (xArbeitsgang.Anglfaktor > 0)
            {
                FertigungsZeit = (FertigungsZeit * 60) / xArbeitsgang.Anglfaktor;
            }

            // The firm parameter KAPFAKT decides how Kapfaktor applies. At 0 it is a surcharge, so
            // 20 gives ×1.2. Above 0 it is a rate, so 80 gives ×1.25. A negative value leaves the
            // time unchanged. Kapfaktor 0 in the rate case gives infinity, which the range check
            // below handles.
            if (FirmParaManager.GetFirmParaWert1("KAPFAKT") == 0)
            {
                FertigungsZeit = FertigungsZeit * (1 + ((double)xArbeitsgang.Kapfaktor / 100));
            }
            else if (FirmParaManager.GetFirmParaWert1("KAPFAKT") > 0)
            {
                FertigungsZeit = FertigungsZeit / ((double)xArbeitsgang.Kapfaktor / 100);
            }

            // With parallel processing, the time is split across Anzres resources.
            if (xArbeitsgang.KoststItem != null && xArbeitsgang.KoststItem.ParalleleAbarbeitung && xArbeitsgang.Anzres > 0)
            {
                FertigungsZeit = FertigungsZeit / xArbeitsgang.Anzres;
            }

            // The per-piece time is multiplied by Restmenge, or the per-batch time by the number
            // of batches.
            if (xArbeitsgang.StZeitChargen == false)
            {
                FertigungsZeit = (FertigungsZeit * xArbeitsgang.Restmenge);
            }
            else
            {
                // bei Chargenfertigung wird immer auf eine ganze Charge aufgerundet
                double xFertigungsreibe = Math.Round(xArbeitsgang.Restmenge / xArbeitsgang.Stzeitpro + 0.499999, 0);
                FertigungsZeit = FertigungsZeit * xFertigungsreibe;
            }

            // An operation with no piece time, setup time or Wbzeit still takes up its Liegezeit.
            if(FertigungsZeit == 0 && xArbeitsgang.Stueckzeit == 0 && xArbeitsgang.Ruestzeit == 0 && xArbeitsgang.Wbzeit == 0 && xArbeitsgang.Liegezeit != TimeSpan.Zero)
            {
                FertigungsZeit = xArbeitsgang.Liegezeit.TotalSeconds;
            }

            // This also catches infinity and NaN.
            if (double.IsNaN(FertigungsZeit) || FertigungsZeit > TimeSpan.MaxValue.TotalSeconds || FertigungsZeit < TimeSpan.MinValue.TotalSeconds)
            {
                // Any value a TimeSpan cannot hold becomes one second, since the result is read as
                // seconds.
                FertigungsZeit = 1;
            }

            return TimeSpan.FromSeconds(FertigungsZeit);
        }

        /// <summary>
        /// Errechnet die Fertigungszeit aller im Arbeitsgang mit dem Statuslaufend gebundenen Planungsstellvertreter Mitglieder
        /// </summary>
        public static double FertigungsZeitLaufenderPlanungsstellvertreter(this ubBoArbeitsgang xArbeitsgang)
        {
            // Sums the production minutes of each member that is not finished and still has a
            // remaining quantity; with no such member the result is 0.
            double PlanungsstellveretreterZeit = 0;
           foreach(ubBoArbeitsgang xItem in xArbeitsgang.Planungsstellvertretermitglieder)
            {
                if(xItem.Zustand != ubEnumArbgangZustand.FertigenBeendet && xItem.Restmenge > 0)
                {
                    PlanungsstellveretreterZeit += xItem.FertigungsZeit().TotalMinutes;
                }
            }
            return PlanungsstellveretreterZeit;
        }

        /// <summary>
        /// Errechnet die Rüstzeit aller im Arbeitsgang terminierten Planungsstellvertreter Mitglieder
        /// </summary>
        public static double RuestZeitLaufenderPlanungsstellvertreter(this ubBoArbeitsgang xArbeitsgang)
        {
            double PlanungsstellveretreterZeit = 0;
            foreach (ubBoArbeitsgang xItem in xArbeitsgang.Planungsstellvertretermitglieder)
            {
                // Only members in state Terminiert with a remaining quantity count, and their
                // setup minutes are summed.
                if (xItem.Zustand == ubEnumArbgangZustand.Terminiert && xItem.Zustand != ubEnumArbgangZustand.Unbearbeitet && xItem.Zustand != ubEnumArbgangZustand.Ruesten && xItem.Zustand != ubEnumArbgangZustand.RuestenUnterbrochen && xItem.Restmenge > 0)
                {
                    PlanungsstellveretreterZeit += xItem.RuestZeit().TotalMinutes;
                }
            }
            return PlanungsstellveretreterZeit;
        }

        /// <summary>
        /// Liefert die Rüstzeit des Arbeitsgangs (in Minuten hinterlegt)
        /// </summary>
        static TimeSpan RuestZeit(this ubBoArbeitsgang xArbeitsgang)
        {
            // Ruestzeit is stored in minutes.
            return TimeSpan.FromMinutes(xArbeitsgang.Ruestzeit);
        }

        /// <summary>
        /// Errechnet die Gesamtzeit aus Rüstzeit und Fertigungszeit des Arbeitsgangs in Stunden
        /// </summary>
        public static double HoleGesamtFertigungszeit(this ubBoArbeitsgang xArbeitsgang)
        {
            // Setup plus production time, returned in hours rounded to two decimals. For example,
            // 30 minutes of setup and 45 minutes of production give 1.25.
            TimeSpan xRueZ = xArbeitsgang.RuestZeit();
            xRueZ = xRueZ.Add(xArbeitsgang.FertigungsZeit());

            return Math.Round(xRueZ.TotalHours,2);
        }

        /// <summary>
        /// Errechnet das planungsspäte Ende des Arbeitsganges. 
        /// Gibt es übergeordnete Betriebsaufträge mit Arbeitsgängen oder ist der Arbeitsgang nicht der letzte maschinenbelegende Arbeitsgang, wird sein spätestes Ende genommen. 
        /// Andernfalls der Soll-Endetermin des Betriebsauftrags.
        /// </summary>
        public static DateTime ApsSollEndeTermin(this ubBoArbeitsgang xArbeitsgang)
        {
            // Because && binds tighter than ||, the latest end is used when a parent order has
            // operations. It is also used when machine-planned, non-actual operations exist and
            // the one with the highest Arbposnr is not this operation.
            if(xArbeitsgang.BetaufItem.StrukturItemConnected.ParentBetaufs.FindAll(xF=>xF.ArbgangListe.Any()).Any()  ||
               xArbeitsgang.BetaufItem.ArbgangListe.FindAll(xF=>xF.istIstArbgang() == false && xF.Maschplan).OrderByDescending(xF=>xF.Arbposnr).Any() && 
               xArbeitsgang.BetaufItem.ArbgangListe.FindAll(xF => xF.istIstArbgang() == false && xF.Maschplan).OrderByDescending(xF => xF.Arbposnr).First() != xArbeitsgang)
            {
                return xArbeitsgang.ubSpaetestesEnde;
            }

            // Otherwise the order's own target end is used, or the current time when that is
            // unset.
            DateTime xReturn = xArbeitsgang.BetaufItem.BetriebsauftragApsSollEndeTermin;

            if (xReturn == DateTime.MinValue)
            {
                xReturn = DateTime.Now;
            }
     
            return xReturn;
        }
    }
}
