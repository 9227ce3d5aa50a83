/*
 * Serializable holder that keeps an optional Prioritaet, a Terminierungsart value and a list of
 * ubBoArbeitsgang items that is created on demand.
 */
using System;
using System.Collections.Generic;

using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubApsInformationItem : ubBoBase
    {
        #region Properties

        public int? Prioritaet { get; set; }

        public ubEnumerations.ubEnumApsTerminierungsart Terminierungsart { get; set; }

        private List<ubBoArbeitsgang> _LueckenfuellerArbeitsgangListe;

        /// <summary>
        /// 02.07.18 - Spezielle Arbeitsgangliste, um Informationen zu Lückenfüllern für die APS-Arbeitsgang-Repräsentanten
        /// zwischen zu speichern
        /// </summary>
        public List<ubBoArbeitsgang> LueckenfuellerArbeitsgangListe
        {
            // The list is created on first read, so callers can add to it without a null check;
            // assigning null makes the next read start a fresh empty list.
            get { return _LueckenfuellerArbeitsgangListe ?? (_LueckenfuellerArbeitsgangListe = new List<ubBoArbeitsgang>()); }

            set { _LueckenfuellerArbeitsgangListe = value; }
        }

        #endregion Properties
    }
}
