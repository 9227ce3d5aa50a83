/*
 * Serializable description of one scheduling job variant: a number, name, description and ID, the
 * scheduling type and options, a ubKonsistenzAutomatikOptionen group and the list of cost-center
 * keys it covers. Every member is a plain get/set over a field except KoststList, which is created
 * on demand. No values are checked or derived here, so duplicate or empty entries in KoststList
 * pass through unchanged.
 */
using System;
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    [Serializable]
    public class ubBoMultiterminierungsJobVariante
    {
        private string _Beschreibung;

        private Guid _id;

        private ubKonsistenzAutomatikOptionen _KonsistenzAutomatikOptionen;

        private List<string> _KoststList;

        private string _Name;

        private int _Nummer;

        private ubTerminierungsOptionen _TerminierOptionen;

        private ubEnumTerminierung _TerminierungsArt;

        public string Beschreibung
        {
            get { return this._Beschreibung; }
            set { this._Beschreibung = value; }
        }

        public Guid ID
        {
            get { return this._id; }
            set { this._id = value; }
        }

        /// <summary>
        /// Not created on demand: KonsistenzAutomatikOptionen stays null until assigned, so callers
        /// must set it before reading its members.
        /// </summary>
        public ubKonsistenzAutomatikOptionen KonsistenzAutomatikOptionen
        {
            get { return this._KonsistenzAutomatikOptionen; }
            set { this._KonsistenzAutomatikOptionen = value; }
        }

        /// <summary>
        /// Kostentstellenliste für die Quartierung (grob, fein, BA-Rückmeldung)
        /// </summary>
        public List<string> KoststList
        {
            get
            {
                // A missing list is replaced by an empty one on read, and assigning null resets it
                // the same way.
                if (this._KoststList == null)
                    this._KoststList = new List<string>();
                return this._KoststList;
            }
            set { this._KoststList = value; }
        }

        /// <summary>
        /// Beschreibung der Optionen
        /// </summary>
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }

        public int Nummer
        {
            get { return this._Nummer; }
            set { this._Nummer = value; }
        }

        public ubTerminierungsOptionen TerminierOptionen
        {
            get { return this._TerminierOptionen; }
            set { this._TerminierOptionen = value; }
        }

        public ubEnumTerminierung TerminierungsArt
        {
            get { return this._TerminierungsArt; }
            set { this._TerminierungsArt = value; }
        }
    }
}
