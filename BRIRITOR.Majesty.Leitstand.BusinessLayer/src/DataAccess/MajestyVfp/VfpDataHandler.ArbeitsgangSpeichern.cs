using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using System.Data.Common;
using System.Runtime.InteropServices;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        public static void SetArbgangToVFPList(List<ubBoArbeitsgang> xArbgangToVFPList, IProgress<Tuple<int, int, int>> xProgress = null)
        {
            // The rejection log is reset on every call, so it only lists steps rejected in this
            // run.
            LogFehlerhafteArbeitsgaenge = string.Empty;
            Dictionary<Guid, DateTime> bestpoToEnd = new Dictionary<Guid, DateTime>();
            bool kapFakt2Enabled = FirmParaManager.GetFirmPara("KAPFAKT2");

            #region DB QUERY
            using (DbCommand oCmd = new VfpDatabaseManager().DBConnection.CreateCommand())
            {
                // The connection may come back already open from the manager, so it is opened only
                // when it is neither open nor connecting.
                if (oCmd.Connection.State != ConnectionState.Open && oCmd.Connection.State != ConnectionState.Connecting)
                {
                    oCmd.Connection.Open();
                }

                #region SET DB QUERY OPTIONS
                oCmd.CommandText = "SET NULL OFF";
                // A failing session option aborts the whole save, unlike failures of single rows,
                // which are logged and skipped.
                try
                {
                    oCmd.ExecuteNonQuery();

                    oCmd.CommandText = "SET EXCLUSIVE OFF";
                    oCmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    LoggingManager.SQLLogging(ex, oCmd.CommandText);

                    throw;
                }

                // TABLEVALID is used only when it lies in 0 to 6. Any other value falls back to 7.
                int tablevalidateMetadata = 7;
                int tablevalidateFirmpara = FirmParaManager.GetFirmParaWert1("TABLEVALID");

                if (tablevalidateFirmpara >= 0 && tablevalidateFirmpara < 7)
                {
                    tablevalidateMetadata = tablevalidateFirmpara;
                }

                oCmd.CommandText = string.Format("SET TABLEVALIDATE TO {0}", tablevalidateMetadata);
                oCmd.ExecuteNonQuery();

                // A locked record is retried only once, so a busy row fails quickly and is logged
                // instead of blocking the loop.
                oCmd.CommandText = "SET REPROCESS TO 1";
                oCmd.ExecuteNonQuery();
                #endregion

                string warteEiheit = FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "WARTEZEITEINHEIT ", "TERMINIERUNG", "TAGE").Trim();
                string liegeEiheit = FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "LIEGEZEITEINHEIT ", "TERMINIERUNG", "TAGE").Trim();

                int dsNbr = xArbgangToVFPList.Count;
                int dsNbrCount = 0;

                foreach (ubBoArbeitsgang thisArbgang in xArbgangToVFPList)
                {
                    dsNbrCount++;
                    if (xProgress != null)
                    {
                        // Progress reports (phase 0, current item, total), counting skipped items
                        // too.
                        xProgress.Report(new Tuple<int, int, int>(0, dsNbrCount, dsNbr));
                    }

                    // An end date that formats as 01.01.0001 counts as unset. The step is logged
                    // and not written.
                    if (thisArbgang.EndeTermin.ToShortDateString() == "01.01.0001")
                    {
                        LogFehlerhafteArbeitsgaenge += $"BA: {thisArbgang.BetaufItem.Betaufnr:D8} / {thisArbgang.Arbposnr:D4}. Invalider Endetermin '{thisArbgang.EndeTermin}'{Environment.NewLine}";
                        continue;
                    }


                    #region Get Start und Ende als String
                    string neuerStartJahr = thisArbgang.StartTermin.Year.ToString();
                    string neuerStartMonat = thisArbgang.StartTermin.Month.ToString();
                    string neuerStartTag = thisArbgang.StartTermin.Day.ToString();

                    string neuerEndeJahr = thisArbgang.EndeTermin.Year.ToString();
                    #endregion

                    // A start year of 1 means the start date was never set.
                    if (neuerStartJahr == "1")
                    {
                        LogFehlerhafteArbeitsgaenge += $"BA: {thisArbgang.BetaufItem.Betaufnr:D8} / {thisArbgang.Arbposnr:D4}. Invalider Starttermin '{thisArbgang.StartTermin}'{Environment.NewLine}";
                        continue;
                    }

                    // The key is Betaufnr directly followed by Arbposnr, without padding.
                    ubBoInitialArbeitsgang oInitialArbgang = GetArbgangAusInitZuordnung($"{thisArbgang.BetaufItem.Betaufnr}{thisArbgang.Arbposnr}");

                    string neuerEndeMonat_vorher = thisArbgang.EndeTermin.Month.ToString();
                    string neuerEndeTag_vorher = thisArbgang.EndeTermin.Day.ToString();

                    string pNeuerArbgang = thisArbgang.Arbposnr.ToString();
                    // Times are stored as "HH:mm", so 7:05 becomes "07:05".
                    string pNeueSuh = thisArbgang.StartTermin.Hour.ToString("D2") + ":" + thisArbgang.StartTermin.Minute.ToString("D2");
                    string pNeueEuh = thisArbgang.EndeTermin.Hour.ToString("D2") + ":" + thisArbgang.EndeTermin.Minute.ToString("D2");

                    string pNeueKoststId = thisArbgang.KoststItem.KoststID;

                    int pZustand = (int)thisArbgang.Zustand;
                    // These are FoxPro logical literals, placed into the command text unquoted.
                    string pFixiert = ".F.";
                    string pFreigegeben = ".F.";
                    string pAPSFix = ".F.";
                    string pAend_user = $"{Environment.UserName} # LT.Net";

                    // Waiting time is stored as a whole number in the configured unit, with days
                    // as the default. Math.Round rounds midpoints to even, so 1.5 days becomes 2
                    // and 2.5 days also becomes 2.
                    double d = Math.Round(thisArbgang.Wartezeit.TotalDays, 0);
                    string pWartezeit = d.ToString();
                    if (warteEiheit == "STUNDEN")
                    {
                        d = Math.Round(thisArbgang.Wartezeit.TotalHours, 0);
                        pWartezeit = d.ToString();
                    }
                    if (warteEiheit == "MINUTEN")
                    {
                        d = Math.Round(thisArbgang.Wartezeit.TotalMinutes, 0);
                        pWartezeit = d.ToString();
                    }

                    d = Math.Round(thisArbgang.Liegezeit.TotalDays, 0);
                    string pLiegezeit = d.ToString();
                    if (liegeEiheit == "STUNDEN")
                    {
                        d = Math.Round(thisArbgang.Liegezeit.TotalHours, 0);
                        pLiegezeit = d.ToString();
                    }
                    if (liegeEiheit == "MINUTEN")
                    {
                        d = Math.Round(thisArbgang.Liegezeit.TotalMinutes, 0);
                        pLiegezeit = d.ToString();
                    }


                    // aend_user holds at most 40 characters.
                    if (pAend_user.Length > 40)
                    {
                        pAend_user = pAend_user.Substring(0, 40);
                    }

                    if (thisArbgang.Fixiert)
                    {
                        pFixiert = ".T.";
                    }
                    if (thisArbgang.Freigegeben)
                    {
                        pFreigegeben = ".T.";
                    }
                    if (thisArbgang.APSFixiert)
                    {
                        pAPSFix = ".T.";
                    }

                    // Verschobene Arbeitsgänge speziell behandeln
                    if (oInitialArbgang != null && thisArbgang.ArbeitsgangStatus == ubEnumArbgangStatus.ApsVerschoben)
                    {

                        // Original Daten alt und neu sind gleich = kein Schreibzugriff && zurücksetzen
                        if (oInitialArbgang.Startdatum.Date == thisArbgang.StartTermin.Date && oInitialArbgang.Startdatum.Hour == thisArbgang.StartTermin.Hour && oInitialArbgang.Startdatum.Minute == thisArbgang.StartTermin.Minute
                            && oInitialArbgang.Endedatum.Date == thisArbgang.EndeTermin.Date && oInitialArbgang.Endedatum.Hour == thisArbgang.EndeTermin.Hour
                            && oInitialArbgang.Endedatum.Minute == thisArbgang.EndeTermin.Minute && thisArbgang.KoststItem != null && oInitialArbgang.KoststID == thisArbgang.KoststItem.KoststID)
                        {

                            thisArbgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;

                            continue;
                        }

                        string commandText = "UPDATE betapla SET ";
                        commandText += $"sollstart=Date({neuerStartJahr},{neuerStartMonat},{neuerStartTag}), ";
                        commandText += $"sollende=Date({neuerEndeJahr},{neuerEndeMonat_vorher},{neuerEndeTag_vorher}), ";
                        commandText += $"sollstuhr='{pNeueSuh}', ";
                        commandText += $"sollenduhr='{pNeueEuh}', ";
                        // The '?' placeholders are bound by position, so each AddParameter call
                        // must follow the order of its '?' in the text. Moving a SET clause
                        // without moving its AddParameter call binds values to the wrong columns.
                        commandText += $"{(thisArbgang.IstPlankostenstelle ? "plankostst" : "kostst")}=?, ";
                        AddParameter(oCmd, "xKostst", pNeueKoststId ?? string.Empty);
                        commandText += $"aend_datum=Date({DateTime.Now.Year},{DateTime.Now.Month},{DateTime.Now.Day}), ";
                        commandText += $"aend_user=?, ";
                        AddParameter(oCmd, "xAendUser", pAend_user);
                        // The stamp is the Julian day number of today times 100000 plus the
                        // seconds since midnight. Adding 2415018.5 and rounding always gives the
                        // OADate day plus 2415019. At 14:00 on OADate day 45000 this gives 2460019
                        // * 100000 + 50400 = 246001950400. Seconds stay below 100000, so the day
                        // part never overlaps them.
                        double dl = Math.Round(DateTime.Now.ToOADate() + 2415018.50, 0);

                        double timestampToEdit = (double.Parse(dl.ToString()) * 100000) + (double.Parse(Math.Round((DateTime.Now - DateTime.Today).TotalSeconds).ToString()));
                        string timestamp = timestampToEdit.ToString();

                        commandText += $"timestamp = '{timestamp}', ";
                        commandText += $"zustand = {pZustand} ";
                        // STR(x,8,0) right-aligns with spaces, so the C# side must pad the same
                        // way. Betaufnr 1234 with posnr 10 gives "    1234  10". Rows in zustand
                        // 20, 13, 3 or 15 are never touched, and matching no row raises no error.
                        commandText += $" WHERE STR(betaufnr,8,0)+STR(posnr,4,0) = '{thisArbgang.BetaufItem.Betaufnr.ToString().PadLeft(8)}{pNeuerArbgang.PadLeft(4)}' AND betapla.zustand != 20 AND betapla.zustand != 13 AND BETAPLA.zustand != 3 AND BETAPLA.zustand != 15";

                        oCmd.CommandText = commandText;
                        try
                        {
                            if (oCmd.Connection.State != ConnectionState.Open && oCmd.Connection.State != ConnectionState.Connecting)
                            {
                                oCmd.Connection.Open();
                            }
                            oCmd.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            LoggingManager.SQLLogging(ex, oCmd.CommandText);
                            // Parameters are cleared before skipping so the next command does not
                            // start with stale values. On failure the status stays ApsVerschoben
                            // and the initial record is not updated.
                            oCmd.Parameters.Clear();
                            continue;
                        }
                        oCmd.Parameters.Clear();


                        // die initial Zuordnung wieder den neuen Werten anpassen & reseten der ArbgangStatus - verschoben
                        InitialArbeitsgangManager.UpdateInitialArbeitsgangItem(thisArbgang);
                        // The initial record now matches the written values, so the next save sees
                        // no change.
                        thisArbgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                    }
                    else
                    {
                        // Versandarbeitsgang
                        if (thisArbgang.Versandarbeitsgang)
                        {
                            string pAend_user_nosq = $"{Environment.UserName} # LT.Net";

                            if (pAend_user_nosq.Length > 40)
                            {
                                pAend_user_nosq = pAend_user_nosq.Substring(0, 40);
                            }

                            double dl = Math.Round(DateTime.Now.ToOADate() + 2415018.50, 0);
                            double timestampToEdit = (double.Parse(dl.ToString()) * 100000) + (double.Parse(Math.Round((DateTime.Now - DateTime.Today).TotalSeconds).ToString()));
                            string timestamp = timestampToEdit.ToString();

                            string pTFrgb = thisArbgang.Freigegeben ? ".T." : ".F.";

                            string commandText = "UPDATE BDEVERSLOG SET ";
                            commandText += $"sollstart=Date({neuerStartJahr},{neuerStartMonat},{neuerStartTag}), ";
                            commandText += $"sollende=Date({neuerEndeJahr},{neuerEndeMonat_vorher},{neuerEndeTag_vorher}), ";
                            commandText += $"sollstuhr='{pNeueSuh}', ";
                            commandText += $"sollenduhr='{pNeueEuh}', ";
                            commandText += $"kostst = ?, ";
                            AddParameter(oCmd, "xKostst", thisArbgang.KoststItem.KoststID ?? string.Empty);
                            commandText += $"prioritaet = {thisArbgang.Prioritaet}, ";
                            commandText += $"freigabe = {pTFrgb}, ";
                            commandText += $"aend_datum=DATE(), aend_user=?, ";
                            AddParameter(oCmd, "xAendUser", pAend_user_nosq);
                            commandText += $"timestamp='{timestamp}' ";
                            commandText += $"WHERE STR(AUFNR,8,0)+STR(AUFPOSNR,4,0)+ARBGANGNR = ?";
                            // The key is order number padded to 8, position padded to 4 and
                            // ArbgangNr padded right to 10. It uses the first BetaufKomm entry,
                            // and ElementAt throws outside the try if the list is empty.
                            AddParameter(oCmd, "xSchluessel", $"{thisArbgang.BetaufItem.BetaufKommListe.ElementAt(0).Auftrag.Aufnr.ToString().PadLeft(8)}{thisArbgang.BetaufItem.BetaufKommListe.ElementAt(0).Auftrag.Aufposnr.ToString().PadLeft(4)}{ thisArbgang.ArbgangNr.PadRight(10)}");

                            oCmd.CommandText = commandText;
                            try
                            {
                                if (oCmd.Connection.State != ConnectionState.Open && oCmd.Connection.State != ConnectionState.Connecting)
                                {
                                    oCmd.Connection.Open();
                                }
                                int returnValue = oCmd.ExecuteNonQuery();
                                // The update's parameters must be removed here, because the insert
                                // binds its own '?' placeholders from the first one onward.
                                oCmd.Parameters.Clear();
                                // No matching log row means the upsert falls back to an insert
                                // with the same values plus the creation fields.
                                if (returnValue == 0)
                                {
                                    // Placeholder order here is arbgangnr, kostst, neu_user,
                                    // aend_user, matching the AddParameter calls below.
                                    commandText = "INSERT INTO BDEVERSLOG (aufnr, aufposnr, arbgangnr, sollstart, sollende, sollstuhr, sollenduhr, kostst, prioritaet, freigabe, timestamp, neu_Datum, neu_user, aend_datum, aend_user) VALUES (";
                                    commandText += $"{thisArbgang.BetaufItem.BetaufKommListe.ElementAt(0).Auftrag.Aufnr}, {thisArbgang.BetaufItem.BetaufKommListe.ElementAt(0).Auftrag.Aufposnr}, ?, ";
                                    AddParameter(oCmd, "xArbgangNr", thisArbgang.ArbgangNr ?? string.Empty);
                                    commandText += $"Date({neuerStartJahr},{neuerStartMonat},{neuerStartTag}), ";
                                    commandText += $"Date({neuerEndeJahr},{neuerEndeMonat_vorher},{neuerEndeTag_vorher}), ";
                                    commandText += $"'{pNeueSuh}', ";
                                    commandText += $"'{pNeueEuh}', ";
                                    commandText += $"?, ";
                                    AddParameter(oCmd, "xKostst", thisArbgang.KoststItem.KoststID ?? string.Empty);
                                    commandText += $"{thisArbgang.Prioritaet}, ";
                                    commandText += $"{pTFrgb}, ";
                                    commandText += $"'{timestamp}', ";
                                    commandText += $"DATE(), ";
                                    commandText += $"?, ";
                                    AddParameter(oCmd, "xNeuUser", pAend_user_nosq);
                                    commandText += $"DATE(), ";
                                    commandText += $"?)";
                                    AddParameter(oCmd, "xAendUser", pAend_user_nosq);

                                    oCmd.CommandText = commandText;

                                    if (oCmd.Connection.State != ConnectionState.Open && oCmd.Connection.State != ConnectionState.Connecting)
                                    {
                                        oCmd.Connection.Open();
                                    }
                                    oCmd.ExecuteNonQuery();
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failed shipping write is only logged. Either way the loop
                                // continues, so shipping steps never reset their status, never
                                // update the initial record and never reach ArbgangLogging.
                                LoggingManager.SQLLogging(ex, oCmd.CommandText);
                            }
                            oCmd.Parameters.Clear();
                            continue;
                        }
                        else
                        {
                            string commandText = "UPDATE betapla SET ";
                            commandText += $"sollstart=Date({neuerStartJahr},{neuerStartMonat},{neuerStartTag}), ";
                            commandText += $"sollende=Date({neuerEndeJahr},{neuerEndeMonat_vorher},{neuerEndeTag_vorher}), ";
                            commandText += $"sollstuhr='{pNeueSuh}', ";
                            commandText += $"sollenduhr='{pNeueEuh}', ";



                            #region Terminierungsdetail
                            // Setup and production dates still at DateTime.MinValue are left out,
                            // so those columns keep their stored values.
                            if (thisArbgang.TerminierungsDetail != null)
                            {
                                if (thisArbgang.TerminierungsDetail.RuestenStart != DateTime.MinValue)
                                {
                                    commandText += $"struestdat=Date({thisArbgang.TerminierungsDetail.RuestenStart.Year},{thisArbgang.TerminierungsDetail.RuestenStart.Month},{thisArbgang.TerminierungsDetail.RuestenStart.Day}), ";
                                    commandText += $"struestuhr='{thisArbgang.TerminierungsDetail.RuestenStart.Hour.ToString("D2")}:{thisArbgang.TerminierungsDetail.RuestenStart.Minute.ToString("D2")}', ";
                                }
                                if (thisArbgang.TerminierungsDetail.RuestenEnde != DateTime.MinValue)
                                {
                                    commandText += $"enruestdat=Date({thisArbgang.TerminierungsDetail.RuestenEnde.Year},{thisArbgang.TerminierungsDetail.RuestenEnde.Month},{thisArbgang.TerminierungsDetail.RuestenEnde.Day}), ";
                                    commandText += $"enruestuhr='{thisArbgang.TerminierungsDetail.RuestenEnde.Hour.ToString("D2")}:{thisArbgang.TerminierungsDetail.RuestenEnde.Minute.ToString("D2")}', ";
                                }
                                if (thisArbgang.TerminierungsDetail.FertigenStart != DateTime.MinValue)
                                {
                                    commandText += $"stfertdat=Date({thisArbgang.TerminierungsDetail.FertigenStart.Year},{thisArbgang.TerminierungsDetail.FertigenStart.Month},{thisArbgang.TerminierungsDetail.FertigenStart.Day}), ";
                                    commandText += $"stfertuhr='{thisArbgang.TerminierungsDetail.FertigenStart.Hour.ToString("D2")}:{thisArbgang.TerminierungsDetail.FertigenStart.Minute.ToString("D2")}', ";
                                }
                                if (thisArbgang.TerminierungsDetail.FertigenEnde != DateTime.MinValue)
                                {
                                    commandText += $"enfertdat=Date({thisArbgang.TerminierungsDetail.FertigenEnde.Year},{thisArbgang.TerminierungsDetail.FertigenEnde.Month},{thisArbgang.TerminierungsDetail.FertigenEnde.Day}), ";
                                    commandText += $"enfertuhr='{thisArbgang.TerminierungsDetail.FertigenEnde.Hour.ToString("D2")}:{thisArbgang.TerminierungsDetail.FertigenEnde.Minute.ToString("D2")}', ";
                                }
                            }

                            #endregion

                            if (!thisArbgang.istIstArbgang())
                            {
                                // Decimal values are culture formatted, so commas are turned into
                                // points for the command text. Actual steps keep their stored
                                // times.
                                commandText += $"ruestzeit=" + thisArbgang.Ruestzeit.ToString().Replace(",", ".") + $", ";
                                commandText += $"stueckzeit=" + thisArbgang.Stueckzeit.ToString().Replace(",", ".") + $", ";
                                commandText += $"stzeitpro=" + thisArbgang.Stzeitpro.ToString().Replace(",", ".") + $", ";
                                commandText += $"ueberlapp=" + thisArbgang.Ueberlappungsfaktor.ToString().Replace(",", ".") + $", ";
                                // With KAPFAKT2 enabled, kapfaktor is left unchanged in the table.
                                if (!kapFakt2Enabled)
                                {
                                    commandText += $"kapfaktor=" + thisArbgang.Kapfaktor.ToString().Replace(",", ".") + $", ";
                                }
                                commandText += $"stdprotag=" + thisArbgang.StdProTag.ToString().Replace(",", ".") + $", ";
                            }

                            string postfix = "kostst";
                            if (thisArbgang.IstPlankostenstelle)
                            {
                                postfix = "plankostst";
                            }

                            commandText += $"{postfix}=?, fixiert={pFixiert}, freigabe={pFreigegeben}, kennzeich={pAPSFix}, ";
                            AddParameter(oCmd, "xKostst", pNeueKoststId ?? string.Empty);
                            commandText += $"zustand = {pZustand}, ";
                            commandText += $"koststwech = {(int)thisArbgang.Koststwech}, ";
                            commandText += $"wartezeit=" + pWartezeit.Replace(",", ".") + ", liegezeit=" + pLiegezeit.Replace(",", ".") + ", ";

                            if (thisArbgang.Zeitschl == "D" && thisArbgang.DummyVorgabezeit)
                            {
                                commandText += $"zeitschl='D', ";
                            }

                            // fertrfolge is written only for priorities from 1 to 9999. Zero,
                            // negative or larger values leave the column as it is.
                            if (thisArbgang.Prioritaet > 0 && thisArbgang.Prioritaet <= 9999)
                            {
                                commandText += $"fertrfolge = {thisArbgang.Prioritaet}, ";
                            }

                            // The remark is written for steps without an initial record or when it
                            // differs from that record.
                            if (oInitialArbgang == null || oInitialArbgang.Bemmem != thisArbgang.Bemmem)
                            {
                                commandText += $"bemmem= ?,";
                                AddParameter(oCmd, "xBemerkung", thisArbgang.Bemmem);
                            }

                            // The calendar is written only for an own, non-temporary calendar that
                            // differs from a non-empty initial calendar name.
                            if (thisArbgang.Kalender != null && thisArbgang.IstEigenerKalender && !thisArbgang.IstEigenerTemporaererKalender
                                && oInitialArbgang != null && !string.IsNullOrEmpty(oInitialArbgang.Kalender)
                                && oInitialArbgang.Kalender != thisArbgang.Kalender.KalenderName)
                            {
                                commandText += $"kalender= ?,";
                                AddParameter(oCmd, "xKalender", thisArbgang.Kalender.KalenderName);
                            }

                            commandText += $"aend_datum=Date({DateTime.Now.Year},{DateTime.Now.Month},{DateTime.Now.Day}), ";
                            commandText += $"aend_user=?, ";
                            AddParameter(oCmd, "xAendUser", pAend_user);
                            if (!thisArbgang.KoststItem.IstSammelKostenstelle && thisArbgang.KoststItem.LieferantItem != null)
                            {
                                commandText += $"liefnr = " + thisArbgang.KoststItem.LieferantItem.Liefnr + ", ";
                            }
                            // Cost rates are copied from the cost center when there is no initial
                            // record or the cost center changed.
                            if (oInitialArbgang == null || ((thisArbgang.KoststItem.KoststID != null) && (oInitialArbgang.KoststID != thisArbgang.KoststItem.KoststID)))
                            {
                                commandText += $"stdsatz={thisArbgang.KoststItem.Stundensatz.ToString().Replace(",", ".")}, ";
                                commandText += $"gemeinkost={thisArbgang.KoststItem.Gemeinkosten.ToString().Replace(",", ".")}, ";
                                commandText += $"stdsatzrue={thisArbgang.KoststItem.Stundensatzruesten.ToString().Replace(",", ".")}, ";
                                commandText += $"gemkostrue={thisArbgang.KoststItem.Gemeinkostenruesten.ToString().Replace(",", ".")}, ";
                                commandText += $"kosten={thisArbgang.KoststItem.Kosten.ToString().Replace(",", ".")}, ";
                                commandText += $"tagsatz={thisArbgang.KoststItem.Tagessatz.ToString().Replace(",", ".")}, ";
                                commandText += $"werkkost={thisArbgang.KoststItem.Werkzeugkosten.ToString().Replace(",", ".")}, ";
                                commandText += $"werkkospro={thisArbgang.KoststItem.Werkzeugkostenpro.ToString().Replace(",", ".")}, ";
                                commandText += $"ruestkost={thisArbgang.KoststItem.Ruestkosten.ToString().Replace(",", ".")}, ";
                            }

                            // For actual (Ist) steps with a supplier and the AHIST setting, the
                            // begin date is written and the zustand filter below is dropped. The
                            // end date is then noted for every linked Bestpo, and the last step
                            // wins for a shared Bestpo ID.
                            bool istPlanbarAhist = false;
                            if (thisArbgang.istIstArbgang())
                            {
                                if (thisArbgang.LieferantenItem != null
                                && BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.TerminierungAHISTArbeitsgaengePlanbar)
                                {
                                    istPlanbarAhist = true;
                                    commandText += $"beg_datum=Date({neuerStartJahr},{neuerStartMonat},{neuerStartTag}), ";
                                    commandText += $"beg_uhr='{pNeueSuh}', ";

                                    foreach (ubBoBestpo bestpo in thisArbgang.Bestpolist)
                                    {
                                        bestpoToEnd[bestpo.ID] = thisArbgang.EndeTermin;
                                    }
                                }
                            }

                            double dl = Math.Round(DateTime.Now.ToOADate() + 2415018.50, 0);
                            double timestampToEdit = (double.Parse(dl.ToString()) * 100000) + (double.Parse(Math.Round((DateTime.Now - DateTime.Today).TotalSeconds).ToString()));
                            string timestamp = timestampToEdit.ToString();

                            commandText += $"timestamp = '{timestamp}'";
                            commandText += $" WHERE STR(betaufnr,8,0)+STR(posnr,4,0) = '{thisArbgang.BetaufItem.Betaufnr.ToString().PadLeft(8)}{pNeuerArbgang.PadLeft(4)}'";
                            // Only planned-AHIST rows may update records in zustand 20, 13, 3 or
                            // 15.
                            if (!istPlanbarAhist)
                            {
                                commandText += " AND betapla.zustand != 20";
                                commandText += " AND betapla.zustand != 13";
                                commandText += " AND BETAPLA.zustand != 3";
                                commandText += " AND BETAPLA.zustand != 15";
                            }

                            oCmd.CommandText = commandText;
                            try
                            {
                                if (oCmd.Connection.State != ConnectionState.Open && oCmd.Connection.State != ConnectionState.Connecting)
                                {
                                    oCmd.Connection.Open();
                                }
                                oCmd.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                LoggingManager.SQLLogging(ex, oCmd.CommandText);
                                oCmd.Parameters.Clear();
                                continue;
                            }
                            // The status is reset only after a successful write, so a failed row
                            // keeps its flag.
                            thisArbgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                            oCmd.Parameters.Clear();
                        }

                        // Logging runs only for a changed cost center. From file version 31.6 on
                        // it reuses this command and its connection; below that, or without
                        // version info, it gets none.
                        if (BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings.SettingsHelper.ExtSetting.ArbgangLogging && oInitialArbgang != null
                           && thisArbgang.KoststItem != null && oInitialArbgang.KoststID != thisArbgang.KoststItem.KoststID)
                        {
                            if (MajestyVersion != null)
                            {
                                if (MajestyVersion.FileMajorPart > 31
                                    || (MajestyVersion.FileMajorPart == 31 && MajestyVersion.FileMinorPart >= 6))
                                {
                                    ArbgangLogging(thisArbgang, true, oCmd);
                                }
                                else
                                {
                                    ArbgangLogging(thisArbgang, false, null);
                                }
                            }
                            else
                            {
                                ArbgangLogging(thisArbgang, false, null);
                            }

                            // die initial Zuordnung wieder den neuen Werten anpassen
                            InitialArbeitsgangManager.UpdateInitialArbeitsgangItem(thisArbgang);
                        }
                        else
                        {
                            // die initial Zuordnung wieder den neuen Werten anpassen
                            InitialArbeitsgangManager.UpdateInitialArbeitsgangItem(thisArbgang);
                        }
                    }
                }
                // Only the UPDATE/INSERT part needs the connection. The steps below work on cached
                // lists or their own calls.
                oCmd.Connection.Close();
            }
            #endregion

            #region Arbgänge präsendenzmäßig abarbeiten: Ist Verschoben zurücksetzen
            // These are steps marked Verschoben, which is not ApsVerschoben. Only their cost
            // center is written, and steps without a cost center keep the flag.
            List<ubBoArbeitsgang> unveraenderteArbgang = DataStoreManager.Planungstellvertretermitglieder.FindAll(xF => xF.ArbeitsgangStatus == ubEnumArbgangStatus.Verschoben);

            foreach (ubBoArbeitsgang arbgang in unveraenderteArbgang)
            {
                if (arbgang.KoststItem != null)
                {
                    UpdateArbgang(arbgang, "kostst", $"'{arbgang.KoststItem.KoststID}'");
                    // allen noch nicht behandelte Arbgänge auf ArbStatus von Verschoben zu Standard
                    // ändern.
                    arbgang.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                }
            }

            // An empty ID or an unset end date is skipped. The delivery date is set on the cached
            // Bestpo item.
            foreach (KeyValuePair<Guid, DateTime> bestpoLieferdatUpdateItem in bestpoToEnd)
            {
                if (bestpoLieferdatUpdateItem.Key == default(Guid))
                {
                    continue;
                }

                if (bestpoLieferdatUpdateItem.Value == default(DateTime))
                {
                    continue;
                }

                ubBoBestpo bestpo = DataStoreManager.BestpoList.FirstOrDefault(xF => xF.ID == bestpoLieferdatUpdateItem.Key);

                if (bestpo != null)
                {
                    bestpo.LieferDatum = bestpoLieferdatUpdateItem.Value;
                }
            }

            #endregion

            LoggingManager.Log("SetArbgangToVFPList: 41", "Savelog.txt");
        }

        /// <summary>
        /// Hängt einen Parameter für den nächsten Platzhalter '?' an; new OleDbParameter(...) wirft unter Mono.
        /// </summary>
        private static void AddParameter(DbCommand xCommand, string xName, object xValue)
        {
            // The name is only a label. The value binds to the '?' whose position matches the
            // order in which parameters were added.
            var lParameter = xCommand.CreateParameter();
            lParameter.ParameterName = xName;
            lParameter.Value = xValue;
            xCommand.Parameters.Add(lParameter);
        }


    }
}
