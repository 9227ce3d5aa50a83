/*
 * Turns rows of program changes from the database into planning objects for the control station.
 * One SQL query joins each change to its developers, order, order position, category, project,
 * status and latest shop-floor state. Each usable row becomes a ubBoBetauf, optionally linked to
 * an existing order position, plus one ubBoArbeitsgang. That step is scheduled through
 * TerminierungsManagerLeitstand and then adjusted by status. The static fields _BetaufDict,
 * _BaArbeitsplanListe and _TimeLastRefresh persist between calls, and _TimeLastRefresh makes a
 * later call with xRefresh return only rows edited since the previous load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
using BRIRITOR.Majesty.Terminierung.Enums;
using System.Data.SqlClient;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
    public partial class MajestyDotNetDataHandler
    {
        /// <summary>
        /// Returns a fresh list of steps holding only the rows this query yields, which with
        /// xRefresh means rows edited since the last load. Each Betauf it creates is also appended
        /// to DataStoreManager.BetaufList as a side effect.
        /// </summary>
        public static List<ubBoArbeitsgang> LoadProgrammAenderungen2DataStore(bool xRefresh = false)
        {
            //Datumsgrenzen berechnen
            DateTime originHorizontGrenze = DateTime.Now.AddDays(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);

            if (!Settings.SettingsHelper.ExtSetting.ZeitHorizontInTage)
            {
                // When ZeitHorizontInTage is false, the same setting counts months instead, so 3
                // gives three months back. The bound is used only for finished changes in the
                // default status branch.
                originHorizontGrenze = DateTime.Now.AddMonths(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1);
            }



            // The step list is rebuilt on every call, so a refresh returns only the changed rows,
            // not the whole set.
            _BaArbeitsplanListe = new List<ubBoArbeitsgang>();
            // The Betauf dictionary survives between calls and is created only on first use.
            _BetaufDict = _BetaufDict ?? new Dictionary<long, ubBoBetauf>();
            // ISNULL makes rows with no developer or no customer version pass the filter instead
            // of dropping out of the inequality. The subquery takes the ZUSTAND of the newest
            // shop-floor entry by DATUM for this change.
            SqlCommand cmd = new SqlCommand("SELECT [tab_Programmaenderung].[ID], [tab_Programmaenderung].[NUMMER], " +
                "[tab_Programmaenderung].[ID], [tab_Programmaenderung].[LIEFERDATUMDATE], " +
                "[tab_Programmaenderung].[TITEL], [tab_Programmaenderung].[ANFORDERUNG], [tab_Programmaenderung].[VERSIONKUNDE]," +
                "[tab_Programmaenderung].[DAUERANGEBOT],[tab_Programmaenderung].[IDENTWICKLER], [tab_Programmaenderung].[LIEFERDATUMPLANUNGDATE]," +
                "[tab_Programmaenderung].[DAUERENTWICKLUNG],[tab_Programmaenderung].[ENTWICKLUNGSDATUM],[tab_Programmaenderung].[PRIORITAET]," +
                "[tab_Programmaenderung].[TESTERFORDERLICH],[tab_Programmaenderung].[ERGAENZUNGENUBS],[tab_Auftrag].[NUMMER] AS 'AUFTRAGSNUMMER'," +
                "[tab_Auftragposition].[POSITIONSNUMMER] AS 'AUFTRAGSPOSITIONSNUMMER', [tab_Status].[KUERZEL] as 'STATUSKUERZEL', " +
                "[tab_Mitarbeiter].[SUCHBEGRIFF] as 'ENTWICKLERKUERZEL', [tab_GeplanterMitarbeiter].[SUCHBEGRIFF] as 'GEPLANTERENTWICKLERKUERZEL'," +
                "[tab_Kategorie].[KUERZEL] as 'KATEGORIEKUERZEL', [tab_Projekt].[KUERZEL] as 'PROJEKTKUERZEL', " +
                "(SELECT TOP 1 ZUSTAND FROM [tab_Betriebsdatenerfassung] WHERE [IDARBEITSPLANBA] = [tab_Programmaenderung].[ID] ORDER BY [tab_Betriebsdatenerfassung].[DATUM] DESC) AS 'BDE_AKTUELLERZUSTAND'" +
                " FROM [tab_Programmaenderung]" +
                "LEFT JOIN [tab_Mitarbeiter] ON ([tab_Mitarbeiter].[ID] = [tab_Programmaenderung].[IDMITARBEITER]) " +
                "LEFT JOIN [tab_Mitarbeiter] as tab_GeplanterMitarbeiter ON ([tab_GeplanterMitarbeiter].[ID] = [tab_Programmaenderung].[IDGEPLANTERENTWICKLER]) " +
                "LEFT JOIN [tab_auftrag] ON ([tab_auftrag].[ID] = [tab_Programmaenderung].[IDAUFTRAG]) " +
                "LEFT JOIN [tab_Auftragposition] ON ([tab_Auftragposition].[ID] = [tab_Programmaenderung].[IDAUFTRAGPOSITION]) " +
                "LEFT JOIN [tab_Kategorie] ON ([tab_Kategorie].[ID] = [tab_Programmaenderung].[IDKATEGORIE]) " +
                "LEFT JOIN [tab_Projekt] ON ([tab_Projekt].[ID] = [tab_Programmaenderung].[IDPROJEKT]) " +
                "LEFT JOIN [tab_Status] ON ([tab_Status].[ID] = [tab_Programmaenderung].[IDSTATUS]) " +
                "WHERE ISNULL([tab_Mitarbeiter].[SUCHBEGRIFF], '')!='REPORTE' AND ISNULL([tab_Programmaenderung].[VERSIONKUNDE], '')!='REPORT'");

            // An incremental load keeps only rows edited after the previous successful load,
            // passed as a parameter.
            if (xRefresh)
            {
                // This must be appended before the ORDER BY below, because the extra condition
                // belongs to the WHERE clause.
                cmd.CommandText += " AND [tab_Programmaenderung].[DATUMEDIT] > @datumEdit";
                cmd.Parameters.AddWithValue("@datumEdit", _TimeLastRefresh);
            }

            cmd.CommandText += " ORDER BY [tab_Programmaenderung].[LIEFERDATUMDATE]";
            // The load time is taken before the query runs and stored only after all rows are
            // processed. An edit made during the load therefore still falls after the stored time
            // on the next refresh.
            DateTime ladeZeitpunkt = DateTime.Now;

            foreach (DataRow reader in new QueryManagerDotNet().GetDatatableByDbCommand(cmd).Rows)
            {
                // Dropped changes produce no Betauf and no step.
                if (reader["STATUSKUERZEL"].ToString() == "ENTFÄLLT") continue;

                //Liste von Betaufkomms erstellen
                List<ubBoBetaufKomm> betaufKommList = new List<ubBoBetaufKomm>();
                //ID des aktuellen Betaufs anlegen & prüfen ob der auftrag existiert & bereits komms einfügen
                if (int.TryParse(reader["NUMMER"].ToString().Trim(), out int betaufNr) && Guid.TryParse(reader["ID"].ToString(), out Guid programmaenderungsGuid))
                {
                    // Reached only when NUMMER parses as an integer and ID as a Guid; any other
                    // row adds nothing. The Betauf gets a new Guid on every load, a fixed article
                    // number and a quantity of one.
                    ubBoBetauf aktBetauf = new ubBoBetauf()
                    {
                        ID = Guid.NewGuid(),
                        Betaufnr = betaufNr,
                        ArtikelItem = GetArtikel("2840100"),
                        Menge = 1,
                        Restmenge = 1,
                        Bemerkung = reader["ERGAENZUNGENUBS"].ToString().Trim()
                    };

                    // An order link is made only for a positive order number with a parsable
                    // position number. The first order position in AufpoList matching both numbers
                    // is used; without a match the list stays empty.
                    if (int.TryParse(reader["AUFTRAGSNUMMER"].ToString(), out int auftragsnummer) && auftragsnummer > 0 &&
                        int.TryParse(reader["AUFTRAGSPOSITIONSNUMMER"].ToString(), out int auftragspositionsnummer))
                    {
                        var tAufpo = DataStoreManager.AufpoList.FirstOrDefault(xF => xF.Aufnr == auftragsnummer && xF.Aufposnr == auftragspositionsnummer);
                        if (tAufpo != null)
                        {
                            // This is the only place the list is filled, so each Betauf carries
                            // zero or one order link.
                            ubBoBetaufKomm aktBetknu = new ubBoBetaufKomm(betaufNr) { ID = Guid.NewGuid(), Auftrag = tAufpo };
                            betaufKommList.Add(aktBetknu);
                        }
                    }
                    aktBetauf.BetaufKommListe = betaufKommList;

                    // The Betauf is appended to the shared list on every load, including
                    // refreshes.
                    DataStoreManager.BetaufList.Add(aktBetauf);
                    // Only the first Betauf seen for a number is kept in the dictionary; later
                    // loads of the same number leave the earlier object there.
                    if (!_BetaufDict.ContainsKey(aktBetauf.Betaufnr))
                    {
                        _BetaufDict.Add(aktBetauf.Betaufnr, aktBetauf);
                    }

                    // The step takes the change's own ID, so it keeps the same identity across
                    // loads. Its end date starts at now and is overwritten below when a date
                    // parses.
                    ubBoArbeitsgang aktArbeitsgang = new ubBoArbeitsgang()
                    {
                        ID = new Guid(reader["ID"].ToString().Trim()),
                        Arbposnr = 10,
                        ArbgangNr = "DEV",
                        BetaufItem = aktBetauf,
                        Maschplan = true,
                        Menge = 1,
                        Restmenge = 1,
                        ArbBezeich1 = reader["TITEL"].ToString(),
                        ArbBezeich2 = reader["KATEGORIEKUERZEL"].ToString(),
                        ArbBezeich3 = reader["GEPLANTERENTWICKLERKUERZEL"].ToString(),
                        Variante = reader["PROJEKTKUERZEL"].ToString().Trim(),
                        Bemmem = reader["ANFORDERUNG"].ToString(),
                        EndeTermin = DateTime.Now,
                        Koststwech = ubEnumerations.ubEnumKoststwech.Alle,
                        Programmaenderung = true
                    };
                    // The delivery date replaces now as the end date.
                    if (DateTime.TryParse(reader["LIEFERDATUMDATE"].ToString(), out DateTime lieferDate))
                    {
                        aktArbeitsgang.EndeTermin = lieferDate;
                    }
                    // A parsable planning date wins over the delivery date. If it does not parse,
                    // lieferPlanDate stays DateTime.MinValue, which the final state check relies
                    // on.
                    if (DateTime.TryParse(reader["LIEFERDATUMPLANUNGDATE"].ToString(), out DateTime lieferPlanDate))
                    {
                        aktArbeitsgang.EndeTermin = lieferPlanDate;
                    }
                    // The offered duration is the first estimate of the working time and may later
                    // be replaced or scaled by the status branches.
                    if (Double.TryParse(reader["DAUERANGEBOT"].ToString(), out double dauerAngebot))
                    {
                        aktArbeitsgang.Stueckzeit = dauerAngebot;
                    }
                    if (int.TryParse(reader["PRIORITAET"].ToString(), out int prio))
                    {
                        aktArbeitsgang.Prioritaet = prio;
                    }
                    // Cost group and cost center stay null if no entry matches.
                    aktArbeitsgang.KostgruItem = DataStoreManager.KostengruppenList.FirstOrDefault(xF => xF.Bezeichnung == "Entwicklung");
                    // The cost center is matched on the developer's short name.
                    aktArbeitsgang.KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == reader["ENTWICKLERKUERZEL"].ToString().Trim());
                    if (aktArbeitsgang.KoststItem == null)
                    {
                        // Without a developer cost center, the project picks a resource group:
                        // MAJESTYNET maps to NETENTWICKLUNG, every other project to
                        // VFPENTWICKLUNG.
                        string ressourcenGruppenBezeichnung = reader["PROJEKTKUERZEL"].ToString() == "MAJESTYNET" ? "NETENTWICKLUNG" : "VFPENTWICKLUNG";
                        aktArbeitsgang.KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == ressourcenGruppenBezeichnung);
                    }

                    //Prüfen ob der Auftrag einen Arbeitsgang aus dem BDE bzw. via webservice hat
                    if (!string.IsNullOrEmpty(reader["BDE_AKTUELLERZUSTAND"].ToString()))
                    {
                        // The latest shop-floor state is cast straight to the step state enum. A
                        // value that is not an integer makes int.Parse throw and ends the load.
                        aktArbeitsgang.Zustand = (ubEnumerations.ubEnumArbgangZustand)int.Parse(reader["BDE_AKTUELLERZUSTAND"].ToString().Trim());
                    }

                    //BetaufArt, Kosten usw. holen
                    switch (aktArbeitsgang.Variante)
                    {
                        // The project first selects a base order type, and the category PATCH or
                        // REMOTE then replaces it with a more specific one. A type missing from
                        // BetaufArtList leaves the previous value in place.
                        case "MAJESTYVFP":
                            var vfpAENd = DataStoreManager.BetaufArtList.FirstOrDefault(xF => xF.Betaufart == "MAJESTYVFP");
                            if (vfpAENd != null)
                            {
                                aktArbeitsgang.BetaufItem.BetaufArt = vfpAENd;
                            }

                            switch (aktArbeitsgang.ArbBezeich2)
                            {
                                case "PATCH":
                                    var vfpAENdPatch = DataStoreManager.BetaufArtList.FirstOrDefault(xF => xF.Betaufart == "MAJESTYVFPPATCH");
                                    if (vfpAENdPatch != null)
                                    {
                                        aktArbeitsgang.BetaufItem.BetaufArt = vfpAENdPatch;
                                    }
                                    break;
                                case "REMOTE":
                                    var vfpAENdRemote = DataStoreManager.BetaufArtList.FirstOrDefault(xF => xF.Betaufart == "MAJESTYVFPREMOTE");
                                    if (vfpAENdRemote != null)
                                    {
                                        aktArbeitsgang.BetaufItem.BetaufArt = vfpAENdRemote;
                                    }
                                    break;
                            }
                            break;

                        // Same pattern for the .NET project, using its own type names.
                        case "MAJESTYNET":
                            var netAENd = DataStoreManager.BetaufArtList.FirstOrDefault(xF => xF.Betaufart == "MAJESTYNET");
                            if (netAENd != null)
                            {
                                aktArbeitsgang.BetaufItem.BetaufArt = netAENd;
                            }

                            switch (aktArbeitsgang.ArbBezeich2)
                            {
                                case "PATCH":
                                    var netAengPatch = DataStoreManager.BetaufArtList.FirstOrDefault(xF => xF.Betaufart == "MAJESTYNETPATCH");
                                    if (netAengPatch != null)
                                    {
                                        aktArbeitsgang.BetaufItem.BetaufArt = netAengPatch;
                                    }


                                    break;
                                case "REMOTE":
                                    var netAengNERemote = DataStoreManager.BetaufArtList.FirstOrDefault(xF => xF.Betaufart == "MAJESTYNEREMOTE");
                                    if (netAengNERemote != null)
                                    {
                                        aktArbeitsgang.BetaufItem.BetaufArt = netAengNERemote;
                                    }
                                    break;
                            }
                            break;
                    }


                    //Terminieren
                    new Terminierung.TerminierungsManagerLeitstand(aktArbeitsgang) { TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts, AnschlussVariante = { Anschluss = false } }.StartTerminierung(true, false);

                    // By now the step has been scheduled once with TerminierungsArt Rueckwaerts
                    // and Anschluss off, starting from EndeTermin. The status then decides what
                    // changes and whether it is scheduled again.
                    switch (reader["STATUSKUERZEL"].ToString())
                    {
                        //wenn der Status GETESTET ist, soll es noch mal auf dem tester erscheinen
                        case "GETESTET" when reader["KATEGORIEKUERZEL"].ToString() == "PATCH":
                            // A tested patch moves to the PATCH cost center so it shows up again
                            // for testing.
                            aktArbeitsgang.KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == "PATCH");
                            // The earliest delivery date among the linked orders becomes the end
                            // date unless it holds the MinValue or MaxValue marker. Without an
                            // order link the first schedule stands.
                            if (aktArbeitsgang.BetaufItem.BetaufKommListe.Any() && aktArbeitsgang.BetaufItem.BetaufKommListe.OrderBy(xF => xF.Auftrag.LieferDatum).ElementAt(0).Auftrag.LieferDatum != DateTime.MinValue && aktArbeitsgang.BetaufItem.BetaufKommListe.OrderBy(xF => xF.Auftrag.LieferDatum).ElementAt(0).Auftrag.LieferDatum != DateTime.MaxValue)
                            {
                                aktArbeitsgang.EndeTermin = aktArbeitsgang.BetaufItem.BetaufKommListe.OrderBy(xF => xF.Auftrag.LieferDatum).ElementAt(0).Auftrag.LieferDatum;
                                // Rescheduled because the end date changed.
                                new Terminierung.TerminierungsManagerLeitstand(aktArbeitsgang) { TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts, AnschlussVariante = { Anschluss = false } }.StartTerminierung(true, false);
                            }
                            break;

                        //wenn der Status ENTWICKELT ist soll ein arbeitsgang auf dem tester erstellt werden
                        case "ENTWICKELT" when bool.TryParse(reader["TESTERFORDERLICH"].ToString(), out bool testerforderlich) && testerforderlich:
                            // Only a change assigned to _TESTER moves to the TESTING cost center.
                            // Other developed changes that need testing keep their current cost
                            // center.
                            if (reader["ENTWICKLERKUERZEL"].ToString().Trim() == "_TESTER")
                            {
                                aktArbeitsgang.KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == "TESTING");
                            }

                            // Marks the order as a test order when that type exists.
                            var aengArt = DataStoreManager.BetaufArtList.FirstOrDefault(xF => xF.Betaufart == "TEST");
                            if (aengArt != null)
                            {
                                aktArbeitsgang.BetaufItem.BetaufArt = aengArt;
                            }

                            // Example: an offered duration of 10 becomes a test duration of 4.
                            // This step is rescheduled after the change.
                            aktArbeitsgang.Stueckzeit *= 0.4; //Testzeit entspricht in etwa 40% der Entwicklungszeit
                            // The scheduler runs again because the working time changed.
                            new Terminierung.TerminierungsManagerLeitstand(aktArbeitsgang) { TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts, AnschlussVariante = { Anschluss = false } }.StartTerminierung(true, false);
                            // The suffix is added after the type switch above, so it does not
                            // affect the order type chosen.
                            aktArbeitsgang.Variante += " / TEST";
                            break;

                        // Also reached when a when-guard above fails. For example, GETESTET with
                        // category REMOTE, or ENTWICKELT without tester required, lands here.
                        default:
                            //ansonsten wird der Betauf als entwickelt angesehen, sofern er nicht nur erfasst ist
                            if (reader["STATUSKUERZEL"].ToString() != "ERFASST")
                            {
                                if (DateTime.TryParse(reader["ENTWICKLUNGSDATUM"].ToString(), out DateTime entwicklungsDatum))
                                {
                                    // The development date is pushed to 23:59:59 of that day, so
                                    // the whole day counts. Without a parsable date the delivery
                                    // or planning date, or now, stays as the end date.
                                    aktArbeitsgang.EndeTermin = entwicklungsDatum.AddHours(23).AddMinutes(59).AddSeconds(59);
                                }

                                //Wenn der Auftrag vor dem Originhorizont liegt fallen lassen
                                if (aktArbeitsgang.EndeTermin < originHorizontGrenze)
                                {
                                    // Old finished changes are left out of the returned list, but
                                    // their Betauf has already been added to BetaufList and the
                                    // dictionary.
                                    continue;
                                }

                                //Vorkalk übernehmen wenn noch Programmänderung & bereits einmal terminiert
                                if (double.TryParse(reader["DAUERENTWICKLUNG"].ToString(), out double dauerEntwicklung))
                                {
                                    // The recorded development duration replaces the offered one.
                                    aktArbeitsgang.Stueckzeit = dauerEntwicklung;
                                }


                                //Kosteststelle auf Entwicklermitarbeiter umstellen
                                if (Guid.TryParse(reader["IDENTWICKLER"].ToString(), out Guid identwickler))
                                {
                                    // The developer ID resolves an employee, whose Perssuch names
                                    // the cost center. Each missing link leaves the current cost
                                    // center unchanged.
                                    var mitarbeiter = DataStoreManager.PersonalList.FirstOrDefault(xF => xF.ID == identwickler);
                                    if (mitarbeiter != null)
                                    {
                                        var kosteststwech = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == mitarbeiter.Perssuch);
                                        if (kosteststwech != null)
                                        {
                                            aktArbeitsgang.KoststItem = kosteststwech;
                                        }
                                    }
                                }


                                //nochmal terminieren, früher oder jetzt wurde das finish intervall falsch angesetzt
                                new Terminierung.TerminierungsManagerLeitstand(aktArbeitsgang) { TerminierungsArt = ubEnumTerminierungsart.Rueckwaerts, AnschlussVariante = { Anschluss = false } }.StartTerminierung(true, false);

                                // Set after scheduling, so every status here other than ERFASST
                                // counts as finished.
                                aktArbeitsgang.Zustand = ubEnumerations.ubEnumArbgangZustand.FertigenBeendet;
                            }
                            break;
                    }

                    // The Betauf takes its dates from the final schedule of its single step.
                    aktArbeitsgang.BetaufItem.StartDat = aktArbeitsgang.StartTermin;
                    aktArbeitsgang.BetaufItem.EndeDat = aktArbeitsgang.EndeTermin;

                    //Wenn der Arbeitsgang noch nicht per Aushang bestätigt ist muss der auf unbearbeitet bleiben!!
                    if (!aktArbeitsgang.istIstArbgang() &&
                        aktArbeitsgang.Zustand != ubEnumerations.ubEnumArbgangZustand.FertigenBeendet &&
                        lieferPlanDate == DateTime.MinValue)
                    {
                        // A step that is not istIstArbgang, not finished and has no planning date
                        // is reset to Unbearbeitet, even over a state taken from the shop-floor
                        // data. For example, an ERFASST change with a shop-floor state but no
                        // planning date ends up Unbearbeitet.
                        aktArbeitsgang.Zustand = ubEnumerations.ubEnumArbgangZustand.Unbearbeitet;
                    }

                    _BaArbeitsplanListe.Add(aktArbeitsgang);
                }
            }
            cmd.Dispose();
            // Reached only after every row is processed, so the next refresh starts from this
            // load's start time.
            _TimeLastRefresh = ladeZeitpunkt;

            // The returned list is the static field, and the next call replaces the field with a
            // new list.
            return _BaArbeitsplanListe;
        }
    }
}
