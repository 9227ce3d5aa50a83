/*
 * Holds one row of an order evaluation, linking an order, an order position, a ledger entry and a
 * delay value. Every write to Auswahl raises AuswahlChangedEvent with an AuswahlChangedEventArgs
 * that carries the new value and the order number.
 */
using System;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    public class AuswahlChangedEventArgs : EventArgs
    {
        #region Constructors

        public AuswahlChangedEventArgs(bool xChecked, long xBetaufnr)
        {
            Checked = xChecked;
            Betaufnr = xBetaufnr;
        }

        #endregion

        #region Properties

        public long Betaufnr { get; set; }
        
        public bool Checked { get; set; }
        
        #endregion
    }

    public class GefaehrdeteKA
    {
        private bool _Auswahl;
        public event EventHandler AuswahlChangedEvent;

        #region Properties

        public bool Auswahl
        {
            get => _Auswahl;
            set
            {
                _Auswahl = value;
                // Raised on every assignment, even when the value does not change. RefBetaufitem
                // must be set before Auswahl is written, because its Betaufnr is read here.
                AuswahlChangedEvent?.Invoke(this, new AuswahlChangedEventArgs(_Auswahl, RefBetaufitem.Betaufnr));
            }
        }

        public ubBoAufpo RefAufpoItem { get; set; }

        public ubBoBetauf RefBetaufitem { get; set; }

        public ubBoSachkontoItem RefSachkontoItem { get; set; }

        public int Verzug { get; set; }

        #endregion
    }
}
