/*
 * Reads planning master data from the database through QueryManager and maps each row to a
 * business object with a freshly generated Guid: calendars with their positions, customer records,
 * cost-centre groups and cost centres. LoadKdst also rebuilds the shared _KdstDict lookup on every
 * call. LoadKostst resolves calendars, groups, start scenarios and personnel groups from
 * DataStoreManager lists, so those lists must already be filled before it runs. It also builds its
 * column list from the MajestyVersion file version and the AendstampBereiche markers. LoadKostgru
 * and LoadKostst both reorder their results by the SortMaschinen entries in the external settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        /// <summary>
        /// Builds one calendar object per kalkopf2 row. The calendar's new Guid is passed into
        /// GetKalenderPos so that the positions are created against the same ID as their parent.
        /// </summary>
        public static List<BOTerminierungKalender> LoadKalender()
        {
            List<BOTerminierungKalender> kalenderList = new List<BOTerminierungKalender>();
            using (var sqlResult = new QueryManager().GetDatatableByQuery(@"SELECT kalname, bezeich FROM kalkopf2"))
                foreach (DataRow reader in sqlResult.Rows)
                {
                    // A new Guid is made on every load, so calendar IDs do not stay the same from
                    // one load to the next.
                    Guid newGuid = Guid.NewGuid();
                    var kalName = reader["kalname"].ToString().Trim();
                    var kalBezeich = reader["bezeich"].ToString().Trim();
                    List<BOTerminierungKalenderPositionen> kalPos = GetKalenderPos(kalName, newGuid, false, false);
                    BOTerminierungKalender kal = new BOTerminierungKalender()
                    {
                        ID = newGuid,
                        KalenderName = kalName,
                        KalenderBezeich = kalBezeich,
                        KalenderPos = kalPos

                    };
                    kalenderList.Add(kal);
                }
            return kalenderList;
        }

        /// <summary>
        /// Returns every KDST row as a customer object. As a side effect, it fills _KdstDict, which
        /// is keyed by the numeric customer number.
        /// </summary>
        public static List<ubBoKdst> LoadKdst()
        {
            var kdstList = new List<ubBoKdst>();

            // The dictionary is replaced rather than cleared, so entries from an earlier load are
            // dropped. Code that still holds the old instance keeps the old data.
            _KdstDict = new Dictionary<int, ubBoKdst>();

            using (var sqlResult = new QueryManager().GetDatatableByQuery(@"SELECT kdnr, kdsuch, strasse, plz, ort, landkz, kdkz1, name1, vertnr1 FROM KDST"))
                foreach (DataRow reader in sqlResult.Rows)
                {
                    var kdnr = reader["kdnr"].ToString().Trim();
                    var kdSuch = reader["kdsuch"].ToString().Trim();
                    var strasse = reader["strasse"].ToString().Trim();
                    var plz = reader["plz"].ToString().Trim();
                    var ort = reader["ort"].ToString().Trim();
                    var landKZ = reader["landkz"].ToString().Trim();
                    var vertnr1 = reader["vertnr1"].ToString().Trim();

                    ubBoKdst kdst = new ubBoKdst()
                    {
                        ID = Guid.NewGuid(),
                        Kdnr = kdnr,
                        Suchbegriff = kdSuch,
                        Strasse = strasse,
                        PLZ = plz,
                        Ort = ort,
                        Landkz = landKZ,
                        Kdkz1 = reader["kdkz1"].ToString().Trim(),
                        Name1 = reader["name1"].ToString().Trim(),
                        Vertnr1 = vertnr1,
                    };

                    kdstList.Add(kdst);

                    // int.Parse throws on an empty or non-numeric kdnr, which ends the whole load.
                    // For duplicate numbers the list keeps every row, but the dictionary keeps
                    // only the first. For example, two rows with kdnr "100" both appear in the
                    // list, while key 100 maps to the first one.
                    if (!_KdstDict.ContainsKey(int.Parse(kdnr)))
                    {
                        _KdstDict.Add(int.Parse(kdnr), kdst);
                    }
                }

            return kdstList;
        }

        /// <summary>
        /// Loads the cost-centre groups in grunr order and then moves the ones named in
        /// SortMaschinen to the front. The returned list is never empty.
        /// </summary>
        public static List<ubBoKostgru> LoadKostgru()
        {
            var kostgrsList = new List<ubBoKostgru>();

            List<ubBoKostgru> kostgrsListFinal = new List<ubBoKostgru>();

            using (
                var sqlResult =
                    new QueryManager().GetDatatableByQuery(@"SELECT grunr,grutext FROM kostgru ORDER BY grunr"))
            {
                // Passiv is true when the group number is found in the PassivKostgru setting.
                // KostgruIndex starts at -1 for every group.
                kostgrsList.AddRange(from DataRow dr in sqlResult.Rows
                    let grunr = dr["grunr"].ToString().Trim()
                    let grutext =
                        dr["grutext"].ToString().Trim()
                    let passiv =
                        SettingsHelper.ExtSetting.PassivKostgru.IndexOf(grunr) > -1
                    select
                        new ubBoKostgru()
                        {
                            ID = Guid.NewGuid(),
                            KostgruID = grunr,
                            Bezeichnung = grutext,
                            KostgruIndex = -1,
                            Passiv = passiv
                        });
            }

            if (SettingsHelper.ExtSetting.SortMaschinen.Count > 0)
            {
                // Reordering happens only when every SortMaschinen entry has a group. A single
                // entry with a null Kostgru keeps plain query order for all groups.
                if (SettingsHelper.ExtSetting.SortMaschinen.FirstOrDefault(xF => xF.Kostgru == null) == null)
                {
                    foreach (var kostgru in SettingsHelper.ExtSetting.SortMaschinen)
                    {

                        // The first pass adds groups in SortMaschinen order. It skips numbers that
                        // are not in the database and groups that were already added.
                        var searchedKostgru = kostgrsList.Find(xF => xF.KostgruID == kostgru.Kostgru.KostgruID);

                        if (searchedKostgru != null && !kostgrsListFinal.Exists(xF => xF.KostgruID == searchedKostgru.KostgruID))
                        {
                            kostgrsListFinal.Add(searchedKostgru);
                        }
                    }

                    // The second pass appends groups that no SortMaschinen entry mentions, in
                    // their grunr order. For example, database order 10, 20, 30 with SortMaschinen
                    // 30, 10 gives 30, 10, 20.
                    foreach (var newKostgru in kostgrsList)
                    {
                        if (SettingsHelper.ExtSetting.SortMaschinen.FirstOrDefault(xF => xF.Kostgru.KostgruID == newKostgru.KostgruID) == null)
                        {
                            kostgrsListFinal.Add(newKostgru);
                        }
                    }
                }
                else
                {
                    kostgrsListFinal = kostgrsList;
                }
            }
            else
            {
                kostgrsListFinal = kostgrsList;
            }

            // With no rows, a placeholder group with ID "0" is returned. Callers such as
            // LoadKostst's fallback lookup then find exactly one group.
            if (kostgrsListFinal.Count == 0)
            {
                var kostgru = new ubBoKostgru()
                {
                    ID = Guid.NewGuid(),
                    KostgruID = "0",
                    Bezeichnung = "Gruppe nicht eingetragen"
                };

                kostgrsListFinal.Add(kostgru);
            }

            return kostgrsListFinal;
        }

        /// <summary>
        /// Loads the cost centres that are enabled for machine planning. When xRefresh is true, it
        /// loads only the rows changed since the last refresh or today. Each row is first mapped to
        /// a raw object, then copied and ordered for the result.
        /// </summary>
        public static List<ubBoKostst> LoadKostst(bool xRefresh)
        {
            // The firm parameter is expected to hold a minimum and maximum start time separated by
            // a comma. These times are used only for the default start scenario.
            var auftragsstartGrenzen = FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "ALLE", "AUFTRAGSSTART", "");

            TimeSpan auftragsstartZeitGrenze_Min, auftragsstartZeitGrenze_Max;

            // Any failure falls back to the full day for both bounds. This covers an empty value,
            // a missing second part (which throws on index 1) or an unparseable time. For example,
            // "06:00" alone parses the minimum, then throws on the maximum, and both are reset.
            try
            {
                auftragsstartZeitGrenze_Min = TimeSpan.Parse(auftragsstartGrenzen.Split(',')[0]);
                auftragsstartZeitGrenze_Max = TimeSpan.Parse(auftragsstartGrenzen.Split(',')[1]);
            }
            catch (Exception)
            {
                auftragsstartZeitGrenze_Min = TimeSpan.Parse("00:00:00");
                auftragsstartZeitGrenze_Max = TimeSpan.Parse("23:59:59");
            }

            List<ubBoKostst> kostStList = new List<ubBoKostst>();
            List<ubBoKostst> kostStListeRohdaten = new List<ubBoKostst>();

            // Base columns that every version reads. The conditions below add optional columns,
            // and every later access to those columns first checks Columns.Contains.
            var command =
                @"SELECT kostst, kostgru, kostgru2, kostgru3, kostgru4, bezeich1, bezeich2, bezeich3, bezmem, kapfaktor, kalender, stdsatz, gemeinkost, stdsatzrue, gemkostrue, tagsatz, stdprotag, zusstang, ruestkost, kosten, anzres, persgru1 ";

            // The internkz, parallel and mde columns are added from version 31.2 on, or when the
            // KOSTST.INTERNKZ marker is present. For example, version 31.1 without the marker
            // leaves them out.
            if (AendstampBereiche.Contains("KOSTST.INTERNKZ") || (MajestyVersion != null && (MajestyVersion.FileMajorPart > 31 || (MajestyVersion.FileMajorPart == 31 && MajestyVersion.FileMinorPart >= 2))))
            {
                command += ", internkz, parallel, mde";
            }

            // agstartsz is read from version 33.4 on.
            if (MajestyVersion != null && (MajestyVersion.FileMajorPart > 33 || (MajestyVersion.FileMajorPart == 33 && MajestyVersion.FileMinorPart >= 4)))
            {
                command += ", agstartsz";
            }

            // maxauslast is read from version 34.4 on, or with the KOSTST.MAXAUSLAST marker.
            if (AendstampBereiche.Contains("KOSTST.MAXAUSLAST") || (MajestyVersion != null && (MajestyVersion.FileMajorPart > 34 || (MajestyVersion.FileMajorPart == 34 && MajestyVersion.FileMinorPart >= 4))))
            {
                command += ", maxauslast";
            }

            // schplhoriz is read from version 35.1 on. Without it, the planning horizon stays 0.
            if (MajestyVersion != null && (MajestyVersion.FileMajorPart > 35 || (MajestyVersion.FileMajorPart == 35 && MajestyVersion.FileMinorPart >= 1)))
            {
                command += ", schplhoriz";
            }

            // versand is read from version 36.3 on. When present, it overrides the internkz code 4
            // flag further down.
            if (MajestyVersion != null && (MajestyVersion.FileMajorPart > 36 || (MajestyVersion.FileMajorPart == 36 && MajestyVersion.FileMinorPart >= 3)))
            {
                command += ", versand";
            }

            // The filter uses FoxPro-style syntax, with the .T. literal and ! for negation. Only
            // rows with maschplan set and keinleitst unset are loaded.
            command += " FROM kostst WHERE maschplan = .T. AND !keinleitst";

            if (xRefresh)
            {
                if (AendstampBereiche.Contains("KOSTST") || (MajestyVersion != null && (MajestyVersion.FileMajorPart > 32 || (MajestyVersion.FileMajorPart == 32 && MajestyVersion.FileMinorPart >= 2))))
                {
                    // The incremental refresh compares aendstamp with the stored time of the last
                    // refresh. This applies from version 32.2 on, or with the KOSTST marker.
                    command += $" AND kostst.aendstamp > '{_TimeStampLastRefresh.Clone()}'";
                }
                else
                {
                    // Older data can only be filtered by change date, so a refresh returns every
                    // row changed today. The date is written as a {MM/DD/YYYY} literal with
                    // zero-padded month and day, so day 5 of month 3 becomes 03/05 followed by the
                    // four-digit year.
                    command += " AND kostst.aend_datum = {"
                               + (DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2") + "/" +
                                  DateTime.Now.Year.ToString("D4")) + "}";
                }
            }

            // Sorting by kostst sets the order that remains for cost centres that SortMaschinen
            // does not place.
            command += " ORDER BY kostst";

            using (var sqlResult = new QueryManager().GetDatatableByQuery(command))
            {
                foreach (DataRow reader in sqlResult.Rows)
                {
                    var kostSt = reader["kostst"].ToString().Trim();

                    // Rows with an empty cost-centre number are skipped completely.
                    if (!string.IsNullOrEmpty(kostSt))
                    {
                        var kostgru = reader["kostgru"].ToString().Trim();
                        // This group object is used only to flag it as a resource when internkz is
                        // 2. The group assigned to the cost centre comes from
                        // DataStoreManager.KostengruppenList instead.
                        var kostGruItem = GetKostgru(reader["kostgru"].ToString().Trim());
                        var alternativeKostengruppe = string.Empty;

                        // The variant number picks the column name. For example, variant 3 reads
                        // kostgru3. Variant 1 asks for kostgru1, which the query never selects, so
                        // no alternative group is found.
                        if (reader.Table.Columns.Contains($"kostgru{SettingsHelper.ExtSetting.AlternativeKostengruppenzuordnungVariantennummer}") &&
                            !string.IsNullOrEmpty(reader[$"kostgru{SettingsHelper.ExtSetting.AlternativeKostengruppenzuordnungVariantennummer}"].ToString().Trim()))
                        {
                            alternativeKostengruppe = reader[$"kostgru{SettingsHelper.ExtSetting.AlternativeKostengruppenzuordnungVariantennummer}"].ToString().Trim();
                        }

                        var bezeich1 = reader["bezeich1"].ToString().Trim();
                        var bezeich2 = reader["bezeich2"].ToString().Trim();
                        var bezeich3 = reader["bezeich3"].ToString().Trim();
                        var bezmem = reader["bezmem"].ToString().Trim();
                        // kapfaktor, like the cost fields below, is parsed strictly in the current
                        // culture. An empty or malformed value throws and ends the whole load.
                        var kapfaktor = double.Parse(reader["kapfaktor"].ToString());

                        int schichtplanungszeithorizont = 0;
                        if (reader.Table.Columns.Contains("schplhoriz") && int.TryParse(reader["schplhoriz"].ToString(), out int schplhoriz))
                        {
                            schichtplanungszeithorizont = schplhoriz;
                        }

                        BOTerminierungKalender kal;

                        // The cost centre's own calendar is used if it names one; otherwise the
                        // default calendar from the internal settings is used. kal is null when no
                        // calendar in KalenderList has that name.
                        if (!string.IsNullOrEmpty(reader["kalender"].ToString().Trim()))
                        {
                            kal =
                                DataStoreManager.KalenderList.FirstOrDefault(
                                    xF => xF.KalenderName == reader["kalender"].ToString().Trim());
                        }
                        else
                        {
                            kal =
                                DataStoreManager.KalenderList.FirstOrDefault(
                                    xF => xF.KalenderName == SettingsHelper.IntSetting.DefaultKalender);
                        }

                        var newKost = new ubBoKostst()
                        {
                            ID = Guid.NewGuid(),
                            KoststID = kostSt
                        };

                        // The alternative group is used only when the feature is enabled, the
                        // value is not empty, and the group exists in KostengruppenList. Otherwise
                        // the primary kostgru is looked up.
                        if (SettingsHelper.ExtSetting.AlternativeKostengruppenzuordnungVerwenden &&
                            !string.IsNullOrEmpty(alternativeKostengruppe) &&
                            DataStoreManager.KostengruppenList.Exists(xF => xF.KostgruID == alternativeKostengruppe))
                        {
                            newKost.KostgruItem =
                                DataStoreManager.KostengruppenList.FirstOrDefault(
                                    xF => xF.KostgruID == alternativeKostengruppe);
                        }
                        else
                        {
                            newKost.KostgruItem =
                                DataStoreManager.KostengruppenList.FirstOrDefault(xF => xF.KostgruID == kostgru);
                        }

                        // When no group matches: with several groups loaded, an empty group object
                        // is assigned. With exactly one group, such as the "0" placeholder, that
                        // group is used. With none, KostgruItem stays null.
                        if (newKost.KostgruItem == null && DataStoreManager.KostengruppenList.Count > 1)
                        {
                            newKost.KostgruItem = new ubBoKostgru();
                        }
                        if (newKost.KostgruItem == null && DataStoreManager.KostengruppenList.Count == 1)
                        {
                            newKost.KostgruItem = DataStoreManager.KostengruppenList.First();
                        }

                        newKost.Bezeichnung1 = bezeich1;
                        newKost.Bezeichnung2 = bezeich2;
                        newKost.Bezeichnung3 = bezeich3;
                        newKost.BezeichnungMem = bezmem;
                        // These decimal fields must parse, because a failure propagates out of
                        // LoadKostst.
                        newKost.Stundensatz = decimal.Parse(reader["stdsatz"].ToString().Trim());
                        newKost.Gemeinkosten = decimal.Parse(reader["gemeinkost"].ToString().Trim());
                        newKost.Stundensatzruesten = decimal.Parse(reader["stdsatzrue"].ToString().Trim());
                        newKost.Gemeinkostenruesten = decimal.Parse(reader["gemkostrue"].ToString().Trim());
                        newKost.Tagessatz = decimal.Parse(reader["tagsatz"].ToString().Trim());
                        newKost.Zusatzstangen = decimal.Parse(reader["zusstang"].ToString().Trim());
                        newKost.Ruestkosten = decimal.Parse(reader["ruestkost"].ToString().Trim());
                        newKost.Kosten = decimal.Parse(reader["kosten"].ToString().Trim());
                        double anzahlRessource;
                        // anzres is parsed leniently. An unparseable value leaves AnzahlRessourcen
                        // at its default.
                        if (double.TryParse(reader["anzres"].ToString().Trim(), out anzahlRessource))
                        {
                            newKost.AnzahlRessourcen = anzahlRessource;
                        }
                        if (kal != null)
                        {
                            newKost.KalenderName = kal.KalenderName;
                        }
                        newKost.KalenderItem = kal;
                        newKost.Kapfaktor = kapfaktor;

                        // internkz is a single code. 1 marks the cost centre as external, 2 as a
                        // resource, 3 as group planning and 4 as shipping planning. Each check
                        // parses the column again, and a non-numeric value throws.
                        if (reader.Table.Columns.Contains("internkz") && (int.Parse(reader["internkz"].ToString()) == 1))
                        {
                            newKost.Extern = true;
                        }
                        if (reader.Table.Columns.Contains("internkz") && (int.Parse(reader["internkz"].ToString()) == 2))
                        {
                            newKost.Ressource = true;
                            if (kostGruItem != null)
                            {
                                // This changes the group object returned by GetKostgru, so every
                                // holder of that object sees Ressource set.
                                kostGruItem.Ressource = true;
                            }
                        }
                        if (reader.Table.Columns.Contains("internkz") && (int.Parse(reader["internkz"].ToString()) == 3))
                        {
                            newKost.Gruppenplanung = true;
                        }
                        if (reader.Table.Columns.Contains("internkz") && (int.Parse(reader["internkz"].ToString()) == 4))
                        {
                            newKost.Versandplanung = true;
                        }
                        if (reader.Table.Columns.Contains("parallel"))
                        {
                            // bool.Parse accepts only true or false text, ignoring case. Any other
                            // value throws.
                            newKost.ParalleleAbarbeitung = bool.Parse(reader["parallel"].ToString().Trim());
                        }
                        // Only mde code 3 sets the flag. A non-numeric value is ignored.
                        if (reader.Table.Columns.Contains("mde") && int.TryParse(reader["mde"].ToString().Trim(), out int mde) && mde == 3)
                        {
                            newKost.BdeOhneGutmengenRueckmeldungen = true;
                        }
                        if (reader.Table.Columns.Contains("agstartsz") && !string.IsNullOrEmpty(reader["agstartsz"].ToString()))
                        {
                            // The scenario name is matched after trimming. An unknown name leaves
                            // the scenario null, and the default below is then applied.
                            var agStartSzenario = DataStoreManager.Arbeitsgangstartszenarien.FirstOrDefault(xF => xF.Szenario == reader["agstartsz"].ToString().Trim());
                            if (agStartSzenario != null)
                            {
                                newKost.Arbeitsgangstartszenario = agStartSzenario;
                            }
                        }

                        // Each cost centre without a matching scenario gets a default scenario
                        // built from the start-time window read at the top.
                        if(newKost.Arbeitsgangstartszenario == null)
                        {
                            newKost.Arbeitsgangstartszenario = GetDefaultArbeitsgangstartszenario(auftragsstartZeitGrenze_Min, auftragsstartZeitGrenze_Max);
                        }
                        if (reader.Table.Columns.Contains("maxauslast") && decimal.TryParse(reader["maxauslast"].ToString(), out decimal maxauslast))
                        {
                            newKost.MaximaleKapazitaetsauslastung = maxauslast;
                        }
                        // A parseable versand value replaces the Versandplanung flag. This
                        // includes false, which clears a flag set by internkz code 4.
                        if (reader.Table.Columns.Contains("versand") && bool.TryParse(reader["versand"].ToString(), out bool versand))
                        {
                            newKost.Versandplanung = versand;
                        }

                        if (reader["persgru1"].ToString().Trim() != string.Empty)
                        {
                            // An unknown personnel group name leaves Personalgruppe unset.
                            var pers = DataStoreManager.PersonalGruppeList.FirstOrDefault(xF => xF.Persgru == reader["persgru1"].ToString().Trim());
                            if (pers != null)
                            {
                                newKost.Personalgruppe = pers;
                            }
                        }

                        newKost.Schichtplanungszeithorizont = schichtplanungszeithorizont;

                        try
                        {
                            // A cost centre is passive when its number is found in PassivKostst.
                            // If the lookup throws, Passiv is forced to false.
                            if (SettingsHelper.ExtSetting.PassivKostst != null && (SettingsHelper.ExtSetting.PassivKostst.IndexOf(kostSt) > -1))
                            {
                                newKost.Passiv = true;
                            }
                        }
                        catch (Exception)
                        {
                            newKost.Passiv = false;
                        }

                        // A cost centre whose number equals its group's ID stands for the group.
                        // It also becomes passive when the group is passive. If that lookup
                        // throws, Passiv is reset to false, even if it was set just above.
                        if (newKost.KoststID == newKost.KostgruItem.KostgruID.ToString())
                        {
                            try
                            {
                                if (SettingsHelper.ExtSetting.PassivKostgru.IndexOf(newKost.KostgruItem.KostgruID) > -1)
                                {
                                    newKost.Passiv = true;
                                }
                            }
                            catch (Exception)
                            {
                                newKost.Passiv = false;
                            }
                        }

                        // Every raw cost centre starts with index -1. The copy below carries this
                        // value over.
                        newKost.KoststIndex = -1;

                        kostStListeRohdaten.Add(newKost);
                    }
                }
            }

            var newKostList = new List<ubBoKostst>();
            var newKostListKostGr = new List<ubBoKostst>();

            // Each raw entry is copied into a new object with another new Guid. Cost centres whose
            // number equals their group ID are collected separately so they can be placed after
            // the sorted ones.
            for (var i = 0; i < kostStListeRohdaten.Count(); i++)
            {
                var newKost = new ubBoKostst()
                {
                    ID = Guid.NewGuid(),
                    KoststID = kostStListeRohdaten[i].KoststID,
                    KostgruItem = kostStListeRohdaten[i].KostgruItem,
                    Bezeichnung1 = kostStListeRohdaten[i].Bezeichnung1,
                    Bezeichnung2 = kostStListeRohdaten[i].Bezeichnung2,
                    Bezeichnung3 = kostStListeRohdaten[i].Bezeichnung3,
                    BezeichnungMem = kostStListeRohdaten[i].BezeichnungMem,
                    KalenderItem = kostStListeRohdaten[i].KalenderItem,
                    KalenderName = kostStListeRohdaten[i].KalenderName
                };

                newKost.KostgruItem = kostStListeRohdaten[i].KostgruItem;
                newKost.Kapfaktor = kostStListeRohdaten[i].Kapfaktor;
                newKost.KoststIndex = kostStListeRohdaten[i].KoststIndex;
                newKost.Passiv = kostStListeRohdaten[i].Passiv;
                newKost.Extern = kostStListeRohdaten[i].Extern;
                newKost.Gruppenplanung = kostStListeRohdaten[i].Gruppenplanung;
                newKost.Ressource = kostStListeRohdaten[i].Ressource;
                newKost.Stundensatz = kostStListeRohdaten[i].Stundensatz;
                newKost.Gemeinkosten = kostStListeRohdaten[i].Gemeinkosten;
                newKost.Stundensatzruesten = kostStListeRohdaten[i].Stundensatzruesten;
                newKost.Gemeinkostenruesten = kostStListeRohdaten[i].Gemeinkostenruesten;
                newKost.Tagessatz = kostStListeRohdaten[i].Tagessatz;
                newKost.Zusatzstangen = kostStListeRohdaten[i].Zusatzstangen;
                newKost.Ruestkosten = kostStListeRohdaten[i].Ruestkosten;
                newKost.Kosten = kostStListeRohdaten[i].Kosten;
                newKost.AnzahlRessourcen = kostStListeRohdaten[i].AnzahlRessourcen;
                newKost.ParalleleAbarbeitung = kostStListeRohdaten[i].ParalleleAbarbeitung;
                newKost.Versandplanung = kostStListeRohdaten[i].Versandplanung;
                newKost.BdeOhneGutmengenRueckmeldungen = kostStListeRohdaten[i].BdeOhneGutmengenRueckmeldungen;
                newKost.MaximaleKapazitaetsauslastung = kostStListeRohdaten[i].MaximaleKapazitaetsauslastung;
                newKost.Schichtplanungszeithorizont = kostStListeRohdaten[i].Schichtplanungszeithorizont;
                newKost.Arbeitsgangstartszenario = kostStListeRohdaten[i].Arbeitsgangstartszenario;
                newKost.Personalgruppe = kostStListeRohdaten[i].Personalgruppe;

                // Entries without a group always count as ordinary cost centres.
                if (kostStListeRohdaten[i].KostgruItem == null || kostStListeRohdaten[i].KoststID != kostStListeRohdaten[i].KostgruItem.KostgruID.ToString())
                {
                    newKostList.Add(newKost);
                }
                else
                {
                    newKostListKostGr.Add(newKost);
                }
            }


            // The final order is: cost centres listed in SortMaschinen first, in that order and
            // without duplicates; then the group cost centres; then the remaining ordinary ones in
            // kostst order. For example, ordinary A, B, C, group G and SortMaschinen C, A give C,
            // A, G, B.
            if (SettingsHelper.ExtSetting.SortMaschinen.Count > 0)
            {
                foreach (var kostgru in SettingsHelper.ExtSetting.SortMaschinen)
                {
                    foreach (var koststStringId in kostgru.KoststList)
                    {
                        var searchedKostst = newKostList.Find(xF => xF.KoststID == koststStringId);
                        if (searchedKostst != null && !kostStList.Exists(xF => xF.KoststID == searchedKostst.KoststID))
                        {
                            kostStList.Add(searchedKostst);
                        }
                    }
                }
            }
            else
            {
                // Without sorting, kostStList and newKostList are the same list instance. The
                // AddRange below then also extends newKostList, and the check loop finds every
                // entry already present, so it adds nothing.
                kostStList = newKostList;
            }

            kostStList.AddRange(newKostListKostGr);

            // Havent added? Good... Add them.
            foreach (var kostst2Check in newKostList)
            {
                // The duplicate check compares cost-centre numbers with a linear search. It only
                // appends ordinary cost centres that SortMaschinen did not place.
                if (kostStList.FirstOrDefault(xF => xF.KoststID == kostst2Check.KoststID) == null)
                {
                    kostStList.Add(kostst2Check);
                }
            }

            // On a refresh, the result holds only the changed rows, not the full set of cost
            // centres.
            return kostStList;
        }
    }
}
