/*
 * Plain holder of a Startdatum and an Endedatum, both default DateTime until set.
 */
using System;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
#pragma warning disable 1591

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    public class ubBoInitialBetriebsauftrag
    {
        public DateTime Endedatum { get; set; }

        public DateTime Startdatum { get; set; }
    }
}
