/*
 * Pairs an ID with a numeric state.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    public class ubBoZustand
    {
        public Guid ID { get; set; }
        public int Zustand { get; set; }
    }
}
