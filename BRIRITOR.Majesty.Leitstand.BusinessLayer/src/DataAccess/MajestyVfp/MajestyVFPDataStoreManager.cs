/*
 * Fills the static lists on DataStoreManager from VfpDataHandler in one fixed sequence, and
 * reports a progress text before each group when a reporter is given. Firm parameters come first,
 * and several settings are read from them through FirmParaManager right away. The later steps
 * depend on this order. The cost-centre loop runs only after the supplier list is assigned, and
 * BDE dispatch operations are appended to ArbeitsgangList after it is loaded. Version-dependent
 * loading happens last.
 */
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.DataLayer.Settings;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static class MajestyVFPDataStoreManager
    {
        /// <summary>
        /// A null xProgressIndicator only suppresses the messages; every load still runs. Each
        /// assignment replaces the previous list on DataStoreManager, so calling this again reloads
        /// everything.
        /// </summary>
        public static void LoadData2DataStoreByMajestyVFP(System.IProgress<string> xProgressIndicator)
        {
            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.StammarbeitsgängeWerdenGeladen);

            // The dictionary is emptied here and is not refilled anywhere in this method.
            DataStoreManager.InitialArbeitsgangDict.Clear();

            DataStoreManager.FirmenParameterList = VfpDataHandler.LoadFirmPara();

            SettingsDataLayer.SettingsVfp.TableValidSetting = FirmParaManager.GetFirmParaWert1("TABLEVALID");
            // The flag is inverted: when the LEITSTAND2 parameter is set, updating of order dates
            // is switched off.
            SettingsHelper.ExtSetting.BetriebsauftragstermineAktualisieren = !FirmParaManager.GetFirmPara("LEITSTAND2");
            // The key strings are passed exactly as written, including the trailing space in
            // "DEFAULT ", and the returned value is trimmed before it is stored.
            SettingsHelper.IntSetting.DefaultKalender = FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "DEFAULT ", "KALENDER", "STANDARD").Trim();

            // This reports the same text as the first message, so the user sees it twice: once
            // before the firm parameters load and once before the master operations load.
            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.StammarbeitsgängeWerdenGeladen);
            DataStoreManager.StammArbgangList = VfpDataHandler.LoadStammArbgang();
            DataStoreManager.Arbeitsgangstartszenarien = VfpDataHandler.LoadArbeitsgangstartszenarien();

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.FarbcodesWerdenGeladen);
            DataStoreManager.KapFarbList = VfpDataHandler.LoadFarbCodes();

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.SchichtenmodelleWerdenGeladen);
            DataStoreManager.TerminArtList = VfpDataHandler.LoadTerminArt();
            DataStoreManager.SchichtList = VfpDataHandler.LoadSchicht();

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.KalenderWerdenGeladen);
            DataStoreManager.KalenderList = VfpDataHandler.LoadKalender();

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.KostengruppenWerdenGeladen);
            DataStoreManager.KostengruppenList = VfpDataHandler.LoadKostgru();

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.KostenstellenWerdenGeladen);
            DataStoreManager.PersonalGruppeList = VfpDataHandler.LoadPersonalgruppe();

            DataStoreManager.KostenstellenList = VfpDataHandler.LoadKostst(false);

            DataStoreManager.PersonalList = VfpDataHandler.LoadPersonal();

            // This is called only after the shift models, calendars, cost centres and personnel
            // lists above have been assigned.
            DataStoreManager.SetSchichtplanungsKapazitaet2Kalender(null);
            DataStoreManager.SetPoolKalender();

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.ArtikelWerdenGeladen);
            DataStoreManager.ZeichnungsstammList = VfpDataHandler.LoadZeichst();
            DataStoreManager.ArtikelList = VfpDataHandler.LoadArtikel(null);

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.LagerWirdGeladen);
            DataStoreManager.LagerList = VfpDataHandler.LoadLager(false);
            DataStoreManager.WartungsListe = VfpDataHandler.LoadWartungen();

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.KundenWerdenGeladen);
            DataStoreManager.KundenList = VfpDataHandler.LoadKdst();

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.LieferantenWerdenGeladen);
            DataStoreManager.LieferantenList = VfpDataHandler.LoadLiefst();

            // This runs after LieferantenList is assigned. An external cost centre with no linked
            // supplier item is marked as a collective cost centre. The loop only sets the flag and
            // never clears it.
            foreach (var kst in DataStoreManager.KostenstellenList)
            {
                if (kst.Extern && kst.LieferantItem == null)
                    kst.IstSammelKostenstelle = true;
            }

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.ArtsuchMerkmaleWerdenGeladen);
            DataStoreManager.ArtsuchMerkmalList = VfpDataHandler.LoadArtsuchMerkmale();


            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.AuftrageWerdenGeladen);
            DataStoreManager.AufpoList = VfpDataHandler.LoadAufpo(false);

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.BestellungenWerdenGeladen);
            DataStoreManager.BestpoList = VfpDataHandler.LoadBestpo(false);
            DataStoreManager.AnkuendBestellList = VfpDataHandler.LoadAnkuendBestell(false);
            // When this setting is off, the list is not touched and keeps whatever it held before.
            if (SettingsHelper.ExtSetting.PermSachkontoSettings.UngepruefteWareneingaengeBeruecksichtigen)
            {
                DataStoreManager.UngepruefteWareneingangsListe = VfpDataHandler.LoadUngepruefteWareneingaenge(false);
            }

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.BetriebsauftraegeWerdenGeladen);
            DataStoreManager.BetaufArtList = VfpDataHandler.LoadBetaufArt();
            DataStoreManager.BetaufKoList = VfpDataHandler.LoadBetaufko();
            DataStoreManager.BetaufList = VfpDataHandler.LoadBetauf(false);
            DataStoreManager.BestpoBAKommissionen = VfpDataHandler.LoadBestpoBAKommissionen();
			DataStoreManager.RessourcenList = VfpDataHandler.LoadRessourcen();

            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.StuecklistenWerdenGeladen);
            DataStoreManager.BetstuliList = VfpDataHandler.LoadBetstuli(false);
            DataStoreManager.StulipoList = VfpDataHandler.LoadStulipo();

			
            if (xProgressIndicator != null)
                xProgressIndicator.Report(TextRessource.ArbeitsgaengeWerdenGeladen);
            DataStoreManager.WerkzeugList = VfpDataHandler.LoadWerkzeuge();
            // The same loader is called twice, and the calls differ only in the last argument. The
            // result with false becomes the operation list. The result with true becomes the
            // planning-substitute members. Both calls receive the progress reporter.
            DataStoreManager.ArbeitsgangList = VfpDataHandler.LoadArbeitsgaenge(true, xProgressIndicator, false);
            DataStoreManager.Planungstellvertretermitglieder = VfpDataHandler.LoadArbeitsgaenge(true, xProgressIndicator, true);

            DataStoreManager.ReminderList = VfpDataHandler.LoadReminders(false);
            DataStoreManager.WorkflowIncomingItems = VfpDataHandler.GetAvWorkflowDataOffeneBetriebsauftrage();

            // When no version is known, BdeVersandArbeitsgangList is left unassigned in this run.
            if (VfpDataHandler.MajestyVersion != null)
            {
                // This requires version 36.3 or later. For example, 36.2 is skipped, 36.3 loads,
                // and 37.0 loads because its major part alone exceeds 36.
                if (VfpDataHandler.MajestyVersion.FileMajorPart > 36 ||
                    (VfpDataHandler.MajestyVersion.FileMajorPart == 36 &&
                     VfpDataHandler.MajestyVersion.FileMinorPart >= 3))
                {
                    DataStoreManager.BdeVersandArbeitsgangList = VfpDataHandler.LoadBDEVersandArbeitsgaenge();
                    // Generated operations are appended to the already loaded ArbeitsgangList, and
                    // only when there are dispatch operations to build from.
                    if (DataStoreManager.BdeVersandArbeitsgangList.Any())
                        DataStoreManager.ArbeitsgangList.AddRange(DataStoreManager.CreateBdeVersandArbeitsplan(null));
                }
            }
        }
    }
}
