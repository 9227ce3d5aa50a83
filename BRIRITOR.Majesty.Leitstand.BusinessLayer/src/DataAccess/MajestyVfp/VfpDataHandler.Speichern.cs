/*
 * Writes in-memory planning data back into Visual FoxPro tables through SQL text built in code. It
 * covers production-order dates, calendar weeks and priority zones, desired dates, resource
 * assignments, capacity colours, reminders, sanctioned quantities, workflow handover rows and
 * operation states. The list methods each create one command on a new VfpDatabaseManager
 * connection and set the session options first. They then send one UPDATE per item, reopen the
 * connection before each one if needed, and reset the item's dirty or status flag after it
 * succeeds. The single-row methods go through QueryManager instead. Text values pass through
 * VfpTextMaskieren, several columns are written only for certain MajestyVersion levels, and rows
 * are matched by comparing STR(...) key expressions with left-padded number strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        /// <summary>
        /// Derives each production order's start and end from its operations and writes them to
        /// BETAUF, optionally logging week changes. When MajestyVersion is 36 or later it also
        /// stores the priority zone of every dirty order. It finishes by updating
        /// _TimeStampLastRefresh. xProgress receives (1, position, count) before each list item.
        /// </summary>
        public static void SetBetaufToVFPList(List<ubBoArbeitsgang> xArbgangList, IProgress<Tuple<int, int, int>> xProgress = null)
        {
            // Operation numbers listed here, each followed by ";", are not used as the start
            // operation. With "10;20;", operation 10 is skipped because "10;" occurs in the
            // string.
            string arbeitsgaengeFuerStarterminauslassen = FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "KUERZEL", "STARTTERMINAFOFILTER", string.Empty).Trim();
            ubBoArbeitsgang xArbgangpreLetztert;
            ubBoArbeitsgang xZuVeraendernderArbgang;

            using (DbCommand cmd = new VfpDatabaseManager().DBConnection.CreateCommand())
            {
                if (cmd.Connection.State != ConnectionState.Open && cmd.Connection.State != ConnectionState.Connecting)
                {
                    cmd.Connection.Open();
                }

                // Session setup. Errors from SET NULL and SET EXCLUSIVE are only logged here, so
                // the method carries on. Errors from the two SET commands after them are not
                // caught.
                cmd.CommandText = "SET NULL OFF";

                try
                {
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "SET EXCLUSIVE OFF";
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, cmd.CommandText);
                }

                // TABLEVALIDATE defaults to 7. The firm parameter TABLEVALID replaces it only when
                // it lies between 0 and 6.
                int TABLEVALIDATENEW = 7;
                int firmpara = FirmParaManager.GetFirmParaWert1("TABLEVALID");
                if (firmpara >= 0 && firmpara < 7)
                {
                    TABLEVALIDATENEW = firmpara;
                }

                cmd.CommandText = string.Format("SET TABLEVALIDATE TO {0}", TABLEVALIDATENEW);
                cmd.ExecuteNonQuery();

                // Lets Visual FoxPro try a locked record only once, so an update fails at once
                // instead of waiting on another user's lock.
                cmd.CommandText = "SET REPROCESS TO 1";
                cmd.ExecuteNonQuery();

                int total = xArbgangList.Count;
                int progress = 0;
                
                foreach (ubBoArbeitsgang xArbgang in xArbgangList)
                {
                    progress++;
                    if (xProgress != null)
                    {
                        xProgress.Report(new Tuple<int, int, int>(1, progress, total));
                    }

                    // The item itself supplies the production order (BetaufItem) that gets
                    // updated. Its ArbeitsgangListe supplies the candidates for the start and end
                    // dates.
                    xZuVeraendernderArbgang = xArbgang;

                    DateTime xEndeTermin;
                    ubBoArbeitsgang xZuVeraendernderArbgangpreLetztert = xArbgang;

                    // When more than one operation in the list has an end date after 2000, the one
                    // with the latest end date sets the order end. Otherwise the item's own end
                    // date is used.
                    if (xArbgang.ArbeitsgangListe.FindAll(xF => xF.EndeTermin != DateTime.MinValue && xF.EndeTermin.Year > 2000).Count > 1)
                    {
                        xZuVeraendernderArbgangpreLetztert = xArbgang.ArbeitsgangListe.
                            FindAll(xF => xF.EndeTermin != DateTime.MinValue && xF.EndeTermin.Year > 2000).
                            OrderByDescending(xF => xF.EndeTermin).
                            ElementAt(0);
                    }
                    // With the setting on, the end is the operation's end date alone. With it off,
                    // the operation's Liegezeit is added, so an end of 10:00 with 2 hours
                    // Liegezeit gives 12:00.
                    if (SettingsHelper.ExtSetting.ApsSettings.LiegezeitLetzterArbeitsgangTerminieren)
                    {
                        xEndeTermin = xZuVeraendernderArbgangpreLetztert.EndeTermin;
                    }
                    else
                    {
                        xEndeTermin = xZuVeraendernderArbgangpreLetztert.EndeTermin.AddTicks(xZuVeraendernderArbgangpreLetztert.Liegezeit.Ticks);
                    }

                    xArbgangpreLetztert = xArbgang;
                    // With more than one operation, the start comes from the first one by
                    // ascending end date. Only operations with a start after 2000 that are not
                    // excluded by the filter parameter count. If none is left, the whole order is
                    // skipped and not updated.
                    if (xArbgang.ArbeitsgangListe.Count > 1)
                    {
                        var anfangsarbgang = xArbgang.ArbeitsgangListe.
                            FindAll(xF => xF.StartTermin.Year > 2000 && (string.IsNullOrEmpty(arbeitsgaengeFuerStarterminauslassen) || !arbeitsgaengeFuerStarterminauslassen.Contains(xF.ArbgangNr + ";"))).
                            OrderBy(xF => xF.EndeTermin);
                        if (!anfangsarbgang.Any())
                            continue;
                            
                        xArbgangpreLetztert = anfangsarbgang.ElementAt(0);
                    }
                    // The order start is moved earlier by the start operation's Wartezeit. For
                    // example, 08:00 minus 1 day Wartezeit gives 08:00 on the previous day.
                    DateTime xWartezeitVorbehalten = xArbgangpreLetztert.StartTermin.AddTicks(xArbgangpreLetztert.Wartezeit.Ticks * -1);

                    // Nothing is written unless both derived dates are set and fall in 2000 or
                    // later.
                    if (xWartezeitVorbehalten != DateTime.MinValue &&
                        xWartezeitVorbehalten.Year >= 2000 &&
                        xEndeTermin != DateTime.MinValue &&
                        xEndeTermin.Year >= 2000)
                    {

                        //Betaufstart und Betaufende werden von Arbeitsgängen abgeleitet

                        string xStartTerminChunks = DatumUmrechnungsManager.GetGermanCalendarWeek(xWartezeitVorbehalten).Week.ToString("D2") + "/" + xWartezeitVorbehalten.Year.ToString();

                        // Weeks are stored as "WW/YYYY" with a two-digit German calendar week and
                        // the date's calendar year. Week 3 of 2024 gives "03/2024".
                        string xEndeTerminChunks = DatumUmrechnungsManager.GetGermanCalendarWeek(xEndeTermin).Week.ToString("D2") + "/" + xEndeTermin.Year.ToString();

                        string ChangeDescriptionLeft = "'" + Environment.UserName + " # LT.Net" + "'";
                        if (ChangeDescriptionLeft.Length > 40) ChangeDescriptionLeft = ChangeDescriptionLeft.Substring(0, 40);

                        QueryManager qm2 = new QueryManager();

                        #region Protokollierung der Termiminformationsänderung im BETAUFTERM

                        // A term log entry is written only when date updates are enabled and the
                        // order's initial snapshot exists. It is also needed that the stored end
                        // week differs from the new one, so moves within the same week leave no
                        // entry.
                        if ((SettingsHelper.ExtSetting.BetriebsauftragstermineAktualisieren) &&
                            DataStoreManager.InitialBetriebsauftragDict.TryGetValue(xZuVeraendernderArbgang.BetaufItem.Betaufnr, out ubBoInitialBetriebsauftrag xBetauf))
                        {
                            DateTime xEndedatum = xBetauf.Endedatum;

                            string xEndeTerminChunks_alt = DatumUmrechnungsManager.GetGermanCalendarWeek(xEndedatum).Week.ToString("D2") + "/" + xEndedatum.Year.ToString();

                            if (xEndeTerminChunks_alt != xEndeTerminChunks)
                                CreateTermlogEntry(xZuVeraendernderArbgang, null, xEndeTerminChunks_alt, xEndeTerminChunks, xEndedatum, cmd);
                        }

                        #endregion

                        string xCmdText;

                        // status_exp is always set to 0. The date and week columns are included
                        // only when the update setting is on, and planstart and planende only from
                        // major version 34.
                        xCmdText = "UPDATE BETAUF SET ";
                        xCmdText += "status_exp=0, ";
                        if (SettingsHelper.ExtSetting.BetriebsauftragstermineAktualisieren)
                        {
                            xCmdText += string.Format("startdat=Date({0},{1},{2}), ", xWartezeitVorbehalten.Year, xWartezeitVorbehalten.Month, xWartezeitVorbehalten.Day); //Auftragsstart
                            xCmdText += string.Format("endedat=Date({0},{1},{2}), ", xEndeTermin.Year, xEndeTermin.Month, xEndeTermin.Day); //Auftragsende
                            xCmdText = xCmdText + "startkw='" + xStartTerminChunks + "', ";
                            xCmdText = xCmdText + "endekw='" + xEndeTerminChunks + "', ";
                        }
                        if (MajestyVersion != null && MajestyVersion.FileMajorPart >= 34)
                        {
                            xCmdText += string.Format("planstart=Date({0},{1},{2}), ", xWartezeitVorbehalten.Year, xWartezeitVorbehalten.Month, xWartezeitVorbehalten.Day); //Planstart
                            xCmdText += string.Format("planende=Date({0},{1},{2}), ", xEndeTermin.Year, xEndeTermin.Month, xEndeTermin.Day); //Planende
                        }

                        xCmdText = xCmdText + string.Format("aend_datum=Date({0},{1},{2}) ", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

                        // aendstamp holds a rounded day number (OADate + 2415018.5) times 100000
                        // plus the seconds since midnight. Seconds never reach 100000, so they
                        // fill the lower five digits: day 2460000 at 01:00 gives 246000003600.
                        if ((AendstampBereiche.Contains("BETAUF")) || ((MajestyVersion != null) && (MajestyVersion.FileMajorPart >= 31)))
                        {
                            double xCalcAenderungszeitpunkt = Math.Round(DateTime.Now.ToOADate() + 2415018.5, 0);
                            string xAenderungszeitpunktDatum = (double.Parse(xCalcAenderungszeitpunkt.ToString()) * 100000).ToString();
                            xCalcAenderungszeitpunkt = Math.Round((DateTime.Now - DateTime.Today).TotalSeconds);
                            string xAenderungszeitpunktSekunden = (double.Parse(xAenderungszeitpunktDatum) + double.Parse(xCalcAenderungszeitpunkt.ToString())).ToString();

                            xCmdText = xCmdText + ", aendstamp = '" + xAenderungszeitpunktSekunden + "'";
                        }

                        xCmdText += string.Format(" WHERE betaufnr={0}", xZuVeraendernderArbgang.BetaufItem.Betaufnr);

                        cmd.CommandText = xCmdText;

                        try
                        {
                            // The same command is reused for every order and was passed on to
                            // CreateTermlogEntry, so the connection is checked again before each
                            // update.
                            if (cmd.Connection.State != ConnectionState.Open && cmd.Connection.State != ConnectionState.Connecting)
                            {
                                cmd.Connection.Open();
                            }

                            cmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            // A failed update is logged and the loop goes on with the next order.
                            // The initial snapshot below is still refreshed.
                            LoggingManager.SQLLogging(ex, cmd.CommandText);
                        }

                        InitialBetriebsauftragManager.UpdateInitialBetriebsauftragItem(xZuVeraendernderArbgang.BetaufItem);
                    }
                }

                //2.36 priozone stabil setzen
                if (MajestyVersion != null && MajestyVersion.FileMajorPart >= 36)
                {
                    // Only orders flagged isDirty are written. The flag is cleared only after the
                    // update succeeds, so failed orders are tried again on the next call.
                    foreach (var item in DataStoreManager.BetaufList.FindAll(xF => xF.isDirty))
                    {
                        int priozone = item.Priozone;
                        // A priority zone of 9999 is stored as 0.
                        if (priozone == 9999)
                        {
                            priozone = 0;
                        }

                        string xCmdText2;

                        xCmdText2 = string.Format("UPDATE BETAUF SET priozone = {0}", priozone);

                        xCmdText2 += string.Format(" WHERE betaufnr={0}", item.Betaufnr);

                        cmd.CommandText = xCmdText2;

                        try
                        {
                            if (cmd.Connection.State != ConnectionState.Open && cmd.Connection.State != ConnectionState.Connecting)
                            {
                                cmd.Connection.Open();
                            }

                            cmd.ExecuteNonQuery();
                            item.isDirty = false;
                        }
                        catch (Exception ex)
                        {
                            LoggingManager.SQLLogging(ex, cmd.CommandText);
                        }
                    }
                }

                cmd.Connection.Close();
            }

            // Same stamp format as aendstamp, but the seconds part is moved back by
            // MDEBDETimerOffset seconds before it is stored as the last refresh time.
            double calc = Math.Round(DateTime.Now.ToOADate() + 2415018.5, 0);

            string str = (double.Parse(calc.ToString()) * 100000).ToString();

            calc = Math.Round((DateTime.Now.AddSeconds((double)SettingsHelper.ExtSetting.MDEBDETimerOffset * -1) - DateTime.Today).TotalSeconds);

            _TimeStampLastRefresh = (double.Parse(str) + double.Parse(calc.ToString())).ToString();

            return;
        }

        /// <summary>
        /// Writes the desired date of each given production order to BETAUF and clears its isDirty
        /// flag. The first failed statement is logged and rethrown, which stops the rest of the
        /// list.
        /// </summary>
        public static void SetChangedBetaufToVFPList(List<ubBoBetauf> xBetaufList)
        {
            using (DbCommand cmd = new VfpDatabaseManager().DBConnection.CreateCommand())
            {
                if (cmd.Connection.State != ConnectionState.Open && cmd.Connection.State != ConnectionState.Connecting)
                {
                    cmd.Connection.Open();
                }

                cmd.CommandText = "SET NULL OFF";

                try
                {
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "SET EXCLUSIVE OFF";
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, cmd.CommandText);
                    throw;
                }

                int TABLEVALIDATENEW = 7;
                int firmpara = FirmParaManager.GetFirmParaWert1("TABLEVALID");
                if (firmpara >= 0 && firmpara < 7)
                {
                    TABLEVALIDATENEW = firmpara;
                }

                cmd.CommandText = string.Format("SET TABLEVALIDATE TO {0}", TABLEVALIDATENEW);
                cmd.ExecuteNonQuery();

                cmd.CommandText = "SET REPROCESS TO 1";
                cmd.ExecuteNonQuery();

                // When WUNSCHTER5 is 1, the desired date is stored as a calendar week instead of a
                // day date.
                int firmpara2 = FirmParaManager.GetFirmParaWert1("WUNSCHTER5");

                foreach (ubBoBetauf xBetauf in xBetaufList)
                {
                    // Dates in year 9999, including DateTime.MaxValue, are skipped and keep their
                    // dirty flag.
                    if (xBetauf.Wunschtermin != DateTime.MaxValue)
                    {
                        string xWunschterminKeyFormat;

                        string xWunschtermin;
                        if (xBetauf.Wunschtermin.Year != 9999)
                        {
                            // Day format "dd.MM.yyyy", e.g. 5 March 2024 gives "05.03.2024".
                            // DateTime.MinValue becomes an empty string, which clears the column.
                            xWunschterminKeyFormat = string.Format("{0:00}.{1:00}.{2}", xBetauf.Wunschtermin.Day, xBetauf.Wunschtermin.Month, xBetauf.Wunschtermin.Year);

                            if (xBetauf.Wunschtermin == DateTime.MinValue)
                            {
                                xWunschterminKeyFormat = string.Empty;
                            }

                            if (!string.IsNullOrEmpty(xWunschterminKeyFormat) && firmpara2 == 1)
                            {
                                xWunschterminKeyFormat = DateTimeHelper.GetGermanCalendarWeek(xBetauf.Wunschtermin).ToString();
                            }

                            xWunschtermin = "UPDATE BETAUF SET ";
                            xWunschtermin = xWunschtermin + "wunschtermin='" + xWunschterminKeyFormat + "', ";
                            xWunschtermin += string.Format("aend_datum=Date({0},{1},{2}) ", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

                            // Stamp built the same way as in SetBetaufToVFPList: the rounded day
                            // number times 100000 plus the seconds since midnight.
                            if ((AendstampBereiche.Contains("BETAUF")) || ((MajestyVersion != null) && (MajestyVersion.FileMajorPart >= 31)))
                            {
                                double xCalcAenderungszeitpunkt = Math.Round(DateTime.Now.ToOADate() + 2415018.5, 0);
                                string xAenderungszeitpunktDatum = (double.Parse(xCalcAenderungszeitpunkt.ToString()) * 100000).ToString();
                                xCalcAenderungszeitpunkt = Math.Round((DateTime.Now - DateTime.Today).TotalSeconds);
                                string xAenderungszeitpunktSekunden = (double.Parse(xAenderungszeitpunktDatum) + double.Parse(xCalcAenderungszeitpunkt.ToString())).ToString();

                                xWunschtermin = xWunschtermin + ", aendstamp = '" + xAenderungszeitpunktSekunden + "'";
                            }

                            xWunschtermin += string.Format(" WHERE betaufnr={0}", xBetauf.Betaufnr);

                            cmd.CommandText = xWunschtermin;

                            try
                            {
                                if (cmd.Connection.State != ConnectionState.Open && cmd.Connection.State != ConnectionState.Connecting)
                                {
                                    cmd.Connection.Open();
                                }

                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                LoggingManager.SQLLogging(ex, cmd.CommandText);
                                throw;
                            }

                            xBetauf.isDirty = false;
                        }
                    }
                }

                cmd.Connection.Close();
            }

            return;
        }

        /// <summary>
        /// Stores a capacity colour in kapfarb under the colour number and group. xBackColor true
        /// selects group KAP and false selects KAPTX.
        /// </summary>
        public static void SetKapazFarbe(int xKapFarbNummer, Color xFarbe, bool xBackColor)
        {            
            QueryManager qm = new QueryManager();

            // Swapping red and blue with alpha 0 makes ToArgb return R + G*256 + B*65536. Pure red
            // (255,0,0) is stored as 255 and pure blue as 16711680.
            Color xColor = Color.FromArgb(0, xFarbe.B, xFarbe.G, xFarbe.R);

            string strsql = string.Format("UPDATE kapfarb SET Farbcode = {0} WHERE Nr={1}", xColor.ToArgb(), xKapFarbNummer);

            if (xBackColor)
            {
                strsql += " AND Gruppe='KAP'";
            }
            else
            {
                strsql += " AND Gruppe='KAPTX'";
            }

            qm.ExecuteNonQuery(strsql);

            return;
        }

        /// <summary>
        /// Marks the reminder done in PRODMELD (status 1) and then on the object. The object is
        /// updated whatever the query manager does with a failure.
        /// </summary>
        public static void SetReminderErledigt(ubBoReminder xReminder)
        {
            QueryManager qm = new QueryManager();

            string strsql = string.Format("UPDATE PRODMELD SET status = 1 WHERE lfdnr={0}", xReminder.Lfdnr);

            qm.ExecuteNonQuery(strsql);

            xReminder.Erledigt = true;

            return;
        }

        /// <summary>
        /// Writes the cost centre and both descriptions of each resource to resba, then sets its
        /// status back to Standard. Nothing is done before version 31.6, and the first failure is
        /// logged and rethrown.
        /// </summary>
        public static void SetRessourcenToVFPList(List<ubBoRessource> xRessourcenList)
        {
            if (MajestyVersion == null ||
                MajestyVersion.FileMajorPart < 31 ||
                MajestyVersion.FileMajorPart == 31 && MajestyVersion.FileMinorPart < 6)
            {
                return;
            }

            using (DbCommand cmd = new VfpDatabaseManager().DBConnection.CreateCommand())
            {
                if (cmd.Connection.State != ConnectionState.Open && cmd.Connection.State != ConnectionState.Connecting)
                {
                    cmd.Connection.Open();
                }

                cmd.CommandText = "SET NULL OFF";

                try
                {
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "SET EXCLUSIVE OFF";
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, cmd.CommandText);
                    throw;
                }

                int TABLEVALIDATENEW = 7;
                int firmpara = FirmParaManager.GetFirmParaWert1("TABLEVALID");
                if (firmpara >= 0 && firmpara < 7)
                {
                    TABLEVALIDATENEW = firmpara;
                }

                cmd.CommandText = string.Format("SET TABLEVALIDATE TO {0}", TABLEVALIDATENEW);
                cmd.ExecuteNonQuery();

                cmd.CommandText = "SET REPROCESS TO 1";
                cmd.ExecuteNonQuery();

                foreach (ubBoRessource xRessource in xRessourcenList)
                {
                    // STR(n,8,0) right-aligns a number in 8 characters, which matches PadLeft(8).
                    // Order 1234 with position 10 is matched as "    1234  10", plus posnr.
                    string xRessourceUpdate = string.Format("UPDATE resba SET ressnr = '{0}', bezeich1 = '{1}', bezeich2 = '{2}' WHERE STR(betaufnr,8,0)+STR(aplapos,4,0) = '{3}{4}' AND posnr = {5}",
                        VfpTextMaskieren(xRessource.RessourcenItem.KoststID),
                        VfpTextMaskieren(xRessource.Bezeich1),
                        VfpTextMaskieren(xRessource.Bezeich2),
                        xRessource.Betaufnr.ToString().PadLeft(8),
                        xRessource.Arbplaposnr.ToString().PadLeft(4),
                        xRessource.Posnr
                        );

                    cmd.CommandText = xRessourceUpdate;

                    try
                    {
                        if (cmd.Connection.State != ConnectionState.Open && cmd.Connection.State != ConnectionState.Connecting)
                        {
                            cmd.Connection.Open();
                        }

                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        LoggingManager.SQLLogging(ex, cmd.CommandText);
                        throw;
                    }

                    xRessource.Status = ubEnumRessourcenStatus.Standard;
                }

                cmd.Connection.Close();
            }

            return;
        }

        /// <summary>
        /// Zurückschreiben sanktionierte Menge
        /// </summary>
        /// <param name="xSanktionierteMenge">sanktionierte Menge</param>
        /// <param name="xRefBetstuliItem">referenziertes Materialstück</param>
        public static void SetSachkontoSanktioniert(decimal xSanktionierteMenge, ubBoBetstuli xRefBetstuliItem)
        {
            if (MajestyVersion == null ||
                MajestyVersion.FileMajorPart < 32 ||
                MajestyVersion.FileMajorPart == 32 && MajestyVersion.FileMinorPart < 6)
            {
                return;
            }

            // The invariant culture already gives "." as the decimal separator, so 12.5 is written
            // as 12.5 whatever the user's locale is.
            string xStrsqlbetsto = string.Format("UPDATE BETSTULI SET SANKTMENGE = " + xSanktionierteMenge.ToString(CultureInfo.InvariantCulture).Replace(",", ".") + " WHERE STR(betaufnr,8,0)+STR(posnr,4,0) == '" + xRefBetstuliItem.BetaufItem.Betaufnr.ToString().PadLeft(8) + xRefBetstuliItem.Posnr.ToString().PadLeft(4) + "'");

            QueryManager qm = new QueryManager();

            qm.ExecuteNonQuery(xStrsqlbetsto);
        }

        /// <summary>
        /// Hands an order over to the AV workflow. It takes the next number from the AVWORKFL
        /// counter and inserts the workflow row. It then raises the order's avkz, revokes older
        /// entries unless xUebergabeDirektAnAvWorkflow is set, and replaces the single AVTERMIN row
        /// in workflow.
        /// </summary>
        public static void UebergabeWorfklow(ubBoWorkflow xWorkflowItem, bool xUebergabeDirektAnAvWorkflow = false)
        {
            //nächsten Workflownummer holen

            int xWFnummer = -1;

            // If the counter query returns several rows, the last one wins. With no row the method
            // returns before anything is written.
            foreach (DataRow row in new QueryManager().GetDatatableByQuery("SELECT nrvon FROM lfdnr3 WHERE schluessel='AVWORKFL'").Rows)
            {
                xWFnummer = int.Parse(row["nrvon"].ToString());
            }

            if (xWFnummer == -1) return;

            // The counter is raised first, and the value read before the increase becomes this
            // entry's lfdnr.
            new QueryManager().ExecuteNonQuery(string.Format("UPDATE lfdnr3 SET nrvon = {0} WHERE schluessel='AVWORKFL'", xWFnummer + 1));

            DateTime xAVDatum = xWorkflowItem.AVDatum;

            //Eintrag in der Tabelle avworkflow anlegen.

            QueryManager qm = new QueryManager();
            string strsql;
            strsql = "";
            strsql += "INSERT INTO AVWORKFL (lfdnr, betaufnr, artnr, artsuch, kdsuch, kdnr, aufnr, aufposnr, avbemerk, vtbemerk, betaufart, avdatum, avstatus, vtstatus, avabgdat, avabguhr, Neu_Datum, Neu_user, Aend_datum, Aend_user) VALUES (";
            strsql += string.Format("{0}, ", xWFnummer);
            strsql += string.Format("{0}, ", xWorkflowItem.BetaufItem.Betaufnr);
            strsql += string.Format("'{0}', ", VfpTextMaskieren(xWorkflowItem.BetaufItem.ArtikelItem.Artnr));
            strsql += string.Format("'{0}', ", VfpTextMaskieren(xWorkflowItem.BetaufItem.ArtikelItem.Matchcode));
            // Without KommItem, the customer search term is empty and the customer, order and
            // position numbers are 0.
            if (xWorkflowItem.KommItem != null)
            {
                strsql += string.Format("'{0}', ", VfpTextMaskieren(xWorkflowItem.KommItem.Auftrag.Kunde.Suchbegriff));
                strsql += string.Format("{0}, ", xWorkflowItem.KommItem.Auftrag.Kunde.Kdnr);
                strsql += string.Format("{0}, ", xWorkflowItem.KommItem.Auftrag.Aufnr);
                strsql += string.Format("{0}, ", xWorkflowItem.KommItem.Auftrag.Aufposnr);
            }
            else
            {
                strsql += string.Format("'{0}', ", "");
                strsql += string.Format("{0}, ", 0);
                strsql += string.Format("{0}, ", 0);
                strsql += string.Format("{0}, ", 0);
            }

            // A null remark is replaced on the item itself, so the caller sees an empty string
            // afterwards.
            if (xWorkflowItem.Bemerkung_AV == null) xWorkflowItem.Bemerkung_AV = string.Empty;

            // Line breaks are turned into CHR(13) and CHR(10) concatenations, so the quoted
            // literal stays on one line. The remark goes to avbemerk for a normal handover and to
            // vtbemerk for a direct one.
            var xbemergSanitized = VfpTextMaskieren(xWorkflowItem.Bemerkung_AV).Replace("\r", "'+CHR(13)+'").Replace("\n", "'+CHR(10)+'");
            if (!xUebergabeDirektAnAvWorkflow)
            {
                strsql += string.Format("'{0}', ", xbemergSanitized);
                strsql += string.Format("'{0}', ", "");
            }
            else
            {
                strsql += string.Format("'{0}', ", "");
                strsql += string.Format("'{0}', ", xbemergSanitized);
            }

            if (xWorkflowItem.BetaufItem.BetaufArt != null)
            {
                strsql += string.Format("'{0}', ", VfpTextMaskieren(xWorkflowItem.BetaufItem.BetaufArt.Betaufart));
            }
            else
            {
                strsql += string.Format("'{0}', ", "");
            }
            // Visual FoxPro strict date literal {MM/DD/YYYY}: 7 March 2024 gives {03/07/2024}.
            strsql += string.Format("{0}, ", "{" + xAVDatum.Month.ToString("D2") + "/" + xAVDatum.Day.ToString("D2") + "/" + xAVDatum.Year.ToString("D4") + "}");

            // avstatus is 3 without KommItem. With KommItem it is 1, or 2 once the order's AVKZ is
            // already 1 or more.
            int xStatus = 3;

            if (xWorkflowItem.KommItem != null)
            {
                xStatus = 1;
                if (xWorkflowItem.BetaufItem.AVKZ >= 1)
                {
                    xStatus = 2;
                }
            }

            // A direct handover gets vtstatus 5, a normal one 0.
            int xVTStatus = 0;
            if (xUebergabeDirektAnAvWorkflow)
            {
                xVTStatus = 5;
            }

            strsql += string.Format("{0}, ", xStatus);
            strsql += string.Format("{0}, ", xVTStatus);
            strsql += string.Format("{0}, ", "DATE()");
            // LEFT(TIME(),5) keeps only hours and minutes, e.g. "14:05".
            strsql += string.Format("{0}, ", "LEFT(TIME(),5)");
            strsql += string.Format("{0}, ", "DATE()");
            // The user tag is the Windows user name plus " # LT.Net" in quotes, cut to 40
            // characters.
            string xChangeDescriptionLeft = string.Format("'{0} # LT.Net'", Environment.UserName);
            if (xChangeDescriptionLeft.Length > 40) xChangeDescriptionLeft = xChangeDescriptionLeft.Substring(0, 40);
            strsql += string.Format("{0}, ", xChangeDescriptionLeft);
            strsql += string.Format("{0}, ", "DATE()");
            strsql += string.Format("{0} )", xChangeDescriptionLeft);

            qm.ExecuteNonQuery("SET NULL OFF");
            qm.ExecuteNonQuery(strsql);

            //Status 2 oder 1 vergeben
            qm.ExecuteNonQuery(string.Format("UPDATE betauf SET avkz = avkz + 1 , avdatum = {0} WHERE betaufnr == {1}", "{" + xAVDatum.Month.ToString("D2") + "/" + xAVDatum.Day.ToString("D2") + "/" + xAVDatum.Year.ToString("D4") + "}", xWorkflowItem.BetaufItem.Betaufnr));

            // Runs after the insert, so on a normal handover the new row (vtstatus 0) is
            // untouched. Only older rows of this order with vtstatus 5 become 8.
            if (!xUebergabeDirektAnAvWorkflow)
            {
                //Original VTWorkflow widerrufen
                qm.ExecuteNonQuery(string.Format("UPDATE avWorkfl SET vtStatus = 8 WHERE betaufnr = {0} AND vtStatus = 5", xWorkflowItem.BetaufItem.Betaufnr));
            }

            // All AVTERMIN rows are deleted before one new row is inserted, so at most one stays
            // after each handover.
            qm.ExecuteNonQuery("DELETE FROM workflow WHERE typ == 'AVTERMIN'");

            strsql = "INSERT INTO workflow (typ, datum, uhrzeit, user, status, Neu_User, Neu_Datum) VALUES (";
            strsql += "'AVTERMIN', ";
            strsql += string.Format("{0}, ", "DATE()");
            strsql += string.Format("{0}, ", "LEFT(TIME(),5)");
            strsql += string.Format("'{0}', ", "999");
            strsql += string.Format("{0}, ", 0);
            strsql += string.Format("{0}, ", xChangeDescriptionLeft);
            strsql += string.Format("{0} )", "DATE()");

            qm.ExecuteNonQuery(strsql);

            //UEbergabe wurde erfolgreich durchgeführt

            xWorkflowItem.BetaufItem.AVDatum = DateTime.Now;
        }

        /// <summary>
        /// Writes a new state, the fixed flag, a timestamp and the change user to the operation's
        /// betapla row. status becomes 1 only when the object's current state is FertigenBeendet,
        /// whatever xZustandNeu is.
        /// </summary>
        public static void UpdateArbgangZustand(ubBoArbeitsgang xRefArbgang, ubEnumArbgangZustand xZustandNeu, bool xZustandFixiert)
        {
            QueryManager qm = new QueryManager();
            int xStatus = 0;

            if (xRefArbgang.Zustand == ubEnumArbgangZustand.FertigenBeendet)
            {
                xStatus = 1;
            }

            string ChangeDescriptionLeft = "'" + Environment.UserName + " # LT.Net" + "'";
            if (ChangeDescriptionLeft.Length > 40) ChangeDescriptionLeft = ChangeDescriptionLeft.Substring(0, 40);

            // Same stamp layout as aendstamp: the rounded day number times 100000 plus the seconds
            // since midnight.
            double xCalcZeitstempel = Math.Round(DateTime.Now.ToOADate() + 2415018.5, 0);
            string xZeitstempelDatum = (double.Parse(xCalcZeitstempel.ToString()) * 100000).ToString();
            xCalcZeitstempel = Math.Round((DateTime.Now - DateTime.Today).TotalSeconds);
            string xZeitstempel = (double.Parse(xZeitstempelDatum) + double.Parse(xCalcZeitstempel.ToString())).ToString();

            // The fixed flag is written as the Visual FoxPro logical .T. or .F. The row is matched
            // by order number padded to 8 plus Arbposnr padded to 4.
            string xStrsql = string.Format("UPDATE betapla SET zustand = {0}, status = {1}, zustandfix = {2}, timestamp = '{3}', aend_user = {4}, aend_datum=Date(" + DateTime.Now.Year.ToString() + ", " + DateTime.Now.Month.ToString() + ", " + DateTime.Now.Day.ToString() + ") WHERE STR(betaufnr,8,0)+STR(posnr,4,0) == '{5}'", (int)xZustandNeu, xStatus, xZustandFixiert ? ".T." : ".F.", xZeitstempel, ChangeDescriptionLeft, xRefArbgang.BetaufItem.Betaufnr.ToString().PadLeft(8) + xRefArbgang.Arbposnr.ToString().PadLeft(4));

            qm.ExecuteNonQuery(xStrsql);

            return;
        }

        /// <summary>
        /// Makes a value safe for use inside a single-quoted Visual FoxPro literal. Null becomes an
        /// empty string.
        /// </summary>
        private static string VfpTextMaskieren(object xWert)
        {
            string xText = Convert.ToString(xWert) ?? string.Empty;
            // Each apostrophe closes the literal, adds CHR(39) and reopens it, so "it's" inside
            // quotes becomes 'it'+CHR(39)+'s'.
            return xText.Replace("'", "'+CHR(39)+'");
        }
    }
}
