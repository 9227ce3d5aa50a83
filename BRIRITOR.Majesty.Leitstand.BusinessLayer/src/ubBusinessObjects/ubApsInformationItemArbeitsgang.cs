using System;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects {
    /// <summary>
    /// Gives per-operation planning information by looking it up on the owning order.
    /// </summary>
    [Serializable]
    public class ubApsInformationItemArbeitsgang : ubBoBase {
        /// <summary>
        /// stellt die Information zur Verfügung
        /// verweist auf ein ubApsInformationItemBetauf-Element
        /// </summary>
        public ubApsInformationItemArbeitsgang(ubBoArbeitsgang xParentArbeitsgang) {
            _ParentArbeitsgang = xParentArbeitsgang;
        }

        /// <summary>
        /// liefert den Wert des Flags IstLuckenfueller
        /// </summary>
        public bool IstLuckenFuller => _ParentArbeitsgang.BetaufItem.ApsInformationItem.LueckenfuellerArbeitsgangListe.Contains(_ParentArbeitsgang);

        private readonly ubBoArbeitsgang _ParentArbeitsgang;
    }
}
