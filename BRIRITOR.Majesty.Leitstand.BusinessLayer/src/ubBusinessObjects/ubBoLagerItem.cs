/*
 * Aggregated stock figures for one article, with derived quantities and two text summaries of the
 * stock split by drawing index. The numeric properties only combine the stored fields.
 * GetLagerBestandProZeichnungsIndex reads DataStoreManager.LagerList, groups the non-covered
 * entries of this Artnr by Zeichindex and appends each group's status from
 * ubBoLager.ZeichindexItem. The text is rebuilt on every read of the two string properties.
 */
using System;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoLagerItem : ubBoBase
    {
        #region Felder

        private string _Artnr;
        private decimal _Bereitgest;
        private decimal _BestBest;
        private decimal _Geprueft;

        private decimal _Lagbest;
        private decimal _LagbestNichtVerdeckt;
        private decimal _LagbestVerdeckt;
        private decimal _Nacharbeit;

        private decimal _PLBest;
        private decimal _ProdBest;
        private decimal _QSBest;
        private decimal _ResBest;
        private decimal _Sperrbest;
        private decimal _VerfuegbarOhneNochUnbekannt;

        #endregion Felder

        #region KID

        public string Artnr { get => _Artnr; set => _Artnr = value; }

        public decimal Bereitgest { get => _Bereitgest; set => _Bereitgest = value; }

        public decimal BestBest { get => _BestBest; set => _BestBest = value; }

        public decimal Geprueft { get => _Geprueft; set => _Geprueft = value; }

        public decimal Lagbest { get => _Lagbest; set => _Lagbest = value; }

        public decimal LagbestNichtVerdeckt { get => _LagbestNichtVerdeckt; set => _LagbestNichtVerdeckt = value; }

        public decimal LagbestVerdeckt { get => _LagbestVerdeckt; set => _LagbestVerdeckt = value; }

        public decimal Nacharbeit { get => _Nacharbeit; set => _Nacharbeit = value; }

        public decimal PLBest { get => _PLBest; set => _PLBest = value; }

        public decimal ProdBest { get => _ProdBest; set => _ProdBest = value; }

        public decimal QSBest { get => _QSBest; set => _QSBest = value; }

        public decimal ResBest { get => _ResBest; set => _ResBest = value; }

        public decimal Sperrbest { get => _Sperrbest; set => _Sperrbest = value; }

        public decimal VerfuegbarOhneNochUnbekannt { get => _VerfuegbarOhneNochUnbekannt; set => _VerfuegbarOhneNochUnbekannt = value; }

        #endregion KID

        #region Eigenschaften

        /// <summary>
        /// Builds a comma-separated text such as "A: 120 Stk.:(S), 5 Stk.", with one part per
        /// drawing index whose sum is not zero. With xNurAktuellVerfuegbar each entry contributes
        /// Lagbest minus Bereitgest; otherwise it contributes only Lagbest.
        /// </summary>
        private string GetLagerBestandProZeichnungsIndex(bool xNurAktuellVerfuegbar)
        {
            var vRueckgabe = string.Empty;
            // Covered entries are excluded. A null Zeichindex on a matching entry makes
            // ToDictionary throw ArgumentNullException, while an empty one forms its own group.
            var vLagerGruppert = DataStoreManager.LagerList.FindAll(x => x.Artnr == this.Artnr && x.Verdeckt == false).GroupBy(xZ => xZ.Zeichindex)
                                                                                        .ToDictionary(x => x.Key, x => x.Sum(xF => xF.Lagbest - (xNurAktuellVerfuegbar ? xF.Bereitgest : 0)));


            // Groups are processed in the dictionary's enumeration order.
            for (int i = 0; i < vLagerGruppert.Count; i++)
            {
                // Groups whose sum is exactly zero are left out, but negative sums are still
                // printed.
                if (vLagerGruppert.ElementAt(i).Value != 0)
                {
                    // The status lookup takes the first LagerList entry with this Artnr and index
                    // without the Verdeckt filter, so it may be a covered entry.
                    var vLagerItem = DataStoreManager.LagerList.FirstOrDefault(xF => xF.Artnr == this.Artnr && xF.Zeichindex == vLagerGruppert.ElementAt(i).Key);

                    if (vRueckgabe.Length > 0)
                    {
                        vRueckgabe = vRueckgabe + ", ";
                    }

                    // An empty index prints only the quantity. "n0" rounds to whole units and uses
                    // the current culture's group separator, so 1234.6 shows as "1,235" under
                    // en-US.
                    if (vLagerGruppert.ElementAt(i).Key == string.Empty)
                    {
                        vRueckgabe = vRueckgabe + vLagerGruppert.ElementAt(i).Value.ToString("n0") + " Stk.";

    }
                    else
                    {
                        vRueckgabe = vRueckgabe + vLagerGruppert.ElementAt(i).Key + ": " + vLagerGruppert.ElementAt(i).Value.ToString("n0") + " Stk.";
                    }

                    // No status is appended when no entry or no drawing index entry is found.
                    if (vLagerItem != null)
                    {
                        if (vLagerItem.ZeichindexItem != null)
                        {
                            var vGesperrtTyp = vLagerItem.ZeichindexItem.Status.ToUpper() == "GESPERRT";

                            // An unreleased index shows its status in parentheses; a released one
                            // shows it plainly after a colon.
                            if (vLagerItem.ZeichindexItem.Freigabe == false)
                            {
                                vRueckgabe = vRueckgabe + ":(" + vLagerItem.ZeichindexItem.Status + ")";
                            }
                            else
                            {
                                vRueckgabe = vRueckgabe + ":" + vLagerItem.ZeichindexItem.Status;
                            }
                        }
                    }
                }
            }

            return vRueckgabe;
        }

        /// <summary>
        /// Aktueller Lagerbestand von Lager bis die Arbeitsgänge starten in denen der Artikel verbaut ist
        /// </summary>
        public decimal AktuellVerfuegbarerLagerBestand => Lagbest - Bereitgest;

        /// <summary>
        /// Aktueller Lagerbestand von Lager bis die Arbeitsgänge starten in denen der Artikel verbaut ist
        /// </summary>
        public decimal AktuellVerfuegbarerLagerBestandOhneResBest => Lagbest - Bereitgest - ResBest;

        /// <summary>
        /// Same text as LagerBestandProZeichnungIndex, but with each entry reduced by its
        /// Bereitgest.
        /// </summary>
        public string AktuellVerfuegbarerLagerBestandProZeichnungIndex => GetLagerBestandProZeichnungsIndex(true);

        /// <summary>
        /// Verfügbarer Lagerbestand zu dem Zeitpunkt wenn alle Aufträge mit den Aktuell eingeplanten Terminen fertiggestellt sind
        /// </summary>
        public decimal LagbestVerdecktOhnePL => LagbestVerdeckt - PLBest;

        /// <summary>
        /// Hier werden alle Lagerbestände für dieses Artikel, plus die Zeichnungsindexe aufgelistet.
        /// </summary>
        public string LagerBestandProZeichnungIndex => GetLagerBestandProZeichnungsIndex(false);

        /// <summary>
        /// Each Nur... property returns one stored field unchanged, except the one below that sums
        /// covered and non-covered stock.
        /// </summary>
        public decimal NurBereitgestellterBestand => Bereitgest;

        public decimal NurGeplanteAbgaenge => ResBest;

        public decimal NurGeplanteZugaenge => BestBest;

        public decimal NurGeplanteZugaengeAusFertigung => ProdBest;

        public decimal NurLagerBestand => Lagbest;

        public decimal NurLagerBestandNichtVerdeckt => LagbestNichtVerdeckt;

        public decimal NurLagerBestandVerdecktUndNichtVerdeckt => LagbestVerdeckt + LagbestNichtVerdeckt;

        /// <summary>
        /// Stock minus planned outflows plus planned inflows: Lagbest 100, ResBest 30 and BestBest
        /// 20 give 90. Bereitgest and ProdBest are not included.
        /// </summary>
        public decimal SpaeterVerfuegbarerLagerBestand => Lagbest - ResBest + BestBest;

        #endregion Eigenschaften
    }
}
