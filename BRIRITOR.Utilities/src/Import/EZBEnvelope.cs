using System.Collections.Generic;
using System.Xml.Serialization;

namespace BRIRITOR.Utilities.Import
{
    /// <summary>
    /// Referenzkurse der EZB (gesmes:Envelope): Cube enthält je Tag einen Cube mit "time", dieser je
    /// Währung einen Cube mit "currency" und "rate" (Kurs zu 1 EUR, Punkt als Dezimaltrenner).
    /// </summary>
    [XmlRoot(ElementName = "Envelope", Namespace = Gesmes)]
    public class EZBEnvelope
    {
        public const string Gesmes = "http://www.gesmes.org/xml/2002-08-01";
        public const string Eurofxref = "http://www.ecb.int/vocabulary/2002-08-01/eurofxref";

        [XmlElement(ElementName = "subject", Namespace = Gesmes)]
        public string Subject { get; set; }

        [XmlElement(ElementName = "Cube", Namespace = Eurofxref)]
        public EZBCube Cube { get; set; }
    }

    public class EZBCube
    {
        [XmlElement(ElementName = "Cube", Namespace = EZBEnvelope.Eurofxref)]
        public List<EZBCube> Cubes { get; set; }

        [XmlAttribute(AttributeName = "time")]
        public string Time { get; set; }

        [XmlAttribute(AttributeName = "currency")]
        public string Currency { get; set; }

        [XmlAttribute(AttributeName = "rate")]
        public string Rate { get; set; }
    }
}
