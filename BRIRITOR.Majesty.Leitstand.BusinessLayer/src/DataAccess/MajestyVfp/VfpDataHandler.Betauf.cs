using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        #region Methoden
        /// <summary>
        /// Loads production orders (Betauf) from BETAUF in one of three modes. With xVaterBaNr &gt;
        /// 0 it loads the children of that order. With xIsRefresh it loads only rows changed since
        /// the last refresh. Otherwise it does a full load of all open orders. Only orders that
        /// have an article are returned.
        /// </summary>
        public static List<ubBoBetauf> LoadBetauf(bool xIsRefresh, int xVaterBaNr)
        {
            // BetaufDict is rebuilt only on a full load. Refresh and child loads add to the
            // existing dictionary and never clear it.
            if (!xIsRefresh && xVaterBaNr == 0)
            {
                BetaufDict = new Dictionary<long, ubBoBetauf>();
            }

            var xbattlist = new List<ubBoBetauf>();
            var myStringAufnr = "aufnr";
            var myStringAufposnr = "aufposnr";
            var myStringKdnr = "kdnr";
            var myStringKdSuch = "kdsuch";
            var initialBaList = new ConcurrentDictionary<long, ubBoInitialBetriebsauftrag>();

            var mySqltext = @"SELECT betaufnr, startdat, endedat, gesmenge, cast(restmenge as numeric(12,2)) as 'restmenge',artnr,hauptaufnr,parentauf,status_lg,status,betaufart, aufnr , aufposnr, neu_datum, aend_datum, ";
            mySqltext += @"betauf.zeichnr, betauf.zeichindex, betauf.prodtext, betauf.avkz, betauf.kostst, betauf.ep_status, betauf.fr_menge, betauf.na_gut, betauf.wunschtermin,  betauf.kdnr, betauf.unszeich, betauf.vaterbanr, betauf.gutmenge, betauf.au_menge, betauf.letzter_ag, betauf.liefnr, ";
            mySqltext += @"betauf.bemmem, betauf.intstatus, betauf.avdatum, betauf.zusagkw, ";
            if (MajestyVersion != null)
            {
                // wbs_status exists only from version 31.8. Without a known version the optional
                // columns are left out, and the row code checks Columns.Contains before reading
                // them.
                if (MajestyVersion.FileMajorPart > 31 || (MajestyVersion.FileMajorPart == 31 &&
                    MajestyVersion.FileMinorPart >= 8))
                {
                    mySqltext += @"betauf.wbs_status, ";
                }
            }

            if (MajestyVersion != null)
            {
                if (MajestyVersion.FileMajorPart >= 34)
                {
                    mySqltext += @"betauf.planstart, betauf.planende, ";
                }
            }

            if (MajestyVersion != null)
            {
                if (MajestyVersion.FileMajorPart >= 36)
                {
                    mySqltext += @"betauf.priozone, betauf.sammbanr, ";
                }
            }

            // Appends 15 reference slots per row, zero-padded below 10: i = 3 gives
            // "aufnr03,aufposnr03,kdnr03,kdsuch03", and i = 12 gives "aufnr12,…". The last slot
            // gets no comma so FROM can follow directly. This only works because every earlier
            // fragment ends with ", ", so this loop must stay the last column block.
            for (int i = 1; i <= 15; i++)
            {
                myStringAufnr = "aufnr";
                myStringAufposnr = "aufposnr";
                myStringKdnr = "kdnr";
                myStringKdSuch = "kdsuch";

                if (i < 10)
                {
                    myStringAufnr += "0";
                    myStringAufposnr += "0";
                    myStringKdnr += "0";
                    myStringKdSuch += "0";
                }

                mySqltext += myStringAufnr + i.ToString() + "," + myStringAufposnr + i.ToString() +
                             "," + myStringKdnr + i.ToString() + "," + myStringKdSuch + i.ToString();

                if (i < 15)
                {
                    mySqltext += ",";
                }
            }

            mySqltext += " FROM BETAUF WHERE ";

            if (xVaterBaNr > 0)
            {
                // Child load has no status filter, so completed children (status 90) are returned
                // as well.
                mySqltext += string.Format($"betauf.vaterbanr == {xVaterBaNr}");
            }
            else if (!xIsRefresh)
            {
                mySqltext += "status<90";
            }
            else
            {
                if (AendstampBereiche.Contains("BETAUF") ||
                    (MajestyVersion != null && MajestyVersion.FileMajorPart >= 31))
                {
                    // Refresh by change stamp compares against the time of the last refresh.
                    mySqltext += string.Format($"betauf.aendstamp > '{_TimeStampLastRefresh.Clone()}'");
                }
                else
                {
                    // Fallback without a change stamp uses a VFP date literal {MM/DD/YYYY} for
                    // today. Because of that, every refresh re-reads every row changed earlier the
                    // same day.
                    mySqltext += "betauf.aend_datum = {" + DateTime.Now.Month.ToString("D2") + "/" +
                                 DateTime.Now.Day.ToString("D2") + "/" + DateTime.Now.Year.ToString("D4") + "}";
                }
            }

            var ci = new CultureInfo("de-DE");

            using (var bAufList = new QueryManager().GetDatatableByQuery(mySqltext))
            {
                foreach (DataRow row in bAufList.Rows)
                {
                    var xKommList = new List<ubBoBetaufKomm>();
                    var mit = int.Parse(row["betaufnr"].ToString().Trim());
                    // Only the first 10 characters (the date part) are kept and the time is forced
                    // to midnight. A value shorter than 10 characters throws.
                    var xstartDat = DateTime.Parse(row["startdat"].ToString().Trim().Substring(0, 10) + " 00:00:00");
                    var xendeDat = DateTime.Parse(row["endedat"].ToString().Trim().Substring(0, 10) + " 00:00:00");
                    // Planned dates override startdat/endedat unless the setting says otherwise. A
                    // year of 1899 counts as an empty date and keeps the original value.
                    if (!SettingsHelper.ExtSetting.BetriebsauftragstermineAktualisieren)
                    {
                        if (row.Table.Columns.Contains("planstart") && row.Table.Columns.Contains("planende"))
                        {
                            if (DateTime.TryParse(row["planstart"].ToString().Trim().Substring(0, 10) + " 00:00:00", out DateTime planStart) && planStart.Year != 1899)
                            {
                                xstartDat = planStart;
                            }

                            if (DateTime.TryParse(row["planende"].ToString().Trim().Substring(0, 10) + " 00:00:00",
                                out DateTime planEnde) && planEnde.Year != 1899)
                            {
                                xendeDat = planEnde;
                            }
                        }
                        else
                        {
                            // Without plan columns (before version 34) only the flag is set.
                            // Nothing in this method resets it.
                            _SetBetriebsauftragTermineByArbeitsplan = true;
                        }
                    }
                    var xEqmMenge = double.Parse(row["gesmenge"].ToString().Trim());
                    var xEqmRestmenge = double.Parse(row["restmenge"].ToString().Trim());
                    var xArtnr = row["artnr"].ToString();
                    var xHautpaufnr = int.Parse(row["hauptaufnr"].ToString().Trim());
                    var xParentAuf = int.Parse(row["parentauf"].ToString().Trim());
                    // A parent pointing to the order itself is cleared, so an order is never its
                    // own parent.
                    if (xParentAuf > 0 && xParentAuf == mit)
                    {
                        xParentAuf = 0;
                    }
                    var xlengstand = row["status_lg"].ToString() == "1";
                    var xgedruckt = false;
                    var xBetaufart = row["betaufart"].ToString();

                    // wunschtermin is text. It is tried as dd.MM.yyyy first and then as a calendar
                    // week. If both fail, xwt stays default(DateTime).
                    if (!DateTime.TryParseExact(row["wunschtermin"].ToString().Trim(), "dd.MM.yyyy", ci,
                        DateTimeStyles.None,
                        out DateTime xwt))
                    {
                        var xweekdate = DatumUmrechnungsManager.getDateTimeFromKW(false,
                            row["wunschtermin"].ToString().Trim(), false);
                        if (xweekdate != DateTime.MinValue)
                        {
                            xwt = xweekdate;
                        }
                    }

                    // An unparsable value or the 1899 empty date both end up as default.
                    DateTime.TryParse(row["avdatum"].ToString(), out DateTime xAVDatum);
                    if (xAVDatum.Year == 1899)
                    {
                        xAVDatum = default;
                    }

                    // Any status from 20 upward counts as printed.
                    if (int.Parse(row["status"].ToString().Trim()) >= 20) xgedruckt = true;

                    // The main reference and the 15 extra slots all feed one commission list.
                    // Entries are deduplicated on Aufnr + Aufposnr, so the first occurrence wins.
                    if (int.Parse(row["aufnr"].ToString().Trim()) > 0)
                    {
                        var myAufnr = int.Parse(row["aufnr"].ToString().Trim());
                        var myAufposnr = int.Parse(row["aufposnr"].ToString().Trim());

                        List<ubBoAufpo> auftragsPosition;

                        // Unless disabled, a number that matches a frame order's
                        // Rahmennr/Rahmposnr also pulls in the call-off positions of that frame.
                        if (SettingsHelper.ExtSetting.AbrufAuftraegeNichtUeberRahmenAufloesen)
                        {
                            auftragsPosition = DataStoreManager.AufpoList.FindAll(xF => xF.Aufnr == myAufnr && xF.Aufposnr == myAufposnr);
                        }
                        else
                        {
                            auftragsPosition = DataStoreManager.AufpoList.FindAll(xF => (xF.Aufnr == myAufnr && xF.Aufposnr == myAufposnr) ||
                                (xF.Rahmennr == myAufnr && xF.Rahmposnr == myAufposnr));
                        }
                        
                        foreach (var aufpo in auftragsPosition)
                        {
                            // Positions whose stock provision already covers the remaining
                            // quantity are skipped when the setting is on.
                            if (SettingsHelper.ExtSetting.BereitgestellteAuftragspositionenIgnorieren &&
                                aufpo.Ablager >= aufpo.Restmenge)
                            {
                                continue;
                            }

                            var xKomm = new ubBoBetaufKomm(mit)
                            {
                                ID = Guid.NewGuid(),
                                Auftrag = aufpo
                            };
                            if (xKommList.FirstOrDefault(xF =>
                                xF.Auftrag.Aufnr == aufpo.Aufnr && xF.Auftrag.Aufposnr == aufpo.Aufposnr) == null)
                            {
                                xKommList.Add(xKomm);
                            }
                        }
                    }

                    for (int i = 1; i <= 15; i++)
                    {
                        myStringAufnr = "aufnr";
                        myStringAufposnr = "aufposnr";
                        if (i < 10)
                        {
                            myStringAufnr += "0";
                            myStringAufposnr += "0";
                        }

                        if (int.Parse(row[myStringAufnr + i.ToString()].ToString().Trim()) > 0)
                        {
                            var myAufnr = int.Parse(row[myStringAufnr + i.ToString()].ToString().Trim());
                            var myAufposnr = int.Parse(row[myStringAufposnr + i.ToString()].ToString().Trim());

                            List<ubBoAufpo> auftragspositionen;

                            if (SettingsHelper.ExtSetting.AbrufAuftraegeNichtUeberRahmenAufloesen)
                            {
                                auftragspositionen = DataStoreManager.AufpoList.FindAll(xF => xF.Aufnr == myAufnr && xF.Aufposnr == myAufposnr);
                            }
                            else
                            {
                                auftragspositionen = DataStoreManager.AufpoList.FindAll(xF => (xF.Aufnr == myAufnr && xF.Aufposnr == myAufposnr) ||
                                (xF.Rahmennr == myAufnr && xF.Rahmposnr == myAufposnr));
                            }

                            foreach (var aufpo in auftragspositionen)
                            {
                                if (SettingsHelper.ExtSetting.BereitgestellteAuftragspositionenIgnorieren &&
                                    aufpo.Ablager >= aufpo.Restmenge)
                                {
                                    continue;
                                }

                                var xKomm = new ubBoBetaufKomm(mit)
                                {
                                    ID = Guid.NewGuid(),
                                    Auftrag = aufpo
                                };

                                if (xKommList.FirstOrDefault(xF =>
                                    xF.Auftrag.Aufnr == aufpo.Aufnr && xF.Auftrag.Aufposnr == aufpo.Aufposnr) == null)
                                {
                                    xKommList.Add(xKomm);
                                }
                            }
                        }
                    }

                    // Commissions are inherited from the main order only if that order was already
                    // added earlier in this same call. The result therefore depends on row order,
                    // and a main order outside this result contributes nothing.
                    if (xHautpaufnr > 0 && !SettingsHelper.ExtSetting.KommissionenNichtUeberHauptbetriebsauftragErmitteln)
                    {
                        var searchedBa = xbattlist.FirstOrDefault(xF => xF.Betaufnr == xHautpaufnr);
                        if (searchedBa != null)
                        {
                            foreach (var hauptBaKomm in searchedBa.BetaufKommListe)
                            {
                                if (SettingsHelper.ExtSetting.BereitgestellteAuftragspositionenIgnorieren &&
                                    hauptBaKomm.Auftrag.Ablager >= hauptBaKomm.Auftrag.Restmenge)
                                {
                                    continue;
                                }

                                if (xKommList.FirstOrDefault(xF =>
                                xF.Auftrag.Aufnr == hauptBaKomm.Auftrag.Aufnr && xF.Auftrag.Aufposnr == hauptBaKomm.Auftrag.Aufposnr) == null)
                                {
                                    xKommList.Add(new ubBoBetaufKomm(mit)
                                    {
                                        ID = Guid.NewGuid(),
                                        Auftrag = hauptBaKomm.Auftrag,
                                        isHauptBAKomm = true
                                    });
                                }
                            }
                        }
                    }

                    // If no article is found and this is not a refresh, the row is dropped
                    // entirely, because everything below requires ArtikelItem.
                    var xBetauf = new ubBoBetauf()
                    {
                        ID = Guid.NewGuid(),
                        Betaufnr = mit,
                        Hautpaufnr = xHautpaufnr,
                        Parentauf = xParentAuf,
                        StartDat = xstartDat,
                        EndeDat = xendeDat,
                        ArtikelItem = GetArtikel(xArtnr.Trim())
                    };

                    // Artikel noch nicht in Liste vorhanden, wird der Artikelliste hinzugefügt.
                    if (xIsRefresh && xBetauf.ArtikelItem == null)
                    {
                        // An article is assigned only if it was not yet in ArtikelList. If it
                        // already exists, ArtikelItem stays null and the row is dropped.
                        foreach (var newArtikel in LoadArtikel(xArtnr))
                        {
                            if (DataStoreManager.ArtikelList.FirstOrDefault(xF => xF.Artnr == newArtikel.Artnr) == null)
                            {
                                DataStoreManager.ArtikelList.Add(newArtikel);
                                xBetauf.ArtikelItem = newArtikel;
                            }
                        }
                    }

                    if (xBetauf.ArtikelItem != null)
                    {
                        xBetauf.BetaufKommListe = new List<ubBoBetaufKomm>();
                        if (xKommList.Count >= 1)
                        {
                            // Non-frame orders come first and frame orders last, each group sorted
                            // by delivery date.
                            var kommList = xKommList.FindAll(xF => xF.Auftrag.Aufart != ubEnumAufart.RahmenAuftrag)
                                .OrderBy(x => x.Auftrag.LieferDatum).ToList();
                            kommList.AddRange(xKommList.FindAll(xF => xF.Auftrag.Aufart == ubEnumAufart.RahmenAuftrag)
                                .OrderBy(x => x.Auftrag.LieferDatum).ToList());
                            xBetauf.BetaufKommListe = kommList;
                        }

                        var artUmrechFaktNumEinheit =
                            DataStoreManager.GetUmrechfaktAltMengeneinheit(xBetauf.ArtikelItem.Artnr, null);
                        // Quantities are converted to the alternative unit: gesmenge 500 with
                        // factor 1000 gives 0.5. A factor of 0 yields Infinity or NaN rather than
                        // an exception.
                        xBetauf.Menge = xEqmMenge / double.Parse(artUmrechFaktNumEinheit.ToString());
                        xBetauf.Restmenge = xEqmRestmenge / double.Parse(artUmrechFaktNumEinheit.ToString());
                        xBetauf.Status_LG = xlengstand;
                        xBetauf.Gedruckt = xgedruckt;
                        xBetauf.Zeichnr = row["zeichnr"].ToString().Trim();
                        xBetauf.Zeichindex = row["zeichindex"].ToString().Trim();
                        xBetauf.ProdText = row["prodtext"].ToString().Trim();
                        xBetauf.Bemerkung = row["bemmem"].ToString().Trim();
                        xBetauf.AVKZ = int.Parse(row["avkz"].ToString().Trim());
                        xBetauf.Unszeich = row["unszeich"].ToString().Trim();
                        xBetauf.VaterBANr = int.Parse(row["vaterbanr"].ToString().Trim());
                        xBetauf.Wunschtermin = xwt;
                        xBetauf.AVDatum = xAVDatum;
                        xBetauf.Ausschuss = double.Parse(row["au_menge"].ToString().Trim()) /
                                                double.Parse(artUmrechFaktNumEinheit.ToString());
                        xBetauf.InternerStatus = int.Parse(row["intstatus"].ToString().Trim());
                        xBetauf.ZugesagteKW = row["zusagkw"].ToString().Trim();
                        if (row.Table.Columns.Contains("wbs_status"))
                        {
                            // An odd wbs_status means printed: 3 → true, 2 → false.
                            xBetauf.WBSGedruckt = int.Parse(row["wbs_status"].ToString().Trim()) % 2 != 0;
                            xBetauf.WBSDruckstatus = int.Parse(row["wbs_status"].ToString().Trim());
                        }

                        if (row["kostst"].ToString() != string.Empty)
                        {
                            xBetauf.KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF =>
                                xF.KoststID == row["kostst"].ToString().Trim());
                        }

                        xBetauf.BetaufArt = xBetaufart != string.Empty
                            ? DataStoreManager.BetaufArtList.FirstOrDefault(xF => xF.Betaufart == xBetaufart)
                            : null;

                        // Order matters here. Codes 80–89 become the partial confirmation count,
                        // so 82 gives "3 .Teilrückmeldung". For codes 20–89, ep_status then
                        // overrides the text, " / PL" is appended, and 90 finally replaces
                        // everything, including the PL suffix. Other codes, such as 30 without
                        // ep_status 3, leave BAStatus unset.
                        var bastatusnummer = int.Parse(row["status"].ToString());
                        if (bastatusnummer == 0) xBetauf.BAStatus = "Nicht eingelastet";
                        if (bastatusnummer == 10) xBetauf.BAStatus = "Eingelastet";
                        if (bastatusnummer == 20) xBetauf.BAStatus = "Papiere gedruckt";
                        if (bastatusnummer >= 80 & bastatusnummer <= 89)
                            xBetauf.BAStatus = (bastatusnummer - 79).ToString() + " .Teilrückmeldung";
                        if (bastatusnummer >= 20 & bastatusnummer < 90)
                        {
                            if (int.Parse(row["ep_status"].ToString()) == 1 && bastatusnummer == 20)
                                xBetauf.BAStatus = "Papiere + Prüfpl. gedruckt";
                            if (int.Parse(row["ep_status"].ToString()) == 3)
                                xBetauf.BAStatus = "Endprüf: " + (double.Parse(row["fr_menge"].ToString()) -
                                                                  double.Parse(row["na_gut"].ToString())) + " St. OK";
                        }

                        if (xBetauf.Status_LG) xBetauf.BAStatus = xBetauf.BAStatus + " / PL";
                        if (bastatusnummer == 90) xBetauf.BAStatus = "Fertiggemeldet";
                        xBetauf.BAStatusNummer = bastatusnummer;
                        // With this setting on, status 0 (not scheduled) orders are left out of
                        // the result and the dictionaries.
                        if (!SettingsHelper.ExtSetting.NurEingelasteteBaBeruecksichtigen || xBetauf.BAStatusNummer >= 1)
                        {
                            if (DateTime.TryParse(row["neu_datum"].ToString(), out DateTime anlagedatum))
                            {
                                xBetauf.Anlagedatum = anlagedatum;
                            }

                            if (int.Parse(row["kdnr"].ToString().Trim()) > 0)
                            {
                                xBetauf.KundeKommission = GetKunde(int.Parse(row["kdnr"].ToString().Trim()));
                            }

                            if (int.Parse(row["liefnr"].ToString().Trim()) > 0)
                            {
                                xBetauf.Lieferant = GetLieferant(int.Parse(row["liefnr"].ToString().Trim()));
                            }

                            if (row.Table.Columns.Contains("priozone") &&
                                int.TryParse(row["priozone"].ToString(), out int priozone))
                            {
                                xBetauf.Priozone = priozone;
                            }

                            // Priority zone 9999 counts as unset and falls back to the order
                            // type's priority when that is positive.
                            if (xBetauf.Priozone == 9999 && xBetauf.BetaufArt != null &&
                                xBetauf.BetaufArt.Prioritaet > 0)
                            {
                                xBetauf.Priozone = xBetauf.BetaufArt.Prioritaet;
                            }

                            if (row.Table.Columns.Contains("sammbanr") &&
                                int.TryParse(row["sammbanr"].ToString(), out int sammelnr))
                            {
                                xBetauf.Sammelbetriebsauftragsnummer = sammelnr;
                            }

                            // Reset after all properties are filled so a freshly loaded order
                            // counts as unchanged.
                            xBetauf.isDirty = false;

                            xbattlist.Add(xBetauf);

                            // Only open orders (status below 90) go into the initial snapshot and
                            // BetaufDict.
                            if (bastatusnummer < 90)
                            {
                                initialBaList.TryAdd(xBetauf.Betaufnr, InitialBetriebsauftragManager.CreateInitialBetriebsauftrag(xBetauf));
                            }

                            if (xIsRefresh && bastatusnummer < 90)
                            {
                                InitialBetriebsauftragManager.UpdateInitialBetriebsauftragItem(xBetauf);
                            }

                            // An existing dictionary entry is not replaced, so on refresh the
                            // dictionary keeps the object from the earlier load.
                            if (!BetaufDict.ContainsKey(xBetauf.Betaufnr) && bastatusnummer < 90)
                            {
                                BetaufDict.Add(xBetauf.Betaufnr, xBetauf);
                            }
                        }
                    }
                }
            }
            
            // The collected snapshot is adopted only when the store has none yet. On later calls
            // it is discarded and changes arrive through UpdateInitialBetriebsauftragItem instead.
            if (DataStoreManager.InitialBetriebsauftragDict == null || DataStoreManager.InitialBetriebsauftragDict.Count == 0)
            {
                DataStoreManager.InitialBetriebsauftragDict = initialBaList;
            }
            return xbattlist;
        }

        /// <summary>
        /// Loads the order types with their colours and, from version 36.6, their priority.
        /// </summary>
        public static List<ubBoBetaufArt> LoadBetaufArt()
        {
            var xliste = new List<ubBoBetaufArt>();
            var mySqltext = "SELECT betaufart,bezeich,farbcodehg, farbcodevg";
            if (MajestyVersion != null)
            {
                if (MajestyVersion.FileMajorPart > 36 || (MajestyVersion.FileMajorPart == 36 &&
                    MajestyVersion.FileMinorPart >= 6))
                {
                    mySqltext += @", prioritaet";
                }
            }

            mySqltext += " FROM betaufar";
            using (var fromMajestyDatatable = new QueryManager().GetDatatableByQuery(mySqltext))
            {
                foreach (DataRow row in fromMajestyDatatable.Rows)
                {
                    // The stored colour keeps red in the lowest byte, but FromArgb(int) reads that
                    // byte as blue, so B and R are swapped back. Example: stored 255 gives
                    // FromArgb(255).B = 255, which becomes Color(255, 255, 0, 0), i.e. red. Alpha
                    // is forced to 255 because the stored value carries none.
                    var xf = new ubBoBetaufArt()
                    {
                        ID = Guid.NewGuid(),
                        Betaufart = row["betaufart"].ToString(),
                        Bezeich = row["bezeich"].ToString(),
                        BackColor = Color.FromArgb(255,
                            Color.FromArgb(int.Parse(row["farbcodehg"].ToString())).B,
                            Color.FromArgb(int.Parse(row["farbcodehg"].ToString())).G,
                            Color.FromArgb(int.Parse(row["farbcodehg"].ToString())).R),
                        ForeColor = Color.FromArgb(255,
                            Color.FromArgb(int.Parse(row["farbcodevg"].ToString())).B,
                            Color.FromArgb(int.Parse(row["farbcodevg"].ToString())).G,
                            Color.FromArgb(int.Parse(row["farbcodevg"].ToString())).R)
                    };
                    // Only positive priorities are taken. Zero, negative or unparsable values keep
                    // the default.
                    if (row.Table.Columns.Contains("prioritaet") &&
                        int.TryParse(row["prioritaet"].ToString(), out int prio) && prio > 0)
                    {
                        xf.Prioritaet = prio;
                    }

                    xliste.Add(xf);
                }
            }

            return xliste;
        }
        #endregion
    }
}
