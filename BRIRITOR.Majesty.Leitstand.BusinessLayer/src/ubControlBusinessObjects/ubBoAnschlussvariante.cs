/*
 * Groups three boolean Anschluss options with a nested ubBoAnschlussvarianteStandard.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    public class ubBoAnschlussvariante
    {
        private ubBoAnschlussvarianteStandard _StandardAnschluss;

        public bool Anschluss { get; set; }

        public bool AnschlussAnEigenenNachfolger { get; set; }

        public bool AnschlussAnEigenenVorgaenger { get; set; }

        public ubBoAnschlussvarianteStandard StandardAnschluss
        {
            get
            {
                // Created on first read and again after null is assigned, so callers can set
                // standard options without a null check; a fresh object has every flag false and
                // AnschlussMinuten 0.
                if (this._StandardAnschluss == null)
                    this._StandardAnschluss = new ubBoAnschlussvarianteStandard();
                return this._StandardAnschluss;
            }
            set { this._StandardAnschluss = value; }
        }
    }
}
