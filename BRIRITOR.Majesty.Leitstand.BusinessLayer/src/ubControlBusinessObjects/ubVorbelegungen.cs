/*
 * Groups ubVorbelegung control entries under a name, a Guid ID, a description and an optional
 * Shortcut. It also holds the flags IstStandard, Geladen, IstAVWorkflow, IstSammelArbgang and
 * IstKonfliktauswertung, which are stored but not evaluated here. The class is marked
 * Serializable, so every field, including the entry list, is part of binary serialization, which
 * ubVorbelegung also allows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects {
    [Serializable]
    public class ubVorbelegungen {

        private bool _Geladen;
        private bool _IstAVWorkflow;
        private bool _IstKonfliktauswertung;
        private bool _IstSammelArbgang;
        private bool _IstStandard;
        private string _Shortcut;
        private List<ubVorbelegung> _Vorbelegung;
        private string _VorbelegungsBeschreibung;
        /// <summary>
        /// Stays Guid.Empty until it is assigned, because nothing in this class generates an ID.
        /// </summary>
        private Guid _VorbelegungsID;
        private string _VorbelegungsName;

        public string VorbelegungsName {
            get { return _VorbelegungsName; }
            set { _VorbelegungsName = value; }
        }

        public Guid VorbelegungsID {
            get { return _VorbelegungsID; }
            set { _VorbelegungsID = value; }
        }

        public string VorbelegungsBeschreibung {
            get { return _VorbelegungsBeschreibung; }
            set { _VorbelegungsBeschreibung = value; }
        }

        public string Shortcut {
            get { return _Shortcut; }
            set { _Shortcut = value; }
        }

        public bool IstStandard {
            get { return _IstStandard; }
            set { _IstStandard = value; }
        }

        public bool Geladen {
            get { return _Geladen; }
            set { _Geladen = value; }
        }

        public bool IstAVWorkflow {
            get { return _IstAVWorkflow; }
            set { _IstAVWorkflow = value; }
        }

        public bool IstSammelArbgang {
            get { return _IstSammelArbgang; }
            set { _IstSammelArbgang = value; }
        }

        public bool IstKonfliktauswertung {
            get { return _IstKonfliktauswertung; }
            set { _IstKonfliktauswertung = value; }
        }

        public List<ubVorbelegung> Vorbelegung {
            // Created empty on first read, so entries can be added straight away. Assigning null
            // makes the next read replace it with a new empty list.
            get { return _Vorbelegung ?? (_Vorbelegung = new List<ubVorbelegung>()); }
            set { _Vorbelegung = value; }
        }
    }
}
