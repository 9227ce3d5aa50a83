/*
 * Loads planning data from SQL Server into business objects: open production orders with their
 * linked customer order positions, their bill-of-material lines, alternative production resources,
 * the names of customized tables, and color codes for work step states. Each loader runs one query
 * through QueryManagerDotNet, walks the rows of the returned DataTable and skips or drops rows
 * whose key values are missing or cannot be resolved. The loaders share static state: _BetaufDict,
 * _BetstuliListe, _CustomizedTablesList, and _TimeLastRefresh, which limits refresh loads to rows
 * edited after it. They also read lists from DataStoreManager (customer order positions, order
 * types, stock, cost centres, loaded orders), so those lists must be filled before the matching
 * loader runs, and orders must be loaded before BOM lines so that GetBetauf can resolve them.
 * Order and BOM loads finish by passing their results to AddCustomizedFields, which uses the
 * CustomFields entries set on each object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;


namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
    public partial class MajestyDotNetDataHandler
    {
        #region Method-LoadBetauf

        /// <summary>
        /// Reads open production orders (status not FertigGemeldet, remaining quantity above zero,
        /// number above zero) and builds one ubBoBetauf per usable row. With xRefresh only rows
        /// edited since _TimeLastRefresh are read. The returned list holds just the orders read in
        /// this call, while _BetaufDict indexes them by order number.
        /// </summary>
        public static List<ubBoBetauf> LoadBetauf(bool xRefresh)
        {
            var vList = new List<ubBoBetauf>();

            // A full load starts a new order-number index. A refresh keeps the existing one so
            // that unchanged orders stay reachable, and creates it only if it was never set.
            if (!xRefresh || _BetaufDict == null)
                _BetaufDict = new Dictionary<long, ubBoBetauf>();

            var vCommand = new SqlCommand(@"SELECT [tab_Betriebsauftrag].[ID],
                                                   [tab_Betriebsauftrag].[IDCUSTOM],
                                                   [tab_Betriebsauftrag].[NUMMER], 
                                                   [tab_Betriebsauftrag].[STARTTERMINDATE],
                                                   [tab_Betriebsauftrag].[ENDTERMINDATE],	
                                                   [tab_Betriebsauftrag].[MENGE],
                                                   [tab_Betriebsauftrag].[RESTMENGE],
                                                   [tab_Artikel].[NUMMER] as 'ARTNR',	
                                                   [tab_Betriebsauftrag].[Status] as 'STATUS',
                                                   [tab_Betriebsauftrag].[IDBETRIEBSAUFTRAGKOMMISSION],
                                                   [tab_Betriebsauftrag].[DATUMMATERIALUMGEBUCHT],
                                                   [tab_Betriebsauftrag].[DATUMLAUFKARTEGEDRUCKT],
                                                   [tab_Betriebsauftrag].[DATUM],
                                                   [tab_Betriebsauftrag].[BEMERKUNG],
                                                   [tab_Betriebsauftrag].[PRODUKTIONSTEXT],
                                                   [tab_Betriebsauftrag].[WUNSCHDATUMDATE],
                                                   [tab_Betriebsauftrag].[BEZEICHNUNG1],
                                                   [tab_Betriebsauftrag].[BEZEICHNUNG2],
                                                   [tab_Betriebsauftrag].[BEZEICHNUNG3],
                                                   [tab_Betriebsauftrag].[BEZEICHNUNGT],
                                                   [tab_Betriebsauftragart].[SUCHBEGRIFF] AS 'BAART',
                                                   [tab_Kunde].[NUMMER] AS 'KDNR',
                                                   [HauptBetriebsauftrag].[NUMMER] AS 'NUMMERHAUPTBETRIEBSAUFTRAG' 
                                            FROM [tab_Betriebsauftrag]
                                            LEFT JOIN [tab_Artikel] ON ([tab_Artikel].[ID] = [tab_Betriebsauftrag].[IDARTIKEL])
                                            LEFT JOIN [tab_Kunde] ON ([tab_Kunde].[ID] = [tab_Artikel].[IDKUNDE])
                                            LEFT JOIN [tab_Betriebsauftrag] HauptBetriebsauftrag ON [HauptBetriebsauftrag].[ID] = [tab_Betriebsauftrag].[IDHAUPTBETRIEBSAUFTRAG]
                                            LEFT JOIN [tab_Betriebsauftragart] ON ([tab_Betriebsauftragart].[ID] = [tab_Betriebsauftrag].[IDBETRIEBSAUFTRAGART])
                                            WHERE [tab_Betriebsauftrag].[STATUS] != 'FertigGemeldet' 
                                            AND [tab_Betriebsauftrag].[RESTMENGE] > 0
                                            AND [tab_Betriebsauftrag].[NUMMER] > 0");

            if (xRefresh)
            {
                // Appended after the last WHERE condition, so it narrows the same filter. The
                // timestamp goes in as a parameter, not as SQL text.
                vCommand.CommandText += " AND tab_Betriebsauftrag.DATUMEDIT > @datumEdit";
                vCommand.Parameters.AddWithValue("@datumEdit", _TimeLastRefresh);
            }

            foreach (DataRow vReader in new QueryManagerDotNet().GetDatatableByDbCommand(vCommand).Rows)
                {
                // When the scheduling mode requires lead-time scheduling, rows lacking a start or
                // end date are dropped completely. In other modes they pass and get
                // DateTime.MinValue below.
                if (SettingsHelper.ExtSetting.GrobTerminierungsArt == ubEnumDlzTerminierungsart.MajestyDlzTerminierungNotwendig)
                {
                    if (vReader["STARTTERMINDATE"].ToString() == string.Empty ||
                        vReader["ENDTERMINDATE"].ToString() == string.Empty) continue;  
                }
                    
                    var vKommBetaufBoList = new List<ubBoBetaufKomm>();
                    int vBetaufnr;
                    // Rows whose NUMMER does not parse as an int after trimming are skipped
                    // silently.
                    if (int.TryParse(vReader["NUMMER"].ToString().Trim(), out vBetaufnr))
                    {
                        // Überprüfung von Datum
                        DateTime vStartDat = DateTime.MinValue;
                        DateTime vEndDat = DateTime.MinValue;

                        // Only the first ten characters of the date text are parsed, with midnight
                        // appended, so any time of day is discarded. Shorter or unparsable values
                        // leave DateTime.MinValue.
                        if (vReader["STARTTERMINDATE"].ToString().Trim().Length >= 10)
                        {
                            DateTime.TryParse(vReader["STARTTERMINDATE"].ToString().Trim().Substring(0, 10) + " 00:00:00", out vStartDat);
                        }
                        if (vReader["ENDTERMINDATE"].ToString().Trim().Length >= 10)
                        {
                            DateTime.TryParse(vReader["ENDTERMINDATE"].ToString().Trim().Substring(0, 10) + " 00:00:00", out vEndDat);
                        }

                        // Menge
                        var vMenge = double.Parse(vReader["MENGE"].ToString().Trim());
                        // Like MENGE, RESTMENGE uses double.Parse, so empty or non-numeric text
                        // throws instead of skipping the row.
                        var vRestMenge = double.Parse(vReader["RESTMENGE"].ToString().Trim());

                        // ArtNr.
                        var vArtNr = vReader["ARTNR"].ToString();

                        // new Guid throws if ID is not a GUID. The article is looked up by its
                        // trimmed number, and GetArtikel can return null, which is handled below.
                        var vBetaufBo = new ubBoBetauf
                        {
                            ID = new Guid(vReader["ID"].ToString().Trim()),      
                            Betaufnr = vBetaufnr,
                            StartDat = vStartDat,
                            EndeDat = vEndDat,
                            ArtikelItem = GetArtikel(vArtNr.Trim())
                        };

                        int vHauptBetaufNr;
                        // Set only when the self-join found a parent order. A null parent gives
                        // empty text, TryParse fails, and Hautpaufnr keeps its default.
                        if(int.TryParse(vReader["NUMMERHAUPTBETRIEBSAUFTRAG"].ToString(), out vHauptBetaufNr))
                        {
                            vBetaufBo.Hautpaufnr = vHauptBetaufNr;
                        }

                        // Orders whose article cannot be resolved are neither returned nor
                        // indexed. The descriptions come from the order's own BEZEICHNUNG columns
                        // and overwrite those on the article object that GetArtikel returned.
                        if (vBetaufBo.ArtikelItem != null)
                        {
                            vBetaufBo.ArtikelItem.Bezeichnung1 = vReader["BEZEICHNUNG1"].ToString().Trim();
                            vBetaufBo.ArtikelItem.Bezeichnung2 = vReader["BEZEICHNUNG2"].ToString().Trim();
                            vBetaufBo.ArtikelItem.Bezeichnung3 = vReader["BEZEICHNUNG3"].ToString().Trim();
                            vBetaufBo.ArtikelItem.BezeichnungMem = vReader["BEZEICHNUNGT"].ToString().Trim();

                            vBetaufBo.BetaufKommListe = new List<ubBoBetaufKomm>();

                            // Wraps each customer order position in DataStoreManager.AufpoList
                            // that references this order's ID, each with an empty ID. Positions
                            // loaded after this call are not linked.
                            foreach (var vAuftrag in DataStoreManager.AufpoList.FindAll(xF => xF.RefBetaufID == vBetaufBo.ID))
                            {
                                ubBoBetaufKomm vBetaufKommBo = new ubBoBetaufKomm(vBetaufBo.Betaufnr)
                                {
                                    ID = Guid.Empty,
                                    Auftrag = vAuftrag
                                };

                                vKommBetaufBoList.Add(vBetaufKommBo);
                            }

                            // Runs after BetaufKommListe has been reset to an empty list and
                            // before the sorted list below may replace it. On a full load this
                            // step is skipped.
                            if (xRefresh == true) // Am Anfang brauchen wir die noch nicht
                            {
                                AddAuftragsBAKommissionen(vBetaufBo);
                            }

                            // With at least one linked position, the list is ordered by ascending
                            // delivery date, so a position due earlier comes before one due later.
                            // With none, the empty list set above stays.
                            if (vKommBetaufBoList.Count >= 1)
                            {
                                List<ubBoBetaufKomm> vNewList = vKommBetaufBoList.OrderBy(x => x.Auftrag.LieferDatum).ToList();
                                vBetaufBo.BetaufKommListe = vNewList;
                            }

                            vBetaufBo.Menge = vMenge;
                            vBetaufBo.Restmenge = vRestMenge;
                            // Stays false unless DATUMLAUFKARTEGEDRUCKT below holds a real date.
                            vBetaufBo.Gedruckt = false;

                            vBetaufBo.BAStatus = vReader["STATUS"].ToString().Trim();

                            // Drawing number and index come from the article. Null values are
                            // turned into empty strings a few lines below.
                            vBetaufBo.Zeichnr = vBetaufBo.ArtikelItem.Zeichnr;
                            vBetaufBo.Zeichindex = vBetaufBo.ArtikelItem.Zeichindex;
                            vBetaufBo.ProdText = vReader["PRODUKTIONSTEXT"].ToString();
                            vBetaufBo.Bemerkung = vReader["BEMERKUNG"].ToString();

                            DateTime vWunschtermin;
                            // Set only when the text parses to a date later than
                            // DateTime.MinValue. Otherwise Wunschtermin keeps its default.
                            if (DateTime.TryParse(vReader["WUNSCHDATUMDATE"].ToString(), out vWunschtermin) && vWunschtermin > DateTime.MinValue)
                                vBetaufBo.Wunschtermin = vWunschtermin;

                            if (vBetaufBo.Zeichnr == null) { vBetaufBo.Zeichnr = string.Empty; }
                            if (vBetaufBo.Zeichindex == null) { vBetaufBo.Zeichindex = string.Empty; }

                            Guid vIDCustom;
                            if (Guid.TryParse(vReader["IDCUSTOM"].ToString().Trim(), out vIDCustom))
                                vBetaufBo.IDCustom = vIDCustom;

                            DateTime vDatum;
                            if (DateTime.TryParse(vReader["DATUM"].ToString().Trim(), out vDatum))
                                vBetaufBo.Anlagedatum = vDatum;

                            DateTime vDatumMaterialUmgebucht;
                            if (DateTime.TryParse(vReader["DATUMMATERIALUMGEBUCHT"].ToString().Trim(), out vDatumMaterialUmgebucht))
                            {
                                // A parsed date equal to the placeholder date from the literal
                                // counts as not set. Any other date marks the material as
                                // rebooked. The same rule sets Gedruckt below.
                                if (vDatumMaterialUmgebucht.Date != DateTime.Parse("01.01.1900").Date)
                                    vBetaufBo.Status_LG = true;
                            }

                            DateTime vDatumGedruckt;
                            if (DateTime.TryParse(vReader["DATUMLAUFKARTEGEDRUCKT"].ToString().Trim(), out vDatumGedruckt))
                            {
                                if (vDatumGedruckt.Date != DateTime.Parse("01.01.1900").Date)
                                    vBetaufBo.Gedruckt = true;
                            }

                            // The order type is matched by comparing the trimmed search term with
                            // Betaufart in DataStoreManager.BetaufArtList. If nothing matches,
                            // BetaufArt is left unchanged.
                            if (!string.IsNullOrEmpty(vReader["BAART"].ToString()))
                            {
                                var vBaArt = DataStoreManager.BetaufArtList.FirstOrDefault(xF => xF.Betaufart == vReader["BAART"].ToString().Trim());
                                if (vBaArt != null)
                                {
                                    vBetaufBo.BetaufArt = vBaArt;
                                }
                            }
                           
                            // These entries tell AddCustomizedFields which base row and base table
                            // the object belongs to, and which custom table extends it.
                            vBetaufBo.CustomFields.Add("PARENTID", vBetaufBo.ID);
                            vBetaufBo.CustomFields.Add("PARENTTABLENAME", "tab_Betriebsauftrag");
                            vBetaufBo.CustomFields.Add("TABLENAME", "tab_cust_Betriebsauftrag");

                            vList.Add(vBetaufBo);

                            // The first entry for an order number in this load wins; a later row with the same
                            // number is still returned in the list but does not replace the
                            // dictionary entry. An entry kept from an earlier load is replaced.
                            if (!_BetaufDict.ContainsKey(vBetaufBo.Betaufnr) || !vList.Contains(_BetaufDict[vBetaufBo.Betaufnr]))
                            {
                                _BetaufDict[vBetaufBo.Betaufnr] = vBetaufBo;
                            }
                        }
                    }
                }

            vCommand.Dispose();

            // Runs once after all rows are read and fills the extra fields from
            // tab_cust_Betriebsauftrag for the returned list only.
            AddCustomizedFields("tab_cust_Betriebsauftrag", vList);

            return vList;
        }

        #endregion

        #region Method-LoadBetstuli
        /// <summary>
        /// Reads BOM lines of orders not yet reported finished. _BetstuliListe is replaced on every
        /// call, refresh included, so after a refresh it holds only lines edited since
        /// _TimeLastRefresh. The CHILDBA join yields one row per child order whose commission ID
        /// points at a line, so a line with several child orders produces several entries.
        /// </summary>
        public static List<ubBoBetstuli> LoadBetstuli(bool xRefresh)
        {
            _BetstuliListe = new List<ubBoBetstuli>();

            var vCommand = new SqlCommand(@"SELECT [tab_StuecklisteBA].[ID],
                                                   [tab_StuecklisteBA].[POSITIONSNUMMER], 
                                                   [tab_Betriebsauftrag].[NUMMER] as 'BETAUFNR',
                                                   [tab_Artikel].[NUMMER] as 'ARTNR', 
                                                   [tab_StuecklisteBA].[MENGE], 
                                                   [tab_StuecklisteBA].[MENGEPRO],
                                                   [tab_StuecklisteBA].[ABSTICH],
                                                   [tab_StuecklisteBA].[AUSSCHUSS],
                                                   [tab_StuecklisteBA].[RESTSTUECKMENGE],
                                                   [CHILDBA].[NUMMER] as 'CHILDBETRIEBSAUFTRAGSNUMMER',
                                                   [tab_StuecklisteBA].[IDCUSTOM]
                                                   FROM [tab_StuecklisteBA]
                                                   LEFT JOIN [tab_Betriebsauftrag] ON ([tab_Betriebsauftrag].[ID] = [tab_StuecklisteBA].[IDBETRIEBSAUFTRAG])
                                                   LEFT JOIN [tab_Artikel] ON ([tab_Artikel].[ID] = [tab_StuecklisteBA].[IDARTIKEL])
                                                   LEFT JOIN [tab_Betriebsauftrag] CHILDBA ON ([CHILDBA].[IDBETRIEBSAUFTRAGKOMMISSION] = [tab_StuecklisteBA].[ID])
                                                   WHERE [tab_Betriebsauftrag].[STATUS] != 'FertigGemeldet'");

            if (xRefresh)
            {
                // Same edit-date filter as for orders, here applied to the BOM line table.
                vCommand.CommandText += " AND tab_StuecklisteBA.DATUMEDIT > @datumEdit";
                vCommand.Parameters.AddWithValue("@datumEdit", _TimeLastRefresh);
            }

            foreach (DataRow vReader in new QueryManagerDotNet().GetDatatableByDbCommand(vCommand).Rows)
            {
                // Rows without a position number or order number are skipped. If either is present
                // but not an integer, int.Parse throws.
                if (vReader["POSITIONSNUMMER"].ToString() != string.Empty && vReader["BETAUFNR"].ToString() != string.Empty)
                {
                    var vPosNr = int.Parse(vReader["POSITIONSNUMMER"].ToString().Trim());
                    var vArtNr = vReader["ARTNR"].ToString().Trim();
                    var vBNr = int.Parse(vReader["BETAUFNR"].ToString().Trim());

                    // The parent order is resolved by number through GetBetauf. Only lines with a
                    // parseable ID, a resolvable order and a resolvable article are added to the
                    // list.
                    var vStuliSatz = new ubBoBetstuli {Posnr = vPosNr, BetaufItem = GetBetauf(vBNr)};
                    Guid vID;

                    if (Guid.TryParse(vReader["ID"].ToString().Trim(), out vID))
                    {
                        vStuliSatz.ID = vID;

                        if (vStuliSatz.BetaufItem != null)
                        {
                            vStuliSatz.ArtikelItem = GetArtikel(vArtNr);
                            if (vStuliSatz.ArtikelItem != null)
                            {
                                // Menge
                                decimal vMenge;
                                if (decimal.TryParse(vReader["MENGE"].ToString().Trim(), out vMenge))
                                {
                                    vStuliSatz.Menge = vMenge;
                                }

                                // MengenPro
                                decimal vMengenPro;
                                // A positive quantity-per value turns Menge into a per-unit
                                // quantity rounded to two decimals. For example, MENGE 10 and
                                // MENGEPRO 3 give 3.33. Zero, negative or unparsable values leave
                                // Menge as read.
                                if(decimal.TryParse(vReader["MENGEPRO"].ToString(), out vMengenPro))
                                {
                                    if (vMengenPro > 0 )
                                        vStuliSatz.Menge = Math.Round(vStuliSatz.Menge / vMengenPro, 2);
                                }

                                // Abstich
                                decimal vAbstich;
                                if (decimal.TryParse(vReader["ABSTICH"].ToString().Trim(), out vAbstich))
                                {
                                    vStuliSatz.Abstich = vAbstich;
                                }

                                // Ausschuss
                                double vAusschuss;
                                if (double.TryParse(vReader["AUSSCHUSS"].ToString().Trim(), out vAusschuss))
                                {
                                    vStuliSatz.Ausschuss = vAusschuss;
                                }

                                // Restmenge
                                double vRestmenge;
                                if (double.TryParse(vReader["RESTSTUECKMENGE"].ToString().Trim(), out vRestmenge))
                                {
                                    vStuliSatz.Reststueck = vRestmenge;
                                }

                                // Lagerort
                                var vLagerItem = DataStoreManager.LagerList.FirstOrDefault(xF=>xF.IDZiel == vStuliSatz.ID && xF.Lagbest > 0);

                                if (vLagerItem != null)
                                {
                                    vStuliSatz.Lagerort = vLagerItem.Lagerort;
                                }

                                // Umbuchmeng
                                vStuliSatz.Umbuchmeng = DataStoreManager.LagerList.FindAll(xF => xF.IDZiel == vStuliSatz.ID && xF.Lagbest > 0).Sum(xF => xF.Lagbest);
                                
                                vStuliSatz.Betaufnr = vBNr;

                                int childbetaufnr;
                                // The child order, whose commission ID is this BOM line, is looked
                                // up in DataStoreManager.BetaufList rather than in the orders just
                                // loaded. It gets this line's order number as Parentauf.
                                if (!string.IsNullOrEmpty(vReader["CHILDBETRIEBSAUFTRAGSNUMMER"].ToString()) && int.TryParse(vReader["CHILDBETRIEBSAUFTRAGSNUMMER"].ToString(), out childbetaufnr))
                                {
                                    var vBetaufBo = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.Betaufnr == childbetaufnr);
                                    if (vBetaufBo != null)
                                    {
                                        vBetaufBo.Parentauf = vStuliSatz.BetaufItem.Betaufnr;
                                    }
                                }
                                    
                                Guid vIDCustom;
                                if (Guid.TryParse(vReader["IDCUSTOM"].ToString().Trim(), out vIDCustom))
                                    vStuliSatz.IDCustom = vIDCustom;

                                vStuliSatz.CustomFields.Add("PARENTID", vStuliSatz.ID);
                                vStuliSatz.CustomFields.Add("PARENTTABLENAME", "tab_StuecklisteBA");
                                vStuliSatz.CustomFields.Add("TABLENAME", "tab_cust_StuecklisteBA");

                                _BetstuliListe.Add(vStuliSatz);
                            }
                        }
                    }
                }
            }

            // Adds fields from tab_cust_StuecklisteBA to every line kept in this call, using the
            // CustomFields entries set above.
            AddCustomizedFields("tab_cust_StuecklisteBA", _BetstuliListe);

            vCommand.Dispose();
            return _BetstuliListe;
        }
        #endregion

        #region Method-LoadRessourcen
        /// <summary>
        /// Always a full load, with no refresh filter. Each row is an alternative resource for a
        /// work plan step of an open order with remaining quantity, and each row becomes at most
        /// one ubBoRessource.
        /// </summary>
        public static List<ubBoRessource> LoadRessourcen()
        {
            var vRessourcenList = new List<ubBoRessource>();

            var vCommand = new SqlCommand(@"SELECT tab_AlternativeProduktionsRessourcen.ID, tab_AlternativeProduktionsRessourcen.ID,
                                                      tab_AlternativeProduktionsRessourcen.IDARBEITSPLANBA ,
                                                      tab_AlternativeProduktionsRessourcen.POSITIONSNUMMER,
                                                      tab_AlternativeProduktionsRessourcen.IDARBEITSPLANBA,
                                                      tab_AlternativeProduktionsRessourcen.IDPRODUKTIONSRESSOURCE,
                                                      tab_AlternativeProduktionsRessourcen.IDPRODUKTIONSRESSOURCENGRUPPE,tab_ArbeitsplanBA.POSITIONSNUMMER 'ARBEITSPLANBAPOSITIONSNUMMER',
                                                      tab_Betriebsauftrag.NUMMER as 'BETRIEBSAUFTRAGSNUMMER',
                                                      tab_ProduktionsRessourcen.RESSOURCENART
                                                      FROM [tab_AlternativeProduktionsRessourcen]
                                                      LEFT JOIN[tab_ArbeitsplanBA] ON([tab_ArbeitsplanBA].[ID] = [tab_AlternativeProduktionsRessourcen].[IDARBEITSPLANBA])
                                                      LEFT JOIN[tab_Betriebsauftrag] ON([tab_Betriebsauftrag].[ID] = [tab_ArbeitsplanBA].[IDBETRIEBSAUFTRAG])
                                                      LEFT JOIN[tab_ProduktionsRessourcen] ON([tab_ProduktionsRessourcen].[ID] = [tab_AlternativeProduktionsRessourcen].[IDPRODUKTIONSRESSOURCE])
                                                      WHERE tab_AlternativeProduktionsRessourcen.IDARBEITSPLANBA IS NOT NULL AND [tab_Betriebsauftrag].[STATUS] != 'FertigGemeldet' AND [tab_Betriebsauftrag].[RESTMENGE] > 0");

            foreach (DataRow vReader in new QueryManagerDotNet().GetDatatableByDbCommand(vCommand).Rows)
            {
                Guid vID;
                // Rows missing a parseable ID, order number, work plan position or position number
                // are skipped by these continue checks.
                if (!Guid.TryParse(vReader["ID"].ToString().Trim(), out vID)) continue;

                var vRessourcenItem = new ubBoRessource { ID = vID };

                int vBNr;
                if (!int.TryParse(vReader["BETRIEBSAUFTRAGSNUMMER"].ToString(), out vBNr)) continue;
                vRessourcenItem.Betaufnr = vBNr;

                int vArbplaposnr;
                if (!int.TryParse(vReader["ARBEITSPLANBAPOSITIONSNUMMER"].ToString(), out vArbplaposnr)) continue;
                vRessourcenItem.Arbplaposnr = vArbplaposnr;

                int vPosNr;
                if (!int.TryParse(vReader["POSITIONSNUMMER"].ToString(), out vPosNr)) continue;
                vRessourcenItem.Posnr = vPosNr;

                ubBoKostst vKostst = null;

                Guid vRessourcenId;

                // A resource is resolved by first matching IDPRODUKTIONSRESSOURCE against
                // DataStoreManager.KostenstellenList, then falling back to
                // IDPRODUKTIONSRESSOURCENGRUPPE. Rows matching neither are dropped.
                if (Guid.TryParse(vReader["IDPRODUKTIONSRESSOURCE"].ToString().Trim(), out vRessourcenId))
                {
                    vKostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF=>xF.ID == vRessourcenId);
                }

                Guid vRessourcenGruppenId;

                if(vKostst == null)
                {
                    if (Guid.TryParse(vReader["IDPRODUKTIONSRESSOURCENGRUPPE"].ToString().Trim(), out vRessourcenGruppenId))
                    {
                        vKostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.ID == vRessourcenGruppenId);
                    }
                }

                if (vKostst != null)
                {
                    vRessourcenItem.RessourcenItem = vKostst;
                    vRessourcenItem.Bezeich1 = vRessourcenItem.RessourcenItem.Bezeichnung1;
                    vRessourcenItem.Bezeich2 = vRessourcenItem.RessourcenItem.Bezeichnung2;

                    int vRessourcenArt;
                    // RESSOURCENART comes from the join on the resource ID, so a row that names
                    // only a group has it null and keeps the default Typ.
                    if (int.TryParse(vReader["RESSOURCENART"].ToString().Trim(), out vRessourcenArt))
                    {
                        vRessourcenItem.Typ = vRessourcenArt;
                    }

                    vRessourcenItem.Status = ubEnumRessourcenStatus.Standard;

                    // Duplicates are keyed on order number, work plan position and KoststID. The
                    // first row read wins, and later rows with the same key are ignored.
                    if (!vRessourcenList.Exists(xF => xF.Betaufnr == vRessourcenItem.Betaufnr && xF.Arbplaposnr == vRessourcenItem.Arbplaposnr && xF.RessourcenItem.KoststID == vRessourcenItem.RessourcenItem.KoststID))
                    {
                        vRessourcenList.Add(vRessourcenItem);
                    }
                }
            }

            vCommand.Dispose();
            return vRessourcenList;
        }
        #endregion

        #region Method-LoadCustomizedTables
        /// <summary>
        /// Collects the names of tables in the configured database whose name matches '%_cust_%'.
        /// In LIKE the underscore matches any single character, so the pattern matches any name
        /// with "cust" between two arbitrary characters.
        /// </summary>
        public static void LoadCustomizedTables()
        {
            // The list is replaced on every call, not extended, so calling twice gives no
            // duplicate names.
            _CustomizedTablesList = new List<string>();

            var vCommand = new SqlCommand("SELECT [TABLE_NAME] FROM [INFORMATION_SCHEMA].[TABLES] WHERE [TABLE_CATALOG]=@datenbank AND [TABLE_NAME] LIKE '%_cust_%'");
            vCommand.Parameters.AddWithValue("@datenbank", BRIRITOR.Majesty.Leitstand.DataLayer.Settings.SettingsDataLayer.SettingsDotNet.Datenbank);

            foreach (DataRow vReader in new QueryManagerDotNet().GetDatatableByDbCommand(vCommand).Rows)
            {
                _CustomizedTablesList.Add(vReader["TABLE_NAME"].ToString().Trim());
            }

            vCommand.Dispose();
        }
        #endregion

        #region Method-LoadFarbCodes
        /// <summary>
        /// Builds color entries from a table that has ID, BACKCOLOR, FORECOLOR and the named state
        /// column. Each row whose state parses yields two entries, first the background color and
        /// then the foreground color, which share ID and KapfarbNummer.
        /// </summary>
        public static List<ubBoKapfarb> LoadFarbCodes(string xTableName, string xZustandsProperty)
        {
            var vList = new List<ubBoKapfarb>();

            var vSqlQuery = "SELECT ID, BACKCOLOR, FORECOLOR, " + xZustandsProperty + " FROM " + xTableName;

            foreach (DataRow vReader in new QueryManagerDotNet().GetDatatableByQuery(vSqlQuery).Rows)
            {
                // new Guid throws if ID is not a GUID. The object is created before the state
                // check but is added only if the state parses.
                var vKapTable = new ubBoKapfarb { ID = new Guid(vReader["ID"].ToString().Trim()) };

                ubEnumArbgangZustand vZustand;
                // Case-insensitive match against ubEnumArbgangZustand. Enum.TryParse also accepts
                // numeric text. Rows that fail are skipped without adding either entry.
                if (Enum.TryParse(vReader[xZustandsProperty].ToString().Trim(), true, out vZustand))
                {
                    vKapTable.KapfarbNummer = (int)vZustand;
                    vKapTable.Bezeichnung = vZustand.ToString();

                    int vColor;
                    // Unparsable BACKCOLOR text gives 0. The stored int is read as ARGB, and only
                    // its red, green and blue bytes are kept with alpha forced to 255. For
                    // example, 0x00FF0000 becomes opaque red and 0 becomes opaque black.
                    vKapTable.FarbCode = (int.TryParse(vReader["BACKCOLOR"].ToString().Trim(), out vColor)) ? vColor : 0;
                    vKapTable.Farbe = Color.FromArgb(255, Color.FromArgb(vKapTable.FarbCode).R,
                                                           Color.FromArgb(vKapTable.FarbCode).G,
                                                           Color.FromArgb(vKapTable.FarbCode).B);

                    vList.Add(vKapTable);

                    // The foreground entry is marked by IsForeColor, and no Bezeichnung is set on
                    // it.
                    var vKapTableForeColor = new ubBoKapfarb
                    {
                        ID = vKapTable.ID,
                        IsForeColor = true,
                        KapfarbNummer = vKapTable.KapfarbNummer
                    };

                    int vForeColor;
                    // Same conversion as the background color: unparsable FORECOLOR becomes 0, and
                    // the color is made fully opaque.
                    vKapTableForeColor.FarbCode = (int.TryParse(vReader["FORECOLOR"].ToString().Trim(), out vForeColor)) ? vForeColor : 0;
                    vKapTableForeColor.Farbe = Color.FromArgb(255, Color.FromArgb(vKapTableForeColor.FarbCode).R,
                                                                   Color.FromArgb(vKapTableForeColor.FarbCode).G,
                                                                   Color.FromArgb(vKapTableForeColor.FarbCode).B);

                    vList.Add(vKapTableForeColor);
                }
            }

            return vList;
        }
        #endregion
    }
}
