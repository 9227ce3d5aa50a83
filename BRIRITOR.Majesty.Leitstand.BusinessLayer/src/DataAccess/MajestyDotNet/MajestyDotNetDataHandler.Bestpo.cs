/*
 * Reads the open purchase order positions from the database and turns each row into a ubBoBestpo.
 * A position is open when its remaining quantity is above zero. The query joins the order,
 * supplier, article, operations order and work step data. With xRefresh set, only rows edited
 * after _TimeLastRefresh are read. A row is dropped when its ID, order number, position number or
 * supplier number fails to parse, or when GetLieferant or GetArtikel returns null. The kept items
 * get custom field keys and then go through AddCustomizedFields before the list is returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
    public partial class MajestyDotNetDataHandler
    {
        /*************************************************Bestpo************************************************************** */

        /// <summary>
        /// Loads all purchase order positions with a remaining quantity
        /// </summary>
        /// <returns></returns>
        public static List<ubBoBestpo> LoadBestpo(bool xRefresh)
        {
            List<ubBoBestpo> xBestpoList = new List<ubBoBestpo>();
            // The LEFT JOINs keep a position even when a joined row is missing. Its joined columns
            // then come back as DBNull, whose ToString gives an empty string, so the TryParse
            // checks below either drop the row or leave that property at its default.
            SqlCommand xCommand = new SqlCommand("SELECT [tab_Bestellposition].[ID], [tab_Bestellung].[NUMMER] AS 'BESTNR', [tab_Bestellposition].[POSITIONSNUMMER], [tab_Bestellposition].[LIEFERDATUMDATE], [tab_Bestellposition].[MENGE], [tab_Bestellposition].[MENGE2], [tab_Bestellposition].[RESTMENGE], [tab_Bestellposition].[BESTAETIGT], [tab_Lieferant].[NUMMER] AS 'LIEFNR', [tab_Artikel].[NUMMER] as 'ARTNR', [tab_Bestellposition].[IDBETRIEBSAUFTRAG], [tab_Betriebsauftrag].[NUMMER] as 'BETAUFNR', [tab_Arbeitsgang].[KUERZEL] as 'ARBGANGNR', [tab_ArbeitsplanBA].[POSITIONSNUMMER] as 'BETAUFPOSNR', [tab_Bestellposition].[IDCUSTOM] FROM [tab_Bestellposition] LEFT JOIN [tab_Bestellung] ON ([tab_Bestellung].[ID] = [tab_Bestellposition].[IDBESTELLUNG]) LEFT JOIN [tab_Lieferant] [tab_Lieferant] ON ([tab_Lieferant].[ID] = [tab_Bestellung].[IDLIEFERANT]) LEFT JOIN [tab_Artikel] ON ([tab_Artikel].[ID] = [tab_Bestellposition].[IDARTIKEL]) LEFT JOIN [tab_Betriebsauftrag] ON ([tab_Betriebsauftrag].[ID] = [tab_Bestellposition].[IDBETRIEBSAUFTRAG]) LEFT JOIN [tab_ArbeitsplanBA] ON ([tab_ArbeitsplanBA].[ID] = [tab_Bestellposition].[IDBETRIEBSAUFTRAGARBEITSPLAN]) LEFT JOIN [tab_Arbeitsgang] ON ([tab_Arbeitsgang].[ID] = [tab_ArbeitsplanBA].[IDARBEITSGANG]) WHERE [tab_Bestellposition].[Restmenge] > 0");

            // RefreshCall - Filter to get only changed rows
            if (xRefresh)
            {
                // This clause is appended after the WHERE clause, so it narrows the Restmenge
                // filter with AND. The timestamp is passed as a parameter rather than written into
                // the SQL text.
                xCommand.CommandText += " AND tab_Bestellposition.DATUMEDIT > @datumEdit";
                xCommand.Parameters.AddWithValue("@datumEdit", _TimeLastRefresh);
            }

            foreach (DataRow item in new QueryManagerDotNet().GetDatatableByDbCommand(xCommand).Rows)
            {
                // All four values must parse. For example, a position whose order has no supplier
                // has an empty LIEFNR and is skipped.
                if (Guid.TryParse(item["ID"].ToString(), out Guid id) && int.TryParse(item["BESTNR"].ToString(), out int bestnr) && int.TryParse(item["POSITIONSNUMMER"].ToString(), out int posnr) && int.TryParse(item["LIEFNR"].ToString(), out int liefnr))
                {
                    // Unlike the checks above, decimal.Parse throws a FormatException on an empty
                    // MENGE or RESTMENGE, and that exception ends the whole load.
                    ubBoBestpo xBestpo = new ubBoBestpo() { ID = id, Bestnr = bestnr, Bestposnr = posnr, Lieferant = GetLieferant(liefnr.ToString()), Menge = decimal.Parse(item["MENGE"].ToString()), Restmenge = decimal.Parse(item["RESTMENGE"].ToString()), ArtikelItem = GetArtikel(item["ARTNR"].ToString().Trim()), Veraendert = false };
                    if (bool.TryParse(item["BESTAETIGT"].ToString(), out bool bestaetigt))
                    {
                        xBestpo.Bestaetigt = bestaetigt;
                    }
                    // Menge2 in umrechnen
                    if (decimal.TryParse(item["MENGE2"].ToString(), out decimal xMenge2) && xMenge2 > 0 && xMenge2 != xBestpo.Menge)
                    {
                        decimal xRest;
                        try
                        {
                            // This rescales the remaining quantity to the MENGE2 unit. For
                            // example, Menge 100, Restmenge 40 and Menge2 250 give 40 × 2.5 = 100.
                            // A Menge of zero raises DivideByZeroException, and the code then
                            // falls back to the raw RESTMENGE.
                            xRest = xBestpo.Restmenge * (xMenge2 / xBestpo.Menge);
                        }
                        catch (Exception)
                        {
                            xRest = decimal.Parse(item["RESTMENGE"].ToString());
                        }
                        xBestpo.Restmenge = xRest;
                        // Menge is overwritten only after xRest is computed, because the ratio
                        // must use the original Menge.
                        xBestpo.Menge = xMenge2;
                    }

                    if (xBestpo.Lieferant != null && xBestpo.ArtikelItem != null)
                    {
                        // The optional columns that follow keep their default values when they are
                        // empty or fail to parse.
                        if (DateTime.TryParse(item["LIEFERDATUMDATE"].ToString().Trim(), out DateTime datum))
                        {
                            xBestpo.LieferDatum = datum;
                        }
                        if (Guid.TryParse(item["IDCUSTOM"].ToString().Trim(), out Guid idcustom))
                        {
                            xBestpo.IDCustom = idcustom;
                        }
                        if (int.TryParse(item["BETAUFNR"].ToString(), out int xBetaufnr))
                        {
                            xBestpo.Betaufnr = xBetaufnr;
                        }
                        if (int.TryParse(item["BETAUFPOSNR"].ToString(), out int xArbposnr))
                        {
                            xBestpo.Betaufposnr = xArbposnr;
                        }
                        if (!string.IsNullOrEmpty(item["ARBGANGNR"].ToString()))
                        {
                            xBestpo.Arbgangnr = item["ARBGANGNR"].ToString();
                        }
                        // Custom Fields
                        //addParentID
                        ((IDictionary<string, object>)xBestpo.CustomFields).Add("PARENTID", xBestpo.ID);
                        //addParentTableName
                        ((IDictionary<string, object>)xBestpo.CustomFields).Add("PARENTTABLENAME", "tab_Bestellposition");
                        //addTableName
                        ((IDictionary<string, object>)xBestpo.CustomFields).Add("TABLENAME", "tab_cust_Bestellposition");

                        // Bestaetigt and Restmenge above mark a real change, so the loaded position is reset here.
                        xBestpo.Veraendert = false;
                        // Only items that reach this point carry the PARENTID, PARENTTABLENAME and
                        // TABLENAME custom field entries.
                        xBestpoList.Add(xBestpo);
                    }
                }
            }

            // This call runs once for the whole list. The table name matches the TABLENAME entry
            // set on each item.
            AddCustomizedFields("tab_cust_Bestellposition", xBestpoList);
            xCommand.Dispose();

            // The result is empty when no row passes the checks.
            return xBestpoList;
        }
    }
}
