/*
 * ubBoMeldung holds one message with its type, its flags and optional references to an operation
 * or a missing operation, and it stamps its time whenever its text is set. ListubBoMeldungen is a
 * List<T> whose hiding Add, AddRange, Clear, Remove and RemoveAll raise CountChangeEvent after the
 * base call. Calls made through a List<T> reference raise nothing.
 */
using System;
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    public class ubBoMeldung : ubBoBase
    {
        #region Felder

        private string _Text;

        #endregion Felder

        #region KID
        public DateTime Datum { get; set; }
        public bool Erledigt { get; set; } = false;
        public bool Gelesen { get; set; }
        public bool HighPriority { get; set; }
        public bool MeldungNotificationShowed { get; set; } = false;
        public ubEnumMeldungsArt MeldungsArt { get; set; }
        public ubBoArbeitsgang RefArbgang { get; set; }
        public ubBoFehlendeAG RefFehlenderAG { get; set; }
        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                // Setting Text overwrites Datum with the local DateTime.Now, so a Datum assigned
                // before Text is lost, even within the same object initializer.
                _Text = value;
                this.Datum = DateTime.Now;
            }
        }
        #endregion KID
    }

    public class ListubBoMeldungen<T> : List<T>
    {
        public new void Add(T item)
        {
            base.Add(item);
            CountChange();
        }

        public new void AddRange(IEnumerable<T> items)
        {
            base.AddRange(items);
            CountChange();
        }

        public new void Clear()
        {
            base.Clear();
            CountChange();
        }

        public new void Remove(T xitem)
        {
            // The event fires whether or not the item was found, and RemoveAll below fires it even
            // when nothing matched.
            base.Remove(xitem);
            CountChange();
        }

        public new void RemoveAll(Predicate<T> xMatch)
        {
            base.RemoveAll(xMatch);
            CountChange();
        }

        public event EventHandler CountChangeEvent;

        private void CountChange()
        {
            if (CountChangeEvent != null)
            {
                CountChangeEvent.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
