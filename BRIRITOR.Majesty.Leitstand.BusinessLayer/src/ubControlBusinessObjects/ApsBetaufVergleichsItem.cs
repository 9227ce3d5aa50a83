using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    /// <summary>
    /// Klasse unterstützt die Gegenüberstellung von Betriebsaufträgen durch den APS.
    /// Alle relevanten Termine vor und nach dem Einstoßen/Priorisieren befinden sich in bzw. werden berechnet.
    /// </summary>
    public class ApsBetaufVergleichsItem
    {
        /// <summary>
        /// Holds the end date before the order was inserted or reprioritised. Only its date part is
        /// used below.
        /// </summary>
        public DateTime AlterEndetermin { get; set; }

        public TimeSpan AlterTerminverzug { get; set; }

        public ubEnumApsRegel ApsRegel { get; set; }

        public ubBoBetauf BetaufItem { get; set; }

        /// <summary>
        /// Gibt an ob der Endetermin des Betriebsauftrags im Vergleich näher/weiter weg vom alten Endetermin liegt (in Tagen als double)
        /// </summary>
        public double EndeTerminVergleich
        {
            // Only whole dates are compared, so the time of day is dropped. Example: old end 10th,
            // new end 13th gives 3, and a negative value means an earlier end.
            get { return (BetaufItem.EndeDat.Date - AlterEndetermin.Date).TotalDays; }
        }

        public bool IsNewApsBaItem { get; set; }

        /// <summary>
        /// Terminverzug des neuen Endedatums berechnet vom Anstoßtermin aus.
        /// </summary>
        public TimeSpan NeuerTerminverzug
        {
            get
            {
                // The result is negative when the new end lies before Termin. Reading it throws if
                // BetaufItem is null.
                return (BetaufItem.EndeDat.Date - Termin.Date);
            }
        }

        /// <summary>
        /// Anstoßtermin
        /// </summary>
        public DateTime Termin { get; set; }

        /// <summary>
        /// Differenz der Terminverzüge in Tagen als double.
        /// </summary>
        public double TerminverzugTage
        {
            // AlterTerminverzug is not cut to whole days, so the result can have a fraction.
            // Example: old delay 2 days, new delay 5 days gives 3.
            get { return (NeuerTerminverzug - AlterTerminverzug).TotalDays; }
        }
    }
}
