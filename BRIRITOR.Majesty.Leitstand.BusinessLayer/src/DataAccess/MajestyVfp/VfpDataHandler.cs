/*
 * Writes to and reads from Majesty VFP tables for order planning. It updates an order's priority
 * zone with a new change stamp and inserts reminder rows into PRODMELD. It also counts date
 * changes of an order position and ranks alternative external and internal cost centres for an
 * Arbeitsgang by how often and how recently they were used. Writes issue VFP session SET commands
 * first. The ranking methods read over VfpDatabaseManager.PersistentConnection and merge rows per
 * cost centre before sorting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        public static void UpdateBetaufPriozone(ubBoBetauf betaufItem)
        {
            // When the version is unknown or its major part is below 36, nothing is written; the
            // item is only marked clean.
            if (MajestyVersion == null || MajestyVersion.FileMajorPart < 36)
            {
                betaufItem.isDirty = false;
                return;
            }
            using (DbCommand command = new VfpDatabaseManager().DBConnection.CreateCommand())
            {
                if (command.Connection.State != ConnectionState.Open && command.Connection.State != ConnectionState.Connecting)
                    command.Connection.Open();

                // Turns NULL handling off and opens tables shared for this session. If either
                // command fails, it is logged with its text and rethrown, so no update runs.
                command.CommandText = "SET NULL OFF";
                try
                {
                    command.ExecuteNonQuery();

                    command.CommandText = "SET EXCLUSIVE OFF";
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, command.CommandText);
                    throw;
                }

                // The TABLEVALID parameter is used only in the range 0 to 6; for example, 3 gives
                // SET TABLEVALIDATE TO 3, while -1 or 9 fall back to 7.
                int intTableValidate = 7;
                int TableValidateToTest = FirmParaManager.GetFirmParaWert1("TABLEVALID");
                if (TableValidateToTest >= 0 && TableValidateToTest < 7)
                    intTableValidate = TableValidateToTest;
                command.CommandText = string.Format("SET TABLEVALIDATE TO {0}", intTableValidate);
                command.ExecuteNonQuery();

                // Limits record lock attempts to one.
                command.CommandText = "SET REPROCESS TO 1";
                command.ExecuteNonQuery();

                string statementSql = "UPDATE BETAUF SET ";
                statementSql += "priozone= ?,";
                // The "?" is a positional OLE DB placeholder; the value added here fills it.
                AddParameter(command, "xPriozone", betaufItem.Priozone);

                string aendstamp;
                DateTime jetzt = System.DateTime.Now;
                // Adding 2415018.5 to the OLE date gives the Julian day number. The stamp is that
                // number times 100000 plus the seconds since midnight, so day 2460000 at noon
                // gives 246000043200.
                double sintage = Math.Round(jetzt.ToOADate() + 2415018.5, 0);
                double ganzetagsekunden = double.Parse(sintage.ToString()) * 100000;
                double seksekunden = Math.Round((System.DateTime.Now - System.DateTime.Today).TotalSeconds);
                var calcValue = ganzetagsekunden + double.Parse(seksekunden.ToString());
                aendstamp = calcValue.ToString();

                statementSql += string.Format("aendstamp = '{0}'", aendstamp);

                statementSql += string.Format(" WHERE betaufnr = {0}", betaufItem.Betaufnr);
                command.CommandText = statementSql;
                // An update failure is only logged, not rethrown, and the connection is closed
                // either way.
                try
                {
                    if (command.Connection.State != ConnectionState.Open && command.Connection.State != ConnectionState.Connecting)
                        command.Connection.Open();
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, command.CommandText);
                }
                command.Connection.Close();
            }
        }

        public static void CreateProdmeldEntry(ubBoReminder xReminderItem)
        {
            // -1 means no free sequence number could be drawn, so no row is inserted.
            int lfdnr = NaechsteFreieNummerholen("PRODMELD", true);
            if (lfdnr == -1)
                return;

            QueryManager queryManager = new QueryManager();

            string query_neu = "";
            query_neu += "INSERT INTO PRODMELD (lfdnr, typ, belegnr, posnr, artnr, artsuch, erstelldat, erstelluhr, bemerk, meldedat, meldeuhr, muser, status, neu_datum, neu_user, aend_datum, aend_user) VALUES (";
            query_neu += string.Format("{0}, ", lfdnr);
            query_neu += string.Format("'{0}', ", "BA");
            query_neu += string.Format("{0}, ", xReminderItem.BetaufItem.Betaufnr);
            query_neu += string.Format("{0}, ", 0);
            query_neu += string.Format("'{0}', ", MaskVfpStringLiteral(xReminderItem.ArtikelItem.Artnr));
            query_neu += string.Format("'{0}', ", MaskVfpStringLiteral(xReminderItem.ArtikelItem.Matchcode));
            // VFP date literals are written in braces as month/day/four-digit year.
            query_neu += string.Format("{0}, ", string.Format("{{{0}/{1}/{2}}}", DateTime.Now.Month.ToString("D2"), DateTime.Now.Day.ToString("D2"), DateTime.Now.Year.ToString("D4")));
            // Hour and minute are not padded, so 9:05 is stored as "9:5".
            query_neu += string.Format("'{0}', ", string.Format("{0}:{1}", DateTime.Now.Hour, DateTime.Now.Minute));
            // Bemerkung must be non-null here, because MaskVfpStringLiteral returns null for null
            // and Replace would then throw. Line breaks are split out as CHR(13) and CHR(10) so
            // that the literal stays on one line.
            string bemerk = MaskVfpStringLiteral(xReminderItem.Bemerkung).Replace("\r", "'+CHR(13)+'").Replace("\n", "'+CHR(10)+'");
            query_neu += string.Format("'{0}', ", bemerk);
            query_neu += string.Format("{0}, ", string.Format("{{{0}/{1}/{2}}}", xReminderItem.MeldeDatum.Month.ToString("D2"), xReminderItem.MeldeDatum.Day.ToString("D2"), xReminderItem.MeldeDatum.Year.ToString("D4")));
            query_neu += string.Format("'{0}', ", "");
            query_neu += string.Format("'{0}', ", MaskVfpStringLiteral(xReminderItem.MeldeUser));
            query_neu += string.Format("{0}, ", 0);
            // The value already includes its quotes, and the whole literal is cut to 40
            // characters.
            var user = string.Format("'{0} # LT.Net'", Environment.UserName);
            if (user.Length > 40)
                user = user.Substring(0, 40);
            // DATE() is evaluated by VFP, so the creation and change dates come from the data
            // source.
            query_neu += string.Format("{0}, ", "DATE()");
            query_neu += string.Format("{0}, ", user);
            query_neu += string.Format("{0} ,", "DATE()");
            query_neu += string.Format("{0} )", user);

            queryManager.ExecuteNonQuery("SET NULL OFF");
            queryManager.ExecuteNonQuery(query_neu);
        }


        /// <summary>
        /// Never returns null: a null field, unset or set to null, reads as an empty string.
        /// </summary>
        public static string AendstampBereiche
        {
            get
            {
                if (_AendstampBereiche == null)
                    _AendstampBereiche = string.Empty;
                return _AendstampBereiche;
            }
            set
            {
                _AendstampBereiche = value;
            }
        }

        public static int LoadAnzahlTerminaenderungenFuerAuftragsposition(int xAufnr, int xAufposnr)
        {
            int Anzahl = 0;
            var queryManager = new QueryManager();
            // Uses the same STR() key as ANABMELD; order 1234 and position 5 give "    1234   5".
            string query = "SELECT COUNT(*) as 'TERMAENDERUNGEN' FROM TERMAEND WHERE STR(aufnr,8,0)+STR(aufposnr,4,0) = '" + xAufnr.ToString().PadLeft(8) + xAufposnr.ToString().PadLeft(4) + "'";
            using (DataTable

                dataTableQueryResult = queryManager.GetDatatableByQuery(query))
            {
                // COUNT yields one row; if no row comes back, 0 is returned.
                foreach (DataRow reader in dataTableQueryResult.Rows)
                {
                    Anzahl = int.Parse(reader["TERMAENDERUNGEN"].ToString());
                }
            }
            return Anzahl;
        }

        public static List<ubBoAlternativeKostenstelle> GetAlternativeExterneKostenstellen(ubBoArbeitsgang xRefArbgang)
        {
            List<ubBoAlternativeKostenstelle> alternativeKst = new List<ubBoAlternativeKostenstelle>();

            string query = "SELECT bemeld.liefnr, bemeld.liefsuch, bemeld.datum, liefst.kostst FROM BEMELD INNER JOIN LIEFST ON liefst.liefnr == bemeld.liefnr WHERE bemeld.artnr = '"
                + MaskVfpStringLiteral(xRefArbgang.BetaufItem.ArtikelItem.Artnr) + "' AND bemeld.arbgangnr = '" + MaskVfpStringLiteral(xRefArbgang.ArbgangNr) + "'";

            var queryManager = new QueryManager();
            using (DataTable

                dataTableQueryResult = queryManager.GetDatatableByQueryOpenedDB(query, false, VfpDatabaseManager.PersistentConnection))
            {
                foreach (DataRow reader in dataTableQueryResult.Rows)
                {
                    // Rows whose cost centre is not in the cache are skipped.
                    var kst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == reader["kostst"].ToString().Trim());

                    if (kst != null)
                    {
                        // Rows are merged per cost centre. The first row creates the entry, and
                        // each row adds one use and raises LetzteFertigung to the latest date. For
                        // example, rows A (earlier), A (later) and B give A with 2 uses and the
                        // later date, and B with 1 use. An unparseable date counts as
                        // DateTime.MinValue.
                        var altKst = alternativeKst.FirstOrDefault(xF => xF.KoststItem.KoststID == reader["kostst"].ToString().Trim());

                        if (altKst == null)
                        {
                            altKst = new ubBoAlternativeKostenstelle
                            {
                                KoststItem = kst,
                            };
                            DateTime datum;
                            DateTime.TryParse(reader["datum"].ToString().Trim(), out datum);
                            altKst.LetzteFertigung = datum;
                            alternativeKst.Add(altKst);
                        }
                        DateTime testDate;
                        DateTime.TryParse(reader["datum"].ToString().Trim(), out testDate);
                        if (testDate > altKst.LetzteFertigung)
                        {
                            altKst.LetzteFertigung = testDate;
                        }
                        altKst.AnzahlFertigungen++;
                    }
                }
            }

            // Most used first; ties go to the most recent date.
            return alternativeKst.OrderByDescending(xF=>xF.AnzahlFertigungen).ThenByDescending(xF=>xF.LetzteFertigung).ToList();
        }

        public static List<ubBoAlternativeKostenstelle> GetAlternativeInterneKostenstellen(ubBoArbeitsgang xRefArbgang)
        {
            List<ubBoAlternativeKostenstelle> alternativeKst = new List<ubBoAlternativeKostenstelle>();
            string query = "SELECT betapla.betaufnr, betapla.posnr, betapla.kostst, kostst.bezeich1, betapla.beg_datum, betapla.neu_datum FROM BETAUF INNER JOIN BETAPLA ON betapla.betaufnr = betauf.betaufnr LEFT JOIN kostst ON kostst.kostst = betapla.kostst WHERE betauf.artnr = '"
                + MaskVfpStringLiteral(xRefArbgang.BetaufItem.ArtikelItem.Artnr) + "' AND betapla.arbgangnr = '" + MaskVfpStringLiteral(xRefArbgang.ArbgangNr) + "'";

            var queryManager = new QueryManager();
            using (DataTable

                dataTableQueryResult = queryManager.GetDatatableByQueryOpenedDB(query, false, VfpDatabaseManager.PersistentConnection))
            {

                foreach (DataRow reader in dataTableQueryResult.Rows)
                {
                    // Skips only the row for this exact order and position; other positions of the
                    // same order still count.
                    if (int.Parse(reader["betaufnr"].ToString()) != xRefArbgang.BetaufItem.Betaufnr || int.Parse(reader["posnr"].ToString()) != xRefArbgang.Arbposnr)
                    {
                        if (reader["kostst"].ToString().Trim() != string.Empty)
                        {
                            var kst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == reader["kostst"].ToString().Trim());
                            // Only internal cost centres count: those not cached, or cached with
                            // no supplier and not a collective cost centre. Rows with a blank cost
                            // centre were already skipped.
                            if (kst == null || (kst.LieferantItem == null && !kst.IstSammelKostenstelle))
                            {
                                var altKst = alternativeKst.FirstOrDefault(xF => xF.KoststItem.KoststID == reader["kostst"].ToString().Trim());

                                if (altKst == null)
                                {
                                    altKst = new ubBoAlternativeKostenstelle();
                                    if (kst != null)
                                    {
                                        altKst.KoststItem = kst;
                                    }
                                    else
                                    {
                                        var newKst = new ubBoKostst
                                        {
                                            KoststID = reader["kostst"].ToString().Trim(),
                                            Bezeichnung1 = string.Empty,
                                            Bezeichnung2 = string.Empty,
                                            Bezeichnung3 = string.Empty,
                                            BezeichnungMem = string.Empty
                                        };

                                        altKst.KoststItem = newKst;
                                    }
                                    // When beg_datum is blank or matches the other listed value,
                                    // neu_datum is used instead.
                                    string datum = reader["beg_datum"].ToString().Trim();
                                    if (datum.In("", "30.12.1899 00:00:00"))
                                    {
                                        datum = reader["neu_datum"].ToString().Trim();
                                    }
                                    DateTime testDate;
                                    DateTime.TryParse(datum, out testDate);
                                    altKst.LetzteFertigung = testDate;
                                    alternativeKst.Add(altKst);
                                }
                                string dater = reader["beg_datum"].ToString().Trim();
                                if (dater.In("", "30.12.1899 00:00:00"))
                                {
                                    dater = reader["neu_datum"].ToString().Trim();
                                }
                                DateTime betDate;
                                DateTime.TryParse(dater, out betDate);
                                if (betDate > altKst.LetzteFertigung)
                                {
                                    altKst.LetzteFertigung = betDate;
                                }
                                // Each qualifying row, including the first, adds one use.
                                altKst.AnzahlFertigungen++;
                            }
                        }
                    }
                }
            }

            return alternativeKst.OrderByDescending(xF => xF.AnzahlFertigungen).ThenByDescending(xF => xF.LetzteFertigung).ToList();
        }
    }

}
