/*
 * Loads master data from the Visual FoxPro tables LAGER, LIEFST, PERSONAL, PERSGRU, PRODMELD,
 * RESBA, SCHICHT, ARBGANG, STULIPO and TERMAEND into business objects, one query per method
 * through QueryManager.GetDatatableByQuery. Each Load method maps the returned rows into a fresh
 * list and returns it to the caller. Several methods resolve references against lists already held
 * by DataStoreManager (cost centres, personnel groups, calendars, articles, operations), so those
 * lists must be loaded before these methods run or the links stay empty. LoadLager and
 * LoadReminders can run as a refresh that only fetches recent changes. LoadLager also removes
 * deleted stock rows from DataStoreManager.LagerList directly, and LoadLiefst rebuilds the shared
 * _LiefstDict.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        #region Load

        #region LoadLager
        /// <summary>
        /// Returns the stock rows that are not flagged as deleted, with quantities converted to the
        /// article's alternative unit. Rows flagged as deleted are not returned; instead, the
        /// matching entry is removed from DataStoreManager.LagerList and its article is notified.
        /// With xIsRefresh false every LAGER row is read; with true only changed rows are read.
        /// </summary>
        public static List<ubBoLager> LoadLager(bool xIsRefresh)
        {
            List<ubBoLager> LagerList = new List<ubBoLager>();

            // Quantity columns are cast to numeric(12,2) so every row yields a decimal string that
            // decimal.Parse accepts. DELETED() adds each row's FoxPro delete flag as the isDeleted
            // column.
            string strQuery = "SELECT lager.artnr, lager.lagerort, lager.lagerplatz, cast(lager.lagbest as numeric(12,2)) " +
            "as 'lagbest',  cast(lager.bestbest as numeric(12,2)) as 'bestbest', cast(lager.prodbest as numeric(12,2)) as 'prodbest', cast(lager.resbest as numeric(12,2)) " +
            "as 'resbest', cast(lager.bereitgest as numeric(12,2)) as 'bereitgest', cast(lager.qsbest as numeric(12,2)) as 'qsbest', " +
            "cast(lager.nacharbeit as numeric(12,2)) as 'nacharbeit', cast(lager.geprueft as numeric(12,2)) " +
            "as 'geprueft', cast(lager.sperrbest as numeric(12,2)) as 'sperrbest', lager.verdeckt, lager.zeichindex, DELETED() as 'isDeleted' FROM LAGER";

            if (xIsRefresh)
            {
                // When the LAGER area has a change stamp, or the program's major version is 31 or
                // higher, rows changed after the last refresh timestamp are selected. Otherwise
                // the filter falls back to rows whose change date is today.
                if (AendstampBereiche.Contains("LAGER") || (MajestyVersion != null && MajestyVersion.FileMajorPart >= 31))
                {
                    strQuery += string.Format(" WHERE lager.aendstamp > '{0}'", _TimeStampLastRefresh.Clone());
                }
                else
                {
                    // Builds a FoxPro date literal in month/day/year order with zero padding, so
                    // for example the 5th of March 2024 becomes {03/05/2024}. Changes made earlier
                    // than today are not picked up by this branch.
                    strQuery += " WHERE lager.aend_datum = {" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2") + "/" + DateTime.Now.Year.ToString("D4") + "}";
                }
            }

            using (DataTable dt = new QueryManager().GetDatatableByQuery(strQuery, xIsRefresh))
            {
                foreach (DataRow reader in dt.Rows)
                {
                    // bool.Parse accepts only "True" or "False" (case-insensitive, after
                    // trimming), which is what a boolean column returns from ToString.
                    if (bool.Parse(reader["isDeleted"].ToString().Trim()))
                    {
                        // A stock entry is identified by article number, storage place and storage
                        // location together; all three must match the trimmed column values.
                        ubBoLager lagerItem = DataStoreManager.LagerList.FirstOrDefault(xF => xF.Artnr == reader["artnr"].ToString().Trim() && xF.Lagerplatz == reader["lagerplatz"].ToString().Trim() && xF.Lagerort == reader["lagerort"].ToString().Trim());
                        if (lagerItem != null)
                        {
                            DataStoreManager.LagerList.Remove(lagerItem);

                            ubBoArtikel artikel;
                            // After removal, the article drops its cached stock and ledger-account
                            // references and CheckSachkontoEvent is raised with a null sender so
                            // subscribers can re-check the account for that article.
                            if (DataStoreManager.ArtstDict.TryGetValue(lagerItem.Artnr, out artikel))
                            {
                                artikel.ReleaseLagerItem();
                                artikel.ReleaseSachkonto();

                                CheckSachkontoEvent?.Invoke(null, new CheckSachkontoEventArgs(artikel));
                            }
                        }
                        // Deleted rows never reach the returned list, whether or not a matching
                        // entry was found in the store.
                        continue;
                    }

                    ubBoLager item = new ubBoLager
                    {
                        Artnr = reader["artnr"].ToString().Trim(),
                        Lagerort = reader["lagerort"].ToString().Trim(),
                        Lagerplatz = reader["lagerplatz"].ToString().Trim()
                    };

                    // Every quantity below is divided by this per-article factor, e.g. lagbest 120
                    // with a factor of 12 gives Lagbest 10. A factor of 0 makes the division throw
                    // DivideByZeroException.
                    decimal dcmUmrechfaktAltME = DataStoreManager.GetUmrechfaktAltMengeneinheit(item.Artnr);

                    item.Lagbest = decimal.Parse(reader["lagbest"].ToString()) / dcmUmrechfaktAltME;
                    item.BestBest = decimal.Parse(reader["bestbest"].ToString()) / dcmUmrechfaktAltME;
                    item.ProdBest = decimal.Parse(reader["prodbest"].ToString()) / dcmUmrechfaktAltME;
                    item.ResBest = decimal.Parse(reader["resbest"].ToString()) / dcmUmrechfaktAltME;
                    item.Bereitgest = decimal.Parse(reader["bereitgest"].ToString()) / dcmUmrechfaktAltME;
                    item.QSBest = decimal.Parse(reader["qsbest"].ToString()) / dcmUmrechfaktAltME;
                    item.Nacharbeit = decimal.Parse(reader["nacharbeit"].ToString()) / dcmUmrechfaktAltME;
                    item.Geprueft = decimal.Parse(reader["geprueft"].ToString()) / dcmUmrechfaktAltME;
                    // Verdeckt is the only flag read here without trimming; bool.Parse tolerates
                    // surrounding whitespace anyway.
                    item.Verdeckt = bool.Parse(reader["verdeckt"].ToString());
                    item.Sperrbest = decimal.Parse(reader["sperrbest"].ToString()) / dcmUmrechfaktAltME;
                    item.Zeichindex = reader["zeichindex"].ToString().Trim();

                    LagerList.Add(item);

                    // Releasing the article's cached stock item lets it pick up the newly loaded
                    // rows instead of stale ones.
                    ubBoArtikel lagerArtikel;
                    if (DataStoreManager.ArtstDict.TryGetValue(item.Artnr, out lagerArtikel))
                    {
                        lagerArtikel.ReleaseLagerItem();
                    }
                }
            }

            return LagerList;
        }
        #endregion

        #region LoadLiefst
        /// <summary>
        /// Reads every supplier, returns them as a list and rebuilds _LiefstDict keyed by the
        /// numeric supplier number. A supplier whose number is not an integer makes int.Parse throw
        /// and stops the whole load.
        /// </summary>
        public static List<ubBoLiefst> LoadLiefst()
        {
            List<ubBoLiefst> LiefstList = new List<ubBoLiefst>();

            // The dictionary is replaced, not cleared, so any reference to the previous instance
            // keeps the old content.
            _LiefstDict = new Dictionary<int, ubBoLiefst>();

            using (DataTable dt = new QueryManager().GetDatatableByQuery("SELECT liefnr, liefsuch, strasse, plz, ort, landkz, kostst FROM LIEFST"))
            {
                foreach (DataRow reader in dt.Rows)
                {
                    string strLiefnr = reader["liefnr"].ToString().Trim();
                    string strSuchbegriff = reader["liefsuch"].ToString().Trim();
                    string strStrasse = reader["strasse"].ToString().Trim();
                    string strPLZ = reader["plz"].ToString().Trim();
                    string strOrt = reader["ort"].ToString().Trim();
                    string strLandkz = reader["landkz"].ToString().Trim();

                    ubBoLiefst item = new ubBoLiefst
                    {
                        ID = Guid.NewGuid(),
                        Liefnr = strLiefnr,
                        Suchbegriff = strSuchbegriff,
                        Strasse = strStrasse,
                        PLZ = strPLZ,
                        Ort = strOrt,
                        Landkz = strLandkz
                    };

                    // A supplier with a cost-centre code is linked back from that cost centre;
                    // requires DataStoreManager.KostenstellenList to be loaded. If several
                    // suppliers share one code, the last one read stays linked.
                    if (reader["kostst"].ToString().Trim() != string.Empty)
                    {
                        bool boolIsKost = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == reader["kostst"].ToString().Trim()) != null;
                        if (boolIsKost)
                        {
                            ubBoKostst kostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == reader["kostst"].ToString().Trim());
                            if (kostst != null)
                            {
                                kostst.LieferantItem = item;
                            }
                        }
                    }

                    LiefstList.Add(item);
                    // Duplicate supplier numbers still all go into the list, but only the first
                    // one read is kept in the dictionary.
                    if (!_LiefstDict.ContainsKey(int.Parse(strLiefnr)))
                    {
                        _LiefstDict.Add(int.Parse(strLiefnr), item);
                    }
                }
            }

            return LiefstList;
        }
        #endregion

        #region LoadPersonal
        /// <summary>
        /// Reads all personnel rows and links each to its personnel group and calendar, which must
        /// already be in DataStoreManager.PersonalGruppeList and KalenderList. persnr must parse as
        /// an integer or the load throws.
        /// </summary>
        public static List<ubBoPersonal> LoadPersonal()
        {
            List<ubBoPersonal> PersonalList = new List<ubBoPersonal>();

            using (DataTable dt = new QueryManager().GetDatatableByQuery("SELECT persnr, perssuch, name1, name2, persgru, kalender FROM PERSONAL"))
            {
                foreach (DataRow reader in dt.Rows)
                {
                    ubBoPersonal item = new ubBoPersonal
                    {
                        ID = Guid.NewGuid(),
                        Persnr = int.Parse(reader["persnr"].ToString()),
                        Perssuch = reader["perssuch"].ToString().Trim(),
                        Name1 = reader["name1"].ToString().Trim(),
                        Name2 = reader["name2"].ToString().Trim()
                    };

                    // An unknown group code leaves Personalgruppe unset instead of failing.
                    if (reader["persgru"].ToString().Trim() != string.Empty)
                    {
                        ubBoPersonalGruppe personalgruppe = DataStoreManager.PersonalGruppeList.FirstOrDefault(xF => xF.Persgru == reader["persgru"].ToString().Trim());
                        if (personalgruppe != null)
                        {
                            item.Personalgruppe = personalgruppe;
                        }
                    }

                    // A calendar name that matches no loaded calendar gives null through
                    // FirstOrDefault, the same result as a blank name.
                    if (!string.IsNullOrEmpty(reader["kalender"].ToString().Trim()))
                    {
                        BOTerminierungKalender kalender = DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == reader["kalender"].ToString().Trim());
                        item.Kalender = kalender;
                    }
                    else
                    {
                        item.Kalender = null;
                    }


                    PersonalList.Add(item);
                }
            }

            return PersonalList;
        }
        #endregion

        #region LoadPersonalgruppe
        /// <summary>
        /// Reads all personnel groups. Kapkz is true only when the column's text is exactly "True",
        /// the ToString form of a boolean true; any other value, including an empty one, yields
        /// false.
        /// </summary>
        public static List<ubBoPersonalGruppe> LoadPersonalgruppe()
        {
            List<ubBoPersonalGruppe> PersonalgruList = new List<ubBoPersonalGruppe>();

            using (DataTable dt = new QueryManager().GetDatatableByQuery("SELECT persgru, bezeichnung, kapkz FROM PERSGRU"))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ubBoPersonalGruppe item = new ubBoPersonalGruppe
                    {
                        ID = Guid.NewGuid(),
                        Persgru = dr["persgru"].ToString().Trim(),
                        Bezeichnung = dr["bezeichnung"].ToString().Trim(),
                        Kapkz = dr["kapkz"].ToString().Trim() == "True" ? true : false
                    };

                    PersonalgruList.Add(item);
                }
            }

            return PersonalgruList;
        }
        #endregion

        #region LoadPrcmldKp
        /// <summary>
        /// Loads open production messages (status 0) as reminders; with xRefresh true only those
        /// changed today are read. A row is kept only when its order resolves through GetBetauf,
        /// DataStoreManager.ArbeitsgangList holds an operation for that order, and its article
        /// resolves through GetArtikel.
        /// </summary>
        public static List<ubBoReminder> LoadReminders(bool xRefresh)
        {
            List<ubBoReminder> RemList = new List<ubBoReminder>();

            string strQuery = "SELECT * FROM PRODMELD WHERE status == 0";

            if (xRefresh)
            {
                // Same month/day/year FoxPro date literal as in LoadLager, so a refresh sees only
                // today's changes.
                strQuery += " AND prodmeld.aend_datum = {" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2") + "/" + DateTime.Now.Year.ToString("D4") + "}";
            }

            using (DataTable dt = new QueryManager().GetDatatableByQuery(strQuery))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // belegnr must parse as an integer; a non-numeric value throws before any
                    // filtering happens.
                    ubBoReminder reminderItem = new ubBoReminder
                    {
                        ID = Guid.NewGuid(),
                        Lfdnr = int.Parse(dr["lfdnr"].ToString()),
                        BetaufItem = GetBetauf(int.Parse(dr["belegnr"].ToString()))
                    };

                    // Messages for orders without a loaded operation are dropped, so
                    // ArbeitsgangList must be loaded before this call to get any reminders.
                    if (reminderItem.BetaufItem != null && DataStoreManager.ArbeitsgangList.Exists(xF => xF.BetaufItem.Betaufnr == reminderItem.BetaufItem.Betaufnr))
                    {
                        reminderItem.ArtikelItem = GetArtikel(dr["artnr"].ToString().Trim());
                        if (reminderItem.ArtikelItem != null)
                        {
                            // Both dates are parsed with DateTime.Parse and the current culture;
                            // an empty date column throws.
                            reminderItem.ErstellDatum = DateTime.Parse(dr["erstelldat"].ToString());
                            reminderItem.MeldeDatum = DateTime.Parse(dr["meldedat"].ToString());
                            reminderItem.MeldeUser = dr["muser"].ToString().Trim();
                            reminderItem.Erledigt = dr["status"].ToString() == "1" ? true : false;
                            reminderItem.Bemerkung = dr["bemerk"].ToString().Trim();

                            RemList.Add(reminderItem);
                        }
                    }
                }
            }

            return RemList;
        }
        #endregion

        #region LoadRessourcen
        /// <summary>
        /// Loads resource assignments per order and operation position, only for orders whose
        /// status is below 90. Each ressnr is resolved to a cost centre through GetKostst. Versions
        /// before 31.6 return an empty list without querying.
        /// </summary>
        public static List<ubBoRessource> LoadRessourcen()
        {
            List<ubBoRessource> ressourcenList = new List<ubBoRessource>();
            // A null version is treated like an old one. Example: 31.5 returns empty, 31.6 and
            // 32.0 continue.
            if (MajestyVersion == null ||
                MajestyVersion.FileMajorPart < 31 ||
                (MajestyVersion.FileMajorPart == 31 && MajestyVersion.FileMinorPart < 6))
            {
                return ressourcenList;
            }

            string strQuery = "SELECT resba.betaufnr, resba.aplapos, resba.ressnr, resba.posnr, resba.bezeich1, resba.bezeich2, resba.typ, resba.zeitzuord, resba.timestamp";
            if (MajestyVersion != null)
            {
                // The time columns are only requested from version 34.8 on; for older versions the
                // Columns.Contains checks below skip them and the times keep their defaults.
                if (MajestyVersion.FileMajorPart > 34 || (MajestyVersion.FileMajorPart == 34 && MajestyVersion.FileMinorPart >= 8))
                {
                    strQuery += " ,resba.ruestzeit, resba.stueckzeit, resba.stzeitpro";
                }
            }
            strQuery += " FROM RESBA INNER JOIN BETAUF ON betauf.betaufnr == resba.betaufnr WHERE betauf.status < 90";

            using (DataTable dt = new QueryManager().GetDatatableByQuery(strQuery))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ubBoRessource ressourcenItem = new ubBoRessource
                    {
                        ID = Guid.NewGuid(),
                        Betaufnr = int.Parse(dr["betaufnr"].ToString()),
                        Arbplaposnr = int.Parse(dr["aplapos"].ToString()),
                        Posnr = int.Parse(dr["posnr"].ToString()),
                        RessourcenItem = GetKostst(dr["ressnr"].ToString().Trim())
                    };

                    if (!ressourcenItem.RessourcenItem.In(null, null))
                    {
                        ressourcenItem.Bezeich1 = dr["bezeich1"].ToString().Trim();
                        ressourcenItem.Bezeich2 = dr["bezeich2"].ToString().Trim();

                        int intTyp;
                        // A non-numeric type leaves Typ at its default value.
                        if (int.TryParse(dr["typ"].ToString().Trim(), out intTyp))
                        {
                            ressourcenItem.Typ = intTyp;
                        }

                        // A missing or non-numeric time assignment is treated as 1. Mapping: 1 to
                        // ProduzierenRuesten, 2 to Ruesten, 3 to Produzieren, any other number
                        // such as 7 back to ProduzierenRuesten.
                        int intZeitzuordnung;
                        if (!int.TryParse(dr["zeitzuord"].ToString(), out intZeitzuordnung))
                        {
                            intZeitzuordnung = 1;
                        }
                        switch (intZeitzuordnung)
                        {
                            case 1:
                                ressourcenItem.Zeitzuordnung = ubEnumRessourcenZeitzuordnung.ProduzierenRuesten;
                                break;
                            case 2:
                                ressourcenItem.Zeitzuordnung = ubEnumRessourcenZeitzuordnung.Ruesten;
                                break;
                            case 3:
                                ressourcenItem.Zeitzuordnung = ubEnumRessourcenZeitzuordnung.Produzieren;
                                break;
                            default:
                                ressourcenItem.Zeitzuordnung = ubEnumRessourcenZeitzuordnung.ProduzierenRuesten;
                                break;
                        }

                        double doubleRuestzeit;
                        // Each time is taken only when its column exists and parses as a double in
                        // the current culture; otherwise it keeps its default.
                        if (dr.Table.Columns.Contains("ruestzeit") && double.TryParse(dr["ruestzeit"].ToString(), out doubleRuestzeit))
                        {
                            ressourcenItem.Ruestzeit = doubleRuestzeit;
                        }

                        double doubleStueckzeit;
                        if (dr.Table.Columns.Contains("stueckzeit") && double.TryParse(dr["stueckzeit"].ToString(), out doubleStueckzeit))
                        {
                            ressourcenItem.Stueckzeit = doubleStueckzeit;
                        }

                        double doubleStzeitpro;
                        if (dr.Table.Columns.Contains("stzeitpro") && double.TryParse(dr["stzeitpro"].ToString(), out doubleStzeitpro))
                        {
                            ressourcenItem.Stzeitpro = doubleStzeitpro;
                        }

                        ressourcenItem.Status = ubEnumRessourcenStatus.Standard;

                        // Order number, operation position and cost-centre ID form the key; when
                        // several rows share it, only the first one read is kept.
                        if (!ressourcenList.Exists(xF => xF.Betaufnr == ressourcenItem.Betaufnr && xF.Arbplaposnr == ressourcenItem.Arbplaposnr && xF.RessourcenItem.KoststID == ressourcenItem.RessourcenItem.KoststID))
                        {
                            ressourcenList.Add(ressourcenItem);
                        }
                    }
                }
            }

            return ressourcenList;
        }
        #endregion

        #region LoadSchicht
        /// <summary>
        /// Reads every shift with its start, end, up to three breaks, total hours and optional
        /// man-less flag and colours. Start and end become DateTime values; break times are kept as
        /// the raw trimmed strings.
        /// </summary>
        public static List<BOTerminierungSchicht> LoadSchicht()
        {
            List<BOTerminierungSchicht> SchichtList = new List<BOTerminierungSchicht>();

            QueryManager manager = new QueryManager();
            int intZeile = 0;

            using (DataTable dt = manager.GetDatatableByQuery("SELECT * FROM schicht"))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string strSchichtNr = dr["schichtnr"].ToString().Trim();
                    string strSchichtBez = dr["schichtbez"].ToString().Trim();
                    string strBeginn = dr["beginn1"].ToString().Trim();
                    string strEnde = dr["ende1"].ToString().Trim();
                    string strPause1Von = dr["Pause1beg"].ToString().Trim();
                    string strPause1Bis = dr["Pause1end"].ToString().Trim();
                    string strPause2Von = dr["Pause2beg"].ToString().Trim();
                    string strPause2Bis = dr["Pause2end"].ToString().Trim();
                    string strPause3Von = dr["Pause3beg"].ToString().Trim();
                    string strPause3Bis = dr["Pause3end"].ToString().Trim();
                    // gesamtstd must be a parsable decimal; an empty value throws and aborts the
                    // whole load.
                    decimal dcmGesamtzeit = decimal.Parse(dr["gesamtstd"].ToString().Trim());

                    bool boolMannlos = false;
                    bool boolHelp;
                    // mannlos is read only when the column exists and parses as a boolean;
                    // otherwise the shift counts as staffed (false).
                    if (dr.Table.Columns.Contains("mannlos") && bool.TryParse(dr["mannlos"].ToString(), out boolHelp))
                    {
                        boolMannlos = boolHelp;
                    }

                    BOTerminierungSchicht t = new BOTerminierungSchicht
                    {
                        ID = Guid.NewGuid(),
                        Schichtnr = strSchichtNr,
                        SchichtBez = strSchichtBez
                    };

                    // An empty time or a bare ":" cannot be parsed, so both become midnight.
                    // DateTime.Parse on a time-only string such as "06:30" gives today's date at
                    // 06:30.
                    if (string.IsNullOrEmpty(strBeginn) || strBeginn == ":")
                    {
                        strBeginn = "00:00";
                    }
                    if (string.IsNullOrEmpty(strEnde) || strEnde == ":")
                    {
                        strEnde = "00:00";
                    }

                    t.Beginn = DateTime.Parse(strBeginn);
                    t.Ende = DateTime.Parse(strEnde);
                    t.Pause1Beginn = strPause1Von;
                    t.Pause1Ende = strPause1Bis;
                    t.Pause2Beginn = strPause2Von;
                    t.Pause2Ende = strPause2Bis;
                    t.Pause3Beginn = strPause3Von;
                    t.Pause3Ende = strPause3Bis;

                    t.Gesamtstd = dcmGesamtzeit;
                    t.Mannlos = boolMannlos;

                    // The stored colour integer has red in its lowest byte, while
                    // Color.FromArgb(int) reads the lowest byte as blue, so the red and blue
                    // channels are swapped back. Example: 255 is read as blue 255, then rebuilt as
                    // red 255. Alpha is forced to 255 because FromArgb(int) on such a value gives
                    // alpha 0.
                    if (dr.Table.Columns.Contains("farbcodehg"))
                    {
                        t.BackColor = Color.FromArgb(255, Color.FromArgb(int.Parse(dr["farbcodehg"].ToString())).B, Color.FromArgb(int.Parse(dr["farbcodehg"].ToString())).G, Color.FromArgb(int.Parse(dr["farbcodehg"].ToString())).R);
                        // The views read the shift colour as Color.
                        t.Color = t.BackColor.ToArgb();
                    }

                    // Foreground colour uses the same channel swap and alpha 255; without the
                    // column ForeColor keeps its default.
                    if (dr.Table.Columns.Contains("farbcodevg"))
                    {
                        t.ForeColor = Color.FromArgb(255, Color.FromArgb(int.Parse(dr["farbcodevg"].ToString())).B, Color.FromArgb(int.Parse(dr["farbcodevg"].ToString())).G, Color.FromArgb(int.Parse(dr["farbcodevg"].ToString())).R);
                    }

                    SchichtList.Add(t);
                    intZeile += 1;
                }
            }

            return SchichtList;
        }
        #endregion

        #region LoadStammArbgang
        /// <summary>
        /// Reads every master operation with its number and three description lines, all trimmed.
        /// No links are resolved.
        /// </summary>
        public static List<ubBoStammArbgang> LoadStammArbgang()
        {
            List<ubBoStammArbgang> StammAGList = new List<ubBoStammArbgang>();

            using (DataTable dt = new QueryManager().GetDatatableByQuery("SELECT arbgangnr, bezeich1, bezeich2, bezeich3 FROM ARBGANG"))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    ubBoStammArbgang item = new ubBoStammArbgang
                    {
                        Arbgangnr = dr["arbgangnr"].ToString().Trim(),
                        Bezeichnung1 = dr["bezeich1"].ToString().Trim(),
                        Bezeichnung2 = dr["bezeich2"].ToString().Trim(),
                        Bezeichnung3 = dr["bezeich3"].ToString().Trim()
                    };

                    StammAGList.Add(item);
                }
            }

            return StammAGList;
        }
        #endregion

        #region LoadStulipo
        public static List<ubBoStulipo> LoadStulipo()
        {
            List<ubBoStulipo> StulipoList = new List<ubBoStulipo>();

            // menge is cast to numeric(12,3) so quantities keep three decimals before being
            // parsed.
            using (DataTable dt = new QueryManager().GetDatatableByQuery("SELECT stulipo.stulinr, stulipo.posnr, stulipo.artnr, stulipo.variante " +
                                                                         ", cast(stulipo.menge as numeric(12,3)) as 'menge', stulipo.abstich, stulipo.einheit, stulipo.ausschuss, stulipo.reststueck FROM STULIPO"))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    int intPosnr = int.Parse(dr["posnr"].ToString().Trim());
                    string strArtnr = dr["artnr"].ToString().Trim();
                    string strStuli = dr["stulinr"].ToString().Trim();

                    ubBoStulipo stulipoItem = new ubBoStulipo
                    {
                        ID = Guid.NewGuid(),
                        StuliItem = GetArtikel(strStuli),
                        ArtikelItem = GetArtikel(strArtnr)
                    };

                    // A position is kept only when both the parent article and the component
                    // resolve through GetArtikel and differ; a component that refers to its own
                    // parent is skipped.
                    if (stulipoItem.StuliItem != null && stulipoItem.ArtikelItem != null && stulipoItem.ArtikelItem.Artnr != stulipoItem.StuliItem.Artnr)
                    {
                        // The conversion factor belongs to the component, not to the parent,
                        // because the quantities are in the component's unit. Example: menge 6
                        // with a factor of 1000 gives Menge 0.006.
                        decimal dcmUmrechfaktAltME = DataStoreManager.GetUmrechfaktAltMengeneinheit(strArtnr);

                        stulipoItem.Posnr = intPosnr;
                        stulipoItem.Variante = dr["variante"].ToString();
                        stulipoItem.Menge = decimal.Parse(dr["menge"].ToString().Trim()) / dcmUmrechfaktAltME;
                        stulipoItem.Abstich = decimal.Parse(dr["abstich"].ToString().Trim()) / dcmUmrechfaktAltME;
                        // Einheit is not divided by the factor, unlike the other quantity columns.
                        stulipoItem.Einheit = decimal.Parse(dr["einheit"].ToString().Trim());
                        // Scrap and remnant are doubles, so the decimal factor is converted
                        // through its string form; both conversions use the current culture, so
                        // they agree.
                        stulipoItem.Ausschuss = double.Parse(dr["ausschuss"].ToString().Trim()) / double.Parse(dcmUmrechfaktAltME.ToString());
                        stulipoItem.Reststueck = double.Parse(dr["reststueck"].ToString().Trim()) / double.Parse(dcmUmrechfaktAltME.ToString());

                        StulipoList.Add(stulipoItem);
                    }
                }
            }
            return StulipoList;
        }
        #endregion

        #region LoadTermaend
        /// <summary>
        /// Returns the deadline changes recorded for one order. A number that does not parse as an
        /// int returns an empty list without querying.
        /// </summary>
        public static List<ubBoTermaend> LoadTermaend(string xBetaufnr)
        {
            List<ubBoTermaend> tAenderungen = new List<ubBoTermaend>();

            int intBetaufnr;
            if (!int.TryParse(xBetaufnr, out intBetaufnr))
            {
                return tAenderungen;
            }

            // Only the parsed integer is put into the query, so the text sent is digits with at
            // most a leading minus sign; e.g. "00123" becomes betaufnr = 123.
            string strQuery = "SELECT datum, kwalt, kwneu, datalt, datneu, neu_user FROM TERMAEND WHERE betaufnr = " + intBetaufnr;

            using (DataTable dt = new QueryManager().GetDatatableByQuery(strQuery))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // The three dates are parsed with the current culture; an empty date column
                    // throws and aborts the load.
                    ubBoTermaend item = new ubBoTermaend
                    {
                        ID = Guid.NewGuid(),
                        Datum = DateTime.Parse(dr["datum"].ToString().Trim()),
                        KWAlt = dr["kwalt"].ToString().Trim(),
                        KWNeu = dr["kwneu"].ToString().Trim(),
                        DatAlt = DateTime.Parse(dr["datalt"].ToString().Trim()),
                        DatNeu = DateTime.Parse(dr["datneu"].ToString().Trim()),
                        NeuUser = dr["neu_user"].ToString().Trim()
                    };

                    tAenderungen.Add(item);
                }
            }

            return tAenderungen;
        }
        #endregion

        #endregion
    }
}
