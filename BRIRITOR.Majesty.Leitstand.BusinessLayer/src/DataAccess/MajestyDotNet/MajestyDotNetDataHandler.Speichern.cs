/*
 * Writes scheduling and shop-floor data from business objects back into the MajestyDotNet
 * database, and provides small lookup helpers. Each write method opens a connection from
 * MajestyDotNetDatabaseManager, except that one method can reuse a connection passed in by the
 * caller. The methods run parameterized UPDATE or INSERT statements and catch exceptions, so
 * failed writes do not reach the caller. SetBetriebsdaten first maps integer states to state-row
 * IDs and then writes a booking plus a work-step update. SetCustomField2Database writes a single
 * custom-table value and links it to its parent row. AddCustomizedFields reads a whole custom
 * table back into objects' CustomFields and refreshes the field information held in
 * DataStoreManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
    public partial class MajestyDotNetDataHandler
    {
        /// <summary>
        /// Writes one column of the work step's tab_ArbeitsplanBA row, found by its ID.
        /// </summary>
        public static void SyncPlanungsstellvertretermitglied(ubBoArbeitsgang xRefArbgang, string xFieldname, Object newValue, SqlConnection xSqlConnection = null)
        {
            // Remembers whether the connection is created here, so only such a connection is
            // closed at the end. A connection passed in by the caller stays open for the caller.
            var cTempSqlConnection = xSqlConnection == null;
            if (xSqlConnection == null)
            {
                xSqlConnection = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection();
                xSqlConnection.Open();
            }
            // xFieldname becomes part of the statement text rather than a parameter, so it must be
            // an existing column name of tab_ArbeitsplanBA.
            var xSqlCommand = new SqlCommand($"UPDATE [tab_ArbeitsplanBA] SET {xFieldname} = @value WHERE id = @id");
            xSqlCommand.Parameters.AddWithValue("@value", newValue);
            xSqlCommand.Parameters.AddWithValue("@id", xRefArbgang.ID);
            xSqlCommand.Connection = xSqlConnection;
            // A passed-in connection must not already have a pending transaction, because
            // SqlConnection does not allow a second one to be started.
            var sqlTransaction = xSqlConnection.BeginTransaction("InsertUpdateArbgang");
            xSqlCommand.Transaction = sqlTransaction;
            try
            {
                xSqlCommand.ExecuteNonQuery();
                sqlTransaction.Commit();
            }
            catch (Exception)
            {
                // A failed update is rolled back, and errors from both the execute and the
                // rollback are discarded. The caller cannot tell whether the value was written.
                try
                {
                    sqlTransaction.Rollback();
                }
                catch (Exception)
                {
                }
            }

            if (cTempSqlConnection)
            {
                xSqlConnection.Close();
            }
        }

        /// <summary>
        /// Setzen eines Zustand für einen Arbeitsgang.
        /// Da der MDNet-Zustand als String vorliegt, wird in jedem Fall ein lokaler Dict anhand der Standardzustände ausgehend gefüllt.
        /// </summary>
        public static void SetBetriebsdaten(ubBoArbeitsgang xArbeitsgang, decimal xNeueGutmenge, decimal xNeuerAusschuss, ubEnumBdeVorgangDotNet xVorgang)
        {
            // Reads every state row, so that the integer state of the work step can be turned into
            // the ID of its state row.
            var xZustandQuery = new SqlCommand("SELECT [tab_Arbeitsgang_Zustand].[ID], [tab_Arbeitsgang_Zustand].[ZUSTAND] FROM [tab_Arbeitsgang_Zustand]");

            var cZustandDict = new Dictionary<int, Guid>();
            foreach (DataRow xRow in new QueryManagerDotNet().GetDatatableByDbCommand(xZustandQuery).Rows)
            {
                // Skips rows whose ID is not a Guid or whose ZUSTAND text is not an integer. When
                // several rows share a ZUSTAND, the first one read wins. For example, rows (G1,
                // "3") and (G2, "3") give 3 → G1.
                if (Guid.TryParse(xRow["ID"].ToString(), out Guid cMdnetZustandId) && int.TryParse(xRow["ZUSTAND"].ToString(), out int state))
                {
                    if (!cZustandDict.ContainsKey(state))
                    {
                        cZustandDict.Add(state, cMdnetZustandId);
                    }
                }
            }
            xZustandQuery.Dispose();

            // If the work step's current state has no matching row, the method returns before
            // writing anything: no booking is inserted and the work step is not updated.
            if(!cZustandDict.TryGetValue((int)xArbeitsgang.Zustand, out Guid cAktuellerZustandId))
            {
                return;
            }

            using (SqlConnection sqlConnection = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection())
            {
                sqlConnection.Open();
                using (SqlCommand sqlCommand = new SqlCommand("INSERT INTO [TAB_BETRIEBSDATENERFASSUNG] (ID, IDARBEITSPLANBA, IDBUCHUNGSSATZ, DATUM, VORGANG, ZUSTAND, IDPRODUKTIONSRESSOURCE, GUTMENGE, AUSSCHUSS, DATUMEDIT, DATUMNEU) VALUES(@id, @idarbeitsplanba, @idbuchungssatz, @datum, @vorgang, @zustand, @idproduktionsressource, @gutmenge, @ausschuss, @datumedit, @datumneu)", sqlConnection))
                {
                    // Every booking row gets a fresh Guid as its key.
                    sqlCommand.Parameters.AddWithValue("@id", Guid.NewGuid());
                    sqlCommand.Parameters.AddWithValue("@idarbeitsplanba", xArbeitsgang.ID);
                    sqlCommand.Parameters.AddWithValue("@idbuchungssatz", xArbeitsgang.BDEAktuelleBuchungssatzID);
                    // DateTime.Now is read separately for DATUM, DATUMEDIT and DATUMNEU, so the
                    // three values can differ by a few ticks.
                    sqlCommand.Parameters.AddWithValue("@datum", DateTime.Now);
                    sqlCommand.Parameters.AddWithValue("@vorgang", xVorgang);
                    sqlCommand.Parameters.AddWithValue("@zustand", xArbeitsgang.Zustand);
                    sqlCommand.Parameters.AddWithValue("@idproduktionsressource", xArbeitsgang.KoststItem.ID);
                    sqlCommand.Parameters.AddWithValue("@gutmenge", xNeueGutmenge);
                    sqlCommand.Parameters.AddWithValue("@ausschuss", xNeuerAusschuss);
                    sqlCommand.Parameters.AddWithValue("@datumedit", DateTime.Now);
                    sqlCommand.Parameters.AddWithValue("@datumneu", DateTime.Now);

                    // The insert runs in its own transaction, which is committed or rolled back
                    // before the work-step update starts.
                    SqlTransaction objsqltransaction = sqlConnection.BeginTransaction("InsertBetriebsdatenerfassung");
                    sqlCommand.Transaction = objsqltransaction;
                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                        objsqltransaction.Commit();
                    }
                    catch (Exception)
                    {
                        try
                        {
                            objsqltransaction.Rollback();
                        }
                        catch (Exception)
                        {

                        }
                    }

                    // This update runs whether or not the booking insert committed. It stores the
                    // state-row ID looked up above, together with a new edit time.
                    using (var xUpdateCommand = new SqlCommand("UPDATE [TAB_ARBEITSPLANBA] SET DATUMEDIT = @datumedit, IDBDEZUSTAND=@idbdezustand WHERE ID=@id", sqlConnection))
                    {
                        xUpdateCommand.Parameters.AddWithValue("@id", xArbeitsgang.ID);
                        xUpdateCommand.Parameters.AddWithValue("@idbdezustand", cAktuellerZustandId);
                        xUpdateCommand.Parameters.AddWithValue("@datumedit", DateTime.Now);

                        SqlTransaction xUpdateTransaction = sqlConnection.BeginTransaction("UpdateArbeitsplanBA");
                        xUpdateCommand.Transaction = xUpdateTransaction;
                        try
                        {
                            xUpdateCommand.ExecuteNonQuery();
                            xUpdateTransaction.Commit();
                        }
                        catch (Exception)
                        {
                            try
                            {
                                xUpdateTransaction.Rollback();
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
            }
        }
       
        public static void SetChangedBetaufMjDotNetList(List<ubBoBetauf> xBetaufList)
        {
            // One connection is shared by all orders in the list. Each UPDATE runs without an
            // explicit transaction, so it commits on its own.
            using (SqlConnection sqlConnection = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection())
            {
                sqlConnection.Open();
                foreach(ubBoBetauf xBetauf in xBetaufList)
                {
                    // Orders whose desired date is DateTime.MaxValue, or any date in year 9999,
                    // are treated as having no date and are left unchanged.
                    if (xBetauf.Wunschtermin == DateTime.MaxValue) continue;
                    if (xBetauf.Wunschtermin.Year == 9999) continue;

                    using (SqlCommand xSqlCommand = new SqlCommand("UPDATE [TAB_BETRIEBSAUFTRAG] SET [WUNSCHDATUMDATE]=@wunschtermin WHERE [ID]=@id", sqlConnection))
                    {
                        xSqlCommand.Parameters.AddWithValue("@id", xBetauf.ID);
                        xSqlCommand.Parameters.AddWithValue("@wunschtermin", xBetauf.Wunschtermin);
                        // A failing order is ignored, and the loop goes on with the next one.
                        try
                        {
                            xSqlCommand.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Derives a production order's start and end from the work steps in each item's
        /// ArbeitsgangListe and writes both dates to TAB_BETRIEBSAUFTRAG.
        /// </summary>
        public static void SetBetaufMjDotNetList(List<ubBoArbeitsgang> xArbgangList, IProgress<Tuple<int, int, int>> xProgress = null) {
            var xModelQuery = new QueryManagerDotNet();

            int i = 0;
            // iMax is the list size taken once at the start and sent with every progress report.
            int iMax = xArbgangList.Count;
            using (SqlConnection sqlConnection = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection())
            {
                sqlConnection.Open();
                foreach (ubBoArbeitsgang xArbeitsgang in xArbgangList)
                {
                    if (xProgress != null)
                    {
                        // Reports (1, index, total) before the item is processed. With 4 items,
                        // the reports are (1,0,4) through (1,3,4), and nothing is reported after
                        // the last item finishes.
                        xProgress.Report(new Tuple<int, int, int>(1, i, iMax));
                    }

                    var xLastArbeitsgang = xArbeitsgang;
                    // With more than one entry, the step with the latest EndeTermin decides the
                    // end. With zero or one entry, the item itself is used.
                    if (xArbeitsgang.ArbeitsgangListe.Count > 1)
                    {
                        xLastArbeitsgang = xArbeitsgang.ArbeitsgangListe.OrderByDescending(xF => xF.EndeTermin).ElementAt(0);
                    }

                    DateTime cEnde = xLastArbeitsgang.EndeTermin;

                    // Liegezeit is only taken into account when the last step has a nonzero
                    // Stueckzeit, Ruestzeit or Wbzeit. Then, if
                    // LiegezeitLetzterArbeitsgangTerminieren is false, Liegezeit is added. For
                    // example, EndeTermin 10:00 with a Liegezeit of 2h gives 12:00. If the setting
                    // is true, EndeTermin is kept.
                    if (xLastArbeitsgang.Stueckzeit != 0 || xLastArbeitsgang.Ruestzeit != 0 || xLastArbeitsgang.Wbzeit != 0)
                    {
                        cEnde = SettingsHelper.ExtSetting.ApsSettings.LiegezeitLetzterArbeitsgangTerminieren ? xLastArbeitsgang.EndeTermin : xLastArbeitsgang.EndeTermin.AddTicks(xLastArbeitsgang.Liegezeit.Ticks);
                    }

                    var xFirstArbeitsgang = xArbeitsgang;
                    if (xArbeitsgang.ArbeitsgangListe.Count > 1)
                    {
                        // The first step is also chosen by EndeTermin (the earliest), not by
                        // StartTermin.
                        xFirstArbeitsgang = xArbeitsgang.ArbeitsgangListe.OrderBy(xF => xF.EndeTermin).ElementAt(0);
                    }

                    // The start is moved back by the first step's Wartezeit. For example,
                    // StartTermin 08:00 with a Wartezeit of 30 min gives 07:30.
                    DateTime cStart = xFirstArbeitsgang.StartTermin.AddTicks(xFirstArbeitsgang.Wartezeit.Ticks * -1);
                    using (SqlCommand xSqlCommand = new SqlCommand("UPDATE [TAB_BETRIEBSAUFTRAG] SET [STARTTERMINDATE]=@starttermin, [ENDTERMINDATE]=@endtermin WHERE [ID]=@id", sqlConnection))
                    {
                        // The row is keyed by the order's ID. If several items belong to the same
                        // order, each one overwrites it, and the last item in the list wins.
                        xSqlCommand.Parameters.AddWithValue("@id", xArbeitsgang.BetaufItem.ID);
                        xSqlCommand.Parameters.AddWithValue("@starttermin", cStart);
                        xSqlCommand.Parameters.AddWithValue("@endtermin", cEnde);
                        try
                        {
                            xSqlCommand.ExecuteNonQuery();
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // The counter is only increased after the update, so the reported index is the
                    // number of items already finished.
                    i++;
                }
            }
        }

        /// <summary>
        /// xID is the ID of the custom row. Guid.Empty means no row exists yet, and in that case
        /// the new row's ID is passed back through xID.
        /// </summary>
        public static void SetCustomField2Database(string xTablename, string xParentTablename, string xProperty, object xValue, ref Guid xID, Guid xParentID)
        {
            string cParentTablename = xParentTablename;
            if (string.IsNullOrEmpty(cParentTablename))
            {
                // Without an explicit parent table, the parent name is the custom table name with
                // every "_cust_" replaced by "_". For example, "tab_cust_Artikel" gives
                // "tab_Artikel".
                cParentTablename = xTablename.Replace("_cust_", "_");
            }

            SqlConnection cConnection = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection();
            try
            {
                cConnection.Open();

                // An existing custom row is updated, and then the parent's DATUMEDIT is set to the
                // server time.
                if (xID != Guid.Empty)
                {
                    SqlCommand cSqlCommand = new SqlCommand($"UPDATE {xTablename} SET {xProperty} = @wert WHERE ID=@id", cConnection);
                    cSqlCommand.Parameters.AddWithValue("@wert", xValue);
                    cSqlCommand.Parameters.AddWithValue("@id", xID);
                    cSqlCommand.ExecuteNonQuery();
                    cSqlCommand.Dispose();

                    SqlCommand cUpdateTimestampCommand = new SqlCommand("UPDATE " + cParentTablename + " SET DATUMEDIT = GETDATE() WHERE ID = @refID ", cConnection);
                    cUpdateTimestampCommand.Parameters.AddWithValue("@refID", xParentID);
                    cUpdateTimestampCommand.ExecuteNonQuery();
                    cUpdateTimestampCommand.Dispose();
                }
                else
                {
                    // Otherwise a new custom row is inserted holding only its ID and this
                    // property. The parent row then gets IDCUSTOM pointing to it and a new
                    // DATUMEDIT.
                    var cNewID = Guid.NewGuid();
                    // The table and property names are concatenated into the statement, so they
                    // must be valid identifiers. Only the value and the IDs are parameters.
                    SqlCommand cSqlCommand = new SqlCommand("INSERT INTO " + xTablename + " (ID, " + xProperty + ") VALUES (@idcustom, @wert)", cConnection);
                    cSqlCommand.Parameters.AddWithValue("@idcustom", cNewID);
                    cSqlCommand.Parameters.AddWithValue("@wert", xValue);
                    cSqlCommand.ExecuteNonQuery();
                    cSqlCommand.Dispose();

                    SqlCommand cUpdateCommand = new SqlCommand("UPDATE " + cParentTablename + " SET IDCUSTOM = @idcustom,  DATUMEDIT = GETDATE() WHERE ID = @refID ", cConnection);
                    cUpdateCommand.Parameters.AddWithValue("@idcustom", cNewID);
                    cUpdateCommand.Parameters.AddWithValue("@refID", xParentID);
                    cUpdateCommand.ExecuteNonQuery();
                    cUpdateCommand.Dispose();
                    // xID is only changed after both statements succeed. If either one throws, the
                    // caller keeps Guid.Empty.
                    xID = cNewID;
                }
                // The change log is written for both paths. A null xValue throws here, and the
                // catch swallows it, but the writes already done remain because no transaction
                // wraps them.
                WriteChangeLog(cConnection, xTablename, xID, xValue.ToString(), xProperty);
            }
            catch (Exception)
            {

            }
            finally
            {
                // The connection is closed in every case, including after a caught exception.
                cConnection.Close();
            }
        }

        private static void AddCustomizedFields(string xTablename, System.Collections.IEnumerable xRefList)
        {
            // Only tables listed in _CustomizedTablesList are loaded, and any other name returns
            // at once.
            if (_CustomizedTablesList.IndexOf(xTablename) == -1)
            {
                return;
            }

            var cQuery = "SELECT * FROM [" + xTablename + "]";
            // xRefList's type must have a generic argument, for example List<T>. That argument is
            // recorded as ParentType in the field information.
            var cType = xRefList.GetType().GetGenericArguments()[0];

            // RefList to List for DowndcastType
            IList<ubBoBase> cRefList = xRefList as IList<ubBoBase> ?? xRefList.Cast<ubBoBase>().ToList();

            bool quit = false;
            Dictionary<Guid, ubBoBase> cTempDict = new Dictionary<Guid, ubBoBase>();
            try
            {
                // Objects with an empty IDCustom are left out. If two objects share an IDCustom,
                // ToDictionary throws and the method returns without loading anything.
                cTempDict = cRefList.Where(xF => xF.IDCustom != Guid.Empty).ToDictionary(xF => xF.IDCustom);
            }
            catch (Exception)
            {
                quit = true;
            }

            if (quit) return;

            var cRowCounter = 0;
            // Every row of the custom table is read, and each row is matched to an object through
            // its ID column.
            foreach (DataRow cRow in new QueryManagerDotNet().GetDatatableByQuery(cQuery).Rows)
            {
                Guid id;
                if (Guid.TryParse(cRow["ID"].ToString(), out id))
                {
                    // Dictionary lookup should be faster than FirstOrDefault with large datasets
                    if (cTempDict.TryGetValue(id, out ubBoBase cReference))
                    {
                        if (cReference != null)
                        {

                            var cCustomTemp = cReference.CustomFields;
                            // The field information for this table is replaced only when the first
                            // matching row is found. If no row matches, the previous information
                            // stays.
                            if(cRowCounter == 0)
                            {
                                DataStoreManager.CustomizedTableFieldInformations.RemoveAll(xF => xF.ParentTableName == xTablename);
                            }
                            // Every column, including ID, is copied into the object's CustomFields
                            // under the column name.
                            foreach (DataColumn curCell in cRow.Table.Columns)
                            {
                                if (cRowCounter == 0)
                                {
                                    // Write back Fieldinformations for consitent Tableeditfilter in UI
                                    var custTemp = new ubCustomizedTableFieldInfo
                                    {
                                        FieldName = curCell.ToString(),
                                        FieldType = curCell.DataType,
                                        ParentType = cType,
                                        ParentTableName = xTablename
                                    };
                                    DataStoreManager.CustomizedTableFieldInformations.Add(custTemp);
                                }
                                cCustomTemp.Add(curCell.ToString(), cRow[curCell.ToString()]);
                            }
                            // The counter only counts rows that matched an object, so the column
                            // list is built from the first matched row.
                            cRowCounter++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the article number is not in _ArtstDict.
        /// </summary>
        private static ubBoArtikel GetArtikel(string xArtnr)
        {
            _ = _ArtstDict.TryGetValue(xArtnr, out ubBoArtikel cArtst);
            return cArtst;
        }
        /// <summary>
        /// Returns null when the ID is not in _ArtstIDDict.
        /// </summary>
        private static ubBoArtikel GetArtikelByID(Guid xArtID)
        {
            _ = _ArtstIDDict.TryGetValue(xArtID, out ubBoArtikel cArtst);
            return cArtst;
        }

        /// <summary>
        /// Returns null when the order number is not in _BetaufDict.
        /// </summary>
        private static ubBoBetauf GetBetauf(int xBetaufnr)
        {
            _ = _BetaufDict.TryGetValue(xBetaufnr, out ubBoBetauf cBetauf);
            return cBetauf;
        }

        /// <summary>
        /// Builds a scenario named "UBSDEFAULT" with seven weekday entries, numbered 1 to 7. All of
        /// them share the same start and end.
        /// </summary>
        private static ubBoArbeitsgangstartszenario GetDefaultArbeitsgangstartszenario(TimeSpan xDefaultMinimal, TimeSpan xDefaultMaximal)
        {
            var cReturn = new ubBoArbeitsgangstartszenario()
            {
                Szenario = "UBSDEFAULT"
            };

            for (int i = 1; i <= 7; i++)
            {
                var cWochentag = new ArbeitsgangstartszenarioWochentag()
                {
                    Wochentag = i,
                    Start = xDefaultMinimal,
                    Ende = xDefaultMaximal
                };
                cReturn.ArbeitsgangstartszenarioWochentagListe.Add(cWochentag);
            }
            return cReturn;
        }

        private static BOTerminierungKalender GetKalender(Guid xID)
        {
            // Returns null when no calendar in DataStoreManager.KalenderList has this ID, and the
            // first match when several do.
            return DataStoreManager.KalenderList.FirstOrDefault(xF => xF.ID == xID);
        }
    }
}
