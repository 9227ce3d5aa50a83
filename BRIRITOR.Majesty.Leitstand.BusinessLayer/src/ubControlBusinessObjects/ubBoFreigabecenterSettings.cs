/*
 * Serializable settings object with two flags and a list of
 * FreigabeCenterKoststFreigabegrundIgnorieren entries.
 */
using System;
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    [Serializable]
    public class ubBoFreigabecenterSettings : ubBoBase
    {
        private List<FreigabeCenterKoststFreigabegrundIgnorieren> _FreigabegruendeIgnorierenListe;

        public bool ZugehoerigeArbeitsgaengeFreigeben { get; set; }

        public List<FreigabeCenterKoststFreigabegrundIgnorieren> FreigabegruendeIgnorierenListe
        {
            get
            {
                // Creates and stores an empty list on first read, returning it straight from the
                // assignment, so the getter never returns null; after null is assigned, the next
                // read starts a new empty list.
                if (this._FreigabegruendeIgnorierenListe == null)
                    return this._FreigabegruendeIgnorierenListe = new List<FreigabeCenterKoststFreigabegrundIgnorieren>();
                return this._FreigabegruendeIgnorierenListe;
            }
            set
            {
                this._FreigabegruendeIgnorierenListe = value;
            }
        }

        public bool FehlerhafteFreigabenAnzeigen { get; set; }
    }
}
