/*
 * Reads order, operation, calendar and shift rows from SQL Server tables into the business
 * objects. LoadBetauf reads the order and hands it to LoadArbgangList. Each operation gets a
 * calendar from LoadKalender, falling back to its resource's and then its resource group's
 * calendar. Every query runs through GetDatatableByQuery on MajestyDotNetDatabaseManager's
 * connection. The order ends up in DataStoreManager.Betauf, while LoadSchicht returns its list to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using BRIRITOR.Majesty.Leitstand.DataManager.MajestyDotNet;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Terminierung.DataManager.MajestyDotNet
{
    internal static class MajestyDotNetDataHandler
    {
        /// <summary>
        /// Always overwrites DataStoreManager.Betauf. With no matching row it becomes an empty
        /// BOBetriebsauftrag whose ArbgangList is null, and with several rows the last one's values
        /// win.
        /// </summary>
        public static void LoadBetauf(int xBetriebsauftragsnummer)
        {
            // The inner join drops orders whose IDARTIKEL has no tab_Artikel row, and ISNULL turns
            // a NULL PRODUKTIONSZEIT into 0 so the int.Parse below gets a number.
            string query = "SELECT tab_Betriebsauftrag.ID, tab_Betriebsauftrag.NUMMER, tab_Betriebsauftrag.MENGE, tab_Betriebsauftrag.RESTMENGE, tab_Betriebsauftrag.STARTTERMINDATE, tab_Betriebsauftrag.ENDTERMINDATE, isnull( tab_Artikel.PRODUKTIONSZEIT,0) as PRODUKTIONSZEIT FROM tab_Betriebsauftrag inner join tab_artikel On tab_Betriebsauftrag.IDARTIKEL = tab_Artikel.ID " +
                           $"WHERE tab_Betriebsauftrag.nummer = {xBetriebsauftragsnummer}";

            BOBetriebsauftrag loadedBetauf = new BOBetriebsauftrag();
            DataTable dt = GetDatatableByQuery(query);
            foreach (DataRow dr in dt.Rows)
            {
                // These Parse calls throw on empty or non-numeric text; a NULL column renders as
                // an empty string, so it aborts the load.
                loadedBetauf.Betaufnr = int.Parse(dr["NUMMER"].ToString().Trim());
                loadedBetauf.BetaufMenge = double.Parse(dr["MENGE"].ToString().Trim());
                loadedBetauf.Restmenge = double.Parse(dr["RESTMENGE"].ToString().Trim());
                loadedBetauf.DispoTage = int.Parse(dr["PRODUKTIONSZEIT"].ToString().Trim());
                DateTime startTermin;
                // Parsed with the current culture; an unreadable or NULL date becomes
                // DateTime.MinValue instead of stopping the load.
                if (!DateTime.TryParse(dr["STARTTERMINDATE"].ToString(), out startTermin))
                {
                    startTermin = new DateTime();
                }
                loadedBetauf.StartTermin = startTermin;
                DateTime endeTermin;
                if (!DateTime.TryParse(dr["ENDTERMINDATE"].ToString(), out endeTermin))
                {
                    endeTermin = new DateTime();
                }
                loadedBetauf.EndeTermin = endeTermin;

                // Operations are keyed by the order's ID column, not by NUMMER. Each operation
                // copies Restmenge from the passed order, so the quantities must be set before
                // this call.
                loadedBetauf.ArbgangList = LoadArbgangList(dr["ID"].ToString().Trim(), loadedBetauf);
            }

            DataStoreManager.Betauf = loadedBetauf;
        }

        /// <summary>
        /// Returns one BOSchicht per tab_Schicht row, or an empty list for an empty table. Each
        /// entry gets a freshly generated ID rather than the table's, and costs one extra pause
        /// query.
        /// </summary>
        public static List<BOSchicht> LoadSchicht()
        {
            var schichtList = new List<BOSchicht>();
            DataTable dt = GetDatatableByQuery("SELECT * FROM tab_Schicht");
            foreach (DataRow dr in dt.Rows)
            {
                var loadedSchicht = new BOSchicht();
                loadedSchicht.ID = Guid.NewGuid();
                loadedSchicht.Schichtnr = dr["KUERZEL"].ToString().Trim();
                loadedSchicht.SchichtBez = dr["BEZEICHNUNG"].ToString().Trim();
                loadedSchicht.Beginn = DateTime.Parse(dr["SCHICHTBEGINN"].ToString().Trim());
                loadedSchicht.Ende = DateTime.Parse(dr["SCHICHTENDE"].ToString().Trim());
                // i counts pause rows: the first three fill Pause1 to Pause3, and later ones are
                // dropped. Without an ORDER BY, which rows take the slots follows the database's
                // return order.
                int i = 0;
                DataTable pausenTable = GetDatatableByQuery("SELECT * FROM tab_Schichtpause WHERE IDSCHICHT = @IdSchicht",
                    new Dictionary<string, object> { { "@IdSchicht", dr["ID"].ToString().Trim() } });
                foreach (DataRow pausenRow in pausenTable.Rows)
                {
                    if (i == 0)
                    {
                        loadedSchicht.Pause1Beginn = pausenRow["PAUSEBEGINN"].ToString().Trim();
                        loadedSchicht.Pause1Ende = pausenRow["PAUSEENDE"].ToString().Trim();
                    }

                    if (i == 1)
                    {
                        loadedSchicht.Pause2Beginn = pausenRow["PAUSEBEGINN"].ToString().Trim();
                        loadedSchicht.Pause2Ende = pausenRow["PAUSEENDE"].ToString().Trim();
                    }

                    if (i == 2)
                    {
                        loadedSchicht.Pause3Beginn = pausenRow["PAUSEBEGINN"].ToString().Trim();
                        loadedSchicht.Pause3Ende = pausenRow["PAUSEENDE"].ToString().Trim();
                    }

                    i++;
                }

                schichtList.Add(loadedSchicht);
            }
            return schichtList;
        }

        /// <summary>
        /// Runs one command and copies the whole result into a new DataTable, so callers can walk
        /// its rows after the connection closes. Each name/value pair becomes a DbParameter.
        /// </summary>
        private static DataTable GetDatatableByQuery(string xCommandText, IDictionary<string, object> xParameters = null)
        {
            DataTable dt = new DataTable();

            // The connection is the manager's cached one and is disposed when this block ends; the
            // command is created here, not taken from the manager's cached command.
            using (DbConnection connection = MajestyDotNetDatabaseManager.MajestyDotNetDBConnection)
            using (DbCommand command = connection.CreateCommand())
            {
                // Opening a connection that is already open throws, hence the state check.
                if (command.Connection.State != ConnectionState.Open)
                    command.Connection.Open();

                command.CommandText = xCommandText;
                if (xParameters != null)
                {
                    foreach (var parameter in xParameters)
                    {
                        DbParameter dbParameter = command.CreateParameter();
                        dbParameter.ParameterName = parameter.Key;
                        // null becomes DBNull.Value so the value is sent as SQL NULL; SqlClient
                        // treats a plain null Value as a parameter that was not supplied.
                        dbParameter.Value = parameter.Value ?? DBNull.Value;
                        command.Parameters.Add(dbParameter);
                    }
                }
                dt.Load(command.ExecuteReader());
                connection.Close();
            }

            return dt;
        }

        /// <summary>
        /// Builds one BOArbeitsgang per tab_ArbeitsplanBA row of the order whose
        /// KAPAZITAETSPLANUNGAKTIV equals 'True', the text the interpolated {true} produces. Each
        /// kept row may cost several more queries to resolve its calendar.
        /// </summary>
        private static List<BOArbeitsgang> LoadArbgangList(string xBetriebsauftragsId, BOBetriebsauftrag xBetauf)
        {
            var arbgangList = new List<BOArbeitsgang>();
            string queryArbgang =
                $"SELECT ID, POSITIONSNUMMER, EINLEGEZEIT, STUECKZEIT, STUECKZEITPRO, AUFRUESTZEIT, ABRUESTZEIT, IDKALENDER, LIEGEZEIT, IDPRODUKTIONSRESSOURCE, IDPRODUKTIONSRESSOURCENGRUPPE, WIEDERBESCHAFFUNGSZEIT " +
                $" FROM tab_ArbeitsplanBA WHERE IDBETRIEBSAUFTRAG = @IdBetriebsauftrag AND KAPAZITAETSPLANUNGAKTIV = '{true}'";
            DataTable dtArbgang = GetDatatableByQuery(queryArbgang,
                new Dictionary<string, object> { { "@IdBetriebsauftrag", xBetriebsauftragsId } });

            foreach (DataRow drArbgang in dtArbgang.Rows)
            {
                // An empty POSITIONSNUMMER, NULL included, skips the row before int.Parse would
                // throw on it.
                if (drArbgang["POSITIONSNUMMER"].ToString() == string.Empty)
                    continue;
                var loadedArbgang = new BOArbeitsgang();
                loadedArbgang.ID = new Guid(drArbgang["ID"].ToString());
                loadedArbgang.Arbposnr = int.Parse(drArbgang["POSITIONSNUMMER"].ToString().Trim());
                loadedArbgang.Betauf = xBetauf;
                loadedArbgang.Einlegzeit = double.Parse(drArbgang["EINLEGEZEIT"].ToString().Trim());
                loadedArbgang.Stueckzeit = double.Parse(drArbgang["STUECKZEIT"].ToString().Trim());
                loadedArbgang.Stzeitpro = double.Parse(drArbgang["STUECKZEITPRO"].ToString().Trim());
                // The operation's own IDKALENDER comes first. LoadKalender returns null only for
                // an empty id, so the resource fallbacks below run only then, even when a
                // non-empty id matches no tab_Kalender row.
                loadedArbgang.Kalender = LoadKalender(drArbgang["IDKALENDER"].ToString().Trim());
                // LIEGEZEIT is whole hours: 36 becomes 1.12:00:00, while an empty or fractional
                // value makes int.Parse throw.
                loadedArbgang.Liegezeit = new TimeSpan(int.Parse(drArbgang["LIEGEZEIT"].ToString().Trim()), 0, 0);
                loadedArbgang.Restmenge = xBetauf.Restmenge;
                double ruestzeit;
                // Ruestzeit is AUFRUESTZEIT plus ABRUESTZEIT, and a value that does not parse
                // counts as 0: 1.5 and NULL give 1.5, while NULL and 2 give 2.
                if (double.TryParse(drArbgang["AUFRUESTZEIT"].ToString().Trim(), out ruestzeit))
                    loadedArbgang.Ruestzeit = ruestzeit;

                double abruestzeit;
                if (double.TryParse(drArbgang["ABRUESTZEIT"].ToString().Trim(), out abruestzeit))
                    loadedArbgang.Ruestzeit = loadedArbgang.Ruestzeit + abruestzeit;
                double wbzeit;
                if (double.TryParse(drArbgang["WIEDERBESCHAFFUNGSZEIT"].ToString().Trim(), out wbzeit))
                    loadedArbgang.Wbzeit = wbzeit;
                Guid idProdRessource;
                // TryParse leaves Guid.Empty for NULL or malformed ids, which the checks below
                // treat as no id.
                Guid.TryParse(drArbgang["IDPRODUKTIONSRESSOURCE"].ToString(), out idProdRessource);
                Guid idProdRessourceGruppe;
                Guid.TryParse(drArbgang["IDPRODUKTIONSRESSOURCENGRUPPE"].ToString(), out idProdRessourceGruppe);
                // The resource is tried before the group. The group is asked only when the
                // resource row's IDKALENDER is empty; an unknown resource id yields an empty,
                // non-null BOKalkopf and ends the fallback.
                if (loadedArbgang.Kalender == null && idProdRessource != Guid.Empty)
                    loadedArbgang.Kalender = LoadKalenderFromRessource(idProdRessource, false);
                if (loadedArbgang.Kalender == null && idProdRessourceGruppe != Guid.Empty)
                    loadedArbgang.Kalender = LoadKalenderFromRessource(idProdRessourceGruppe, true);

                arbgangList.Add(loadedArbgang);
            }

            return arbgangList;
        }

        /// <summary>
        /// Returns null only for an empty or null id. If no tab_Kalender row matches, it returns a
        /// BOKalkopf with null fields, and each matching row triggers one LoadKalenderPos query.
        /// </summary>
        private static BOKalkopf LoadKalender(string xIdKalender)
        {
            if (string.IsNullOrEmpty(xIdKalender))
                return null;
            var loadedKalender = new BOKalkopf();
            string queryKalender = "SELECT KUERZEL, BEZEICHNUNG FROM tab_Kalender WHERE ID = @IdKalender";
            DataTable dtKalender = GetDatatableByQuery(queryKalender,
                new Dictionary<string, object> { { "@IdKalender", xIdKalender } });
            foreach (DataRow drKalender in dtKalender.Rows)
            {
                loadedKalender.KalenderName = drKalender["KUERZEL"].ToString().Trim();
                loadedKalender.KalenderBezeich = drKalender["BEZEICHNUNG"].ToString().Trim();
                loadedKalender.KalenderPos = LoadKalenderPos(xIdKalender);
            }
            return loadedKalender;
        }

        /// <summary>
        /// xGruppe selects tab_ProduktionsRessourcengruppe instead of tab_ProduktionsRessourcen.
        /// Without a matching row the result is an empty, non-null BOKalkopf; otherwise it is
        /// LoadKalender's result for the last row's IDKALENDER.
        /// </summary>
        private static BOKalkopf LoadKalenderFromRessource(Guid xIdRessource, bool xGruppe)
        {
            if (xIdRessource == Guid.Empty)
                return null;
            var loadedKalender = new BOKalkopf();
            string query = !xGruppe
                ? "SELECT IDKALENDER FROM tab_ProduktionsRessourcen WHERE ID = @IdRessource"
                : "SELECT IDKALENDER FROM tab_ProduktionsRessourcengruppe WHERE ID = @IdRessource";
            DataTable dt = GetDatatableByQuery(query,
                new Dictionary<string, object> { { "@IdRessource", xIdRessource.ToString() } });
            foreach (DataRow dr in dt.Rows)
            {
                loadedKalender = LoadKalender(dr["IDKALENDER"].ToString().Trim());
            }
            return loadedKalender;
        }

        /// <summary>
        /// Turns each position, sorted by DATUM, into a BOKalpos. The shift start time is shared
        /// across the loop, so a row without a usable IDSCHICHT reuses the last earlier row's start
        /// time, or adds nothing if there was none.
        /// </summary>
        private static List<BOKalpos> LoadKalenderPos(string xIdKalender)
        {
            var kalPosList = new List<BOKalpos>();
            var loadedSchicht = new BOSchicht();
            TimeSpan beginnFromSchicht = new TimeSpan();
            // The LEFT JOIN keeps positions without a shift; their tab_Schicht columns come back
            // NULL.
            string queryKalenderpos = "SELECT tab_Kalenderposition.IDSCHICHT, tab_Kalenderposition.ID, tab_Kalenderposition.DATUM, tab_Kalenderposition.KAPAZITAET, tab_Schicht.KUERZEL, " +
                                      " tab_Schicht.BEZEICHNUNG, " +
                                      " tab_Schicht.SCHICHTBEGINN, " +
                                      " tab_Schicht.SCHICHTENDE " +
                                      " FROM tab_Kalenderposition LEFT JOIN tab_Schicht ON tab_Schicht.ID = tab_Kalenderposition.IDSCHICHT" +
                                      " WHERE tab_Kalenderposition.IDKALENDER = @IdKalender ORDER BY DATUM";

            DataTable dtKalenderpos = GetDatatableByQuery(queryKalenderpos,
                new Dictionary<string, object> { { "@IdKalender", xIdKalender } });
            foreach (DataRow drKalenderpos in dtKalenderpos.Rows)
            {
                if (drKalenderpos["IDSCHICHT"].ToString().Trim() != string.Empty)
                {
                    // Malformed IDSCHICHT text is swallowed and leaves Guid.Empty, so that row is
                    // treated like one without a shift.
                    Guid id = new Guid();
                    try
                    {
                        id = new Guid(drKalenderpos["IDSCHICHT"].ToString().Trim());
                    }
                    catch (Exception)
                    {
                    }

                    if (id != Guid.Empty)
                    {
                        loadedSchicht.ID = new Guid(drKalenderpos["IDSCHICHT"].ToString().Trim());
                        loadedSchicht.Schichtnr = drKalenderpos["KUERZEL"].ToString().Trim();
                        loadedSchicht.SchichtBez = drKalenderpos["BEZEICHNUNG"].ToString().Trim();
                        // Throws if a referenced shift has a NULL or unreadable time; only the
                        // time of day of SCHICHTBEGINN is used further.
                        loadedSchicht.Beginn = DateTime.Parse(drKalenderpos["SCHICHTBEGINN"].ToString().Trim());
                        loadedSchicht.Ende = DateTime.Parse(drKalenderpos["SCHICHTENDE"].ToString().Trim());
                        beginnFromSchicht = loadedSchicht.Beginn.TimeOfDay;
                    }
                }

                var loadedKalPos = new BOKalpos();

                loadedKalPos.ID = Guid.NewGuid();
                loadedKalPos.KalenderID = new Guid(drKalenderpos["ID"].ToString().Trim());
                // Example: DATUM at midnight, a shift starting 06:00 and KAPAZITAET 7.5 give
                // Beginn 06:00 and Ende 13:30 the same day.
                loadedKalPos.Beginn =
                    DateTime.Parse(drKalenderpos["DATUM"].ToString().Trim()).AddTicks(beginnFromSchicht.Ticks);
                // Parsed without Trim; a NULL KAPAZITAET renders as empty text and throws here.
                loadedKalPos.Kapazitaet = double.Parse(drKalenderpos["KAPAZITAET"].ToString());
                loadedKalPos.Ende = loadedKalPos.Beginn.AddHours(loadedKalPos.Kapazitaet);

                kalPosList.Add(loadedKalPos);
            }

            return kalPosList;
        }
    }
}
