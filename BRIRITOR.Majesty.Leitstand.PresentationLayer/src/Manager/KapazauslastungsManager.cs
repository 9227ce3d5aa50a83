using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Auslastung eines Tages: verfügbare und benötigte Kapazität in Stunden.
    /// </summary>
    public class KapazAuslastungsItem
    {
        public double VerfuegbareKapaz { get; set; }
        public double BenoetigteKapaz { get; set; }

        /// <summary>Der Tag hat keine Kapazität im Kalender.</summary>
        public bool NullKapazitaet => VerfuegbareKapaz <= 0;
    }

    /// <summary>
    /// Tagesauslastung einer Maschine oder Kostengruppe. Die Kapazität wird wie in
    /// BusinessLayer.Manager.KapazitaetsauslastungsManager.LoadAuslastung aus den Kalenderpositionen des Tages
    /// gebildet (mal Ressourcenanzahl, mal maximaler Auslastung), der Bedarf aus dem Kapazitätsbedarf der
    /// Arbeitsgänge an diesem Tag.
    /// </summary>
    public static class KapazauslastungsManager
    {
        public static KapazAuslastungsItem GetKapazauslastungByKostst(DateTime xTag, List<ubBoArbeitsgang> xArbgangList, ubBoKostst xKostst)
        {
            var xItem = new KapazAuslastungsItem();
            // Without a cost centre both values stay 0, so NullKapazitaet is true.
            if (xKostst == null) return xItem;
            xItem.VerfuegbareKapaz = Tageskapazitaet(xTag, xKostst);
            xItem.BenoetigteKapaz = Tagesbedarf(xTag, xArbgangList ?? new List<ubBoArbeitsgang>());
            return xItem;
        }

        public static KapazAuslastungsItem GetKapazauslastungByKostgru(DateTime xTag, ubBoKostgru xKostgru)
        {
            var xItem = new KapazAuslastungsItem();
            if (xKostgru == null) return xItem;
            // The group's capacity is the sum over its cost centres. Its demand covers every
            // operation assigned to the group.
            xItem.VerfuegbareKapaz = DataStoreManager.KostenstellenList.FindAll(xF => xF.KostgruItem?.KostgruID == xKostgru.KostgruID).Sum(xF => Tageskapazitaet(xTag, xF));
            xItem.BenoetigteKapaz = Tagesbedarf(xTag, DataStoreManager.ArbeitsgangList.FindAll(xF => xF.KostgruItem?.KostgruID == xKostgru.KostgruID));
            return xItem;
        }

        private static double Tageskapazitaet(DateTime xTag, ubBoKostst xKostst)
        {
            // The maximum utilisation is divided by 100. At zero or below, the factor is 1 and
            // capacity is not reduced.
            var xFaktor = xKostst.MaximaleKapazitaetsauslastung > 0 ? Convert.ToDouble(xKostst.MaximaleKapazitaetsauslastung / 100) : 1d;
            // Only positions beginning on that day count, so a night shift counts fully on its
            // start day. The resource count is the position's own, else the cost centre's, else 1.
            // For example, Kapazitaet 8, 2 resources and factor 1 give 16 hours.
            return (xKostst.KalenderItem?.KalenderPos ?? new List<BRIRITOR.Majesty.Terminierung.BusinessObjects.BOTerminierungKalenderPositionen>())
                .Where(xF => xF.Beginn.Date == xTag.Date)
                .Sum(xF => xF.Kapazitaet * (xF.AnzahlRessourcen > 0 ? xF.AnzahlRessourcen : xKostst.AnzahlRessourcen > 0 ? xKostst.AnzahlRessourcen : 1) * xFaktor);
        }

        private static double Tagesbedarf(DateTime xTag, IEnumerable<ubBoArbeitsgang> xArbgangList)
        {
            var xVon = xTag.Date;
            // The window runs from 00:00:00 to 23:59:59. Operations overlapping it count, except
            // finished ones.
            var xBis = xVon.AddDays(1).AddSeconds(-1);
            return xArbgangList.Where(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.StartTermin <= xBis && xF.EndeTermin >= xVon)
                .Sum(xF => xF.ArbeitsgangKapazitaetsbedarf(xVon, xBis));
        }
    }
}
