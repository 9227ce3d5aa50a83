/*
 * Derives stock, material, child-state and conflict flags and backward-scheduled latest start
 * dates for the single ubBoBetauf passed to the constructor. The stock and material checks compare
 * its quantities with stock data reached through its article items. The conflict properties read
 * DataStoreManager lists and SettingsHelper settings. The two latest-start properties first find
 * the top-level record of the structure. They walk its open work steps from the last position to
 * the first, scheduling a clone of each step backward, then recurse through child records via
 * SpaetesterBaStartterminUnterBa and keep the earliest date. Results of these properties and of
 * the VfpDataHandler child-state lookup are cached in private fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects
{
    [Serializable]
    public class ubBoKommissionierungsInfoItem : ubBoBase
    {
        /// <summary>
        /// Every property reads this record; it is set once in the constructor and never replaced.
        /// </summary>
        private readonly ubBoBetauf _RefBetauf;
        /// <summary>
        /// Time of the last child-state load; with _UnterBaList it forms a cache that ChildsFertig
        /// renews once it is more than 10 minutes old.
        /// </summary>
        private DateTime _LastLoadUnterBaLIste;
        /// <summary>
        /// Child record number mapped to its state, as returned by
        /// VfpDataHandler.GetUnterBaZustaende; null until ChildsFertig is first read.
        /// </summary>
        private Dictionary<long, int> _UnterBaList;
        /// <summary>
        /// Cached SpaetesterBAStarttermin, where MinValue means not computed yet; a MinValue
        /// result, as when no step could be scheduled, is therefore recomputed on every read.
        /// </summary>
        private DateTime _SpaetesterBAStart;
        private DateTime _SpaetesterBAStartWunschtermin;
        /// <summary>
        /// Wunschtermin value the wish-date cache was computed for, so a changed Wunschtermin
        /// forces recomputation.
        /// </summary>
        private DateTime _SpaetesterBAStartWunschterminDate;

        public ubBoKommissionierungsInfoItem(ubBoBetauf xRefBetauf)
        {
            _RefBetauf = xRefBetauf;
        }

        public bool AusreichendLagerbestandVorhanden
        {
            // Equal stock counts as enough; Restmenge is converted to decimal for the comparison.
            get { return _RefBetauf.ArtikelItem.LagerItem.AktuellVerfuegbarerLagerBestand >= Convert.ToDecimal(_RefBetauf.Restmenge); }
        }

        public bool AusreichendMaterialVorhanden
        {
            get
            {
                // Starts true, so an empty BetstuliListe yields true; the first line whose
                // BAMaterialMenge exceeds what is available sets false and ends the loop.
                bool result = true;
                foreach (var betstuliItem in _RefBetauf.BetstuliListe)
                {
                    // A null GeplOrt also passes both comparisons and takes this branch; only the
                    // marker string and the empty string fall through to the article-level check.
                    if (betstuliItem.GeplOrt != string.Empty &&
                        betstuliItem.GeplOrt != "!?! NOCH UNBEKANNT !?!")
                    {
                        var chargenlagerItem = betstuliItem.ArtikelItem.LagerChargenListe.FirstOrDefault(xF =>
                            xF.Lagerort == betstuliItem.GeplOrt && xF.Lagerplatz == betstuliItem.GeplPlatz);
                        // Only batch stock at the exact Lagerort and Lagerplatz counts, as Lagbest
                        // minus Bereitgest: with Lagbest 100, Bereitgest 30 and BAMaterialMenge
                        // 80, 80 exceeds 70 and the result is false. A missing batch entry is
                        // treated as sufficient.
                        if (chargenlagerItem == null ||
                            betstuliItem.BAMaterialMenge <=
                            (chargenlagerItem.Lagbest - chargenlagerItem.Bereitgest))
                        {
                            continue;
                        }

                        result = false;
                        break;
                    }

                    // Without a usable planned location, the line is checked against the article's
                    // VerfuegbarOhneNochUnbekannt.
                    if (betstuliItem.BAMaterialMenge <=
                        betstuliItem.ArtikelItem.LagerItem.VerfuegbarOhneNochUnbekannt)
                    {
                        continue;
                    }

                    result = false;
                    break;
                }

                return result;
            }
        }

        public ubEnumerations.ChildZustand ChildsFertig
        {
            get
            {
                // Loaded at 10:00 and read at 10:09, the cached list is used; read at 10:11, it is
                // fetched again.
                if (_UnterBaList == null || (DateTime.Now - _LastLoadUnterBaLIste).TotalMinutes > 10)
                {
                    _UnterBaList =
                        VfpDataHandler.GetUnterBaZustaende(_RefBetauf.Betaufnr);
                    _LastLoadUnterBaLIste = DateTime.Now;
                }
                if (_UnterBaList.Count == 0)
                    return ubEnumerations.ChildZustand.keineChildsVorhanden;

                // A single child whose state is other than 90 makes the result ChildsNichtFertig.
                if (_UnterBaList.Count(xF => xF.Value != 90) > 0)
                {
                    return ubEnumerations.ChildZustand.ChildsNichtFertig;
                }

                return ubEnumerations.ChildZustand.ChildsFertig;
            }
        }

        [System.Web.Script.Serialization.ScriptIgnore]
        public DateTime SpaetesterBAStarttermin
        {
            get
            {
                if (_SpaetesterBAStart != DateTime.MinValue)
                {
                    return _SpaetesterBAStart;
                }

                var resultDate = new DateTime();
                // The earliest customer commission date is used first and Wunschtermin is the
                // fallback; if neither is usable, MaxValue is returned and nothing is cached.
                var kundenwunschtermin = _RefBetauf.FruehsterKundenkommissionsTerminOhneRahmen;
                if (kundenwunschtermin == DateTime.MinValue) kundenwunschtermin = _RefBetauf.Wunschtermin;
                if (kundenwunschtermin == DateTime.MinValue || kundenwunschtermin == DateTime.MaxValue) return DateTime.MaxValue;

                var dr = _RefBetauf;
                // For a child record, scheduling starts from the highest parent, so the date
                // covers the whole structure above it.
                if (_RefBetauf.StrukturItemConnected.HighestParentBetauf != null &&
                    _RefBetauf.Betaufnr != _RefBetauf.StrukturItemConnected.HighestParentBetauf.Betaufnr)
                {
                    dr = _RefBetauf.StrukturItemConnected.HighestParentBetauf;
                }
                // Open steps run from the highest Arbposnr down, and each step's start becomes the
                // end date of the next, chaining backward from the customer date.
                foreach (var arbgangItem in dr.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.Arbposnr))
                {
                    // If scheduling one step throws, resultDate and kundenwunschtermin keep the
                    // previous step's values and the loop continues with the next step.
                    try
                    {
                        // The copy gets new IDs, loses its date-change handler and has its graphic
                        // flag cleared before its dates are set and scheduled.
                        var neuerArbgangItem = (ubBoArbeitsgang) arbgangItem.Clone();
                        neuerArbgangItem.ID = Guid.NewGuid();
                        neuerArbgangItem.RemoveDatumChangedEventHandler();
                        neuerArbgangItem.dbiRefArbgang = Guid.NewGuid();
                        neuerArbgangItem.DbiRefArbgangAddedToGraphic = false;
                        // The lay time is subtracted from the end date, as in the wish-date
                        // variant.
                        neuerArbgangItem.EndeTermin = kundenwunschtermin.AddTicks(neuerArbgangItem.Liegezeit.Ticks*-1);

                        // Backward scheduling from EndeTermin without Anschluss.
                        var terminierung =
                            new Terminierung.TerminierungsManagerLeitstand(neuerArbgangItem)
                            {
                                TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Rueckwaerts,
                                AnschlussVariante = {Anschluss = false}
                            };
                        terminierung.StartTerminierung(false, false);
                        // Wartezeit is subtracted only from resultDate and not from the chained
                        // date; the lowest-numbered step scheduled decides resultDate. Example:
                        // the chained date is 12:00, the step ends at 08:00 after Liegezeit 4h and
                        // is scheduled to start at 02:00; the next step then ends at 02:00, and
                        // Wartezeit 2h gives resultDate 00:00.
                        kundenwunschtermin = neuerArbgangItem.StartTermin;
                        resultDate = neuerArbgangItem.StartTermin.AddTicks(neuerArbgangItem.Wartezeit.Ticks*-1);
                    }
                    catch (Exception)
                    {
                    }
                }

                // Each direct child is scheduled backward from resultDate, and a non-MinValue
                // child date earlier than resultDate replaces it; if no step was scheduled,
                // resultDate stays MinValue because no date is earlier.
                foreach (var refUnterBa in dr.StrukturItemConnected.ChildrenBetaufs)
                {
                    DateTime resultUnterBaDate = SpaetesterBaStartterminUnterBa(refUnterBa, resultDate);
                    if (resultUnterBaDate != DateTime.MinValue && resultUnterBaDate < resultDate)
                    {
                        resultDate = resultUnterBaDate;
                    }
                }

                _SpaetesterBAStart = resultDate;
                return resultDate;
            }
        }

        [System.Web.Script.Serialization.ScriptIgnore]
        public DateTime SpaetesterBAStartterminWunschtermin
        {
            get
            {
                // A cached value with year 2099 or 9999 is never reused.
                if (_SpaetesterBAStartWunschtermin != DateTime.MinValue && !_SpaetesterBAStartWunschtermin.Year.In(2099,9999))
                {
                    // This condition returns the cache when the stored wish date equals the
                    // current one, and recalculates when they differ.
                    if (_SpaetesterBAStartWunschterminDate != DateTime.MinValue && _SpaetesterBAStartWunschterminDate ==  _RefBetauf.Wunschtermin)
                    {
                        return _SpaetesterBAStartWunschtermin;
                    }
                }

                var resultDate = new DateTime();
                var kundenwunschtermin = _RefBetauf.Wunschtermin;
                // The Wunschtermin is recorded before the MinValue check, so the check above
                // compares against the value of the last read.
                _SpaetesterBAStartWunschterminDate = _RefBetauf.Wunschtermin;
                // Unlike SpaetesterBAStarttermin, only Wunschtermin is used and only MinValue
                // leads to MaxValue.
                if (kundenwunschtermin == DateTime.MinValue) return DateTime.MaxValue;

                var dr = _RefBetauf;
                if (_RefBetauf.StrukturItemConnected.HighestParentBetauf != null &&
                    _RefBetauf.Betaufnr != _RefBetauf.StrukturItemConnected.HighestParentBetauf.Betaufnr)
                {
                    dr = _RefBetauf.StrukturItemConnected.HighestParentBetauf;
                }
                // Same backward chain as in SpaetesterBAStarttermin, starting from Wunschtermin.
                foreach (var arbgangItem in dr.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.Arbposnr))
                {
                    try
                    {
                        var neuerArbgangItem = (ubBoArbeitsgang) arbgangItem.Clone();
                        neuerArbgangItem.ID = Guid.NewGuid();
                        neuerArbgangItem.RemoveDatumChangedEventHandler();
                        neuerArbgangItem.dbiRefArbgang = Guid.NewGuid();
                        neuerArbgangItem.DbiRefArbgangAddedToGraphic = false;
                        neuerArbgangItem.EndeTermin = kundenwunschtermin.AddTicks(neuerArbgangItem.Liegezeit.Ticks*-1);
                        var terminierung =
                            new Terminierung.TerminierungsManagerLeitstand(neuerArbgangItem)
                            {
                                TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Rueckwaerts,
                                AnschlussVariante = {Anschluss = false}
                            };
                        terminierung.StartTerminierung(false, false);
                        kundenwunschtermin = neuerArbgangItem.StartTermin;
                        resultDate = neuerArbgangItem.StartTermin.AddTicks(neuerArbgangItem.Wartezeit.Ticks*-1);
                    }
                    catch (Exception)
                    {
                    }
                }

                foreach (var refUnterBa in dr.StrukturItemConnected.ChildrenBetaufs)
                {
                    DateTime resultUnterBaDate = SpaetesterBaStartterminUnterBa(refUnterBa, resultDate);
                    if (resultUnterBaDate != DateTime.MinValue && resultUnterBaDate < resultDate)
                    {
                        resultDate = resultUnterBaDate;
                    }
                }

                _SpaetesterBAStartWunschtermin = resultDate;
                return resultDate;
            }
        }

        /// <summary>
        /// Chains backward from xAufsetzEndeTermin through a child's open steps, without Liegezeit
        /// or Wartezeit, then recurses into that child's own children. It returns MinValue when no
        /// step was scheduled. The recursion ends at records without children.
        /// </summary>
        private DateTime SpaetesterBaStartterminUnterBa(ubBoBetauf xBetaufItem, DateTime xAufsetzEndeTermin)
        {
            var resultDate = new DateTime();
            var aufsetzenItemDate = xAufsetzEndeTermin;

            foreach (var arbgangItem in xBetaufItem.ArbgangListe.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet).OrderByDescending(xF => xF.Arbposnr))
            {
                try
                {
                    var neuerArbgangItem = (ubBoArbeitsgang) arbgangItem.Clone();
                    neuerArbgangItem.ID = Guid.NewGuid();
                    neuerArbgangItem.RemoveDatumChangedEventHandler();
                    neuerArbgangItem.dbiRefArbgang = Guid.NewGuid();
                    neuerArbgangItem.DbiRefArbgangAddedToGraphic = false;
                    neuerArbgangItem.EndeTermin = aufsetzenItemDate;

                    var terminierung =
                        new Terminierung.TerminierungsManagerLeitstand(neuerArbgangItem)
                        {
                            TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Rueckwaerts,
                            AnschlussVariante = {Anschluss = false}
                        };
                    terminierung.StartTerminierung(false, false);
                    aufsetzenItemDate = neuerArbgangItem.StartTermin;
                    resultDate = neuerArbgangItem.StartTermin;
                }
                catch (Exception)
                {
                }
            }

            foreach (var refUnterBa in xBetaufItem.StrukturItemConnected.ChildrenBetaufs)
            {
                // Grandchildren are scheduled from this child's own result, so each level must
                // start before the level above it.
                DateTime resultUnterBaDate = SpaetesterBaStartterminUnterBa(refUnterBa, resultDate);
                if (resultUnterBaDate != DateTime.MinValue && resultUnterBaDate < resultDate)
                {
                    resultDate = resultUnterBaDate;
                }
            }
            return resultDate;
        }

        public bool Lieferterminkonflikt
        {
            get
            {
                var result = false;
                var endeDatum = _RefBetauf.EndeDat.Date;

                // A null list means no conflict.
                if (_RefBetauf.BetaufKommListeNichtBereitgestellte == null) return false;
                var i = 0;
                // Entries are visited by ascending LieferDatum; i counts every entry visited,
                // including skipped ones.
                foreach (var aufKommission in _RefBetauf.BetaufKommListeNichtBereitgestellte.OrderBy(xF => xF.Auftrag.LieferDatum))
                {
                    i++;
                    var aufpoAuftragsKopfItem = DataStoreManager.AufpoList.FirstOrDefault(xF => xF.Aufnr == aufKommission.Auftrag.Aufnr && xF.Aufposnr == aufKommission.Auftrag.Aufposnr);
                    // Entries without a matching Aufnr and Aufposnr in DataStoreManager.AufpoList
                    // are skipped and get no MoeglicherLiefertermin.
                    if (aufpoAuftragsKopfItem == null) continue;
                    aufKommission.Auftrag.MoeglicherLiefertermin = endeDatum;

                    // Only the date part of EndeDat is compared; a LieferDatum of MinValue never
                    // conflicts.
                    if (aufKommission.Auftrag.LieferDatum == DateTime.MinValue || endeDatum <= aufKommission.Auftrag.LieferDatum)
                    {
                        continue;
                    }
                    if (!result)
                    {
                        result = true;
                    }
                    // After a conflict the loop goes on only for the first entry or when
                    // LieferkonfliktAuftragsmengeVerwendenAlleKommissionen is set. A conflict on
                    // the second entry with the setting off ends the loop, so later entries keep
                    // their old MoeglicherLiefertermin.
                    if (i <= 1 || SettingsHelper.ExtSetting.LieferkonfliktAuftragsmengeVerwendenAlleKommissionen) continue;
                    break;
                }

                return result;
            }
        }

        public bool Wunschterminkonflikt
        {
            get
            {
                var result = false;
                var endeDatum = _RefBetauf.EndeDat.Date;

                // No conflict when the setting says to ignore it, when Wunschtermin is MinValue,
                // or when its year is 2099 or 9999.
                if (SettingsHelper.ExtSetting.IgnoreBaWunschtermLiefertermKonflikt ||
                    _RefBetauf.Wunschtermin == DateTime.MinValue || _RefBetauf.Wunschtermin.Year.In(2099,9999)) 
                    return false;

                // With this setting on, only records whose list of non-provided commissions exists
                // and is empty are checked.
                if (SettingsHelper.ExtSetting.IgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen && (_RefBetauf.BetaufKommListeNichtBereitgestellte == null || _RefBetauf.BetaufKommListeNichtBereitgestellte.Any())) return false;
                if (_RefBetauf != null)
                {
                    // Dates are compared without time, so an EndeDat later on the same day as
                    // Wunschtermin is no conflict.
                    if (endeDatum > _RefBetauf.Wunschtermin.Date)
                    {
                        result = true;
                    }
                }

                return result;
            }
        }
        public bool Sachkontokonflikt
        {
            get
            {
                return !_RefBetauf.SachkontoMachbar;
            }
        }


    }
}
