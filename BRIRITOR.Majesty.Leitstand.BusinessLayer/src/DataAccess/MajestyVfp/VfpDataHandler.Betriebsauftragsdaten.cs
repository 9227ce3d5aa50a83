/*
 * Reads production-order data from the VFP database through QueryManager queries and turns each
 * row into business objects or plain values. Most methods build and return a fresh list on each
 * call. LoadBetriebsauftragsVerbindungen instead links orders already held in
 * DataStoreManager.BetaufList, so that list must be filled first. LoadBetstuli in refresh mode
 * also removes deleted rows from DataStoreManager.BetstuliList. Refresh queries pick changed rows
 * either by a change stamp newer than _TimeStampLastRefresh or by today's change date, depending
 * on MajestyVersion and the AendstampBereiche entries.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
    using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyVFP;

    public static partial class VfpDataHandler {
        /// <summary>
        /// Returns every BETAUFKO link between two different order numbers as a ubBoBetaufKo. Each
        /// item gets a new Guid on every call, so IDs do not stay the same across loads.
        /// </summary>
        public static List<ubBoBetaufKo> LoadBetaufko() {
            var wBetaufKoList = new List<ubBoBetaufKo>();

            using (var wBetaufKoTable = new QueryManager().GetDatatableByQuery("SELECT betaufnr, betaufnrko FROM BETAUFKO")) {
                foreach (DataRow wBetaufKoRow in wBetaufKoTable.Rows) {
                    var wBetaufKoDbItem = new ubBoBetaufKo();

                    wBetaufKoDbItem.ID = Guid.NewGuid();
                    // int.Parse throws on a blank or non-numeric value, which aborts the whole
                    // load rather than skipping the row.
                    wBetaufKoDbItem.Betaufnr = int.Parse(wBetaufKoRow["betaufnr"].ToString().Trim());
                    wBetaufKoDbItem.Betaufnrko = int.Parse(wBetaufKoRow["betaufnrko"].ToString().Trim());

                    // Rows that link an order to itself are dropped. For example, betaufnr 500
                    // with betaufnrko 500 is not returned.
                    if (wBetaufKoDbItem.Betaufnr != wBetaufKoDbItem.Betaufnrko) {
                        wBetaufKoList.Add(wBetaufKoDbItem);
                    }
                }
            }

            return wBetaufKoList;
        }
        /// <summary>
        /// Wires parent and child references in both directions between orders already in
        /// DataStoreManager.BetaufList. It uses two sources in turn: BETAUFKO rows (betaufnr is the
        /// child, betaufnrko the parent), then each order's own Parentauf. Orders missing from the
        /// list are ignored, so BetaufList must be loaded before this runs.
        /// </summary>
        public static void LoadBetriebsauftragsVerbindungen() {
            using (var wBetaufKoTable = new QueryManager().GetDatatableByQuery("SELECT betaufnr, betaufnrko FROM BETAUFKO")) {
                foreach (DataRow betaufKoRow in wBetaufKoTable.Rows) {
                    // TryParse skips rows with unparseable numbers instead of throwing as
                    // LoadBetaufko does. Unlike LoadBetaufko, a row with equal numbers is not
                    // filtered here.
                    if (int.TryParse(betaufKoRow["betaufnr"].ToString(), out int childBaItem) && int.TryParse(betaufKoRow["betaufnrko"].ToString(), out int parentBaItem)) {
                        var childBa = DataStoreManager.BetaufList.FirstOrDefault((xF) => xF.Betaufnr == childBaItem);
                        var parentBa = DataStoreManager.BetaufList.FirstOrDefault((xF) => xF.Betaufnr == parentBaItem);

                        if (childBa != null && parentBa != null) {
                            // The Contains checks keep each link single when a pair appears twice
                            // in BETAUFKO or again through Parentauf in the second pass.
                            if (!parentBa.ZugeordneteChildBetriebsauftraege.Contains(childBa)) {
                                parentBa.ZugeordneteChildBetriebsauftraege.Add(childBa);
                            }
                            if (!childBa.ZugeordneteParentBetriebsauftraege.Contains(parentBa)) {
                                childBa.ZugeordneteParentBetriebsauftraege.Add(parentBa);
                            }
                        }
                    }
                }
            }

            // Only orders with a positive Parentauf take part; a parent number that matches no
            // loaded order adds nothing.
            foreach (var betaufItem in DataStoreManager.BetaufList.FindAll((xF) => xF.Parentauf > 0)) {
                var parentBa = DataStoreManager.BetaufList.FirstOrDefault((xF) => xF.Betaufnr == betaufItem.Parentauf);
                if (parentBa != null) {
                    if (!parentBa.ZugeordneteChildBetriebsauftraege.Contains(betaufItem)) {
                        parentBa.ZugeordneteChildBetriebsauftraege.Add(betaufItem);
                    }
                    if (!betaufItem.ZugeordneteParentBetriebsauftraege.Contains(parentBa)) {
                        betaufItem.ZugeordneteParentBetriebsauftraege.Add(parentBa);
                    }
                }
            }
        }
        /// <summary>
        /// Loads bill-of-material lines of orders with status below 90. With xRefresh set, it loads
        /// only changed rows. Rows flagged as deleted are removed from
        /// DataStoreManager.BetstuliList and never returned. Quantities are divided by the
        /// article's conversion factor from DataStoreManager.GetUmrechfaktAltMengeneinheit.
        /// </summary>
        public static List<ubBoBetstuli> LoadBetstuli(bool xRefresh) {
            var wBetstuliList = new List<ubBoBetstuli>();
            var wFields = " betstuli.betaufnr, betstuli.posnr, betstuli.herkunft, betstuli.artnr, cast(betstuli.umbuchmeng as numeric(12,2)) as 'umbuchmeng', betstuli.menge, betstuli.abstich, betstuli.einheit, betstuli.ausschuss, betstuli.reststueck, betstuli.geplort, betstuli.geplplatz, betstuli.lagerort, betstuli.markierung, betstuli.aplabezug";
            // sanktmenge is only selected from major version 32, minor 6 on. For example, 32.5
            // leaves it out, while 32.6 and 33.0 include it. With a null MajestyVersion it is
            // never selected.
            if (MajestyVersion != null && (MajestyVersion.FileMajorPart > 32
                || (MajestyVersion.FileMajorPart == 32 && MajestyVersion.FileMinorPart >= 6))) {
                wFields += ",betstuli.sanktmenge";
            }
            var wQuery = "SELECT " + wFields + " FROM BETSTULI " + "INNER JOIN BETAUF ON BETSTULI.betaufnr == BETAUF.betaufnr " + "WHERE betauf.status<90 ";
            if (xRefresh) {
                // The refresh query adds DELETED('betstuli') as isDeleted, so deleted rows reach
                // the loop and can be removed from the store.
                wQuery = "SELECT " + wFields + ", DELETED('betstuli') as 'isDeleted' " + "FROM BETSTULI INNER JOIN BETAUF ON BETSTULI.betaufnr == BETAUF.betaufnr " + "WHERE betauf.status<90";
                // The change stamp is used when BETSTULI is listed in AendstampBereiche or the
                // version is at least 31.2. For example, 31.1 without that entry falls back to
                // today's change date.
                if (AendstampBereiche.Contains("BETSTULI") || (MajestyVersion != null && (MajestyVersion.FileMajorPart > 31 || (MajestyVersion.FileMajorPart == 31 && MajestyVersion.FileMinorPart >= 2)))) {
                    wQuery += String.Format(" AND betstuli.aendstamp > '{0}'", _TimeStampLastRefresh.Clone());
                } else {
                    // This builds a VFP date literal in month/day/year order from the current
                    // local date. Rows changed on an earlier day since the last refresh are not
                    // matched by this branch.
                    wQuery += " AND betstuli.aend_datum = {" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2") + "/" + DateTime.Now.Year.ToString("D4") + "}";
                }
            }

            using (var wBetstuliTable = new QueryManager().GetDatatableByQuery(wQuery, xRefresh)) {
                foreach (DataRow wBetstuliRow in wBetstuliTable.Rows) {
                    int wPosnr = int.Parse(wBetstuliRow["posnr"].ToString().Trim());
                    string wArtnr = wBetstuliRow["artnr"].ToString().Trim();
                    int wBetaufnr = int.Parse(wBetstuliRow["betaufnr"].ToString().Trim());
                    // A deleted row removes every stored line with the same order number and
                    // position. The article's Sachkonto is released and CheckSachkontoEvent raised
                    // only if something was actually removed and the article is known.
                    if (xRefresh && bool.Parse(wBetstuliRow["isDeleted"].ToString().Trim())) {
                        int wDeletes = DataStoreManager.BetstuliList.RemoveAll((xF) => (xF.Betaufnr == wBetaufnr && xF.Posnr == wPosnr));
                        var wArt = GetArtikel(wArtnr);
                        if (wArt != null
                            && wDeletes > 0) {
                            wArt.ReleaseSachkonto();
                            CheckSachkontoEvent?.Invoke(null, new CheckSachkontoEventArgs(wArt));
                        }
                        continue;
                    }


                    var wArtikelItem = GetArtikel(wArtnr);
                    // Quantities below are divided by this factor. For example, a menge of 2500
                    // with a factor of 1000 becomes 2.5.
                    var wUmrechfaktMengeneinheit = DataStoreManager.GetUmrechfaktAltMengeneinheit(wArtnr, null);

                    var wBetStuliDbItem = new ubBoBetstuli() {
                        ID = Guid.NewGuid(),
                        Posnr = wPosnr,
                        Umbuchmeng = (decimal.Parse(wBetstuliRow["umbuchmeng"].ToString()) / wUmrechfaktMengeneinheit),
                        Betaufnr = wBetaufnr,
                        ArtikelItem = wArtikelItem
                    };

                    // Rows whose article GetArtikel cannot resolve are dropped. BetaufItem is only
                    // looked up for rows that pass.
                    if (wBetStuliDbItem.ArtikelItem != null) {
                        wBetStuliDbItem.BetaufItem = GetBetauf(wBetaufnr);

                        if (wBetstuliRow["herkunft"].ToString().Trim() != string.Empty) {
                            wBetStuliDbItem.HerkunftItem = GetArtikel(wBetstuliRow["herkunft"].ToString().Trim());
                        }

                        // A row is only kept when it has no known origin article or its origin
                        // differs from its own article. Lines whose herkunft equals artnr are
                        // skipped entirely.
                        if (wBetStuliDbItem.HerkunftItem == null || (wBetStuliDbItem.ArtikelItem.Artnr != wBetStuliDbItem.HerkunftItem.Artnr)) {
                            wBetStuliDbItem.Menge = decimal.Parse(wBetstuliRow["menge"].ToString().Trim()) / wUmrechfaktMengeneinheit;
                            wBetStuliDbItem.Abstich = decimal.Parse(wBetstuliRow["abstich"].ToString().Trim()) / wUmrechfaktMengeneinheit;
                            // Einheit is taken as stored and, unlike the other quantities, is not
                            // divided by the conversion factor.
                            wBetStuliDbItem.Einheit = decimal.Parse(wBetstuliRow["einheit"].ToString().Trim());
                            // Ausschuss and Reststueck are doubles, so the factor is converted by
                            // formatting it and parsing it back as double.
                            wBetStuliDbItem.Ausschuss = (double.Parse(wBetstuliRow["ausschuss"].ToString().Trim()) / double.Parse(wUmrechfaktMengeneinheit.ToString()));
                            wBetStuliDbItem.Reststueck = (double.Parse(wBetstuliRow["reststueck"].ToString().Trim()) / double.Parse(wUmrechfaktMengeneinheit.ToString()));
                            wBetStuliDbItem.GeplOrt = wBetstuliRow["geplort"].ToString().Trim();
                            wBetStuliDbItem.GeplPlatz = wBetstuliRow["geplplatz"].ToString().Trim();
                            wBetStuliDbItem.Lagerort = wBetstuliRow["lagerort"].ToString().Trim();
                            wBetStuliDbItem.Markierung = wBetstuliRow["markierung"].ToString().Trim();
                            // Arbeitsplanbezugspositionsnummer is set only for a positive integer;
                            // zero, blank or text leave it at its default.
                            if (int.TryParse(wBetstuliRow["aplabezug"].ToString().Trim(), out var xvAplaBezugspositionsnummer) && xvAplaBezugspositionsnummer > 0) {
                                wBetStuliDbItem.Arbeitsplanbezugspositionsnummer = xvAplaBezugspositionsnummer;
                            }
                            // The column check is needed because sanktmenge only exists when the
                            // version gate above added it to the query.
                            if (wBetstuliRow.Table.Columns.Contains("sanktmenge") && decimal.TryParse(wBetstuliRow["sanktmenge"].ToString().Trim(), out var xvSanktMenge)) {
                                wBetStuliDbItem.SanktionierteSachkontoMenge = xvSanktMenge;
                            }
                            wBetstuliList.Add(wBetStuliDbItem);
                        }
                    }
                }
            }

            return wBetstuliList;
        }
        /// <summary>
        /// Returns the child orders of xVaterBaNr as one line of "number quantity unit" entries
        /// joined by ", ". It runs on VfpDatabaseManager.PersistentConnection and returns an empty
        /// string when there are no children.
        /// </summary>
        public static string LoadChildBetauf(long xVaterBaNr) {
            var wLines = string.Empty;

            int wIndex = 0;

            string wChildBaQuery
                = string.Format("SELECT betauf.betaufnr, betauf.gesmenge as 'menge', artst.meinheit " +
                "FROM BETAUF INNER JOIN ARTST ON artst.artnr = betauf.artnr " +
                "WHERE betauf.vaterbanr = {0}", xVaterBaNr);

            using (var wChildBaTable = new QueryManager().GetDatatableByQueryOpenedDB(wChildBaQuery, false, VfpDatabaseManager.PersistentConnection)) {
                foreach (DataRow wChildBaRow in wChildBaTable.Rows) {
                    wIndex++;
                    wLines += wChildBaRow["betaufnr"].ToString().Trim() + " " + wChildBaRow["menge"].ToString().Trim() + " " + wChildBaRow["meinheit"].ToString().Trim();

                    // The separator is appended only before a following row. For example, three
                    // rows give "a, b, c" with nothing after the last entry.
                    if (wIndex < wChildBaTable.Rows.Count) {
                        wLines += ", ";
                    }
                }
            }

            return wLines;
        }
        /// <summary>
        /// Returns order number and position of work steps that are deleted or marked KEINBALKEN
        /// and changed since the last refresh. The change is judged by the timestamp column, or by
        /// today's change date when DELETEDBETAPLA is not in AendstampBereiche and the major
        /// version is below 31 or unknown.
        /// </summary>
        public static List<ubBoTempArbeitsgang> LoadDeletedArbeitsgaenge() {
            var wArbpossList = new List<ubBoTempArbeitsgang>();

            string wQuery = "SELECT betaufnr, posnr FROM BETAPLA WHERE (DELETED() OR BETAPLA.KEINBALKEN) AND";
            if (AendstampBereiche.Contains("DELETEDBETAPLA") || MajestyVersion != null && MajestyVersion.FileMajorPart >= 31) {
                wQuery += String.Format(" betapla.timestamp > '{0}'", _TimeStampLastRefresh.Clone());
            } else {
                wQuery += " betapla.aend_datum = {" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2") + "/" + DateTime.Now.Year.ToString("D4") + "}";
            }

            // Passing true makes the query see deleted records, which the DELETED() condition
            // depends on.
            using (var wArbpossTable = new QueryManager().GetDatatableByQuery(wQuery, true)) {
                foreach (DataRow wArbpossRow in wArbpossTable.Rows) {
                    var wArbpossItem = new ubBoTempArbeitsgang() {
                        Betaufnr = int.Parse(wArbpossRow["betaufnr"].ToString()),
                        Arbposnr = int.Parse(wArbpossRow["posnr"].ToString())
                    };

                    wArbpossList.Add(wArbpossItem);
                }
            }

            return wArbpossList;
        }
        /// <summary>
        /// Returns numbers of deleted orders, using the same change-stamp-or-today rule as above
        /// but with BETAUF's aendstamp and the BETAUF entry in AendstampBereiche.
        /// </summary>
        public static List<long> LoadDeletedBetauf() {
            var wBetaufList = new List<long>();

            string wQuery = "SELECT betaufnr FROM BETAUF WHERE DELETED() AND";
            if (AendstampBereiche.Contains("BETAUF") || MajestyVersion != null && MajestyVersion.FileMajorPart >= 31) {
                wQuery += String.Format(" betauf.aendstamp > '{0}'", _TimeStampLastRefresh.Clone());
            } else {
                wQuery += " betauf.aend_datum = {" + DateTime.Now.Month.ToString("D2") + "/" + DateTime.Now.Day.ToString("D2") + "/" + DateTime.Now.Year.ToString("D4") + "}";
            }

            using (var wBetaufTable = new QueryManager().GetDatatableByQuery(wQuery, true)) {
                foreach (DataRow wBetaufRow in wBetaufTable.Rows) {
                    // The value is parsed as int and widened to long; a value outside the int
                    // range throws.
                    wBetaufList.Add(int.Parse(wBetaufRow["betaufnr"].ToString().Trim()));
                }
            }

            return wBetaufList;
        }
        /// <summary>
        /// Loads the capacity colour table into ubBoKapfarb items. Entries of group KAPTX are
        /// marked as text colours.
        /// </summary>
        public static List<ubBoKapfarb> LoadFarbCodes() {
            var wFarbCodeList = new List<ubBoKapfarb>();

            using (DataTable wKapfarbTable = new QueryManager().GetDatatableByQuery("SELECT nr,gruppe,zustand,farbcode FROM kapfarb")) {
                foreach (DataRow wKapfarbRow in wKapfarbTable.Rows) {
                    int wNr = Int32.Parse(wKapfarbRow["nr"].ToString().Trim());
                    string wGruppe = wKapfarbRow["gruppe"].ToString().Trim();
                    string wZustand = wKapfarbRow["zustand"].ToString().Trim();
                    int wFarbeCode = Int32.Parse(wKapfarbRow["farbcode"].ToString().Trim());

                    // The stored integer keeps red in its low byte, so blue and red are swapped
                    // and alpha is forced to 255. For example, farbcode 255 gives B=255 from
                    // Color.FromArgb, which becomes pure red here.
                    var wKapfarbDB = new ubBoKapfarb() {
                        ID = Guid.NewGuid(),
                        KapfarbNummer = wNr,
                        Bezeichnung = wZustand,
                        FarbCode = wFarbeCode,
                        Farbe = Color.FromArgb(255, Color.FromArgb(wFarbeCode).B, Color.FromArgb(wFarbeCode).G, Color.FromArgb(wFarbeCode).R)
                    };

                    if (wGruppe == "KAPTX") {
                        wKapfarbDB.IsForeColor = true;
                    }

                    wFarbCodeList.Add(wKapfarbDB);
                }
            }

            return wFarbCodeList;
        }
        /// <summary>
        /// Lists machine-planned work steps with zustand below 20 of orders whose status is not 90
        /// that cannot be scheduled. Each step gets one ubGrund per problem found, and only steps
        /// with at least one reason are returned. The reason texts are also concatenated into
        /// wGrund, separated by " // ".
        /// </summary>
        public static List<ubBoFehlendeAG> LoadFehlendeBa() {
            var wFehlendeBaList = new List<ubBoFehlendeAG>();

            string wQuery = "SELECT betapla.betaufnr, betapla.posnr, betapla.arbgangnr, betapla.stueckzeit, betapla.ruestzeit, betapla.wbz, betapla.liegezeit, betapla.kostst, betapla.sollstart, betapla.sollende, betapla.beg_datum, betapla.bezeich1, betauf.artnr FROM BETAPLA, BETAUF WHERE betauf.betaufnr == betapla.betaufnr AND betauf.status != 90 AND betapla.maschplan AND betapla.zustand < 20";

            using (DataTable wFehlendeBaTbl = new QueryManager().GetDatatableByQuery(wQuery)) {
                foreach (DataRow wFehlendeBaRow in wFehlendeBaTbl.Rows) {
                    var wGrund = "";
                    var wFehlendeBa = new ubBoFehlendeAG();

                    // Only an empty string counts as a missing cost centre. Blank-padded values
                    // are trimmed first.
                    if (wFehlendeBaRow["kostst"].ToString().Trim() == string.Empty) {
                        wFehlendeBa.Gruende.Add(new ubGrund() {
                            Bezeichnung = Manager.EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumFehlendeAGGruende.KostenstelleFehlt),
                            Grund = ubEnumerations.ubEnumFehlendeAGGruende.KostenstelleFehlt
                        });
                        wGrund += Manager.EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumFehlendeAGGruende.KostenstelleFehlt) + " // ";
                    }

                    // DateTime.Parse throws on an unparseable value, which ends the whole load.
                    var wSollstart = DateTime.Parse(wFehlendeBaRow["sollstart"].ToString());
                    var wSollende = DateTime.Parse(wFehlendeBaRow["sollende"].ToString());

                    // The start and end date checks run only when the rough scheduling mode
                    // requires Majesty lead-time scheduling; otherwise only the cost centre and
                    // time checks apply.
                    if (Settings.SettingsHelper.ExtSetting.GrobTerminierungsArt == ubEnumerations.ubEnumDlzTerminierungsart.MajestyDlzTerminierungNotwendig) {
                        // DateTime.MinValue and a fixed placeholder date both count as a missing
                        // date. The comparison uses ToShortDateString, so it depends on the
                        // current culture's date format.
                        if (wSollstart == DateTime.MinValue || wSollstart.ToShortDateString() == "30.12.1899") {
                            wFehlendeBa.Gruende.Add(new ubGrund() {
                                Bezeichnung = Manager.EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumFehlendeAGGruende.SollstartFehlt),
                                Grund = ubEnumerations.ubEnumFehlendeAGGruende.SollstartFehlt
                            });
                            wGrund += Manager.EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumFehlendeAGGruende.SollstartFehlt) + " // ";
                        }
                        else {
                            DateTime wVon;
                            // ZeitHorizontMonateVergangenheit counts days when ZeitHorizontInTage
                            // is set, otherwise months. The result is rebuilt as a day.month.year
                            // string and parsed back, which drops the time. For example, 3 months
                            // back gives midnight of that earlier date, and any earlier Sollstart
                            // is reported as outside the horizon.
                            if (Settings.SettingsHelper.ExtSetting.ZeitHorizontInTage) {
                                wVon = DateTime.Parse(string.Format("{0:D2}.{1:D2}.{2:D4}", DateTime.Now.AddDays(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Day, DateTime.Now.AddDays(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Month, DateTime.Now.AddDays(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Year));
                            }
                            else {
                                wVon = DateTime.Parse(string.Format("{0:D2}.{1:D2}.{2:D4}", DateTime.Now.AddMonths(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Day, DateTime.Now.AddMonths(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Month, DateTime.Now.AddMonths(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateVergangenheit * -1).Year));
                            }

                            if (wSollstart < wVon) {
                                wFehlendeBa.Gruende.Add(new ubGrund() {
                                    Bezeichnung = Manager.EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumFehlendeAGGruende.SollstartAusserhalbZeithorizont),
                                    Grund = ubEnumerations.ubEnumFehlendeAGGruende.SollstartAusserhalbZeithorizont
                                });
                                wGrund += Manager.EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumFehlendeAGGruende.SollstartAusserhalbZeithorizont) + " // ";
                            }
                        }

                        if (wSollende == DateTime.MinValue || wSollende.ToShortDateString() == "30.12.1899") {
                            wFehlendeBa.Gruende.Add(new ubGrund() {
                                Bezeichnung = Manager.EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumFehlendeAGGruende.SollendeFehlt),
                                Grund = ubEnumerations.ubEnumFehlendeAGGruende.SollendeFehlt
                            });
                            wGrund += Manager.EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumFehlendeAGGruende.SollendeFehlt) + " // ";
                        }
                        else {
                            // The future horizon always counts months. Because the limit is
                            // midnight of that day, a Sollende at any later time on the same day
                            // already counts as outside.
                            if (wSollende > DateTime.Parse(string.Format("{0:D2}.{1:D2}.{2:D4}", DateTime.Now.AddMonths(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Day, DateTime.Now.AddMonths(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Month, DateTime.Now.AddMonths(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft).Year))) {
                                wFehlendeBa.Gruende.Add(new ubGrund() {
                                    Bezeichnung = Manager.EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumFehlendeAGGruende.SollendeAusserhalbZeithorizont),
                                    Grund = ubEnumerations.ubEnumFehlendeAGGruende.SollendeAusserhalbZeithorizont
                                });
                                wGrund += Manager.EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumFehlendeAGGruende.SollendeAusserhalbZeithorizont) + " // ";
                            }
                        }
                    }

                    // This reason is added only when set-up, unit, replenishment and waiting times
                    // are all zero; any one nonzero value avoids it.
                    if (double.Parse(wFehlendeBaRow["ruestzeit"].ToString()) == 0 &&
                        double.Parse(wFehlendeBaRow["stueckzeit"].ToString()) == 0 &&
                        double.Parse(wFehlendeBaRow["wbz"].ToString()) == 0 &&
                        double.Parse(wFehlendeBaRow["liegezeit"].ToString()) == 0) {
                        wFehlendeBa.Gruende.Add(new ubGrund() {
                            Bezeichnung = Manager.EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumFehlendeAGGruende.RuestzeitStueckzeitWBZLiegezeitFehlt),
                            Grund = ubEnumerations.ubEnumFehlendeAGGruende.RuestzeitStueckzeitWBZLiegezeitFehlt
                        });
                        wGrund += Manager.EnumDescriptionManager.GetEnumDescription(ubEnumerations.ubEnumFehlendeAGGruende.RuestzeitStueckzeitWBZLiegezeitFehlt) + " // ";
                    }

                    if (wFehlendeBa.Gruende.Count > 0) {
                        // This cuts the trailing four-character " // " separator left by the last
                        // reason.
                        wGrund = wGrund.Substring(0, wGrund.Length - 4);
                        wFehlendeBa.Betaufnr = wFehlendeBaRow["betaufnr"].ToString();
                        wFehlendeBa.Posnr = Int32.Parse(wFehlendeBaRow["posnr"].ToString());
                        wFehlendeBa.ArbgangNr = wFehlendeBaRow["arbgangnr"].ToString().Trim();
                        wFehlendeBa.Artikel = GetArtikel(wFehlendeBaRow["artnr"].ToString().Trim());
                        wFehlendeBa.AGBez = wFehlendeBaRow["bezeich1"].ToString();
                        wFehlendeBa.SollStart = wSollstart;
                        wFehlendeBa.SollEnde = wSollende;

                        wFehlendeBaList.Add(wFehlendeBa);
                    }
                }
            }

            return wFehlendeBaList;
        }
        /// <summary>
        /// Returns the trimmed text of xField from the last matching row. With no match it returns
        /// a plain new object rather than null or a string. xBeding is inserted into the query
        /// unquoted, so text values must already carry their quotes.
        /// </summary>
        public static object LoadFieldFromTable(string xField, string xTable, string xWhereField, string xBeding) {
            object wObject = new object();
            string wQuery;

            wQuery = "SELECT " + xField + " FROM " + xTable + " WHERE " + xWhereField + " = " + xBeding;
            using (DataTable wDBTable = new QueryManager().GetDatatableByQuery(wQuery)) {
                foreach (DataRow wDBRow in wDBTable.Rows) {
                    wObject = wDBRow[xField].ToString().Trim();
                }
            }

            return wObject;
        }
        /// <summary>
        /// Loads all KDPARAM rows into a list and rebuilds the shared _FirmParaDict by key. When a
        /// key repeats, the list keeps every row but the dictionary keeps only the first.
        /// </summary>
        public static List<ubBoFirmPara> LoadFirmPara() {
            var wFirmParaList = new List<ubBoFirmPara>();
            _FirmParaDict = new Dictionary<string, ubBoFirmPara>();
            using (DataTable wKDParamTable = new QueryManager().GetDatatableByQuery("SELECT schluessel, parameter, wert1, wert2 FROM KDPARAM")) {
                foreach (DataRow wKDParamRow in wKDParamTable.Rows) {
                    string wSchluessel = wKDParamRow["schluessel"].ToString().Trim();
                    // Only the exact trimmed text "True" counts as true; any other text, including
                    // other casings, gives false.
                    bool wParameter = wKDParamRow["parameter"].ToString().Trim() == "True" ? true : false;
                    // A non-integer wert1 throws and aborts the load, leaving _FirmParaDict only
                    // partly filled.
                    int wWert1 = Int32.Parse(wKDParamRow["wert1"].ToString().Trim());
                    string wWert2 = wKDParamRow["wert2"].ToString().Trim();

                    ubBoFirmPara wFirmParaDB = new ubBoFirmPara() {
                        Schluessel = wSchluessel,
                        Parameter = wParameter,
                        Wert1 = wWert1,
                        Wert2 = wWert2
                    };

                    wFirmParaList.Add(wFirmParaDB);
                    if (!_FirmParaDict.ContainsKey(wFirmParaDB.Schluessel)) {
                        _FirmParaDict.Add(wFirmParaDB.Schluessel, wFirmParaDB);
                    }
                }
            }

            return wFirmParaList;
        }
    }
}
