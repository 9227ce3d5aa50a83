/*
 * Holds a ubBoKostst item together with its AnzahlFertigungen count and LetzteFertigung time as
 * plain get/set properties; nothing is validated, and LetzteFertigung stays DateTime.MinValue
 * until it is assigned.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects {
    [Serializable]
    public class ubBoAlternativeKostenstelle : ubBoBase {
        private int _AnzahlFertigungen;
        private ubBoKostst _KoststItem;
        private DateTime _LetzteFertigung;

        public int AnzahlFertigungen {
            get { return _AnzahlFertigungen; }
            set { _AnzahlFertigungen = value; }
        }

        public ubBoKostst KoststItem {
            get { return _KoststItem; }
            set { _KoststItem = value; }
        }

        public DateTime LetzteFertigung {
            get { return _LetzteFertigung; }
            set { _LetzteFertigung = value; }
        }
    }
}
