/*
 * Holds the search attributes of one article: Artnr and Merkgru as plain strings, a list of
 * ubBoArtsuchMerkmal entries with Positionsnummer, Bezeichnung and Wert, and ten string slots
 * Merkmal1 to Merkmal10. Each slot is filled lazily from the list by index: Merkmal1 takes the
 * Wert of the first entry, Merkmal2 that of the second, and so on. A slot that already holds a
 * non-empty value keeps it. Slots pick entries by list position in current order, not by
 * Positionsnummer.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
   /// <summary>
   /// One search attribute with its position, label and value; marked Serializable.
   /// </summary>
   [Serializable]
   public  class ubBoArtsuchMerkmal
    {
        /// <summary>
        /// Only stored here; the Merkmal slots in ubBoArtsuchMerkmale choose entries by list index,
        /// not by this number.
        /// </summary>
        public int  Positionsnummer { get; set; }

        public string Bezeichnung { get; set; }

        public string Wert { get; set; }

    }

    [Serializable]
    public class ubBoArtsuchMerkmale : ubBoBase
    {
        #region Properties

        private string _artnr;

        public string Artnr
        {
            get { return _artnr; }
            set { _artnr = value; }
        }
        private string _merkgru;

        public string Merkgru
        {
            get { return _merkgru; }
            set { _merkgru = value; }
        }

        private string _merkmal1;

        /// <summary>
        /// Wird aus der ArtsuchMerkmalListe entnommen
        /// </summary>
        public string Merkmal1
        {
            get
            {
                // A slot counts as unset when null or empty; it is then copied from index 0 if the
                // list exists and has entries, and that copy is kept. For example, with values A
                // and B in the list, the first read stores A, and later changes to the list do not
                // reach it. Reading the field rather than the property means a slot read never
                // creates the list.
                if (String.IsNullOrEmpty(_merkmal1) && _ArtsuchMerkmalListe != null && _ArtsuchMerkmalListe.Count > 0)
                {
                    _merkmal1 = _ArtsuchMerkmalListe.ElementAt(0).Wert;
                }

                return _merkmal1;
            }
            set { _merkmal1 = value; }
        }
        private string _merkmal2;
        /// <summary>
        /// Wird aus der ArtsuchMerkmalListe entnommen
        /// </summary>
        public string Merkmal2
        {
            get
            {
                // Same rule at index 1; with fewer than two entries, the stored value, possibly
                // null, is returned unchanged.
                if (String.IsNullOrEmpty(_merkmal2) && _ArtsuchMerkmalListe != null && _ArtsuchMerkmalListe.Count > 1)
                {
                    _merkmal2 = _ArtsuchMerkmalListe.ElementAt(1).Wert;
                }

                return _merkmal2;
            }
            set { _merkmal2 = value; }
        }
        private string _merkmal3;
        /// <summary>
        /// Wird aus der ArtsuchMerkmalListe entnommen
        /// </summary>
        public string Merkmal3
        {
            get
            {
                // Same rule at index 2; this needs at least three entries.
                if (String.IsNullOrEmpty(_merkmal3) && _ArtsuchMerkmalListe != null && _ArtsuchMerkmalListe.Count > 2)
                {
                    _merkmal3 = _ArtsuchMerkmalListe.ElementAt(2).Wert;
                }

                return _merkmal3;
            }
            set { _merkmal3 = value; }
        }
        private string _merkmal4;

        /// <summary>
        /// Wird aus der ArtsuchMerkmalListe entnommen
        /// </summary>
        public string Merkmal4
        {
            get
            {
                // Same rule at index 3; this needs at least four entries.
                if (String.IsNullOrEmpty(_merkmal4) && _ArtsuchMerkmalListe != null && _ArtsuchMerkmalListe.Count > 3)
                {
                    _merkmal4 = _ArtsuchMerkmalListe.ElementAt(3).Wert;
                }

                return _merkmal4;
            }
            set { _merkmal4 = value; }
        }
        private string _merkmal5;

        /// <summary>
        /// Wird aus der ArtsuchMerkmalListe entnommen
        /// </summary>
        public string Merkmal5
        {
            get
            {
                // Same rule at index 4; this needs at least five entries.
                if (String.IsNullOrEmpty(_merkmal5) && _ArtsuchMerkmalListe != null && _ArtsuchMerkmalListe.Count > 4)
                {
                    _merkmal5 = _ArtsuchMerkmalListe.ElementAt(4).Wert;
                }

                return _merkmal5;
            }
            set { _merkmal5 = value; }
        }
        private string _merkmal6;

        /// <summary>
        /// Wird aus der ArtsuchMerkmalListe entnommen
        /// </summary>
        public string Merkmal6
        {
            get
            {
                // Same rule at index 5; this needs at least six entries.
                if (String.IsNullOrEmpty(_merkmal6) && _ArtsuchMerkmalListe != null && _ArtsuchMerkmalListe.Count > 5)
                {
                    _merkmal6 = _ArtsuchMerkmalListe.ElementAt(5).Wert;
                }

                return _merkmal6;
            }
            set { _merkmal6 = value; }
        }
        private string _merkmal7;

        /// <summary>
        /// Wird aus der ArtsuchMerkmalListe entnommen
        /// </summary>
        public string Merkmal7
        {
            get
            {
                // Same rule at index 6; this needs at least seven entries.
                if (String.IsNullOrEmpty(_merkmal7) && _ArtsuchMerkmalListe != null && _ArtsuchMerkmalListe.Count > 6)
                {
                    _merkmal7 = _ArtsuchMerkmalListe.ElementAt(6).Wert;
                }

                return _merkmal7;
            }
            set { _merkmal7 = value; }
        }
        private string _merkmal8;

        /// <summary>
        /// Wird aus der ArtsuchMerkmalListe entnommen
        /// </summary>
        public string Merkmal8
        {
            get
            {
                // Same rule at index 7; this needs at least eight entries.
                if (String.IsNullOrEmpty(_merkmal8) && _ArtsuchMerkmalListe != null && _ArtsuchMerkmalListe.Count > 7)
                {
                    _merkmal8 = _ArtsuchMerkmalListe.ElementAt(7).Wert;
                }

                return _merkmal8;
            }
            set { _merkmal8 = value; }
        }
        private string _merkmal9;

        /// <summary>
        /// Wird aus der ArtsuchMerkmalListe entnommen
        /// </summary>
        public string Merkmal9
        {
            get
            {
                // Same rule at index 8; this needs at least nine entries.
                if (String.IsNullOrEmpty(_merkmal9) && _ArtsuchMerkmalListe != null && _ArtsuchMerkmalListe.Count > 8)
                {
                    _merkmal9 = _ArtsuchMerkmalListe.ElementAt(8).Wert;
                }

                return _merkmal9;
            }
            set { _merkmal9 = value; }
        }
         private string _merkmal10;

        /// <summary>
        /// Wird aus der ArtsuchMerkmalListe entnommen
        /// </summary>
        public string Merkmal10
        {
            get
            {
                // Same rule at index 9; this needs at least ten entries, and entries beyond the
                // tenth have no slot.
                if (String.IsNullOrEmpty(_merkmal10) && _ArtsuchMerkmalListe != null && _ArtsuchMerkmalListe.Count > 9)
                {
                    _merkmal10 = _ArtsuchMerkmalListe.ElementAt(9).Wert;
                }

                return _merkmal10;
            }
            set { _merkmal10 = value; }
        }

        private List<ubBoArtsuchMerkmal> _ArtsuchMerkmalListe;

        public List<ubBoArtsuchMerkmal> ArtsuchMerkmalListe
        {
            get
            {
                // Created empty on first read through this property; assigning null lets the next
                // read create a new empty list, and the slots treat a null list like an empty one.
                if (_ArtsuchMerkmalListe == null)
                {
                    _ArtsuchMerkmalListe = new List<ubBoArtsuchMerkmal>();
                }
                return _ArtsuchMerkmalListe;
            }
            set { _ArtsuchMerkmalListe = value; }
        }

        #endregion Properties
    }
}
