/*
 * Holds a set of scheduling options as a serializable object of flags, limits and a strategy
 * setting. Each public property reads and writes its own private field without any check, so
 * within this class no option depends on another. SchiebeArtStrukturen alone does more: its getter
 * creates a default structure object when none is stored. Options that are never set keep the
 * field defaults: false for flags, 0 for BisTage, DateTime.MinValue for BisDatum and the enum
 * value 0 for SchiebeArt.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    /// <summary>
    /// The attribute lets runtime formatters copy every private field below, so the type held in
    /// _schiebeArtStrukturen must be serializable as well.
    /// </summary>
    [Serializable()]
    public class ubTerminierungsOptionen
    {
        #region Variables
        private bool _AGZeitichVorISTAGmitnehmen;
        private bool _BeiParallelenKoststFremdeAfoAuchVerschieben;
        /// <summary>
        /// Stored whether or not BisDatumAktiv is set; it stays DateTime.MinValue until a caller
        /// assigns it.
        /// </summary>
        private DateTime _BisDatum;
        private bool _BisDatumAktiv;
        /// <summary>
        /// No range check, so zero and negative day counts are stored as given.
        /// </summary>
        private int _BisTage;
        private bool _BisTageAktiv;
        private bool _EigeneAGdesISTAGNichtMitschieben;
        private bool _FixierungNichtAufheben;
        private bool _HinterDieFreigegebenenAnhaengen;
        private bool _IstanpassungNurFuerFreigegebene;
        /// <summary>
        /// Defines whether inconsitencies of the planning direction or the restrictions calender shall be respected or not. Moreover: shall there be taken the machine calendar into account?
        /// </summary>
        private bool _KonsistenzNichtBeruecksichtigen;
        /// <summary>
        /// private variable that contains the User's preferences concerning the scheduling strategy
        /// </summary>
        private ubEnumerations.ubEnumSchiebeArt _schiebeArt;
        /// <summary>
        /// Can be null until SchiebeArtStrukturen is first read, or after null has been assigned.
        /// </summary>
        private ubBoSchiebeVarianteStruktur _schiebeArtStrukturen;
        private bool _StartVonPlanBAInVergangenheit;
        private bool _StrukturenLueckenFuellen;

        public bool AGZeitichVorISTAGmitnehmen
        {
            get { return _AGZeitichVorISTAGmitnehmen; }
            set { _AGZeitichVorISTAGmitnehmen = value; }
        }

        public bool BeiParallelenKoststFremdeAfoAuchVerschieben
        {
            get { return _BeiParallelenKoststFremdeAfoAuchVerschieben; }
            set { _BeiParallelenKoststFremdeAfoAuchVerschieben = value; }
        }

        public DateTime BisDatum
        {
            get { return _BisDatum; }
            set { _BisDatum = value; }
        }

        /// <summary>
        /// Flag and date have separate setters, and turning the flag off does not clear BisDatum.
        /// </summary>
        public bool BisDatumAktiv
        {
            get { return _BisDatumAktiv; }
            set { _BisDatumAktiv = value; }
        }

        public int BisTage
        {
            get { return _BisTage; }
            set { _BisTage = value; }
        }
        public bool BisTageAktiv
        {
            get { return _BisTageAktiv; }
            set { _BisTageAktiv = value; }
        }
        public bool EigeneAGdesISTAGNichtMitschieben
        {
            get { return _EigeneAGdesISTAGNichtMitschieben; }
            set { _EigeneAGdesISTAGNichtMitschieben = value; }
        }

        public bool FixierungNichtAufheben
        {
            get { return _FixierungNichtAufheben; }
            set { _FixierungNichtAufheben = value; }
        }

        public bool HinterDieFreigegebenenAnhaengen
        {
            get { return _HinterDieFreigegebenenAnhaengen; }
            set { _HinterDieFreigegebenenAnhaengen = value; }
        }

        public bool IstanpassungNurFuerFreigegebene
        {
            get { return _IstanpassungNurFuerFreigegebene; }
            set { _IstanpassungNurFuerFreigegebene = value; }
        }

        public bool KonsistenzNichtBeruecksichtigen
        {
            get { return _KonsistenzNichtBeruecksichtigen; }
            set { _KonsistenzNichtBeruecksichtigen = value; }
        }

        public ubEnumerations.ubEnumSchiebeArt SchiebeArt
        {
            get { return _schiebeArt; }
            set { _schiebeArt = value; }
        }

        public ubBoSchiebeVarianteStruktur SchiebeArtStrukturen
        {
            get
            {
                // Because of this check the getter never returns null: assigning null and then
                // reading gives a new default instance. Callers can therefore change the returned
                // object directly.
                if(_schiebeArtStrukturen == null)
                {
                    _schiebeArtStrukturen = new ubBoSchiebeVarianteStruktur();
                }

                return _schiebeArtStrukturen;
            }
            // Assigning replaces the stored instance, so objects returned by earlier reads are no
            // longer the one these options hold.
            set { _schiebeArtStrukturen = value; }
        }

        public bool StartVonPlanBAInVergangenheit
        {
            get { return _StartVonPlanBAInVergangenheit; }
            set { _StartVonPlanBAInVergangenheit = value; }
        }

        public bool StrukturenLueckenFuellen
        {
            get { return _StrukturenLueckenFuellen; }
            set { _StrukturenLueckenFuellen = value; }
        }

        #endregion
    }
}
