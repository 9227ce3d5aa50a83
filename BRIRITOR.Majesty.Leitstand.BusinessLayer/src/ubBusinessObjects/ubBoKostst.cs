/*
 * Holds master data for one ubBoKostst: descriptions, cost rates, flags, calendar, ubBoKostgru,
 * supplier and personnel group. Several read-only properties derive planning data from
 * DataStoreManager lists. These include the current IST work step, the next work step by
 * StartTermin and the calendar from KalenderList. FreieLueckenSuchen combines flags, and
 * IstKostengruppenStellvertreter compares this ID with the group's ID. The LieferantItem setter
 * turns the record into a collective one once two different suppliers are assigned.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoKostst : ubBoBase
    {
        private string _Bezeichnung1;
        private string _Bezeichnung2;
        private string _Bezeichnung3;
        private string _BezeichnungMem;

        private bool _Extern;

        private decimal _Gemeinkosten;
        private decimal _Gemeinkostenruesten;

        private bool _IstSammelKostenstelle;
		/// <summary>
		/// Not serialized, so after deserialization KalenderItem falls back to the name lookup.
		/// </summary>
		[NonSerialized]
        private BOTerminierungKalender _KalenderItem;
        private string _KalenderName;
        private double _Kapfaktor;
        private decimal _Kosten;
        private ubBoKostgru _KostgruItem;
        private string _KoststID;
        private int _KoststIndex;
        private ubBoLiefst _LieferantItem;
        private bool _Passiv;
        private ubBoPersonalGruppe _Persgruppe;

        private bool _Ressource;
        private decimal _Ruestkosten;
        private decimal _Stundensatz;
        private decimal _Stundensatzruesten;
        private decimal _Tagessatz;
        private decimal _Werkzeugkosten;
        private decimal _Werkzeugkostenpro;
        private decimal _Zusatzstangen;

        public bool ParalleleAbarbeitung { get; set; }

        public double AnzahlRessourcen { get; set; }

        #region Eigenschaften


        public string Bezeichnung1
        {
            get { return _Bezeichnung1; }
            set { _Bezeichnung1 = value; }
        }

        public string Bezeichnung2
        {
            get { return _Bezeichnung2; }
            set { _Bezeichnung2 = value; }
        }

        public string Bezeichnung3
        {
            get { return _Bezeichnung3; }
            set { _Bezeichnung3 = value; }
        }

        public string BezeichnungMem
        {
            get { return _BezeichnungMem; }
            set { _BezeichnungMem = value; }
        }

        public bool Extern
        {
            get { return _Extern; }
            set { _Extern = value; }
        }

        public bool Gruppenplanung { get; set; }

        public decimal Gemeinkosten
        {
            get { return _Gemeinkosten; }
            set { _Gemeinkosten = value; }
        }

        public bool BdeOhneGutmengenRueckmeldungen { get; set; }

        public decimal Gemeinkostenruesten
        {
            get { return _Gemeinkostenruesten; }
            set { _Gemeinkostenruesten = value; }
        }

        [System.Web.Script.Serialization.ScriptIgnore]
        public ubBoArbeitsgang ISTArbeitsgangItem
        {
            get
            {
                // The first step in ArbeitsgangList with this KoststID that istIstArbgang reports
                // and that is not FertigenBeendet; list order decides among several, and null
                // means none.
                return
                    DataStoreManager.ArbeitsgangList.FirstOrDefault(
                        xF =>
                            xF.KoststItem.KoststID == KoststID && xF.istIstArbgang() && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);
            }
        }


        public bool IstSammelKostenstelle
        {
            get { return _IstSammelKostenstelle; }
            set { _IstSammelKostenstelle = value; }
        }

        [System.Web.Script.Serialization.ScriptIgnore]
        public BOTerminierungKalender KalenderItem
        {
            get
            {
                // An explicit calendar wins; otherwise KalenderName is looked up, or the
                // DefaultKalender setting when the name is null or empty. The result is not
                // stored.
                if (_KalenderItem != null)
                {
                    return _KalenderItem;
                }

                return !string.IsNullOrEmpty(KalenderName)
                    ? DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == KalenderName)
                    : DataStoreManager.KalenderList.FirstOrDefault(
                        xF => xF.KalenderName == SettingsHelper.IntSetting.DefaultKalender);
            }
            set { _KalenderItem = value; }
        }

        public string KalenderName
        {
            get { return _KalenderName; }
            set { _KalenderName = value; }
        }

        public double Kapfaktor
        {
            get { return _Kapfaktor; }
            set { _Kapfaktor = value; }
        }

        public decimal Kosten
        {
            get { return _Kosten; }
            set { _Kosten = value; }
        }

        public ubBoKostgru KostgruItem
        {
            get { return _KostgruItem; }
            set { _KostgruItem = value; }
        }

        [IdentifierAttribute]
        public string KoststID
        {
            get { return _KoststID; }
            set { _KoststID = value; }
        }

        public int KoststIndex
        {
            get { return _KoststIndex; }
            set { _KoststIndex = value; }
        }

        public bool IstKostengruppenStellvertreter
        {
            // Requires KostgruItem to be set; true when this ID equals the group's KostgruID.
            get { return KoststID == KostgruItem.KostgruID.ToString(); }
        }

        public bool Palettenwechselsystem { get; set; }

        [System.Web.Script.Serialization.ScriptIgnore]
        public ubBoLiefst LieferantItem
        {
            get { return _LieferantItem; }
            set
            {
                // A second, different supplier marks the record as collective and clears the
                // supplier. Example: set A stores A, set A again changes nothing, and set B sets
                // IstSammelKostenstelle and leaves null. While IstSammelKostenstelle is true,
                // every later value is ignored.
                if (_LieferantItem != null && value != null && _LieferantItem != value)
                {
                    IstSammelKostenstelle = true;
                    _LieferantItem = null;
                }

                if (!IstSammelKostenstelle) _LieferantItem = value;
            }
        }

        [System.Web.Script.Serialization.ScriptIgnore]
        public ubBoArbeitsgang NaechsterArbeitsgangItem
        {
            get
            {
                var refIstAg =
                    DataStoreManager.ArbeitsgangList.FirstOrDefault(
                        xF =>
                            xF.KoststItem.KoststID == KoststID && xF.istIstArbgang() && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);
                // With no open IST step, the earliest-starting step of this record is returned,
                // finished or not.
                if (refIstAg == null)
                {
                    return DataStoreManager.ArbeitsgangList.OrderBy(xF => xF.StartTermin).FirstOrDefault(xF => xF.KoststItem.KoststID == KoststID);
                }

                // Otherwise the earliest step starting strictly after the IST step's StartTermin
                // is returned; one starting at the same time is skipped.
                return
                    DataStoreManager.ArbeitsgangList.OrderBy(xF => xF.StartTermin)
                        .FirstOrDefault(xF => xF.KoststItem.KoststID == KoststID && xF.StartTermin > refIstAg.StartTermin);
            }
        }

        public double Liegezeit { get; set; }
        public decimal MaximaleKapazitaetsauslastung { get; set; }
        public bool Passiv
        {
            get { return _Passiv; }
            set { _Passiv = value; }
        }

        public ubBoPersonalGruppe Personalgruppe
        {
            get { return _Persgruppe; }
            set { _Persgruppe = value; }
        }

        public bool Ressource
        {
            get { return _Ressource; }
            set { _Ressource = value; }
        }

        public decimal Ruestkosten
        {
            get { return _Ruestkosten; }
            set { _Ruestkosten = value; }
        }

        public decimal Stundensatz
        {
            get { return _Stundensatz; }
            set { _Stundensatz = value; }
        }

        public decimal Stundensatzruesten
        {
            get { return _Stundensatzruesten; }
            set { _Stundensatzruesten = value; }
        }

        public bool FreieLueckenSuchen
        {
            get
            {
                return !ParalleleAbarbeitung && !Passiv && !Extern && !Gruppenplanung && !IstKostengruppenStellvertreter;
            }
        }

        public decimal Tagessatz
        {
            get { return _Tagessatz; }
            set { _Tagessatz = value; }
        }

        public bool Versandplanung { get; set; }

        public decimal Werkzeugkosten
        {
            get { return _Werkzeugkosten; }
            set { _Werkzeugkosten = value; }
        }

        public decimal Werkzeugkostenpro
        {
            get { return _Werkzeugkostenpro; }
            set { _Werkzeugkostenpro = value; }
        }

        public decimal Zusatzstangen
        {
            get { return _Zusatzstangen; }
            set { _Zusatzstangen = value; }
        }

        public int Schichtplanungszeithorizont { get; set; }

        [System.Web.Script.Serialization.ScriptIgnore]
        public ubBoArbeitsgangstartszenario Arbeitsgangstartszenario { get; set; }

        #endregion

        /// <summary>
        /// Shallow copy; KostgruItem, LieferantItem, Personalgruppe and the scenario are shared
        /// with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            // Produces "ID:Bezeichnung1"; a null Bezeichnung1 leaves nothing after the colon.
            return $"{KoststID}:{Bezeichnung1}";
        }
    }
}
