/*
 * Reads planning data from SQL Server through QueryManagerDotNet and matches each row against the
 * cached lists in DataStoreManager to build business objects. GetAlternativeInterneKostenstellen
 * ranks the other internal production resources that have run the same operation for the same
 * article by how often and how recently they did so. CreateBDEVersandauftraege turns open BDE
 * shipping positions into shipping work steps: it wraps each order position in a new production
 * order, resolves its resource, fills in missing dates, runs backward scheduling and records a
 * shipping log entry on the order position. Rows whose keys cannot be parsed or whose references
 * are not found in the caches produce no result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using System.Linq;
using System.Data.Common;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
using System.Data.SqlClient;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Terminierung.Enums;
using BRIRITOR.Definitions.TypeExtension;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
    public partial class MajestyDotNetDataHandler 
    {
        #region static fields

        /// <summary>
        /// Article cache as a list, with dictionaries keyed by a string key and by ID for direct
        /// lookups.
        /// </summary>
        private static List<ubBoArtikel> _Artst = null;
        private static Dictionary<string, ubBoArtikel> _ArtstDict = null;
        private static Dictionary<Guid, ubBoArtikel> _ArtstIDDict = null;
        private static List<ubBoArbeitsgang> _BaArbeitsplanListe = null;
        private static Dictionary<Int64, ubBoBetauf> _BetaufDict = null;
       
        private static List<ubBoBetstuli> _BetstuliListe = null;
        private static List<string> _CustomizedTablesList = null;
        private static List<BRIRITOR.Majesty.Terminierung.BusinessObjects.BOTerminierungKalender> _Kalender = null;
        private static List<ubBoKdst> _Kdst = null;
        private static Dictionary<string, ubBoKdst> _KdstDict = null;
        private static List<ubBoKostgru> _Kostengruppe = null;
        private static List<ubBoKostst> _Kostenstelle = null;
        private static List<ubBoLiefst> _Liefst = null;
        private static Dictionary<string, ubBoLiefst> _LiefstDict = null;
        /// <summary>
        /// Starts at DateTime.MinValue, the value of a parameterless DateTime.
        /// </summary>
        private static DateTime _TimeLastRefresh = new DateTime();
        private static List<ubBoStulipo> _StulipoListe = null;
    

        #endregion
        /// <summary>
        /// Methode um die Alternativen Interne Kostenstelle zu lesen 
        /// </summary>
        /// <param name="xRefArbgang">Der referenzierte Arbeitsgang</param>
        /// <returns>Die Liste der Kostenstellen</returns>
        public static List<ubBoAlternativeKostenstelle> GetAlternativeInterneKostenstellen(ubBoArbeitsgang xRefArbgang)
        {
            // Holds one entry per production resource ID; each entry collects a run count and the
            // latest run date.
            List<ubBoAlternativeKostenstelle> wList = new List<ubBoAlternativeKostenstelle>();
            // Selects every work plan row of production orders for the same article and with the
            // same operation code as the reference step, together with its resource code and
            // dates.
            string wQuery = @"SELECT [tab_Betriebsauftrag].[NUMMER] AS 'BETRIEBSAUFTRAGSNUMMER', [tab_ArbeitsplanBA].[POSITIONSNUMMER],[tab_ArbeitsplanBA].[IDPRODUKTIONSRESSOURCE], [tab_Produktionsressourcen].[KUERZEL] AS 'KUERZELPRODUKTIONSRESSOURCE', [tab_Produktionsressourcen].[BEZEICHNUNG1], [tab_ArbeitsplanBA].[STARTTERMIN], [tab_ArbeitsplanBA].[DATUMNEU] FROM [tab_ArbeitsplanBA] INNER JOIN [tab_Arbeitsgang] ON [tab_Arbeitsgang].[ID] = [tab_ArbeitsplanBA].[IDARBEITSGANG] LEFT JOIN [tab_Betriebsauftrag] ON [tab_Betriebsauftrag].[ID] = [tab_ArbeitsplanBA].[IDBETRIEBSAUFTRAG] LEFT JOIN [tab_Produktionsressourcen] ON [tab_Produktionsressourcen].[ID] = [tab_ArbeitsplanBA].[IDPRODUKTIONSRESSOURCE] WHERE [tab_Betriebsauftrag].[IDARTIKEL] = @IdArtikel AND [tab_Arbeitsgang].[KUERZEL] = @Kuerzel";
            SqlCommand wCommand = new SqlCommand(wQuery);
            wCommand.Parameters.AddWithValue("@IdArtikel", xRefArbgang.BetaufItem.ArtikelItem.ID.ToString());
            // A null ArbgangNr is sent as an empty string, so the parameter always carries a
            // value.
            wCommand.Parameters.AddWithValue("@Kuerzel", (object)xRefArbgang.ArbgangNr ?? string.Empty);
            DataTable wTable = new QueryManagerDotNet().GetDatatableByDbCommand(wCommand);
            foreach (DataRow reader in wTable.Rows)
            {
                // A row is used only if its order number and position number parse as int and its
                // resource ID parses as a Guid; any other row is skipped.
                if (int.TryParse(reader["BETRIEBSAUFTRAGSNUMMER"].ToString(), out int xBetAufNr) && int.TryParse(reader["POSITIONSNUMMER"].ToString(), out int xPosNr) && Guid.TryParse(reader["idProduktionsressource"].ToString(), out Guid iDProduktionsressource))
                {
                    // Skips the reference step's own row, found by its order number and position
                    // number together.
                    if (xBetAufNr != xRefArbgang.BetaufItem.Betaufnr || xPosNr != xRefArbgang.Arbposnr)
                    {
                        // Rows without a resource code are not counted.
                        if (!string.IsNullOrEmpty(reader["KUERZELPRODUKTIONSRESSOURCE"].ToString().Trim()))
                        {
                            // Looks up the resource in the cached list. It is kept only if it is
                            // unknown there, or if it has no supplier and is not a collective cost
                            // centre, so external and collective resources are left out.
                            var wProRes = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.ID == iDProduktionsressource);
                            if (wProRes == null || (wProRes.LieferantItem == null && !wProRes.IstSammelKostenstelle))
                            {
                                // Rows are grouped by resource ID, so several runs on one resource
                                // give one list entry.
                                var wFertigung = wList.FirstOrDefault(xF => xF.KoststItem.ID == iDProduktionsressource);
                                if (wFertigung == null)
                                {
                                    // Runs only for the first row of a resource; later rows of
                                    // that resource only update the date and the count below.
                                    wFertigung = new ubBoAlternativeKostenstelle();
                                    if (wProRes != null)
                                        wFertigung.KoststItem = wProRes;
                                    else
                                    {
                                        // A resource missing from the cache gets a minimal object
                                        // with its ID, the trimmed code from the row and empty
                                        // descriptions, so the result can still show it.
                                        ubBoKostst wKost = new ubBoKostst()
                                        {
                                            ID = iDProduktionsressource,
                                            KoststID = reader["KUERZELPRODUKTIONSRESSOURCE"].ToString().Trim(),
                                            Bezeichnung1 = string.Empty,
                                            Bezeichnung2 = string.Empty,
                                            Bezeichnung3 = string.Empty,
                                            BezeichnungMem = string.Empty
                                        };
                                        wFertigung.KoststItem = wKost;
                                    }

                                    // STARTTERMIN is used unless it is empty or holds 01.01.1900
                                    // 00:00:00; both of those count as no start date, and DATUMNEU
                                    // is used instead.
                                    string xDatum = reader["STARTTERMIN"].ToString().Trim();
                                    if (xDatum.In("", "01.01.1900 00:00:00"))
                                    {
                                        xDatum = reader["DATUMNEU"].ToString().Trim();
                                    }
                                    // If the text cannot be parsed, xDat is DateTime.MinValue.
                                    DateTime.TryParse(xDatum, out DateTime xDat);
                                    wFertigung.LetzteFertigung = xDat;
                                    wList.Add(wFertigung);
                                }

                                // Runs for every row of the resource, including the first, so
                                // LetzteFertigung ends as the latest date over all of its rows.
                                string wDate = reader["STARTTERMIN"].ToString().Trim();
                                if (wDate.In("", "01.01.1900 00:00:00"))
                                {
                                    wDate = reader["DATUMNEU"].ToString().Trim();
                                }
                                DateTime.TryParse(wDate, out DateTime wDat);
                                if (wDat > wFertigung.LetzteFertigung)
                                {
                                    wFertigung.LetzteFertigung = wDat;
                                }

                                // Counted once per matching row. A resource found in three rows
                                // therefore ends with three runs.
                                wFertigung.AnzahlFertigungen++;
                            }
                        }
                    }
                }
            }

            // Most runs come first; a tie goes to the later last run. Example: A with 3 runs, and
            // B and C with 2 runs each, where C ran later than B, gives A, C, B.
            return wList.OrderByDescending(xF => xF.AnzahlFertigungen).ThenByDescending(xF => xF.LetzteFertigung).ToList();
        }
       
      
        /// <summary>
        /// Methode zum Erstellen der BDE-Auftraege fuer das Versand-Board
        /// </summary>
        /// <param name="xRefresh">true wenn vorhandene Versand-Logeintraege der Auftragspositionen ersetzt werden sollen</param>
        /// <returns>Die neu erstellten Arbeitsgaenge</returns>
        internal static IEnumerable<ubBoArbeitsgang> CreateBDEVersandauftraege(bool xRefresh = false)
        {
            // Keeps one production order per Betaufnr; the returned work steps refer to their own
            // order objects.
            List<ubBoBetauf> wBetaufList = new List<ubBoBetauf>();
            List<ubBoArbeitsgang> wArbeitsgangList = new List<ubBoArbeitsgang>();
            // Loads BDE shipping positions whose order position still has a remaining quantity
            // above 0 and that have a resource or a resource group. BDEZustand is the VORGANG of
            // the earliest dated BDE entry of the position.
            SqlCommand wCommand = new SqlCommand("SELECT tab_VersandauftragBDEPosition.ID, tab_VersandauftragBDEPosition.POSITIONSNUMMER, tab_VersandauftragBDEPosition.BEZEICHNUNG1, tab_VersandauftragBDEPosition.BEZEICHNUNG2, tab_VersandauftragBDEPosition.BEZEICHNUNG3, tab_VersandauftragBDEPosition.STARTTERMIN, tab_VersandauftragBDEPosition.ENDETERMIN, tab_VersandauftragBDEPosition.PRIORITAET, tab_VersandauftragBDEPosition.FREIGABE, tab_VersandauftragBDEPosition.IDPRODUKTIONSRESSOURCE, tab_VersandauftragBDEPosition.IDPRODUKTIONSRESSOURCENGRUPPE, tab_VersandauftragBDEPosition.druckdatumetikett, " +
                " tab_Auftragposition.ID as 'IDAUFTRAGPOSITION', tab_Auftragposition.POSITIONSNUMMER as 'AUFPOSNR', tab_Auftrag.nummer as 'AUFNR', tab_Auftragposition.IDARTIKEL, tab_Auftragposition.Menge, tab_Auftragposition.RESTMENGE, " +
                " tab_Arbeitsgang.KUERZEL as 'ARBGANGNR', tab_Arbeitsgang.stueckzeit, tab_Arbeitsgang.stueckzeitpro, " +
                " (SELECT TOP 1 tab_VersandauftragBetriebsdatenerfassung.VORGANG FROM tab_VersandauftragBetriebsdatenerfassung WHERE tab_VersandauftragBetriebsdatenerfassung.IDVERSANDAUFTRAGPOSITION = tab_VersandauftragBDEPosition.ID ORDER BY tab_VersandauftragBetriebsdatenerfassung.Datum) as 'BDEZustand'" +
                " FROM [tab_VersandauftragBDEPosition] " +
                " LEFT JOIN tab_Arbeitsgang ON tab_Arbeitsgang.ID = tab_VersandauftragBDEPosition.IDARBEITSGANG " +
                " LEFT JOIN tab_VersandauftragBDE ON tab_VersandauftragBDE.ID = tab_VersandauftragBDEPosition.IDVERSANDAUFTRAG " +
                " LEFT JOIN tab_Auftragposition ON tab_Auftragposition.ID = tab_VersandauftragBDE.IDAUFTRAGPOSITION " +
                " LEFT JOIN tab_Auftrag ON tab_Auftrag.ID = tab_Auftragposition.IDAUFTRAG " +
                " LEFT JOIN tab_ProduktionsRessourcen ON tab_ProduktionsRessourcen.ID = tab_VersandauftragBDEPosition.IDPRODUKTIONSRESSOURCE " +
                " LEFT JOIN tab_ProduktionsRessourcengruppe ON tab_ProduktionsRessourcengruppe.ID = tab_VersandauftragBDEPosition.IDPRODUKTIONSRESSOURCENGRUPPE " +
                " WHERE tab_Auftragposition.Restmenge > 0 AND (tab_VersandauftragBDEPosition.IDPRODUKTIONSRESSOURCE IS NOT NULL OR tab_VersandauftragBDEPosition.IDPRODUKTIONSRESSOURCENGRUPPE IS NOT NULL)");


            DataTable wTable = new DataTable();
            QueryManagerDotNet wManager = new QueryManagerDotNet();

            try
            {
                // If the query throws, the empty table stays in place and the method returns an
                // empty list.
                wTable = wManager.GetDatatableByDbCommand(wCommand);
            }
            catch (Exception)
            {
            }

            foreach (DataRow reader in wTable.Rows)
            {
                // All seven key values must parse (position ID, order number, position number,
                // article ID, quantity, remaining quantity, order position ID); otherwise the row
                // is skipped.
                if (Guid.TryParse(reader["ID"].ToString(), out Guid iD) && int.TryParse(reader["AUFNR"].ToString(), out int wAufnr) && int.TryParse(reader["AUFPOSNR"].ToString(), out int wAufPosNr) && Guid.TryParse(reader["IDARTIKEL"].ToString(), out Guid idArtikel) && double.TryParse(reader["MENGE"].ToString(), out double wMenge) && double.TryParse(reader["RESTMENGE"].ToString(), out double wRestMenge) && Guid.TryParse(reader["IDAUFTRAGPOSITION"].ToString(), out Guid idAuftragposition))
                {
                    // Missing or unparsable dates stay DateTime.MinValue, which later triggers the
                    // date fallback.
                    DateTime wStart = DateTime.MinValue;
                    DateTime wEnde = DateTime.MinValue;
                    if (DateTime.TryParse(reader["STARTTERMIN"].ToString(), out DateTime xStart))
                        wStart = xStart;
                    if (DateTime.TryParse(reader["ENDETERMIN"].ToString(), out DateTime xEnde))
                        wEnde = xEnde;

                    // Both the article and the order position must exist in the DataStoreManager
                    // caches, or the row produces nothing.
                    ubBoArtikel wArtikel = DataStoreManager.ArtikelList.FirstOrDefault(xF => xF.ID == idArtikel);
                    if (wArtikel != null)
                    {
                        ubBoAufpo wAufpo = DataStoreManager.AufpoList.FirstOrDefault(xF => xF.ID == idAuftragposition);
                        if (wAufpo != null)
                        {
                            // A new production order is built for every row. Betaufnr joins the
                            // order number with the position number padded to four digits: order
                            // 4711, position 3 gives 47110003.
                            ubBoBetauf wBetauf = new ubBoBetauf()
                            {
                                ID = Guid.NewGuid(),
                                Betaufnr = long.Parse($"{wAufnr}{wAufPosNr.ToString().PadLeft(4, '0')}"),
                                ArtikelItem = wArtikel,
                                Menge = wMenge,
                                Restmenge = wRestMenge,
                                BetaufKommListe = new List<ubBoBetaufKomm>()
                            };

                            // The order position is attached as the single commission entry, so
                            // the status check at the end always finds one entry.
                            ubBoBetaufKomm wBetaufKomm = new ubBoBetaufKomm(wBetauf.Betaufnr)
                            {
                                Auftrag = wAufpo
                            };
                            List<ubBoBetaufKomm> xKomm = new List<ubBoBetaufKomm>() { wBetaufKomm };


                            wBetauf.BetaufKommListe = xKomm;
                            // Only the first order with a given number is kept in wBetaufList.
                            if (!wBetaufList.Exists(xF => xF.Betaufnr == wBetauf.Betaufnr))
                            {
                                wBetaufList.Add(wBetauf);
                            }

                            // Numbers positions in steps of 10 within one Betaufnr. The count
                            // covers only steps already added to wArbeitsgangList, which happens
                            // only when a resource was resolved, so the steps get 10, 20, 30.
                            int wAnzArbpo = wArbeitsgangList.FindAll(xF => xF.BetaufItem.Betaufnr == wBetauf.Betaufnr).Count * 10;

                            // Menge and Restmenge both take the order's full quantity, not its
                            // remaining quantity.
                            ubBoArbeitsgang wArbeitsgang = new ubBoArbeitsgang()
                            {
                                ID = iD,
                                BetaufItem = wBetauf,
                                Arbposnr = wAnzArbpo + 10,
                                ArbgangNr = reader["ARBGANGNR"].ToString().Trim(),
                                ArbBezeich1 = reader["BEZEICHNUNG1"].ToString().Trim(),
                                Menge = wBetauf.Menge,
                                Restmenge = wBetauf.Menge,
                                Maschplan = true,
                                Versandarbeitsgang = true,
                                StartTermin = wStart,
                                EndeTermin = wEnde
                            };

                            if (!string.IsNullOrEmpty(reader["IDPRODUKTIONSRESSOURCENGRUPPE"].ToString()))
                            {
                                // The group and the resource are looked up separately by ID; an ID
                                // missing from the cache leaves the item null.
                                wArbeitsgang.KostgruItem = DataStoreManager.KostengruppenList.FirstOrDefault(xF => xF.ID == new Guid(reader["IDPRODUKTIONSRESSOURCENGRUPPE"].ToString().Trim()));
                            }

                            if (!string.IsNullOrEmpty(reader["IDPRODUKTIONSRESSOURCE"].ToString()))
                            {
                                wArbeitsgang.KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.ID == new Guid(reader["IDPRODUKTIONSRESSOURCE"].ToString().Trim()));
                            }

                            // When only the group resolved, the resource is the one whose KoststID
                            // equals the group's KostgruID as text.
                            if (wArbeitsgang.KostgruItem != null && wArbeitsgang.KoststItem == null)
                            {
                                wArbeitsgang.KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == wArbeitsgang.KostgruItem.KostgruID.ToString());
                            }

                            // Without a resolved resource the row produces no work step and no log
                            // entry.
                            if (wArbeitsgang.KoststItem != null)
                            {
                                if (double.TryParse(reader["stueckzeit"].ToString(), out double wStueckzeit))
                                {
                                    wArbeitsgang.Stueckzeit = wStueckzeit;
                                }
                                if (double.TryParse(reader["stueckzeitpro"].ToString(), out double wStueckzeitpro))
                                {
                                    wArbeitsgang.Stzeitpro = wStueckzeitpro;
                                }
                                // On a failed parse wFreigabe stays false and wPrio stays 0, and
                                // these values are also copied into the log entry below.
                                if (bool.TryParse(reader["FREIGABE"].ToString(), out bool wFreigabe))
                                {
                                    wArbeitsgang.Freigegeben = wFreigabe;
                                }
                                if (int.TryParse(reader["PRIORITAET"].ToString(), out int wPrio))
                                {
                                    wArbeitsgang.Prioritaet = wPrio;
                                }
                                if (int.TryParse(reader["BDEZustand"].ToString(), out int wZustand))
                                {
                                    // BDE state 1 maps to Produzieren and 2 to FertigenBeendet;
                                    // any other value leaves Zustand unchanged.
                                    switch (wZustand)
                                    {
                                        case 1:
                                            wArbeitsgang.Zustand = ubEnumArbgangZustand.Produzieren;
                                            break;
                                        case 2:
                                            wArbeitsgang.Zustand = ubEnumArbgangZustand.FertigenBeendet;
                                            break;
                                    }
                                }

                                // If either date is missing, both are rebuilt. A delivery date
                                // that is set and not in the past comes first, and a set shipping
                                // date overrides it. Both give a one-hour slot ending at 23:00 on
                                // that date's day: a shipping date of day D at 00:00 gives D 22:00
                                // to D 23:00.
                                if (wArbeitsgang.StartTermin == DateTime.MinValue || wArbeitsgang.EndeTermin == DateTime.MinValue)
                                {
                                    if (wAufpo.LieferDatum != DateTime.MinValue && wAufpo.LieferDatum >= DateTime.Now)
                                    {
                                        wArbeitsgang.EndeTermin = wAufpo.LieferDatum.AddHours(23);
                                        wArbeitsgang.StartTermin = wArbeitsgang.EndeTermin.AddHours(-1);
                                    }
                                    if (wAufpo.Versanddatum != DateTime.MinValue)
                                    {
                                        wArbeitsgang.EndeTermin = wAufpo.Versanddatum.AddHours(23);
                                        wArbeitsgang.StartTermin = wArbeitsgang.EndeTermin.AddHours(-1);
                                    }
                                    // If neither date applied, the slot becomes now to now plus
                                    // one hour, replacing even a date that was present.
                                    if (wArbeitsgang.StartTermin == DateTime.MinValue || wArbeitsgang.EndeTermin == DateTime.MinValue)
                                    {
                                        wArbeitsgang.StartTermin = DateTime.Now;
                                        wArbeitsgang.EndeTermin = wArbeitsgang.StartTermin.AddHours(1);
                                    }
                                    // The derived slot is scheduled backward without linking to
                                    // neighbouring steps.
                                    TerminierungsManagerLeitstand wTerminierungsManager = new TerminierungsManagerLeitstand(wArbeitsgang);
                                    wTerminierungsManager.TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts;
                                    wTerminierungsManager.AnschlussVariante.Anschluss = false;
                                    wTerminierungsManager.StartTerminierung(true);
                                }
                                else
                                {
                                    // With both dates given, backward scheduling runs only for
                                    // steps in production; in both cases the status is reset to
                                    // Standard.
                                    if (wArbeitsgang.Zustand == ubEnumArbgangZustand.Produzieren)
                                    {
                                        TerminierungsManagerLeitstand wTerminierungsManager = new TerminierungsManagerLeitstand(wArbeitsgang);
                                        wTerminierungsManager.TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts;
                                        wTerminierungsManager.AnschlussVariante.Anschluss = false;
                                        wTerminierungsManager.StartTerminierung(true);
                                    }
                                    wArbeitsgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                                }

                                wArbeitsgangList.Add(wArbeitsgang);

                                // The log records the raw dates from the row (DateTime.MinValue
                                // when missing), not the derived or scheduled ones, and the
                                // remaining quantity as a decimal.
                                ubBoBdeVersandLog wBdeVersanditem = new ubBoBdeVersandLog()
                                {
                                    ID = Guid.NewGuid(),
                                    Aufnr = wAufnr,
                                    AufPosnr = wAufPosNr,
                                    Arbgangnr = wArbeitsgang.ArbgangNr,
                                    Freigabe = wFreigabe,
                                    Prioritaet = wPrio,
                                    KoststItem = wArbeitsgang.KoststItem,
                                    Menge = (decimal)wRestMenge,
                                    ArtikelItem = wArtikel,
                                    Sollstart = wStart,
                                    Sollende = wEnde,
                                    Zustand = wArbeitsgang.Zustand,
                                };

                                // Marked as fully provided when the stored quantity covers the
                                // remaining quantity of the order position.
                                if (wAufpo.Ablager >= wAufpo.Restmenge)
                                {
                                    wBdeVersanditem.KomplettBereitgestellt = true;
                                    wBdeVersanditem.Ablager = wAufpo.Ablager;
                                }

                                // Links the work step to its log entry through the entry's new ID.
                                wArbeitsgang.VersandarbeitsgangID = wBdeVersanditem.ID;
                                // With xRefresh, the first older entry with the same order number,
                                // position number and operation code is removed before the new one
                                // is added; without it, repeated calls add further entries.
                                if (xRefresh == true)
                                {
                                    ubBoBdeVersandLog xBde = wAufpo.BdeVersandLogListe.FirstOrDefault(xF => xF.Aufnr == wAufpo.Aufnr && xF.AufPosnr == wAufpo.Aufposnr && xF.Arbgangnr == wBdeVersanditem.Arbgangnr);
                                    if (xBde != null)
                                    {
                                        wAufpo.BdeVersandLogListe.Remove(xBde);
                                    }
                                }
                                // The new entry is added with isDirty set to false.
                                wBdeVersanditem.isDirty = false;
                                wAufpo.BdeVersandLogListe.Add(wBdeVersanditem);
                            }
                        }

                    }
                }
            }

            // Runs after all rows are processed and works on the cached order positions, so the
            // result does not depend on row order.
            foreach (ubBoArbeitsgang xArbgang in wArbeitsgangList)
            {
                if (xArbgang.BetaufItem.BetaufKommListe.Any())
                {
                    ubBoBetaufKomm xSituation = xArbgang.BetaufItem.BetaufKommListe.ElementAt(0);
                    // For complete-delivery-only orders, the flag is set only if no cached
                    // position of the same order has a remaining quantity above its stored
                    // quantity. Other orders look at their own position alone.
                    if (xSituation.Auftrag.AuftragNurKomplettLieferung)
                    {
                        ubBoAufpo wAufpo = DataStoreManager.AufpoList.FirstOrDefault(xF => xF.Aufnr == xSituation.Auftrag.Aufnr && xF.Restmenge > xF.Ablager);
                        if (wAufpo == null)
                        {
                            xArbgang.BetaufItem.Status_LG = true;
                        }
                    }
                    else
                    {
                        if (xSituation.Auftrag.Restmenge <= xSituation.Auftrag.Ablager)
                        {
                            xArbgang.BetaufItem.Status_LG = true;
                        }
                    }
                }
            }

            // Contains only steps whose resource resolved; the order objects are reached through
            // BetaufItem.
            return wArbeitsgangList;
        }

    }
}
