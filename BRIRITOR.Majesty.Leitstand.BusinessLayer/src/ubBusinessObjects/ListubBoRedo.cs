/*
 * A List<T> that raises CountChangeEvent after each Add, AddRange, Clear and RemoveAt. These
 * members hide rather than override List<T>, so calls made through a List<T> or IList<T> reference
 * raise no event.
 */
using System;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    public class ListubBoRedo<T> : List<T>
    {
        public event EventHandler CountChangeEvent;

        private void CountChange() => CountChangeEvent?.Invoke(this, EventArgs.Empty);

        public new void Add(T xItem)
        {
            base.Add(xItem);
            CountChange();
        }

        public new void AddRange(IEnumerable<T> xItems)
        {
            base.AddRange(xItems);
            CountChange();
        }

        public new void Clear()
        {
            base.Clear();
            CountChange();
        }

        public new void RemoveAt(int xIndex)
        {
            base.RemoveAt(xIndex);
            CountChange();
        }
    }
}
