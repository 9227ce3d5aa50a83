/*
 * Carries one entry keyed by a Guid ID: the ubBoBetauf it refers to, a ubEnumMaterialStand value
 * and a ubEnumUngedruckteBAStatus Meldung with its text. It has no logic of its own.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects {
    public class ubUngedruckterBA {
        public Guid ID { get; set; }
        public ubBoBetauf BetaufItem { get; set; }
        public ubEnumMaterialStand Materialstand { get; set; }
        public ubEnumUngedruckteBAStatus Meldung { get; set; }
        public string MeldungText { get; set; }
    }
}
