/*
 * Reads article master data, work-step states, production history per article and open order
 * positions from SQL Server, and turns each result row into business objects. Every query goes
 * through a new QueryManagerDotNet, either as a parameterized SqlCommand or as a formatted query
 * string. Each row is converted field by field, with trimming and TryParse fallbacks. LoadArtikel
 * fills the static article list and two lookup dictionaries. LoadAufpo resolves each position's
 * article through GetArtikel, the same lookup LoadArtikel calls before filling its number
 * dictionary. The article, history and position loaders finish by handing their whole list to
 * AddCustomizedFields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
    public partial class MajestyDotNetDataHandler
    {
        #region DatenbankabfragenFunktionen

        /// <summary>
        /// Returns true when sys.columns joined to sys.tables yields at least one row for the
        /// column and table name. The loop sets the flag on each row without breaking, so one match
        /// and many matches give the same result. A null name is sent as DBNull, and under the
        /// default ANSI null setting "= NULL" matches nothing, so the result is false.
        /// </summary>
        private static bool CheckColumnExists(string xTableName, string xColumName)
        {
            const string xSql = "SELECT t.name as TabName, c.name as ColName FROM sys.columns c INNER JOIN sys.tables t on c.object_id = t.object_id WHERE c.name = @columnName AND t.name = @tableName";

            SqlCommand sqlsame = new SqlCommand(xSql);
            sqlsame.Parameters.AddWithValue("@columnName", (object)xColumName ?? DBNull.Value);
            sqlsame.Parameters.AddWithValue("@tableName", (object)xTableName ?? DBNull.Value);
            bool retVal = false;
            foreach (DataRow idr in (new QueryManagerDotNet()).GetDatatableByDbCommand(sqlsame).Rows)
            {
                retVal = true;
            }

            sqlsame.Dispose();

            return retVal;
        }

        /// <summary>
        /// Same catalog lookup as CheckColumnExists, but for a table name alone. The loop stops at
        /// the first row because one match settles the answer.
        /// </summary>
        private static bool CheckTableExists(string xTableName)
        {
            const string xSql = "SELECT name FROM sys.tables WHERE name = @tableName";

            SqlCommand sqlsame = new SqlCommand(xSql);
            sqlsame.Parameters.AddWithValue("@tableName", (object)xTableName ?? DBNull.Value);
            bool retVal = false;
            foreach (DataRow idr in (new QueryManagerDotNet()).GetDatatableByDbCommand(sqlsame).Rows)
            {
                retVal = true;
                break;
            }

            sqlsame.Dispose();
            return retVal;
        }

        /// <summary>
        /// Rebuilds the static article caches on every call. The list receives every row, while the
        /// number and ID dictionaries receive an entry only when the lookup for that key returns
        /// null. Descriptions come from the tab_artikelbezeichnung row in the default language. The
        /// left join keeps articles without such a row, and their description fields become empty
        /// strings because DBNull.ToString() returns an empty string.
        /// </summary>
        public static List<ubBoArtikel> LoadArtikel()
        {
            // Both drawing subqueries take TOP 1 without ORDER BY. For an article with several
            // drawings, the server decides which row supplies the index and which supplies the
            // number.
            const string xSql = "SELECT tab_Artikel.NUMMER, tab_Artikel.SUCHBEGRIFF, tab_artikelbezeichnung.BEZEICHNUNG1, tab_artikelbezeichnung.BEZEICHNUNG2, tab_artikelbezeichnung.BEZEICHNUNG3, tab_artikelbezeichnung.BEZEICHNUNGT, tab_Mengeneinheit.kuerzel AS 'MEINHEIT', tab_Artikel.ID, [tab_Artikel].[LAGERMODUS], [tab_Artikel].[IDCUSTOM], tab_Artikel.Katalogseite, (SELECT TOP 1 ZEICHNUNGSINDEX FROM [tab_Artikelzeichnung] WHERE [IDARTIKEL] = [tab_Artikel].[ID]) AS 'ZEICHNUNGSINDEX', (SELECT TOP 1 ZEICHNUNGSNUMMER FROM [tab_Artikelzeichnung] WHERE [IDARTIKEL] = [tab_Artikel].[ID]) AS 'ZEICHNUNGSNUMMER' FROM [tab_Artikel] LEFT JOIN [tab_artikelbezeichnung] ON [tab_artikelbezeichnung].[IDARTIKEL] = [tab_Artikel].[ID] AND [tab_artikelbezeichnung].[IDSPRACHE] = @sprache LEFT JOIN [tab_Mengeneinheit] ON [tab_Mengeneinheit].[ID] = [tab_Artikel].[IDMENGENEINHEIT]";

            SqlCommand sqlselect = new SqlCommand(xSql);
            // The language filter is passed as the string form of DefaultSprachKennzeichen.
            sqlselect.Parameters.AddWithValue("@sprache", DataStoreManager.DefaultSprachKennzeichen.ToString());

            // The caches are replaced with new instances rather than cleared, so a caller still
            // holding the previous list keeps the previous objects.
            _Artst = new List<ubBoArtikel>();
            _ArtstDict = new Dictionary<string, ubBoArtikel>();
            _ArtstIDDict = new Dictionary<Guid, ubBoArtikel>();

            foreach (DataRow idr in (new QueryManagerDotNet()).GetDatatableByDbCommand(sqlselect).Rows)
            {
                // new Guid throws FormatException when ID is empty or malformed, and that aborts
                // the whole load. The other columns tolerate NULL because they go through
                // ToString().Trim(). Charakter is always set to an empty string here.
                ubBoArtikel newArtst = new ubBoArtikel
                {
                    ID = new Guid(idr["ID"].ToString().Trim()),
                    Bezeichnung1 = idr["BEZEICHNUNG1"].ToString().Trim(),
                    Bezeichnung2 = idr["BEZEICHNUNG2"].ToString().Trim(),
                    Bezeichnung3 = idr["BEZEICHNUNG3"].ToString().Trim(),
                    BezeichnungMem = idr["BEZEICHNUNGT"].ToString().Trim(),
                    Artnr = idr["NUMMER"].ToString().Trim(),
                    Matchcode = idr["SUCHBEGRIFF"].ToString().Trim(),
                    Mengeneinheit = idr["MEINHEIT"].ToString().Trim(),
                    Katseite = idr["KATALOGSEITE"].ToString().Trim(),
                    Charakter = String.Empty
                };

                // LAGERMODUS 2 gives Lagerpflicht true and 0 gives false. A NULL or non-numeric
                // value leaves the property at its default.
                Int32 lagidbynum;
                if (Int32.TryParse(idr["LAGERMODUS"].ToString().Trim(), out lagidbynum))
                {
                    newArtst.Lagerpflicht = lagidbynum > 0;
                }

                // Both drawing columns write Zeichnr, and the number is assigned after the index.
                // With index "B" and number "Z-100" the result is "Z-100"; with only an index, the
                // index stays.
                if (!String.IsNullOrEmpty(idr["ZEICHNUNGSINDEX"].ToString().Trim()))
                {
                    newArtst.Zeichnr = idr["ZEICHNUNGSINDEX"].ToString().Trim();
                }

                if (!String.IsNullOrEmpty(idr["ZEICHNUNGSNUMMER"].ToString().Trim()))
                {
                    newArtst.Zeichnr = idr["ZEICHNUNGSNUMMER"].ToString().Trim();
                }

                // IDCustom is set only when IDCUSTOM parses as a GUID.
                Guid testIdCustom;
                if (Guid.TryParse(idr["IDCUSTOM"].ToString().Trim(), out testIdCustom))
                {
                    newArtst.IDCustom = testIdCustom;
                }

                #region Add new Artst

                // These entries link the article to its tab_Artikel row and name tab_cust_Artikel,
                // the same table passed to AddCustomizedFields after the loop.
                newArtst.CustomFields.Add("PARENTID", newArtst.ID);
                newArtst.CustomFields.Add("PARENTTABLENAME", "tab_Artikel");
                newArtst.CustomFields.Add("TABLENAME", "tab_cust_Artikel");

                // Dictionary.Add throws ArgumentException on an existing key, so each dictionary
                // insert is guarded by the matching lookup returning null. The list itself takes
                // every row, duplicates included.
                _Artst.Add(newArtst);
                if (GetArtikel(newArtst.Artnr) == null)
                {
                    _ArtstDict.Add(newArtst.Artnr, newArtst);
                }

                if (GetArtikelByID(newArtst.ID) == null)
                {
                    _ArtstIDDict.Add(newArtst.ID, newArtst);
                }

                #endregion
            }

            #region Löse CustomFields des Artikels

            // Called once, after all rows are built, with the complete article list.
            AddCustomizedFields("tab_cust_Artikel", _Artst);

            #endregion

            sqlselect.Dispose();
            return _Artst;
        }

        /// <summary>
        /// Loads every work-step state as an ID plus an integer ZUSTAND. A row whose ID is not a
        /// GUID or whose ZUSTAND is not an integer is skipped instead of failing the load. Nothing
        /// is cached; each call returns a new list.
        /// </summary>
        public static List<ubBoZustand> LoadArbeitsgangZustandsliste()
        {
            const string xSql = "SELECT [tab_Arbeitsgang_Zustand].[ID], [tab_Arbeitsgang_Zustand].[ZUSTAND] FROM [tab_Arbeitsgang_Zustand]";

            SqlCommand sqlselect = new SqlCommand(xSql);

            List<ubBoZustand> retVal = new List<ubBoZustand>();

            foreach (DataRow idr in (new QueryManagerDotNet()).GetDatatableByDbCommand(sqlselect).Rows)
            {
                Guid itemId;
                int itemIndex;
                if (Guid.TryParse(idr["ID"].ToString(), out itemId) && Int32.TryParse(idr["ZUSTAND"].ToString(), out itemIndex))
                {
                    ubBoZustand newZustand = new ubBoZustand { ID = itemId, Zustand = itemIndex };
                    retVal.Add(newZustand);
                }
            }

            sqlselect.Dispose();

            return retVal;
        }

        /// <summary>
        /// Builds one history entry per capacity-planned work step (KAPAZITAETSPLANUNGAKTIV = 1) of
        /// every production order for the given article. xArtikel must not be null, since its ID is
        /// read at once. Each row triggers further queries for BDE data, child orders with their
        /// first bill-of-material line and tools, and completion batches. The number of round trips
        /// therefore grows with the number of steps.
        /// </summary>
        public static List<ubArtikelProdHistItem> LoadArtikelProduktionsHistorie(ubBoArtikel xArtikel)
        {
            // The WHERE condition on tab_Betriebsauftrag drops work steps that have no matching
            // order, so that left join acts like an inner join.
            const string xSql = "SELECT [tab_Betriebsauftrag].[NUMMER], [tab_ArbeitsplanBA].[ID] as 'ARBEITSPLANID', [tab_ArbeitsplanBA].[POSITIONSNUMMER], [tab_ArbeitsplanBA].[BEZEICHNUNG1], [tab_Betriebsauftrag].[MENGE], [tab_Betriebsauftrag].[STARTTERMINDATE], [tab_Betriebsauftrag].[ENDTERMINDATE], [tab_ArbeitsplanBA].[IDPRODUKTIONSRESSOURCE], [tab_Produktionsressourcen].[KUERZEL] as 'KOSTST', [tab_Produktionsressourcen].[BEZEICHNUNG1] as 'KOSTST_BEZEICHNUNG1', [tab_Produktionsressourcen].[BEZEICHNUNG2] as 'KOSTST_BEZEICHNUNG2', [tab_Produktionsressourcen].[BEZEICHNUNG3] as 'KOSTST_BEZEICHNUNG3', [tab_ArbeitsplanBA].[ABRUESTZEIT], [tab_ArbeitsplanBA].[AUFRUESTZEIT], [tab_ArbeitsplanBA].[STUECKZEIT], [tab_ArbeitsplanBA].[STUECKZEITPRO], [tab_Betriebsauftrag].[ID] AS 'IDBETRIEBSAUFTRAG', [tab_Betriebsauftrag].[IDCUSTOM], [tab_Betriebsauftrag].[DATUMFERTIGGEMELDET],[tab_ArbeitsplanBA].[DIVISOR], [tab_Artikel].[NUMMER] AS 'ARTIKELNUMMER', [tab_Artikelzeichnung].[ZEICHNUNGSINDEX] AS 'ZEICHNUNGSINDEX', [tab_Artikelzeichnung].[ZEICHNUNGSNUMMER] AS 'ZEICHNUNGSNUMMER' FROM [tab_ArbeitsplanBA] LEFT JOIN [tab_Betriebsauftrag] ON [tab_Betriebsauftrag].[ID] = [tab_ArbeitsplanBA].[IDBETRIEBSAUFTRAG] LEFT JOIN [tab_Artikel] ON [tab_Artikel].[ID] = [tab_Betriebsauftrag].[IDARTIKEL] LEFT JOIN [tab_Produktionsressourcen] ON [tab_Produktionsressourcen].[ID] = [tab_ArbeitsplanBA].[IDPRODUKTIONSRESSOURCE] LEFT JOIN [tab_Artikelzeichnung] ON [tab_Artikelzeichnung].[ID] = [tab_Betriebsauftrag].[IDARTIKELZEICHNUNG] WHERE [tab_Betriebsauftrag].[IDARTIKEL] = @artikelid AND [tab_ArbeitsplanBA].[KAPAZITAETSPLANUNGAKTIV] = 1";

            SqlCommand sqlselect = new SqlCommand(xSql);
            sqlselect.Parameters.AddWithValue("@artikelid", xArtikel.ID);

            List<ubArtikelProdHistItem> retVal = new List<ubArtikelProdHistItem>();

            foreach (DataRow idr in (new QueryManagerDotNet()).GetDatatableByDbCommand(sqlselect).Rows)
            {
                // Order number, position, quantity and the three time columns go through Parse. An
                // empty or NULL value in any of them throws FormatException and ends the whole
                // load. Bezeichnung1 holds the production resource's description, not the work
                // step's.
                ubArtikelProdHistItem newAphItem = new ubArtikelProdHistItem
                {
                    Betaufnr = Int32.Parse(idr["NUMMER"].ToString()),
                    Posnr = Int32.Parse(idr["POSITIONSNUMMER"].ToString()),
                    Bezeichnung1 = idr["KOSTST_BEZEICHNUNG1"].ToString().Trim(),
                    Gesmenge = Decimal.Parse(idr["MENGE"].ToString()),
                    Kostst = idr["KOSTST"].ToString().Trim(),
                    Ruestzeit = Decimal.Parse(idr["AUFRUESTZEIT"].ToString().Trim()),
                    Stueckzeit = Decimal.Parse(idr["STUECKZEIT"].ToString().Trim()),
                    StueckZeitPro = Decimal.Parse(idr["STUECKZEITPRO"].ToString().Trim()),
                    Artikelnummer = idr["ARTIKELNUMMER"].ToString().Trim()
                };

                // Divisor is set only when DIVISOR parses; otherwise it keeps its default.
                Decimal divisorBetriebsauftrag;
                if (Decimal.TryParse(idr["DIVISOR"].ToString(), out divisorBetriebsauftrag))
                {
                    newAphItem.Divisor = divisorBetriebsauftrag;
                }

                #region Berechne Start- und Endesdatum

                // A missing or unparsable date becomes DateTime.MinValue. MinValue stands for "no
                // date" here and in the BDE dates below.
                DateTime startDatumBetriedsAuftrag;
                if (!DateTime.TryParse(idr["STARTTERMINDATE"].ToString(), out startDatumBetriedsAuftrag))
                {
                    startDatumBetriedsAuftrag = DateTime.MinValue;
                }

                DateTime endDatumBetriedsAuftrag;
                if (!DateTime.TryParse(idr["ENDTERMINDATE"].ToString(), out endDatumBetriedsAuftrag))
                {
                    endDatumBetriedsAuftrag = DateTime.MinValue;
                }

                newAphItem.Startdatum = startDatumBetriedsAuftrag;
                newAphItem.Endedatum = endDatumBetriedsAuftrag;

                #endregion

                // Index and number come from the drawing linked to the order itself
                // (IDARTIKELZEICHNUNG), not from the article. Both are empty strings when no
                // drawing is linked.
                newAphItem.ZeichnungsindexBetriebsauftrag = idr["ZEICHNUNGSINDEX"].ToString().Trim();
                newAphItem.ZeichnungsnummerBetriebsauftrag = idr["ZEICHNUNGSNUMMER"].ToString().Trim();

                DateTime testDateFertiggemeldet;
                if (DateTime.TryParse(idr["DATUMFERTIGGEMELDET"].ToString(), out testDateFertiggemeldet))
                {
                    newAphItem.DatumBetriebsauftragFertiggemeldet = testDateFertiggemeldet;
                }

                Guid testIdCustom;
                if (Guid.TryParse(idr["IDCUSTOM"].ToString(), out testIdCustom))
                {
                    newAphItem.IDCustom = testIdCustom;
                }

                // These are assigned only inside the BDE block, when the work-step ID parses.
                // Otherwise Gutmenge, Ist_Stueckzeit and the BDE dates keep the item's defaults.
                decimal gutmenge;
                TimeSpan ist_stueckzeit;
                DateTime bgntmn;
                DateTime endtmn;

                #region BDE-Daten

                {
                    Guid arbeitsplanId;

                    if (Guid.TryParse(idr["ARBEITSPLANID"].ToString(), out arbeitsplanId))
                    {
                        gutmenge = 0;
                        ist_stueckzeit = TimeSpan.Zero;

                        List<ubBoBDEItem> bdeItems = GetBdeDaten(arbeitsplanId);
                        // Good quantity is summed over all BDE items of the step. Actual time adds
                        // BDEdauer only from logoff (BDEAbmeldung) items. For example, logoffs of
                        // 1:30 and 0:45 give an Ist_Stueckzeit of 2.25 hours after the TotalHours
                        // conversion below.
                        foreach (ubBoBDEItem iQ in bdeItems)
                        {
                            gutmenge = gutmenge + iQ.Gutmenge;

                            if (iQ.Vorgang == ubEnumBDEVorgang.BDEAbmeldung)
                            {
                                ist_stueckzeit = ist_stueckzeit + iQ.BDEdauer;
                            }
                        }

                        newAphItem.Gutmenge = gutmenge;
                        newAphItem.Ist_Stueckzeit = Convert.ToDecimal(ist_stueckzeit.TotalHours);

                        #region Ermmittle Anfangsdatum

                        // Min over an empty sequence of DateTime throws InvalidOperationException,
                        // so a step without any logon gets Beg_datum = MinValue through the catch.
                        // The Max for End_datum below works the same way when there is no logoff.
                        try
                        {
                            bgntmn = bdeItems.FindAll(xF => xF.Vorgang == ubEnumBDEVorgang.BDEAnmeldung).Min(xF => xF.Datum);
                        }
                        catch (Exception)
                        {
                            bgntmn = DateTime.MinValue;
                        }

                        newAphItem.Beg_datum = bgntmn;

                        #endregion

                        #region Ermmittle Endedatum

                        try
                        {
                            endtmn = bdeItems.FindAll(xF => xF.Vorgang == ubEnumBDEVorgang.BDEAbmeldung).Max(xF => xF.Datum);
                        }
                        catch (Exception)
                        {
                            endtmn = DateTime.MinValue;
                        }

                        newAphItem.End_datum = endtmn;

                        #endregion

                        // Repeats the earliest-logon calculation, but is set only when a logon
                        // exists. Without one, InitialeBdeAnmeldung keeps its default instead of
                        // being set to MinValue.
                        if (bdeItems.Any(xF => xF.Vorgang == ubEnumBDEVorgang.BDEAnmeldung))
                        {
                            newAphItem.InitialeBdeAnmeldung = bdeItems.FindAll(xF => xF.Vorgang == ubEnumBDEVorgang.BDEAnmeldung).Min(xF => xF.Datum);
                        }
                    }
                }

                #endregion

                #region Parameter vom untergeordneten Betriebsauftrag auswerten

                {
                    // One query manager serves all child-order lookups for this row.
                    QueryManagerDotNet qmdnet = new QueryManagerDotNet();

                    // Child orders are those whose IDHAUPTBETRIEBSAUFTRAG points to this row's
                    // order. The ID is inserted into the query text between quotes.
                    string sqlsame = string.Format("SELECT [tab_Betriebsauftrag].[ID], [tab_Betriebsauftrag].[NUMMER] FROM [tab_Betriebsauftrag] WHERE IDHAUPTBETRIEBSAUFTRAG = '{0}'", idr["IDBETRIEBSAUFTRAG"]);

                    // Every child row writes the same SpecialFieldsItem fields, and each field is
                    // set only when its data is present. With several children, each field ends up
                    // with the last value found for it.
                    foreach (DataRow idrn in qmdnet.GetDatatableByQuery(sqlsame).Rows)
                    {
                        int itemNumber;
                        if (Int32.TryParse(idrn["NUMMER"].ToString(), out itemNumber))
                        {
                            newAphItem.SpecialFieldsItem.UnterBetriebsauftragNummer = itemNumber;
                        }

                        Guid betriedsAuftragId;
                        if (Guid.TryParse(idrn["ID"].ToString(), out betriedsAuftragId))
                        {
                            // TOP 1 ordered by POSITIONSNUMMER picks the child's first
                            // bill-of-material line. Its quantity becomes the weight and its
                            // article number becomes the material dimension.
                            string sqlsame2 = "SELECT TOP 1 [tab_StuecklisteBA].[ID], [tab_StuecklisteBA].[MENGE], [tab_Artikel].[NUMMER] AS 'ARTIKEL_NUMMER', [tab_StuecklisteBA].[IDCUSTOM] FROM [tab_StuecklisteBA] ";
                            sqlsame2 = sqlsame2 + "LEFT JOIN [tab_Artikel] ON [tab_Artikel].[ID] = [tab_StuecklisteBA].[IDARTIKEL] ";
                            sqlsame2 = sqlsame2 + string.Format("WHERE [tab_StuecklisteBA].[IDBETRIEBSAUFTRAG] = '{0}' ORDER BY [tab_StuecklisteBA].[POSITIONSNUMMER]", betriedsAuftragId);

                            foreach (DataRow idrn2 in qmdnet.GetDatatableByQuery(sqlsame2).Rows)
                            {
                                decimal itemWeight;
                                if (Decimal.TryParse(idrn2["MENGE"].ToString(), out itemWeight))
                                {
                                    newAphItem.SpecialFieldsItem.UnterBetriebsauftragGewicht = itemWeight;
                                }

                                newAphItem.SpecialFieldsItem.UnterBetriebsauftragMaterialabmessung = idrn2["ARTIKEL_NUMMER"].ToString().Trim();

                                Guid testIddCustom;
                                if (Guid.TryParse(idrn2["IDCUSTOM"].ToString(), out testIddCustom))
                                {
                                    // Any exception from this custom-table lookup is swallowed,
                                    // leaving UnterBetriebsauftragShLh unchanged. A match is
                                    // formatted as light half over heavy half, so 12 and 15 give
                                    // "12 / 15".
                                    try
                                    {
                                        string sqlCustom = string.Format("SELECT [tab_cust_StuecklisteBA].[LEICHTEHAELFTE], [tab_cust_StuecklisteBA].[SCHWEREHAELFTE] FROM [tab_cust_StuecklisteBA] WHERE ID = '{0}'", testIddCustom);
                                        foreach (DataRow idrCustom in qmdnet.GetDatatableByQuery(sqlCustom).Rows)
                                        {
                                            newAphItem.SpecialFieldsItem.UnterBetriebsauftragShLh = String.Format("{0} / {1}", idrCustom["LEICHTEHAELFTE"], idrCustom["SCHWEREHAELFTE"]);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }

                        // TryParse leaves Guid.Empty when it fails, so the tool lookup is skipped
                        // exactly when the child ID did not parse.
                        if (betriedsAuftragId != Guid.Empty)
                        {
                            // Tools come from the child's first work step by POSITIONSNUMMER. With
                            // several tool rows, the last row's article number is kept.
                            string sqlsame3 = string.Format("SELECT TOP 1 [tab_ArbeitsplanBA].[ID] FROM [tab_ArbeitsplanBA] WHERE IDBETRIEBSAUFTRAG = '{0}' ORDER BY POSITIONSNUMMER", betriedsAuftragId);
                            foreach (DataRow idrn3 in qmdnet.GetDatatableByQuery(sqlsame3).Rows)
                            {
                                string sqlsame3b = "SELECT [tab_ArbeitsplanBA_Werkzeuge].[ID], [tab_Artikel].[NUMMER] FROM [tab_ArbeitsplanBA_Werkzeuge] ";
                                sqlsame3b = sqlsame3b + "LEFT JOIN [tab_Artikel] ON [tab_Artikel].[ID] = [tab_ArbeitsplanBA_Werkzeuge].[IDWERKZEUGARTIKEL] ";
                                sqlsame3b = sqlsame3b + string.Format("WHERE IDARBEITSPLANBA = '{0}'", idrn3["ID"]);

                                foreach (DataRow idrn3b in qmdnet.GetDatatableByQuery(sqlsame3b).Rows)
                                {
                                    newAphItem.SpecialFieldsItem.UnterBetriebsauftragWerkzeug = idrn3b["NUMMER"].ToString();
                                }
                            }
                        }
                    }

                    // Batch numbers come from stock bookings whose target (IDZIEL) is a completion
                    // report of this order. They are joined into a semicolon-terminated list, and
                    // a number is appended only when its text plus ";" is not already contained in
                    // the list. Bookings with batches 7, 7 and 9 give "7;9;".
                    Guid itemIdBetriebsauftrag;
                    if (Guid.TryParse(idr["IDBETRIEBSAUFTRAG"].ToString(), out itemIdBetriebsauftrag))
                    {
                        string unterAufpo = string.Empty;

                        QueryManagerDotNet qmdnetFertigmeldung = new QueryManagerDotNet();

                        string sqlFertigmeldung = string.Format("SELECT [tab_BetriebsauftragFertigmeldung].[ID] FROM [tab_BetriebsauftragFertigmeldung] WHERE IDBETRIEBSAUFTRAG = '{0}'", itemIdBetriebsauftrag);

                        foreach (DataRow idrn in qmdnetFertigmeldung.GetDatatableByQuery(sqlFertigmeldung).Rows)
                        {
                            string sqlsame1 = string.Format("SELECT [tab_Lagerbuchung].[CHARGENNUMMER] FROM [tab_Lagerbuchung] WHERE IDZIEL = '{0}'", idrn["ID"]);

                            foreach (DataRow idrn1 in qmdnetFertigmeldung.GetDatatableByQuery(sqlsame1).Rows)
                            {
                                if (!unterAufpo.Contains(string.Format("{0};", idrn1["CHARGENNUMMER"])))
                                {
                                    unterAufpo = unterAufpo + string.Format("{0};", idrn1["CHARGENNUMMER"]);
                                }
                            }
                        }

                        newAphItem.Fertigchargen = unterAufpo;
                    }
                }

                #endregion

                retVal.Add(newAphItem);
            }

            #region Löse CustomFields des Betriebsauftrags auf

            // Called once with the complete list. Unlike the article and position loaders, no
            // PARENTID or TABLENAME entries are added to the items before this call.
            AddCustomizedFields("tab_cust_Betriebsauftrag", retVal);

            #endregion

            sqlselect.Dispose();

            return retVal;
        }

        /// <summary>
        /// Loads open order positions (Restmenge &gt; 0), each joined with its order header,
        /// customer and article. BEREITGESTELLT is the sum of positive current stock in bookings
        /// targeted at the position. With xRefresh, only positions whose order header has a
        /// DATUMEDIT later than _TimeLastRefresh are returned. _TimeLastRefresh is read here but
        /// not updated.
        /// </summary>
        public static List<ubBoAufpo> LoadAufpo(bool xRefresh)
        {
            const string xSql = "SELECT [tab_Auftrag].[NUMMER] AS 'AUFNR', [tab_Auftrag].[LIEFERDATUMDATE] AS 'LIEFERDATUMKOPF', [tab_Auftragposition].[POSITIONSNUMMER], [tab_Auftragposition].[ID], [tab_Auftragposition].[LIEFERDATUMDATE], [tab_Auftragposition].[MENGE], [tab_Auftragposition].[RESTMENGE], [tab_Auftragposition].[WUNSCHDATUMDATE], [tab_Kunde].[NUMMER] AS 'KDNR', [tab_Artikel].[NUMMER] as 'ARTNR', [tab_Auftragposition].[IDBETRIEBSAUFTRAG], [tab_Auftrag].[AUFTRAGSART] as 'AUFTRAGSART', (SELECT SUM(tab_Lagerbuchung.[AKTUELLERBESTAND]) FROM tab_Lagerbuchung WHERE tab_Lagerbuchung.[IDZIEL] = [tab_Auftragposition].ID AND tab_Lagerbuchung.[AKTUELLERBESTAND] > 0) AS 'BEREITGESTELLT', [tab_Auftragposition].[IDCUSTOM] FROM [tab_Auftragposition] LEFT JOIN [tab_Auftrag] ON ([tab_Auftrag].[ID] = [tab_Auftragposition].[IDAUFTRAG]) LEFT JOIN [tab_Kunde] [tab_Kunde] ON ([tab_Kunde].[ID] = [tab_Auftrag].[IDKUNDE]) LEFT JOIN [tab_Artikel] ON ([tab_Artikel].[ID] = [tab_Auftragposition].[IDARTIKEL]) WHERE [tab_Auftragposition].[Restmenge] > 0";
            const string xSqlRefresh = " AND tab_Auftrag.DATUMEDIT > @datumEdit";

            SqlCommand sqlselect = new SqlCommand(xSql);

            if (xRefresh)
            {
                // Appending works because the base query ends with its WHERE condition. The added
                // filter compares the header's DATUMEDIT, not a field of the position.
                sqlselect.CommandText += xSqlRefresh;
                sqlselect.Parameters.AddWithValue("@datumEdit", _TimeLastRefresh);
            }

            List<ubBoAufpo> retVal = new List<ubBoAufpo>();

            foreach (DataRow idr in (new QueryManagerDotNet()).GetDatatableByDbCommand(sqlselect).Rows)
            {
                int itemNumber;
                Guid itemId;
                // A row whose order number is not an integer or whose ID is not a GUID is skipped.
                if (Int32.TryParse(idr["AUFNR"].ToString(), out itemNumber) && Guid.TryParse(idr["ID"].ToString(), out itemId))
                {
                    // Int32.Parse throws when POSITIONSNUMMER is empty, which ends the whole load.
                    int aufposNummer = Int32.Parse(idr["POSITIONSNUMMER"].ToString());
                    string kundenNummer = idr["KDNR"].ToString();

                    // The position's delivery date is used first. If it is missing, TryParse
                    // yields MinValue and the header's date is tried instead. If both fail,
                    // LieferDatum stays MinValue.
                    DateTime termin;
                    DateTime.TryParse(idr["LIEFERDATUMDATE"].ToString(), out termin);
                    if (termin == DateTime.MinValue)
                    {
                        DateTime.TryParse(idr["LIEFERDATUMKOPF"].ToString(), out termin);
                    }

                    // An unparsable wish date leaves MinValue, which ToShortDateString turns into
                    // that date's short text in the current culture rather than an empty string.
                    DateTime.TryParse(idr["WUNSCHDATUMDATE"].ToString(), out DateTime termin1);

                    // Order types 2 and 4 are swapped, and 3 becomes 5, before the cast to
                    // ubEnumAufart. Other values pass unchanged, so 4 gives 2 and 1 stays 1.
                    // Int32.Parse throws when AUFTRAGSART is NULL.
                    int auftragsArt = Int32.Parse(idr["AUFTRAGSART"].ToString());
                    if (auftragsArt == 2)
                    {
                        auftragsArt = 4;
                    }
                    else if (auftragsArt == 4)
                    {
                        auftragsArt = 2;
                    }
                    else if (auftragsArt == 3)
                    {
                        auftragsArt = 5;
                    }

                    // MENGE and RESTMENGE use Decimal.Parse, so a non-numeric value throws instead
                    // of skipping the row.
                    ubBoAufpo newAufpo = new ubBoAufpo
                    {
                        ID = itemId,
                        Aufnr = itemNumber,
                        Aufposnr = aufposNummer,
                        Kunde = GetKunde(kundenNummer),
                        LieferDatum = termin,
                        Menge = Decimal.Parse(idr["MENGE"].ToString()),
                        Restmenge = Decimal.Parse(idr["RESTMENGE"].ToString()),
                        WunschTermin = termin1.ToShortDateString(),
                        Aufart = (ubEnumAufart)auftragsArt
                    };

                    // A position is kept only if GetKunde returns a customer and GetArtikel
                    // returns an article for the trimmed number. Otherwise it is dropped without
                    // notice.
                    if (newAufpo.Kunde != null)
                    {
                        // new Guid throws on a malformed value, and the catch maps that to
                        // Guid.Empty. RefBetaufID is set only for a non-empty ID.
                        if (!String.IsNullOrEmpty(idr["IDBETRIEBSAUFTRAG"].ToString()))
                        {
                            Guid refId;
                            try
                            {
                                refId = new Guid(idr["IDBETRIEBSAUFTRAG"].ToString());
                            }
                            catch (Exception)
                            {
                                refId = Guid.Empty;
                            }

                            if (refId != Guid.Empty)
                            {
                                newAufpo.RefBetaufID = refId;
                            }
                        }

                        ubBoArtikel newArtikel = GetArtikel(idr["ARTNR"].ToString().Trim());
                        if (newArtikel != null)
                        {
                            newAufpo.ArtikelItem = newArtikel;

                            Guid testIdCustom;
                            if (Guid.TryParse(idr["IDCUSTOM"].ToString().Trim(), out testIdCustom))
                            {
                                newAufpo.IDCustom = testIdCustom;
                            }

                            // The subquery returns NULL when no booking has positive stock.
                            // TryParse then fails, and Ablager keeps its default.
                            decimal bereitgestellt;
                            if (Decimal.TryParse(idr["BEREITGESTELLT"].ToString(), out bereitgestellt))
                            {
                                newAufpo.Ablager = bereitgestellt;
                            }

                            #region Create new Aufpo

                            // These entries link the position to its tab_Auftragposition row and
                            // name tab_cust_Auftragposition, the same table passed to
                            // AddCustomizedFields after the loop.
                            newAufpo.CustomFields.Add("PARENTID", newAufpo.ID);
                            newAufpo.CustomFields.Add("PARENTTABLENAME", "tab_Auftragposition");
                            newAufpo.CustomFields.Add("TABLENAME", "tab_cust_Auftragposition");

                            retVal.Add(newAufpo);

                            #endregion
                        }
                    }
                }
            }

            #region Löse CustomFields auf

            // Called once, after the loop, with only the positions that passed the customer and
            // article checks.
            AddCustomizedFields("tab_cust_Auftragposition", retVal);

            #endregion

            sqlselect.Dispose();

            return retVal;
        }

        #endregion
    }
}
