/*
 * Builds the consumption-figures view for one article: a total, then sums per year, per quarter
 * and per month, each block closed by a separator row. The raw figures come as a DataTable from
 * DataHandler, which DtArtikelVerbrauchszahlen loads once and caches. The constructor reads a firm
 * parameter that decides whether manual bookings are included. GetArtikelVerbrauchszahlen parses
 * the table rows and adds zero-quantity entries for every month from January of last year to the
 * previous month, so empty months still appear. It then hands the combined list to the grouping
 * methods in year, quarter, month order, which fixes the order of the blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public class ArtikelVerbrauchszahlenManager
    {
        /// <summary>
        /// Display text of the separator rows placed after the total and after each grouped block.
        /// </summary>
        private const string TRENNZEICHEN = "====================";
        private readonly ubBoArtikel _Artikel;
        private readonly bool _MitManuellenBuchungen;
        /// <summary>
        /// Cache for the loaded table; null means it has not been loaded yet.
        /// </summary>
        private DataTable _DtVerbrauchszahlen;

        public ArtikelVerbrauchszahlenManager(ubBoArtikel xArtikel)
        {
            _Artikel = xArtikel;
            // Only the exact value "J" enables manual bookings. Any other value, including a
            // lowercase j, disables them.
            _MitManuellenBuchungen = FirmParaManager.GetFirmParaWert2Ini("SACHKTO1", "MITMANUELLENBUCHUNGEN", "VERBRAUCHSZAHLEN") == "J";
        }

        public DataTable DtArtikelVerbrauchszahlen
        {
            get
            {
                // Without an article number, every call returns a new empty table, and nothing is
                // loaded or cached.
                if (string.IsNullOrEmpty(_Artikel?.Artnr))
                {
                    return new DataTable();
                }

                if (_DtVerbrauchszahlen != null)
                {
                    return _DtVerbrauchszahlen;
                }
                var lVerbrauchszahlen = DataHandler.GetVerbrauchszahlenFuerArtikel(_Artikel, _MitManuellenBuchungen);
                _DtVerbrauchszahlen = lVerbrauchszahlen;
                return _DtVerbrauchszahlen;
            }
            // Assigning a table replaces the cache. Assigning null makes the next read load from
            // DataHandler again.
            set { _DtVerbrauchszahlen = value; }
        }

        public List<ubBoArtikelVerbauchszahlenAnzeige> GetArtikelVerbrauchszahlen()
        {
            List<ubBoArtikelVerbrauchszahlen> lListVerbrauchszahlen = new List<ubBoArtikelVerbrauchszahlen>();

            // Every column is read as text and parsed, so an empty or unparsable value throws a
            // FormatException.
            foreach (DataRow lRow in DtArtikelVerbrauchszahlen.Rows)
            {
                ubBoArtikelVerbrauchszahlen lVerbrauchszahlen = new ubBoArtikelVerbrauchszahlen
                {
                    Menge = double.Parse(lRow["menge"].ToString()),
                    Jahr = int.Parse(lRow["Jahr"].ToString()),
                    Monat = int.Parse(lRow["Monat"].ToString()),
                    Quartal = int.Parse(lRow["Quartal"].ToString()),
                    JahrMonat = int.Parse(lRow["JahrMonat"].ToString()),
                    JahrQuartal = int.Parse(lRow["JahrQuartal"].ToString()),
                    Datum = DateTime.Parse(lRow["datum"].ToString())
                };
                lListVerbrauchszahlen.Add(lVerbrauchszahlen);
            }

            // Months run on a single index where n*12+1 is January of year n and n*12 is December
            // of year n-1. The loop therefore covers January of last year up to the month before
            // the current one, which is 11 plus the current month number of entries.
            int lStartInt = ((DateTime.Now.Year) - 1) * 12 + 1;

            // Initialisierung Listenelementen für jedes (!) Jahr ab Startjahr
            for (int i = lStartInt; i < DateTime.Now.Year * 12 + DateTime.Now.Month; i++)
            {
                // Mapping back: i=25 gives month 1 of year 2. For i=24 the remainder is 0, so the
                // month is 12 and the year is 24/12=2 minus one, which is December of year 1.
                int lMonth = i % 12;
                if (lMonth == 0)
                    lMonth = 12;
                int lYear = i / 12;
                if (lMonth == 12)
                    lYear--;

                DateTime lDatum = DateTime.Parse($"{lYear}.{lMonth}.01");
                int lQuater = DatumUmrechnungsManager.GetQuarter(lDatum);
                // Zero entries only create groups and change no sum. JahrMonat and JahrQuartal
                // pack year and period into one sortable number: month 3 of year Y gives Y*100+3,
                // and quarter 4 gives Y*10+4.
                ubBoArtikelVerbrauchszahlen lVerbrauchszahlen = new ubBoArtikelVerbrauchszahlen()
                {
                    Menge = 0,
                    Jahr = lYear,
                    Monat = lMonth,
                    Quartal = lQuater,
                    JahrMonat = lYear * 100 + lMonth,
                    JahrQuartal = lYear * 10 + lQuater,
                    Datum = lDatum
                };
                lListVerbrauchszahlen.Add(lVerbrauchszahlen);
            }

            List<ubBoArtikelVerbauchszahlenAnzeige> lListVerbrauchszahlenAnzeige = new List<ubBoArtikelVerbauchszahlenAnzeige>();
            // Gesamtverbrauch
            {
                // The total adds up every table row with no date limit, unlike the quarter and
                // month blocks.
                double lMenge = 0;
                foreach (DataRow lRow in DtArtikelVerbrauchszahlen.Rows)
                {
                    lMenge += Double.Parse(lRow["menge"].ToString());
                }
                ubBoArtikelVerbauchszahlenAnzeige lVerbrauchszahlen = new ubBoArtikelVerbauchszahlenAnzeige()
                {
                    Zeitraum = "Total",
                    Menge = lMenge.ToString("0.00")
                };
                lListVerbrauchszahlenAnzeige.Add(lVerbrauchszahlen);

                ubBoArtikelVerbauchszahlenAnzeige lTest = new ubBoArtikelVerbauchszahlenAnzeige()
                {
                    Zeitraum = TRENNZEICHEN
                };
                lListVerbrauchszahlenAnzeige.Add(lTest);
            }

            // This call order produces years, then quarters, then months, and each method appends
            // its own trailing separator.
            GetArtikelVerbraeucheProJahr(lListVerbrauchszahlen, ref lListVerbrauchszahlenAnzeige);
            GetArtikelVerbraeucheProQuartal(lListVerbrauchszahlen, ref lListVerbrauchszahlenAnzeige);
            GetArtikelVerbraeucheProMonat(lListVerbrauchszahlen, ref lListVerbrauchszahlenAnzeige);

            return lListVerbrauchszahlenAnzeige;
        }

        /// <summary>
        /// Group sums need the list sorted by the key; a row is emitted when the key changes, and
        /// the last group is emitted after the loop.
        /// </summary>
        static void GetArtikelVerbraeucheProJahr(List<ubBoArtikelVerbrauchszahlen> xListVerbrauchszahlen, ref List<ubBoArtikelVerbauchszahlenAnzeige> xListVerbrauchszahlenAnzeige)
        {
            // lJahrAlt stays 0 until the first element sets it. Year sums cover every year
            // present, without the date cutoff used for quarters and months.
            int lJahrAlt = 0;
            double lMenge = 0;
            int lCount = xListVerbrauchszahlen.OrderBy(xF => xF.Jahr).Count();
            int lCounter = 0;

            foreach (ubBoArtikelVerbrauchszahlen lVerbrauchszahlen in xListVerbrauchszahlen.OrderBy(xF => xF.Jahr))
            {
                if (lJahrAlt == 0)
                {
                    lJahrAlt = lVerbrauchszahlen.Jahr;
                }

                // The last group's row is emitted after all its quantities have been added.
                if (lVerbrauchszahlen.Jahr != lJahrAlt)
                {
                    ubBoArtikelVerbauchszahlenAnzeige lVerbrauchszahlenAnzeige = new ubBoArtikelVerbauchszahlenAnzeige()
                    {
                        Zeitraum = $"Gesamt {lJahrAlt}",
                        Menge = lMenge.ToString("0.00")
                    };
                    xListVerbrauchszahlenAnzeige.Add(lVerbrauchszahlenAnzeige);
                    lMenge = 0;

                    // The element that ends the previous group starts the new sum, so its quantity
                    // is not lost.
                    lMenge += lVerbrauchszahlen.Menge;
                    lJahrAlt = lVerbrauchszahlen.Jahr;
                    lCounter += 1;
                }
                else
                {
                    lMenge += lVerbrauchszahlen.Menge;
                    lCounter += 1;
                }
            }
            // When called from GetArtikelVerbrauchszahlen, the list always holds the zero-filled
            // months, so this final year row is written there.
            if (lJahrAlt != 0)
            {
                xListVerbrauchszahlenAnzeige.Add(new ubBoArtikelVerbauchszahlenAnzeige()
                {
                    Zeitraum = $"Gesamt {lJahrAlt}",
                    Menge = lMenge.ToString("0.00")
                });
            }
            ubBoArtikelVerbauchszahlenAnzeige lTest = new ubBoArtikelVerbauchszahlenAnzeige()
            {
                Zeitraum = TRENNZEICHEN
            };
            xListVerbrauchszahlenAnzeige.Add(lTest);
        }

        /// <summary>
        /// Monthly sums, restricted to dates from January 1 of last year; earlier rows are skipped
        /// but still counted.
        /// </summary>
        static void GetArtikelVerbraeucheProMonat(List<ubBoArtikelVerbrauchszahlen> xListVerbrauchszahlen, ref List<ubBoArtikelVerbauchszahlenAnzeige> xListVerbrauchszahlenAnzeige)
        {
            int lJahrMonatAlt = 0;
            int lMonat = 0;
            int lJahr = 0;
            double lMenge = 0;
            int lCount = xListVerbrauchszahlen.OrderBy(xF => xF.JahrMonat).Count();
            int lCounter = 0;

            foreach (ubBoArtikelVerbrauchszahlen lVerbrauchszahlen in xListVerbrauchszahlen.OrderBy(xF => xF.JahrMonat))
            {
                // The cutoff is rebuilt from the current year for each element. In year Y, only
                // entries dated January 1 of Y-1 or later count, which matches the range of the
                // zero-filled months.
                if (lVerbrauchszahlen.Datum < DateTime.Parse($"01.01.{(DateTime.Now.Year - 1)}"))
                {
                    lCounter++;
                    continue;
                }

                // The first element that passes the cutoff opens the first group; skipped earlier
                // rows never set it.
                if (lJahrMonatAlt == 0)
                {
                    lJahr = lVerbrauchszahlen.Jahr;
                    lJahrMonatAlt = lVerbrauchszahlen.JahrMonat;
                    lMonat = lVerbrauchszahlen.Monat;
                }

                // On a key change, the finished month is written under the stored month and year,
                // not those of the current element.
                if (lVerbrauchszahlen.JahrMonat != lJahrMonatAlt)
                {
                    ubBoArtikelVerbauchszahlenAnzeige lVerbrauchszahlenAnzeige = new ubBoArtikelVerbauchszahlenAnzeige()
                    {
                        Zeitraum = $"Monat {lMonat} / {lJahr}",
                        Menge = lMenge.ToString("0.00")
                    };
                    xListVerbrauchszahlenAnzeige.Add(lVerbrauchszahlenAnzeige);
                    lMenge = 0;

                    lMenge += lVerbrauchszahlen.Menge;
                    lJahrMonatAlt = lVerbrauchszahlen.JahrMonat;
                    lJahr = lVerbrauchszahlen.Jahr;
                    lMonat = lVerbrauchszahlen.Monat;
                    lCounter++;
                }
                else
                {
                    lMenge += lVerbrauchszahlen.Menge;
                    lCounter++;
                }
            }
            // Writes the month that is still open after the loop. It stays unwritten only if every
            // element lay before the cutoff.
            if (lJahrMonatAlt != 0)
            {
                xListVerbrauchszahlenAnzeige.Add(new ubBoArtikelVerbauchszahlenAnzeige()
                {
                    Zeitraum = $"Monat {lMonat} / {lJahr}",
                    Menge = lMenge.ToString("0.00")
                });
            }
            ubBoArtikelVerbauchszahlenAnzeige lTest = new ubBoArtikelVerbauchszahlenAnzeige()
            {
                Zeitraum = TRENNZEICHEN
            };
            xListVerbrauchszahlenAnzeige.Add(lTest);
        }

        /// <summary>
        /// Follows the same scheme as the monthly sums but keyed on JahrQuartal. Entries before
        /// January 1 of last year are skipped, a row is written whenever the key changes, and the
        /// last open quarter is written after the loop.
        /// </summary>
        static void GetArtikelVerbraeucheProQuartal(List<ubBoArtikelVerbrauchszahlen> xListVerbrauchszahlen, ref List<ubBoArtikelVerbauchszahlenAnzeige> xListVerbrauchszahlenAnzeige)
        {
            int lJahrQuartalAlt = 0;
            int lQuartal = 0;
            int lJahr = 0;
            double lMenge = 0;
            int lCount = xListVerbrauchszahlen.OrderBy(xF => xF.JahrQuartal).Count();
            int lCounter = 0;

            foreach (ubBoArtikelVerbrauchszahlen lVerbrauchszahlen in xListVerbrauchszahlen.OrderBy(xF => xF.JahrQuartal))
            {
                if (lVerbrauchszahlen.Datum < DateTime.Parse($"01.01.{(DateTime.Now.Year - 1)}"))
                {
                    lCounter++;
                    continue;
                }

                if (lJahrQuartalAlt == 0)
                {
                    lJahr = lVerbrauchszahlen.Jahr;
                    lJahrQuartalAlt = lVerbrauchszahlen.JahrQuartal;
                    lQuartal = lVerbrauchszahlen.Quartal;
                }

                // A key change closes the stored quarter. Its label comes from lQuartal and lJahr,
                // which are updated only after the row is written.
                if (lVerbrauchszahlen.JahrQuartal != lJahrQuartalAlt)
                {
                    ubBoArtikelVerbauchszahlenAnzeige lVerbrauchszahlenAnzeige = new ubBoArtikelVerbauchszahlenAnzeige()
                    {
                        Zeitraum = $"Quartal {lQuartal} / {lJahr}",
                        Menge = lMenge.ToString("0.00")
                    };
                    xListVerbrauchszahlenAnzeige.Add(lVerbrauchszahlenAnzeige);
                    lMenge = 0;

                    lMenge += lVerbrauchszahlen.Menge;
                    lJahr = lVerbrauchszahlen.Jahr;
                    lJahrQuartalAlt = lVerbrauchszahlen.JahrQuartal;
                    lQuartal = lVerbrauchszahlen.Quartal;
                    lCounter++;
                }
                else
                {
                    lMenge += lVerbrauchszahlen.Menge;
                    lCounter++;
                }
            }
            if (lJahrQuartalAlt != 0)
            {
                xListVerbrauchszahlenAnzeige.Add(new ubBoArtikelVerbauchszahlenAnzeige()
                {
                    Zeitraum = $"Quartal {lQuartal} / {lJahr}",
                    Menge = lMenge.ToString("0.00")
                });
            }
            // Closes the quarter block; the month block follows because GetArtikelVerbrauchszahlen
            // calls the month method last.
            ubBoArtikelVerbauchszahlenAnzeige lTest = new ubBoArtikelVerbauchszahlenAnzeige()
            {
                Zeitraum = TRENNZEICHEN
            };
            xListVerbrauchszahlenAnzeige.Add(lTest);
        }
    }
}
