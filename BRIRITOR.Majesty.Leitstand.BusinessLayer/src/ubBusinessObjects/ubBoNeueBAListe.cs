/*
 * Same pattern as ListubBoRedo: a List<T> that raises CountChangeEvent after Add, AddRange and
 * Clear. It does so only when called through a ubBoNeueBAListe reference, since these members hide
 * rather than override.
 */
using System;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    public class ubBoNeueBAListe<T> : List<T>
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
    }
}
