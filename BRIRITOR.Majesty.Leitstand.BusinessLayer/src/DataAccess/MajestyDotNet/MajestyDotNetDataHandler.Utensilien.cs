/*
 * Loads planning data from the database through QueryManagerDotNet and turns the rows into
 * business objects: work steps with missing or out-of-range data, calendars with their positions,
 * customers and article features. LoadKalender first builds a map linking calendar positions to
 * employees. It hands that map to GetKalenderPos for each calendar, then attaches each calendar to
 * the matching entries in DataStoreManager.PersonalList, so that list must already be filled.
 * LoadKdst and LoadKalender replace the shared static collections _Kdst, _KdstDict and _Kalender
 * on each call. LoadArtsuchmerkmale attaches the feature lists to article objects found through
 * GetArtikel.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
    /// <summary>
    /// Datenhandler. Ausschliesslich um Daten zu laden und zu speichern.
    /// </summary>
    public partial class MajestyDotNetDataHandler
    {
        #region Utensilien

        /// <summary>
        /// Each returned ubBoFehlendeAG carries every reason that applies to one step, checked in a
        /// fixed order: resource, start date, end date, times. Steps with no reason are dropped.
        /// </summary>
        public static List<ubBoFehlendeAG> LoadFehlendeArbeitsgaenge()
        {
            List<ubBoFehlendeAG> result = new List<ubBoFehlendeAG>();
            // The subquery takes ZUSTAND of the newest BDE record by DATUM. Steps whose order is
            // missing have a NULL STATUS, so the WHERE clause drops them because comparing NULL
            // yields unknown.
            string sql = "SELECT [tab_ArbeitsplanBA].[ID], [tab_ArbeitsplanBA].[NUMMER], [tab_ArbeitsplanBA].[POSITIONSNUMMER], [tab_Betriebsauftrag].[NUMMER] as 'BETAUFNR', [tab_ArbeitsplanBA].[STUECKZEIT],  [tab_ArbeitsplanBA].[ABRUESTZEIT], [tab_ArbeitsplanBA].[AUFRUESTZEIT], [tab_ArbeitsplanBA].[LIEGEZEIT], [tab_ArbeitsplanBA].[BEZEICHNUNG1], [tab_ArbeitsplanBA].[BEZEICHNUNG2], [tab_ArbeitsplanBA].[BEZEICHNUNG3], [tab_ArbeitsplanBA].[IDPRODUKTIONSRESSOURCE], [tab_ArbeitsplanBA].[IDPRODUKTIONSRESSOURCENGRUPPE], ";
            sql += "[tab_Arbeitsgang].[KUERZEL], [tab_ArbeitsplanBA].[STUECKZEITPRO], ";
            sql += "[tab_ArbeitsplanBA].[STARTTERMIN], [tab_ArbeitsplanBA].[ENDETERMIN], [tab_ArbeitsplanBA].[IDKALENDER], [tab_Artikel].[NUMMER] as 'ARTIKELNUMMER', ";
            sql += "(SELECT TOP 1 ZUSTAND FROM [tab_Betriebsdatenerfassung] WHERE [IDARBEITSPLANBA] = [tab_ArbeitsplanBA].[ID] ORDER BY [tab_Betriebsdatenerfassung].[DATUM] DESC) AS 'BDE_AKTUELLERZUSTAND' ";
            sql += "FROM [tab_ArbeitsplanBA] ";
            sql += "LEFT JOIN [tab_Betriebsauftrag] ON ([tab_Betriebsauftrag].[ID] = [tab_ArbeitsplanBA].[IDBETRIEBSAUFTRAG]) ";
            sql += "LEFT JOIN [tab_Artikel] ON ([tab_Artikel].[ID] = [tab_Betriebsauftrag].[IDARTIKEL]) ";
            sql += "LEFT JOIN [tab_Arbeitsgang] ON ([tab_Arbeitsgang].[ID] = [tab_ArbeitsplanBA].[IDARBEITSGANG]) ";
            sql += "WHERE [tab_ArbeitsplanBA].[KAPAZITAETSPLANUNGAKTIV] = 1 AND [tab_Betriebsauftrag].[STATUS] != 'FertigGemeldet'";

            // A non-empty state that is not an integer makes int.Parse throw, which ends the whole
            // load.
            foreach (System.Data.DataRow reader in new QueryManagerDotNet().GetDatatableByQuery(sql).Rows)
            {
                // Wenn leer oder nicht als Abgemeldet gekenzeichnet ist, wird geprueft, ob es fehlende Werte gibt.
                if (string.IsNullOrEmpty(reader["BDE_AKTUELLERZUSTAND"].ToString()) || int.Parse(reader["BDE_AKTUELLERZUSTAND"].ToString()) != (int)ubEnumBdeVorgangDotNet.BdeAbmeldung)
                {
                    // Collects the reason descriptions joined by " // ". The trailing separator is
                    // cut off later.
                    string auffuelltext = "";

                    ubBoFehlendeAG fAG = new ubBoFehlendeAG();

                    // The reason is added only when both the resource and the resource group are
                    // empty. Either one alone is enough to pass.
                    if ((string.IsNullOrEmpty(reader["IDPRODUKTIONSRESSOURCE"].ToString())) && (string.IsNullOrEmpty(reader["IDPRODUKTIONSRESSOURCENGRUPPE"].ToString())))
                    {
                        fAG.Gruende.Add(new ubGrund() { Bezeichnung = EnumDescriptionManager.GetEnumDescription(ubEnumFehlendeAGGruende.KostenstelleFehlt), Grund = ubEnumFehlendeAGGruende.KostenstelleFehlt });
                        auffuelltext += EnumDescriptionManager.GetEnumDescription(ubEnumFehlendeAGGruende.KostenstelleFehlt) + " // ";
                    }

                    DateTime startdate, enddate;
                    // TryParse leaves MinValue when the value is empty or unparsable, so a NULL
                    // date reaches the checks below as MinValue and counts as missing.
                    DateTime.TryParse(reader["STARTTERMIN"].ToString(), out startdate);
                    DateTime.TryParse(reader["ENDETERMIN"].ToString(), out enddate);

                    // The date checks only run while the ERP schedules the lead time itself. Otherwise
                    // only the resource check and the time check below can flag a step.
                    if (SettingsHelper.ExtSetting.GrobTerminierungsArt == ubEnumDlzTerminierungsart.MajestyDlzTerminierungNotwendig)
                    {
                        // The literal is compared against the current culture's short date string,
                        // so it can only match where that format is dd.MM.yyyy.
                        if ((startdate == DateTime.MinValue) || (startdate.ToShortDateString() == "30.12.1899"))
                        {
                            fAG.Gruende.Add(new ubGrund() { Bezeichnung = EnumDescriptionManager.GetEnumDescription(ubEnumFehlendeAGGruende.SollstartFehlt), Grund = ubEnumFehlendeAGGruende.SollstartFehlt });
                            auffuelltext += EnumDescriptionManager.GetEnumDescription(ubEnumFehlendeAGGruende.SollstartFehlt) + " // ";
                        }
                        else
                        {
                            DateTime zeithorizontvergangenheit;
                            // When ZeitHorizontInTage is set, the same
                            // ZeitHorizontMonateVergangenheit value is read as a number of days
                            // instead of months.
                            if (!SettingsHelper.ExtSetting.ZeitHorizontInTage)
                            {
                                // Rebuilding the date from day, month and year and parsing it
                                // drops the time of day, so the bound is midnight. AddMonths
                                // clamps the day: going back one month from the 31st into a 30-day
                                // month gives the 30th.
                                zeithorizontvergangenheit = DateTime.Parse(
                                    DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Day.ToString("D2") + "." +
                                    DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Month.ToString("D2") + "." +
                                    DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Year.ToString("D4"));
                            }
                            else
                            {
                                zeithorizontvergangenheit = DateTime.Parse(
                                    DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Day.ToString("D2") + "." +
                                    DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Month.ToString("D2") + "." +
                                    DateTime.Now.AddDays(SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Year.ToString("D4"));
                            }
                            // The comparison is strict, so a start exactly at midnight of the
                            // bound day is still inside the horizon.
                            if (startdate < zeithorizontvergangenheit)
                            {
                                fAG.Gruende.Add(new ubGrund() { Bezeichnung = EnumDescriptionManager.GetEnumDescription(ubEnumFehlendeAGGruende.SollstartAusserhalbZeithorizont), Grund = ubEnumFehlendeAGGruende.SollstartAusserhalbZeithorizont });
                                auffuelltext += EnumDescriptionManager.GetEnumDescription(ubEnumFehlendeAGGruende.SollstartAusserhalbZeithorizont) + " // ";
                            }

                        }

                        // The missing-date test is the same one used for the start date.
                        if ((enddate == DateTime.MinValue) || (enddate.ToShortDateString() == "30.12.1899"))
                        {
                            fAG.Gruende.Add(new ubGrund() { Bezeichnung = EnumDescriptionManager.GetEnumDescription(ubEnumFehlendeAGGruende.SollendeFehlt), Grund = ubEnumFehlendeAGGruende.SollendeFehlt });
                            auffuelltext += EnumDescriptionManager.GetEnumDescription(ubEnumFehlendeAGGruende.SollendeFehlt) + " // ";
                        }
                        else
                        {
                            // The future bound always counts in months and has no days option. It
                            // is midnight of today plus ZeitHorizontMonateZukunft months, so an
                            // end at 10:00 on that bound day already counts as outside.
                            DateTime zeithorizontzukunft = enddate;
                            if (zeithorizontzukunft > DateTime.Parse(string.Format("{0:D2}.{1:D2}.{2:D4}", DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Day, DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Month, DateTime.Now.AddMonths(SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Year)))
                            {
                                fAG.Gruende.Add(new ubGrund() { Bezeichnung = EnumDescriptionManager.GetEnumDescription(ubEnumFehlendeAGGruende.SollendeAusserhalbZeithorizont), Grund = ubEnumFehlendeAGGruende.SollendeAusserhalbZeithorizont });
                                auffuelltext += EnumDescriptionManager.GetEnumDescription(ubEnumFehlendeAGGruende.SollendeAusserhalbZeithorizont) + " // ";
                            }
                        }
                    }

                    // ABRUESTZEIT is not part of this test. The step is flagged only if all three
                    // values are exactly 0. A NULL in any of the three columns gives an empty
                    // string, and double.Parse throws on it.
                    if ((double.Parse(reader["AUFRUESTZEIT"].ToString()) == 0) && (double.Parse(reader["STUECKZEIT"].ToString()) == 0) && (double.Parse(reader["LIEGEZEIT"].ToString()) == 0))
                    {
                        fAG.Gruende.Add(new ubGrund() { Bezeichnung = EnumDescriptionManager.GetEnumDescription(ubEnumFehlendeAGGruende.RuestzeitStueckzeitWBZLiegezeitFehlt), Grund = ubEnumFehlendeAGGruende.RuestzeitStueckzeitWBZLiegezeitFehlt });
                        auffuelltext += EnumDescriptionManager.GetEnumDescription(ubEnumFehlendeAGGruende.RuestzeitStueckzeitWBZLiegezeitFehlt) + " // ";
                    }

                    // A count above 0 means at least one description plus " // " was appended, so
                    // the text is at least 4 characters long.
                    if (fAG.Gruende.Count > 0)
                    {
                        // Removes the final 4-character " // " separator.
                        auffuelltext = auffuelltext.Substring(0, auffuelltext.Length - 4);

                        fAG.Betaufnr = reader["BETAUFNR"].ToString();
                        // int.Parse throws if POSITIONSNUMMER is NULL or not an integer.
                        fAG.Posnr = int.Parse(reader["POSITIONSNUMMER"].ToString());
                        fAG.ArbgangNr = reader["KUERZEL"].ToString().Trim();
                        // The article is looked up by its trimmed number from the joined
                        // tab_Artikel row.
                        fAG.Artikel = GetArtikel(reader["ARTIKELNUMMER"].ToString().Trim());
                        fAG.AGBez = reader["BEZEICHNUNG1"].ToString().Trim();

                        // The dates are stored as parsed, so a missing date stays MinValue here.
                        fAG.SollStart = startdate;
                        fAG.SollEnde = enddate;

                        result.Add(fAG);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Maps each link row ID to a (calendar position ID, employee ID) pair. If the table does
        /// not exist, it returns an empty map. Rows where any of the three columns is not a valid
        /// Guid are skipped. A repeated ID would make Dictionary.Add throw.
        /// </summary>
        static Dictionary<Guid, Tuple<Guid, Guid>> LoadKalenderpositionenMitarbeiter()
        {
            var liste = new Dictionary<Guid, Tuple<Guid, Guid>>();

            if (!CheckTableExists("tab_KalenderpositionMitarbeiter"))
                return liste;

            using (SqlCommand command = new SqlCommand("SELECT [tab_KalenderpositionMitarbeiter].[ID], [tab_KalenderpositionMitarbeiter].[IDKalenderposition], [tab_KalenderpositionMitarbeiter].[IDMitarbeiter] " +
                    "FROM [tab_KalenderpositionMitarbeiter]"))
            {
                //KM= Kalenderposition Mitarbeiter
                foreach (System.Data.DataRow reader in new QueryManagerDotNet().GetDatatableByDbCommand(command).Rows)
                {
                    Guid IDKM;
                    Guid IDKalenderposition;
                    Guid IDMitarbeiter;

                    if (Guid.TryParse(reader["ID"].ToString(), out IDKM) && Guid.TryParse(reader["IDKalenderposition"].ToString(), out IDKalenderposition) && Guid.TryParse(reader["IDMitarbeiter"].ToString(), out IDMitarbeiter))
                    {
                        // Item1 is the calendar position and Item2 is the employee, in the order
                        // the columns are selected.
                        liste.Add(IDKM, new Tuple<Guid, Guid>(IDKalenderposition, IDMitarbeiter));
                    }
                }
            }

            return liste;
        }
        #endregion

        /// <summary>
        /// The link map is loaded once and passed to every GetKalenderPos call. _Kalender is
        /// replaced by a new list before any row is read, so a failure partway through leaves it
        /// partially filled.
        /// </summary>
        public static List<BOTerminierungKalender> LoadKalender()
        {
            var KalenderposMitarbeiter = LoadKalenderpositionenMitarbeiter();

            _Kalender = new List<BOTerminierungKalender>();
            using (SqlCommand command = new SqlCommand("SELECT [tab_Kalender].[ID], [tab_Kalender].[KUERZEL], [tab_Kalender].[BEZEICHNUNG] " +
                    "FROM [tab_Kalender]"))
            {
                foreach (System.Data.DataRow reader in new QueryManagerDotNet().GetDatatableByDbCommand(command).Rows)
                {
                    //tab_Kalender
                    Guid kalenderID = new Guid(reader["ID"].ToString().Trim());
                    // new Guid on the line above throws if the ID text is not a valid Guid.
                    string KALENDERNAME = reader["KUERZEL"].ToString().Trim();
                    string BEZEICHNUNG = reader["BEZEICHNUNG"].ToString().Trim();

                    // The calendar ID is passed both as trimmed text and as a Guid, together with
                    // the shared link map.
                    List<BOTerminierungKalenderPositionen> _KalenderPosList = GetKalenderPos(reader["ID"].ToString().Trim(), kalenderID, false, KalenderposMitarbeiter);

                    BOTerminierungKalender _Kal = new BOTerminierungKalender() { ID = kalenderID, KalenderName = KALENDERNAME, KalenderBezeich = BEZEICHNUNG, KalenderPos = _KalenderPosList };
                    _Kalender.Add(_Kal);
                    // Every employee whose IDKalender matches gets a reference to this same
                    // calendar object. Employees whose IDKalender matches no calendar keep their
                    // previous value.
                    foreach (var p in DataStoreManager.PersonalList.FindAll(xF => xF.IDKalender == kalenderID))
                        p.Kalender = _Kal;
                }

            }

            return _Kalender;

        }

        /// <summary>
        /// Customers are left-joined with their addresses through tab_Kunden_Adressen. A customer
        /// linked to several addresses therefore produces one row per address, and _Kdst gets one
        /// entry per row.
        /// </summary>
        public static List<ubBoKdst> LoadKdst()
        {
            _Kdst = new List<ubBoKdst>();
            _KdstDict = new Dictionary<string, ubBoKdst>();
            using (SqlCommand command = new SqlCommand("SELECT [tab_Kunde].[NUMMER] AS 'KDNR', [tab_Kunde].[SUCHBEGRIFF], [tab_Adresse].[NAME1], [tab_Adresse].[NAME2], [tab_Adresse].[NAME3],[tab_Adresse].[STRASSE], [tab_Ort].[PLZ], [tab_Ort].[ORT], [tab_Land].[ISOCODE], [tab_Kunde].[IDCUSTOM] FROM [tab_Kunde] LEFT JOIN [tab_Kunden_Adressen] ON ([tab_Kunden_Adressen].[IDKUNDE] = [tab_Kunde].[ID]) LEFT JOIN [tab_Adresse] ON ([tab_Adresse].[ID] = [tab_Kunden_Adressen].[IDADRESSE]) LEFT JOIN [tab_Ort] ON ([tab_Ort].[ID] = [tab_Adresse].[IDORT]) LEFT JOIN [tab_Land] ON ([tab_Land].[ID] = [tab_Ort].[IDLAND]) "))
            {
                foreach (System.Data.DataRow reader in new QueryManagerDotNet().GetDatatableByDbCommand(command).Rows)
                {
                    string kdnr = reader["KDNR"].ToString().Trim();
                    string suchbegr = reader["SUCHBEGRIFF"].ToString().Trim();
                    string strasse = reader["STRASSE"].ToString().Trim();
                    string name1 = reader["NAME1"].ToString().Trim();
                    string name2 = reader["NAME1"].ToString().Trim();
                    string name3 = reader["NAME1"].ToString().Trim();
                    string plz = reader["PLZ"].ToString().Trim();
                    string ort = reader["ORT"].ToString().Trim();
                    string landkz = reader["ISOCODE"].ToString().Trim();
                    // ID is a new Guid on every load, not a database key, so the same customer
                    // gets a different ID each time. PARENTID below uses this value.
                    ubBoKdst k = new ubBoKdst() { ID = Guid.NewGuid(), Kdnr = kdnr, Suchbegriff = suchbegr, Strasse = strasse, Name1 = name1, PLZ = plz, Ort = ort, Landkz = landkz };

                    Guid idCustom;
                    // IDCustom stays at its default when the column is NULL or not a valid Guid.
                    if (Guid.TryParse(reader["IDCUSTOM"].ToString().Trim(), out idCustom))
                    {
                        k.IDCustom = idCustom;
                    }

                    // These entries name the parent object and the tab_cust_Kunde table.
                    // AddCustomizedFields is called with the same table name once all rows are in
                    // the list.
                    k.CustomFields.Add("PARENTID", k.ID);
                    k.CustomFields.Add("PARENTTABLENAME", "tab_Kunde");
                    k.CustomFields.Add("TABLENAME", "tab_cust_Kunde");

                    _Kdst.Add(k);

                    // The dictionary gets the entry only while GetKunde returns null for this
                    // number. _Kdst receives every row regardless.
                    if (GetKunde(kdnr) == null)
                        _KdstDict.Add(kdnr, k);
                }
            }

            // Runs once over the complete list, after the query loop has finished.
            AddCustomizedFields("tab_cust_Kunde", _Kdst);

            return _Kdst;
        }

        /// <summary>
        /// Laedt die Sachmerkmale der Artikel
        /// </summary>
        /// <returns></returns>
        public static List<ubBoArtsuchMerkmale> LoadArtsuchmerkmale()
        {
            // Returns one ubBoArtsuchMerkmale per article number, each holding one feature per
            // joined row. Any exception is swallowed, and the features collected up to that point
            // are returned.
            List<ubBoArtsuchMerkmale> merkmale = new List<ubBoArtsuchMerkmale>();
            string sql = "SELECT [tab_ArtikelSachmerkmal].[WERT], [tab_Artikel].[NUMMER], [tab_Sachmerkmal].[BEZEICHNUNG] ";

            // The column is checked first so that the same query works on databases with or
            // without POSITIONSNUMMER. Without it, features keep the database row order and get
            // position 0.
            bool hatPositionsnummer = CheckColumnExists("tab_Sachmerkmal", "POSITIONSNUMMER");
            if (hatPositionsnummer)
            {
                sql += ", [tab_Sachmerkmal].[POSITIONSNUMMER] ";
            }

            sql += "FROM [tab_ArtikelSachmerkmal] LEFT JOIN [tab_Sachmerkmal] ON ([tab_Sachmerkmal].[ID] = [tab_ArtikelSachmerkmal].[IDSACHMERKMAL]) LEFT JOIN [tab_Artikel] ON ([tab_Artikel].[ID] = [tab_ArtikelSachmerkmal].[IDARTIKEL]) ";

            if (hatPositionsnummer)
            {
                sql += " ORDER BY [tab_Sachmerkmal].[POSITIONSNUMMER]";
            }

            using (SqlCommand command = new SqlCommand(sql))
            {
                try
                {
                    System.Data.DataTable artRowsDataTable = new QueryManagerDotNet().GetDatatableByDbCommand(command);
                    // Each row looks up its article group by a linear search on the untrimmed
                    // NUMMER, so different spacing produces a separate group. Because the rows are
                    // sorted globally by POSITIONSNUMMER, each group's list ends up in position
                    // order as well.
                    foreach (System.Data.DataRow reader in artRowsDataTable.Rows)
                    {
                        //Alle Artikel
                        ubBoArtsuchMerkmale artsuchMerkmale = merkmale.FirstOrDefault(xF => xF.Artnr == reader["NUMMER"].ToString());
                        if (artsuchMerkmale == null)
                        {
                            artsuchMerkmale = new ubBoArtsuchMerkmale() { Artnr = reader["NUMMER"].ToString() };
                            merkmale.Add(artsuchMerkmale);
                        }

                        // A feature keeps position 0 when the column is absent or its value is not
                        // an integer.
                        int positionsnummer = 0;

                        int changedResult;
                        if (hatPositionsnummer && int.TryParse(reader["POSITIONSNUMMER"].ToString(), out changedResult))
                        {
                            positionsnummer = changedResult;                           
                        }

                        artsuchMerkmale.ArtsuchMerkmalListe.Add(new ubBoArtsuchMerkmal() { Positionsnummer = positionsnummer, Bezeichnung = reader["BEZEICHNUNG"].ToString().Trim(), Wert = reader["WERT"].ToString().Trim() });

                        //Artikelobjekt suchen, um Artikelsuchmerkmale hinzuzufügen
                        ubBoArtikel art = GetArtikel(artsuchMerkmale.Artnr);
                        // The article is fetched again for every feature row. It always receives
                        // the same shared object, which keeps growing as later rows are added.
                        if (art != null)
                        {
                            art.ArtsuchMerkmale = artsuchMerkmale;
                        }

                    }
                }
                catch (Exception)
                {
                }
            }

            // The list holds articles in the order their first feature row appeared.
            return merkmale;
        }
    }

}
