/*
 * Reads scheduling data from the local VFP database and maps each result row onto business
 * objects: operation quantities, operation start scenarios, routings, articles, a single article
 * remark field and the production history of an article. Each method builds a SQL string, runs it
 * through a new QueryManager and walks the returned DataTable row by row, so a value that does not
 * parse in a parsed column throws out of the method. MajestyVersion decides whether a method runs
 * at all and which columns the query asks for. Two pieces of state are shared between calls:
 * _TimeStampLastRefreshMde makes LoadArbeitsgaengeMdeMenge return only rows changed since its last
 * successful run, and LoadArtikel fills DataStoreManager.ArtstDict. LoadArbeitsplan resolves
 * articles, cost centres and calendars from lookups and DataStoreManager lists as they stand when
 * it is called.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    /// <summary>
    /// Klasse um Majestydaten aus lokalen VFP-Datenbank zu holen bzw. zurückzuschreiben
    /// </summary>
    public static partial class VfpDataHandler
    {
        #region Methods

        /// <summary>
        /// Returns quantity data for the operations whose MDE_STAMP is newer than the last
        /// successful call, and derives each operation's remaining quantity (Restmenge) from total,
        /// good, MDE and scrap quantities and the firm and extended settings.
        /// </summary>
        public static List<ubBoTempArbeitsgang> LoadArbeitsgaengeMdeMenge()
        {
            #region InitialCheck

            // With no detected version, or a major version below 32, the method returns an empty
            // list before the refresh stamp is set or advanced.
            if (MajestyVersion == null || MajestyVersion.FileMajorPart < 32)
            {
                
                return new List<ubBoTempArbeitsgang>();

            }

            #endregion

            // Firm parameter BDEBUCH13 is read once per call and decides further down whether
            // Restmenge is calculated at all.
            var xBdeBuchFrm13 = FirmParaManager.GetFirmParaWert1("BDEBUCH13");

            var xResultList = new List<ubBoTempArbeitsgang>();
            
            // On the first call that passes the version check the stamp is set to the current
            // time, so that call returns only rows stamped after that moment and not the whole
            // table.
            if (string.IsNullOrEmpty(_TimeStampLastRefreshMde))
            {
                // The stamp is the rounded day value times 100000 plus the rounded seconds since
                // midnight. Seconds never exceed 86400, so they stay in the lower five digits; for
                // example, a day value D at 10:00:00 gives D * 100000 + 36000.
                _TimeStampLastRefreshMde = ((double.Parse(Math.Round(DateTime.Now.ToOADate() + 2415018.5, 0).ToString()) * 100000.0) + double.Parse(Math.Round((DateTime.Now - DateTime.Today).TotalSeconds).ToString())).ToString();
            }

            var xAdditionalFields = string.Empty;

            if (MajestyVersion != null && MajestyVersion.FileMajorPart >= 31)
            {
                // Adds the MDE quantity and the actual piece time to the select list; the row loop
                // reads these two columns only when the result table contains them.
                xAdditionalFields += ", betapla.mde_menge, cast(betapla.ist_stueck as numeric(12,2)) as 'ist_stueck'";
            }

            var xNewTimeStampMde = ((double.Parse(Math.Round(DateTime.Now.ToOADate() + 2415018.5, 0).ToString()) * 100000.0) + double.Parse(Math.Round((DateTime.Now - DateTime.Today).TotalSeconds).ToString())).ToString();

            // Each BETAPLA operation row is joined to its BETAUF order to get the order's total
            // quantity. The stamp goes into the query as a quoted literal and is compared with
            // MDE_STAMP.
            var xSqlStr = $"SELECT betapla.betaufnr, betapla.posnr, betauf.gesmenge, betapla.gutmenge, betapla.ausschuss, betapla.afomenge, betapla.vsplittme, betapla.zustand, betapla.splparent {xAdditionalFields} FROM BETAPLA, BETAUF " +
                          $"WHERE MDE_STAMP > '{_TimeStampLastRefreshMde.Clone()}' AND betauf.betaufnr = betapla.betaufnr";
            var xConnection = new BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP.QueryManager();
            using (var xDatatable = xConnection.GetDatatableByQuery(xSqlStr))
            {

                foreach (DataRow xDataRow in xDatatable.Rows)
                {
                    // int.Parse and double.Parse throw on empty or non-numeric values, so every
                    // selected row must hold numbers in these columns. Zustand is trimmed before
                    // parsing and then cast to the enumeration.
                    var xTempArbeitsgang = new ubBoTempArbeitsgang
                    {
                        Betaufnr = int.Parse(xDataRow["betaufnr"].ToString()),
                        Arbposnr = int.Parse(xDataRow["posnr"].ToString()),
                        Gutmenge = double.Parse(xDataRow["gutmenge"].ToString()),
                        Menge = double.Parse(xDataRow["gesmenge"].ToString()),
                        Ausschuss = double.Parse(xDataRow["ausschuss"].ToString()),
                        Zustand = (ubEnumArbgangZustand) int.Parse(xDataRow["zustand"].ToString().Trim())
                    };

                    // When the column is missing or its value does not parse, MdeMenge keeps the
                    // value the object was created with; ist_stueck below is handled the same way.
                    if (xDataRow.Table.Columns.Contains("mde_menge") && double.TryParse(xDataRow["mde_menge"].ToString(), out var xMdeMenge))
                    {
                        xTempArbeitsgang.MdeMenge = xMdeMenge;
                    }

                    if (xDataRow.Table.Columns.Contains("ist_stueck") && double.TryParse(xDataRow["ist_stueck"].ToString(), out var xIstStueck))
                    {
                        xTempArbeitsgang.IstStueckzeit = xIstStueck;
                    }

                    // The && short-circuits, so afomenge is parsed only for rows with a non-empty
                    // splparent. Only when afomenge is also above zero does it replace the order's
                    // total quantity.
                    if (xDataRow["splparent"].ToString().Trim() != string.Empty && double.Parse(xDataRow["afomenge"].ToString().Trim()) > 0)
                    {
                        xTempArbeitsgang.Menge = double.Parse(xDataRow["afomenge"].ToString().Trim()); // AFO-BruttoMenge in Arbeitsgangmenge überschreiben
                    }

                    #region FR-25216: 

                    // Chooses the produced quantity for the Restmenge formula: Gutmenge by
                    // default, MdeMenge when MdeMengeStattGutmengeVerwenden is set.
                    var xUsedMenge = xTempArbeitsgang.Gutmenge;
                    if(SettingsHelper.ExtSetting.MdeMengeStattGutmengeVerwenden)
                    {
                        xUsedMenge = xTempArbeitsgang.MdeMenge;
                    }

                    #endregion

                    // Example with Menge 100, used quantity 60, Ausschuss 5 and vsplittme 10: 100
                    // - (60 + 5) + 10 = 45. When AusschussWirdGenerellNachproduziert is set, scrap
                    // is not subtracted and the result is 100 - 60 + 10 = 50. When BDEBUCH13 is 1,
                    // Restmenge is not set here.
                    if (xBdeBuchFrm13 != 1) // BDE 1.0
                    {
                        xTempArbeitsgang.Restmenge = xTempArbeitsgang.Menge - (xUsedMenge +(SettingsHelper.ExtSetting.AusschussWirdGenerellNachproduziert? 0: xTempArbeitsgang.Ausschuss)) + double.Parse(xDataRow["vsplittme"].ToString().Trim());
                    }

                    // A negative Restmenge on an operation that has good or scrap quantity and is
                    // not FertigenBeendet is replaced by the overproduction surcharge: Menge 100
                    // with ProzAufschlagBeiUeberproduktion 10 gives Math.Round(100 * 10 / 100) =
                    // 10. This check uses Gutmenge even when MdeMenge was used above.
                    if ((xTempArbeitsgang.Restmenge < 0) && (xTempArbeitsgang.Gutmenge + xTempArbeitsgang.Ausschuss > 0) && xTempArbeitsgang.Zustand != ubEnumArbgangZustand.FertigenBeendet)
                    {
                        xTempArbeitsgang.Restmenge = Math.Round(xTempArbeitsgang.Menge * Convert.ToDouble(SettingsHelper.ExtSetting.ProzAufschlagBeiUeberproduktion) / 100);
                    }

                    xResultList.Add(xTempArbeitsgang);
                }
            }

            if (xConnection.QueryException == null)
            {
                // The stamp only moves forward when the query raised no exception, so a failed
                // read is retried from the same point on the next call. The new stamp is taken
                // before the query runs, so rows changed while this method was running are picked
                // up by the next call.
                _TimeStampLastRefreshMde = xNewTimeStampMde;
            }
            

            return xResultList;
        }

        /// <summary>
        /// Loads every row of AGSTARTSZ as a start scenario with its code and name, and fills the
        /// per-weekday entries through PopulateArbeitsgangstartszenarioWochentagItem.
        /// </summary>
        public static List<ubBoArbeitsgangstartszenario> LoadArbeitsgangstartszenarien()
        {
            var xResultList = new List<ubBoArbeitsgangstartszenario>();

            // The table is read only from version 33.4 on. For example, 33.3 returns an empty
            // list, while 33.4 and 34.0 run the query.
            if (MajestyVersion == null || (MajestyVersion.FileMajorPart < 33 || (MajestyVersion.FileMajorPart == 33 && MajestyVersion.FileMinorPart < 4)))
            {
                return xResultList;
            }

            var xSqlStr = "SELECT * FROM AGSTARTSZ";
            var xConnection = new BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP.QueryManager();
            using (var xDatatable = xConnection.GetDatatableByQuery(xSqlStr))
            {

                foreach (DataRow xDataRow in xDatatable.Rows)
                {
                    var xItem = new ubBoArbeitsgangstartszenario
                    {
                        Szenario = xDataRow["szenario"].ToString().Trim(),
                        Bezeichnung = xDataRow["bezeich"].ToString().Trim()
                    };


                    // Each call gets the row, the weekday column prefix and a day number. Sunday
                    // gets 0 and Monday to Saturday get 1 to 6, the same numbering as
                    // System.DayOfWeek.
                    PopulateArbeitsgangstartszenarioWochentagItem(xDataRow, "montag", 1, xItem);
                    PopulateArbeitsgangstartszenarioWochentagItem(xDataRow, "dienstag", 2, xItem);
                    PopulateArbeitsgangstartszenarioWochentagItem(xDataRow, "mittwoch", 3, xItem);
                    PopulateArbeitsgangstartszenarioWochentagItem(xDataRow, "donnerstag", 4, xItem);
                    PopulateArbeitsgangstartszenarioWochentagItem(xDataRow, "freitag", 5, xItem);
                    PopulateArbeitsgangstartszenarioWochentagItem(xDataRow, "samstag", 6, xItem);
                    PopulateArbeitsgangstartszenarioWochentagItem(xDataRow, "sonntag", 0, xItem);

                    xResultList.Add(xItem);
                }
            }

            return xResultList;
        }

        /// <summary>
        /// Builds the machine-planned operations of the routing xArtnr from ARBPLAPO. For each
        /// operation it resolves the cost centre, the cost group, the calendar and the supplier,
        /// and it converts waiting and lay times into TimeSpans using the configured units.
        /// </summary>
        public static List<ubBoArbeitsgang> LoadArbeitsplan(string xArtnr)
        {
            var xArbeitsgangList = new List<ubBoArbeitsgang>();

            // The units for waiting time and lay time are read once per call and trimmed. They are
            // compared further down against STUNDEN and MINUTEN, and any other value means days.
            string sWebEinheit = FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "WARTEZEITEINHEIT ", "TERMINIERUNG", "TAGE").Trim();
            string sLiegerZeitEinheit = FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "LIEGEZEITEINHEIT ", "TERMINIERUNG", "TAGE").Trim();

            #region SQL-Statement

            string hSqlStr = "SELECT arbplapo.arbplanr, arbplapo.posnr, arbplapo.arbgangnr, arbplapo.bezeich1, arbplapo.bezeich2, arbplapo.bezeich3, arbplapo.bezmem, arbplapo.kostst, ";

            if (MajestyVersion != null)
            {
                // plankostst is selected only from version 33.6 on. Rows from older versions
                // therefore lack the column, and the cost-centre lookup below checks for it before
                // reading it.
                if (MajestyVersion.FileMajorPart > 33 || (MajestyVersion.FileMajorPart == 33 && MajestyVersion.FileMinorPart >= 6))
                {
                    hSqlStr += "arbplapo.plankostst, ";
                }
            }

            hSqlStr += "arbplapo.kalender, ";
            hSqlStr += "cast(arbplapo.ruestzeit as numeric(12,2)) as 'ruestzeit', cast(arbplapo.stueckzeit as numeric(12,2)) as 'stueckzeit', arbplapo.stzeitpro, arbplapo.anglfaktor, arbplapo.einlegzeit, arbplapo.kapfaktor, arbplapo.anzres,";
            hSqlStr += "arbplapo.ueberlapp, arbplapo.wartezeit, arbplapo.stdprotag, arbplapo.zusstang, arbplapo.liegezeit, arbplapo.bedienfakt, arbplapo.freigabe,  arbplapo.stzeitch, ";
            hSqlStr += "kostst.kostgru, arbplapo.maschplan, ";
            hSqlStr += "arbplapo.wbz, arbplapo.koststwech, arbplapo.liefnr, arbplapo.zeitschl, arbplapo.bemmem, arbplapo.variante, arbplapo.werkzeug ";
            hSqlStr += "FROM arbplapo LEFT JOIN KOSTST ON kostst.kostst == arbplapo.kostst ";
            // Only operations with maschplan set and a non-empty kostst are returned. The value of
            // xArtnr passes through EscapeVfpString because it goes into the statement as a quoted
            // literal.
            hSqlStr += $" WHERE arbplapo.arbplanr = '{EscapeVfpString(xArtnr)}' AND arbplapo.maschplan AND arbplapo.kostst != '' ORDER BY arbplapo.arbplanr, arbplapo.posnr";

            #endregion

            var xConnection = new BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP.QueryManager();
            using (var xDatatable = xConnection.GetDatatableByQuery(hSqlStr))
            {
                foreach (DataRow xDataRow in xDatatable.Rows)
                {
                    // Rows whose arbplanr does not resolve to an article through GetArtikel are
                    // skipped.
                    var xArtikel = GetArtikel(xDataRow["arbplanr"].ToString().Trim());

                    if (xArtikel != null)
                    {
                        var xTempoKostgru = GetKostgru(xDataRow["kostgru"].ToString().Trim());
                        ubBoKostst xTempoKostst = null;
                        var xKoststIsPlankostst = false;

                        // A planning cost centre that is present and resolves takes precedence. If
                        // it is empty or does not resolve, kostst is used and IstPlankostenstelle
                        // stays false.
                        if (xDataRow.Table.Columns.Contains("plankostst") && !string.IsNullOrEmpty(xDataRow["plankostst"].ToString()))
                        {
                            xTempoKostst = GetKostst(xDataRow["plankostst"].ToString().Trim());
                        }

                        if (xTempoKostst == null)
                        {
                            xTempoKostst = GetKostst(xDataRow["kostst"].ToString().Trim());
                        }
                        else
                        {
                            xKoststIsPlankostst = true;
                        }

                        // The outer check lets through rows where only the cost group resolves,
                        // but an operation is created only when a cost centre resolved.
                        if (xTempoKostst != null || xTempoKostgru != null) // BDE-Arbeitsgänge werden überlesen
                        {
                            if (xTempoKostst != null)
                            {
                                var xPosnr = int.Parse(xDataRow["posnr"].ToString().Trim());
                                var xArbgangNr = xDataRow["arbgangnr"].ToString().Trim();
                                var xArbBezeich1 = xDataRow["bezeich1"].ToString().Trim();
                                var xArbBezeich2 = xDataRow["bezeich2"].ToString().Trim();
                                var xArbBezeich3 = xDataRow["bezeich3"].ToString().Trim();
                                var xRuestzeit = double.Parse(xDataRow["ruestzeit"].ToString().Trim());
                                var xStueckzeit = double.Parse(xDataRow["stueckzeit"].ToString().Trim());
                                var xStzeitpro = double.Parse(xDataRow["stzeitpro"].ToString().Trim());
                                var xAnglfaktor = double.Parse(xDataRow["anglfaktor"].ToString().Trim());
                                var xKapfaktor = double.Parse(xDataRow["kapfaktor"].ToString().Trim());
                                var xEinlegzeit = double.Parse(xDataRow["einlegzeit"].ToString().Trim());
                                var xAnzRes = double.Parse(xDataRow["anzres"].ToString().Trim());
                                var xUeberlappung = double.Parse(xDataRow["ueberlapp"].ToString().Trim());
                                var xWartezeit = double.Parse(xDataRow["wartezeit"].ToString().Trim());
                                var xStdProTag = double.Parse(xDataRow["Stdprotag"].ToString().Trim());
                                var xZusstang = double.Parse(xDataRow["Zusstang"].ToString().Trim());
                                var xLiegezeit = double.Parse(xDataRow["Liegezeit"].ToString().Trim());
                                var xBedienfakt = double.Parse(xDataRow["Bedienfakt"].ToString().Trim());
                                var xKalender = xDataRow["kalender"].ToString().Trim();
                                var xFreigegeben = bool.Parse(xDataRow["freigabe"].ToString().Trim());
                                var xWbzeit = double.Parse(xDataRow["wbz"].ToString().Trim());

                                BOTerminierungKalender xKalenderItem = null;
                                var xIsEigenerKalender = false;

                                // Calendar precedence: a calendar named on the row, which sets
                                // IstEigenerKalender, then the cost centre's calendar, then the
                                // default calendar when the cost-centre ID equals the cost-group
                                // ID.
                                if (!string.IsNullOrEmpty(xKalender))
                                {
                                    xKalenderItem = DataStoreManager.KalenderList.Find(xF => xF.KalenderName == xKalender);
                                    xIsEigenerKalender = true;
                                }
                                else if (xTempoKostst?.KalenderItem != null)
                                {
                                    xKalenderItem = xTempoKostst.KalenderItem;
                                    xIsEigenerKalender = false;
                                }
                                else if (xTempoKostst != null && xTempoKostgru != null && xTempoKostst.KoststID == xTempoKostgru.KostgruID.ToString())
                                {
                                    xKalenderItem = DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == SettingsHelper.IntSetting.DefaultKalender);
                                    xIsEigenerKalender = false;
                                }

                                // The default calendar is also the last fallback, including when a
                                // calendar named on the row is not in KalenderList; in that case
                                // the flag set above is reset to false.
                                if (xKalenderItem == null)
                                {
                                    xKalenderItem = DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == SettingsHelper.IntSetting.DefaultKalender);
                                    xIsEigenerKalender = false;
                                }

                                var xTempoArbgang = new ubBoArbeitsgang
                                {
                                    ID = Guid.NewGuid(),
                                    KostgruItem = xTempoKostgru,
                                    KoststItem = xTempoKostst,
                                    IstPlankostenstelle = xKoststIsPlankostst,
                                    Arbposnr = xPosnr,
                                    ArbgangNr = xArbgangNr,
                                    ArbBezeich1 = xArbBezeich1,
                                    ArbBezeich2 = xArbBezeich2,
                                    ArbBezeich3 = xArbBezeich3,
                                    Freigegeben = xFreigegeben,
                                    Kalender = xKalenderItem,
                                    IstEigenerKalender = xIsEigenerKalender,

                                    Ruestzeit = xRuestzeit,
                                    Stueckzeit = xStueckzeit,
                                    Stzeitpro = xStzeitpro,
                                    Anglfaktor = xAnglfaktor,
                                    Kapfaktor = xKapfaktor
                                };

                                // A capacity factor of 0 on the operation takes the cost centre's
                                // factor, but only when that factor is positive.
                                if (xTempoArbgang.Kapfaktor == 0 && xTempoArbgang.KoststItem != null && xTempoArbgang.KoststItem.Kapfaktor > 0)
                                {
                                    xTempoArbgang.Kapfaktor = xTempoArbgang.KoststItem.Kapfaktor;
                                }

                                xTempoArbgang.Einlegzeit = xEinlegzeit;
                                xTempoArbgang.Anzres = xAnzRes;
                                xTempoArbgang.Ueberlappungsfaktor = xUeberlappung;

                                // Fractions are cut off by the int cast. With a waiting time of
                                // 2.5, the result is 2 days by default, 2 hours with STUNDEN and 2
                                // minutes with MINUTEN.
                                var xTSZeit = new TimeSpan((int)xWartezeit, 0, 0, 0);

                                if (sWebEinheit == "STUNDEN")
                                {
                                    xTSZeit = new TimeSpan((int)xWartezeit, 0, 0);
                                }

                                if (sWebEinheit == "MINUTEN")
                                {
                                    xTSZeit = new TimeSpan(0, (int)xWartezeit, 0);
                                }

                                xTempoArbgang.Wartezeit = xTSZeit;
                                xTempoArbgang.ZusStang = xZusstang;
                                xTempoArbgang.StdProTag = xStdProTag;

                                // Lay time follows the same unit rules as waiting time, using the
                                // separate LIEGEZEITEINHEIT setting.
                                var xLiegeSpan = new TimeSpan((int)xLiegezeit, 0, 0, 0);

                                if (sLiegerZeitEinheit == "STUNDEN")
                                {
                                    xLiegeSpan = new TimeSpan((int)xLiegezeit, 0, 0);
                                }

                                if (sLiegerZeitEinheit == "MINUTEN")
                                {
                                    xLiegeSpan = new TimeSpan(0, (int)xLiegezeit, 0);
                                }

                                xTempoArbgang.Liegezeit = xLiegeSpan;
                                xTempoArbgang.Bedienfakt = xBedienfakt;

                                // Only the exact text "True" sets StZeitChargen; any other text,
                                // including an empty value, gives false.
                                xTempoArbgang.StZeitChargen = (xDataRow["stzeitch"].ToString() == "True" ? true : false);

                                xTempoArbgang.Maschplan = true;
                                xTempoArbgang.Zeitschl = xDataRow["zeitschl"].ToString().Trim();
                                xTempoArbgang.Wbzeit = xWbzeit;

                                // koststwech is parsed as a number, so an empty column throws. The
                                // value Leer is mapped to Alle.
                                xTempoArbgang.Koststwech = (ubEnumKoststwech) int.Parse(xDataRow["koststwech"].ToString().Trim());
                                if (xTempoArbgang.Koststwech == ubEnumKoststwech.Leer)
                                {
                                    xTempoArbgang.Koststwech = ubEnumKoststwech.Alle;
                                }

                                // A supplier is looked up only when liefnr is above 0; otherwise
                                // LieferantenItem keeps its initial value.
                                if (int.Parse(xDataRow["liefnr"].ToString()) > 0)
                                {
                                    xTempoArbgang.LieferantenItem = GetLieferant(int.Parse(xDataRow["liefnr"].ToString()));
                                }

                                if (xTempoArbgang.Bestpolist.Count == 0)
                                {
                                    xTempoArbgang.Bestpolist = new List<ubBoBestpo>();
                                }

                                // An operation with no piece time, setup time, Wbzeit or lay time
                                // gets a placeholder piece time of 5 and is marked by
                                // DummyVorgabezeit and the time key "D".
                                if (xTempoArbgang.Stueckzeit == 0 && xTempoArbgang.Ruestzeit == 0 && xTempoArbgang.Wbzeit == 0 && xTempoArbgang.Liegezeit == TimeSpan.Zero)
                                {
                                    xTempoArbgang.Stueckzeit = 5;
                                    xTempoArbgang.DummyVorgabezeit = true;
                                    xTempoArbgang.Zeitschl = "D";
                                }

                                xTempoArbgang.Bemmem = xDataRow["bemmem"].ToString().Trim();
                                xTempoArbgang.Variante = xDataRow["variante"].ToString().Trim();

                                xArbeitsgangList.Add(xTempoArbgang);
                            }
                        }
                    }
                }
            }

            // OrderBy is a stable sort, so operations with equal StartTermin keep the posnr order
            // from the query.
            return xArbeitsgangList.OrderBy(xF => xF.StartTermin).ToList();
        }

        /// <summary>
        /// With an empty xArtnr, loads all articles (or the ones matching ArtikelFilterExternal)
        /// and rebuilds DataStoreManager.ArtstDict. With a value, loads only that article into the
        /// existing dictionary. The list is returned sorted by article number.
        /// </summary>
        public static List<ubBoArtikel> LoadArtikel(string xArtnr)
        {
            var artstList = new ConcurrentBag<BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects.ubBoArtikel>();

            // ArtstDict is replaced only for a full load; a single-article load adds to the
            // dictionary already there.
            if (string.IsNullOrEmpty(xArtnr))
            {
                DataStoreManager.ArtstDict = new ConcurrentDictionary<string, ubBoArtikel>();
            }
            
            string hSqlStr = "SELECT artst.artnr, artst.artsuch, artst.artbez1, artst.artbez2, artst.artbez3, artst.meinheit, artst.kennz1, artst.kennz2, artst.kennz3, artst.kennz4, artst.zeichnr, artst.zeichindex, artst.katseite, artst.kostst, artst.charakter, cast(artst.eisbest as numeric(12,2)) as 'eisbest', cast(artst.mindbest as numeric(12,2)) as 'mindbest', cast(artst.maxbest as numeric(12,2)) as 'maxbest',  artst.kunde, artst.lagerbest, artst.kosttr, artst.wbzeit, artst.rev_apla, artst.sperre";
            // The alternative-unit columns are selected only from version 31 on with
            // AlternativeMengeneinheitUmrechnen set, while the join below depends on the setting
            // alone. The row mapping reads the columns only if they exist.
            if (MajestyVersion != null && MajestyVersion.FileMajorPart >= 31 && SettingsHelper.ExtSetting.AlternativeMengeneinheitUmrechnen)
            {
                hSqlStr += ", artst2.alt_meinheit, artst2.alt_umrechfakt";
            }

            hSqlStr += " FROM ARTST";
            

            if (SettingsHelper.ExtSetting.AlternativeMengeneinheitUmrechnen)
            {
                hSqlStr += " LEFT JOIN ARTST2 ON artst.artnr = artst2.artnr";
            }

            // An article number and the external filter never apply together: the filter text is
            // appended only when no article number is given, and it is inserted as it stands.
            if (!string.IsNullOrEmpty(xArtnr))
            {
                hSqlStr += $" WHERE artst.artnr == '{EscapeVfpString(xArtnr)}'";
            }

            if (string.IsNullOrEmpty(xArtnr) && !string.IsNullOrEmpty(ArtikelFilterExternal))
            {
                hSqlStr += $" WHERE {ArtikelFilterExternal}";
            }

            var xConnection = new BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP.QueryManager();
            using (var xDatatable = xConnection.GetDatatableByQuery(hSqlStr))
            {
                // Rows are mapped in parallel into a ConcurrentBag, so the order in which they are
                // added is not fixed; this is why the result is sorted by Artnr at the end.
                Parallel.ForEach(xDatatable.AsEnumerable(), (xReader) =>
                {
                    var xArtikel = new ubBoArtikel
                    {
                        ID = Guid.NewGuid(),
                        Bezeichnung1 = xReader["artbez1"].ToString().Trim(),
                        Bezeichnung2 = xReader["artbez2"].ToString().Trim(),
                        Bezeichnung3 = xReader["artbez3"].ToString().Trim(),
                        Artnr = xReader["artnr"].ToString().Trim(),
                        Matchcode = xReader["artsuch"].ToString().Trim(),
                        Mengeneinheit = xReader["meinheit"].ToString().Trim(),
                        Kennz1 = xReader["kennz1"].ToString().Trim(),
                        Kennz2 = xReader["kennz2"].ToString().Trim(),
                        Kennz3 = xReader["kennz3"].ToString().Trim(),
                        Kennz4 = xReader["kennz4"].ToString().Trim(),
                        Zeichnr = xReader["zeichnr"].ToString().Trim(),
                        Zeichindex = xReader["zeichindex"].ToString().Trim(),
                        Katseite = xReader["katseite"].ToString().Trim(),
                        Charakter = xReader["charakter"].ToString().Trim(),
                        Sperre = xReader["sperre"].ToString().Trim() == "True",
                        Lagerpflicht = xReader["lagerbest"].ToString().Trim() == "True",
                        Wbzeit = double.Parse(xReader["wbzeit"].ToString().Trim()),
                        RevisionArbeitsplan = xReader["rev_apla"].ToString().Trim(),

                    };

                    if (xReader["kostst"].ToString().Trim() != "")
                    {
                        xArtikel.Kostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == xReader["kostst"].ToString().Trim());
                    }

                    if (xReader["kunde"].ToString().Trim() != "")
                    {
                        xArtikel.Kdnr = int.Parse(xReader["kunde"].ToString().Trim());
                    }

                    xArtikel.Kosttr = xReader["kosttr"].ToString().Trim();

                    if (xReader.Table.Columns.Contains("alt_meinheit"))
                    {
                        xArtikel.Alt_meinheit = xReader["alt_meinheit"].ToString().Trim();
                    }

                    // The conversion factor is read only for articles that have an alternative
                    // unit; a value that does not parse leaves Alt_umrechfakt unchanged.
                    if (xArtikel.Alt_meinheit != string.Empty && xReader.Table.Columns.Contains("alt_umrechfakt"))
                    {
                        if(decimal.TryParse(xReader["alt_umrechfakt"].ToString().Trim(), out var xFakt))
                        {
                            xArtikel.Alt_umrechfakt = xFakt;
                        }
                      
                    }


                    // An article number already in the dictionary keeps its existing entry; TryAdd
                    // also leaves an existing key untouched if another thread adds it between the
                    // two calls.
                    if (!DataStoreManager.ArtstDict.ContainsKey(xArtikel.Artnr))
                        DataStoreManager.ArtstDict.TryAdd(xArtikel.Artnr.Trim(), xArtikel);

                    // The factor is looked up by article number after the article has been added
                    // to ArtstDict.
                    decimal xArtikelAltUmrechnungsfaktor = DataStoreManager.GetUmrechfaktAltMengeneinheit(xArtikel.Artnr);

                    // The stock levels are divided by the factor, for example eisbest 100 with a
                    // factor of 4 gives an EisernBest of 25.
                    xArtikel.EisernBest = decimal.Parse(xReader["eisbest"].ToString().Trim()) / xArtikelAltUmrechnungsfaktor;
                    xArtikel.MindBest = decimal.Parse(xReader["mindbest"].ToString().Trim()) / xArtikelAltUmrechnungsfaktor;
                    xArtikel.MaxBest = decimal.Parse(xReader["maxbest"].ToString().Trim()) / xArtikelAltUmrechnungsfaktor;

                    artstList.Add(xArtikel);
                });
            }

            return artstList.OrderBy(xF => xF.Artnr).ToList();
        }

        /// <summary>
        /// Returns the trimmed content of column xBemerkung for article xArtnr. If there are
        /// several matching rows, their values are joined with no separator, so rows "A" and "B"
        /// give "AB".
        /// </summary>
        public static string LoadArtikelBemerkung(string xArtnr, string xBemerkung)
        {
            var xResultStr = string.Empty;
            // The column name is placed into the statement as it stands, so only non-empty names
            // made of letters, digits and underscores are accepted; anything else returns an empty
            // string without a query.
            if (string.IsNullOrEmpty(xBemerkung) || !xBemerkung.All(xC => char.IsLetterOrDigit(xC) || xC == '_'))
            {
                return xResultStr;
            }

            string hSqlStr = "SELECT " + xBemerkung + " FROM ARTST WHERE ARTNR  = '" + EscapeVfpString(xArtnr) + "'";
            var xConnection = new BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP.QueryManager();
            using (var xDatatable = xConnection.GetDatatableByQuery(hSqlStr))
            {
                foreach (DataRow xDataRow in xDatatable.Rows)
                {
                    xResultStr += xDataRow[xBemerkung].ToString().Trim();
                }
            }

            return xResultStr;
        }

        /// <summary>
        /// Lists every machine-planned operation of every order for the given article, with planned
        /// times and actual times, ordered by order number and position.
        /// </summary>
        public static List<ubArtikelProdHistItem> LoadArtikelProduktionsHistorie(ubBoArtikel xArtikel)
        {
            var xResultList = new List<ubArtikelProdHistItem>();

            var hSqlStr = "SELECT betauf.betaufnr, betapla.posnr, betapla.bezeich1, betauf.gesmenge, betauf.startdat, betauf.endedat, betapla.kostst, betapla.ruestzeit, betapla.stueckzeit, ";
            // Kap_Stueckzeit adds the capacity factor as a percentage, for example piece time 2
            // with kapfaktor 10 gives ROUND(2 * 1.1, 2) = 2.2.
            hSqlStr += "ROUND(betapla.stueckzeit * (1 + betapla.kapfaktor / 100),2) as 'Kap_Stueckzeit', betapla.stzeitpro, betapla.anglfaktor, betapla.kapfaktor, betapla.sollstart, betapla.sollende, ";
            hSqlStr += "betapla.gutmenge, betapla.ist_ruest, (betapla.dauer - betapla.ist_ruest) as 'Fertig_Istdauer', betapla.beg_datum, betapla.end_datum, ";
            // Actual piece time is the run time without setup, in minutes, times stzeitpro,
            // divided by the good quantity, or by the order quantity when no good quantity exists,
            // or 0 when neither is positive. Example: dauer 5, ist_ruest 1, stzeitpro 1 and
            // gutmenge 120 gives 4 * 60 * 1 / 120 = 2.00.
            hSqlStr += "IIF(betapla.Gutmenge > 0,ROUND((betapla.dauer - betapla.Ist_ruest) * 60 * betapla.stzeitpro / betapla.Gutmenge,2),IIF(betauf.Gesmenge > 0,ROUND((betapla.dauer - betapla.Ist_ruest)*60*betapla.stzeitpro / betauf.Gesmenge,2), 0000000.00)) as 'Ist_Stueckzeit' ";
            hSqlStr += $"FROM BETAUF, BETAPLA WHERE betauf.betaufnr = betapla.betaufnr AND betauf.artnr = '{EscapeVfpString(xArtikel.Artnr)}' AND betapla.maschplan ORDER BY betapla.betaufnr, betapla.posnr";
            var xConnection = new BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP.QueryManager();

            using (var xDatatable = xConnection.GetDatatableByQuery(hSqlStr))
            {
                foreach (DataRow xDataRow in xDatatable.Rows)
                {
                    // All dates and decimals are parsed with the current culture, and an empty or
                    // non-date value throws, so every selected row must carry valid values in
                    // these columns.
                    var xArtikelProdHistItem = new ubArtikelProdHistItem
                    {
                        Betaufnr = int.Parse(xDataRow["betaufnr"].ToString()),
                        Posnr = int.Parse(xDataRow["posnr"].ToString()),
                        Bezeichnung1 = xDataRow["bezeich1"].ToString().Trim(),
                        Gesmenge = decimal.Parse(xDataRow["gesmenge"].ToString()),
                        Startdatum = DateTime.Parse(xDataRow["startdat"].ToString()),
                        Endedatum = DateTime.Parse(xDataRow["endedat"].ToString()),
                        Kostst = xDataRow["kostst"].ToString().Trim(),
                        Ruestzeit = decimal.Parse(xDataRow["ruestzeit"].ToString()),
                        Stueckzeit = decimal.Parse(xDataRow["stueckzeit"].ToString()),
                        Kap_Stueckzeit = decimal.Parse(xDataRow["kap_stueckzeit"].ToString()),
                        StueckZeitPro = decimal.Parse(xDataRow["stzeitpro"].ToString()),
                        Angleichsfaktor = decimal.Parse(xDataRow["anglfaktor"].ToString()),
                        Kapazitaetsfaktor = decimal.Parse(xDataRow["kapfaktor"].ToString()),
                        Sollstart = DateTime.Parse(xDataRow["sollstart"].ToString()),
                        Sollende = DateTime.Parse(xDataRow["sollende"].ToString()),
                        Gutmenge = decimal.Parse(xDataRow["gutmenge"].ToString()),
                        Ist_Ruest = decimal.Parse(xDataRow["ist_ruest"].ToString()),
                        Fertig_Istdauer = decimal.Parse(xDataRow["Fertig_Istdauer"].ToString()),
                        Beg_datum = DateTime.Parse(xDataRow["beg_datum"].ToString()),
                        End_datum = DateTime.Parse(xDataRow["end_datum"].ToString()),
                        Ist_Stueckzeit = decimal.Parse(xDataRow["Ist_Stueckzeit"].ToString())
                    };

                    xResultList.Add(xArtikelProdHistItem);
                }
            }

            return xResultList;
        }

        /// <summary>
        /// Maskiert Hochkommas für die Verwendung innerhalb eines VFP-Stringliterals
        /// </summary>
        private static string EscapeVfpString(string xValue)
        {
            // Closes the literal, appends the quote through CHR(39) and reopens it, so O'Neil
            // inside quotes becomes 'O' + CHR(39) + 'Neil'. A null input returns null, which
            // string interpolation and + concatenation render as empty text.
            return xValue?.Replace("'", "' + CHR(39) + '");
        }

        #endregion
    }
}
