/*
 * Loads calendar positions, customers, suppliers, company parameters, transport dates and deletion
 * records from the Majesty database into business objects and in-memory lists. GetKalenderPos
 * builds a parameterised query over a time horizon, turns each row in parallel into one or more
 * positions, and splits a shift at its breaks when break handling is enabled. In refresh mode it
 * and the deletion loaders use _TimeLastRefresh, so they only see rows changed or deleted since
 * the last refresh. Lookups go through the shared DataStoreManager lists and the _KdstDict and
 * _LiefstDict dictionaries. WriteChangeLog writes a change header and its detail row over a
 * connection that the caller supplies.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
    #region using

    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;

    using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
    using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
    using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
    using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
    using BRIRITOR.Majesty.Terminierung.BusinessObjects;

    #endregion

    public partial class MajestyDotNetDataHandler
    {
        #region Methods

        /// <summary>
        /// Holt die Kalenderpositionen aus der MajestyDB
        /// </summary>
        /// <param name="xKalID"></param>
        /// <param name="xKalenderID"></param>
        /// <param name="xRefresh"></param>
        /// <param name="xKalenderPositionMitarbeiter"></param>
        /// <returns></returns>
        private static List<BOTerminierungKalenderPositionen> GetKalenderPos(
            string xKalID,
            Guid xKalenderID,
            bool xRefresh = false,
            Dictionary<Guid, Tuple<Guid, Guid>> xKalenderPositionMitarbeiter = null)
        {
            // A ConcurrentBag is used because the rows are processed by Parallel.ForEach below, so
            // many threads add positions at once. Its order is not defined, which is why the
            // result is sorted before it is returned.
            var kalenderPos = new ConcurrentBag<BOTerminierungKalenderPositionen>();

            // The horizon runs from now back by the past setting to now forward by the future
            // setting. For example, with past 1 and future 3 in month mode, the window spans from
            // one month ago to three months ahead, including the time of day of DateTime.Now.
            DateTime
                startDatum,
                endeDatum;
            // When the flag is set, the same two settings are read as a number of days instead of
            // months. The setting names do not change with the unit.
            if (SettingsHelper.ExtSetting.ZeitHorizontInTage)
            {
                startDatum = DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);
                endeDatum = DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
            }
            else
            {
                startDatum = DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);
                endeDatum = DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
            }

            // The LEFT JOIN keeps positions that have no shift, which then arrive with an empty
            // SchichtKuerzel. The INNER JOIN drops positions whose calendar row does not exist.
            // The WHERE clause is appended below, depending on the mode.
            var cmd = new SqlCommand(
                "SELECT [tab_Kalenderposition].[ID], [tab_Kalenderposition].[DATUM], [tab_Kalenderposition].[KAPAZITAET], [tab_Kalenderposition].[IDSCHICHT], [tab_Kalenderposition].[RESSOURCENANZAHL], [tab_Kalenderposition].[IDTERMINART], [tab_Kalender].[KUERZEL] as 'Kalendername', [tab_Schicht].[KUERZEL] as 'SchichtKuerzel' " +
                "FROM [tab_Kalenderposition] " + "LEFT JOIN [tab_Schicht] " +
                "ON ([tab_Schicht].[ID] = [tab_Kalenderposition].[IDSCHICHT]) " +
                "INNER JOIN [tab_Kalender] " + "ON ([tab_Kalender].[ID] = [tab_Kalenderposition].[IDKALENDER]) ");
            // In normal mode the query is limited to one calendar. In refresh mode it is not
            // limited to a calendar, but to positions edited after _TimeLastRefresh. Every
            // resulting position is still stamped with the xKalenderID passed in.
            if (!xRefresh)
            {
                cmd.CommandText += "WHERE [tab_Kalenderposition].[IDKALENDER] = @idkalender ";
                cmd.Parameters.AddWithValue("@idkalender", xKalID);
            }
            else
            {
                cmd.CommandText += "WHERE [tab_Kalenderposition].[DATUMEDIT] > @datumEdit ";
                cmd.Parameters.AddWithValue("@datumEdit", _TimeLastRefresh);
            }

            // Both modes share this date window. The bounds are inclusive, and DATUM is compared
            // with the full DateTime values computed above, time of day included.
            cmd.CommandText += "AND [tab_Kalenderposition].[DATUM]>=@startDatum AND [tab_Kalenderposition].[DATUM]<=@endeDatum ";
            cmd.CommandText += "ORDER BY [tab_Kalenderposition].[DATUM]";

            cmd.Parameters.AddWithValue("@startDatum", startDatum);
            cmd.Parameters.AddWithValue("@endeDatum", endeDatum);

            // The command is executed once here. The rows of the returned DataTable are then
            // handed to the parallel loop.
            var qm = new QueryManagerDotNet();

            // The German culture is used only to get the weekday name, for example "Montag" for a
            // Monday.
            var info = new CultureInfo("de-DE");

            // Each row is handled independently on a worker thread. A return inside the lambda
            // skips only the current row. An exception thrown inside it, for example from
            // DateTime.Parse, is raised by Parallel.ForEach as an AggregateException.
            Parallel.ForEach(
                qm.GetDatatableByDbCommand(cmd).AsEnumerable(),
                xReader =>
                    {

                        var kalendername = xReader["KALENDERNAME"].ToString().Trim();

                        DateTime datum;
                        // Rows whose DATUM or ID cannot be parsed are dropped without a position.
                        if (!DateTime.TryParse(xReader["DATUM"].ToString(), out datum))
                            return;

                        // ID
                        Guid kalenderpositionID;
                        if (!Guid.TryParse(xReader["ID"].ToString(), out kalenderpositionID))
                            return;

                        // Mitarbeiter
                        ubBoPersonal mitarbeiter = null;
                        // The dictionary's keys are not used here. Its values are searched for a
                        // tuple whose first item is this position's ID. The second item is the ID
                        // of the employee, looked up in PersonalList. If either lookup finds
                        // nothing, Person1 stays unset.
                        if (xKalenderPositionMitarbeiter != null && xKalenderPositionMitarbeiter.Any())
                        {
                            var kalenderPositionMitarbeiter =
                                xKalenderPositionMitarbeiter.Values.FirstOrDefault(xF => xF.Item1 == kalenderpositionID);
                            if (kalenderPositionMitarbeiter != null)
                            {
                                mitarbeiter = DataStoreManager.PersonalList.FirstOrDefault(xF => xF.ID == kalenderPositionMitarbeiter.Item2);
                            }
                        }

                        var wochentag = info.DateTimeFormat.GetDayName(datum.DayOfWeek);
                        // The calendar week is never computed and stays empty on every position
                        // built here.
                        string kalenderwoche = "";

                        double kapazitaetinstunden;
                        // An unparseable or empty capacity or resource count becomes 0. This
                        // matters below, because a capacity of 0 decides whether a row without a
                        // shift produces any position.
                        if (!double.TryParse(xReader["KAPAZITAET"].ToString().Trim(), out kapazitaetinstunden))
                            kapazitaetinstunden = 0;
                        double ressourcenanzahl;
                        if (!double.TryParse(xReader["RESSOURCENANZAHL"].ToString().Trim(), out ressourcenanzahl))
                            ressourcenanzahl = 0;

                        BOTerminierungTerminArt terminArt = null;
                        Guid terminartID;
                        if (Guid.TryParse(xReader["IDTERMINART"].ToString(), out terminartID))
                        {
                            // The appointment type is optional. A missing or unknown IDTERMINART
                            // leaves Terminart null.
                            terminArt = DataStoreManager.TerminArtList.FirstOrDefault(xF => xF.ID == terminartID);
                        }

                        // The shift is matched by comparing Schichtnr with the trimmed shift
                        // abbreviation from the join. A position without a shift yields an empty
                        // string here and normally finds no match.
                        var tmpSchicht = DataStoreManager.SchichtList.Find(xF => xF.Schichtnr == xReader["SchichtKuerzel"].ToString().Trim());
                        DateTime datumStart;
                        BOTerminierungKalenderPositionen kalenderPos1;

                        // Rows without a matching shift produce at most one position, and control
                        // never reaches the shift handling below.
                        if (tmpSchicht == null)
                        {
                            #region If Block ohne Schicht

                            // Only zero-capacity rows are kept when there is no shift. They become
                            // a zero-length entry at midnight of the date. A shiftless row with a
                            // capacity above zero adds nothing.
                            if (kapazitaetinstunden == 0)
                            {
                                // Takes the first ten characters of the DATUM string as the date
                                // part and appends midnight. This relies on the string form of
                                // DATUM starting with a ten-character date in the current culture.
                                if (!DateTime.TryParse(xReader["datum"].ToString().Trim().Substring(0, 10) + " 00:00:00", out datumStart))
                                    return;

                                kalenderPos1 = new BOTerminierungKalenderPositionen
                                                   {
                                                       ID = kalenderpositionID,
                                                       KalenderID = xKalenderID,
                                                       KalenderName = kalendername,
                                                       Beginn = datumStart,
                                                       Ende = datumStart,
                                                       Kapazitaet = kapazitaetinstunden,
                                                       Tag = wochentag,
                                                       KW = kalenderwoche,
                                                       AnzahlRessourcen = ressourcenanzahl,
                                                       Terminart = terminArt
                                                   };
                                if (mitarbeiter != null)
                                {
                                    kalenderPos1.Person1 = mitarbeiter.Persnr;
                                }

                                kalenderPos.Add(kalenderPos1);
                            }
                            return;
                            #endregion
                        }

                        // With break handling, one shift is split into up to four working segments
                        // that all share the same position ID. With it off, the else branch builds
                        // a single segment from the stored capacity. In this branch the stored
                        // KAPAZITAET is ignored, and each segment's capacity is its own length in
                        // hours.
                        if (SettingsHelper.ExtSetting.PausenBerueck)
                        {
                            #region IF BLOCK Pausenberücksichtigung

                            DateTime pau1b;
                            // A break time that is empty or unparseable leaves the variable at
                            // DateTime.MinValue. The code below treats that value as "this break
                            // does not exist". Only the time of day of these values is used later.
                            DateTime.TryParse(tmpSchicht.Pause1Beginn, out pau1b);
                            DateTime pau1e;
                            DateTime.TryParse(tmpSchicht.Pause1Ende, out pau1e);
                            DateTime pau2b;
                            DateTime.TryParse(tmpSchicht.Pause2Beginn, out pau2b);
                            DateTime pau2e;
                            DateTime.TryParse(tmpSchicht.Pause2Ende, out pau2e);
                            DateTime pau3b;
                            DateTime.TryParse(tmpSchicht.Pause3Beginn, out pau3b);
                            DateTime pau3e;
                            DateTime.TryParse(tmpSchicht.Pause3Ende, out pau3e);

                            #region Schicht-Anfang - Pausenanfang

                            // The first segment always exists and starts at the shift start on the
                            // position's date.
                            var kalenderPosAnfang = new BOTerminierungKalenderPositionen
                            {
                                ID = kalenderpositionID,
                                KalenderID = xKalenderID,
                                KalenderName = kalendername,
                                Beginn =
                                    DateTime.Parse(
                                        xReader["DATUM"].ToString().Trim().Substring(0, 10) + " "
                                        + tmpSchicht.Beginn.TimeOfDay)
                            };

                            // If there is no first break, the segment runs to the shift end. For
                            // example, a 22:00–06:00 shift first gets Ende 06:00 on the same date,
                            // which is before Beginn, so a day is added and the capacity becomes 8
                            // hours.
                            if (pau1b == DateTime.MinValue)
                            {
                                kalenderPosAnfang.Ende =
                                    DateTime.Parse(
                                        xReader["DATUM"].ToString().Trim().Substring(0, 10) + " "
                                        + tmpSchicht.Ende.TimeOfDay);
                                if (kalenderPosAnfang.Ende < kalenderPosAnfang.Beginn)
                                {
                                    kalenderPosAnfang.Ende = kalenderPosAnfang.Ende.AddDays(1);
                                }
                            }
                            else
                            {
                                // Otherwise the segment ends where the first break begins. For a
                                // 06:00–14:00 shift with a break from 09:00 to 09:15, this gives
                                // 06:00–09:00, a capacity of 3 hours.
                                kalenderPosAnfang.Ende =
                                    DateTime.Parse(xReader["DATUM"].ToString().Trim().Substring(0, 10) + " "
                                                   + pau1b.ToShortTimeString());
                                if (kalenderPosAnfang.Ende < kalenderPosAnfang.Beginn)
                                {
                                    kalenderPosAnfang.Ende = kalenderPosAnfang.Ende.AddDays(1);
                                }
                            }

                            kalenderPosAnfang.Tag = wochentag;
                            kalenderPosAnfang.KW = kalenderwoche;
                            // The capacity is derived from the segment length after any midnight
                            // rollover, so an overnight segment still gets a positive value.
                            kalenderPosAnfang.Kapazitaet =
                                (kalenderPosAnfang.Ende - kalenderPosAnfang.Beginn).TotalHours;
                            kalenderPosAnfang.Schicht = tmpSchicht;
                            kalenderPosAnfang.AnzahlRessourcen = ressourcenanzahl;
                            kalenderPosAnfang.Terminart = terminArt;
                            if (mitarbeiter != null)
                            {
                                kalenderPosAnfang.Person1 = mitarbeiter.Persnr;
                            }

                            kalenderPos.Add(kalenderPosAnfang);

                            #endregion

                            #region Pausenanfang - Pausenende 1

                            // The second segment is built only when the first break has an end
                            // time. It runs from that end to the start of break 2, or to the shift
                            // end if there is no break 2. In the 06:00–14:00 example with a
                            // 09:00–09:15 break, it is 09:15–14:00, a capacity of 4.75 hours.
                            if (pau1e != DateTime.MinValue)
                            {
                                var kalenderPosDanach = new BOTerminierungKalenderPositionen
                                                            {
                                                                ID = kalenderpositionID,
                                                                KalenderID = xKalenderID,
                                                                KalenderName = kalendername,
                                                                Beginn =
                                                                    DateTime.Parse(
                                                                        xReader["DATUM"].ToString().Trim().Substring(0, 10) + " "
                                                                        + pau1e.ToShortTimeString())
                                                            };

                                // The same midnight rule applies: if the computed end lies before
                                // the beginning on the same date, it is moved to the next day.
                                if (pau2b == DateTime.MinValue)
                                {
                                    kalenderPosDanach.Ende =
                                        DateTime.Parse(
                                            xReader["DATUM"].ToString().Trim().Substring(0, 10) + " "
                                            + tmpSchicht.Ende.TimeOfDay);
                                    if (kalenderPosDanach.Ende < kalenderPosDanach.Beginn)
                                    {
                                        kalenderPosDanach.Ende = kalenderPosDanach.Ende.AddDays(1);
                                    }
                                }
                                else
                                {
                                    kalenderPosDanach.Ende =
                                        DateTime.Parse(
                                            xReader["DATUM"].ToString().Trim().Substring(0, 10) + " " + pau2b.ToShortTimeString());
                                    if (kalenderPosDanach.Ende < kalenderPosDanach.Beginn)
                                    {
                                        kalenderPosDanach.Ende = kalenderPosDanach.Ende.AddDays(1);
                                    }
                                }

                                kalenderPosDanach.Tag = wochentag;
                                kalenderPosDanach.KW = kalenderwoche;
                                kalenderPosDanach.Kapazitaet =
                                    (kalenderPosDanach.Ende - kalenderPosDanach.Beginn).TotalHours;
                                kalenderPosDanach.Schicht = tmpSchicht;
                                kalenderPosDanach.AnzahlRessourcen = ressourcenanzahl;
                                kalenderPosDanach.Terminart = terminArt;
                                if (mitarbeiter != null)
                                {
                                    kalenderPosDanach.Person1 = mitarbeiter.Persnr;
                                }

                                kalenderPos.Add(kalenderPosDanach);
                            }

                            #endregion

                            #region 2. Pausenanfand - 2. Pausenende

                            // The third segment follows the same pattern from the end of break 2
                            // to the start of break 3, or to the shift end. It is skipped entirely
                            // when break 2 has no end, so with only one break the shift yields
                            // exactly two segments.
                            if (pau2e != DateTime.MinValue)
                            {
                                var kalenderPosDanach = new BOTerminierungKalenderPositionen
                                                            {
                                                                ID = kalenderpositionID,
                                                                KalenderID = xKalenderID,
                                                                KalenderName = kalendername,
                                                                Beginn =
                                                                    DateTime.Parse(
                                                                        xReader["DATUM"].ToString().Trim().Substring(0, 10) + " "
                                                                        + pau2e.ToShortTimeString())
                                                            };
                                if (pau3b == DateTime.MinValue)
                                {
                                    kalenderPosDanach.Ende =
                                        DateTime.Parse(
                                            xReader["DATUM"].ToString().Trim().Substring(0, 10) + " "
                                            + tmpSchicht.Ende.TimeOfDay);
                                    if (kalenderPosDanach.Ende < kalenderPosDanach.Beginn)
                                    {
                                        kalenderPosDanach.Ende = kalenderPosDanach.Ende.AddDays(1);
                                    }
                                }
                                else
                                {
                                    kalenderPosDanach.Ende =
                                        DateTime.Parse(
                                            xReader["DATUM"].ToString().Trim().Substring(0, 10) + " " + pau3b.ToShortTimeString());
                                    if (kalenderPosDanach.Ende < kalenderPosDanach.Beginn)
                                    {
                                        kalenderPosDanach.Ende = kalenderPosDanach.Ende.AddDays(1);
                                    }
                                }

                                kalenderPosDanach.Tag = wochentag;
                                kalenderPosDanach.KW = kalenderwoche;
                                kalenderPosDanach.Kapazitaet =
                                    (kalenderPosDanach.Ende - kalenderPosDanach.Beginn).TotalHours;
                                kalenderPosDanach.Schicht = tmpSchicht;
                                kalenderPosDanach.AnzahlRessourcen = ressourcenanzahl;
                                kalenderPosDanach.Terminart = terminArt;
                                if (mitarbeiter != null)
                                {
                                    kalenderPosDanach.Person1 = mitarbeiter.Persnr;
                                }

                                kalenderPos.Add(kalenderPosDanach);
                            }

                            #endregion

                            // The last segment, from the end of break 3 to the shift end, exists
                            // only when break 3 has an end time. Unlike the others, its end is
                            // always the shift end.
                            if (pau3e != DateTime.MinValue)
                            {
                                #region Pausenende - Schichtende
                                var kalenderPosEnde = new BOTerminierungKalenderPositionen
                                                          {
                                                              ID = kalenderpositionID,
                                                              KalenderID = xKalenderID,
                                                              KalenderName = kalendername,
                                                              Beginn =
                                                                    DateTime.Parse(
                                                                        xReader["DATUM"].ToString().Trim().Substring(0, 10) + " "
                                                                        + pau3e.ToShortTimeString()),
                                                              Ende =
                                                                    DateTime.Parse(
                                                                        xReader["DATUM"].ToString().Trim().Substring(0, 10) + " "
                                                                        + tmpSchicht.Ende.TimeOfDay),
                                                              Tag = wochentag,
                                                              KW = kalenderwoche
                                                          };
                                if (kalenderPosEnde.Ende < kalenderPosEnde.Beginn)
                                {
                                    kalenderPosEnde.Ende = kalenderPosEnde.Ende.AddDays(1);
                                }

                                kalenderPosEnde.Kapazitaet = (kalenderPosEnde.Ende - kalenderPosEnde.Beginn).TotalHours;
                                kalenderPosEnde.Schicht = tmpSchicht;
                                kalenderPosEnde.AnzahlRessourcen = ressourcenanzahl;
                                kalenderPosEnde.Terminart = terminArt;
                                if (mitarbeiter != null)
                                {
                                    kalenderPosEnde.Person1 = mitarbeiter.Persnr;
                                }

                                kalenderPos.Add(kalenderPosEnde);

                                #endregion
                            }
                            #endregion
                        }
                        else
                        {
                            // Without break handling there is exactly one segment. It starts at
                            // the shift start and lasts the stored capacity. For example, a start
                            // of 06:00 with KAPAZITAET 7.5 gives Ende 13:30, whatever the shift's
                            // own end time is.
                            kalenderPos1 = new BOTerminierungKalenderPositionen
                                               {
                                                   ID = kalenderpositionID,
                                                   KalenderID = xKalenderID,
                                                   KalenderName = kalendername,
                                                   Beginn =
                                                       DateTime.Parse(
                                                           xReader["DATUM"].ToString().Trim().Substring(0, 10) + " "
                                                           + tmpSchicht.Beginn.TimeOfDay)
                                               };
                            // A capacity of 0, including an unparseable value, yields a
                            // zero-length segment. AddHours does not roll over at the shift end.
                            kalenderPos1.Ende = kalenderPos1.Beginn.AddHours(kapazitaetinstunden);
                            kalenderPos1.Kapazitaet = kapazitaetinstunden;
                            kalenderPos1.Tag = wochentag;
                            kalenderPos1.KW = kalenderwoche;

                            kalenderPos1.Schicht = tmpSchicht;
                            kalenderPos1.AnzahlRessourcen = ressourcenanzahl;
                            kalenderPos1.Terminart = terminArt;
                            if (mitarbeiter != null)
                            {
                                kalenderPos1.Person1 = mitarbeiter.Persnr;
                            }

                            kalenderPos.Add(kalenderPos1);
                        }
                    });

            // Disposal happens only after the loop has finished, because the DataTable has already
            // been filled from the command.
            cmd.Dispose();

            // The sort by start time restores a defined order after the parallel collection.
            // Segments of the same position appear in time order because their starts differ.
            return kalenderPos.OrderBy(xF => xF.Beginn).ToList();
        }

        /// <summary>
        /// Gibt einen Kunden anhand seiner Nummer aus
        /// </summary>
        /// <param name="xKdnr"></param>
        /// <returns></returns>
        private static ubBoKdst GetKunde(string xKdnr) 
        { 
            // Returns the customer stored under this exact number in _KdstDict, or the type's
            // default (null) when the number is not present.
            _KdstDict.TryGetValue(xKdnr, out var kunde); 
            return kunde; 
        }

        /// <summary>
        /// Gibt einen Lieferant anhand seiner Nummer aus
        /// </summary>
        /// <param name="xLiefnr"></param>
        /// <returns></returns>
        private static ubBoLiefst GetLieferant(string xLiefnr)
        {
            // Returns the supplier stored under this exact number in _LiefstDict, or the default
            // (null) when the number is not present.
            _LiefstDict.TryGetValue(xLiefnr, out var lieferant);
            return lieferant;
        }

        /// <summary>
        /// Gibt die Startzeit anhand eines BDE-Items aus
        /// </summary>
        /// <param name="xBdeListe"></param>
        /// <param name="xBuchungssatzID"></param>
        /// <returns></returns>
        private static DateTime StartZeitAusBdeItem(IEnumerable<ubBoBDEItem> xBdeListe, string xBuchungssatzID)
        {
            // Uses the first BDE item with this booking ID whose action is a login. If no such
            // item exists, or its Datum is null, the result is default(DateTime), which is
            // DateTime.MinValue.
            return xBdeListe.FirstOrDefault(xF => xF.BDEid == xBuchungssatzID && xF.Vorgang == ubEnumBDEVorgang.BDEAnmeldung)?.Datum ?? default(DateTime);
        }

        /// <summary>
        /// Schreibt einen Änderungslog
        /// </summary>
        /// <param name="xDb">Datenbankverbindung</param>
        /// <param name="xTablename">Tabellenname</param>
        /// <param name="xID">Change Id</param>
        /// <param name="xValue">Geänderter Wert</param>
        /// <param name="xProperty">Geänderte Property</param>
        private static void WriteChangeLog(SqlConnection xDb, string xTablename, Guid xID, string xValue, string xProperty)
        {
            // The log is written as a header row plus one detail row linked to it. Every exception
            // is swallowed, so a failure in the second insert can leave a header without a detail,
            // and the caller never learns of any failure. The connection must already be open when
            // this is called.
            try
            {
                // The header ID is generated here so that the detail row can reference it through
                // IDCHANGELOG.
                var id = Guid.NewGuid();
                var cmd = new SqlCommand(
                    "INSERT INTO tab_sys_ChangeLog (BOTYPE, CLIENTNAME, DATUMEDIT, DATUMNEU, ID, IDBUSINESSOBJECT, USEREDIT, USERNEU) VALUES(@botype, @clientname, @datumedit, @datumneu, @id, @idbusinessobject, @useredit, @userneu)",
                    xDb);
                // The BO type is stored as a fully qualified type name built from the table name,
                // for example BRIRITOR.Majesty.Core.BusinessObject.tab_X.
                cmd.Parameters.AddWithValue("@botype", "BRIRITOR.Majesty.Core.BusinessObject." + xTablename);
                // The client name and both user columns are always the fixed value LEITSTAND, and
                // both timestamps are the current local time.
                cmd.Parameters.AddWithValue("@clientname", "LEITSTAND");
                cmd.Parameters.AddWithValue("@datumedit", DateTime.Now);
                cmd.Parameters.AddWithValue("@datumneu", DateTime.Now);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@idbusinessobject", xID);
                cmd.Parameters.AddWithValue("@useredit", "LEITSTAND");
                cmd.Parameters.AddWithValue("@userneu", "LEITSTAND");
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                var cmd2 = new SqlCommand(
                    "INSERT INTO tab_sys_ChangeDetail (DATUMEDIT, DATUMNEU, ID, IDCHANGELOG, NEWVALUE, OLDVALUE, PROPERTYNAME, USEREDIT, USERNEU) VALUES(@datumedit, @datumneu, @id, @idchangelog, @newvalue, @oldvalue, @propertyname, @useredit, @userneu)",
                    xDb);
                cmd2.Parameters.AddWithValue("@datumedit", DateTime.Now);
                cmd2.Parameters.AddWithValue("@datumneu", DateTime.Now);
                cmd2.Parameters.AddWithValue("@id", Guid.NewGuid());
                cmd2.Parameters.AddWithValue("@idchangelog", id);
                cmd2.Parameters.AddWithValue("@newvalue", xValue);
                // The old value is always written as an empty string, because only the new value
                // is known to this method.
                cmd2.Parameters.AddWithValue("@oldvalue", "");
                cmd2.Parameters.AddWithValue("@propertyname", xProperty);
                cmd2.Parameters.AddWithValue("@useredit", "LEITSTAND");
                cmd2.Parameters.AddWithValue("@userneu", "LEITSTAND");
                cmd2.ExecuteNonQuery();
                cmd2.Dispose();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Wird ausgeführt bei Neuladung der KalPos
        /// </summary>
        /// <returns></returns>
        public static List<BOTerminierungKalenderPositionen> GetChangedKalenderPositionen()
        {
            // Refresh mode ignores the calendar ID and returns positions from all calendars that
            // were edited since _TimeLastRefresh. Every entry gets Guid.Empty as KalenderID, and
            // no employee map is passed, so Person1 stays unset.
            return GetKalenderPos("", Guid.Empty, true);
        }

        /// <summary>
        /// Lädt die Firmenparameter der MajestyDB
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> LoadFirmenparameter()
        {
            var cmd = new SqlCommand("SELECT ID, NAME, VALUE FROM tab_sys_Parameter");
            var qm = new QueryManagerDotNet();
            var retFirmenparameter = new Dictionary<string, string>();
            foreach (DataRow row in qm.GetDatatableByDbCommand(cmd).Rows)
            {
                // Keys are trimmed and upper-cased with the current culture, so lookups must use
                // upper-case names. When names collide after this normalisation, the first row
                // read wins and later ones are ignored. Values are trimmed but keep their case.
                if (!retFirmenparameter.ContainsKey(row["name"].ToString().Trim().ToUpper()))
                {
                    retFirmenparameter.Add(row["name"].ToString().Trim().ToUpper(), row["value"].ToString().Trim());
                }
            }

            cmd.Dispose();
            return retFirmenparameter;
        }

        /// <summary>
        /// Lädt Transportaufträge
        /// </summary>
        /// <param name="xIDArbeitsplan">ID Arbeitsplankomm.</param>
        /// <returns></returns>
        public static DateTime LoadTransportauftrag(Guid xIDArbeitsplan)
        {
            // DateTime.MinValue is the result when no transport order exists for this origin or
            // its DATUM cannot be parsed.
            var startübergabevorhanden = DateTime.MinValue;
            // TOP 1 has no ORDER BY, so if several transport orders share this origin, which date
            // is returned is not determined by the query. The Guid is passed as its string form.
            var cmd = new SqlCommand("SELECT TOP 1 DATUM FROM tab_Transportauftrag WHERE IDHERKUNFT = @idHerkunft");
            cmd.Parameters.AddWithValue("@idHerkunft", xIDArbeitsplan.ToString());
            var qm = new QueryManagerDotNet();

            foreach (DataRow row in qm.GetDatatableByDbCommand(cmd).Rows)
            {
                // A failed TryParse also resets the variable to MinValue, so the last unparseable
                // row cannot leave a partial value behind.
                if (DateTime.TryParse(row["DATUM"].ToString(), out startübergabevorhanden))
                    break;
            }
            return startübergabevorhanden;
        }

        /// <summary>
        /// Holt alle gelöschten BAs aus der MajestyDB anhand des letzten erfolgten Refreshs
        /// </summary>
        /// <returns></returns>
        public static List<long> LoadDeletedBetauf()
        {
            var retBetauf = new List<long>();
            // Deletions are read from the deletion log at or after the last refresh time, so a
            // deletion logged exactly at that moment is included.
            var cmd = new SqlCommand("SELECT IDBUSINESSOBJECT FROM tab_sys_DeletionLog WHERE BOTYPE = 'BO_BETRIEBSAUFTRAG' AND DATUMDELETE >= @datumDelete");
            cmd.Parameters.AddWithValue("@datumDelete", _TimeLastRefresh);

            var qm = new QueryManagerDotNet();
            foreach (DataRow row in qm.GetDatatableByDbCommand(cmd).Rows)
            {
                Guid idBetriebsauftrag;
                if (Guid.TryParse(row["IDBUSINESSOBJECT"].ToString(), out idBetriebsauftrag))
                {
                    // The deleted IDs are mapped to order numbers through the in-memory
                    // BetaufList. A deleted order that is not loaded there is left out of the
                    // result.
                    var ba = DataStoreManager.BetaufList.FirstOrDefault(xF => xF.ID == idBetriebsauftrag);
                    if (ba != null)
                    {
                        retBetauf.Add(ba.Betaufnr);
                    }
                }
            }

            return retBetauf;
        }

        /// <summary>
        /// Rückgabe aller gelöschten Bestellkommissionen aus der MajestyDB für den letzten Refresh
        /// </summary>
        /// <returns></returns>
        public static List<long> LoadDeletedBABestellkommissionen()
        {
            var retVal = new List<long>();
            var cmd = new SqlCommand("SELECT IDBUSINESSOBJECT FROM tab_sys_DeletionLog WHERE BOTYPE = 'BO_StuecklisteBA_BestellKommissionen' AND DATUMDELETE >= @datumDelete");
            cmd.Parameters.AddWithValue("@datumDelete", _TimeLastRefresh);

            var qm = new QueryManagerDotNet();
            foreach (DataRow row in qm.GetDatatableByDbCommand(cmd).Rows)
            {
                Guid id;
                if (Guid.TryParse(row["IDBUSINESSOBJECT"].ToString(), out id))
                {
                    // The deleted order commissions are removed directly from the shared
                    // DataStoreManager.BestpoBAKommissionen list as each ID is read. IDs that are
                    // not in the list are simply ignored.
                    DataStoreManager.BestpoBAKommissionen.RemoveAll(xF => xF.ID == id);
                }
            }

            return retVal;
        }
        #endregion Methods
    }
}
