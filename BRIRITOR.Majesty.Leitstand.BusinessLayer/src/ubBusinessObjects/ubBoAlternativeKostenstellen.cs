/*
 * Supplies one ubBoArbeitsgang's alternative internal and external cost centers and its
 * alternative production resources. Each list property returns the list given to its setter if
 * there is one. Otherwise it builds a new list on every read: the two cost-center lists come from
 * DataHandler, and the resource list is filtered out of DataStoreManager.RessourcenList. Nothing
 * fetched is kept, so repeated reads repeat the lookup and return different list instances.
 * AlternativeProduktionsressourcenAusgabe turns the resource list into a single text line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects {
    [Serializable]
    public class ubBoAlternativeKostenstellen : ubBoBase {
        private List<ubBoAlternativeKostenstelle> _AlternativeExterneKostenstelleList;
        private List<ubBoAlternativeKostenstelle> _AlternativeKostenstelleList;
        private List<ubBoRessource> _AlternativeProduktionsressourcen;
        /// <summary>
        /// The operation every lookup is keyed on; it is set once in the constructor and never
        /// replaced.
        /// </summary>
        private readonly ubBoArbeitsgang _RefArbgang;

        public ubBoAlternativeKostenstellen(ubBoArbeitsgang xRefArbgang) {
            _RefArbgang = xRefArbgang;
        }

        public List<ubBoAlternativeKostenstelle> AlternativeExterneKostenstellenList {
            get {
                // A list set explicitly takes precedence; otherwise each read fetches a new list
                // from DataHandler.
                if (_AlternativeExterneKostenstelleList != null) {
                    return _AlternativeExterneKostenstelleList;
                }

                return DataHandler.GetAlternativeExterneKostenstellen(_RefArbgang);
            }

            set {
                _AlternativeExterneKostenstelleList = value;
            }
        }

        public List<ubBoAlternativeKostenstelle> AlternativeInterneKostenstellenList {
            get {
                if (_AlternativeKostenstelleList != null) {
                    return _AlternativeKostenstelleList;
                }

                // Same as the external list: without a stored list the getter queries
                // DataHandler.
                return DataHandler.GetAlternativeInterneKostenstellen(_RefArbgang);
            }

            set {
                _AlternativeKostenstelleList = value;
            }
        }

        public List<ubBoRessource> AlternativeProduktionsressourcen {
            get {

                if (_AlternativeProduktionsressourcen != null) {
                    return _AlternativeProduktionsressourcen;
                }

                // Keeps the resources whose Betaufnr matches the operation's BetaufItem, whose
                // Arbplaposnr equals its Arbposnr and that have an ArbeitsgangItem. They are
                // sorted by Posnr, and OrderBy keeps that order in the list even though the query
                // runs in parallel.
                return DataStoreManager.RessourcenList.AsParallel().Where(ressource => ressource.Betaufnr == _RefArbgang.BetaufItem.Betaufnr && ressource.Arbplaposnr == _RefArbgang.Arbposnr && ressource.ArbeitsgangItem != null).OrderBy(ressource => ressource.Posnr).ToList();
            }

            set {
                _AlternativeProduktionsressourcen = value;
            }
        }

        public string AlternativeProduktionsressourcenAusgabe {
            get {
                StringBuilder tmpDatenBereich = new StringBuilder();

                // Joins each resource's KoststID with " | ", and a null ID gives an empty segment.
                // For example, IDs A, null and C give "A |  | C". An empty list gives "".
                foreach (ubBoRessource tmpRessource in AlternativeProduktionsressourcen) {
                    tmpDatenBereich.Append(tmpRessource.RessourcenItem.KoststID ?? "");

                    // The separator is left out after the entry that matches the list's last
                    // element. When no list is stored, each Last() call here runs the lookup
                    // again.
                    if (AlternativeProduktionsressourcen.Last() != tmpRessource) {
                        tmpDatenBereich.Append(" | ");
                    }
                }

                return tmpDatenBereich.ToString();
            }
        }
    }
}
