/*
 * Extends List<T> so that Add, AddRange, Clear and RemoveAt raise CountChangeEvent after the base
 * call returns, even when nothing changed, such as Clear on an empty list.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    using System;
    using System.Collections.Generic;

    public class ListubBoUndo<T> : List<T>
    {
        #region Methods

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

        public new void RemoveAt(int xIndex)
        {
            base.RemoveAt(xIndex);
            CountChange();
        }

        /// <summary>
        /// Only these hiding members notify; calls made through a List&lt;T&gt; or interface
        /// reference, and Insert or Remove, bypass the event.
        /// </summary>
        private void CountChange()
        {
            if (CountChangeEvent != null)
            {
                CountChangeEvent(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Events
        public event EventHandler CountChangeEvent;

        #endregion
    }
}
