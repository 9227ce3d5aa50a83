/*
 * Pairs a priority number with a rule from ubEnumApsRegel.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable()]
    public class ubApsPrioRegel
    {
        public int Prioritaet { get; set; }
        public ubEnumApsRegel Regel { get; set; }
    }
}
