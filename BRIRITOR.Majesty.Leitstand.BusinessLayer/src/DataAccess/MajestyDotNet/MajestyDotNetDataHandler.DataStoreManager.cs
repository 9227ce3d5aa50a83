/*
 * Loads the control station's master and transaction data from the database into the static lists
 * of DataStoreManager, and writes employee assignments of calendar positions back to the database.
 * LoadData2DataStoreByMajestyDotNet calls the MajestyDotNetDataHandler loaders one after another.
 * It reports an optional progress text before each group. The sequence decides which lists already
 * exist when each loader runs. UpdateKalenderpositionMitarbeiter reads
 * DataStoreManager.PersonalList, which that loader fills, to turn personnel numbers into employee
 * row IDs. So it depends on a load having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using System.Data.SqlClient;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.DataLayer.DataManager.MajestyDotNet;

using BRIRITOR.Gantt;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Definitions;



namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet
{
    public partial class MajestyDotNetDataHandler
    {
        /// <summary>
        /// Applies each dictionary entry as one row change in tab_KalenderpositionMitarbeiter.
        /// Item1 gives the calendar position, Item2 the personnel number, and Item3 chooses delete
        /// (true) or insert (false). The Guid keys of the dictionary are never read. All commands
        /// share the one connection opened here and run without an explicit transaction.
        /// </summary>
        public static void UpdateKalenderpositionMitarbeiter(Dictionary<Guid, Tuple<BOTerminierungKalenderPositionen, int, bool>>
            xKalenderPositionMitarbeiterItem)
        {
            using (var connMySQL = MajestyDotNetDatabaseManager.GetMajestyDotNetConnection())
            {
                connMySQL.Open();

                foreach (var kalenderPositionMitarbeiterItem in xKalenderPositionMitarbeiterItem)
                {
                    // Finds the employee by a linear search of the cached PersonalList and uses
                    // that employee's ID, not the personnel number, in the table. The list comes
                    // from LoadData2DataStoreByMajestyDotNet, so this lookup depends on that load
                    // having run.
                    ubBoPersonal selectedItem = DataStoreManager.PersonalList.FirstOrDefault(xF =>
                     xF.Persnr == kalenderPositionMitarbeiterItem.Value.Item2);
                    if (selectedItem == null)
                    {
                        // An unknown personnel number ends the whole method, not just this entry.
                        // Later entries are not applied, and the using block still disposes the
                        // connection.
                        return;
                    }

                    if (kalenderPositionMitarbeiterItem.Value.Item3)
                    {
                        // Removes the link between this calendar position and this employee. If no
                        // such row exists, the command affects zero rows and the returned count is
                        // ignored.
                        var sqlSelect =
                            new SqlCommand(
                                "DELETE FROM tab_KalenderpositionMitarbeiter WHERE IDKalenderposition=@idKalenderposition " +
                                "AND IDMitarbeiter=@idMitarbeiter", connMySQL);
                        sqlSelect.Parameters.AddWithValue("@idKalenderposition",
                            kalenderPositionMitarbeiterItem.Value.Item1.ID);
                        sqlSelect.Parameters.AddWithValue("@idMitarbeiter", selectedItem.ID);
                        sqlSelect.ExecuteNonQuery();
                        sqlSelect.Dispose();
                    }
                    else
                    {
                        // Adds a link row with a fresh Guid as its key. No check for an existing
                        // link is made, so sending the same pair twice creates two rows unless the
                        // table itself forbids it.
                        var sqlSelect =
                            new SqlCommand(
                                "INSERT INTO tab_KalenderpositionMitarbeiter " +
                                "(ID, IDKalenderposition, IDMitarbeiter, DATUMEDIT, DATUMNEU, USEREDIT, USERNEU) " +
                                "VALUES(@id, @idKalenderposition, @idMitarbeiter, @datumedit, @datumneu, @useredit, @userneu)",
                                connMySQL);
                        sqlSelect.Parameters.AddWithValue("@id", Guid.NewGuid());
                        sqlSelect.Parameters.AddWithValue("@idKalenderposition",
                            kalenderPositionMitarbeiterItem.Value.Item1.ID);
                        sqlSelect.Parameters.AddWithValue("@idMitarbeiter", selectedItem.ID);
                        // The edit and creation timestamps each read the local clock separately,
                        // so they can differ by a few ticks. Both user fields get the fixed text
                        // LEITSTAND.
                        sqlSelect.Parameters.AddWithValue("@datumedit", DateTime.Now);
                        sqlSelect.Parameters.AddWithValue("@datumneu", DateTime.Now);
                        sqlSelect.Parameters.AddWithValue("@useredit", "LEITSTAND");
                        sqlSelect.Parameters.AddWithValue("@userneu", "LEITSTAND");
                        sqlSelect.ExecuteNonQuery();
                        sqlSelect.Dispose();
                    }
                }

                connMySQL.Close();
            }
        }

    }

    public static class MajestyDotNetDataStoreManager
    {
        #region MajestyDotNetDataStoreManager Methoden

        /// <summary>
        /// Fills the DataStoreManager lists from the database in a fixed order. xProgressIndicator
        /// may be null, in which case nothing is reported. Each assignment replaces the previous
        /// list, so a second call reloads that data. ArbeitsgangListKomplett is the exception: it
        /// is only appended to.
        /// </summary>
        public static void LoadData2DataStoreByMajestyDotNet(IProgress<string> xProgressIndicator)
        {
            //++++++ Firmenparameter lesen und prüfen ! ++++++++++++++++++++
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.FirmenparameterWerdenGeladen);
            }

            DataStoreManager.FirmParaDict = MajestyDotNetDataHandler.LoadFirmenparameter();

            //++++++ Customized-User-Tabellen einlesen ++++++++++++++++++++
            //Stammarbeitsgang einlesen
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.StammarbeitsgängeWerdenGeladen);
            }

            // LoadCustomizedTables returns nothing that is used here. It runs for its own effects
            // before the master operations are read.
            MajestyDotNetDataHandler.LoadCustomizedTables();
            DataStoreManager.StammArbgangList = MajestyDotNetDataHandler.LoadStammArbgang();

            //Kapazitätsfarbenzustandslisten einlesen
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.FarbcodesWerdenGeladen);
            }

            // KapFarbList is built from two tables, each read with its own column name. Operation
            // state colours are loaded first, then plan state colours are appended, so both end up
            // in one list. AddRange needs the first call to have returned a list.
            DataStoreManager.KapFarbList =
                MajestyDotNetDataHandler.LoadFarbCodes("tab_Arbeitsgang_Zustand", "ZUSTAND");
            DataStoreManager.KapFarbList.AddRange(MajestyDotNetDataHandler.LoadFarbCodes(
                "tab_Arbeitsgang_PlanZustand", "PLANZUSTAND"));

            //Schichtdatei lesen
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.SchichtenmodelleWerdenGeladen);
            }

            DataStoreManager.SchichtList = MajestyDotNetDataHandler.LoadSchicht();

            DataStoreManager.TerminArtList = MajestyDotNetDataHandler.LoadTerminarten();

            //Mitarbeiterdatei, Kalenderdatei einlesen
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.KalenderWerdenGeladen);
            }

            DataStoreManager.PersonalList = MajestyDotNetDataHandler.LoadMitarbeiter();


            DataStoreManager.KalenderList = MajestyDotNetDataHandler.LoadKalender();

            //Lagerdatei
            if (xProgressIndicator != null)
            {
                // This message announces the warehouse, but LoadLager runs only later, after the
                // tools. The next loads here are cost groups and cost centres.
                xProgressIndicator.Report(TextRessource.LagerWirdGeladen);
            }

            //Kostenstelle vor den Kapaspez einlesen
            //Kostenstellengruppe vor die Kostenstelle lesen

            //Kostengruppendatei einlesen (vor der Kostenstellendatei)
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.KostengruppenWerdenGeladen);
            }

            DataStoreManager.KostengruppenList = MajestyDotNetDataHandler.LoadKostgru();

            //Kostenstellendatei einlesen (vor den Kapaspezdateien)
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.KostenstellenWerdenGeladen);
            }

            DataStoreManager.KostenstellenList = MajestyDotNetDataHandler.LoadKostst(false);

            //KlDStamm
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.KundenWerdenGeladen);
            }

            DataStoreManager.KundenList = MajestyDotNetDataHandler.LoadKdst();

            //LieferantenStamm
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.LieferantenWerdenGeladen);
            }

            DataStoreManager.LieferantenList = MajestyDotNetDataHandler.LoadLiefst();

            // Runs after suppliers are loaded. An external cost centre with no supplier object
            // attached is marked as a collective cost centre. The flag is only set to true here,
            // never cleared.
            foreach (var kostinfo in DataStoreManager.KostenstellenList)
            {
                if (kostinfo.Extern && kostinfo.LieferantItem == null)
                {
                    kostinfo.IstSammelKostenstelle = true;
                }
            }

            //Artikelstamm
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.ArtikelWerdenGeladen);
            }

            DataStoreManager.DefaultSprachKennzeichen =
                MajestyDotNetDataHandler.LoadDefaultSprachkennzeichen();

            DataStoreManager.ArtikelList = MajestyDotNetDataHandler.LoadArtikel();

            //Arbeitsgangzustandsliste
            //Zustandsdatei einlesen
            DataStoreManager.Zustandsliste = MajestyDotNetDataHandler.LoadArbeitsgangZustandsliste();

            

            //Artikelsuchmerkmaldatei lesen
            DataStoreManager.ArtsuchMerkmalList = MajestyDotNetDataHandler.LoadArtsuchmerkmale();

            
            
            //Werkzeuge 
            DataStoreManager.WerkzeugList = MajestyDotNetDataHandler.LoadWerkzeuge();

            //Lager einlesen
            DataStoreManager.LagerList = MajestyDotNetDataHandler.LoadLager(false);

            //Kundenaufträge
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.AuftrageWerdenGeladen);
            }

            DataStoreManager.AufpoList = MajestyDotNetDataHandler.LoadAufpo(false);

            //Bestellpositionsdatei
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.BestellungenWerdenGeladen);
            }
            DataStoreManager.BestpoList = MajestyDotNetDataHandler.LoadBestpo(false);

            //Ressourcen
            DataStoreManager.RessourcenList = MajestyDotNetDataHandler.LoadRessourcen();


            //Betriebsauftragsart
            //Betriebsauftragsdatei einlesen jeweils einen BA-Kopf + die Positionen
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.BetriebsauftraegeWerdenGeladen);
            }

            //Betriebsauftragsart vor den Kopfdaten lesen
            DataStoreManager.BetaufArtList = MajestyDotNetDataHandler.LoadBetriebsauftragsart();

            //Komissionen und Betriebsauftragsdaten nicht 2 mal lesen
            DataStoreManager.BetaufKoList = MajestyDotNetDataHandler.LoadBetaufko(false);
            // Order headers in BetaufKoList are read before the orders. The commissions are
            // attached to the orders afterwards by AddAuftragsBAKommissionen.
            DataStoreManager.BetaufList = MajestyDotNetDataHandler.LoadBetauf(false);

            //Rahmen- und Abruf-Komissionen für Betriebsaufträge einlesen und den Betriebsaufträgen hinzufügen
            MajestyDotNetDataHandler.AddAuftragsBAKommissionen(null);


            //Stücklistendatei einlesen jeweils einen Stücklistenkopf + die Positionen
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.StuecklistenWerdenGeladen);
            }

            DataStoreManager.BetstuliList = MajestyDotNetDataHandler.LoadBetstuli(false);
            DataStoreManager.StulipoList = MajestyDotNetDataHandler.LoadStulipo();

            DataStoreManager.BestpoBAKommissionen = MajestyDotNetDataHandler.LoadBestpoBAKommissionen(false);


            //Arbeitsgangdatei einschl. Bestell- und Kundenpositionen lesen
            //Arbeitsgänge einlesen jeweils eine BA-Abspaltung + die Stammablauf pro BA
            if (xProgressIndicator != null)
            {
                xProgressIndicator.Report(TextRessource.ArbeitsgaengeWerdenGeladen);
            }

            // LoadArbeitsplanBa is called twice with different flag sets. The first result becomes
            // ArbeitsgangList and the second becomes Planungstellvertretermitglieder.
            DataStoreManager.ArbeitsgangList = MajestyDotNetDataHandler.LoadArbeitsplanBa(false, false, true, false);

            DataStoreManager.Planungstellvertretermitglieder = MajestyDotNetDataHandler.LoadArbeitsplanBa(false, false, false, true);

            // Dispatch orders from CreateBDEVersandauftraege are appended to ArbeitsgangList, so
            // this line must follow its assignment above.
            DataStoreManager.ArbeitsgangList.AddRange(MajestyDotNetDataHandler.CreateBDEVersandauftraege(false));

            //Programmänderungen nur beim Hersteller selbst laden
            if (ubLicenseManager.CustormerName != null && ubLicenseManager.CustormerName.ToUpper() == "MELVARIX")
            {
                // Runs only for one licensed customer name. The name is checked for null first and
                // compared after upper-casing, so case does not matter. The list starts empty, so
                // a failed load leaves nothing to add.
                List<ubBoArbeitsgang> xArbeitsgangListKomplett = new List<ubBoArbeitsgang>();
                try
                {
                    // Any exception from this load is caught and dropped, so a failure here does
                    // not stop the rest of the method. The result then stays empty.
                    xArbeitsgangListKomplett = MajestyDotNetDataHandler.LoadProgrammAenderungen2DataStore(false);
                }
                catch
                {
                    
                }

                if (xArbeitsgangListKomplett.Any())
                {
                    // Appended, not assigned. ArbeitsgangListKomplett is not created in this
                    // method, so it must already exist, and each call adds further entries to it.
                    DataStoreManager.ArbeitsgangListKomplett.AddRange(xArbeitsgangListKomplett);
                }
            }
        }

        #endregion
    }
}
