/*
 * Plain settings for the standard Anschluss: five booleans and a minute count, reached through
 * ubBoAnschlussvariante.StandardAnschluss, which creates them on demand.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    public class ubBoAnschlussvarianteStandard
    {
        public bool AnschlussAnAnfang { get; set; }

        public bool AnschlussAnBeruehrte { get; set; }

        public bool AnschlussAnEnde { get; set; }

        public bool AnschlussAnNachste { get; set; }

        public int AnschlussMinuten { get; set; }

        public bool StandardAnschlussAktiv { get; set; }
    }
}
