/*
 * Loads the production-order operations from tab_ArbeitsplanBA into ubBoArbeitsgang objects for
 * the control station, and checks whether a production order has booked goods receipts.
 * LoadArbeitsplanBa builds one SQL query whose optional columns depend on which columns the table
 * has. It runs the query once and then maps each row in turn, filling quantities, BDE/MDE
 * feedback, times, cost centre, calendar and flags. Some operations are rough-scheduled backwards
 * on the spot. The results go into the static _BaArbeitsplanListe, a first-load snapshot goes to
 * DataStoreManager.InitialArbeitsgangDict, and the refresh timestamp is advanced so that the next
 * call with xRefresh only fetches rows edited since.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;
using System.Data.Common;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
    public partial class MajestyDotNetDataHandler

    {

        /// <summary>
        /// Returns the shared static _BaArbeitsplanListe, rebuilt on every call. With xRefresh only
        /// rows whose DATUMEDIT is newer than _TimeLastRefresh are loaded, so the list then holds
        /// just the changed operations. xLoadPlanungsstellvertreterMitglieder switches between two
        /// mutually exclusive sets: capacity-planned non-member operations, or only
        /// planning-substitute members. xUpdateTimestampLastRefresh controls whether this load
        /// moves the refresh timestamp forward.
        /// </summary>
        public static List<ubBoArbeitsgang> LoadArbeitsplanBa(bool xMitStatusUpdate, bool xRefresh, bool xUpdateTimestampLastRefresh = true, bool xLoadPlanungsstellvertreterMitglieder = false)
        {

            #region SQLCOMMAND
            // These columns may be missing from a given database, so each flag controls both
            // whether the column is selected and whether it is read back per row. Reading an
            // absent column from a DataRow would throw.
            bool spaetesterStartExists = CheckColumnExists("tab_ArbeitsplanBA", "SPAETESTERSTARTTERMINDATE");
            bool spaetesterEndeExists = CheckColumnExists("tab_ArbeitsplanBA", "SPAETESTERENDTERMINDATE");
            bool prioryExists = CheckColumnExists("tab_ArbeitsplanBA", "PRIORITAET");
            bool materialFehlmengeExists = CheckColumnExists("tab_ArbeitsplanBA", "MATERIALFEHLERMENGE");
            bool zusKapaExists = CheckColumnExists("tab_ArbeitsplanBA", "ZUSATZKAPAZITAET");
            // Collects one initial-state snapshot per loaded operation. It is published globally
            // only when no snapshot exists yet.
            ConcurrentDictionary<string, ubBoInitialArbeitsgang> initialArbeitsgangDict = new ConcurrentDictionary<string, ubBoInitialArbeitsgang>();

            // The static list is replaced, not cleared, so a list returned by an earlier call
            // keeps its old contents.
            _BaArbeitsplanListe = new List<ubBoArbeitsgang>();
            // BETAUFNR comes from the joined order and KUERZEL from the optional operation master.
            // The BDE columns are aliased so the row mapping below can read them by these names.
            SqlCommand objMso = new SqlCommand("SELECT " +
                                "[tab_ArbeitsplanBA].[ID] " +
                                ", [tab_ArbeitsplanBA].[POSITIONSNUMMER] " +
                                ", [tab_Betriebsauftrag].[NUMMER] as 'BETAUFNR' " +
                                ", [tab_ArbeitsplanBA].[STUECKZEIT] " +
                                ", [tab_ArbeitsplanBA].[ABRUESTZEIT] " +
                                ", [tab_ArbeitsplanBA].[AUFRUESTZEIT] " +
                                ", [tab_ArbeitsplanBA].[BEZEICHNUNG1] " +
                                ", [tab_ArbeitsplanBA].[BEZEICHNUNG2] " +
                                ", [tab_ArbeitsplanBA].[BEZEICHNUNG3] " +
                                ", [tab_ArbeitsplanBA].[IDPRODUKTIONSRESSOURCE] " +
                                ", [tab_ArbeitsplanBA].[IDPRODUKTIONSRESSOURCENGRUPPE] " +
                                ", [tab_Arbeitsgang].[KUERZEL] " +
                                ", [tab_ArbeitsplanBA].[STUECKZEITPRO] " +
                                ", [tab_ArbeitsplanBA].[FIXIERT] " +
                                ", [tab_ArbeitsplanBA].[FREIGABE] " +
                                ", [tab_ArbeitsplanBA].[KAPAZITAETSFAKTOR] " +
                                ", [tab_ArbeitsplanBA].[KAPAZITAETSPLANUNGAKTIV] " +
                                ", [tab_ArbeitsplanBA].[LIEGEZEIT] " +
                                ", [tab_ArbeitsplanBA].[WARTEZEIT] " +
                                ", [tab_ArbeitsplanBA].[UEBERLAPPUNGSFAKTOR] " +
                                ", [tab_ArbeitsplanBA].[EINLEGEZEIT] " +
                                ", [tab_ArbeitsplanBA].[STARTTERMIN] " +
                                ", [tab_ArbeitsplanBA].[ENDETERMIN] " +
                                ", [tab_ArbeitsplanBA].[IDKALENDER] " +
                                ", [tab_ArbeitsplanBA].[IDCUSTOM] " +
                                ", [tab_ArbeitsplanBA].[BEMERKUNG] " +
                                ", [tab_ArbeitsplanBA].[DIVISOR] " +
                                ", [tab_ArbeitsplanBA].[PLANUNGSSTELLVERTRETER] " +
                                ", [tab_ArbeitsplanBA].[PLANUNGSSTELLVERTRETERMITGLIED] " +
                                ", [tab_ArbeitsplanBA].[WIEDERBESCHAFFUNGSZEIT] " +
                                ", [tab_ArbeitsplanBA].[MASCHINENDATENERFASSUNGAKTIV] " +
                                ", [tab_ArbeitsplanBA].[BDESTARTTERMINDATE] as 'ARBEITSPLAN_BDESTART' " +
                                ", [tab_ArbeitsplanBA].[BDEENDETERMINDATE] as 'ARBEITSPLAN_BDEENDE' " +
                                ", [tab_ArbeitsplanBA].[BDEGUTMENGE] as 'BDEGUTMENGE' " +
                                ", [tab_ArbeitsplanBA].[BDEAUSSCHUSS] as 'BDEAUSSCHUSS' " +
                                ", [tab_Arbeitsgang_Zustand].[ZUSTAND] AS 'BDEZUSTAND' " +
                                ", tInit.[DATUM] AS 'BDE_INITIALE_ANMELDUNG' " +
                                ", tLatest.[IDBUCHUNGSSATZ] AS 'BDE_AKTUELLE_BUCHUNGSSATZID' " +
                                ", tLatest.[IDMITARBEITER] AS 'BDE_ID_MITARBEITER' " +
                                ", [tab_ArbeitsplanBA].[MDEZAEHLERSTAND] AS 'MDEZAEHLERSTAND' ");
                                // Both latest-date columns are selected only when both exist.
                                // Reading them back therefore checks both flags as well.
                                if (spaetesterStartExists && spaetesterEndeExists)
                                {
                                    objMso.CommandText += ", [tab_ArbeitsplanBA].[SPAETESTERSTARTTERMINDATE] "
                                                       + ", [tab_ArbeitsplanBA].[SPAETESTERENDTERMINDATE] ";
                                }
                                if (prioryExists)
                                {
                                    objMso.CommandText += ", [tab_ArbeitsplanBA].[PRIORITAET] ";
                                }
                                if (materialFehlmengeExists)
                                {
                                    objMso.CommandText += ", [tab_ArbeitsplanBA].[MATERIALFEHLERMENGE] ";
                                }
                                if (zusKapaExists)
                                {   
                                    objMso.CommandText += ", [tab_ArbeitsplanBA].[ZUSATZKAPAZITAET] ";
                                }
                                // The INNER JOIN drops operations without an order. The two OUTER
                                // APPLY subqueries pick the earliest and the latest BDE booking
                                // with VORGANG = 1 for each operation, and both give NULLs when
                                // there is none. Operations of orders in status 'FertigGemeldet'
                                // are excluded.
                                objMso.CommandText += "FROM " +
                                "[tab_ArbeitsplanBA] " +
                                "INNER JOIN [tab_Betriebsauftrag] ON ([tab_Betriebsauftrag].[ID] = [tab_ArbeitsplanBA].[IDBETRIEBSAUFTRAG]) " +
                                "LEFT JOIN [tab_Arbeitsgang] ON ([tab_Arbeitsgang].[ID] = [tab_ArbeitsplanBA].[IDARBEITSGANG]) " +                              
                                "LEFT JOIN [tab_Arbeitsgang_Zustand] ON ([tab_Arbeitsgang_Zustand].[ID] = [tab_ArbeitsplanBA].[IDBDEZUSTAND]) " +
                                "OUTER APPLY (SELECT TOP 1 bde.[DATUM] FROM [tab_Betriebsdatenerfassung] AS bde WHERE bde.[IDARBEITSPLANBA] = tab_ArbeitsplanBA.[ID] AND bde.[VORGANG] = 1 ORDER BY bde.[DATUM] ASC) AS tInit " +
                                "OUTER APPLY (SELECT TOP 1 bde.[IDBUCHUNGSSATZ], bde.[IDMITARBEITER] FROM [tab_Betriebsdatenerfassung] AS bde WHERE bde.[IDARBEITSPLANBA] = tab_ArbeitsplanBA.[ID] AND bde.[VORGANG] = 1 ORDER BY bde.[DATUM] DESC) AS tLatest " +
                                "WHERE [tab_Betriebsauftrag].[STATUS] != 'FertigGemeldet'";
            if (xRefresh)
            {
                // The comparison is strictly greater, so a row edited at exactly the stored
                // timestamp is not fetched again.
                objMso.CommandText += " AND tab_ArbeitsplanBA.DATUMEDIT > @datumEdit";
                objMso.Parameters.AddWithValue("@datumEdit", _TimeLastRefresh);
            }

            if (!xLoadPlanungsstellvertreterMitglieder)
            {
                // A NULL member flag counts as "not a member", so rows that never had the flag set
                // are still loaded in the normal mode.
                objMso.CommandText += " AND [tab_ArbeitsplanBA].[KAPAZITAETSPLANUNGAKTIV] = 1 AND (tab_ArbeitsplanBA.planungsstellvertretermitglied IS NULL OR tab_ArbeitsplanBA.planungsstellvertretermitglied = 0)";
            }
            else
            {
                // The IS NOT NULL test is covered by the = 1 test as well, so only rows explicitly
                // flagged as members pass.
                objMso.CommandText += " AND tab_ArbeitsplanBA.planungsstellvertretermitglied IS NOT NULL AND tab_ArbeitsplanBA.planungsstellvertretermitglied = 1";
            }
            #endregion

            QueryManagerDotNet poQueryManager = new QueryManagerDotNet();
            DateTime loadStartTime = DateTime.Now;

            // The whole result is read into memory first, and the mapping below works only on the
            // DataTable.
            DataTable objMswSatz = poQueryManager.GetDatatableByDbCommand(objMso);

            foreach (DataRow reader in objMswSatz.Rows)
            {
                // Set when this operation needs rough backward scheduling before it is stored,
                // either because planned dates are missing or because it is a planning substitute
                // for which istIstArbgang() holds.
                bool grobTerminieren = false;
                // A NULL column gives an empty string via ToString, so rows without a position or
                // order number are skipped. Non-numeric text in either column makes int.Parse
                // throw and aborts the whole load.
                if (reader["POSITIONSNUMMER"].ToString() != string.Empty && reader["BETAUFNR"].ToString() != string.Empty)
                {
                    var positionsnummer = int.Parse(reader["POSITIONSNUMMER"].ToString().Trim());
                    int betaufnr = int.Parse(reader["BETAUFNR"].ToString().Trim());

                    ubBoArbeitsgang arbeitsplanBaSatz = new ubBoArbeitsgang
                    {
                        ID = new Guid(reader["ID"].ToString().Trim()),
                        Arbposnr = positionsnummer,
                        ArbgangNr = reader["KUERZEL"].ToString().Trim(),
                        BetaufItem = GetBetauf(betaufnr)
                    };

                    
                    // Rows whose order number GetBetauf cannot resolve are dropped without being
                    // added to the list or the snapshot dictionary.
                    if (arbeitsplanBaSatz.BetaufItem != null)
                    {
                        bool mde;
                        // Bit columns come back as "True"/"False" text, which bool.TryParse
                        // accepts; NULL leaves MDEArbeitsgang unchanged.
                        if (bool.TryParse(reader["MASCHINENDATENERFASSUNGAKTIV"].ToString(), out mde)) arbeitsplanBaSatz.MDEArbeitsgang = mde;


                        // The target quantity is the order quantity, not a per-operation value.
                        arbeitsplanBaSatz.Menge = arbeitsplanBaSatz.BetaufItem.Menge;

                        double gut;
                        if (double.TryParse(reader["BDEGUTMENGE"].ToString().Trim(), out gut))
                            if (gut > 0) arbeitsplanBaSatz.Gutmenge = gut;

                        double ausschuss;
                        if (double.TryParse(reader["BDEAUSSCHUSS"].ToString().Trim(), out ausschuss))
                            arbeitsplanBaSatz.Ausschuss = ausschuss;

                        // Example: Menge 100, Gutmenge 60, Ausschuss 5 gives Restmenge 35. When
                        // scrap is generally re-produced (AusschussWirdGenerellNachproduziert),
                        // scrap is not subtracted and the result is 40.
                        arbeitsplanBaSatz.Restmenge = arbeitsplanBaSatz.Menge - arbeitsplanBaSatz.Gutmenge - (SettingsHelper.ExtSetting.AusschussWirdGenerellNachproduziert ? 0.0 : arbeitsplanBaSatz.Ausschuss);


                        //BDEZUSTAND
                        if (reader["BDEZUSTAND"].ToString() == "1") arbeitsplanBaSatz.Zustand = ubEnumArbgangZustand.Terminiert;

                        int zustand;
                        // Any integer state is cast straight to the enum, even values without a
                        // named member. A NULL state reads as an empty string and leaves Zustand
                        // unchanged.
                        if (int.TryParse(reader["BDEZUSTAND"].ToString(), out zustand))
                        {
                            arbeitsplanBaSatz.Zustand = (ubEnumArbgangZustand)zustand;
                        }

                        double mde_zaehlerstand;
                        // A positive machine counter reading counts as the good quantity for
                        // operations where istIstArbgang() holds, and Restmenge is recomputed with
                        // the same rule as above. Example: Menge 100, counter 70, Ausschuss 0
                        // gives 30. MDEMenge is recorded for every operation with a positive
                        // reading.
                        if (double.TryParse(reader["MDEZAEHLERSTAND"].ToString().Trim(), out mde_zaehlerstand))
                            if (mde_zaehlerstand > 0)
                            {
                                if (arbeitsplanBaSatz.istIstArbgang())
                                {
                                    arbeitsplanBaSatz.Gutmenge = mde_zaehlerstand;
                                    arbeitsplanBaSatz.Restmenge = arbeitsplanBaSatz.Menge - arbeitsplanBaSatz.Gutmenge - (SettingsHelper.ExtSetting.AusschussWirdGenerellNachproduziert ? 0.0 : arbeitsplanBaSatz.Ausschuss);
                                }
                                arbeitsplanBaSatz.MDEMenge = mde_zaehlerstand;
                            }

                        Guid initBuchungssatzId;
                        // This id comes from the latest VORGANG = 1 booking (tLatest). When there
                        // is no booking the column is NULL and the property is left unset.
                        if (Guid.TryParse(reader["BDE_AKTUELLE_BUCHUNGSSATZID"].ToString(), out initBuchungssatzId))
                            arbeitsplanBaSatz.BDEAktuelleBuchungssatzID = initBuchungssatzId;


                        arbeitsplanBaSatz.ArbBezeich1 = reader["BEZEICHNUNG1"].ToString().Trim();
                        arbeitsplanBaSatz.ArbBezeich2 = reader["BEZEICHNUNG2"].ToString().Trim();
                        arbeitsplanBaSatz.ArbBezeich3 = reader["BEZEICHNUNG3"].ToString().Trim();
                        // STUECKZEIT, STUECKZEITPRO and AUFRUESTZEIT are parsed strictly. A NULL
                        // or non-numeric value throws and aborts the whole load, unlike the
                        // TryParse fields around them.
                        arbeitsplanBaSatz.Stueckzeit = double.Parse(reader["STUECKZEIT"].ToString().Trim());
                        arbeitsplanBaSatz.Stzeitpro = double.Parse(reader["STUECKZEITPRO"].ToString().Trim());
                        arbeitsplanBaSatz.Ruestzeit = double.Parse(reader["AUFRUESTZEIT"].ToString().Trim());


                        double kapfaktor;
                        if (double.TryParse(reader["KAPAZITAETSFAKTOR"].ToString().Trim(), out kapfaktor)) arbeitsplanBaSatz.Kapfaktor = kapfaktor;

                        double wbzeit;
                        if (double.TryParse(reader["WIEDERBESCHAFFUNGSZEIT"].ToString().Trim(), out wbzeit)) arbeitsplanBaSatz.Wbzeit = wbzeit;


                        // An employee is attached only when istIstArbgang() holds, the operation
                        // is not finished and the latest booking has an employee id. In every
                        // other case Bearbeiter is cleared.
                        if (arbeitsplanBaSatz.istIstArbgang()
                            && arbeitsplanBaSatz.Zustand != ubEnumArbgangZustand.FertigenBeendet 
                            && Guid.TryParse(reader["BDE_ID_MITARBEITER"].ToString(), out Guid mitarbeiterId))
                        {
                            // An employee id with no entry in PersonalList leaves Bearbeiter null.
                            var bearbeiter = DataStoreManager.PersonalList.FirstOrDefault(xF => xF.ID == mitarbeiterId);
                            arbeitsplanBaSatz.Bearbeiter = bearbeiter != null ? bearbeiter : null;
                        }
                        else
                        {
                            arbeitsplanBaSatz.Bearbeiter = null;
                        }

                        // LIEGEZEIT and WARTEZEIT are stored as days. If either fails to parse,
                        // both are reset to zero, so a bad WARTEZEIT also discards a valid
                        // LIEGEZEIT.
                        try
                        {
                            var liegezeit = TimeSpan.FromDays(double.Parse(reader["LIEGEZEIT"].ToString()));
                            arbeitsplanBaSatz.Liegezeit = liegezeit;

                            var wartezeit = TimeSpan.FromDays(double.Parse(reader["WARTEZEIT"].ToString()));
                            arbeitsplanBaSatz.Wartezeit = wartezeit;
                        }
                        catch (Exception)
                        {
                            arbeitsplanBaSatz.Liegezeit = TimeSpan.Zero;
                            arbeitsplanBaSatz.Wartezeit = TimeSpan.Zero;
                        }


                        double einlegzeit;
                        if (double.TryParse(reader["EINLEGEZEIT"].ToString().Trim(), out einlegzeit))
                            arbeitsplanBaSatz.Einlegzeit = einlegzeit;

                        double ueberlapp;
                        if (double.TryParse(reader["UEBERLAPPUNGSFAKTOR"].ToString().Trim(), out ueberlapp))
                            arbeitsplanBaSatz.Ueberlappungsfaktor = ueberlapp;


                        // Every loaded operation allows all cost-centre changes.
                        arbeitsplanBaSatz.Koststwech = ubEnumKoststwech.Alle;

                        //BDE Erfassung
                        DateTime.TryParse(reader["STARTTERMIN"].ToString().Trim(), out DateTime startTermin);
                        // A failed or NULL date parse leaves DateTime.MinValue, which the checks
                        // further down use as the marker for "not set".
                        DateTime.TryParse(reader["ENDETERMIN"].ToString().Trim(), out DateTime endeTermin);
                        arbeitsplanBaSatz.StartTermin = startTermin;
                        arbeitsplanBaSatz.EndeTermin = endeTermin;

                        // arbEndeDate holds the BDE start time from ARBEITSPLAN_BDESTART, and
                        // arbEndeTermin holds the BDE end time from ARBEITSPLAN_BDEENDE.
                        DateTime.TryParse(reader["BDE_INITIALE_ANMELDUNG"].ToString(), out DateTime bdeMinStartTermin);
                        DateTime.TryParse(reader["ARBEITSPLAN_BDESTART"].ToString(), out DateTime arbEndeDate);
                        DateTime.TryParse(reader["ARBEITSPLAN_BDEENDE"].ToString(), out DateTime arbEndeTermin);
                        // The earliest login booking is kept as InitStartTermin whenever one
                        // exists, independent of the operation state.
                        if (bdeMinStartTermin != DateTime.MinValue)
                        {
                            arbeitsplanBaSatz.InitStartTermin = bdeMinStartTermin;
                        }   

                        // When istIstArbgang() holds, the BDE start time replaces the planned
                        // start and also becomes AktuellerStartTermin.
                        if (arbEndeDate != DateTime.MinValue && arbeitsplanBaSatz.istIstArbgang())
                        {
                            arbeitsplanBaSatz.StartTermin = arbEndeDate;
                            arbeitsplanBaSatz.AktuellerStartTermin = arbEndeDate;
                        }

                        // For a finished operation with both a first login and a BDE end, the
                        // actual times replace the planned span entirely. This comes after the
                        // step above, so it takes precedence.
                        if (bdeMinStartTermin != DateTime.MinValue
                            && arbEndeTermin != DateTime.MinValue
                            && (arbeitsplanBaSatz.Zustand == ubEnumArbgangZustand.FertigenBeendet))
                        {
                            arbeitsplanBaSatz.StartTermin = bdeMinStartTermin;
                            arbeitsplanBaSatz.EndeTermin = arbEndeTermin;
                        }

                        // A zero-length span is widened to one hour. Example: both dates unset
                        // (MinValue) gives an end of MinValue plus 1 h, so the end no longer
                        // counts as unset, but the start still does and triggers the default logic
                        // below.
                        if (arbeitsplanBaSatz.StartTermin == arbeitsplanBaSatz.EndeTermin)
                        {
                            arbeitsplanBaSatz.EndeTermin = arbeitsplanBaSatz.StartTermin.AddHours(1);
                        }


                        if (!string.IsNullOrEmpty(reader["IDPRODUKTIONSRESSOURCENGRUPPE"].ToString()))
                        {
                            // The id text is parsed with new Guid, so a non-GUID value throws. An
                            // id not found in KostengruppenList leaves KostgruItem null.
                            arbeitsplanBaSatz.KostgruItem = DataStoreManager.KostengruppenList.FirstOrDefault(xF => xF.ID == new Guid(reader["IDPRODUKTIONSRESSOURCENGRUPPE"].ToString().Trim()));
                        }

                        if (!string.IsNullOrEmpty(reader["IDPRODUKTIONSRESSOURCE"].ToString()))
                        {
                            arbeitsplanBaSatz.KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.ID == new Guid(reader["IDPRODUKTIONSRESSOURCE"].ToString().Trim()));
                        }

                        // With only a group known, the cost centre whose KoststID text equals the
                        // group's KostgruID is used as the machine.
                        if (arbeitsplanBaSatz.KostgruItem != null && arbeitsplanBaSatz.KoststItem == null)
                        {
                            arbeitsplanBaSatz.KoststItem = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == arbeitsplanBaSatz.KostgruItem.KostgruID.ToString());
                        }

                        // In the normal mode an operation without a resolvable cost centre is
                        // dropped. When loading planning-substitute members, it is kept even
                        // without one.
                        if (arbeitsplanBaSatz.KoststItem != null || xLoadPlanungsstellvertreterMitglieder)
                        {

                            bool maschplan;
                            if (bool.TryParse(reader["KAPAZITAETSPLANUNGAKTIV"].ToString().Trim(), out maschplan))
                                arbeitsplanBaSatz.Maschplan = maschplan;

                            arbeitsplanBaSatz.Bemmem = reader["BEMERKUNG"].ToString().Trim();


                            // A Liegezeit of zero, whether from the row or from the parse fallback
                            // above, is replaced by the cost centre's Liegezeit in days when that
                            // is positive.
                            if (arbeitsplanBaSatz.Liegezeit == TimeSpan.Zero)
                            {
                                if (arbeitsplanBaSatz.KoststItem != null && arbeitsplanBaSatz.KoststItem.Liegezeit > 0)
                                {
                                    arbeitsplanBaSatz.Liegezeit = TimeSpan.FromDays(arbeitsplanBaSatz.KoststItem.Liegezeit);
                                }
                            }

                            // The calendar is chosen in this order: the operation's own IDKALENDER
                            // by name from _Kalender, then the cost centre's calendar, then the
                            // configured default calendar when the cost centre stands for the
                            // group itself. If all of these give nothing, the "STANDARD" entry of
                            // KalenderList is used.
                            BOTerminierungKalender kalenderItem = null;
                            if (!string.IsNullOrEmpty(reader["IDKALENDER"].ToString()))
                            {
                                // The IDKALENDER text is matched against KalenderName without
                                // trimming. An unknown name gives null and falls through to the
                                // "STANDARD" fallback.
                                kalenderItem = _Kalender.Find(xF => xF.KalenderName == reader["IDKALENDER"].ToString());
                            }
                            else if (arbeitsplanBaSatz.KoststItem?.KalenderItem != null)
                            {
                                kalenderItem = arbeitsplanBaSatz.KoststItem.KalenderItem;
                            }
                            else if (arbeitsplanBaSatz.KoststItem != null && arbeitsplanBaSatz.KostgruItem != null && arbeitsplanBaSatz.KoststItem.KoststID == arbeitsplanBaSatz.KostgruItem.KostgruID)
                            {
                                kalenderItem = DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == SettingsHelper.IntSetting.DefaultKalender);
                            }

                            // If KalenderList has no "STANDARD" entry either, Kalender stays null.
                            if (kalenderItem == null)
                            {
                                kalenderItem = DataStoreManager.KalenderList.FirstOrDefault(xF => xF.KalenderName == "STANDARD");
                            }
                            arbeitsplanBaSatz.Kalender = kalenderItem;

                            bool fix;
                            if (bool.TryParse(reader["FIXIERT"].ToString().Trim(), out fix))
                                arbeitsplanBaSatz.Fixiert = fix;
                            bool stellvertreter;
                            if (bool.TryParse(reader["PLANUNGSSTELLVERTRETER"].ToString().Trim(), out stellvertreter))
                                arbeitsplanBaSatz.Planungstellvertreter = stellvertreter;
                            bool stellvertretermitglied;
                            if (bool.TryParse(reader["PLANUNGSSTELLVERTRETERMITGLIED"].ToString().Trim(), out stellvertretermitglied))
                                arbeitsplanBaSatz.Planungstellvertretermitglied = stellvertretermitglied;
                            bool freigabe;
                            if (bool.TryParse(reader["FREIGABE"].ToString().Trim(), out freigabe))
                                arbeitsplanBaSatz.Freigegeben = freigabe;
                            // Each optional column is read only when its existence flag was set
                            // while the query was built, because it is absent from the result set
                            // otherwise.
                            if (prioryExists)
                            {
                                int prio;
                                if (int.TryParse(reader["PRIORITAET"].ToString(), out prio))
                                    arbeitsplanBaSatz.Prioritaet = prio;
                            }
                            if (materialFehlmengeExists)
                            {
                                double materialFehlmenge;
                                if (double.TryParse(reader["MATERIALFEHLERMENGE"].ToString(), out materialFehlmenge))
                                    arbeitsplanBaSatz.Materialfehlmenge = materialFehlmenge;
                            }

                            if (zusKapaExists)
                            {
                                double zusChr;
                                if (double.TryParse(reader["ZUSATZKAPAZITAET"].ToString(), out zusChr))
                                    arbeitsplanBaSatz.ZusStang = zusChr;
                            }

                            //CustomFields
                            Guid tempGuid;
                            // IDCUSTOM is kept only when it is a valid GUID; NULL or other text
                            // leaves IDCustom unset.
                            if (Guid.TryParse(reader["IDCUSTOM"].ToString().Trim(), out tempGuid))
                                arbeitsplanBaSatz.IDCustom = tempGuid;

                            double divisor;
                            // A NULL or non-numeric DIVISOR leaves DivisorMengen.Divisor as it
                            // was.
                            if (double.TryParse(reader["DIVISOR"].ToString().Trim(), out divisor))
                                arbeitsplanBaSatz.DivisorMengen.Divisor = divisor;


                            if (spaetesterStartExists && spaetesterEndeExists)
                            {
                                DateTime spatestesBeginnDate;
                                if (DateTime.TryParse(reader["SPAETESTERSTARTTERMINDATE"].ToString(), out spatestesBeginnDate))
                                {
                                    arbeitsplanBaSatz.SpatesterBeginn = spatestesBeginnDate;
                                }
                            }
                            if (spaetesterStartExists && spaetesterEndeExists)
                            {
                                DateTime spatestesEndDate;
                                if (DateTime.TryParse(reader["SPAETESTERENDTERMINDATE"].ToString(), out spatestesEndDate))
                                {
                                    arbeitsplanBaSatz.SpatestesEnde = spatestesEndDate;
                                }
                            }

                            // Capacity-planned operations that are not substitute members and lack
                            // a start or end date either get defaults or are skipped.
                            if (arbeitsplanBaSatz.Maschplan && !arbeitsplanBaSatz.Planungstellvertretermitglied)
                            {
                                if (arbeitsplanBaSatz.StartTermin == DateTime.MinValue || arbeitsplanBaSatz.EndeTermin == DateTime.MinValue)
                                {
                                    //wenn starttermin und endetermin nicht gesetzt ist -> und Grobterminierung ist aus -> nicht terminieren
                                    if (SettingsHelper.ExtSetting.GrobTerminierungsArt == ubEnumDlzTerminierungsart.MajestyDlzTerminierungNotwendig)
                                    {
                                        // With the setting MajestyDlzTerminierungNotwendig, such
                                        // an operation is skipped entirely: it is not added to the
                                        // list or the snapshot dictionary.
                                        continue;
                                    }

                                    // The start fallback order is the order end date, then the
                                    // order start date, then the order creation date, then the
                                    // current time. The order end date is tried first because the
                                    // operation is scheduled backwards from that point further
                                    // down.
                                    if (arbeitsplanBaSatz.BetaufItem.EndeDat != DateTime.MinValue)
                                    {
                                        arbeitsplanBaSatz.StartTermin = arbeitsplanBaSatz.BetaufItem.EndeDat;
                                    }

                                    if (arbeitsplanBaSatz.StartTermin == DateTime.MinValue && arbeitsplanBaSatz.BetaufItem.StartDat != DateTime.MinValue)
                                    {
                                        arbeitsplanBaSatz.StartTermin = arbeitsplanBaSatz.BetaufItem.StartDat;
                                    }
                                    if (arbeitsplanBaSatz.StartTermin == DateTime.MinValue && arbeitsplanBaSatz.BetaufItem.Anlagedatum != DateTime.MinValue)
                                    {
                                        arbeitsplanBaSatz.StartTermin = arbeitsplanBaSatz.BetaufItem.Anlagedatum;
                                    }

                                    if (arbeitsplanBaSatz.StartTermin == DateTime.MinValue)
                                    {
                                        arbeitsplanBaSatz.StartTermin = DateTime.Now;
                                    }

                                    //wenn stueckzeit, rüstzeit, wiederbeschaffungszeit leer ist -> auf 5
                                    if (arbeitsplanBaSatz.Stueckzeit == 0 && arbeitsplanBaSatz.Ruestzeit == 0 && arbeitsplanBaSatz.Wbzeit == 0 && arbeitsplanBaSatz.Liegezeit == TimeSpan.Zero)
                                    {
                                        arbeitsplanBaSatz.Stueckzeit = 5;
                                        arbeitsplanBaSatz.DummyVorgabezeit = true;
                                        arbeitsplanBaSatz.Zeitschl = "D";
                                    }
                                    grobTerminieren = true;
                                }
                            }

                            //Grob terminieren
                            if (arbeitsplanBaSatz.Planungstellvertreter && arbeitsplanBaSatz.istIstArbgang())
                            {
                                grobTerminieren = true;
                            }



                            // Collects the purchase-order positions that belong to this order
                            // number and operation position.
                            arbeitsplanBaSatz.Bestpolist = DataStoreManager.BestpoList.FindAll(xF => xF.Betaufnr 
                                                                                              == arbeitsplanBaSatz.BetaufItem.Betaufnr
                                                                                              && xF.Betaufposnr 
                                                                                              == arbeitsplanBaSatz.Arbposnr);

                            ((IDictionary<string, object>)arbeitsplanBaSatz.CustomFields).Add("PARENTID", arbeitsplanBaSatz.ID);
                            ((IDictionary<string, object>)arbeitsplanBaSatz.CustomFields).Add("PARENTTABLENAME",
                                "tab_ArbeitsplanBA");
                            ((IDictionary<string, object>)arbeitsplanBaSatz.CustomFields).Add("TABLENAME", "tab_cust_ArbeitsplanBA");

                            // Backward scheduling without a connection variant fills in the dates
                            // before the operation is stored. Status and shift time are then
                            // reset, so the scheduled state counts as the standard state rather
                            // than as a move.
                            if (grobTerminieren)
                            {
                                new TerminierungsManagerLeitstand(arbeitsplanBaSatz) { TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Rueckwaerts, AnschlussVariante = { Anschluss = false } }.StartTerminierung(true);
                                arbeitsplanBaSatz.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
                                arbeitsplanBaSatz.ArbeitsgangVerschoben = DateTime.MinValue;
                            }
                            _BaArbeitsplanListe.Add(arbeitsplanBaSatz);
                            // The snapshot key joins the order number and position number without
                            // a separator, e.g. order 12, position 34 gives "1234". TryAdd keeps
                            // the first entry for a key and ignores later ones.
                            initialArbeitsgangDict.TryAdd(($"{arbeitsplanBaSatz.BetaufItem.Betaufnr}{arbeitsplanBaSatz.Arbposnr}"), InitialArbeitsgangManager.CreateInitialArbeitsgangItem(arbeitsplanBaSatz));
                        }                            
                    }
                }
            }

            // The global snapshot is set only when it is missing or empty, so later refresh loads
            // keep the state captured by the first load.
            if (DataStoreManager.InitialArbeitsgangDict == null || DataStoreManager.InitialArbeitsgangDict.Count == 0)
            {
                DataStoreManager.InitialArbeitsgangDict = initialArbeitsgangDict;
            }
            
            // The timestamp is taken before the query runs, so edits saved while it was running
            // are picked up by the next refresh.
            if (xUpdateTimestampLastRefresh) _TimeLastRefresh = loadStartTime;

            #region Löschen
            // Disposes the command. The query result already lives in the DataTable, so nothing
            // below needs it.
            objMso.Dispose();

            // Custom fields are added in one pass over the whole list after mapping, using the
            // same table name as the CustomFields tags.
            AddCustomizedFields("tab_cust_ArbeitsplanBA", _BaArbeitsplanListe);
            #endregion

            // The returned list is the same object as the static field, so later calls replace
            // what callers see through the field but not their reference.
            return _BaArbeitsplanListe;
        }

        /// <summary>
        /// Returns true when at least one goods-receipt position exists whose purchase-order
        /// position belongs to the given production order, and false otherwise.
        /// </summary>
        internal static bool Wareneinganggebucht(Guid xBetriebsauftragId)
        {
            SqlCommand objMso = new SqlCommand(
                "SELECT tab_Wareneingangposition.ID from tab_Wareneingangposition LEFT JOIN tab_Bestellposition ON tab_Bestellposition.ID = tab_Wareneingangposition.IDBESTELLPOSITION WHERE tab_Bestellposition.IDBETRIEBSAUFTRAG=@idBetriebsauftrag");
            // The order id is passed as a parameter, not concatenated into the SQL text.
            objMso.Parameters.AddWithValue("@idBetriebsauftrag", xBetriebsauftragId);

            var poQueryManager = new QueryManagerDotNet();
            DataTable objMswSatz = poQueryManager.GetDatatableByDbCommand(objMso);

            var result = false;
            // The loop only tests whether any row came back; the returned IDs themselves are not
            // used.
            foreach (DataRow reader in objMswSatz.Rows)
            {
                result = true;
            }
            objMso.Dispose();
            return result;
        }
    }
}
