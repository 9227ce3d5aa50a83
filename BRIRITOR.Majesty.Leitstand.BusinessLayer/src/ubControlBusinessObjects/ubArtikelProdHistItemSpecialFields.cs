/*
 * Holds extra values of one sub-order (UnterBetriebsauftrag) as plain properties: a number, a
 * decimal weight, and length, material dimension, ShLh and tool as strings; reached through
 * ubArtikelProdHistItem.SpecialFieldsItem.
 */
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    public class ubArtikelProdHistItemSpecialFields : ubBoBase
    {
        public decimal UnterBetriebsauftragGewicht { get; set; }

        public string UnterBetriebsauftragLaenge { get; set; }

        public string UnterBetriebsauftragMaterialabmessung { get; set; }

        public int UnterBetriebsauftragNummer { get; set; }

        public string UnterBetriebsauftragShLh { get; set; }

        public string UnterBetriebsauftragWerkzeug { get; set; }
    }
}
