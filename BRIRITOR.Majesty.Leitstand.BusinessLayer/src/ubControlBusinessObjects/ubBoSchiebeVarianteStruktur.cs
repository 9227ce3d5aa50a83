/*
 * Serializable set of six independent flags: NurDiesen, AlleAnderen, NurDieUeberGeordneten,
 * NurDieUnterGeordneten, ManuelleAuswahl and LueckenErstFuellen. The class does not keep them
 * mutually exclusive; any combination can be set, and all start false.
 * ubKonsistenzAutomatikOptionen creates its default instance with only AlleAnderen set.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    [Serializable]
    public class ubBoSchiebeVarianteStruktur
    {
        private bool _AlleAnderen;

        private bool _lueckenErstFuellen;

        private bool _ManuelleAuswahl;

        private bool _NurDiesen;

        private bool _NurDieUeberGeordneten;

        private bool _NurDieUnterGeordneten;

        public bool AlleAnderen
        {
            get { return this._AlleAnderen; }
            set { this._AlleAnderen = value; }
        }

        public bool LueckenErstFuellen
        {
            get { return this._lueckenErstFuellen; }
            set { this._lueckenErstFuellen = value; }
        }

        public bool ManuelleAuswahl
        {
            get { return this._ManuelleAuswahl; }
            set { this._ManuelleAuswahl = value; }
        }

        public bool NurDiesen
        {
            get { return this._NurDiesen; }
            set { this._NurDiesen = value; }
        }

        public bool NurDieUeberGeordneten
        {
            get { return this._NurDieUeberGeordneten; }
            set { this._NurDieUeberGeordneten = value; }
        }

        public bool NurDieUnterGeordneten
        {
            get { return this._NurDieUnterGeordneten; }
            set { this._NurDieUnterGeordneten = value; }
        }
    }
}
