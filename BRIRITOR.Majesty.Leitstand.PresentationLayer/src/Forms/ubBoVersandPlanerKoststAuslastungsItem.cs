/*
 * Holds a cost centre's capacity for one day and derives load figures from
 * DataStoreManager.ArbeitsgangList, filtering by the cost centre's KoststID and reading the list
 * afresh on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms
{
    public class ubBoVersandPlanerKoststAuslastungsItem
    {
        public ubBoKostst Kostst { get; set; }
        public DateTime Day { get; set; }
        public double GesamteKapazitaet { get; set; }
        public double RestKapazitaet { get; set; }
        public double BelegteKapazitaet { get; set; }

        /// <summary>
        /// Sums Restmenge of work steps of this cost centre whose StartTermin falls on Day; only
        /// the date parts are compared, so times are ignored.
        /// </summary>
        public double BelegeStueckzahl()
        {
            return DataStoreManager.ArbeitsgangList
                .FindAll(xF => xF.KoststItem.KoststID == Kostst.KoststID &&
                xF.StartTermin.Date == this.Day.Date)
                .Sum(xF => xF.Restmenge);
        }

        /// <summary>
        /// Highest Prioritaet among this cost centre's work steps that are not FertigenBeendet,
        /// leaving out 9999; returns 0 when no step qualifies, since Max would throw on an empty
        /// list.
        /// </summary>
        public int LetztePrioritaet
        {
            get
            {
                int returnedValue = 0;
                List<ubBoArbeitsgang> liste = DataStoreManager.ArbeitsgangList
                    .FindAll(xF => xF.KoststItem.KoststID == this.Kostst.KoststID &&
                                        xF.Zustand != ubEnumArbgangZustand.FertigenBeendet &&
                                        xF.Prioritaet != 9999);

                if (liste.Any())
                {
                    returnedValue = liste.Max(xF => xF.Prioritaet);
                }
                return returnedValue;
            }
        }
    }
}
