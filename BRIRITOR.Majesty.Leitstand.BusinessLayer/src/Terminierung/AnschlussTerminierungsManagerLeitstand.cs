/*
 * Computes a connection date for a work operation from the options set on a connection variant.
 * The reference operation's start is the fallback. Three option blocks run in a fixed order, and
 * each can overwrite the date: the standard connection, then the own predecessor, then the own
 * successor. The last active block wins. The standard connection searches the shared operation
 * list for the same cost center. The predecessor and successor options look in the reference
 * operation's own list and compare Arbposnr. The successor path with an overlap factor also
 * changes the found operation and reschedules it backwards before reading its start.
 */
using System;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung
{
    /// <summary>
    /// Has no instance state. The single public method works only through the static result field.
    /// </summary>
    public class AnschlussTerminierungsManagerLeitstand
    {
        /// <summary>
        /// Static and shared by all calls. Each call first sets it to the reference start, so a
        /// call where no option is active returns that start.
        /// </summary>
        private static DateTime _AnschlussDatum;

        #region AnschlussManager

        /// <summary>
        /// Berechnet das Anschlussdatum nach den Einstellungen
        /// </summary>
        /// <param name="xAnschlussArt">Die Anschlussvariante</param>
        /// <param name="xRefArbgang">Dass ist der Arbeitsgang zu dem der Anschluss ermitelt werden soll</param>
        /// <returns>das Anschlussdatum</returns>
        public static DateTime AnschlussManager(ubBoAnschlussvariante xAnschlussArt, ubBoArbeitsgang xRefArbgang)
        {
            _AnschlussDatum = xRefArbgang.StartTermin;

            if (xAnschlussArt.StandardAnschluss.StandardAnschlussAktiv)
            {
                // Starts as a new object rather than null. It is replaced only when one of the
                // queries below runs, and then becomes null if that query finds nothing.
                ubBoArbeitsgang anschlussArbgang = new ubBoArbeitsgang();

                //Berühren
                if (xAnschlussArt.StandardAnschluss.AnschlussAnBeruehrte)
                {
                    // Touching: picks the operation on the same cost center whose span contains
                    // the reference start. It must be another ID and not finished; if several
                    // match, the earliest start wins.
                    anschlussArbgang = DataStoreManager.ArbeitsgangList
                                .OrderBy(xF => xF.StartTermin)
                                .FirstOrDefault(
                                    xF =>
                                        xF.ID != xRefArbgang.ID && xF.KoststItem.KoststID == xRefArbgang.KoststItem.KoststID && xF.StartTermin <= xRefArbgang.StartTermin && xF.EndeTermin >= xRefArbgang.StartTermin && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);
                }

                //Nächste
                if (xAnschlussArt.StandardAnschluss.AnschlussAnNachste)
                {
                    //anfang
                    if (xAnschlussArt.StandardAnschluss.AnschlussAnAnfang)
                    {
                        // Next at the start: picks the earliest operation on the same cost center
                        // that starts at or after the reference start. It overwrites any result of
                        // the touching query.
                        anschlussArbgang = DataStoreManager.ArbeitsgangList
                                .OrderBy(xF => xF.StartTermin)
                                .FirstOrDefault(
                                    xF =>
                                        xF.ID != xRefArbgang.ID && xF.KoststItem.KoststID == xRefArbgang.KoststItem.KoststID && xF.StartTermin >= xRefArbgang.StartTermin && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);
                    }

                    //ende
                    if (xAnschlussArt.StandardAnschluss.AnschlussAnEnde)
                    {
                        // Next at the end: sorts descending, so it picks the latest operation
                        // starting at or before the reference start. If both start and end flags
                        // are set, this result replaces the one above.
                        anschlussArbgang = DataStoreManager.ArbeitsgangList
                                   .OrderByDescending(xF => xF.StartTermin)
                                   .FirstOrDefault(
                                       xF =>
                                           xF.ID != xRefArbgang.ID && xF.KoststItem.KoststID == xRefArbgang.KoststItem.KoststID && xF.StartTermin <= xRefArbgang.StartTermin && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);
                    }
                }

                //Auswertung
                if (anschlussArbgang != null)
                {
                    //Ende
                    if (xAnschlussArt.StandardAnschluss.AnschlussAnEnde)
                    {
                        // Inside the same order (equal Betaufnr), the found operation's idle time
                        // and the reference's wait time are added. Example: end 10:00, 15 minutes,
                        // idle 30 minutes, wait 10 minutes gives 10:55.
                        if (anschlussArbgang.BetaufItem.Betaufnr == xRefArbgang.BetaufItem.Betaufnr)
                        {
                            //Wenn der Überlappungsfaktor nicht Berücksichtigt werden soll oder wenn der ... gleich 0 ist
                            if (!SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen || xRefArbgang.Ueberlappungsfaktor == 0)
                            {
                                _AnschlussDatum = anschlussArbgang.EndeTermin.AddMinutes(xAnschlussArt.StandardAnschluss.AnschlussMinuten).AddTicks(anschlussArbgang.Liegezeit.Ticks).AddTicks(xRefArbgang.Wartezeit.Ticks);
                            }
                            else
                            {
                                //Mit überlappungsfaktor
                                _AnschlussDatum = anschlussArbgang.EndeTerminInklusiveUeberlappungsfaktor(xRefArbgang.Ueberlappungsfaktor);
                            }
                        }
                        else
                        {
                            // Across different orders, only the configured minutes are added to
                            // the found end.
                            _AnschlussDatum = anschlussArbgang.EndeTermin.AddMinutes(xAnschlussArt.StandardAnschluss.AnschlussMinuten);
                        }
                    }

                    //Anfang
                    if (xAnschlussArt.StandardAnschluss.AnschlussAnAnfang)
                    {
                        // This block runs after the end block, so with both flags set the
                        // start-based date wins.
                        if (anschlussArbgang.BetaufItem.Betaufnr != xRefArbgang.BetaufItem.Betaufnr)
                        {
                            // Subtracts the minutes from the found start. Example: start 14:00
                            // with 15 minutes gives 13:45.
                            _AnschlussDatum = anschlussArbgang.StartTermin.AddMinutes((xAnschlussArt.StandardAnschluss.AnschlussMinuten * -1));
                        }
                        else
                        {
                            // Within the same order, it also subtracts the found operation's wait
                            // time and the reference's idle time.
                            _AnschlussDatum = anschlussArbgang.StartTermin.AddMinutes((xAnschlussArt.StandardAnschluss.AnschlussMinuten * -1)).AddTicks(((anschlussArbgang.Wartezeit.Ticks * -1))).AddTicks(((xRefArbgang.Liegezeit.Ticks * -1)));
                        }
                    }
                }
                else
                {
                    _AnschlussDatum = xRefArbgang.StartTermin;
                }
            }

            //Der eigene Vorgänger
            if (xAnschlussArt.AnschlussAnEigenenVorgaenger)
            {
                // Own predecessor: the highest Arbposnr below the reference's. Example: positions
                // 10, 20, 30 with reference 30 gives 20.
                ubBoArbeitsgang anschlussArbgang = xRefArbgang.ArbeitsgangListe
                                .OrderByDescending(xF => xF.Arbposnr)
                                .FirstOrDefault(xZ => xZ.Arbposnr < xRefArbgang.Arbposnr);
                if (anschlussArbgang != null)
                {
                    //Wenn der Überlappungsfaktor nicht Berücksichtigt werden soll oder wenn der ... gleich 0 ist
                    if (!SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen || xRefArbgang.Ueberlappungsfaktor == 0)
                    {
                        // Unlike the standard path, no connection minutes are added here; only the
                        // predecessor's idle time and the reference's wait time.
                        _AnschlussDatum = anschlussArbgang.EndeTermin.AddTicks(anschlussArbgang.Liegezeit.Ticks).AddTicks(xRefArbgang.Wartezeit.Ticks);
                    }
                    else
                    {
                        //Mit überlappungsfaktor
                        _AnschlussDatum = anschlussArbgang.EndeTerminInklusiveUeberlappungsfaktor(xRefArbgang.Ueberlappungsfaktor);
                    }
                }
                else
                {
                    _AnschlussDatum = xRefArbgang.StartTermin;
                }
            }

            //Der eigene Nachfolger
            if (xAnschlussArt.AnschlussAnEigenenNachfolger)
            {
                // Own successor: the lowest Arbposnr above the reference's. Example: positions 10,
                // 20, 30 with reference 10 gives 20.
                ubBoArbeitsgang anschlussArbgang = xRefArbgang.ArbeitsgangListe
                                .OrderBy(xF => xF.Arbposnr)
                                .FirstOrDefault(xZ => xZ.Arbposnr > xRefArbgang.Arbposnr);
                if (anschlussArbgang != null)
                {
                    //Wenn der Überlappungsfaktor nicht Berücksichtigt werden soll oder wenn der ... gleich 0 ist
                    if (!SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen || xRefArbgang.Ueberlappungsfaktor == 0)
                    {
                        // Moves back from the successor's start by the successor's wait time and
                        // the reference's idle time.
                        _AnschlussDatum = anschlussArbgang.StartTermin.AddTicks(anschlussArbgang.Wartezeit.Ticks * -1).AddTicks(xRefArbgang.Liegezeit.Ticks * -1);
                    }
                    else
                    {
                        // Changes the found successor itself. Its end is pinned to the reference
                        // start, and a backward scheduling run then recomputes its start before
                        // the overlap-adjusted start is read.
                        anschlussArbgang.EndeTermin = xRefArbgang.StartTermin;
                        new TerminierungsManagerLeitstand(anschlussArbgang) { TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts }.StartTerminierung(true, false);
                        //Mit überlappungsfaktor
                        _AnschlussDatum = anschlussArbgang.StartTerminInklusiveUeberlappungsfaktor(xRefArbgang.Ueberlappungsfaktor);
                    }
                }
                else
                {
                    _AnschlussDatum = xRefArbgang.StartTermin;
                }
            }

            // Also stored in the static field until the next call overwrites it.
            return _AnschlussDatum;
        }
        #endregion AnschlussManager
    }
}
