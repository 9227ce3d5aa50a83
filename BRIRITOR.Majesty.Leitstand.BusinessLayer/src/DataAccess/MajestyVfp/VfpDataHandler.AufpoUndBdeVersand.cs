/*
 * Loads open order positions, their shipping BDE logs, shipping work steps and article search
 * attributes from the Majesty tables into business objects, reading each query through
 * QueryManager row by row. LoadAufpo is the main path: it reads positions with a remaining
 * quantity above zero, removes positions marked deleted from DataStoreManager.AufpoList, builds
 * new ubBoAufpo objects for the other rows and then passes its new list to AppendBDEVersandLog,
 * which attaches one log entry per work step. The log loader and the work-step loader both look up
 * cost centers in DataStoreManager.KostenstellenList, so that list has to be filled first, and
 * both do nothing unless MajestyVersion is 36.3 or later. With xRefresh set, the queries keep only
 * records changed since _TimeStampLastRefresh or, in one fallback case, records changed today.
 * LoadArtsuchMerkmale also writes each record it reads into the matching article returned by
 * GetArtikel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using System.Globalization;
using System.Data.Common;
using BRIRITOR.Definitions;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        #region ArtsuchMerkmale
        /// <summary>
        /// Abfrage der ArtsuchMerkmale
        /// </summary>
        /// <returns></returns>
        public static List<ubBoArtsuchMerkmale> LoadArtsuchMerkmale()
        {
            List<ubBoArtsuchMerkmale> artsuchList = new List<ubBoArtsuchMerkmale>();

            QueryManager qm = new QueryManager();
            // All rows of ARTSUCH are read without a filter, so the list holds one entry per table
            // row, including repeated article numbers.
            using (DataTable data = qm.GetDatatableByQuery("SELECT artnr, merkgru, merkmal1, merkmal2, merkmal3, merkmal4, merkmal5, merkmal6, merkmal7, merkmal8, merkmal9, merkmal10 FROM ARTSUCH"))
            {
                // A DataRow lookup by column name falls back to a case-insensitive match, which is
                // why the capitalised Merkmal names find the lower-case columns selected by the
                // query.
                foreach (DataRow row in data.Rows)
                {
                    // Abfrage und zuweisung der ArtsuchMerkmale
                    ubBoArtsuchMerkmale artsuchItem = new ubBoArtsuchMerkmale()
                    {                    
                        Artnr = row["artnr"].ToString().Trim(),
                        Merkgru = row["merkgru"].ToString().Trim(),
                        Merkmal1 = row["Merkmal1"].ToString().Trim(),
                        Merkmal2 = row["Merkmal2"].ToString().Trim(),
                        Merkmal3 = row["Merkmal3"].ToString().Trim(),
                        Merkmal4 = row["Merkmal4"].ToString().Trim(),
                        Merkmal5 = row["Merkmal5"].ToString().Trim(),
                        Merkmal6 = row["Merkmal6"].ToString().Trim(),
                        Merkmal7 = row["Merkmal7"].ToString().Trim(),
                        Merkmal8 = row["Merkmal8"].ToString().Trim(),
                        Merkmal9 = row["Merkmal9"].ToString().Trim(),
                        Merkmal10 = row["Merkmal10"].ToString().Trim(),
                    };

                    // The item is added to the result even when no article matches; only the
                    // back-reference on the article depends on the lookup.
                    artsuchList.Add(artsuchItem);

                    // Zuweisung der abgefragten ArtsuchMerkmale an den entsprechenden Artikel
                    ubBoArtikel artikel = GetArtikel(artsuchItem.Artnr);
                    if (artikel != null)
                    {
                        // A later row with the same article number overwrites this assignment, so
                        // the article keeps the last record read.
                        artikel.ArtsuchMerkmale = artsuchItem;
                    }
                }
            }

            return artsuchList;
        }

        #endregion

        #region BDEVersandArbeitsgänge
        /// <summary>
        /// Abfrage der BdeVersandarbeitsgänge
        /// </summary>
        /// <returns></returns>
        public static List<ubBoArbeitsgang> LoadBDEVersandArbeitsgaenge()
        {
            // Handelt es sich bei der Majesty Version um eine ältere als Version 3.6.3, 
            // darf der Bereich BdeVersand nicht angefasst werden. Dies kann sonst zu undefinierten Zuständen innerhalb der Abfragen führen oder
            // zu einem Start Error 1.
            if (MajestyVersion == null ||
                MajestyVersion.FileMajorPart < 36 ||
                MajestyVersion.FileMajorPart == 36 && MajestyVersion.FileMinorPart < 3)
            {
                // Example of the version gate: FileMajorPart 36 with FileMinorPart 2 returns here,
                // while 36.3 or any major part of 37 or more continues; a null MajestyVersion also
                // returns an empty list, not null.
                return new List<ubBoArbeitsgang>();
            }

            List<ubBoArbeitsgang> arbgangList = new List<ubBoArbeitsgang>();

            // Abfrage der Arbeitsgänge und zuweisung dieser.
            string statmen = "SELECT bdeverag, bezeich, ruestzeit, stueckzeit, stzeitpro, kostst FROM bdeverag WHERE maschplan";
                   
            // Only work steps with the logical field maschplan set are selected, because the WHERE
            // clause uses that field directly as its condition.
            QueryManager qm = new QueryManager();
            using (DataTable data = qm.GetDatatableByQuery(statmen))
            {
                foreach (DataRow reader in data.Rows)
                {
                    // ID stays Guid.Empty for every work step, and bezeich is kept untrimmed
                    // unlike the step number; the three time values go through double.Parse with
                    // the current culture, so a non-numeric field throws and aborts the whole
                    // load.
                    ubBoArbeitsgang arbgang = new ubBoArbeitsgang
                    {
                        ID = Guid.Empty,
                        ArbgangNr = reader["bdeverag"].ToString().Trim(),
                        ArbBezeich1 = reader["bezeich"].ToString(),
                        Stueckzeit = double.Parse(reader["stueckzeit"].ToString()),
                        Ruestzeit = double.Parse(reader["ruestzeit"].ToString()),
                        Stzeitpro = double.Parse(reader["stzeitpro"].ToString()),                        
                    };

                    // The cost center is matched by its trimmed ID against
                    // DataStoreManager.KostenstellenList, which must already be loaded; a work
                    // step whose cost center is not found is left out of the result.
                    ubBoKostst kostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == reader["kostst"].ToString().Trim());
                    if (kostst != null)
                    {
                        arbgang.KoststItem = kostst;
                        arbgangList.Add(arbgang);
                    }

                }
            }

            return arbgangList;
        }

        #endregion

        #region Aufpos & BdeVersandLog Abfragen
        /// <summary>
        /// Anhängen der BDEVersl.og
        /// </summary>
        private static void AppendBDEVersandLog(List<ubBoAufpo> xAufpoList, bool xRefresh)
        {
            // Abfrage der BDEVersanlog
            // Handelt es sich bei der Majesty Version um eine ältere als Version 3.6.3, 
            // darf der Bereich BdeVersand nicht angefasst werden. Dies kann sonst zu undefinierten Zuständen innerhalb der Abfragen führen oder
            // zu einem Start Error 1.
            if (MajestyVersion == null ||
                MajestyVersion.FileMajorPart < 36 ||
                MajestyVersion.FileMajorPart == 36 && MajestyVersion.FileMinorPart < 3)
            {
                // Same version gate as in LoadBDEVersandArbeitsgaenge: below 36.3 nothing is
                // attached, and the positions keep whatever log entries they already hold.
                return;
            }

            // wenn in FIRMPARA definiert AUFTRAG68.AKTIV = J), BDEVersLog laden sonst nicht
            if (FirmParaManager.GetFirmParaWert2Ini("AUFTRAG68", "AKTIV", "EINSTELLUNGEN", "N") != "J")
            {
                // The firm parameter AUFTRAG68 / AKTIV in section EINSTELLUNGEN must read J; the
                // default passed is N, so a missing setting also skips the log.
                return;
            }

            QueryManager qm = new QueryManager();

            // Abfrage der BDEVersandLog's
            string statmen = "SELECT BDEVERSLOG.aufnr, BDEVERSLOG.aufposnr, BDEVERSLOG.arbgangnr, MAX(BDEVERSLOG.freigabe) as 'freigabe', MAX(BDEVERSLOG.prioritaet) as 'prioritaet', MAX(BDEVERSLOG.kostst) as 'kostst', MAX(BDEVERSLOG.sollstuhr) as 'sollstuhr', MAX(BDEVERSLOG.sollstart) as 'sollstart', MAX(BDEVERSLOG.sollenduhr) as 'sollenduhr', MAX(BDEVERSLOG.sollende) as 'sollende', ";
            statmen += " max(bdevers.datum) as 'bdevers_datum', max(bdevers.beg_uhr) as 'bdevers_beg_uhr', max(bdevers.modus) as 'modus', max(aufpo.restmenge) as 'restmenge', max(aufpo.ablager) as 'ablager', max(aufpo.artnr) as 'artnr', max(aufpo.status_eti) as 'status_eti', max(aufpo.drudat_eti) as 'drudat_eti' ";
            statmen += " FROM BDEVERSLOG";
            // AUFPO and BDEVERSLOG are joined on a text key made of the order number padded to 8
            // characters and the position padded to 4, e.g. order 4711 position 2 gives the same
            // twelve-character key on both sides.
            statmen += " LEFT JOIN AUFPO ON STR(AUFPO.aufnr,8,0)+STR(AUFPO.posnr,4,0) = STR(BDEVERSLOG.aufnr,8,0)+STR(BDEVERSLOG.aufposnr,4,0)";
            // For BDEVERS the trimmed STR of its work-step number is appended as well, so that it
            // can be concatenated and compared with the character field arbgangnr of BDEVERSLOG.
            statmen += " LEFT JOIN BDEVERS ON STR(BDEVERS.aufnr,8,0)+STR(BDEVERS.posnr,4,0)+ALLTRIM(STR(BDEVERS.arbgangnr)) = STR(BDEVERSLOG.aufnr,8,0)+STR(BDEVERSLOG.aufposnr,4,0)+bdeverslog.arbgangnr";
            // Grouping by order, position and work step, with MAX over every other column, reduces
            // several matching log, BDEVERS or AUFPO rows to one result row per work step of a
            // position.
            statmen += " GROUP BY BDEVERSLOG.aufnr, BDEVERSLOG.aufposnr, BDEVERSLOG.arbgangnr";
            // Only positions with a remaining quantity above zero are wanted, the same filter
            // LoadAufpo applies.
            statmen += " WHERE AUFPO.RESTMENGE > 0";

            //Wenn eine Aktualisierung erfolgt, nur die ermitteln die von denen der letzte Zeitstempel aufgetreten ist
            if (xRefresh == true)
                statmen += string.Format(" AND aufpo.aendstamp > '{0}'", _TimeStampLastRefresh.Clone());

            using (DataTable data = qm.GetDatatableByQuery(statmen))
            {
                foreach (DataRow reader in data.Rows)
                {
                    // Zuweisung auf die entsprechende AufpoItem
                    int aufnr = int.Parse(reader["aufnr"].ToString());
                    int aufposnr = int.Parse(reader["aufposnr"].ToString());
                                      
                    // Rows are matched against the list passed in, not the global store, so on a
                    // refresh only the positions just reloaded receive log entries; rows without a
                    // matching position are ignored.
                    ubBoAufpo aufpoItem = xAufpoList.FirstOrDefault(xF => xF.Aufnr == aufnr && xF.Aufposnr == aufposnr);
                    if (aufpoItem != null)
                    {
                        // Each log entry gets a new Guid; EtikettGedruckt is true only when
                        // status_eti reads exactly 1, and freigabe and prioritaet are parsed
                        // strictly, so an empty or malformed value throws.
                        var bdeVersanditem = new ubBoBdeVersandLog
                        {
                            ID = Guid.NewGuid(),
                            Aufnr = aufnr,
                            AufPosnr = aufposnr,
                            Arbgangnr = reader["arbgangnr"].ToString().Trim(),
                            EtikettGedruckt = reader["status_eti"].ToString().Trim() == "1" ? true : false,
                            Freigabe = bool.Parse(reader["freigabe"].ToString()),
                            Prioritaet = int.Parse(reader["prioritaet"].ToString())                            
                        };

                        DateTime dtDrudat;
                        if (DateTime.TryParse(reader["drudat_eti"].ToString(), out dtDrudat))
                            bdeVersanditem.DruckdatumEtikett = dtDrudat;

                        decimal rm;
                        // If restmenge does not parse, rm is left at zero and Menge keeps its
                        // default; the quantity here is the AUFPO value as stored, not divided by
                        // the unit factor LoadAufpo applies.
                        if (decimal.TryParse(reader["restmenge"].ToString(), out rm))
                            bdeVersanditem.Menge = rm;
                                            
                        decimal amount;
                        // Example: restmenge 10 with ablager 10 or 12 marks the step as completely
                        // provided and stores ablager; ablager 4 leaves both
                        // KomplettBereitgestellt and Ablager unchanged.
                        if (decimal.TryParse(reader["ablager"].ToString(), out amount))
                        {
                            // Wenn die Mehrge Ablager größer der Restmenge ist bedeutet das das die
                            // gesamte Menge ausgelagert ist.
                            if (amount >= rm)
                            {
                                bdeVersanditem.KomplettBereitgestellt = true;
                                bdeVersanditem.Ablager = amount;
                            }
                        }
                    
                        // Only entries whose cost center exists in
                        // DataStoreManager.KostenstellenList are completed and added to the
                        // position; every step below runs inside this check.
                        ubBoKostst kostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == reader["kostst"].ToString().Trim());
                        if (kostst != null)
                        {
                            bdeVersanditem.KoststItem = kostst;

                            // The article stays null when its number is not in
                            // DataStoreManager.ArtikelList; the entry is still added.
                            ubBoArtikel artikel = DataStoreManager.ArtikelList.FirstOrDefault(xF => xF.Artnr == reader["artnr"].ToString().Trim());
                            bdeVersanditem.ArtikelItem = artikel;

                            // The start is built from the first ten characters of sollstart plus
                            // the time sollstuhr with seconds appended, e.g. a time of 08:30
                            // becomes 08:30:00; an empty time gives midnight of that day.
                            DateTime Sollstart = (reader["sollstuhr"].ToString().Trim() == string.Empty) ? DateTime.Parse(reader["sollstart"].ToString().Trim().Substring(0, 10) + " 00:00:00") : DateTime.Parse(reader["sollstart"].ToString().Trim().Substring(0, 10) + " " + reader["sollstuhr"].ToString().Trim() + ":00");
                            bdeVersanditem.Sollstart = Sollstart;

                            DateTime Sollende;
                            // An end time that arrives empty or as the blank time mask with only
                            // the colon (checked on the untrimmed text) is set to 23:59:59, so the
                            // whole end day is included.
                            if (reader["sollenduhr"].ToString().Trim() == string.Empty || reader["sollenduhr"].ToString() == "  :  " || reader["sollenduhr"].ToString() == "    ")
                            {
                                Sollende = DateTime.Parse(reader["sollende"].ToString().Trim().Substring(0, 10) + " 23:59:59");
                            }
                            else
                            {
                                Sollende = DateTime.Parse(reader["sollende"].ToString().Trim().Substring(0, 10) + " " + reader["sollenduhr"].ToString().Trim() + ":00");
                            }

                            bdeVersanditem.Sollende = Sollende;
                            // Zustand starts as Terminiert and changes only for modus 1
                            // (Produzieren) or modus 3 (FertigenBeendet); any other or unparsable
                            // modus keeps Terminiert.
                            bdeVersanditem.Zustand = ubEnumArbgangZustand.Terminiert;
                            int status;
                            if (int.TryParse(reader["modus"].ToString().Trim(), out status) == true)
                            {
                                if (status == 1)
                                {
                                    bdeVersanditem.Zustand = ubEnumArbgangZustand.Produzieren;
                                    if (reader["bdevers_datum"].ToString().Trim() != string.Empty)
                                    {
                                        DateTime BegBDEVERS = DateTime.Parse(reader["bdevers_datum"].ToString().Trim().Substring(0, 10) + " " + reader["bdevers_beg_uhr"].ToString().Trim());
                                    }
                                    else
                                    {
                                        DateTime BegBDEVERM = DateTime.MinValue;
                                    }
                                }
                                if (status == 3)
                                {
                                    bdeVersanditem.Zustand = ubEnumArbgangZustand.FertigenBeendet;
                                }
                            }


                            // im Aktualisierungsfall vorhandene BDEVERsLog's austauschen
                            if (xRefresh == true)
                            {
                                // On a refresh an existing entry for the same order, position and
                                // work step is removed first, so the position does not end up
                                // holding the same step twice.
                                var itemToRemove = aufpoItem.BdeVersandLogListe.FirstOrDefault(xF => xF.Aufnr == aufpoItem.Aufnr && xF.AufPosnr == aufpoItem.Aufposnr && xF.Arbgangnr == bdeVersanditem.Arbgangnr);
                                if (itemToRemove != null)
                                    aufpoItem.BdeVersandLogListe.Remove(itemToRemove);
                            }

                            // isDirty is cleared because the entry holds exactly the database
                            // state just read.
                            bdeVersanditem.isDirty = false;
                            aufpoItem.BdeVersandLogListe.Add(bdeVersanditem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Abfrage der Aufpos
        /// </summary>
        /// <returns></returns>
        public static List<ubBoAufpo> LoadAufpo(bool xRefresh)
        {
            List<ubBoAufpo> aufpoList = new List<ubBoAufpo>();

            // Abfrage der aufpo's
            string statmen = "SELECT aufpo.aufnr, aufpo.posnr, aufpo.lieferdat, aufpo.versdat, aufpo.kdnr, aufpo.lieferkw, cast(aufpo.menge as numeric(12,2)) as 'menge', cast(aufpo.restmenge as numeric(12,2)) as 'restmenge', ";
            // DELETED('aufpo') returns each record's deletion mark as isDeleted, which the loop
            // uses to remove positions from the store; the quantities are cast to numeric(12,2).
            statmen += "aufpo.wunschterm, aufpo.wunsch_alt, aufpo.meinheit, aufko.auf_art, aufko.aufrev, aufko.thema, aufko.aufdat, aufko.rahm_abruf, aufko.komplett, aufpo.rahmennr, aufpo.rahmposnr, aufpo.artnr, aufpo.ihreaufnr, aufpo.kdartnr, cast(aufpo.ablager as numeric(12,2)) as 'ablager', reparat.berichtnr, reparat.rep_art,  DELETED('aufpo') as 'isDeleted', aufko.archivnr, aufko.intbemmem, aufko.bereitverh, aufko.incort, ";
            statmen += "aufko.etiverh as 'ETIVERH_AUFKO', aufpo.etiverh as 'ETIVERH_AUFPO' ";
            // The inner join returns only positions that have an order header in AUFKO, while the
            // left join keeps positions without a REPARAT record.
            statmen += "FROM aufpo INNER JOIN AUFKO ON aufpo.aufnr == aufko.aufnr ";
            statmen += "LEFT JOIN REPARAT ON STR(reparat.aufnr,8,0)+STR(reparat.aufposnr,4,0) == STR(aufpo.aufnr,8,0) + STR(aufpo.posnr,4,0) ";
            statmen += "WHERE aufpo.restmenge > 0";

            //Wenn eine Aktualisierung erfolgt, nur die ermitteln die von denen der letzte Zeitstempel aufgetreten ist
            if (xRefresh == true)
            {
                // Prüfung ob der Zeitstempel als Filter verwendet werden darf.
                if (AendstampBereiche.Contains("AUFPO") || (MajestyVersion != null && MajestyVersion.FileMajorPart >= 31))
                {
                    // The aendstamp filter is used when AendstampBereiche lists AUFPO or the
                    // FileMajorPart of MajestyVersion is 31 or higher.
                    statmen += string.Format(" AND aufpo.aendstamp > '{0}'", _TimeStampLastRefresh.Clone());
                }
                // ansonsten über das Änderungsdatum!
                else
                {
                    // Otherwise the filter falls back to records whose change date is today,
                    // written as a braced literal of two-digit month, two-digit day and four-digit
                    // year; this selects all of today's changes, not only those since the last
                    // refresh.
                    statmen += " AND aufpo.aend_datum = {" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2") + "/" + DateTime.Now.Year.ToString("D4") + "}";
                }
            }

            QueryManager qm = new QueryManager();
            using (DataTable data = qm.GetDatatableByQuery(statmen, xRefresh))
            {
                foreach (DataRow row in data.Rows)
                {
                    // Order and position numbers are parsed strictly, so a non-numeric value
                    // throws and ends the whole load.
                    int aufnr = int.Parse(row["aufnr"].ToString());
                    int posnr = int.Parse(row["posnr"].ToString());

                    // löschen
                    if (bool.Parse(row["isDeleted"].ToString().Trim()) == true && DataStoreManager.AufpoList != null)
                    {
                        ubBoAufpo aufpoItem = DataStoreManager.AufpoList.FirstOrDefault(xF => xF.Aufnr == aufnr && xF.Aufposnr == posnr);
                        if (aufpoItem != null)
                        {
                            // The removal locks the list object itself, so code reading the list
                            // from another thread has to lock the same object to be consistent
                            // with it.
                            lock (DataStoreManager.AufpoList)
                            {
                                DataStoreManager.AufpoList.Remove(aufpoItem);
                            }

                            // Sachkonto verfügbar machen
                            ubBoArtikel artst;
                            // The article's Sachkonto is released through ArtstDict, and
                            // CheckSachkontoEvent is raised with a null sender and that article in
                            // its arguments.
                            if (DataStoreManager.ArtstDict.TryGetValue(aufpoItem.ArtikelItem.Artnr, out artst))
                            {
                                artst.ReleaseSachkonto();
                                CheckSachkontoEvent?.Invoke(null, new CheckSachkontoEventArgs(artst));
                            }
                        }
                    }
                    else
                    {
                        // Abfrage der Kunden
                        string kdnr = row["kdnr"].ToString();

                        // Abfrage der Auftragsdaten
                        DateTime dtLieferdat = DateTime.Parse(row["lieferdat"].ToString().Trim().Substring(0, 10) + " 00:00:00");
                        // Lieferdat is parsed strictly from its first ten characters at midnight
                        // and throws when invalid, whereas versdat and aufdat use TryParse and
                        // become DateTime.MinValue when parsing fails.
                        DateTime.TryParse(row["versdat"].ToString().Trim().Substring(0, 10), out DateTime dtVersanddat);
                        DateTime.TryParse(row["aufdat"].ToString().Trim().Substring(0, 10), out DateTime dtAuftragsdatum);

                        // kdnr must be numeric or int.Parse throws; customer and article are
                        // resolved through GetKunde and GetArtikel, and a position whose article
                        // is not found is not added.
                        ubBoAufpo aufpoItem = new ubBoAufpo()
                        {
                            ID = Guid.NewGuid(),
                            Aufnr = aufnr,
                            Aufposnr = posnr,
                            Kunde = GetKunde(int.Parse(kdnr)),
                            ArtikelItem = GetArtikel(row["artnr"].ToString().Trim()),
                        };


                        // Es wird kein Datensatz zurückgegeben wenn der Artikel in der Datanbank nicht vorhanden ist.
                        if (aufpoItem.ArtikelItem != null)
                        {
                            // The factor for the position's unit meinheit is fetched per row, and
                            // menge, restmenge and ablager are divided by it, e.g. a menge of 100
                            // with a factor of 4 becomes 25.
                            decimal umrfakAlt = DataStoreManager.GetUmrechfaktAltMengeneinheit(aufpoItem.ArtikelItem.Artnr, row["meinheit"].ToString().Trim());

                            // A date equal to the fixed comparison date, the OLE Automation zero
                            // date, counts as empty and is stored as DateTime.MinValue.
                            aufpoItem.LieferDatum = (dtLieferdat) == DateTime.ParseExact("30.12.1899", "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture) ? DateTime.MinValue : dtLieferdat;
                            aufpoItem.Versanddatum = (dtVersanddat) == DateTime.ParseExact("30.12.1899", "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture) ? DateTime.MinValue : dtVersanddat;
                            aufpoItem.Auftragsdatum = dtAuftragsdatum == DateTime.ParseExact("30.12.1899", "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture) ? DateTime.MinValue : dtAuftragsdatum;                        
                            aufpoItem.LieferKW = row["lieferkw"].ToString();
                            aufpoItem.Menge = decimal.Parse(row["menge"].ToString()) / umrfakAlt;
                            aufpoItem.Restmenge = decimal.Parse(row["restmenge"].ToString()) / umrfakAlt;
                            aufpoItem.Ablager = decimal.Parse(row["ablager"].ToString()) / umrfakAlt;
                            aufpoItem.WunschTermin = row["wunschterm"].ToString();
                            aufpoItem.WunschTerminAlt = row["wunsch_alt"].ToString();
                            aufpoItem.Archivnr = row["archivnr"].ToString();
                            aufpoItem.Revision = row["aufrev"].ToString().Trim();
                            aufpoItem.Thema = row["thema"].ToString().Trim();                        
                            aufpoItem.Aufart = GetAufArt(int.Parse(row["auf_art"].ToString()), int.Parse(row["rahm_abruf"].ToString()));
                            aufpoItem.InterneBemerkung = row["intbemmem"].ToString().Trim();

                            //immer über BerichtNr prüfen dass die skin.dat und skigg.dat nicht verändert werden muss
                            if (aufpoItem.Aufart == ubEnumAufart.ReparaturAuftrag && !String.IsNullOrEmpty(row["berichtnr"].ToString()))
                            {
                                aufpoItem.Reparatnr = int.Parse(row["berichtnr"].ToString());
                                aufpoItem.Repart = (ubEnumRepart)int.Parse(row["rep_art"].ToString());
                            }
                            else
                            {
                                aufpoItem.Repart = ubEnumRepart.KeineReparatur;
                            }

                            //*** Abruf Lösung
                            aufpoItem.Rahmennr = int.Parse(row["rahmennr"].ToString());
                            // Frame number and frame position are parsed strictly and must be
                            // numeric.
                            aufpoItem.Rahmposnr = int.Parse(row["rahmposnr"].ToString());
                            //Version 33.1E
                            if (aufpoItem.Aufart != ubEnumAufart.RahmenAuftrag &&
                                aufpoItem.Aufart != ubEnumAufart.AbrufAuftrag
                                && aufpoItem.Rahmennr > 0
                                && aufpoItem.Rahmposnr > 0)
                            {
                                // A position that refers to a frame order (frame number and frame
                                // position both above zero) becomes an AbrufAuftrag unless it
                                // already is a frame or call-off order, e.g. a normal order with
                                // frame 12, position 1.
                                aufpoItem.Aufart = ubEnumAufart.AbrufAuftrag;
                            }

                            aufpoItem.KDAufnr = row["ihreaufnr"].ToString().Trim();

                            aufpoItem.KDArtnr = row["kdartnr"].ToString().Trim();

                            aufpoItem.IncotermOrt = row["incort"].ToString().Trim();

                            // These flags compare against the text True, which is how a .NET
                            // Boolean prints, so any other value, DBNull included, yields false.
                            aufpoItem.BereitstellungVerhindern = (row["bereitverh"].ToString().Trim() == "True") ? true : false;

                            aufpoItem.EtikettendruckVerhindern = (row["ETIVERH_AUFPO"].ToString().Trim() == "True") ? true : false;

                            aufpoItem.EtikettendruckVerhindernAuftrag = (row["ETIVERH_AUFKO"].ToString().Trim() == "True") ? true : false;

                            bool val;
                            // An unparsable komplett leaves AuftragNurKomplettLieferung at its
                            // default.
                            if (bool.TryParse(row["komplett"].ToString(), out val))
                            {
                                aufpoItem.AuftragNurKomplettLieferung = val;
                            }

                            if (aufpoItem.ArtikelItem != null)
                                aufpoList.Add(aufpoItem);
                        }
                    }
                }
            }

            // BDEVersandLog holen und anhängen
            AppendBDEVersandLog(aufpoList, xRefresh);

            // AppendBDEVersandLog has already run on aufpoList at this point, so the returned
            // positions carry their log entries; it has to run after the loop because it matches
            // its rows against this list.
            return aufpoList;
        }
        #endregion
    }
}
