/*
 * Derives an order time from the linked article and ledger items, and raises an event when the
 * sanction flag is set while a Betstuli reference is present.
 */
namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Konfliktauswertung
{
    using System;
    using BRIRITOR.Definitions;
    using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

    public class ubBoFehlteil
    {
        private Boolean _Sanktioniert;

        public DateTime Bestellzeitpunkt
        {
            get
            {
                // If either reference is missing, the result is DateTime.MinValue instead of an
                // exception.
                if (RefSachkontoItem == null || RefArtikeIitem == null) { return DateTime.MinValue; }

                // Goes back Wbzeit days from the ledger date, so a Wbzeit of 3 gives a time three
                // days earlier.
                return RefSachkontoItem.Datum.AddDays(RefArtikeIitem.Wbzeit * -1);
            }
        }

        public ubBoArtikel RefArtikeIitem { get; set; }

        public ubBoBetauf RefBetaufItem { get; set; }

        public ubBoSachkontoItem RefSachkontoItem { get; set; }

        public ubBoBetstuli RefBetstuliItem { get; set; }

        public Boolean Sanktioniert
        {
            get { return _Sanktioniert; }
            set
            {
                _Sanktioniert = value;

                // The value is stored even when no event fires, and the event fires on every set,
                // even if the value is unchanged.
                if (RefBetstuliItem == null) { return; }

                OnSanktioniertChanged();
            }
        }

        public event EventHandler SanktioniertChanged;
        protected virtual void OnSanktioniertChanged()
        {
            SanktioniertChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
