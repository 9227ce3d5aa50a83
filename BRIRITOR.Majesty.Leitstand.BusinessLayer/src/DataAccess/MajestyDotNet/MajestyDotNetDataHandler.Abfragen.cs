/*
 * Reads production data from the database into business objects and lookup values: commission
 * links of open orders, purchase commissions on bill-of-material lines, the default language ID,
 * order-type colors, data-collection bookings of one operation, document paths, summed good
 * quantities, stock postings and an operation's current state. Most methods build a SqlCommand or
 * query string, run it through QueryManagerDotNet into a DataTable and map each row, skipping rows
 * whose key fields do not parse. Several results are resolved against in-memory lists in
 * DataStoreManager, so those lists must be filled before the lookups can match. With xRefresh set,
 * the two commission loaders fetch only rows edited after _TimeLastRefresh.
 */
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.Concurrent;
using System.Drawing;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
    public partial class MajestyDotNetDataHandler
    {

        /// <summary>
        /// Pairs each open order number with the number of the order that owns the linked
        /// bill-of-material line. Every pair gets a fresh Guid, so IDs differ from one call to the
        /// next.
        /// </summary>
        public static List<ubBoBetaufKo> LoadBetaufko(bool xRefresh=false)
        {
            var mvListBetaufko = new List<ubBoBetaufKo>();

            var mvCommand = new SqlCommand("SELECT [tab_Betriebsauftrag_Kommissionen].ID, tab_Betriebsauftrag.nummer as 'betaufnr', tab_BetriebsauftragStueckliste.nummer as 'betaufnrko' FROM [tab_Betriebsauftrag_Kommissionen] " +
                                                            "LEFT JOIN tab_Betriebsauftrag ON tab_Betriebsauftrag.ID = tab_Betriebsauftrag_Kommissionen.IDBETRIEBSAUFTRAG " +
                                                            "LEFT JOIN tab_StuecklisteBA ON tab_StuecklisteBA.ID = tab_Betriebsauftrag_Kommissionen.IDSTUECKLISTEBA " +
                                                            "LEFT JOIN tab_Betriebsauftrag as tab_BetriebsauftragStueckliste on tab_BetriebsauftragStueckliste.ID = tab_StuecklisteBA.IDBETRIEBSAUFTRAG " +
                                                            "WHERE [tab_Betriebsauftrag].[STATUS] != 'FertigGemeldet'");
            // The condition is appended with AND, so it relies on the WHERE clause already being
            // in the command text; only rows whose DATUMEDIT is later than _TimeLastRefresh come
            // back.
            if (xRefresh)
            {
                mvCommand.CommandText += " AND tab_Betriebsauftrag_Kommissionen.DATUMEDIT > @datumEdit";
                mvCommand.Parameters.AddWithValue("@datumEdit", _TimeLastRefresh);
            }

            var mvReader = new QueryManagerDotNet().GetDatatableByDbCommand(mvCommand);
            foreach (DataRow row in mvReader.Rows)
            {
                // Both numbers must parse as int after trimming, so " 1042 " becomes 1042; a NULL
                // from one of the LEFT JOINs turns into an empty string, fails TryParse and the
                // row is skipped.
                if (int.TryParse(row["betaufnr"].ToString().Trim(), out var mvBetaufnr) && int.TryParse(row["betaufnrko"].ToString().Trim(), out var mvBetaufnrko))
                {
                    var mvBetaufko = new ubBoBetaufKo()
                    {
                        ID = Guid.NewGuid(),
                        Betaufnr = mvBetaufnr,
                        Betaufnrko = mvBetaufnrko
                    };
                    // Self-references are dropped: the pair 1042/1042 is skipped, while 1042/1050
                    // is kept.
                    if (mvBetaufko.Betaufnr != mvBetaufko.Betaufnrko)
                    {
                        mvListBetaufko.Add(mvBetaufko);
                    }
                }
            }
            return mvListBetaufko;
        }
        /// <summary>
        /// Links purchase-order positions to orders through bill-of-material lines of orders that
        /// are not finished, resolving both ends to objects already held in DataStoreManager.
        /// </summary>
        public static List<ubBoBABestkomm> LoadBestpoBAKommissionen(bool xRefresh = false)
        {
            var mvListBABestkomm = new List<ubBoBABestkomm>();

            var mvCommand = new SqlCommand("SELECT [tab_StuecklisteBA_BestellKommissionen].ID, [tab_StuecklisteBA_BestellKommissionen].IDBESTELLPOSITION, [tab_StuecklisteBA_BestellKommissionen].IDSTUECKLISTEBA, [tab_StuecklisteBA].IDBETRIEBSAUFTRAG  FROM [tab_StuecklisteBA_BestellKommissionen] " +
                                           "LEFT JOIN tab_StuecklisteBA ON tab_StuecklisteBA.ID = tab_StuecklisteBA_BestellKommissionen.IDSTUECKLISTEBA " +
                                           "LEFT JOIN tab_Betriebsauftrag as tab_BetriebsauftragStueckliste on tab_BetriebsauftragStueckliste.ID = tab_StuecklisteBA.IDBETRIEBSAUFTRAG " +
                                           "WHERE [tab_BetriebsauftragStueckliste].[STATUS] != 'FertigGemeldet'");

            if (xRefresh)
            {
                mvCommand.CommandText += " AND tab_StuecklisteBA_BestellKommissionen.DATUMEDIT > @datumEdit";
                mvCommand.Parameters.AddWithValue("@datumEdit", _TimeLastRefresh);
            }

            var mvReader = new QueryManagerDotNet().GetDatatableByDbCommand(mvCommand);
            foreach (DataRow row in mvReader.Rows)
            {
                // All four IDs must parse as Guids; a NULL column becomes an empty string, fails
                // and drops the row.
                if (Guid.TryParse(row["ID"].ToString(), out var mvID) &&
                    Guid.TryParse(row["IDBESTELLPOSITION"].ToString(), out var mvIDBestposition) &&
                    Guid.TryParse(row["IDSTUECKLISTEBA"].ToString(), out var mvIDStuecklisteBA) &&
                    Guid.TryParse(row["IDBETRIEBSAUFTRAG"].ToString(), out var mvIDBetriebsauftrag))
                {
                    // Each row does a linear search of BetaufList and then BestpoList, so the cost
                    // grows with rows times list size; a row whose order or position is missing
                    // from the lists is not returned.
                    var mvBetauf = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.ID == mvIDBetriebsauftrag);
                    if (mvBetauf != null)
                    {
                        var mvBestpo = DataStoreManager.BestpoList.FirstOrDefault(xF => xF.ID == mvIDBestposition);
                        if (mvBestpo != null)
                        {
                            var mvItem = new ubBoBABestkomm();
                            mvItem.BestpoItem = mvBestpo;
                            mvItem.BetaufItem = mvBetauf;
                            mvItem.ID = mvID;
                            mvListBABestkomm.Add(mvItem);
                        }
                    }
                }
            }
            return mvListBABestkomm;
        }

        /// <summary>
        /// Returns the ID of the language whose KUERZEL is 'DE', or Guid.Empty when no row parses;
        /// if several rows match, the last parseable one wins.
        /// </summary>
        public static Guid LoadDefaultSprachkennzeichen()
        {
            var mvCommand = new SqlCommand("SELECT ID FROM [tab_sys_sprache] WHERE KUERZEL = 'DE'");
            var mvSprachkennzeichen = Guid.Empty;

            var mvReader = new QueryManagerDotNet().GetDatatableByDbCommand(mvCommand);
            foreach (DataRow row in mvReader.Rows)
            {
                if (Guid.TryParse(row["ID"].ToString(), out var mvID))
                {
                    mvSprachkennzeichen=mvID;
                }
            }
            mvCommand.Dispose();
            return mvSprachkennzeichen;
        }

        /// <summary>
        /// Loads every order type with its search key, description and display colors.
        /// </summary>
        internal static List<ubBoBetaufArt> LoadBetriebsauftragsart()
        {
            var mvCommand = new SqlCommand("SELECT tab_Betriebsauftragart.SUCHBEGRIFF, tab_Betriebsauftragart.BEZEICHNUNG, tab_Betriebsauftragart.BACKCOLOR, tab_Betriebsauftragart.FORECOLOR FROM [tab_Betriebsauftragart]");
            var mvListBetaufart = new List<ubBoBetaufArt>();

            var mvReader = new QueryManagerDotNet().GetDatatableByDbCommand(mvCommand);
            foreach (DataRow row in mvReader.Rows)
            {
                var mvItem = new ubBoBetaufArt()
                {
                    Betaufart = row["SUCHBEGRIFF"].ToString().Trim(),
                    Bezeich = row["BEZEICHNUNG"].ToString().Trim()
                };
                if (int.TryParse(row["BACKCOLOR"].ToString().Trim(), out var mvBcolor))
                {
                    // The stored integer is read as an ARGB value and alpha is forced to 255, so
                    // 16711680 (0x00FF0000, alpha 0) becomes opaque red rather than transparent;
                    // an unparseable value leaves the default color.
                    mvItem.BackColor = Color.FromArgb(255, Color.FromArgb(mvBcolor).R, Color.FromArgb(mvBcolor).G, Color.FromArgb(mvBcolor).B);
                }
                if (int.TryParse(row["FORECOLOR"].ToString().Trim(), out var mvFcolor))
                {
                    mvItem.ForeColor = Color.FromArgb(255, Color.FromArgb(mvFcolor).R, Color.FromArgb(mvFcolor).G, Color.FromArgb(mvFcolor).B);
                }

                mvListBetaufart.Add(mvItem);
            }
            mvCommand.Dispose();
            return mvListBetaufart;
        }

        /// <summary>
        /// Returns null when xArbgang is not a key in InitialArbeitsgangDict.
        /// </summary>
        public static ubBoInitialArbeitsgang GetArbgangAusInitZuordnung(string xArbgang)
        {
            DataStoreManager.InitialArbeitsgangDict.TryGetValue(xArbgang, out var mvInitarbgang);
            return mvInitarbgang;
        }
        /// <summary>
        /// Loads the data-collection bookings of one operation in DATUMNEU order, attaches running
        /// totals of good and scrap quantity to each, and then computes setup or processing
        /// durations for the logout bookings.
        /// </summary>
        public static List<ubBoBDEItem> GetBdeDaten(Guid xArbgangID)
        {
            var mvCommand = new SqlCommand("SELECT tab_Betriebsdatenerfassung.DATUM, tab_Betriebsdatenerfassung.GUTMENGE, tab_Betriebsdatenerfassung.AUSSCHUSS, tab_Betriebsdatenerfassung.ID, tab_Betriebsdatenerfassung.IDBUCHUNGSSATZ, tab_Betriebsdatenerfassung.IDARBEITSPLANBA, tab_Betriebsdatenerfassung.IDMITARBEITER, tab_Betriebsdatenerfassung.IDPRODUKTIONSRESSOURCE, tab_Betriebsdatenerfassung.VORGANG, tab_Betriebsdatenerfassung.ZUSTAND, tab_ArbeitsplanBA.DIVISOR, tab_Unterbrechungsgrund.KUERZEL as 'unterbrechungsgrund' " +
                                           "FROM tab_Betriebsdatenerfassung " +
                                           "LEFT JOIN tab_ArbeitsplanBA ON tab_ArbeitsplanBA.ID = tab_Betriebsdatenerfassung.IDARBEITSPLANBA " +
                                           "LEFT JOIN tab_Unterbrechungsgrund ON tab_Unterbrechungsgrund.ID = tab_Betriebsdatenerfassung.IDUNTERBRECHUNGSGRUND "+
                                           "WHERE tab_Betriebsdatenerfassung.IDARBEITSPLANBA = @idarbeitsplanba ORDER BY tab_Betriebsdatenerfassung.DATUMNEU");
            mvCommand.Parameters.AddWithValue("@idarbeitsplanba", xArbgangID);
            var mvReader = new QueryManagerDotNet().GetDatatableByDbCommand(mvCommand).Rows;
            var mvListBdeDaten = new List<ubBoBDEItem>();
            // The running totals grow in query order, so each item carries the sum up to and
            // including itself: good quantities 5 and 3 give cumulative values 5 and 8.
            decimal _AusschussKumuliert = 0;
            decimal _GutmengeKumuliert = 0;
            // Rows whose ID does not parse as a Guid are left out and add nothing to the running
            // totals.
            foreach (DataRow reader in mvReader)
            {
                var mvBDEItem = new ubBoBDEItem();
                if (Guid.TryParse(reader["ID"].ToString().Trim(), out var mvBDEguid))
                {
                    mvBDEItem.ID = mvBDEguid;

                    // new Guid() is Guid.Empty; an invalid IDMITARBEITER string is caught and
                    // leaves it empty, which skips the personnel lookup.
                    var gPersID = new Guid();
                    if (!string.IsNullOrEmpty(reader["IDMITARBEITER"].ToString().Trim()))
                    {
                        try
                        {
                            gPersID = new Guid(reader["IDMITARBEITER"].ToString().Trim());
                        }
                        catch (Exception)
                        {
                            gPersID = new Guid();
                        }
                    }
                    if (gPersID != Guid.Empty)
                    {
                        // Parses the column again, which succeeds because the check above already
                        // parsed it; no match in PersonalList leaves PersonalItem null.
                        mvBDEItem.PersonalItem = DataStoreManager.PersonalList.FirstOrDefault(xF => xF.ID == new Guid(reader["IDMITARBEITER"].ToString().Trim()));
                    }
                    // A missing or unparseable DATUM makes DateTime.Parse throw, which ends the
                    // whole call instead of skipping the row.
                    mvBDEItem.Stempelzeit = DateTime.Parse(reader["DATUM"].ToString().Trim()).ToShortTimeString();
                    mvBDEItem.Datum = DateTime.Parse(reader["DATUM"].ToString().Trim());
                    // VORGANG 1 marks a login and 2 a logout; any other value leaves Vorgang at
                    // its default.
                    if (reader["VORGANG"].ToString().Trim() == "1")
                    {
                        { mvBDEItem.Vorgang = ubEnumBDEVorgang.BDEAnmeldung; }
                    }
                    if (reader["VORGANG"].ToString().Trim() == "2")
                    {
                        { mvBDEItem.Vorgang = ubEnumBDEVorgang.BDEAbmeldung; }
                    }
                    var mvGutmenege = 0M;
                    var mvAusschuss = 0M;
                    if (Decimal.TryParse(reader["GUTMENGE"].ToString().Trim(), out mvGutmenege))
                    {
                        mvBDEItem.Gutmenge = mvGutmenege;
                        _GutmengeKumuliert += mvGutmenege;
                    }
                    if (Decimal.TryParse(reader["AUSSCHUSS"].ToString().Trim(), out mvAusschuss))
                    {
                        mvBDEItem.Ausschuss = mvAusschuss;
                        _AusschussKumuliert += mvAusschuss;
                    }
                    
                    // Cost centers are matched by comparing the Guid's string form with the
                    // trimmed column text, so a NULL resource gives an empty string and no match.
                    mvBDEItem.KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.ID.ToString() == reader["IDPRODUKTIONSRESSOURCE"].ToString().Trim());
                    mvBDEItem.BDEid = reader["IDBUCHUNGSSATZ"].ToString().Trim();
                   
                    // An unparseable ZUSTAND becomes -1 and therefore counts as processing below.
                    if (!int.TryParse(reader["ZUSTAND"].ToString().Trim(),out var mvStatus))
                    {
                        mvStatus = -1;
                    }

                    if (int.TryParse(reader["DIVISOR"].ToString().Trim(), out var mvDivisor))
                    {
                        mvBDEItem.Divisor = mvDivisor;
                    }
                    // The upper-case name still finds the lower-case alias, because DataRow column
                    // lookup falls back to a case-insensitive match.
                    if (!string.IsNullOrEmpty(reader["UNTERBRECHUNGSGRUND"].ToString()))
                    {
                        mvBDEItem.Unterbrechungsgrund = reader["UNTERBRECHUNGSGRUND"].ToString().Trim();
                    }
                    mvBDEItem.BDEArt = ubEnumBDEArt.Bearbeitung;
                    // ZUSTAND 3 or 10 marks a setup booking; every other value, including -1,
                    // stays processing.
                    if (mvStatus.In(new[] { 3, 10 }))
                    {
                        mvBDEItem.BDEArt = ubEnumBDEArt.Ruesten;
                    }
                    
                   
                    mvBDEItem.AusschussKumuliert = _AusschussKumuliert;
                    mvBDEItem.GutmengeKumuliert = _GutmengeKumuliert;
                    mvListBdeDaten.Add(mvBDEItem);
                }
            }
            // This second pass needs the complete list, so it runs only after all rows are mapped;
            // each logout passes its BDEid and the list to StartZeitAusBdeItem, and if a 09:30
            // processing logout gets 08:00 back, BDEdauer becomes 1:30. A default DateTime result
            // leaves both durations unset.
            foreach (var mvItem in mvListBdeDaten)
            {
                if (mvItem.Vorgang == ubEnumBDEVorgang.BDEAbmeldung)
                {
                    var mvStartZeit = StartZeitAusBdeItem(mvListBdeDaten, mvItem.BDEid);
                    if (mvStartZeit != default(DateTime))
                    {
                        if (mvItem.BDEArt == ubEnumBDEArt.Ruesten)
                        {
                            mvItem.BDEruest = mvItem.Datum - mvStartZeit;
                        }
                        if (mvItem.BDEArt == ubEnumBDEArt.Bearbeitung)
                        {
                            mvItem.BDEdauer = mvItem.Datum - mvStartZeit;
                        }
                    }
                }
            }
            mvCommand.Dispose();
            return mvListBdeDaten;
        }
       
        /// <summary>
        /// Runs the given SQL text against the mandant connection, opening it if needed; the using
        /// blocks dispose command and connection after the reader has been fully loaded into the
        /// DataTable.
        /// </summary>
        public static DataTable GetDatatableByQueryMandant(string xCommandText)
        {
            var mvDatatable = new DataTable();
            using (var mvConnection = MajestyDotNetDatabaseManager.MajestyDotNetDBConnectionMandant)
            {
                using (var cmd = mvConnection.CreateCommand())
                {
                    if (cmd.Connection.State != ConnectionState.Open) cmd.Connection.Open();

                    cmd.CommandText = xCommandText;
                    mvDatatable.Load(cmd.ExecuteReader());
                    mvConnection.Close();
                }
            }
            return mvDatatable;
        }
        /// <summary>
        /// Returns one entry per file row stored for the object ID, each with BildNummer 0 and the
        /// trimmed path.
        /// </summary>
        public static List<ubBoBild> GetDokumente(Guid xID)
        {
            var mvReturn = new List<ubBoBild>();
            var mvQuery = string.Format("SELECT PFAD FROM tab_Dateiverwaltung WHERE IDOBJEKT='{0}'", xID);
            foreach (DataRow reader in new QueryManagerDotNet().GetDatatableByQuery(mvQuery).Rows)
            {
                var mvimg = new ubBoBild();
                mvimg.BildNummer = 0;
                mvimg.Bildpfad = reader["PFAD"].ToString().Trim();
                mvReturn.Add(mvimg);
            }
            return mvReturn;
        }

        /// <summary>
        /// SUM yields one row; with no bookings it is NULL, which becomes an empty string and
        /// leaves the result at 0.0. double.Parse uses the current culture's number format.
        /// </summary>
        public static double GetGutmengeByID(Guid xArbeitsplanBaid)
        {
            var mvGutmenge = 0.0;
            var mvQuery = string.Format("SELECT SUM(gutmenge) as 'sum_gutmenge' FROM tab_Betriebsdatenerfassung WHERE IDARBEITSPLANBA = '{0}'", xArbeitsplanBaid);
            foreach (DataRow reader in new QueryManagerDotNet().GetDatatableByQuery(mvQuery).Rows)
            {
                if (!string.IsNullOrEmpty(reader["sum_gutmenge"].ToString().Trim()))
                {
                    mvGutmenge = mvGutmenge + double.Parse(reader["sum_gutmenge"].ToString().Trim());
                }
            }
            return mvGutmenge;
        }

        /// <summary>
        /// Returns the historical stock postings of one article as rows with quantity, date and
        /// grouping keys for month and quarter.
        /// </summary>
        public static DataTable GetVerbrauchszahlenFuerArtikel(Guid xIDArtikel, bool xMitManuellenBuchungen)
        {
            var mvQueryManager = new QueryManagerDotNet();
            // JahrMonat is year times 100 plus month, so month 7 of year Y gives Y*100+7;
            // JahrQuartal is year times 10 plus the quarter name that DATENAME returns as text, so
            // the quarter must convert to a number for the addition.
            var mvQuery = string.Format("SELECT" +
                                                        "[tab_Lagerbuchung].[BEWEGUNGSMENGE] as 'Menge', YEAR([tab_Lagerbuchung].[DATUMNEU]) as 'Jahr', " +
                                                        "MONTH([tab_Lagerbuchung].[DATUMNEU]) as 'Monat', DATENAME(qq,[tab_Lagerbuchung].[DATUMNEU]) as 'Quartal', " +
                                                        "YEAR([tab_Lagerbuchung].[DATUMNEU]) *100 + MONTH([tab_Lagerbuchung].[DATUMNEU]) as 'JahrMonat', " +
                                                        "YEAR([tab_Lagerbuchung].[DATUMNEU]) *10 + DATENAME(qq,[tab_Lagerbuchung].[DATUMNEU]) as 'JahrQuartal', " +
                                                        "[tab_Lagerbuchung].[DATUMNEU] as 'Datum' " +
                                                        "FROM tab_Lagerbuchung WHERE" +
                                                        "[tab_Lagerbuchung].[HISTORISCH] = 1 AND " +
                                                        "[tab_Lagerbuchung].[IDARTIKEL] = '{0}'", xIDArtikel);

            // Keeps only postings whose target object type is the delivery-note position; the two
            // concatenated pieces form one type name.
            mvQuery += " AND ([tab_Lagerbuchung].[ZIELOBJECTTYPE] = 'BRIRITOR.Majesty.Core" + ".BusinessObject.Verkauf.BO_Lieferscheinposition')";

            return mvQueryManager.GetDatatableByQuery(mvQuery);
        }

        /// <summary>
        /// Derives an operation's state from its newest booking by DATUM: VORGANG 1 gives
        /// Produzieren, 2 gives ProduzierenUnterbrochen, anything else Unbearbeitet.
        /// </summary>
        public static ubEnumArbgangZustand GetZustandByArbeitsplanID(Guid xArbeitsplanBaid)
        {
            var mvZustand = ubEnumArbgangZustand.Unbearbeitet;
            var mvVorgang = -1;
            var mvQuery = string.Format("SELECT TOP 1 VORGANG, ZUSTAND  FROM tab_Betriebsdatenerfassung WHERE IDARBEITSPLANBA = '{0}' ORDER BY DATUM DESC", xArbeitsplanBaid);
            foreach (DataRow reader in new QueryManagerDotNet().GetDatatableByQuery(mvQuery).Rows)
            {
                int.TryParse(reader["VORGANG"].ToString().Trim(), out mvVorgang);
            }
            // No rows leave -1; an unparseable VORGANG sets 0 through TryParse, which also falls
            // through to Unbearbeitet.
            if (mvVorgang == -1)
            {
                return mvZustand;
            }

            if (mvVorgang == 1)
            {
                mvZustand = ubEnumArbgangZustand.Produzieren;
            }
            if (mvVorgang == 2)
            {
                mvZustand = ubEnumArbgangZustand.ProduzierenUnterbrochen;
            }

            return mvZustand;
        }


    }
}
