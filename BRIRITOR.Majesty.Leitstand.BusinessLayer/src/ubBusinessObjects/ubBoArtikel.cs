/*
 * Represents an article: plain stored fields plus computed properties that read the shared lists
 * in DataStoreManager or query a data handler. Bemerkung2, Bemerkung3, BezeichnungMem,
 * StrukturItem, Sachkonto and LagerItem are loaded on first read and then cached in private
 * fields, and PruefplanVorhanden is cached for ten minutes. AuftragsRueckstandsListe,
 * LagerChargenListe, BilderListe, KundenItem, StammVarianten, StuliListe and Verbrauchswerte are
 * recomputed on every read. ReleaseSachkonto and ReleaseLagerItem clear two of the caches so the
 * next read rebuilds them from current data. Switches in SettingsHelper choose the data source or
 * the manager class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web.Script.Serialization; //Für ScriptIgnore

using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.Sachkonto;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.StuecklistenAufloesung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoArtikel : ubBoBase
    {
        #region Properties

        /// <summary>
        /// Excluded from binary serialization, so a deserialized copy rebuilds Sachkonto on its
        /// next read; being public, it can also be set or cleared directly, as ReleaseSachkonto
        /// does.
        /// </summary>
        [NonSerialized]
        public ubBoSachkonto _Sachkonto;

        public string Alt_meinheit { get; set; }

        public decimal Alt_umrechfakt { get; set; }

        [IdentifierAttribute]
        public string Artnr { get; set; }

        private ubBoArtsuchMerkmale _ArtsuchMerkmale;

        /// <summary>
        /// Created empty on first read so callers never see null; assigning null makes the next
        /// read create a new empty instance.
        /// </summary>
        public ubBoArtsuchMerkmale ArtsuchMerkmale
        {
            get
            {
                if (_ArtsuchMerkmale == null)
                {
                    _ArtsuchMerkmale = new ubBoArtsuchMerkmale();
                }
                return _ArtsuchMerkmale;
            }
            set { _ArtsuchMerkmale = value; }
        }

        public List<ubBoAufpo> AuftragsRueckstandsListe
        {
            get
            {
                // Built anew on each read from every ubBoAufpo in DataStoreManager.AufpoList whose
                // ArtikelItem.Artnr equals this Artnr, sorted ascending by LieferDatum; OrderBy is
                // stable, so entries with equal dates keep their store order.
                return DataStoreManager.AufpoList
                                       .FindAll(xF => xF.ArtikelItem.Artnr == Artnr)
                                       .OrderBy(xF => xF.LieferDatum)
                                       .ToList();
            }
        }

        private string _Bemerkung2;

        /// <summary>
        /// ScriptIgnore keeps JavaScriptSerializer from reading this property, so serializing the
        /// article to JSON does not trigger the remark query.
        /// </summary>
        [ScriptIgnore]
        public string Bemerkung2
        {
            set { _Bemerkung2 = value; }
            get
            {
                // Loaded from DataHandler with key BEMMEM2 on first read and cached; a null result
                // is not cached, so every later read queries again until a non-null value comes
                // back, while an assigned string, even an empty one, suppresses the load.
                if (_Bemerkung2 == null)
                {
                    _Bemerkung2 = DataHandler.GetArtikelBemerkung(Artnr, "BEMMEM2");
                }
                return _Bemerkung2;
            }
        }

        private string _Bemerkung3;

        [ScriptIgnore]
        public string Bemerkung3
        {
            set { _Bemerkung3 = value; }
            get
            {
                // Same caching as Bemerkung2, using key BEMMEM3.
                if (_Bemerkung3 == null)
                {
                    _Bemerkung3 = DataHandler.GetArtikelBemerkung(Artnr, "BEMMEM3");
                }
                return _Bemerkung3;
            }
        }

        public string Bezeichnung1 { get; set; }

        public string Bezeichnung2 { get; set; }

        public string Bezeichnung3 { get; set; }

        private string _BezeichnungMem;

        public string BezeichnungMem
        {
            set { _BezeichnungMem = value; }
            get
            {
                // Calling ToString() on the loaded result makes the cached value non-null, so the
                // query runs once; assigning null forces one more load on the next read.
                if (_BezeichnungMem == null)
                {
                    _BezeichnungMem = DataHandler.LoadArtikelbezeichnung(this).ToString();
                }
                return _BezeichnungMem;
            }
        }

        public List<ubBoBild> BilderListe
        {
            get
            {
                // Not cached, so every read queries again. With MajestyVFPAktiv off, documents are
                // fetched by ID; with it on, pictures are fetched by Artnr, so the key differs
                // between the two sources.
                if (!SettingsHelper.MainSetting.MajestyVFPAktiv)
                {
                    return MajestyDotNetDataHandler.GetDokumente(ID);
                }
                else
                {
                    return VfpDataHandler.GetBilder(Artnr);
                }
            }
        }

        public string Charakter { get; set; }

        public decimal EisernBest { get; set; }

        public string Katseite { get; set; }

        public int Kdnr { get; set; }

        public string Kennz1 { get; set; }

        public string Kennz2 { get; set; }

        public string Kennz3 { get; set; }

        public string Kennz4 { get; set; }

        public ubBoKostst Kostst { get; set; }

        public string Kosttr { get; set; }

        public bool Sperre { get; set; }

        [ScriptIgnore]
        public ubBoKdst KundenItem
        {
            // Queried by Kdnr on every read, with no caching.
            get { return VfpDataHandler.GetKunde(Kdnr); }
        }

        public List<ubBoLager> LagerChargenListe
        {
            // A fresh filter of DataStoreManager.LagerList by Artnr on every read; the LagerItem
            // getter walks it twice.
            get { return DataStoreManager.LagerList.FindAll(xF => xF.Artnr == Artnr); }
        }

        private ubBoLagerItem _LagerItem;

        public ubBoLagerItem LagerItem
        {
            set { _LagerItem = value; }
            get
            {
                // Once built, the totals stay cached; ReleaseLagerItem or assigning null makes the
                // next read aggregate again from the current LagerChargenListe.
                if (_LagerItem != null)
                {
                    return _LagerItem;
                }

                ubBoLagerItem lagerItem = new ubBoLagerItem();
                lagerItem.Artnr = Artnr;

                // Bereitgest is summed over all batches, and the remaining totals depend on
                // Verdeckt.
                foreach (ubBoLager lagerChargenItem in LagerChargenListe)
                {
                    lagerItem.Bereitgest += lagerChargenItem.Bereitgest;

                    if (lagerChargenItem.Verdeckt == false)
                    {
                        lagerItem.Lagbest += lagerChargenItem.Lagbest;
                        lagerItem.LagbestNichtVerdeckt += lagerChargenItem.Lagbest;
                        lagerItem.ResBest += lagerChargenItem.ResBest;
                        // Five quantities are added per batch, so ProdBest and QSBest are counted
                        // inside BestBest as well as in their own totals; for example, BestBest 1,
                        // ProdBest 2, QSBest 3, Nacharbeit 0 and Geprueft 4 add 10.
                        lagerItem.BestBest += (lagerChargenItem.BestBest + lagerChargenItem.ProdBest + lagerChargenItem.QSBest + lagerChargenItem.Nacharbeit + lagerChargenItem.Geprueft);
                        lagerItem.ProdBest += (lagerChargenItem.ProdBest);
                        lagerItem.QSBest += lagerChargenItem.QSBest;
                        lagerItem.Sperrbest += lagerChargenItem.Sperrbest;
                        // Only Lagerplatz values starting with PL count into PLBest, and the
                        // length check keeps Substring from throwing on codes shorter than two
                        // characters; both branches add to PLBest, so hidden batches are included.
                        if (lagerChargenItem.Lagerplatz.Length >= 2 && lagerChargenItem.Lagerplatz.Substring(0, 2) == "PL")
                        {
                            lagerItem.PLBest += lagerChargenItem.Lagbest;
                        }
                    }
                    else
                    {
                        // For a hidden batch, its Bereitgest rather than its ResBest counts into
                        // ResBest, and its Lagbest goes only to LagbestVerdeckt, not to Lagbest.
                        lagerItem.ResBest += lagerChargenItem.Bereitgest;
                        lagerItem.LagbestVerdeckt += lagerChargenItem.Lagbest;
                        if (lagerChargenItem.Lagerplatz.Length >= 2 && lagerChargenItem.Lagerplatz.Substring(0, 2) == "PL")
                        {
                            lagerItem.PLBest += lagerChargenItem.Lagbest;
                        }
                    }
                }

                decimal lagbestSumme = 0;
                decimal resbestSumme = 0;

                // A second pass over a freshly filtered list that takes only visible batches and
                // drops those whose Lagerort equals the literal placeholder.
                var lagerListe = LagerChargenListe.FindAll(xF => !xF.Verdeckt && xF.Lagerort != "!?! NOCH UNBEKANNT !?!");
                foreach (ubBoLager lager in lagerListe)
                {
                    lagbestSumme += lager.Lagbest;
                    resbestSumme += lager.ResBest;
                }

                // Example: visible batch A with Lagbest 10 and ResBest 2, visible batch B with the
                // excluded Lagerort and Lagbest 5, and hidden batch C with Lagbest 7 give 10 - 2 =
                // 8 here, while Lagbest above totals 15; the result goes negative when
                // reservations exceed stock.
                lagerItem.VerfuegbarOhneNochUnbekannt = (lagbestSumme - resbestSumme);


                _LagerItem = lagerItem;
                return _LagerItem;
            }
        }

        public bool Lagerpflicht { get; set; }

        public string Matchcode { get; set; }

        public decimal MaxBest { get; set; }

        private string _Mengeneinheit;

        public string Mengeneinheit
        {
            get
            {
                // When AlternativeMengeneinheitUmrechnen is on and Alt_meinheit is non-empty,
                // reads return Alt_meinheit; the setter always writes the stored unit, so a value
                // read back can differ from the one assigned.
                if (SettingsHelper.ExtSetting.AlternativeMengeneinheitUmrechnen && !String.IsNullOrEmpty(Alt_meinheit))
                {
                    return Alt_meinheit;
                }
                else
                {
                    return _Mengeneinheit;
                }
            }
            set { _Mengeneinheit = value; }
        }

        public decimal MindBest { get; set; }

        [Description("Gibt an, ob Betriebsaufträge zu diesem Aritkel im Leitstand über offene Arbeitsgänge verfügt")]
        public bool OffeneArbeitsgaengeImLeitstand
        {
            // Scans DataStoreManager.BetaufList on every read and is true as soon as one entry for
            // this Artnr has OffeneArbeitsgaengeImLeitstand set.
            get { return DataStoreManager.BetaufList.Exists(xF => xF.ArtikelItem.Artnr == Artnr && xF.OffeneArbeitsgaengeImLeitstand == true); }
        }

        private bool? _PruefplanVorhanden;
        private DateTime _LastLoadPruefplanVorhanden;

        [ScriptIgnore]
        public bool? PruefplanVorhanden
        {
            set { _PruefplanVorhanden = value; }
            get
            {
                // Reloads when nothing is cached or the last load is more than ten minutes old.
                // Assigning a value does not reset the timestamp, which is DateTime.MinValue
                // before any load, so a value assigned before the first load is replaced on the
                // next read.
                if (_PruefplanVorhanden == null || (DateTime.Now - _LastLoadPruefplanVorhanden).TotalMinutes > 10)
                {
                    _PruefplanVorhanden = VfpDataHandler.GetPruefplanVorhanden(Artnr, false);
                    _LastLoadPruefplanVorhanden = DateTime.Now;
                }
                return _PruefplanVorhanden;
            }
        }

        private bool? _PruefplanVorhandenMitDruckAufMassblatt;

        private DateTime _LastLoadPruefplanVorhandenMitDruckAufMassblatt;

        [ScriptIgnore]
        public bool? PruefplanVorhandenMitDruckAufMassblatt
        {
            set { _PruefplanVorhandenMitDruckAufMassblatt = value; }
            get
            {
                // Same ten-minute rule with its own value and timestamp, passing true instead of
                // false to GetPruefplanVorhanden.
                if (_PruefplanVorhandenMitDruckAufMassblatt == null || (DateTime.Now - _LastLoadPruefplanVorhandenMitDruckAufMassblatt).TotalMinutes > 10)
                {
                    _PruefplanVorhandenMitDruckAufMassblatt = VfpDataHandler.GetPruefplanVorhanden(Artnr, true);
                    _LastLoadPruefplanVorhandenMitDruckAufMassblatt = DateTime.Now;
                }
                return _PruefplanVorhandenMitDruckAufMassblatt;
            }
        }

        public string RevisionArbeitsplan { get; set; }
        [ScriptIgnore]
        public ubBoSachkonto Sachkonto
        {
            get
            {
                // Built once and cached until ReleaseSachkonto.
                // PermanentesSachkontoParallelErstellen picks SachkontoManagerParallel or
                // SachkontoManager, and each receives this article and SachkontoSettings. Set
                // SachkontoSettings before the first read, because later changes do not reach an
                // account that is already cached.
                if (_Sachkonto == null)
                {
                    if (SettingsHelper.ExtSetting.PermanentesSachkontoParallelErstellen)
                    {
                        SachkontoManagerParallel sachkontoManager = new SachkontoManagerParallel(this, SachkontoSettings);
                        _Sachkonto = sachkontoManager.Sachkonto;
                    }
                    else
                    {
                        SachkontoManager sachkontoManager = new SachkontoManager(this, SachkontoSettings);
                        _Sachkonto = sachkontoManager.Sachkonto;
                    }
                }
                return _Sachkonto;
            }
        }

        private ubBoSachkontoSettings _SachkontoSettings;

        [ScriptIgnore]
        public ubBoSachkontoSettings SachkontoSettings
        {
            get
            {
                // Falls back to the global PermSachkontoSettings when unset; assigning null brings
                // that fallback back on the next read.
                if (_SachkontoSettings == null)
                {
                    _SachkontoSettings = SettingsHelper.ExtSetting.PermSachkontoSettings;
                }
                return _SachkontoSettings;
            }
            set
            {
                _SachkontoSettings = value;
            }
        }
        [ScriptIgnore]
        public string StammVarianten
        {
            get
            {
                // Queried by Artnr on every read, with no caching.
                return VfpDataHandler.GetStammVarianten(Artnr);
            }
        }

        public List<ubBoStulipo> StuliListe
        {
            // Filters DataStoreManager.StulipoList by the Artnr of each entry's StuliItem, anew on
            // every read.
            get { return DataStoreManager.StulipoList.FindAll(xF => xF.StuliItem.Artnr == Artnr); }
        }

        /// <summary>
        /// Excluded from binary serialization, so a deserialized copy resolves the structure again
        /// on its first read.
        /// </summary>
        [NonSerialized]
        private ubBoStrukturStamm _StrukturItem;

        [ScriptIgnore]
        public ubBoStrukturStamm StrukturItem
        {
            set { _StrukturItem = value; }
            get
            {
                if (_StrukturItem != null)
                {
                    return _StrukturItem;
                }

                // The resolution starts from this article and its result is cached; assigning null
                // through the setter forces a new resolution on the next read.
                StuecklistenAufloesungStamm m_sla = new StuecklistenAufloesungStamm();
                m_sla.AufloesungStart(this);
                _StrukturItem = m_sla.StrukturItem;
                return _StrukturItem;
            }
        }

        public ubBoVerbrauchswerte Verbrauchswerte
        {
            get
            {
                // Every read constructs a new instance for this article, so two reads return
                // different objects.
                return new ubBoVerbrauchswerte(this);
            }
        }

        public double Wbzeit { get; set; }

        public string Zeichindex { get; set; }

        public string Zeichnr { get; set; }

        #endregion Properties

        #region Methods

        public void ReleaseSachkonto()
        {
            // The next Sachkonto read builds the account again with the current SachkontoSettings.
            _Sachkonto = null;
        }

        public void ReleaseLagerItem()
        {
            // The next LagerItem read aggregates again from the current stock list.
            _LagerItem = null;
        }

        #endregion Methods
        public override string ToString()
        {
            // A null Artnr or Matchcode is concatenated as empty; for example, Artnr A100 with
            // Matchcode null gives "A100 ".
            return Artnr + " " + Matchcode;
        }
    }
}
