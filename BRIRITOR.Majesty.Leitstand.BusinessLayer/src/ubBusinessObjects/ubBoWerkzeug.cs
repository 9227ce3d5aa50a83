/*
 * Tool assignment for one position of a work plan, with tool and holder articles and clamping
 * instructions.
 */
using System;
using System.Xml.Serialization;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{    [Serializable]
    public class ubBoWerkzeug
    {
        public Guid ID { get; set; }
        public Guid IDArbeitsplanBA { get; set; }
        public Int32 Positionsnummer { get; set; }
        public string Betaufnr { get; set; }
        public ubBoArtikel WerkzeugArtikelItem { get; set; }
        public ubBoArtikel WerkzeughalterArtikelItem { get; set; }
        public string Einspannanweisung { get; set; }
    }
}
