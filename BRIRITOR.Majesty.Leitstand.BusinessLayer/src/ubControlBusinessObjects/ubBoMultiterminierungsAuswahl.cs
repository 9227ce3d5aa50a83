/*
 * Extends ubMaschine with a single Auswahl flag that starts false; every other member comes from
 * ubMaschine.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    [Serializable]
    public class ubBoMultiterminierungsAuswahl : ubMaschine
    {
        private bool _Auswahl;

        public bool Auswahl
        {
            get { return this._Auswahl; }
            set { this._Auswahl = value; }
        }
    }
}
