#region Imports

using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using MVFP = BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using Settings = BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using ubbo = BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BMan = BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

#endregion

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    /// <summary>
    /// DataHandler nach Write-Back in VFP starten. Zb. Materialsituation neu berechnen, Simulation neu berechnen
    /// </summary>
    public static partial class VfpDataHandler
    {
        #region Methoden

        /// <summary>
        /// Update des Arbeitsgang-Bemerkungsfeldes.
        /// </summary>
        /// <param name="xArbeitsgang">Der zu updatende Arbeitsgang.</param>
        /// <param name="xBemmem">Der neue Inhalt des Bemerkungsfeldes.</param>
        public static void UpdateArbgangBemerkung(ubBoArbeitsgang xArbeitsgang, string xBemmem)
        {
            //fox sq command erstellen
            using (DbCommand mySqlCommand = new VfpDatabaseManager().DBConnection.CreateCommand())
            {
                // Open only from a closed state. A connection still connecting is left alone.
                if (mySqlCommand.Connection.State != ConnectionState.Open)
                    if (mySqlCommand.Connection.State != ConnectionState.Connecting) mySqlCommand.Connection.Open();

                // The session settings must succeed before any update. A failure here is logged
                // and rethrown, unlike the update itself.
                mySqlCommand.CommandText = @"SET NULL OFF";
                try
                {
                    mySqlCommand.ExecuteNonQuery();
                    mySqlCommand.CommandText = @"SET EXCLUSIVE OFF";
                    mySqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, mySqlCommand.CommandText);
                    throw;
                }

                //TABLEVALID aus Firmpara lesen
                int validateTableCategory = 7;
                // Only values 0 to 6 are taken from TABLEVALID. Anything else, including a
                // negative result, keeps the default of 7.
                int myFirmParaValidateTable = BMan.FirmParaManager.GetFirmParaWert1("TABLEVALID");
                if (myFirmParaValidateTable >= 0 && myFirmParaValidateTable < 7)
                {
                    validateTableCategory = myFirmParaValidateTable;
                }

                //TABLEVALIDATE SETZEN
                mySqlCommand.CommandText = string.Format(@"SET TABLEVALIDATE TO {0}", validateTableCategory);
                mySqlCommand.ExecuteNonQuery();

                //REPROCESS SETZEN
                mySqlCommand.CommandText = @"SET REPROCESS TO 1";
                // With REPROCESS TO 1, a locked record is tried once before the command fails
                // instead of retrying indefinitely.
                mySqlCommand.ExecuteNonQuery();

                string mySql = "UPDATE betapla SET ";

                #region sql felder

                // The trailing comma is needed because the timestamp assignment follows.
                mySql += @"bemmem= ?,";
                // The OLE DB placeholders are positional. Parameters must be added in the same
                // order as the ? marks appear; the name is not used for matching.
                AddParameter(mySqlCommand, "xBemerkung", xArbeitsgang.Bemmem);
                // The stamp is the Julian day number times 100000 plus the seconds since midnight.
                // Adding 2415018.5 to the OLE Automation date gives the Julian date, and rounding
                // lands on the day's Julian day number. For OA day 36526 at 10:00:00 that is
                // 2451545 * 100000 + 36000 = 245154536000. At exactly midnight the sum ends in .5,
                // so Math.Round's round-to-even rule picks the day.
                string my_ts = (Math.Round((DateTime.Now.ToOADate() + 2415018.5), 0) * 100000 + Math.Round((DateTime.Now - DateTime.Today).TotalSeconds)).ToString();
                mySql += string.Format("timestamp = '{0}'", my_ts);

                #endregion

                // VFP's STR right-aligns a number in the given width, so PadLeft(8) and PadLeft(4)
                // build the same string. For example, betaufnr 1234 and posnr 10 give "    1234
                // 10". Only keys of at most 8 and 4 digits can match this way.
                mySql += string.Format(" WHERE STR(betaufnr,8,0)+STR(posnr,4,0) = '{0}{1}'", xArbeitsgang.BetaufItem.Betaufnr.ToString().PadLeft(8), xArbeitsgang.Arbposnr.ToString().PadLeft(4));

                mySqlCommand.CommandText = mySql;
                try
                {
                    if (mySqlCommand.Connection.State != ConnectionState.Open)
                        if (mySqlCommand.Connection.State != ConnectionState.Connecting) mySqlCommand.Connection.Open();

                    mySqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // A failed update is only logged. The caller gets no exception and cannot tell
                    // that the field stayed unchanged.
                    LoggingManager.SQLLogging(ex, mySqlCommand.CommandText);
                }

                mySqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Updaten des Auftragsfeldes interne Bemerkung aus Auftrag-Infodialog.
        /// </summary>
        /// <param name="xAufpo">Der zugehörige Aufpo.</param>
        /// <param name="xBemmem">Der neue Inhalt des Feldes.</param>
        public static void UpdateAuftragInterneBemerkung(ubBoAufpo xAufpo, string xBemmem)
        {
            //neues fox sql command erstellen
            using (DbCommand mySqlCommand = new VfpDatabaseManager().DBConnection.CreateCommand())
            {
                if (mySqlCommand.Connection.State != ConnectionState.Open)
                    if (mySqlCommand.Connection.State != ConnectionState.Connecting) mySqlCommand.Connection.Open();

                mySqlCommand.CommandText = @"SET NULL OFF";
                try
                {
                    mySqlCommand.ExecuteNonQuery();
                    mySqlCommand.CommandText = @"SET EXCLUSIVE OFF";
                    mySqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, mySqlCommand.CommandText);
                    throw;
                }

                //TABLEVALID aus Firmpara lesen
                int validateTableCategory = 7;
                int myFirmParaValidateTable = BMan.FirmParaManager.GetFirmParaWert1("TABLEVALID");
                if (myFirmParaValidateTable >= 0 && myFirmParaValidateTable < 7)
                {
                    validateTableCategory = myFirmParaValidateTable;
                }

                //TABLEVALIDATE SETZEN
                mySqlCommand.CommandText = string.Format(@"SET TABLEVALIDATE TO {0}", validateTableCategory);
                mySqlCommand.ExecuteNonQuery();

                //REPROCESS SETZEN
                mySqlCommand.CommandText = @"SET REPROCESS TO 1";
                mySqlCommand.ExecuteNonQuery();

                string mySql = "UPDATE AUFKO SET ";

                #region sql felder

                mySql += @"intbemmem= ?";
                AddParameter(mySqlCommand, "xBemerkung", xBemmem);

                #endregion

                // aufnr is compared as a number, so the value goes in unquoted.
                mySql += string.Format(" WHERE aufnr = {0}", xAufpo.Aufnr);

                mySqlCommand.CommandText = mySql;
                try
                {
                    if (mySqlCommand.Connection.State != ConnectionState.Open)
                        if (mySqlCommand.Connection.State != ConnectionState.Connecting) mySqlCommand.Connection.Open();

                    mySqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, mySqlCommand.CommandText);
                }

                mySqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Updaten des Auftragsfeldes Incoterm-Ort aus Auftrag-Infodialog.
        /// </summary>
        /// <param name="xAufpo">Der zugehörige Aufpo.</param>
        /// <param name="xIncort">Der neue Inhalt des Feldes.</param>
        public static void UpdateAuftragIncotermOrt(ubBoAufpo xAufpo, string xIncort)
        {
            //neues fox sql command erstellen
            using (DbCommand mySqlCommand = new VfpDatabaseManager().DBConnection.CreateCommand())
            {
                if (mySqlCommand.Connection.State != ConnectionState.Open)
                    if (mySqlCommand.Connection.State != ConnectionState.Connecting) mySqlCommand.Connection.Open();

                mySqlCommand.CommandText = @"SET NULL OFF";
                try
                {
                    mySqlCommand.ExecuteNonQuery();
                    mySqlCommand.CommandText = @"SET EXCLUSIVE OFF";
                    mySqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, mySqlCommand.CommandText);
                    throw;
                }

                //TABLEVALID aus Firmpara lesen
                int validateTableCategory = 7;
                int myFirmParaValidateTable = BMan.FirmParaManager.GetFirmParaWert1("TABLEVALID");
                if (myFirmParaValidateTable >= 0 && myFirmParaValidateTable < 7)
                {
                    validateTableCategory = myFirmParaValidateTable;
                }

                //TABLEVALIDATE SETZEN
                mySqlCommand.CommandText = string.Format(@"SET TABLEVALIDATE TO {0}", validateTableCategory);
                mySqlCommand.ExecuteNonQuery();

                //REPROCESS SETZEN
                mySqlCommand.CommandText = @"SET REPROCESS TO 1";
                mySqlCommand.ExecuteNonQuery();

                string mySql = "UPDATE AUFKO SET ";

                #region sql felder

                mySql += @"incort= ?";
                AddParameter(mySqlCommand, "xIncort", xIncort);

                #endregion

                mySql += string.Format(" WHERE aufnr = {0}", xAufpo.Aufnr);

                mySqlCommand.CommandText = mySql;
                try
                {
                    if (mySqlCommand.Connection.State != ConnectionState.Open)
                        if (mySqlCommand.Connection.State != ConnectionState.Connecting) mySqlCommand.Connection.Open();

                    mySqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, mySqlCommand.CommandText);
                }

                mySqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Update des Wunschtermins im Betaufträge.
        /// </summary>
        /// <param name="xBetriebsauftrag">Der zu updatende Betriebsauftrag.</param>
        public static void UpdateBetaufWunschtermin(ubBoBetauf xBetriebsauftrag)
        {
            //neues fox sql command erstellen
            using (DbCommand mySqlCommand = new VfpDatabaseManager().DBConnection.CreateCommand())
            {
                if (mySqlCommand.Connection.State != ConnectionState.Open)
                    if (mySqlCommand.Connection.State != ConnectionState.Connecting) mySqlCommand.Connection.Open();

                mySqlCommand.CommandText = @"SET NULL OFF";
                try
                {
                    mySqlCommand.ExecuteNonQuery();
                    mySqlCommand.CommandText = @"SET EXCLUSIVE OFF";
                    mySqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, mySqlCommand.CommandText);
                    throw;
                }

                //TABLEVALID aus Firmpara lesen
                int validateTableCategory = 7;
                int myFirmParaValidateTable = BMan.FirmParaManager.GetFirmParaWert1("TABLEVALID");
                if (myFirmParaValidateTable >= 0 && myFirmParaValidateTable < 7)
                {
                    validateTableCategory = myFirmParaValidateTable;
                }

                //TABLEVALIDATE SETZEN
                mySqlCommand.CommandText = string.Format(@"SET TABLEVALIDATE TO {0}", validateTableCategory);
                mySqlCommand.ExecuteNonQuery();

                //REPROCESS SETZEN
                mySqlCommand.CommandText = @"SET REPROCESS TO 1";
                mySqlCommand.ExecuteNonQuery();

                int mySWochenart = Manager.FirmParaManager.GetFirmParaWert1("WUNSCHTER5"); //0 Tage, 1 KW

                // A far-future date means no Wunschtermin is written. The method returns here,
                // after the session settings were sent and before any update. isDirty stays
                // unchanged in that case.
                if (xBetriebsauftrag.Wunschtermin == DateTime.MaxValue || xBetriebsauftrag.Wunschtermin.Year == 9999)
                    return;

                string myWunschtermin = string.Format("{0:00}.{1:00}.{2}", xBetriebsauftrag.Wunschtermin.Day, xBetriebsauftrag.Wunschtermin.Month, xBetriebsauftrag.Wunschtermin.Year);
                // DateTime.MinValue clears the field by writing an empty string.
                if (xBetriebsauftrag.Wunschtermin == DateTime.MinValue)
                    myWunschtermin = string.Empty;

                // With WUNSCHTER5 = 1, the field holds the German calendar week number instead of
                // the dd.MM.yyyy text.
                if (!string.IsNullOrEmpty(myWunschtermin) && mySWochenart == 1)
                {
                    myWunschtermin = Manager.DateTimeHelper.GetGermanCalendarWeek(xBetriebsauftrag.Wunschtermin).ToString();
                }

                string mySql = "UPDATE BETAUF SET ";

                #region sql felder

                // myWunschtermin holds only digits and dots or nothing, so it is quoted without
                // escaping.
                mySql += "wunschtermin='" + myWunschtermin + "', ";
                mySql += string.Format("aend_datum=Date({0},{1},{2}) ", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                // aendstamp is written only when BETAUF is listed in AendstampBereiche or the
                // Majesty major version is at least 31. The leading comma continues the SET list
                // after aend_datum.
                if (AendstampBereiche.Contains("BETAUF") || (MVFP.VfpDataHandler.MajestyVersion != null && MVFP.VfpDataHandler.MajestyVersion.FileMajorPart >= 31))
                {
                    var my_ts = (Math.Round((DateTime.Now.ToOADate() + 2415018.5), 0) * 100000 + Math.Round((DateTime.Now - DateTime.Today).TotalSeconds)).ToString();
                    mySql += ", aendstamp = '" + my_ts + "'";
                }
                #endregion

                mySql += string.Format(" WHERE betaufnr={0}", xBetriebsauftrag.Betaufnr);

                mySqlCommand.CommandText = mySql;
                try
                {
                    if (mySqlCommand.Connection.State != ConnectionState.Open)
                        if (mySqlCommand.Connection.State != ConnectionState.Connecting) mySqlCommand.Connection.Open();

                    mySqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, mySqlCommand.CommandText);
                    throw;
                }

                // This runs only after a successful update, because a failure at this step is
                // rethrown above.
                xBetriebsauftrag.isDirty = false;

                mySqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Updaten des Produktionstext für Methodenauftrag
        /// </summary>
        /// <param name="xBetaufItem"></param>
        public static void UpdateBetaufProduktionstext(ubBoBetauf xBetaufItem)
        {
            //neues fox sql command erstellen
            using (DbCommand mySqlCommand = new VfpDatabaseManager().DBConnection.CreateCommand())
            {
                if (mySqlCommand.Connection.State != ConnectionState.Open)
                    if (mySqlCommand.Connection.State != ConnectionState.Connecting) mySqlCommand.Connection.Open();

                mySqlCommand.CommandText = @"SET NULL OFF";
                try
                {
                    mySqlCommand.ExecuteNonQuery();
                    mySqlCommand.CommandText = @"SET EXCLUSIVE OFF";
                    mySqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, mySqlCommand.CommandText);
                    throw;
                }

                //TABLEVALID aus Firmpara lesen
                int validateTableCategory = 7;
                int myFirmParaValidateTable = BMan.FirmParaManager.GetFirmParaWert1("TABLEVALID");
                if (myFirmParaValidateTable >= 0 && myFirmParaValidateTable < 7)
                {
                    validateTableCategory = myFirmParaValidateTable;
                }

                //TABLEVALIDATE SETZEN
                mySqlCommand.CommandText = string.Format(@"SET TABLEVALIDATE TO {0}", validateTableCategory);
                mySqlCommand.ExecuteNonQuery();

                //REPROCESS SETZEN
                mySqlCommand.CommandText = @"SET REPROCESS TO 1";
                mySqlCommand.ExecuteNonQuery();

                string mySql = "UPDATE BETAUF SET ";

                #region sql felder

                // The trailing comma is needed because the aendstamp assignment follows.
                mySql += @"prodtext= ?,";
                AddParameter(mySqlCommand, "xProdtext", xBetaufItem.ProdText);
                string my_ts = (Math.Round((DateTime.Now.ToOADate() + 2415018.5), 0) * 100000 + Math.Round((DateTime.Now - DateTime.Today).TotalSeconds)).ToString();
                mySql += string.Format("aendstamp = '{0}'", my_ts);

                #endregion

                mySql += string.Format(" WHERE betaufnr = {0}", xBetaufItem.Betaufnr);

                mySqlCommand.CommandText = mySql;
                try
                {
                    if (mySqlCommand.Connection.State != ConnectionState.Open)
                        if (mySqlCommand.Connection.State != ConnectionState.Connecting) mySqlCommand.Connection.Open();

                    mySqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, mySqlCommand.CommandText);
                }

                mySqlCommand.Connection.Close();
            }
        }

        /// <summary>
        /// Dragdrop Arbeitsgang verwenden um verschiedene Felder in betapla in VFP upzudaten.
        /// Aktuell ohne externen Abfragefzeit.
        /// </summary>
        /// <param name="xRefArbgang">Ursprungs-Arbeitsgang.</param>
        /// <param name="xFieldname">Feldname im VFP.</param>
        /// <param name="newValue">Neuer Wert des Feldes.</param>
        public static void UpdateArbgang(ubBoArbeitsgang xRefArbgang, string xFieldname, object newValue)
        {
            // The quotes are part of the string because it is inserted as a literal. The
            // 40-character limit counts the two quote characters.
            string userName = String.Format(@"'{0} # LT.Net'", Environment.UserName);
            if (userName.Length > 40) userName = userName.Substring(0, 40);

            #region sql felder

            String my_ts = (Math.Round((DateTime.Now.ToOADate() + 2415018.5), 0) * 100000 + Math.Round((DateTime.Now - DateTime.Today).TotalSeconds)).ToString();
            // xFieldname and newValue go into the statement verbatim. The caller must pass a valid
            // betapla column name and a value already written as a VFP literal, such as a quoted
            // string, .T./.F. or Date(...). The == demands an exact match regardless of SET EXACT.
            var my_sql = String.Format(@"UPDATE betapla SET {0} = {1}, timestamp = '{2}', aend_user = {3}, aend_datum=Date(" + DateTime.Now.Year + ", " + DateTime.Now.Month + ", " + DateTime.Now.Day + ") WHERE STR(betaufnr,8,0)+STR(posnr,4,0) == '{4}'", xFieldname, newValue, my_ts, userName, xRefArbgang.BetaufItem.Betaufnr.ToString().PadLeft(8) + xRefArbgang.Arbposnr.ToString().PadLeft(4));

            new QueryManager().ExecuteNonQuery(my_sql);
            #endregion
        }

        /// <summary>
        /// Update des Bestellposition.
        /// Ermitteln der Änderung unter Verwendung des Terminänderungsprotokolls.
        /// </summary>
        /// <param name="xBestpo">Die geänderte Bestellposition.</param>
        public static void UpdateBestpo(ubBoBestpo xBestpo)
        {

            // The old delivery date and week are read before the update overwrites them, so the
            // change log can record the previous values. If no row matches, no log entry is
            // written.
            foreach (DataRow dr in new QueryManager().GetDatatableByQuery(String.Format(@"SELECT bestpo.lieferdat, bestpo.lieferkw FROM BESTPO WHERE STR(bestnr,8,0)+STR(posnr,4,0) == '{0}'", xBestpo.Bestnr.ToString().PadLeft(8) + xBestpo.Bestposnr.ToString().PadLeft(4))).Rows)
            {
                // The stored date is parsed with the current culture's rules.
                DateTime oldDatum = DateTime.Parse(dr["lieferdat"].ToString());
                String oldKW = dr["lieferkw"].ToString().Trim();

                if (xBestpo.LieferDatum != oldDatum || xBestpo.LieferKW != oldKW)
                {
                    //Änderung im Termin ist zu protokollieren
                    CreateTermlogEntry(null, xBestpo, oldKW, xBestpo.LieferKW, oldDatum, null);
                }
            }

            string userName = String.Format(@"'{0} # LT.Net'", Environment.UserName);
            if (userName.Length > 40) userName = userName.Substring(0, 40);

            //fox sq command erstellen
            var myQueryManager = new QueryManager();

            #region sql felder

            var my_sql = "UPDATE bestpo SET ";
            // .T. and .F. are the VFP logical literals.
            my_sql += string.Format("bestaetigt={0},", xBestpo.Bestaetigt ? ".T." : ".F.");
            my_sql += "lieferdat=Date(" + xBestpo.LieferDatum.Year + ", " + xBestpo.LieferDatum.Month + ", " + xBestpo.LieferDatum.Day + "),";
            my_sql += string.Format("lieferkw='{0}',", EscapeFoxString(xBestpo.LieferKW));
            // This applies the same quote and line-break substitution as EscapeFoxString, so the
            // text stays inside one literal.
            var my_bemm = xBestpo.Bemmem.Replace("'", "'+CHR(39)+'").Replace("\r", "'+CHR(13)+'").Replace("\n", "'+CHR(10)+'");
            my_sql += string.Format("bemmem='{0}',", my_bemm);
            my_sql += "aend_datum=Date(" + DateTime.Now.Year + ", " + DateTime.Now.Month + ", " + DateTime.Now.Day + "), aend_user=" + userName;
            // The key is built the same way as the lookup above, with STR widths 8 and 4.
            my_sql += " WHERE STR(bestnr,8,0)+STR(posnr,4,0) = '" + xBestpo.Bestnr.ToString().PadLeft(8) + xBestpo.Bestposnr.ToString().PadLeft(4) + "'";
            #endregion

            myQueryManager.ExecuteNonQuery(my_sql);
        }

        /// <summary>
        /// Update eines Kalendereintrags. Aktuell bei Änderung der Terminierungskalender.
        /// </summary>
        /// <param name="xKalenderPosition">Der Tuple mit dem neuen Kalendereintrag und dem Mitarbeiter.</param>
        public static void UpdateKalenderPosition(Tuple<Majesty.Terminierung.BusinessObjects.BOTerminierungKalenderPositionen, int, bool> xKalenderPosition)
        {
            string userName = String.Format(@"'{0} # LT.Net'", Environment.UserName);
            if (userName.Length > 40) userName = userName.Substring(0, 40);

            String my_ts = (Math.Round((DateTime.Now.ToOADate() + 2415018.5), 0) * 100000 + Math.Round((DateTime.Now - DateTime.Today).TotalSeconds)).ToString();
            // DTOC(datum,1) yields yyyymmdd. The name is padded to 10 characters so the
            // concatenation lines up with that 8-digit date, e.g. "K1" becomes "K1        "
            // followed by the date. Item2 is written as persnr; Item3 is not used here.
            var my_sql = String.Format(@"UPDATE KALEND2 SET persnr1 = {0}, aendstamp = '{1}', aend_user = {2}, aend_datum=Date(" + DateTime.Now.Year + ", " + DateTime.Now.Month + ", " + DateTime.Now.Day + ") WHERE kalname+DTOC(datum,1) == '{3}' AND schicht='{4}'", xKalenderPosition.Item2, my_ts, userName, (xKalenderPosition.Item1.KalenderName.PadRight(10) + String.Format("{0:yyyyMMdd}", xKalenderPosition.Item1.Beginn.Date)), xKalenderPosition.Item1.Schicht.Schichtnr);
            new QueryManager().ExecuteNonQuery(my_sql);
        }

        /// <summary>
        /// Überprüft, ob es Wareneingänge zum Auftrag gibt.
        /// </summary>
        /// <param name="xBetaufnr">Die Auftragsnummer.</param>
        public static bool Wareneinganggebucht(long xBetaufnr)
        {
            var mySql = String.Format(@"SELECT eingangnr FROM BEMELD WHERE betaufnr = {0}", xBetaufnr);
            // Any BEMELD row for the order counts as a booked goods receipt.
            return new QueryManager().GetDatatableByQuery(mySql).Rows.Count > 0 ? true : false;
        }

        /// <summary>
        /// Setzt den Workflowstatus auf erledigt. Aktuell für Arbeitsgangstart in der Materialsituation.
        /// </summary>
        /// <param name="xRefnr"></param>
        public static void WorkflowAufErledigtSetzen(Int32 xRefnr)
        {
            // Only the entry with the given lfdnr is changed.
            string sql = String.Format(@"UPDATE AVWORKFL SET VTSTATUS = 8 WHERE lfdnr={0}", xRefnr);
            var myQueryManager = new QueryManager();
            myQueryManager.ExecuteNonQuery(sql);
        }

        #region XYLogging

        /// <summary>
        /// Protokollieren einer Arbeitsgangänderung.
        /// Aktuell werden XK-Änderungen im Datentrichter protokolliert.
        /// Sowie in eine Textdatei, wenn gewünscht.
        /// </summary>
        /// <param name="xArbgangToVFP">Der zu protokollierende Betaplaeintrag.</param>
        /// <param name="xLog2Db">True wenn in den Datentrichter.</param>
        /// <param name="xVfpDbCommand">VFP-Datenbank-Command.</param>
        private static void ArbgangLogging(ubBoArbeitsgang xArbgangToVFP, bool xLog2Db, DbCommand xVfpDbCommand = null)
        {
            // The key joins Betaufnr and Arbposnr without padding, e.g. 1234 and 10 give "123410".
            ubBoInitialArbeitsgang initArbgang = GetArbgangAusInitZuordnung(String.Format(@"{0}{1}", xArbgangToVFP.BetaufItem.Betaufnr, xArbgangToVFP.Arbposnr));

            // Writing to BAPLALOG requires xVfpDbCommand to be non-null with an open connection.
            // All errors in this block are discarded.
            if (xLog2Db
                  && initArbgang != null)
            {
                try
                {
                    string userName = "'" + Environment.UserName + " # LT.Net'";
                    if (userName.Length > 40) userName = userName.Substring(0, 40);

                    //In Datentrichter loggen im Task KBA
                    string my_sql = "INSERT INTO BAPLALOG (datum, uhrzeit, betaufnr, arbposnr, arbgangnr, alt_kostst, neu_kostst, alt_start, alt_stuhr, neu_start, neu_stuhr, neu_datum, neu_user) VALUES (";
                    my_sql += "DATE(), ";
                    // Hours and minutes are not zero-padded, so 9:05 is stored as "9:5".
                    my_sql += string.Format(@"'{0:n0}:{1:n0}', ", DateTime.Now.TimeOfDay.Hours, DateTime.Now.TimeOfDay.Minutes);
                    my_sql += string.Format(@"{0}, ", xArbgangToVFP.BetaufItem.Betaufnr);
                    my_sql += string.Format(@"{0}, ", xArbgangToVFP.Arbposnr);
                    my_sql += "'" + xArbgangToVFP.ArbgangNr + "', ";
                    my_sql += "'" + initArbgang.KoststID + "', ";
                    my_sql += "'" + xArbgangToVFP.KoststItem.KoststID + "', ";
                    my_sql += string.Format("Date({0},{1},{2}), ", initArbgang.Startdatum.Year, initArbgang.Startdatum.Month, initArbgang.Startdatum.Day);
                    my_sql += string.Format(@"'{0:n0}:{1:n0}', ", initArbgang.Startdatum.TimeOfDay.Hours, initArbgang.Startdatum.TimeOfDay.Minutes);
                    my_sql += string.Format("Date({0},{1},{2}), ", xArbgangToVFP.StartTermin.Year, xArbgangToVFP.StartTermin.Month, xArbgangToVFP.StartTermin.Day);
                    my_sql += string.Format(@"'{0:n0}:{1:n0}', ", xArbgangToVFP.StartTermin.TimeOfDay.Hours, xArbgangToVFP.StartTermin.TimeOfDay.Minutes);
                    my_sql += "DATE(), ";
                    my_sql += userName + " )";
                    xVfpDbCommand.CommandText = my_sql;
                    xVfpDbCommand.ExecuteNonQuery();
                }
                catch (Exception) { }
            }
            // The text file is written only when database logging is off and the ArbgangLogging
            // setting is enabled.
            if (!xLog2Db &&
                    Settings.SettingsHelper.ExtSetting.ArbgangLogging && initArbgang != null)
            {
                try
                {
                    string userName = "'" + Environment.UserName + " # LT.Net'";
                    if (userName.Length > 40) userName = userName.Substring(0, 40);

                    //In Textdatei loggen
                    var logmeldung = String.Format(@"{0} {1} - BA: {2:D8} / {3:D4} | Alt-Kostst: {4} Neu-Kostst: {5} | Alt-Startdatum: {6} Neu-Startdatum: {7} | PC: {8} User: {9}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), xArbgangToVFP.BetaufItem.Betaufnr, xArbgangToVFP.Arbposnr, initArbgang.KoststID.PadRight(10), xArbgangToVFP.KoststItem.KoststID.PadRight(10), initArbgang.Startdatum, xArbgangToVFP.StartTermin, userName, Environment.UserName);
                    var logmeldungKostst = String.Format(@"{0} {1} - BA: {2:D8} / {3:D4} | Alt-Kostst: {4} Neu-Kostst: {5} | PC: {6} User: {7}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), xArbgangToVFP.BetaufItem.Betaufnr, xArbgangToVFP.Arbposnr, initArbgang.KoststID.PadRight(10), xArbgangToVFP.KoststItem.KoststID.PadRight(10), userName, Environment.UserName);

                    // The log folder sits in the data source path with the DBFS id removed.
                    var logpfad = System.IO.Path.Combine(Settings.SettingsHelper.MainSetting.CurrentDataSourcePath.Replace(Settings.SettingsHelper.MainSetting.CurrentDBFSID, ""), @"LeitstandDotNetSettings/Logs");
                    if (!Directory.Exists(logpfad))
                        Directory.CreateDirectory(logpfad);

                    // File names are joined with a backslash, not through Path.Combine.
                    var logDatei = logpfad + @"\arbganglog.txt";
                    if (!File.Exists(logDatei))
                        File.Create(logDatei).Close();
                    var logDateiKostst = logpfad + @"\arbganglogKostst.txt";
                    if (!File.Exists(logDateiKostst))
                        File.Create(logDateiKostst).Close();

                    using (StreamWriter w = File.AppendText(logDatei))
                    {
                        w.WriteLine(logmeldung);
                    }

                    // The second file receives an entry only when the cost centre actually
                    // changed.
                    if (xArbgangToVFP.KoststItem.KoststID != initArbgang.KoststID)
                    {
                        using (StreamWriter w = File.AppendText(logDateiKostst))
                        {
                            w.WriteLine(logmeldungKostst);
                        }
                    }

                }
                catch (Exception) { }
            }
        }

        #endregion

        /// <summary>
        /// Logguing in die Terminänderungsdatenbank TERMAEND.
        /// </summary>
        /// <param name="xArbgang">Self.</param>
        /// <param name="xBestpo">Bestellposition.</param>
        /// <param name="xKwalt">Alte KW.</param>
        /// <param name="xKwneu">Neue KW.</param>
        /// <param name="xDatalt">Alte Datum.</param>
        /// <param name="xCommand">VFP-DB-Command.</param>
        private static void CreateTermlogEntry(ubBoArbeitsgang xArbgang, ubBoBestpo xBestpo, String xKwalt, String xKwneu, DateTime xDatalt, DbCommand xCommand)
        {
            // Each later branch pair fills the same columns for either a Arbeitsgang or a
            // Bestellposition. Exactly one of xArbgang and xBestpo must be non-null, or the number
            // of values no longer matches the column list.
            if (xArbgang == null && xBestpo == null)
                return;

            var mySql = "";

            #region SQL-Felder Vorbereitung

            var my_ts = (Math.Round((DateTime.Now.ToOADate() + 2415018.5), 0) * 100000 + Math.Round((DateTime.Now - DateTime.Today).TotalSeconds)).ToString();

            // The order of the values appended below must follow this column list exactly. Nothing
            // checks the count before execution.
            mySql += "INSERT INTO TERMAEND (datum, artnr,kdnr,liefnr, persnr, aufnr, aufposnr, bestnr, bestposnr, betaufnr, menge, restmenge, sonderkz, kwalt, kwneu, datalt, datneu, bemerkung, keinbewert, timestamp, neu_datum, neu_user) VALUES (";
            mySql += "DATE(), ";
            if (xArbgang != null)
                mySql += "'" + xArbgang.BetaufItem.ArtikelItem.Artnr + "', ";
            if (xBestpo != null)
                mySql += "'" + xBestpo.ArtikelItem.Artnr + "', ";

            // kdnr is always 0 here.
            mySql += String.Format("{0}, ", 0);
            if (xBestpo != null)
                mySql += xBestpo.Lieferant.Liefnr + ", ";
            else
                mySql += String.Format("{0}, ", 0);

            // persnr, aufnr and aufposnr are always 0.
            mySql += String.Format("{0}, ", 0);
            mySql += String.Format("{0}, ", 0);
            mySql += String.Format("{0}, ", 0);
            if (xBestpo != null)
            {
                mySql += String.Format("{0}, ", xBestpo.Bestnr);
                mySql += String.Format("{0}, ", xBestpo.Bestposnr);
            }
            else
            {
                mySql += String.Format("{0}, ", 0);
                mySql += String.Format("{0}, ", 0);
            }
            if (xArbgang != null)
            {
                mySql += String.Format("{0}, ", xArbgang.BetaufItem.Betaufnr);
                mySql += xArbgang.BetaufItem.Menge.ToString(CultureInfo.InvariantCulture).Replace(",", ".") + ", ";
                mySql += xArbgang.BetaufItem.Restmenge.ToString(CultureInfo.InvariantCulture).Replace(",", ".") + ", ";
            }
            if (xBestpo != null)
            {
                // For a Bestellposition, betaufnr is 0.
                mySql += String.Format("{0}, ", 0);
                mySql += xBestpo.Menge.ToString(CultureInfo.InvariantCulture).Replace(",", ".") + ", ";
                mySql += xBestpo.Restmenge.ToString(CultureInfo.InvariantCulture).Replace(",", ".") + ", ";
            }
            // sonderkz is always 0.
            mySql += String.Format("{0}, ", 0);
            mySql += "'" + EscapeFoxString(xKwalt) + "', ";
            mySql += "'" + EscapeFoxString(xKwneu) + "', ";
            // A {MM/DD/YYYY} literal is read according to the session's SET DATE setting, not as a
            // strict date.
            mySql += "{" + xDatalt.Month.ToString("D2") + "/" + xDatalt.Day.ToString("D2") + "/" + xDatalt.Year.ToString("D4") + "}, ";
            if (xArbgang != null)
                mySql += "{" + xArbgang.BetaufItem.EndeDat.Month.ToString("D2") + "/" + xArbgang.BetaufItem.EndeDat.Day.ToString("D2") + "/" + xArbgang.BetaufItem.EndeDat.Year.ToString("D4") + "}, ";
            if (xBestpo != null)
                mySql += "{" + xBestpo.LieferDatum.Month.ToString("D2") + "/" + xBestpo.LieferDatum.Day.ToString("D2") + "/" + xBestpo.LieferDatum.Year.ToString("D4") + "}, ";
            mySql += "'Änderung durch Leitstand.Net', ";
            // keinbewert is always false.
            mySql += ".F., ";
            mySql += "'" + my_ts + "', ";
            mySql += "DATE() ,";

            string userName = "'" + Environment.UserName + " # LT.Net'";
            if (userName.Length > 40) userName = userName.Substring(0, 40);

            mySql += userName + " )";
            #endregion

            // With a supplied command, a failure is only logged. Without one, the QueryManager
            // path is used and its errors are not caught here.
            if (xCommand != null)
            {
                if (xCommand.Connection.State != ConnectionState.Open)
                    if (xCommand.Connection.State != ConnectionState.Connecting) xCommand.Connection.Open();

                xCommand.CommandText = mySql;
                try
                {
                    xCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, xCommand.CommandText);
                }
            }
            else
            {
                //fox sq command erstellen
                var myQueryManager = new QueryManager();
                // SET NULL OFF is sent before the insert.
                myQueryManager.ExecuteNonQuery("SET NULL OFF");
                myQueryManager.ExecuteNonQuery(mySql);
            }
        }

        /// <summary>
        /// Arbeitsgangstartszenario beantragbar, wenn gültige Uhrzeiten.
        /// -> Porting von Leitstand.Net V3
        /// </summary>
        /// <param name="xWochentag">Aktueller Wochentag</param>
        /// <param name="xStartUhr">Startuhrzeit</param>
        /// <param name="xEndeUhr">Endeuhrzeit</param>
        /// <returns>ArbeitsgangstartszenarioWochentag-Objekt oder null un Fehlerfalle</returns>
        private static ArbeitsgangstartszenarioWochentag GetArbeitsgangstartszenarioWochentag(int xWochentag, string xStartUhr, string xEndeUhr)
        {
            ArbeitsgangstartszenarioWochentag asw = new ArbeitsgangstartszenarioWochentag();

            // The -1 defaults are never used, because a parse failure returns null before the
            // TimeSpans are built.
            int myStartstd = -1, myStartmin = -1, myEndstd = -1, myEndmin = -1;

            // Both times must parse, or no scenario object is returned.
            if (!GetStundenMinutenFromString(xStartUhr, ref myStartstd, ref myStartmin)
                || !GetStundenMinutenFromString(xEndeUhr, ref myEndstd, ref myEndmin))
                return null;

            asw.Wochentag = xWochentag;
            asw.Start = new TimeSpan(myStartstd, myStartmin, 0);
            asw.Ende = new TimeSpan(myEndstd, myEndmin, 0);

            return asw;
        }

        private static string EscapeFoxString(string xValue)
        {
            // A null value becomes an empty string, so callers get an empty literal.
            if (xValue == null)
                return string.Empty;
            // Each quote or line break ends the literal and is re-added through CHR(). For
            // example, a'b inside surrounding quotes becomes 'a'+CHR(39)+'b'.
            return xValue.Replace("'", "'+CHR(39)+'").Replace("\r", "'+CHR(13)+'").Replace("\n", "'+CHR(10)+'");
        }

        private static ubBoArtikel GetArtikel(string xArtnr)
        {
            ubBoArtikel artikelitem;

            // An unknown article number leaves artikelitem null, and null is returned.
            DataStoreManager.ArtstDict.TryGetValue(xArtnr, out artikelitem);

            return artikelitem;

        }

        #endregion Methoden
    }
}
