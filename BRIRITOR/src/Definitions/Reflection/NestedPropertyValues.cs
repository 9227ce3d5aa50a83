/*
 * A list of values that may itself hold further NestedPropertyValues and carries a nesting depth;
 * GetLeafs flattens that tree into one typed list of its non-null plain values.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BRIRITOR.Definitions.Reflection {

    public class NestedPropertyValues : List<object> {
        public NestedPropertyValues(IEnumerable<object> xObjects, int xNesting) : base(xObjects) {
            Nested = xNesting;
        }

        /// <summary>
        /// Keeps a reference to the source list and copies its elements; Nested stays zero here.
        /// </summary>
        public NestedPropertyValues(IList xObjects) : base(xObjects.Count) {
            OriginalList = xObjects;
            foreach (object vVal in xObjects) {
                Add(vVal);
            }
        }


        public int Nested { get; set; }

        public IList OriginalList { get; }

        /// <summary>
        /// Raises the depth by one and returns the same instance, so calls can be chained.
        /// </summary>
        public NestedPropertyValues Nest() {
            Nested++;
            return this;
        }

        public IList GetLeafs() {
            IList vRet = null;
            Queue<object> vQueue = new Queue<object>(this);
            while(vQueue.Count > 0) {
                object vObj = vQueue.Dequeue();
                if (vObj == null) continue;
                NestedPropertyValues vNested = vObj as NestedPropertyValues;
                if (vNested != null) {
                    foreach (object vEl in vNested) {
                        vQueue.Enqueue(vEl);
                    }
                } else {
                    // The result list is typed by the first leaf reached. For example, 1 followed
                    // by a nested [2, 3] gives a List<int> of 1, 2, 3. With no non-null leaf, null
                    // is returned.
                    if (vRet == null) {
                        Type vType = vObj.GetType();
                        vType = typeof (List<>).MakeGenericType (vType);
                        vRet  = (IList) Activator.CreateInstance (vType);
                    }
                    vRet.Add (vObj); // Hänge an vRet an.
                }
            }
            return vRet;
        }
    }
}
