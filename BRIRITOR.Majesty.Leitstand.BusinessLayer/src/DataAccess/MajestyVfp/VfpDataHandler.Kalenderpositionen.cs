/*
 * Reads calendar rows from the kalend2 table with a query built by hand and turns each row into
 * one or more BOTerminierungKalenderPositionen time segments. Each row is matched to a shift from
 * DataStoreManager.SchichtList, and the shift's pause times may split it into several segments.
 * Which columns are read depends on MajestyVersion and AendstampBereiche; refresh mode selects
 * rows by _TimeStampLastRefresh instead of by calendar name and date. Small helpers map integer
 * type codes to enums, look up cached objects in BetaufDict, _LiefstDict and the DataStoreManager
 * lists, parse "H:M" strings and build weekday start scenarios. A derived calendar with extended
 * position ends is created once per name and cached in DataStoreManager.KalenderList.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        /// <summary>
        ///     3-20	 '3' Norm      AufArt	 	 '3' Norm ===>   1 Standard
        ///                                                      	 '3' Rahm ===>   1 Rahmenauftrag
        ///                                                      ' '    Abruf  ===>   1 AbrufAuftrag
        ///                                                      	 '1'    Rep	 ===>   2
        ///                                                      	 '2	'       Muster ===>   3
        ///                                    		                  Spezial ===>   4
        ///                                    		                  Kons	 ===>   5
        ///                                    		                  EAB	 ===>   6
        ///                         {Kons}	 Kons2                            ===>   7
        /// </summary>
        private static ubEnumAufart GetAufArt(int xAufart, int xRahmAbruf)
        {
            // Codes outside 1 to 7 fall through to StandardAuftrag, and so does code 1 when
            // xRahmAbruf is neither 2 nor 3.
            var _result = ubEnumAufart.StandardAuftrag;
            if (xAufart == 1)
            {
                // xRahmAbruf only matters inside code 1: (1,2) gives RahmenAuftrag and (1,3) gives
                // AbrufAuftrag, while (2,2) still gives ReparaturAuftrag.
                if (xRahmAbruf == 2)
                    _result = ubEnumAufart.RahmenAuftrag;
                if (xRahmAbruf == 3)
                    _result = ubEnumAufart.AbrufAuftrag;
            }
            if (xAufart == 2)
                _result = ubEnumAufart.ReparaturAuftrag;
            if (xAufart == 3)
                _result = ubEnumAufart.MusterAuftrag;
            if (xAufart == 4)
                _result = ubEnumAufart.SpezialAuftrag;
            if (xAufart == 5)
                _result = ubEnumAufart.Konsignation;
            if (xAufart == 6)
                _result = ubEnumAufart.Einkaufsabschluss;
            // Codes 5 and 7 both map to Konsignation.
            if (xAufart == 7)
                _result = ubEnumAufart.Konsignation;

            return _result;
        }

        /// <summary>
        ///     27-13	 '1' Norma     BestArt	 	 '1' Norm ===>   1 Standard
        ///                                                      	 '1' Rahm ===>   1 Rahmen
        ///                                                      ' '    Abruf  ===>   1 Abruf
        ///                                                      	 '2'     Sondr ===>   2 Sonder
        ///                                    		                  Muster ===>   3 Muster
        ///                                    		                  Rekla	 ===>   4 Reklamation
        /// </summary>
        private static ubEnumBestart GetBestArt(int xBestart, int xRahmAbruf)
        {
            // Defaults to Standard for unknown codes, and for code 1 when xRahmAbruf is neither 2
            // nor 3. For example (1,3) gives Abruf and (4,1) gives Reklamation.
            var _result = ubEnumBestart.Standard;
            if (xBestart == 1)
            {
                if (xRahmAbruf == 2)
                    _result = ubEnumBestart.Rahmen;
                if (xRahmAbruf == 3)
                    _result = ubEnumBestart.Abruf;
            }
            if (xBestart == 2)
                _result = ubEnumBestart.Sonder;
            if (xBestart == 3)
                _result = ubEnumBestart.Muster;
            if (xBestart == 4)
                _result = ubEnumBestart.Reklamation;

            return _result;
        }

        private static ubBoBetauf GetBetauf(int xBetaufnr)
        {
            // When the number is not a key, TryGetValue leaves the type's default value, so the
            // caller gets no Betauf object.
            BetaufDict.TryGetValue(xBetaufnr, out var _result);
            return _result;
        }

        private static ubBoArbeitsgangstartszenario GetDefaultArbeitsgangstartszenario(TimeSpan xDefaultMinimal, TimeSpan xDefaultMaximal)
        {
            // The scenario name "UBSDEFAULT" marks this generated fallback scenario.
            var _result = new ubBoArbeitsgangstartszenario { Szenario = "UBSDEFAULT" };

            // i runs from 0 to 6, so seven entries, one per weekday, each with the same Start and
            // Ende window.
            for (var i = 0; i <= 6; i++)
            {
                var _item = new ArbeitsgangstartszenarioWochentag { Wochentag = i, Start = xDefaultMinimal, Ende = xDefaultMaximal };

                _result.ArbeitsgangstartszenarioWochentagListe.Add(_item);
            }

            return _result;
        }

        public static List<BOTerminierungKalenderPositionen> GetChangedKalenderPositionen()
        {
            // Changed positions are only queried from file version 32.6 onward. For example 32.5
            // returns an empty list, while 32.6 or 33.0 run the refresh query.
            if (MajestyVersion != null)
            {
                if (MajestyVersion.FileMajorPart > 32 || (MajestyVersion.FileMajorPart == 32 && MajestyVersion.FileMinorPart >= 6))
                {
                    // Refresh mode filters on aendstamp only, so it returns changed rows of every
                    // calendar, and each position gets Guid.Empty as KalenderID.
                    return GetKalenderPos("", Guid.Empty, true);
                }
            }

            return new List<BOTerminierungKalenderPositionen>();
        }

        public static List<BOTerminierungKalenderPositionen> GetKalenderPos(String xKalname, Guid xKalenderID,
            Boolean xRefresh = false, Boolean xLoadAll = false)
        {
            var _result = new List<BOTerminierungKalenderPositionen>();

            // Lower date bound for the normal query. With a setting value of 3 it is three days
            // back when ZeitHorizontInTage is set, otherwise three months back, counted from now.
            var _width = SettingsHelper.ExtSetting.ZeitHorizontInTage
                ? DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1)
                : DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);

            if (xLoadAll)
            {
                // xLoadAll moves the bound to 1900-01-01 so the date filter keeps practically
                // every row. It has no effect in refresh mode, which never uses _width.
                _width = new DateTime(1900, 01, 01);
            }

            var _query = "SELECT kalname, tag, kw, kapazitaet, schicht, datum, fehlgrund";
            // terminart and anzres are selected when the change-stamp area KALEND2.TERMINART is
            // registered or the version is at least 32.6. The row loop checks for these columns
            // before reading them.
            if (AendstampBereiche.Contains("KALEND2.TERMINART") || (MajestyVersion != null && (MajestyVersion.FileMajorPart > 32 || (MajestyVersion.FileMajorPart == 32 && MajestyVersion.FileMinorPart >= 6))))
            {
                _query += ", terminart, anzres";
            }

            if (MajestyVersion != null)
            {
                // The two person-number columns are only present from version 35.1 on.
                if (MajestyVersion.FileMajorPart > 35 || (MajestyVersion.FileMajorPart == 35 && MajestyVersion.FileMinorPart >= 1))
                {
                    _query += ", persnr1, persnr2 ";
                }
            }

            _query += " FROM kalend2 WHERE ";
            if (!xRefresh)
            {
                // Single quotes are removed from the name before it is embedded. A null name
                // becomes kalname=''. The date bound uses the Date(y,m,d) function in the query
                // text.
                _query += $"kalname='{xKalname?.Replace("'", string.Empty)}' AND datum>=Date({_width.Year},{_width.Month},{_width.Day}) ";
            }
            else
            {
                // Selects rows whose aendstamp is later than the last refresh stamp, formatted
                // through its string conversion inside quotes.
                _query += $"aendstamp > '{_TimeStampLastRefresh.Clone()}' ";
            }
            // Rows come back in date order. The segments of one row are appended together, so the
            // result list follows date order and then shift order.
            _query += "ORDER BY DATUM";
            // The DataTable is disposed when the loop ends; only the built positions are kept.
            using (var _dt = new QueryManager().GetDatatableByQuery(_query))
            {

                foreach (DataRow _reader in _dt.Rows)
                {
                    var _kalname = _reader["kalname"].ToString().Trim();
                    var _tag = _reader["tag"].ToString().Trim();
                    var _kw = _reader["kw"].ToString().Trim();
                    // double.Parse throws on an empty or non-numeric kapazitaet, which aborts the
                    // whole load. The kapazitaet value mainly serves as the zero test below.
                    var _kap = double.Parse(_reader["kapazitaet"].ToString().Trim());

                    BOTerminierungTerminArt _terminart = null;
                    // Each optional column is only read if the query selected it. Without it,
                    // Terminart stays null, AnzahlRessourcen stays 0 and Person1 and Person2 stay
                    // 0.
                    if (_reader.Table.Columns.Contains("terminart"))
                    {
                        // A terminart code with no matching Suchbegriff also leaves Terminart
                        // null.
                        _terminart =
                            DataStoreManager.TerminArtList.FirstOrDefault(xF => xF.Suchbegriff == _reader["terminart"].ToString().Trim());
                    }

                    double _ressourcen = 0;
                    if (_reader.Table.Columns.Contains("anzres"))
                    {
                        double.TryParse(_reader["anzres"].ToString().Trim(), out _ressourcen);
                    }

                    var _pers = 0;
                    var _pers2 = 0;

                    // Only positive integers are kept. Zero, negative or non-numeric person
                    // numbers leave the value at 0.
                    if (_reader.Table.Columns.Contains("persnr1"))
                    {
                        if (int.TryParse(_reader["persnr1"].ToString().Trim(), out var _p1))
                        {
                            if (_p1 > 0)
                            {
                                _pers = _p1;
                            }
                        }
                    }
                    if (_reader.Table.Columns.Contains("persnr2"))
                    {
                        if (int.TryParse(_reader["persnr2"].ToString().Trim(), out var _p1))
                        {
                            if (_p1 > 0)
                            {
                                _pers2 = _p1;
                            }
                        }
                    }


                    // The shift is found by comparing Schichtnr with the trimmed schicht text. A
                    // blank or unknown shift number gives null and takes the branch without a
                    // shift.
                    var _schicht = DataStoreManager.SchichtList.Find(xF => xF.Schichtnr == _reader["schicht"].ToString().Trim());

                    if (_schicht == null)
                    {
                        // Without a shift, zero capacity yields one zero-length position at
                        // midnight of the date (Ende equals Beginn), for example a day off.
                        if (_kap == 0)
                        {
                            // The first ten characters of datum's string form are taken as the
                            // date text and parsed together with a fixed time.
                            var _kalPos = new BOTerminierungKalenderPositionen
                            {
                                ID = Guid.NewGuid(),
                                KalenderID = xKalenderID,
                                KalenderName = _kalname,
                                Beginn = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " 00:00:00"),
                                Tag = _tag,
                                KW = _kw,
                                Fehlgrund = int.Parse(_reader["fehlgrund"].ToString().Trim()),
                                Terminart = _terminart,
                                Person1 = _pers,
                                Person2 = _pers2,
                                AnzahlRessourcen = _ressourcen
                            };
                            _kalPos.Ende = _kalPos.Beginn;
                            _kalPos.Kapazitaet = _kap;
                            _kalPos.PlanKapazitaet = _kap;
                            _result.Add(_kalPos);
                        }
                        else
                        {
                            // Without a shift but with capacity, the position starts at 07:00 and
                            // lasts kapazitaet hours. For example 8 gives 07:00 to 15:00.
                            var _kalPos = new BOTerminierungKalenderPositionen
                            {
                                ID = Guid.NewGuid(),
                                KalenderID = xKalenderID,
                                KalenderName = _kalname,
                                Beginn = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " 07:00:00"),
                                Tag = _tag,
                                KW = _kw,
                                Fehlgrund = int.Parse(_reader["fehlgrund"].ToString().Trim()),
                                Person1 = _pers,
                                Person2 = _pers2,
                                AnzahlRessourcen = _ressourcen
                            };
                            _kalPos.Ende = _kalPos.Beginn.AddHours(_kap);
                            _kalPos.Kapazitaet = _kap;
                            _kalPos.PlanKapazitaet = _kap;
                            _result.Add(_kalPos);
                        }
                    }
                    else
                    {
                        // With PausenBerueck set, the shift is split into up to four working
                        // segments around up to three pauses. Otherwise a single segment starts at
                        // the shift start and lasts kapazitaet hours.
                        if (SettingsHelper.ExtSetting.PausenBerueck)
                        {
                            // Set only when the first segment's end lies before the shift start,
                            // meaning the first pause begins after midnight. All later segments of
                            // the row are then moved to the next day.
                            var _NextDay = false;

                            // Example: a shift 06:00–14:00 with pauses 09:00–09:15 and 12:00–12:30
                            // and no third pause gives three segments: 06:00–09:00 (3 h),
                            // 09:15–12:00 (2.75 h) and 12:30–14:00 (1.5 h).
                            var _kalPos = new BOTerminierungKalenderPositionen
                            {
                                ID = Guid.NewGuid(),
                                KalenderID = xKalenderID,
                                KalenderName = _kalname,
                                Beginn = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " " + _schicht.Beginn.TimeOfDay)
                            };

                            // An empty value or a bare ":" means no first pause. The segment then
                            // runs to the shift end, and an end before the start rolls to the next
                            // day. For example 22:00–06:00 ends at 06:00 the next day, giving 8
                            // hours.
                            if (_schicht.Pause1Beginn == string.Empty || _schicht.Pause1Beginn == ":")
                            {
                                _kalPos.Ende = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " " + _schicht.Ende.TimeOfDay);
                                if (_kalPos.Ende < _kalPos.Beginn)
                                {
                                    _kalPos.Ende = _kalPos.Ende.AddDays(1);
                                }
                            }
                            else
                            {
                                // The first segment ends where the first pause begins. For example
                                // start 06:00 and Pause1Beginn 09:00 give 06:00–09:00.
                                _kalPos.Ende = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " " + _schicht.Pause1Beginn);
                                if (_kalPos.Ende < _kalPos.Beginn)
                                {
                                    _kalPos.Ende = _kalPos.Ende.AddDays(1);
                                    _NextDay = true;
                                }
                            }
                            _kalPos.Tag = _tag;
                            _kalPos.KW = _kw;
                            // The segment's capacity is its length in hours, not the kapazitaet
                            // column. A kapazitaet of 0 sets it to 0 but keeps the shift's begin
                            // and end times.
                            _kalPos.Kapazitaet = (_kalPos.Ende - _kalPos.Beginn).TotalHours;
                            if (_kap == 0)
                            {
                                _kalPos.Kapazitaet = 0;
                            }
                            _kalPos.PlanKapazitaet = _kalPos.Kapazitaet;
                            _kalPos.Schicht = _schicht;
                            _kalPos.Fehlgrund = int.Parse(_reader["fehlgrund"].ToString().Trim());
                            _kalPos.Terminart = _terminart;
                            _kalPos.Person1 = _pers;
                            _kalPos.Person2 = _pers2;
                            _kalPos.AnzahlRessourcen = _ressourcen;
                            _result.Add(_kalPos);

                            // A second segment exists only when the first pause has an end. It
                            // runs from that end to the second pause's start, or to the shift end
                            // if there is no second pause.
                            if (_schicht.Pause1Ende != string.Empty && _schicht.Pause1Ende != ":")
                            {
                                var _kalPos1 = new BOTerminierungKalenderPositionen
                                {
                                    ID = Guid.NewGuid(),
                                    KalenderID = xKalenderID,
                                    KalenderName = _kalname,
                                    Beginn = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " " + _schicht.Pause1Ende)
                                };

                                // Follows the first segment onto the next day when the first pause
                                // started after midnight.
                                if (_NextDay)
                                {
                                    _kalPos1.Beginn = _kalPos1.Beginn.AddDays(1);
                                }

                                if (_schicht.Pause2Beginn == string.Empty || _schicht.Pause2Beginn == ":")
                                {
                                    _kalPos1.Ende = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " " + _schicht.Ende.TimeOfDay);
                                    if (_NextDay)
                                    {
                                        _kalPos1.Ende = _kalPos1.Ende.AddDays(1);
                                    }
                                }
                                else
                                {
                                    _kalPos1.Ende = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " " + _schicht.Pause2Beginn);
                                    if (_NextDay)
                                    {
                                        _kalPos1.Ende = _kalPos1.Ende.AddDays(1);
                                    }
                                }
                                _kalPos1.Tag = _tag;
                                _kalPos1.KW = _kw;
                                _kalPos1.Kapazitaet = (_kalPos1.Ende - _kalPos1.Beginn).TotalHours;
                                if (_kap == 0)
                                {
                                    _kalPos1.Kapazitaet = 0;
                                }
                                _kalPos1.PlanKapazitaet = _kalPos1.Kapazitaet;
                                _kalPos1.Schicht = _schicht;
                                _kalPos1.Fehlgrund = int.Parse(_reader["fehlgrund"].ToString().Trim());
                                _kalPos1.Terminart = _terminart;
                                _kalPos1.Person1 = _pers;
                                _kalPos1.Person2 = _pers2;
                                _kalPos1.AnzahlRessourcen = _ressourcen;
                                _result.Add(_kalPos1);
                            }

                            // The third segment follows the same pattern, from the second pause's
                            // end to the third pause's start or to the shift end.
                            if (_schicht.Pause2Ende != string.Empty && _schicht.Pause2Ende != ":")
                            {
                                var _kalPos2 = new BOTerminierungKalenderPositionen
                                {
                                    ID = Guid.NewGuid(),
                                    KalenderID = xKalenderID,
                                    KalenderName = _kalname,
                                    Beginn = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " " + _schicht.Pause2Ende)
                                };

                                if (_NextDay)
                                {
                                    _kalPos2.Beginn = _kalPos2.Beginn.AddDays(1);
                                }

                                if (_schicht.Pause3Beginn == string.Empty || _schicht.Pause3Beginn == ":")
                                {
                                    _kalPos2.Ende = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " " + _schicht.Ende.TimeOfDay);
                                    if (_NextDay)
                                    {
                                        _kalPos2.Ende = _kalPos2.Ende.AddDays(1);
                                    }
                                }
                                else
                                {
                                    _kalPos2.Ende = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " " + _schicht.Pause3Beginn);
                                    if (_NextDay)
                                    {
                                        _kalPos2.Ende = _kalPos2.Ende.AddDays(1);
                                    }
                                }
                                _kalPos2.Tag = _tag;
                                _kalPos2.KW = _kw;
                                _kalPos2.Kapazitaet = (_kalPos2.Ende - _kalPos2.Beginn).TotalHours;
                                if (_kap == 0)
                                {
                                    _kalPos2.Kapazitaet = 0;
                                }
                                _kalPos2.PlanKapazitaet = _kalPos2.Kapazitaet;
                                _kalPos2.Schicht = _schicht;
                                _kalPos2.Fehlgrund = int.Parse(_reader["fehlgrund"].ToString().Trim());
                                _kalPos2.Terminart = _terminart;
                                _kalPos2.Person1 = _pers;
                                _kalPos2.Person2 = _pers2;
                                _kalPos2.AnzahlRessourcen = _ressourcen;
                                _result.Add(_kalPos2);
                            }

                            // The fourth segment always runs from the third pause's end to the
                            // shift end, because no further pause is defined.
                            if (_schicht.Pause3Ende != String.Empty && _schicht.Pause3Ende != ":")
                            {
                                var _kalPos3 = new BOTerminierungKalenderPositionen
                                {
                                    ID = Guid.NewGuid(),
                                    KalenderID = xKalenderID,
                                    KalenderName = _kalname,
                                    Beginn = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " " + _schicht.Pause3Ende),
                                    Ende = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " " + _schicht.Ende.TimeOfDay),
                                    Tag = _tag,
                                    KW = _kw
                                };

                                // When _NextDay is set, both begin and end move one day so the
                                // segment keeps its length.
                                if (_NextDay)
                                {
                                    _kalPos3.Beginn = _kalPos3.Beginn.AddDays(1);
                                }

                                if (_NextDay)
                                {
                                    _kalPos3.Ende = _kalPos3.Ende.AddDays(1);
                                }

                                // Same rule as the other segments: the length in hours, forced to
                                // 0 when the row's kapazitaet is 0.
                                _kalPos3.Kapazitaet = (_kalPos3.Ende - _kalPos3.Beginn).TotalHours;
                                if (_kap == 0)
                                {
                                    _kalPos3.Kapazitaet = 0;
                                }
                                _kalPos3.PlanKapazitaet = _kalPos3.Kapazitaet;
                                _kalPos3.Schicht = _schicht;
                                _kalPos3.Fehlgrund = int.Parse(_reader["fehlgrund"].ToString().Trim());
                                _kalPos3.Terminart = _terminart;
                                _kalPos3.Person1 = _pers;
                                _kalPos3.Person2 = _pers2;
                                _kalPos3.AnzahlRessourcen = _ressourcen;
                                _result.Add(_kalPos3);
                            }
                        }
                        else
                        {
                            // Without pause handling the shift's end time and pauses are ignored.
                            // For example a shift starting at 06:00 with kapazitaet 7.5 gives
                            // 06:00–13:30.
                            var _kalPos = new BOTerminierungKalenderPositionen
                            {
                                ID = Guid.NewGuid(),
                                KalenderID = xKalenderID,
                                KalenderName = _kalname,
                                Beginn = DateTime.Parse(_reader["datum"].ToString().Trim().Substring(0, 10) + " " + _schicht.Beginn.TimeOfDay)
                            };
                            _kalPos.Ende = _kalPos.Beginn.AddHours(_kap);
                            _kalPos.Kapazitaet = _kap;
                            _kalPos.PlanKapazitaet = _kap;
                            _kalPos.Tag = _tag;
                            _kalPos.KW = _kw;
                            _kalPos.Schicht = _schicht;
                            _kalPos.Fehlgrund = int.Parse(_reader["fehlgrund"].ToString().Trim());
                            _kalPos.Terminart = _terminart;
                            _kalPos.Person1 = _pers;
                            _kalPos.Person2 = _pers2;
                            _kalPos.AnzahlRessourcen = _ressourcen;
                            _result.Add(_kalPos);
                        }
                    }
                }
            }

            return _result;
        }

        private static ubBoKostgru GetKostgru(string xKostgruID)
        {
            // The group's ID is compared through its string form with the given text. No match
            // gives null.
            return DataStoreManager.KostengruppenList.FirstOrDefault(xF => xF.KostgruID.ToString() == xKostgruID);
        }

        private static ubBoKostst GetKostst(string xKoststId)
        {
            // Returns the first cost centre with an equal ID, or null when none matches.
            return DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == xKoststId);
        }

        private static ubBoLiefst GetLieferant(int xLiefnr)
        {
            // A supplier number that is not a key gives the dictionary value type's default.
            _LiefstDict.TryGetValue(xLiefnr, out var _result);
            return _result;
        }

        /// <summary>
        /// Parses "H:M" into the two ref values. For example "07:30" gives 7 and 30 and returns
        /// true. Null or empty input, a missing colon, more than one colon ("7:30:00") or a
        /// non-integer part return false and leave the refs unchanged. There is no range check, so
        /// "25:99" gives 25 and 99.
        /// </summary>
        private static bool GetStundenMinutenFromString(string xStundenMinuten, ref int xStunden, ref int xMinuten)
        {
            bool _result = false;

            if (string.IsNullOrEmpty(xStundenMinuten) || !xStundenMinuten.Contains(":"))
            {
                return _result;
            }

            string[] _starrStartStundenMinuten = xStundenMinuten.Split(':');

            if (_starrStartStundenMinuten.Length != 2)
            {
                return _result;
            }

            int _Startstunden;
            if (!int.TryParse(_starrStartStundenMinuten[0], out _Startstunden))
            {
                return _result;
            }

            int _Startminuten;
            if (!int.TryParse(_starrStartStundenMinuten[1], out _Startminuten))
            {
                return _result;
            }

            xStunden = _Startstunden;
            xMinuten = _Startminuten;
            _result = true;

            return _result;
        }



        /// <summary>
        /// The weekday column must parse as a boolean true. A false, empty or non-boolean value
        /// adds nothing for that day.
        /// </summary>
        private static void PopulateArbeitsgangstartszenarioWochentagItem(DataRow xRow, string xWochentag, int xWochentagnummer, ubBoArbeitsgangstartszenario xSzenario)
        {
            bool _isAktiv;
            if (bool.TryParse(xRow[xWochentag].ToString(), out _isAktiv))
            {
                if (!_isAktiv)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // Two time windows per day are read. The column names are built from the first two
            // letters of the weekday column, so "montag" reads mo_stuhr1/mo_enduhr1 and
            // mo_stuhr2/mo_enduhr2. Windows for which the helper returns null are skipped.
            for (int i = 1; i <= 2; i++)
            {
                ArbeitsgangstartszenarioWochentag szenario = GetArbeitsgangstartszenarioWochentag(xWochentagnummer, xRow[string.Format("{0}_stuhr{1}", xWochentag.Substring(0, 2), i)].ToString(), xRow[string.Format("{0}_enduhr{1}", xWochentag.Substring(0, 2), i)].ToString());
                if (szenario != null)
                {
                    xSzenario.ArbeitsgangstartszenarioWochentagListe.Add(szenario);
                }
            }
        }


        public static BOTerminierungKalender GetEigenerKalenderZusatzminuten(BOTerminierungKalender xKalender, double xZusatzminuten)
        {
            // The derived calendar's name is the original name plus "_" plus the minutes, for
            // example "Werk_30". An existing calendar with that name is returned unchanged, even
            // if the source calendar has changed since.
            var _kalendarName = $"{xKalender.KalenderName}_{xZusatzminuten}";
            var _existierenderKalender = DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == _kalendarName);

            if (_existierenderKalender != null)
            {
                return _existierenderKalender;
            }


            /*
             *  Für jede Kalenderposition kopieren und entsprechende Pausenzeiten addieren.....
             */

            var _result = new BOTerminierungKalender
            {
                ID = Guid.NewGuid(),
                KalenderName = _kalendarName,
                KalenderPos = new List<BOTerminierungKalenderPositionen>()
            };

            // Parallel.ForEach adds from several threads, so a ConcurrentBag collects the copies.
            // The bag loses the original order, which is restored by sorting afterwards.
            var kalenderPositon = new ConcurrentBag<BOTerminierungKalenderPositionen>();

            Parallel.ForEach(xKalender.KalenderPos, xKalenderPosition =>
                {
                    // Each copy keeps only Beginn, Ende, Kapazitaet, AnzahlRessourcen and Tag.
                    // Shift, Fehlgrund, Terminart, persons, KW and calendar ID are not carried
                    // over.
                    var _itemKalPos = new BOTerminierungKalenderPositionen
                    {
                        ID = Guid.NewGuid(),
                        Beginn = xKalenderPosition.Beginn,
                        Kapazitaet = xKalenderPosition.Kapazitaet
                    };
                    // Each end is extended by the extra minutes and the capacity is recomputed
                    // from the new length. For example 06:00–09:00 plus 30 gives 06:00–09:30, or
                    // 3.5 hours.
                    _itemKalPos.Ende = xKalenderPosition.Ende.AddMinutes(xZusatzminuten);
                    _itemKalPos.AnzahlRessourcen = xKalenderPosition.AnzahlRessourcen;
                    _itemKalPos.Tag = xKalenderPosition.Tag;
                    // Positions with zero capacity stay zero-length at their start, so the extra
                    // minutes never add time to non-working entries.
                    if (xKalenderPosition.Kapazitaet == 0)
                    {
                        _itemKalPos.Ende = _itemKalPos.Beginn;
                        _itemKalPos.Kapazitaet = 0;
                    }
                    else
                    {
                        _itemKalPos.Kapazitaet = (_itemKalPos.Ende - _itemKalPos.Beginn).TotalHours;
                    }

                    kalenderPositon.Add(_itemKalPos);

                }
            );

            // Sorting by Beginn restores chronological order. Positions with the same start may
            // come out in any order.
            _result.KalenderPos.AddRange(kalenderPositon.OrderBy(xF => xF.Beginn));
            // Registering the calendar in the shared list lets later calls with the same name and
            // minutes reuse it.
            DataStoreManager.KalenderList.Add(_result);
            return _result;
        }
    }
}
