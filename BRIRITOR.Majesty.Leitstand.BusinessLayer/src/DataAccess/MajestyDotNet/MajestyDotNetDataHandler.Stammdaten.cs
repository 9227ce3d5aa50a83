using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
    /// <summary>
    /// Stammdaten (Arbeitsgänge, Schichten, Terminarten, Mitarbeiter, Ressourcen, Lieferanten,
    /// Werkzeuge, Lager, Stücklisten) und das Zurückschreiben der Arbeitsgänge für das .NET-ERP,
    /// als Gegenstück zu den gleichnamigen Methoden des VfpDataHandler.
    /// </summary>
    public partial class MajestyDotNetDataHandler
    {
        private static DataTable LeseTabelle(string xSql, params Tuple<string, object>[] xParameter)
        {
            using (var lCommand = new SqlCommand(xSql))
            {
                foreach (var lParameter in xParameter)
                    lCommand.Parameters.AddWithValue(lParameter.Item1, lParameter.Item2);
                return new QueryManagerDotNet().GetDatatableByDbCommand(lCommand);
            }
        }

        /// <summary>
        /// A NULL column gives an empty string and so Guid.Empty.
        /// </summary>
        private static Guid LeseGuid(DataRow xRow, string xSpalte) => Guid.TryParse(xRow[xSpalte].ToString().Trim(), out var lGuid) ? lGuid : Guid.Empty;

        /// <summary>
        /// A NULL or unreadable value reads as 0.
        /// </summary>
        private static decimal LeseDecimal(DataRow xRow, string xSpalte) => decimal.TryParse(xRow[xSpalte].ToString().Trim(), out var lWert) ? lWert : 0;

        /// <summary>
        /// Farben werden als ARGB-Ganzzahl gespeichert; der Alphawert wird wie bei LoadFarbCodes deckend gesetzt.
        /// </summary>
        private static Color LeseFarbe(DataRow xRow, string xSpalte) => Color.FromArgb(255, Color.FromArgb(int.TryParse(xRow[xSpalte].ToString().Trim(), out var lFarbe) ? lFarbe : 0));

        #region Stammdaten

        public static List<ubBoStammArbgang> LoadStammArbgang() =>
            LeseTabelle("SELECT [ID], [KUERZEL], [BEZEICHNUNG1], [BEZEICHNUNG2], [BEZEICHNUNG3] FROM [tab_Arbeitsgang]").Rows.Cast<DataRow>()
                .Select(xRow => new ubBoStammArbgang
                {
                    ID = LeseGuid(xRow, "ID"),
                    Arbgangnr = xRow["KUERZEL"].ToString().Trim(),
                    Bezeichnung1 = xRow["BEZEICHNUNG1"].ToString().Trim(),
                    Bezeichnung2 = xRow["BEZEICHNUNG2"].ToString().Trim(),
                    Bezeichnung3 = xRow["BEZEICHNUNG3"].ToString().Trim()
                }).ToList();

        /// <summary>
        /// Schichten mit bis zu drei Pausen (nach Pausenbeginn); Gesamtstd ist die Schichtdauer ohne Pausen.
        /// </summary>
        public static List<BOTerminierungSchicht> LoadSchicht()
        {
            // Pauses with an unreadable begin or end are dropped. The lookup gives an empty
            // sequence for a shift without pauses.
            var lPausen = LeseTabelle("SELECT [IDSCHICHT], [PAUSEBEGINN], [PAUSEENDE] FROM [tab_Schichtpause]").Rows.Cast<DataRow>()
                .Where(xRow => DateTime.TryParse(xRow["PAUSEBEGINN"].ToString(), out _) && DateTime.TryParse(xRow["PAUSEENDE"].ToString(), out _))
                .Select(xRow => new { IdSchicht = LeseGuid(xRow, "IDSCHICHT"), Beginn = DateTime.Parse(xRow["PAUSEBEGINN"].ToString()), Ende = DateTime.Parse(xRow["PAUSEENDE"].ToString()) })
                .ToLookup(xP => xP.IdSchicht);

            var lSchichtList = new List<BOTerminierungSchicht>();
            foreach (DataRow lRow in LeseTabelle("SELECT [ID], [KUERZEL], [BEZEICHNUNG], [SCHICHTBEGINN], [SCHICHTENDE] FROM [tab_Schicht]").Rows)
            {
                // Shifts with an unreadable begin or end are left out.
                if (!DateTime.TryParse(lRow["SCHICHTBEGINN"].ToString(), out var lBeginn) || !DateTime.TryParse(lRow["SCHICHTENDE"].ToString(), out var lEnde))
                    continue;

                var lSchicht = new BOTerminierungSchicht
                {
                    ID = LeseGuid(lRow, "ID"),
                    Schichtnr = lRow["KUERZEL"].ToString().Trim(),
                    SchichtBez = lRow["BEZEICHNUNG"].ToString().Trim(),
                    Beginn = lBeginn,
                    Ende = lEnde
                };

                // A shift ending at or before its start runs past midnight.
                var lDauer = lEnde.TimeOfDay - lBeginn.TimeOfDay;
                // Example: 22:00 to 06:00 gives -16 h + 24 h = 8 h. Equal begin and end give a
                // full 24 h.
                if (lDauer <= TimeSpan.Zero) lDauer += TimeSpan.FromDays(1);

                // Only the first three pauses by start time are kept. Later pauses are neither
                // stored nor subtracted.
                var lSchichtPausen = lPausen[lSchicht.ID].OrderBy(xP => xP.Beginn.TimeOfDay).Take(3).ToList();
                for (var i = 0; i < lSchichtPausen.Count; i++)
                {
                    var lVon = lSchichtPausen[i].Beginn.ToString("HH:mm");
                    var lBis = lSchichtPausen[i].Ende.ToString("HH:mm");
                    if (i == 0) { lSchicht.Pause1Beginn = lVon; lSchicht.Pause1Ende = lBis; }
                    if (i == 1) { lSchicht.Pause2Beginn = lVon; lSchicht.Pause2Ende = lBis; }
                    if (i == 2) { lSchicht.Pause3Beginn = lVon; lSchicht.Pause3Ende = lBis; }
                    lDauer -= lSchichtPausen[i].Ende.TimeOfDay - lSchichtPausen[i].Beginn.TimeOfDay;
                }

                // Example: 06:00 to 14:00 with pauses 09:00 to 09:15 and 12:00 to 12:30 gives 8 -
                // 0.25 - 0.5 = 7.25.
                lSchicht.Gesamtstd = (decimal)lDauer.TotalHours;
                lSchichtList.Add(lSchicht);
            }

            return lSchichtList;
        }

        public static List<BOTerminierungTerminArt> LoadTerminarten() =>
            LeseTabelle("SELECT [ID], [KUERZEL], [BEZEICHNUNG], [BEMERKUNG], [BACKCOLOR], [FORECOLOR] FROM [tab_Terminart]").Rows.Cast<DataRow>()
                .Select(xRow => new BOTerminierungTerminArt
                {
                    ID = LeseGuid(xRow, "ID"),
                    Suchbegriff = xRow["KUERZEL"].ToString().Trim(),
                    Bezeichnung = xRow["BEZEICHNUNG"].ToString().Trim(),
                    Bemerkung = xRow["BEMERKUNG"].ToString().Trim(),
                    BackColor = LeseFarbe(xRow, "BACKCOLOR"),
                    ForeColor = LeseFarbe(xRow, "FORECOLOR")
                }).ToList();

        /// <summary>
        /// Mitarbeiter mit der ID ihres Kalenders; LoadKalender ordnet ihnen danach den Kalender zu.
        /// </summary>
        public static List<ubBoPersonal> LoadMitarbeiter() =>
            LeseTabelle("SELECT [ID], [NUMMER], [SUCHBEGRIFF], [IDKALENDER] FROM [tab_Mitarbeiter]").Rows.Cast<DataRow>()
                .Select(xRow => new ubBoPersonal
                {
                    ID = LeseGuid(xRow, "ID"),
                    Persnr = int.TryParse(xRow["NUMMER"].ToString().Trim(), out var lNummer) ? lNummer : 0,
                    Perssuch = xRow["SUCHBEGRIFF"].ToString().Trim(),
                    IDKalender = LeseGuid(xRow, "IDKALENDER")
                }).ToList();

        /// <summary>
        /// Die Produktionsressourcen als Kostenstellen, dazu je Ressourcengruppe eine Kostenstelle mit
        /// der ID und dem Kürzel der Gruppe, die die Gruppe vertritt (IstKostengruppenStellvertreter).
        /// RESSOURCENART 1 bis 4 kennzeichnet wie internkz beim VFP-ERP fremd, Ressource,
        /// Gruppenplanung und Versandplanung. Die Reihenfolge folgt ExtSetting.SortMaschinen.
        /// </summary>
        public static List<ubBoKostst> LoadKostst(bool xRefresh)
        {
            var lKoststList = new List<ubBoKostst>();
            var lSql = "SELECT [ID], [KUERZEL], [BEZEICHNUNG1], [BEZEICHNUNG2], [BEZEICHNUNG3], [IDKALENDER], [IDPRODUKTIONSRESSOURCENGRUPPE], [RESSOURCENART] FROM [tab_ProduktionsRessourcen]";
            var lParameter = new List<Tuple<string, object>>();
            if (xRefresh)
            {
                lSql += " WHERE [DATUMEDIT] > @datumEdit";
                lParameter.Add(new Tuple<string, object>("@datumEdit", _TimeLastRefresh));
            }

            foreach (DataRow lRow in LeseTabelle(lSql, lParameter.ToArray()).Rows)
            {
                var lIdGruppe = LeseGuid(lRow, "IDPRODUKTIONSRESSOURCENGRUPPE");
                var lKostst = new ubBoKostst
                {
                    ID = LeseGuid(lRow, "ID"),
                    KoststID = lRow["KUERZEL"].ToString().Trim(),
                    Bezeichnung1 = lRow["BEZEICHNUNG1"].ToString().Trim(),
                    Bezeichnung2 = lRow["BEZEICHNUNG2"].ToString().Trim(),
                    Bezeichnung3 = lRow["BEZEICHNUNG3"].ToString().Trim(),
                    BezeichnungMem = string.Empty,
                    KostgruItem = DataStoreManager.KostengruppenList.FirstOrDefault(xF => xF.ID == lIdGruppe),
                    KoststIndex = -1
                };
                // Rows with an empty KUERZEL are dropped, since the code is the key used by the
                // settings and the sorting below.
                if (string.IsNullOrEmpty(lKostst.KoststID)) continue;

                // A resource without its own calendar takes the calendar of its group. With
                // neither, both values stay null.
                var lKalender = GetKalender(LeseGuid(lRow, "IDKALENDER")) ?? lKostst.KostgruItem?.KalenderItem;
                lKostst.KalenderItem = lKalender;
                lKostst.KalenderName = lKalender?.KalenderName;

                // An unreadable RESSOURCENART reads as 0 and leaves all four flags false.
                int.TryParse(lRow["RESSOURCENART"].ToString().Trim(), out var lArt);
                lKostst.Extern = lArt == 1;
                lKostst.Ressource = lArt == 2;
                lKostst.Gruppenplanung = lArt == 3;
                lKostst.Versandplanung = lArt == 4;
                // A group is marked as a resource once any of its resources is one. This method
                // never resets the mark.
                if (lKostst.Ressource && lKostst.KostgruItem != null) lKostst.KostgruItem.Ressource = true;
                lKoststList.Add(lKostst);
            }

            if (!xRefresh)
            {
                foreach (var lKostgru in DataStoreManager.KostengruppenList.Where(xG => lKoststList.All(xK => xK.KoststID != xG.KostgruID)))
                {
                    lKoststList.Add(new ubBoKostst
                    {
                        ID = lKostgru.ID,
                        KoststID = lKostgru.KostgruID,
                        Bezeichnung1 = lKostgru.Bezeichnung,
                        Bezeichnung2 = string.Empty,
                        Bezeichnung3 = string.Empty,
                        BezeichnungMem = string.Empty,
                        KostgruItem = lKostgru,
                        KalenderItem = lKostgru.KalenderItem,
                        KalenderName = lKostgru.KalenderName,
                        KoststIndex = -1
                    });
                }
            }

            // Settings of older versions name cost centres by the hash code of their ID, as for the
            // cost groups in LoadKostgru.
            string Kuerzel(string xEintrag) => lKoststList.FirstOrDefault(xF => xF.ID.GetHashCode().ToString() == xEintrag)?.KoststID ?? xEintrag;
            // Entries that match no ID hash are kept as they are, so codes already stored pass
            // through unchanged.
            var lExt = SettingsHelper.ExtSetting;
            lExt.HiddenKostst = lExt.HiddenKostst.Select(Kuerzel).ToList();
            lExt.PassivKostst = lExt.PassivKostst.Select(Kuerzel).ToList();
            lExt.KonflKoststAuslassen = lExt.KonflKoststAuslassen.Select(Kuerzel).ToList();
            lExt.OpenedKostst.ForEach(xF => xF.KoststID = Kuerzel(xF.KoststID));
            lExt.SortMaschinen.ForEach(xF => xF.KoststList = xF.KoststList.Select(Kuerzel).ToList());

            foreach (var lKostst in lKoststList)
            {
                lKostst.Passiv = lExt.PassivKostst.Contains(lKostst.KoststID) ||
                                 (lKostst.KostgruItem != null && lKostst.IstKostengruppenStellvertreter && lExt.PassivKostgru.Contains(lKostst.KostgruItem.KostgruID));
            }

            // Sorted cost centres first, in the configured order; the others follow in database order.
            var lSortiert = lExt.SortMaschinen.SelectMany(xF => xF.KoststList).Distinct()
                .Select(xId => lKoststList.FirstOrDefault(xF => xF.KoststID == xId)).Where(xF => xF != null).ToList();
            // Except removes the sorted entries from the rest, so each resource appears once.
            _Kostenstelle = lSortiert.Concat(lKoststList.Except(lSortiert)).ToList();
            return _Kostenstelle;
        }

        /// <summary>
        /// Lieferanten; eine dem Lieferanten zugeordnete Produktionsressource bekommt ihn als
        /// LieferantItem (wie LIEFST.kostst beim VFP-ERP), daher nach LoadKostst zu laden.
        /// </summary>
        public static List<ubBoLiefst> LoadLiefst()
        {
            // Both caches are replaced on each call.
            _Liefst = new List<ubBoLiefst>();
            _LiefstDict = new Dictionary<string, ubBoLiefst>();
            foreach (DataRow lRow in LeseTabelle("SELECT [ID], [NUMMER], [SUCHBEGRIFF], [IDPRODUKTIONSRESSOURCE] FROM [tab_Lieferant]").Rows)
            {
                var lLieferant = new ubBoLiefst
                {
                    ID = LeseGuid(lRow, "ID"),
                    Liefnr = lRow["NUMMER"].ToString().Trim(),
                    Suchbegriff = lRow["SUCHBEGRIFF"].ToString().Trim()
                };

                var lIdRessource = LeseGuid(lRow, "IDPRODUKTIONSRESSOURCE");
                // Guid.Empty is excluded, so a supplier without a resource links to none. A null
                // KostenstellenList also links none.
                var lKostst = DataStoreManager.KostenstellenList?.FirstOrDefault(xF => xF.ID == lIdRessource && xF.ID != Guid.Empty);
                if (lKostst != null) lKostst.LieferantItem = lLieferant;

                _Liefst.Add(lLieferant);
                // For a repeated supplier number, the list keeps every row and the dictionary only
                // the first.
                if (!_LiefstDict.ContainsKey(lLieferant.Liefnr)) _LiefstDict.Add(lLieferant.Liefnr, lLieferant);
            }

            return _Liefst;
        }

        /// <summary>
        /// Die Werkzeuge der BA-Arbeitsgänge; ubBoArbeitsgang.WerkzeugListe ordnet sie über IDArbeitsplanBA zu.
        /// </summary>
        public static List<ubBoWerkzeug> LoadWerkzeuge() =>
            LeseTabelle("SELECT [ID], [IDARBEITSPLANBA], [IDWERKZEUGARTIKEL] FROM [tab_ArbeitsplanBA_Werkzeuge]").Rows.Cast<DataRow>()
                .Select(xRow => new ubBoWerkzeug
                {
                    ID = LeseGuid(xRow, "ID"),
                    IDArbeitsplanBA = LeseGuid(xRow, "IDARBEITSPLANBA"),
                    WerkzeugArtikelItem = GetArtikelByID(LeseGuid(xRow, "IDWERKZEUGARTIKEL"))
                })
                .Where(xW => xW.WerkzeugArtikelItem != null).ToList();

        /// <summary>
        /// Der aktuelle Bestand je Artikel und Buchungsziel: jede nicht historische Lagerbuchung trägt
        /// den aktuellen Bestand ihres Ziels. Lagerplatz ist die ID des Ziels, Lagerort dessen Objekttyp.
        /// </summary>
        public static List<ubBoLager> LoadLager(bool xRefresh)
        {
            var lSql = "SELECT [tab_Artikel].[NUMMER] AS 'ARTNR', [tab_Lagerbuchung].[IDZIEL], [tab_Lagerbuchung].[ZIELOBJECTTYPE], [tab_Lagerbuchung].[AKTUELLERBESTAND] " +
                       "FROM [tab_Lagerbuchung] LEFT JOIN [tab_Artikel] ON ([tab_Artikel].[ID] = [tab_Lagerbuchung].[IDARTIKEL]) WHERE [tab_Lagerbuchung].[HISTORISCH] = 0";
            var lParameter = new List<Tuple<string, object>>();
            if (xRefresh)
            {
                // On refresh, only bookings created since the last refresh are read, by DATUMNEU.
                lSql += " AND [tab_Lagerbuchung].[DATUMNEU] > @datumNeu";
                lParameter.Add(new Tuple<string, object>("@datumNeu", _TimeLastRefresh));
            }

            var lLagerList = new List<ubBoLager>();
            foreach (DataRow lRow in LeseTabelle(lSql, lParameter.ToArray()).Rows)
            {
                var lArtnr = lRow["ARTNR"].ToString().Trim();
                // The LEFT JOIN leaves ARTNR empty for bookings without an article. Those bookings
                // are skipped.
                if (string.IsNullOrEmpty(lArtnr)) continue;

                // Lagerort keeps the text after the last dot, e.g. "X.Y.Lager" gives "Lager".
                // Without a dot, the whole text is kept.
                var lLager = new ubBoLager
                {
                    Artnr = lArtnr,
                    IDZiel = LeseGuid(lRow, "IDZIEL"),
                    Lagerplatz = lRow["IDZIEL"].ToString().Trim(),
                    Lagerort = lRow["ZIELOBJECTTYPE"].ToString().Trim().Split('.').Last(),
                    Lagbest = LeseDecimal(lRow, "AKTUELLERBESTAND") / DataStoreManager.GetUmrechfaktAltMengeneinheit(lArtnr)
                };
                lLagerList.Add(lLager);

                if (DataStoreManager.ArtstDict.TryGetValue(lArtnr, out var lArtikel))
                    lArtikel.ReleaseLagerItem();
            }

            return lLagerList;
        }

        /// <summary>
        /// Die Positionen der Stammstücklisten; wie beim VFP-ERP fehlen Positionen ohne Kopf- oder
        /// Positionsartikel und solche, die auf ihren eigenen Kopfartikel zeigen.
        /// </summary>
        public static List<ubBoStulipo> LoadStulipo()
        {
            _StulipoListe = new List<ubBoStulipo>();
            foreach (DataRow lRow in LeseTabelle("SELECT [ID], [IDSTUECKLISTENARTIKEL], [IDARTIKEL], [POSITIONSNUMMER], [MENGE], [ABSTICH], [AUSSCHUSS], [RESTSTUECKMENGE] FROM [tab_Stueckliste]").Rows)
            {
                var lStulipo = new ubBoStulipo
                {
                    ID = LeseGuid(lRow, "ID"),
                    StuliItem = GetArtikelByID(LeseGuid(lRow, "IDSTUECKLISTENARTIKEL")),
                    ArtikelItem = GetArtikelByID(LeseGuid(lRow, "IDARTIKEL"))
                };
                // Positions missing either article, or naming their own head article, are skipped.
                if (lStulipo.StuliItem == null || lStulipo.ArtikelItem == null || lStulipo.ArtikelItem.Artnr == lStulipo.StuliItem.Artnr)
                    continue;

                // All quantities use the factor of the position article, e.g. MENGE 12 with factor
                // 4 gives 3.
                var lUmrechfakt = DataStoreManager.GetUmrechfaktAltMengeneinheit(lStulipo.ArtikelItem.Artnr);
                int.TryParse(lRow["POSITIONSNUMMER"].ToString().Trim(), out var lPosnr);
                lStulipo.Posnr = lPosnr;
                lStulipo.Menge = LeseDecimal(lRow, "MENGE") / lUmrechfakt;
                lStulipo.Abstich = LeseDecimal(lRow, "ABSTICH") / lUmrechfakt;
                lStulipo.Ausschuss = (double)(LeseDecimal(lRow, "AUSSCHUSS") / lUmrechfakt);
                lStulipo.Reststueck = (double)(LeseDecimal(lRow, "RESTSTUECKMENGE") / lUmrechfakt);
                _StulipoListe.Add(lStulipo);
            }

            return _StulipoListe;
        }

        /// <summary>
        /// Die Benutzer, die schon Leitstand-Einstellungen gespeichert haben, für die Rechtevergabe.
        /// </summary>
        public static Dictionary<Guid, string> LoadLeitstandUsers()
        {
            var lUsers = new Dictionary<Guid, string>();
            foreach (DataRow lRow in LeseTabelle("SELECT [IDUSER], [user] FROM [tab_sys_LeitstandExternalSetting]").Rows)
            {
                var lId = LeseGuid(lRow, "IDUSER");
                // Each user id appears once, with its first non-empty name. Rows without a name
                // are skipped.
                if (!lUsers.ContainsKey(lId) && !string.IsNullOrEmpty(lRow["user"].ToString().Trim()))
                    lUsers.Add(lId, lRow["user"].ToString().Trim());
            }

            return lUsers;
        }

        #endregion

        #region Speichern

        /// <summary>
        /// Schreibt Termine, Ressource, Freigabe, Fixierung und Priorität der Arbeitsgänge zurück;
        /// Versandarbeitsgänge in ihre Versandauftragsposition. Arbeitsgänge ohne gültige Termine
        /// werden in VfpDataHandler.LogFehlerhafteArbeitsgaenge gemeldet, das SaveManager nach dem Speichern anzeigt, und übersprungen. Bei
        /// ExtSetting.ArbgangLogging werden die neuen Termine im Änderungsprotokoll vermerkt.
        /// </summary>
        public static void SetArbgangToMjDotNetList(List<ubBoArbeitsgang> xArbgangList, IProgress<Tuple<int, int, int>> xProgress = null)
        {
            // Cleared first, so after the run the text holds only the failures of this run.
            VfpDataHandler.LogFehlerhafteArbeitsgaenge = string.Empty;
            var i = 0;
            using (var lSqlConnection = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection())
            {
                lSqlConnection.Open();
                foreach (var lArbeitsgang in xArbgangList)
                {
                    // ++i makes the reports run from 1 to the list count. The first item 0 tells
                    // this pass apart from SetBetaufMjDotNetList, which reports 1.
                    xProgress?.Report(new Tuple<int, int, int>(0, ++i, xArbgangList.Count));

                    // Year 1 is the year of default(DateTime). An unset start or end, or a missing
                    // resource, makes the step be logged and skipped, and nothing is written for
                    // it.
                    if (lArbeitsgang.StartTermin.Year == 1 || lArbeitsgang.EndeTermin.Year == 1 || lArbeitsgang.KoststItem == null)
                    {
                        // D8 pads the order number, e.g. 42 gives 00000042. With no order, the
                        // number is left empty.
                        VfpDataHandler.LogFehlerhafteArbeitsgaenge += $"BA: {lArbeitsgang.BetaufItem?.Betaufnr:D8} / {lArbeitsgang.Arbposnr:D4}. Invalider Termin '{lArbeitsgang.StartTermin}' - '{lArbeitsgang.EndeTermin}'{Environment.NewLine}";
                        continue;
                    }

                    var lTabelle = lArbeitsgang.Versandarbeitsgang ? "tab_VersandauftragBDEPosition" : "tab_ArbeitsplanBA";
                    var lStellvertreter = lArbeitsgang.KoststItem.KostgruItem != null && lArbeitsgang.KoststItem.IstKostengruppenStellvertreter;
                    using (var lCommand = new SqlCommand($"UPDATE [{lTabelle}] SET [STARTTERMIN] = @starttermin, [ENDETERMIN] = @endetermin, " +
                                                         "[IDPRODUKTIONSRESSOURCE] = @idressource, [IDPRODUKTIONSRESSOURCENGRUPPE] = @idgruppe, [FREIGABE] = @freigabe, [PRIORITAET] = @prioritaet" +
                                                         (lArbeitsgang.Versandarbeitsgang ? string.Empty : ", [FIXIERT] = @fixiert, [DATUMEDIT] = @datumedit") + " WHERE [ID] = @id", lSqlConnection))
                    {
                        lCommand.Parameters.AddWithValue("@starttermin", lArbeitsgang.StartTermin);
                        lCommand.Parameters.AddWithValue("@endetermin", lArbeitsgang.EndeTermin);
                        lCommand.Parameters.AddWithValue("@idressource", lStellvertreter ? (object)DBNull.Value : lArbeitsgang.KoststItem.ID);
                        lCommand.Parameters.AddWithValue("@idgruppe", (object)lArbeitsgang.KoststItem.KostgruItem?.ID ?? DBNull.Value);
                        lCommand.Parameters.AddWithValue("@freigabe", lArbeitsgang.Freigegeben);
                        lCommand.Parameters.AddWithValue("@prioritaet", lArbeitsgang.Prioritaet);
                        lCommand.Parameters.AddWithValue("@fixiert", lArbeitsgang.Fixiert);
                        lCommand.Parameters.AddWithValue("@datumedit", DateTime.Now);
                        lCommand.Parameters.AddWithValue("@id", lArbeitsgang.ID);

                        // Each step commits on its own, so a failing step leaves the steps before
                        // it saved. The failing step gets a log line and skips both the change log
                        // and the initial-state update.
                        var lTransaction = lSqlConnection.BeginTransaction("InsertUpdateArbgang");
                        lCommand.Transaction = lTransaction;
                        try
                        {
                            lCommand.ExecuteNonQuery();
                            lTransaction.Commit();
                        }
                        catch (Exception)
                        {
                            try { lTransaction.Rollback(); } catch (Exception) { }
                            VfpDataHandler.LogFehlerhafteArbeitsgaenge += $"BA: {lArbeitsgang.BetaufItem?.Betaufnr:D8} / {lArbeitsgang.Arbposnr:D4}. Speichern fehlgeschlagen{Environment.NewLine}";
                            continue;
                        }
                    }

                    if (SettingsHelper.ExtSetting.ArbgangLogging && !lArbeitsgang.Versandarbeitsgang)
                    {
                        WriteChangeLog(lSqlConnection, lTabelle, lArbeitsgang.ID, lArbeitsgang.StartTermin.ToString(), "STARTTERMIN");
                        WriteChangeLog(lSqlConnection, lTabelle, lArbeitsgang.ID, lArbeitsgang.EndeTermin.ToString(), "ENDETERMIN");
                    }

                    // Reached only after a successful save.
                    InitialArbeitsgangManager.UpdateInitialArbeitsgangItem(lArbeitsgang);
                }
            }
        }

        #endregion
    }
}
