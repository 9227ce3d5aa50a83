/*
 * Defines row types for a backlog list. TermListe holds a ubBoBetauf, and TermRueckstand adds a
 * Verzug value, its marker text and two flags. The flags are worked out from the Betauf's linked
 * entries, their Auftrag data and the article's available stock.
 */
using System;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects {
    public class ubTerminRueckstand {
        public class TermListe {
            public ubBoBetauf Betauf { get; set; }
        }

        public class TermRueckstand : TermListe {
            public bool IsPrio2Verzug {
                get {
                    var _Prio2Verzug = false;

                    // Takes the first entry not yet provided whose Auftrag has a LieferDatum set
                    // and where the Betauf's EndeDat falls on a later day.
                    ubBoBetaufKomm tmpKomm = Betauf.BetaufKommListeNichtBereitgestellte.FirstOrDefault(xF => xF.Auftrag.LieferDatum != DateTime.MinValue && Betauf.EndeDat.Date > xF.Auftrag.LieferDatum.Date);

                    if (tmpKomm != null) {
                        // If such an entry exists, the flag is set when available stock exceeds
                        // that Auftrag's Restmenge or when the Auftrag is a RahmenAuftrag.
                        if (Betauf.ArtikelItem.LagerItem.AktuellVerfuegbarerLagerBestand > tmpKomm.Auftrag.Restmenge || tmpKomm.Auftrag.Aufart == ubEnumerations.ubEnumAufart.RahmenAuftrag) {
                            _Prio2Verzug = true;
                        }
                    }

                    if (tmpKomm == null) {
                        // If there is no such entry, available stock is compared with the Betauf's
                        // own Restmenge, converted to decimal through an invariant-culture string.
                        _Prio2Verzug = Betauf.ArtikelItem.LagerItem.AktuellVerfuegbarerLagerBestand > decimal.Parse(Betauf.Restmenge.ToString(System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
                    }

                    // The non-short-circuit & evaluates both sides, and the result is true only
                    // when Verzug is also above zero.
                    return Verzug > 0 & _Prio2Verzug;
                }
            }

            /// <summary>
            /// True when any linked entry, whether provided or not, has a LieferDatum set.
            /// </summary>
            public bool RealerLiefertermin => Betauf.BetaufKommListe.FirstOrDefault(xF => xF.Auftrag.LieferDatum != DateTime.MinValue) != null;
            public int Verzug { get; set; }
            public string VerzugKennung { get; set; }
        }
    }
}
