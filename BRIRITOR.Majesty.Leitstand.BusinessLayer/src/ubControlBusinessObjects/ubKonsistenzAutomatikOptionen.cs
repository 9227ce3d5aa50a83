/*
 * Serializable option group holding an EigeneArbeitsgaengeVorziehen flag, a ubEnumSchiebeArt and
 * the structure choices of a ubBoSchiebeVarianteStruktur; ubBoMultiterminierungsJobVariante holds
 * one of these.
 */
using System;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    /// <summary>
    /// Klasse dient einer zusätzlichen Optionsgruppe für die Quartierung.
    /// </summary>
    [Serializable]
    public class ubKonsistenzAutomatikOptionen
    {
        private bool _EigeneArbeitsgaengeVorziehen;
        private ubEnumSchiebeArt _SchiebeArt;
        private ubBoSchiebeVarianteStruktur _SchiebeArtStrukturen;

        public bool EigeneArbeitsgaengeVorziehen
        {
            get { return this._EigeneArbeitsgaengeVorziehen; }
            set { this._EigeneArbeitsgaengeVorziehen = value; }
        }

        /// <summary>
        /// AG schieben oder RL schieben anhand geschobenem AG
        /// </summary>
        public ubEnumSchiebeArt SchiebeArt
        {
            get { return this._SchiebeArt; }
            set { this._SchiebeArt = value; }
        }

        public ubBoSchiebeVarianteStruktur SchiebeArtStrukturen
        {
            get
            {
                // Without a stored structure, the getter creates one with only AlleAnderen true
                // and the other five flags false, and keeps it; assigning null brings this default
                // back on the next read.
                if (this._SchiebeArtStrukturen == null)
                    this._SchiebeArtStrukturen = new ubBoSchiebeVarianteStruktur() { AlleAnderen = true };
                return this._SchiebeArtStrukturen;
            }
            set { this._SchiebeArtStrukturen = value; }
        }
    }
}
