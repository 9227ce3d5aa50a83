using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        #region Terminierung

        public static List<BOTerminierungTerminArt> LoadTerminArt()
        {
            var terminartList = new List<BOTerminierungTerminArt>();

            // TERMINAR is read only from version 32.6 on. Earlier or unknown versions get an empty
            // list.
            if (MajestyVersion == null || MajestyVersion.FileMajorPart < 32
         || (MajestyVersion.FileMajorPart == 32 && MajestyVersion.FileMinorPart < 6))
                return terminartList;

            using (var reader =
                new QueryManager().GetDatatableByQuery(
                    "SELECT terminart,bezeich,bezmem, farbcodehg, farbcodevg FROM TERMINAR"))
            {
                foreach (DataRow dr in reader.Rows)
                {
                    var terminArtItem = new BOTerminierungTerminArt
                    {
                        ID = Guid.NewGuid(),
                        Suchbegriff = dr["terminart"].ToString().Trim(),
                        Bezeichnung = dr["bezeich"].ToString().Trim(),
                        Bemerkung = dr["bezmem"].ToString().Trim(),
                        BackColor =
                            Color.FromArgb(255, Color.FromArgb(int.Parse(dr["farbcodehg"].ToString())).B,
                                Color.FromArgb(int.Parse(dr["farbcodehg"].ToString())).G,
                                Color.FromArgb(int.Parse(dr["farbcodehg"].ToString())).R),
                        ForeColor =
                            Color.FromArgb(255, Color.FromArgb(int.Parse(dr["farbcodevg"].ToString())).B,
                                Color.FromArgb(int.Parse(dr["farbcodevg"].ToString())).G,
                                Color.FromArgb(int.Parse(dr["farbcodevg"].ToString())).R)
                    };
                    terminartList.Add(terminArtItem);
                }
            }
            return terminartList;
        }

        #endregion

        #region Prüfungskontrolle

        public static List<ubBoWareneingang> LoadUngepruefteWareneingaenge(bool xRefresh)
        {
            // Requires version 32.2 or later. Otherwise an empty list is returned.
            if (MajestyVersion == null || MajestyVersion.FileMajorPart < 32
               || (MajestyVersion.FileMajorPart == 32 && MajestyVersion.FileMinorPart < 2))
                return new List<ubBoWareneingang>();

            var wareneingangsListe = new List<ubBoWareneingang>();
            var query =
                "SELECT bemeld.eingangnr, bemeld.menge, bemeld.artnr, bemeld.status, DELETED('BEMELD') as 'isDeleted' FROM BEMELD WHERE ";
            // A refresh reads only rows changed since the last refresh, including deleted ones. A
            // full load reads only rows with status 1.
            if (xRefresh)
                query += string.Format("bemeld.aendstamp > '{0}'", _TimeStampLastRefresh.Clone());
            else
                query += "status = 1";


            using (var reader = new QueryManager().GetDatatableByQuery(query, xRefresh))
            {
                foreach (DataRow dr in reader.Rows)
                {
                    //isDeleted
                    if (bool.Parse(dr["isDeleted"].ToString().Trim()))
                    {
                        // Deleted rows are not returned. They are removed directly from the shared
                        // store, and their Sachkonto is released.
                        var we2Delete =
                            DataStoreManager.UngepruefteWareneingangsListe.FirstOrDefault(
                                xF => xF.Wareneingangsnummer == int.Parse(dr["eingangnr"].ToString()));
                        if (we2Delete != null)
                        {
                            lock (DataStoreManager.UngepruefteWareneingangsListe)
                                DataStoreManager.UngepruefteWareneingangsListe.Remove(we2Delete);

                            var artItem = DataStoreManager.ArtikelList.FirstOrDefault(xF => xF.Artnr == we2Delete.ArtikelItem.Artnr);

                            if (DataStoreManager.ArtstDict.TryGetValue(we2Delete.ArtikelItem.Artnr,
                                out var ubBoArtikel))
                            {
                                ubBoArtikel.ReleaseSachkonto();
                                // artItem can be null here if the article is missing from
                                // ArtikelList.
                                CheckSachkontoEvent?.Invoke(null, new CheckSachkontoEventArgs(artItem));
                            }
                        }
                    }
                    else
                    {
                        var we = new ubBoWareneingang()
                        {
                            Wareneingangsnummer = int.Parse(dr["eingangnr"].ToString()),
                            Menge = decimal.Parse(dr["menge"].ToString()),
                            WEPruefungGebucht = int.Parse(dr["status"].ToString()) == 0,
                            ArtikelItem = GetArtikel(dr["artnr"].ToString().Trim())
                        };

                        // Receipts whose article cannot be resolved are dropped.
                        if (we.ArtikelItem != null)
                            wareneingangsListe.Add(we);
                    }

                }
            }
            return wareneingangsListe;
        }

        #endregion

        #region WartungStörungsLog

        public static List<ubBoKoststWartung> LoadWartungen()
        {
            var lstWartungen = new List<ubBoKoststWartung>();

            // The same setting is read as days or as months depending on ZeitHorizontInTage. For
            // example, 3 means three days back or three months back.
            var minDateKoststWartung =
                SettingsHelper.ExtSetting.ZeitHorizontInTage
                    ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1)
                    : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);

            using (var reader =
                new QueryManager().GetDatatableByQuery(
                    "SELECT kostst,datum, stillzeit, bemerkung, bemmem FROM KOSTWART WHERE bemerkung='STOERUNG'"))
            {
                foreach (DataRow dr in reader.Rows)
                {
                    var kostwart = new ubBoKoststWartung
                    {
                        ID = new Guid(),
                        KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == dr["kostst"].ToString().Trim())
                    };

                    // Disruptions for unknown cost centres are ignored.
                    if (kostwart.KoststItem == null)
                        continue;

                    kostwart.Datum = DateTime.Parse(dr["datum"].ToString().Trim()).Date;
                    //2017-05-11 Änderung ZeitHorizont

                    if (kostwart.Datum.Date < minDateKoststWartung.Date)
                        continue;

                    // Stillzeit is rounded to whole days by Convert.ToInt32, which rounds halves
                    // to even: 2.5 gives 2 and 3.5 gives 4. The downtime ends at 23:59:59 of that
                    // day, so 0 means the end of the reporting day.
                    kostwart.StillstandBis =
                    DateTime.Parse(dr["datum"].ToString().Trim())
                            .Date.AddDays(Convert.ToInt32(double.Parse(dr["stillzeit"].ToString().Trim())))
                            .Date.AddHours(23)
                            .AddMinutes(59)
                            .AddSeconds(59);
                    kostwart.Bemerkung = dr["bemerkung"].ToString().Trim();
                    kostwart.Bemmem = dr["bemmem"].ToString().Trim();
                    lstWartungen.Add(kostwart);

                }
            }

            return lstWartungen;
        }

        #endregion

        #region Werkzeugverwaltung

        public static List<ubBoWerkzeug> LoadWerkzeuge()
        {
            var lstWerkzeuge = new List<ubBoWerkzeug>();
            using (var reader = new QueryManager().GetDatatableByQuery(
                "SELECT IDENTNR, ARBPLANR, ARBPLAPOS, POSNR FROM ARBPLAWZN"))
            {
                foreach (DataRow dr in reader.Rows)
                {
                    // DBNull converts to an empty string, so rows with no ARBPLANR are skipped as
                    // well.
                    if (string.IsNullOrEmpty(dr["ARBPLANR"].ToString()))
                        continue;

                    // Tools whose IDENTNR is not a known article are skipped.
                    if (!DataStoreManager.ArtstDict.TryGetValue(dr["IDENTNR"].ToString().Trim(), out var artikel))
                        continue;

                    var werkzeug = new ubBoWerkzeug
                    {
                        WerkzeugArtikelItem = artikel,
                        Betaufnr = dr["ARBPLANR"].ToString().Trim()
                    };

                    lstWerkzeuge.Add(werkzeug);
                }
            }
            return lstWerkzeuge;
        }

        #endregion

        #region Zeichst

        public static List<ubBoZeichindexItem> LoadZeichst()
        {
            var lstZeichst = new List<ubBoZeichindexItem>();

            using (var reader = new QueryManager().GetDatatableByQuery(
                "SELECT artnr, zeichindex, status, freigabe FROM ZEICHST"))
            {
                foreach (DataRow dr in reader.Rows)
                {
                    ubBoZeichindexItem zeichst = new ubBoZeichindexItem()
                    {
                        ID = Guid.NewGuid(),
                        Artnr = dr["artnr"].ToString().Trim(),
                        Freigabe = bool.Parse(dr["freigabe"].ToString()),
                        Status = dr["status"].ToString().Trim(),
                        ZeichungsIndex = dr["zeichindex"].ToString().Trim()
                    };

                    lstZeichst.Add(zeichst);
                }
            }
            return lstZeichst;
        }

        #endregion

        #region Funktionen

        public static void ManageWartungsEintrag(string xQuery)
        {
            new QueryManager().ExecuteNonQuery(xQuery);
        }

        public static int NaechsteFreieNummerholen(string xKuerzel, bool xMitUpdate)
        {
            int nrFrei = -1;
            foreach (DataRow dr in new QueryManager().GetDatatableByQuery("SELECT nrvon FROM lfdnr3 WHERE schluessel='" + EscapeVfpString(xKuerzel) + "'").Rows)
            {
                // If several rows match the key, the last one wins.
                nrFrei = int.Parse(dr["nrvon"].ToString());
            }

            // -1 means no counter exists for this key.
            if (nrFrei == -1)
                return -1;

            if (!xMitUpdate)
                return nrFrei;

            var queryManager = new QueryManager();
            // Returns the current value and stores the next one. For example, nrvon 100 returns
            // 100 and leaves 101.
            queryManager.ExecuteNonQuery(string.Format("UPDATE lfdnr3 SET nrvon = {0} WHERE schluessel='{1}'", (nrFrei + 1), EscapeVfpString(xKuerzel)));
            return nrFrei;
        }

        public static void ReturnWorfklow(int xId, string xBemmemAv)
        {
            // Quote, CR and LF split the literal and are re-added with CHR(), so the note stays
            // one string expression. For example, a'b becomes 'a'+CHR(39)+'b'.
            string parsedBemmem = xBemmemAv.Replace("'", "'+CHR(39)+'").Replace("\r", "'+CHR(13)+'").Replace("\n", "'+CHR(10)+'");
            QueryManager qm = new QueryManager();
            qm.ExecuteNonQuery(string.Format("UPDATE AVWORKFL SET avstatus = 3,vtStatus = 0, avbemerk = '{0}' WHERE lfdnr={1}", parsedBemmem, xId));
            // Has no WHERE, so status is reset on every WORKFLOW row.
            qm.ExecuteNonQuery("UPDATE WORKFLOW SET status = 0");
        }

        public static void SaveChangedBestellpositionen()
        {
            // The lock is held for all saves. FindAll takes a snapshot, so clearing Veraendert
            // does not affect the loop.
            lock (DataStoreManager.BestpoList)
            {
                foreach (var bestpoItem in DataStoreManager.BestpoList.FindAll(xF => xF.Veraendert))
                {
                    SaveChangedBestellpositionsItem(bestpoItem);
                }
            }
        }

        public static void SaveChangedBestellpositionsItem(ubBoBestpo xBestpoItem)
        {
            if (xBestpoItem == null)
                return;

            UpdateBestpo(xBestpoItem);
            // The flag is cleared only after UpdateBestpo returns, so a failed save stays marked.
            xBestpoItem.Veraendert = false;
        }

        public static void SaveDirtyKalenderposition(List<BOTerminierungKalender> xKalender)
        {
            string userNameMajesty = Environment.UserName + " # LT.Net";
            // Truncated before escaping, so the 38-character limit applies to the raw name.
            if (userNameMajesty.Length > 38)
                userNameMajesty = userNameMajesty.Substring(0, 38);
            string userNameMajestyFormated = "'" + EscapeVfpString(userNameMajesty) + "'";

            using (DbCommand command = new VfpDatabaseManager().DBConnection.CreateCommand())
            {
                if (command.Connection.State != ConnectionState.Open && command.Connection.State != ConnectionState.Connecting)
                    command.Connection.Open();

                // Failures in these session settings are logged with the failing command text and
                // rethrown, so nothing is written.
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

                // Only configured values 0 to 6 are used. Anything else, such as -1 or 9, falls
                // back to 7.
                int validationType = 7;
                int confValidationType = FirmParaManager.GetFirmParaWert1("TABLEVALID");
                if (confValidationType >= 0 && confValidationType < 7)
                    validationType = confValidationType;

                command.CommandText = string.Format("SET TABLEVALIDATE TO {0}", validationType);
                command.ExecuteNonQuery();
                // Limits lock retries to one attempt.
                command.CommandText = "SET REPROCESS TO 1";
                command.ExecuteNonQuery();

                foreach (BOTerminierungKalender kalendar in xKalender)
                {
                    if (kalendar.KalenderPos == null)
                        continue;

                    // Calendars without pending changes are skipped so that no statements are sent
                    // for them.
                    if (!kalendar.KalenderPos.Exists(xF => xF.IsNew || xF.IsDirty || xF.IsDeleted))
                        continue;

                    // Pending positions are written in chronological order.
                    var kalPosDirty = kalendar.KalenderPos.FindAll(xF => xF.IsNew || xF.IsDirty || xF.IsDeleted).OrderBy(xF => xF.Beginn);

                    foreach (BOTerminierungKalenderPositionen kalPosHinzugefuegt in kalPosDirty)
                    {
                        var c = new CultureInfo("de-DE");
                        var tag = c.DateTimeFormat.GetDayName(kalPosHinzugefuegt.Beginn.DayOfWeek);

                        // The New, Dirty and Deleted checks are independent. A position flagged
                        // both new and dirty is inserted and then updated in the same pass.
                        if (kalPosHinzugefuegt.IsNew)
                        {
                            string query = "INSERT INTO KALEND2 (kalname, datum, tag, kw, kapazitaet, schicht, neu_datum, neu_user, aend_datum, aend_user) VALUES (";
                            query += "'" + EscapeVfpString(kalendar.KalenderName) + "', ";
                            query += string.Format("Date({0},{1},{2}), ", kalPosHinzugefuegt.Beginn.Year, kalPosHinzugefuegt.Beginn.Month, kalPosHinzugefuegt.Beginn.Day);
                            // The day name is always German, regardless of the current culture.
                            query += "'" + tag + "', ";
                            query += "'" + DatumUmrechnungsManager.getKWFromDateTime(kalPosHinzugefuegt.Beginn.Date) + "', ";
                            // The invariant culture keeps the decimal point VFP expects.
                            query += kalPosHinzugefuegt.Kapazitaet.ToString(CultureInfo.InvariantCulture).Replace(",", ".") + ", ";
                            query += "'" + EscapeVfpString(Convert.ToString(kalPosHinzugefuegt.Schicht.Schichtnr)) + "', ";
                            query += string.Format("Date({0},{1},{2}), ", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                            query += userNameMajestyFormated + ", ";
                            query += string.Format("Date({0},{1},{2}), ", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                            query += userNameMajestyFormated + ") ";

                            command.CommandText = query;
                            command.ExecuteNonQuery();
                            kalPosHinzugefuegt.IsNew = false;
                        }

                        if (kalPosHinzugefuegt.IsDirty)
                        {
                            string queryUpdate = "UPDATE KALEND2 SET ";
                            queryUpdate += string.Format(CultureInfo.InvariantCulture, "kapazitaet = {0}, ", kalPosHinzugefuegt.Kapazitaet);
                            queryUpdate += "schicht = '" + EscapeVfpString(Convert.ToString(kalPosHinzugefuegt.Schicht.Schichtnr)) + "', ";
                            queryUpdate += string.Format("aend_datum = Date({0},{1},{2}), ", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                            queryUpdate += "aend_user = " + userNameMajestyFormated + " ";

                            if (kalPosHinzugefuegt.Terminart != null)
                                queryUpdate += ", terminart = '" + EscapeVfpString(kalPosHinzugefuegt.Terminart.Suchbegriff) + "' ";

                            queryUpdate += "WHERE kalname = '" + EscapeVfpString(kalendar.KalenderName) + "' AND ";
                            queryUpdate += string.Format("datum = Date({0},{1},{2}) ", kalPosHinzugefuegt.Beginn.Year, kalPosHinzugefuegt.Beginn.Month, kalPosHinzugefuegt.Beginn.Day);

                            command.CommandText = queryUpdate;
                            command.ExecuteNonQuery();
                            kalPosHinzugefuegt.IsDirty = false;
                        }

                        if (kalPosHinzugefuegt.IsDeleted)
                        {
                            string queryDelete = "DELETE FROM KALEND2 ";
                            queryDelete += "WHERE kalname = '" + EscapeVfpString(kalendar.KalenderName) + "' AND ";
                            // The row is matched on the calendar name and the date part of Beginn
                            // only. The time of day is ignored, as in the update.
                            queryDelete += "datum = {" + kalPosHinzugefuegt.Beginn.Month.ToString("D2") + "/" + kalPosHinzugefuegt.Beginn.Day.ToString("D2") + "/" + kalPosHinzugefuegt.Beginn.Year.ToString("D4") + "}";

                            command.CommandText = queryDelete;
                            command.ExecuteNonQuery();
                        }
                    }

                    // Deleted positions leave the in-memory list only after the whole calendar has
                    // been written. If an exception is thrown earlier, they stay and are retried
                    // on the next call.
                    kalendar.KalenderPos.RemoveAll(xF => xF.IsDeleted);
                }
            }
        }
        #endregion
    }
}
