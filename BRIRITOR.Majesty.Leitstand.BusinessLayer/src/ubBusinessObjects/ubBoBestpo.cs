using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Script.Serialization;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    /// <summary>
    /// Beschreibt die Bestellung
    /// </summary>
    [Serializable]
    public class ubBoBestpo : ubBoBase
    {
        /// <summary>
        /// Liefert/setzt das Bestelldatum der Bestellung
        /// </summary>
        public DateTime BestellDatum { get; set; }

        /// <summary>
        /// Liefert die Ankündigungen zur Bestellung
        /// </summary>
        [ScriptIgnore]
        public List<ubBoAnkuendBestell> Ankuendigungen
        {
            get
            {
                // The list is built fresh on each read from the global notice list, filtered by
                // order and position and sorted by arrival date. Changes to the returned list do
                // not reach the store.
                return
                    DataStoreManager.AnkuendBestellList.FindAll(xF => xF.Bestnr == Bestnr && xF.Bestposnr == Bestposnr).OrderBy(xF => xF.AnkunftDatum).ToList();
            }
        }
        private string _Arbgangnr;
        /// <summary>
        /// Liefert/setzt die Arbeitsgangnummer der Bestellung
        /// </summary>
        public string Arbgangnr
        {
            get
            {
                return _Arbgangnr;
            }
            set
            {
                _Arbgangnr = value;
            }
        }

        private ubBoArtikel _ArtikelItem;

        /// <summary>
        /// Liefert/setzt den zugehörigen Artikel der Bestellung
        /// </summary>
        public ubBoArtikel ArtikelItem
        {
            get
            {
                return _ArtikelItem;
            }
            set
            {
                _ArtikelItem = value;
            }
        }

        private string _Bemmem;

        /// <summary>
        /// Liefert/setzt die Bemerkung der Bestellung
        /// </summary>
        public string Bemmem
        {
            get
            {
                return _Bemmem;
            }
            set
            {
                // The change mark is set after the new value is in place, so a save triggered by
                // Veraendert already sees it. Setting the same value leaves the mark as it is and
                // causes no save.
                bool wert = _Bemmem != value;
                _Bemmem = value;
                if (wert)
                {
                    Veraendert = true;
                }
            }
        }
        private bool _Bestaetigt;

        /// <summary>
        /// Liefert/setzt die Bestätigung der Bestellung
        /// </summary>
        public bool Bestaetigt
        {
            get
            {
                return _Bestaetigt;
            }
            set
            {
                // As with Bemmem, only a real change marks the position as changed.
                bool wert = _Bestaetigt != value;
                _Bestaetigt = value;
                if (wert)
                {
                    Veraendert = true;
                }
            }
        }
        private ubEnumBestart _Bestart;

        /// <summary>
        /// Liefert/setzt die Bestellart der Bestellung
        /// </summary>
        public ubEnumBestart Bestart
        {
            get
            {
                return _Bestart;
            }
            set
            {
                _Bestart = value;
            }
        }
        private decimal _Bestmenge;

        /// <summary>
        /// Liefert/setzt die Bestellmenge der Bestellung
        /// </summary>
        public decimal Bestmenge
        {
            get
            {
                return _Bestmenge;
            }
            set
            {
                _Bestmenge = value;
            }
        }

        private int _Bestnr;

        /// <summary>
        /// Liefert die Bestellnummer der Bestellung
        /// </summary>
        public int Bestnr
        {
            get
            {
                return _Bestnr;
            }
            set
            {
                _Bestnr = value;
            }
        }
        private int _Bestposnr;

        /// <summary>
        /// Liefert die Bestellpositionsnummer der Bestellung
        /// </summary>
        public int Bestposnr
        {
            get
            {
                return _Bestposnr;
            }
            set
            {
                _Bestposnr = value;
            }
        }
        private int _Betaufnr;

        /// <summary>
        /// Liefert/setzt die betroffene Betriebsauftragsnummer der Bestellung
        /// </summary>
        public int Betaufnr
        {
            get
            {
                return _Betaufnr;
            }
            set
            {
                _Betaufnr = value;
            }
        }
        private int _Betaufposnr;

        /// <summary>
        /// Liefert/setzt die betroffene Betriebsauftragsposition der Bestellung
        /// </summary>
        public int Betaufposnr
        {
            get
            {
                return _Betaufposnr;
            }
            set
            {
                _Betaufposnr = value;
            }
        }
        private bool _IstBaZugeordnet;

        /// <summary>
        /// Liefert/setzt die Zuordnung der Bestellung zum Einplanungs-BA
        /// </summary>
        public bool IstBAZugeordnet
        {
            get
            {
                return _IstBaZugeordnet;
            }
            set
            {
                _IstBaZugeordnet = value;
            }
        }
        /// <summary>
        /// Liefert den Text, ob die Bestellung dem aktuellen BA zugeordnet ist
        /// </summary>
        public string IstBAZugeordnetText
        {
            get
            {
                // The text is empty when the position is not linked, so it can be shown as is.
                if (IstBAZugeordnet)
                {
                    return "(dem BA zugeordnet)";
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        private ubBoLiefst _Lieferant;

        /// <summary>
        /// Liefert/setzt den Lieferant der Bestellung
        /// </summary>
        public ubBoLiefst Lieferant
        {
            get
            {
                return _Lieferant;
            }
            set
            {
                _Lieferant = value;
            }
        }
        #region Terminfelder
        private DateTime _LieferDatum;
        /// <summary>
        /// Liefert/setzt das Lieferdatum der Bestellung
        /// </summary>
        public DateTime LieferDatum
        {
            get
            {
                return _LieferDatum;
            }
            set
            {
                bool wert = false;
                // Until loading is finished and outside a full refresh, the date is stored as it
                // comes, with no change mark and no week sync, so loading data never triggers a
                // save.
                if (!SettingsBusinessLayer.LoadFinished || SettingsBusinessLayer.InRefreshAll)
                {
                    _LieferDatum = value;
                    return;
                }
                // The mark is set only when the date really changes. During loading the date never
                // counts as a change.
                if (_LieferDatum != value)
                {
                    wert = true;
                }

                _LieferDatum = value;
                if (wert)
                {
                    Veraendert = true;
                }

                // Prüft ob neue Lieferwoche dem LieferDatum entspricht
                if (_LieferKw != null && DatumUmrechnungsManager.getKWFromDateTime(value) != _LieferKw)
                {
                    _LieferKw = DatumUmrechnungsManager.getKWFromDateTime(value);
                }
            }
        }

        public bool LieferdatumBestaetigt { get; set; }

        public DateTime BestaetigtesRWLieferdatum { get; set; }

        private string _LieferKw;

        /// <summary>
        /// Liefert/setzt das Lieferdatum der Bestellung als KW/Jahr
        /// </summary>
        [KWAttribute()]
        public string LieferKW
        {
            get
            {
                return _LieferKw;
            }
            set
            {
                // During loading or a refresh the week is taken without checks, so stored values
                // that are not in KW/JJJJ form survive.
                if (!SettingsBusinessLayer.LoadFinished || SettingsBusinessLayer.InRefreshAll)
                {
                    _LieferKw = value;
                    return;
                }

                // Prüft ob das KW/JJJJ-Format stimmt
                if (!DatumUmrechnungsManager.IsKWValid(value))
                {
                    return;
                }

                // 01/ :Aktuelles Jahr einsetzen wenn nicht mit gegeben wurde
                string[] kwVal = value.Split('/');
                // A missing year after the slash is filled with the current year. Example: "05/"
                // becomes "05/" plus the current year.
                if (kwVal[1].Length == 0)
                {
                    value = string.Format("{0}/{1}", kwVal[0], DateTime.Now.Year);
                }

                // 01/18
                if (kwVal[1].Length == 2)
                {
                    int year;
                    try
                    {
                        year = System.Threading.Thread.CurrentThread.CurrentCulture.Calendar.ToFourDigitYear(int.Parse(kwVal[1]));
                    }
                    catch (Exception)
                    {
                        year = DateTime.Now.Year;
                    }

                    value = string.Format("{0}/{1}", kwVal[0], year);
                }

                // The change mark is set after the week is normalized, so "01/18" and "01/2018"
                // count as the same value.
                bool wert = _LieferKw != value;
                _LieferKw = value;
                if (wert)
                {
                    Veraendert = true;
                }

                // Wenn geänderte Lieferwoche dem LieferDatum nicht entspricht
                if (DatumUmrechnungsManager.getDateTimeFromKW(false, value, false) != _LieferDatum)
                {
                    _LieferDatum = DatumUmrechnungsManager.getDateTimeFromKW(false, value, false);
                }
            }
        }
        #endregion
        private decimal _Menge;

        /// <summary>
        /// Liefert/setzt die Menge der Bestellung
        /// </summary>
        public decimal Menge
        {
            get
            {
                return _Menge;
            }
            set
            {
                _Menge = value;
            }
        }
        private decimal _Restmenge;

        /// <summary>
        /// Liefert/setzt die Restmenge der Bestellung
        /// </summary>
        public decimal Restmenge
        {
            get
            {
                return _Restmenge;
            }
            set
            {
                // Only a real change to the remaining quantity marks the position as changed and
                // may save it.
                bool wert = _Restmenge != value;
                _Restmenge = value;
                if (wert)
                {
                    Veraendert = true;
                }
            }
        }
        private decimal _Umrechfakt;

        /// <summary>
        /// Liefert/setzt den Umrechnungsfaktor zwischen der Bestelleinheiten und Basiseinheiten eines Artikels
        /// </summary>
        public decimal Umrechfakt
        {
            get
            {
                // An unset or zero factor is read as 1, so unit conversions never multiply by
                // zero.
                if (_Umrechfakt == 0)
                {
                    return 1;
                }

                return _Umrechfakt;
            }
            set
            {
                _Umrechfakt = value;
            }
        }
        private bool _Veraendert;
        /// <summary>
        /// Liefert/setzt ob die Bestellung verändert wurde
        /// </summary>
        public bool Veraendert
        {
            get
            {
                return _Veraendert;
            }
            set
            {
                _Veraendert = value;
                // Automatic saving happens only when all four switches allow it, and never while
                // loading or during a full refresh. Setting false only clears the flag and never
                // saves.
                if (_Veraendert && SettingsBusinessLayer.LoadFinished && !SettingsBusinessLayer.InRefreshAll && SettingsHelper.ExtSetting.SpeicherAutomatikAktiv
                    && SettingsHelper.MainSetting.MajestyVFPAktiv)
                {
                    // Every setter that assigns Veraendert = true triggers a save right away, so a
                    // change to several fields can cause several saves.
                    VfpDataHandler.SaveChangedBestellpositionsItem(this);
                }
            }
        }
        private decimal _Weausschuss;
        /// <summary>
        /// Liefert den Wareneingangsausschuss der Bestellung
        /// </summary>
        public decimal Weausschuss
        {
            get
            {
                // Every read runs a new query, so the value is always current but costs one
                // database round trip per access. The backing field only keeps the last result.
                QueryManager vfpQm = new QueryManager();
                decimal intrbv;
                intrbv = 0;
                // The key matches the STR(bestnr,8,0)+STR(posnr,4,0) expression, so both numbers
                // are right-aligned with spaces to 8 and 4 characters. Example: Bestnr 4711 and
                // position 3 give "    4711   3". Changing the padding breaks the match and the
                // sum becomes 0.
                foreach (DataRow row in vfpQm.GetDatatableByQuery(
                        "SELECT ausschuss FROM BEMELD WHERE STR(bestnr,8,0)+STR(posnr,4,0)='" + this.Bestnr.ToString().PadLeft(8) + this.Bestposnr.ToString().PadLeft(4) + "'").Rows)
                {
                    // Rows with an empty scrap value are skipped, so no matching rows or only
                    // empty values give 0. A non-empty value that is not a number makes
                    // decimal.Parse throw.
                    if (row["ausschuss"].ToString() != string.Empty)
                    {
                        intrbv = intrbv + decimal.Parse(row["ausschuss"].ToString());
                    }
                }
                _Weausschuss = intrbv;
                return _Weausschuss;
            }
        }
        private string _WunschTermin;

        /// <summary>
        /// Liefert/setzt den Wunschtermin der Bestellung
        /// </summary>
        public string WunschTermin
        {
            get
            {
                return _WunschTermin;
            }
            set
            {
                _WunschTermin = value;
            }
        }
    }
}
