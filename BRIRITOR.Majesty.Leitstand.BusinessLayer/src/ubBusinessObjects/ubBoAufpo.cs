/*
 * Holds one position of an order: quantities, delivery dates, customer and article links, and
 * flags that block provisioning or label printing. Several computed properties query the shared
 * static DataStoreManager.AufpoList. They combine this position with every other position that has
 * the same Aufnr, so their results depend on that list being loaded and current.
 * TerminaenderungenAnzahl is the only member that reaches a data source on its own. It reads
 * through VfpDataHandler and keeps the count for ten minutes. The Identifier and KW markers on
 * Aufnr and LieferKW are what ubBoBase.isIDField and isKWField look for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoAufpo : ubBoBase
    {
        private decimal _abLager;
        private ubBoArtikel _ArtikelItem;
        private ubEnumAufart _aufart;
        private int _Aufnr;
        private int _Aufposnr;
        private string _KDArtnr;
        private string _KDAufnr;
        private ubBoKdst _Kunde;
        private DateTime _LieferDatum;
        private string _LieferKW;
        private decimal _Menge;
        private int _Rahmennr;
        private int _Rahmposnr;
        private Guid _refBetaufID;
        private int _reparatnr;
        private ubEnumRepart _repart;
        private decimal _Restmenge;
        private string _WunschTermin;
        private DateTime _LastLoadTerminaenderungenAnzahl;
        private int? _TerminaenderungenAnzahl;
        private List<ubBoBdeVersandLog> _BdeVersandLogListe;

        public decimal Ablager
        {
            get => _abLager;
            set => _abLager = value;
        }

        public ubBoArtikel ArtikelItem
        {
            get => _ArtikelItem;
            set => _ArtikelItem = value;
        }

        public ubEnumAufart Aufart
        {
            get => _aufart;
            set => _aufart = value;
        }

        /// <summary>
        /// The Identifier marker makes isIDField("Aufnr") return true on this class; Aufposnr has
        /// no marker, so isIDField("Aufposnr") returns false.
        /// </summary>
        [Identifier]
        public int Aufnr
        {
            get => _Aufnr;
            set => _Aufnr = value;
        }

        public int Aufposnr
        {
            get => _Aufposnr;
            set => _Aufposnr = value;
        }

        public string Revision { get; set; }

        public bool BereitstellungVerhindern { get; set; }

        public bool EtikettendruckVerhindern { get; set; }

        public bool EtikettendruckVerhindernAuftrag { get; set; }

        /// <summary>
        /// Sums Ablager over every list entry with this Aufnr and this article's Artnr, this
        /// position included if it is in the list. For two positions of one article with Ablager 4
        /// and 6, the result is 10. Each position sharing the Aufnr must have an ArtikelItem,
        /// because its Artnr is read; this position's ArtikelItem is read as well.
        /// </summary>
        public decimal GesamtArtikelBereitgestellteMenge => DataStoreManager.AufpoList
            .Where(xF => xF.Aufnr == Aufnr && xF.ArtikelItem.Artnr == ArtikelItem.Artnr)
            .Sum(xF => xF.Ablager);

        /// <summary>
        /// Uses the same filter as GesamtArtikelBereitgestellteMenge but sums Menge instead of
        /// Ablager.
        /// </summary>
        public decimal GesamtArtikelMenge => DataStoreManager.AufpoList
            .Where(xF => xF.Aufnr == Aufnr && xF.ArtikelItem.Artnr == ArtikelItem.Artnr)
            .Sum(xF => xF.Menge);

        public string KDArtnr
        {
            get => _KDArtnr;
            set => _KDArtnr = value;
        }

        public string KDAufnr
        {
            get => _KDAufnr;
            set => _KDAufnr = value;
        }

        public ubBoKdst Kunde
        {
            get => _Kunde;
            set => _Kunde = value;
        }

        public string IncotermOrt { get; set; }

        public DateTime LieferDatum
        {
            get => _LieferDatum;
            set => _LieferDatum = value;
        }

        public DateTime Auftragsdatum { get; set; }

        public string LieferterminKonflikt { get; set; }

        public DateTime MoeglicherLiefertermin { get; set; }

        public string MoeglicherLieferterminVerzug
        {
            get
            {
                // DateTime.MinValue counts as "not set" for either date, and the result is then
                // empty text rather than a huge day difference.
                if (LieferDatum == DateTime.MinValue || MoeglicherLiefertermin == DateTime.MinValue)
                {
                    return "";
                }

                // Positive means the possible date is later than the requested one. LieferDatum on
                // the 10th and MoeglicherLiefertermin on the 13th give "3". Differing times of day
                // give a fractional value.
                return (MoeglicherLiefertermin - LieferDatum).TotalDays.ToString();
            }
        }

        /// <summary>
        /// The KW marker makes isKWField("LieferKW") return true.
        /// </summary>
        [KW]
        public string LieferKW
        {
            get => _LieferKW;
            set => _LieferKW = value;
        }

        public decimal Menge
        {
            get => _Menge;
            set => _Menge = value;
        }

        public int Rahmennr
        {
            get => _Rahmennr;
            set => _Rahmennr = value;
        }

        public int Rahmposnr
        {
            get => _Rahmposnr;
            set => _Rahmposnr = value;
        }

        public Guid RefBetaufID
        {
            get => _refBetaufID;
            set => _refBetaufID = value;
        }

        public int Reparatnr
        {
            get => _reparatnr;
            set => _reparatnr = value;
        }

        public ubEnumRepart Repart
        {
            get => _repart;
            set => _repart = value;
        }

        public decimal Restmenge
        {
            get => _Restmenge;
            set => _Restmenge = value;
        }

        public string Thema { get; set; }

        public string WunschTermin
        {
            get => _WunschTermin;
            set => _WunschTermin = value;
        }

        public string AuftragFertigungsfreigabe
        {
            get
            {
                // The fixed text is returned only when ListExtension.In reports Revision among
                // "P", "S" and "TP"; any other revision gives empty text.
                if (!ListExtension.In(Revision, new[] { "P", "S", "TP" }))
                {
                    return "";
                }

                return "Keine Fertigungsfreigabe";
            }
        }

        public string WunschTerminAlt { get; set; }

        /// <summary>
        /// An exact, case-sensitive comparison of KDAufnr with the literal marker text.
        /// </summary>
        public bool IsPlannedOrder => KDAufnr == "PLANNED ORDER";

        public DateTime Versanddatum { get; set; }

        public int TerminaenderungenAnzahl
        {
            get
            {
                // A cached count is reused for up to ten minutes after the last load. The setter
                // does not touch the load time, so an assigned value survives only within that
                // window. On a never-loaded object the load time is DateTime.MinValue, so the next
                // read reloads.
                if (_TerminaenderungenAnzahl.HasValue && (DateTime.Now - _LastLoadTerminaenderungenAnzahl).TotalMinutes <= 10)
                {
                    return _TerminaenderungenAnzahl.Value;
                }

                // With the .NET backend active the count is fixed at 0 and no query runs;
                // otherwise it is loaded per Aufnr and Aufposnr.
                _TerminaenderungenAnzahl = SettingsHelper.MainSetting.MajestyDotNetAktiv
                    ? 0
                    : VfpDataHandler.LoadAnzahlTerminaenderungenFuerAuftragsposition(Aufnr, Aufposnr);
                _LastLoadTerminaenderungenAnzahl = DateTime.Now;
                return _TerminaenderungenAnzahl.Value;
            }
            set => _TerminaenderungenAnzahl = value;
        }

        public List<ubBoBdeVersandLog> BdeVersandLogListe
        {
            // Created on first read, so readers never get null. Assigning null just makes the next
            // read create a fresh empty list.
            get => _BdeVersandLogListe ?? (_BdeVersandLogListe = new List<ubBoBdeVersandLog>());
            set => _BdeVersandLogListe = value;
        }

        public bool AuftragNurKomplettLieferung { get; set; }

        /// <summary>
        /// True when every position of this order has Ablager at least equal to its Restmenge, and
        /// also true when the list holds no position of this order. ScriptIgnore keeps this query
        /// out of JavaScriptSerializer output.
        /// </summary>
        [ScriptIgnore]
        public bool AuftragKomplettBereitgestellt => DataStoreManager.AufpoList
            .FindAll(xF => xF.Aufnr == Aufnr)
            .All(xAuftragspos => xAuftragspos.Ablager >= xAuftragspos.Restmenge);

        /// <summary>
        /// Only code inside this assembly can assign it.
        /// </summary>
        public string Archivnr { get; internal set; }

        public string InterneBemerkung { get; set; }
    }
}
