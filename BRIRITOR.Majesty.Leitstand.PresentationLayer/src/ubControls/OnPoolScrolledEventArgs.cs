using System;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// EventHandler für "Scrollen im Poolplaner" ausgelöst um andere Poolplaner-Instanzen zu Scrollen.
    /// </summary>
    public class OnPoolScrolledEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        /// <value>The end date.</value>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        /// <value>The start date.</value>
        public DateTime StartDate { get; set; }
    }
}
