/*
 * Holds the planning board's shared in-memory data (orders, operations, cost centres, calendars,
 * staff, articles and lookup tables) as static lists and dictionaries, and prepares that data
 * after loading. LoadData2DataStore is the entry point: it applies default settings, fills the
 * store through either the .NET or the VFP data handler, links each production order to its
 * operations, and then reschedules running operations forward through
 * TerminierungsManagerLeitstand. The other methods work on the filled store afterwards. One works
 * out unit conversion factors from ArtstDict. Others copy staff shift capacities into cost-centre
 * calendars, build dispatch operations from order positions, and build summed pool calendars for
 * group cost centres. All state is static, so each caller reads and changes the same collections.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Terminierung.Enums;


namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess
{
   public static class DataStoreManager
   {
      /// <summary>
      /// Wall-clock duration of the last LoadData2DataStore run, measured from before the default
      /// settings are applied to after the password settings are read.
      /// </summary>
      public static TimeSpan DataLoadingTime;

      private static  List<ubBoAnkuendBestell> _AnkuendBestellList;
      private static Dictionary<string, string> _FirmParaDict = new Dictionary<string, string>();
      private static List<ubBoBABestkomm> _BestpoBAKommissionen;
      private static List<ubBoBetaufKo> _BetaufKoList;
      private static List<ubCustomizedTableFieldInfo> _CustomizedTableFieldInformations;
	  /// <summary>
	  /// When ArbeitsgangListKomplett is null, the getter returns a fresh empty list that is not
	  /// stored, so items added to it in that state are lost. The lazily created properties below
	  /// keep the list they create instead.
	  /// </summary>
	  public static List<ubBoArbeitsgang>      ArbeitsgangList
      {
	      get { return ArbeitsgangListKomplett ?? new List<ubBoArbeitsgang>(); }
	      set { ArbeitsgangListKomplett = value; }
      }
      public static List<ubBoArbeitsgang>   ArbeitsgangListKomplett    { get; set; }
      /// <summary>
      /// Created on first read if null, so callers never get null from this property.
      /// </summary>
      public static Dictionary<string, string> FirmParaDict
      {
         get { return _FirmParaDict ?? (_FirmParaDict = new Dictionary<string, string>()); }
         set { _FirmParaDict = value; }
      }

      private static List<ubBoArbeitsgangstartszenario> _Arbeitsgangstartszenarien;
      /// <summary>
      /// Article lookup keyed by the article number string. GetUmrechfaktAltMengeneinheit queries
      /// it with the caller's article number.
      /// </summary>
      public static ConcurrentDictionary<string, ubBoArtikel> ArtstDict = new ConcurrentDictionary<string, ubBoArtikel>();
      public static List<ubBoBABestkomm> BestpoBAKommissionen
      {
         get
         {
            return _BestpoBAKommissionen ?? (_BestpoBAKommissionen = new List<ubBoBABestkomm>());
         }
         set { _BestpoBAKommissionen = value; }
      }
      public static List<ubBoAnkuendBestell> AnkuendBestellList
      {
         get
         {
            return _AnkuendBestellList ?? (_AnkuendBestellList = new List<ubBoAnkuendBestell>());
         }

         set { _AnkuendBestellList = value; }
      }
      public static List<ubBoArbeitsgangstartszenario> Arbeitsgangstartszenarien
      {
         get
         {
            return _Arbeitsgangstartszenarien ?? (_Arbeitsgangstartszenarien = new List<ubBoArbeitsgangstartszenario>());
         }

         set { _Arbeitsgangstartszenarien = value; }
      }
      public static List<ubBoArtikel>           ArtikelList            { get; set; }
      public static List<ubBoArtsuchMerkmale>   ArtsuchMerkmalList     { get; set; }
      public static List<ubBoAufpo>             AufpoList              { get; set; }
      public static List<ubBoBestpo>            BestpoList             { get; set; }
      public static List<ubBoBetaufArt>         BetaufArtList          { get; set; }
      public static List<ubBoBetaufKo>          BetaufKoList
      {
         get
         {
            return _BetaufKoList ?? (_BetaufKoList = new List<ubBoBetaufKo>());
         }

         set { _BetaufKoList = value; }
      }
      public static List<ubBoBetauf>            BetaufList             { get; set; }
      public static List<ubBoBetstuli>          BetstuliList           { get; set; }
      public static List<ubCustomizedTableFieldInfo> CustomizedTableFieldInformations
      {
         get { return _CustomizedTableFieldInformations ?? (_CustomizedTableFieldInformations = new List<ubCustomizedTableFieldInfo>()); }
         set { _CustomizedTableFieldInformations = value; }
      }
      /// <summary>
      /// Not cached: every read calls the active data handler again (.NET or VFP, depending on
      /// MajestyDotNetAktiv) and returns a newly loaded list.
      /// </summary>
      public static List<ubBoFehlendeAG>        FehlendeAgList
      {
         get
         {
            return Settings.SettingsHelper.MainSetting.MajestyDotNetAktiv
               ? MajestyDotNetDataHandler.LoadFehlendeArbeitsgaenge()
               : VfpDataHandler.LoadFehlendeBa();
         }
      }

      public static List<ubBoFirmPara>          FirmenParameterList    { get; set; }
      private static ConcurrentDictionary<string, ubBoInitialArbeitsgang> _InitialArbeitsgangDict;
      /// <summary>
      /// Keyed by string; like the other lazy properties, it is created empty on first read and
      /// replaced wholesale by the setter.
      /// </summary>
      public static ConcurrentDictionary<string, ubBoInitialArbeitsgang> InitialArbeitsgangDict
      {
         get
         {
            return _InitialArbeitsgangDict ?? (_InitialArbeitsgangDict = new ConcurrentDictionary<string, ubBoInitialArbeitsgang>());
         }
         set
         {
            _InitialArbeitsgangDict = value;
         }
      }


      private static ConcurrentDictionary<long, ubBoInitialBetriebsauftrag> _InitialBetriebsauftragDict;
      /// <summary>
      /// Keyed by a long number, unlike the string-keyed operation dictionary above.
      /// </summary>
      public static ConcurrentDictionary<long, ubBoInitialBetriebsauftrag> InitialBetriebsauftragDict
      {
         get
         {
            return _InitialBetriebsauftragDict ?? (_InitialBetriebsauftragDict = new ConcurrentDictionary<long, ubBoInitialBetriebsauftrag>());
         }
         set
         {
            _InitialBetriebsauftragDict = value;
         }
      }
      public static List<BOTerminierungKalender> KalenderList           { get; set; }
      public static List<ubBoKapfarb> KapFarbList             { get; set; }
      public static List<ubBoKostgru> KostengruppenList       { get; set; }
      public static List<ubBoKostst> KostenstellenList       { get; set; }
      public static List<ubBoKdst>   KundenList              { get; set; }

      private static List<ubBoLager> _LagerList;
      public static List<ubBoLager> LagerList
      {
         get
         {
            return _LagerList ?? (_LagerList = new List<ubBoLager>());
         }

         set { _LagerList = value; }
      }
      public static List<ubBoLiefst>            LieferantenList        { get; set; }
      public static List<ubBoPersonalGruppe>    PersonalGruppeList     { get; set; }


      private static List<ubBoPersonal> _PersonalList;
      public static List<ubBoPersonal> PersonalList
      {
         get
         {
            return _PersonalList ?? (_PersonalList = new List<ubBoPersonal>());
         }

         set { _PersonalList = value; }
      }

      private static List<ubBoReminder> _ReminderList;
      public static List<ubBoReminder> ReminderList
      {
         get
         {
            return _ReminderList ?? (_ReminderList = new List<ubBoReminder>());
         }
         set { _ReminderList = value; }
      }

      private static List<ubBoRessource> _RessourcenList;
      public static List<ubBoRessource> RessourcenList
      {
         get
         {
            return _RessourcenList ?? (_RessourcenList = new List<ubBoRessource>());
         }

         set { _RessourcenList = value; }
      }
      public static List<BOTerminierungSchicht> SchichtList              { get; set; }
      public static List<ubBoStammArbgang> StammArbgangList          { get; set; }
      public static List<ubBoStulipo> StulipoList              { get; set; }
      public static List<BOTerminierungTerminArt> TerminArtList             { get; set; }

      private static List<ubBoWareneingang> _UngepruefteWareneingangsListe;
      public static List<ubBoWareneingang> UngepruefteWareneingangsListe
      {
         get
         {
            return _UngepruefteWareneingangsListe ?? (_UngepruefteWareneingangsListe = new List<ubBoWareneingang>());
         }

         set { _UngepruefteWareneingangsListe = value; }
      }

      private static List<ubBoKoststWartung> _WartungsListe;
      private static List<ubBoWerkzeug> _WerkzeugList;
      public static List<ubBoWerkzeug> WerkzeugList
      {
         get
         {
            return _WerkzeugList ?? (_WerkzeugList = new List<ubBoWerkzeug>());
         }

         set { _WerkzeugList = value; }
      }
      public static int WorkflowIncomingItems { get; set; }
      public static List<ubBoKoststWartung> WartungsListe
      {
         get
         {
            return _WartungsListe ?? (_WartungsListe = new List<ubBoKoststWartung>());
         }

         set { _WartungsListe = value; }
      }
      private static List<ubBoZeichindexItem> _ZeichnungsstammList;
      public static List<ubBoZeichindexItem> ZeichnungsstammList
      {
         get
         {
            return _ZeichnungsstammList ?? (_ZeichnungsstammList = new List<ubBoZeichindexItem>());
         }

         set { _ZeichnungsstammList = value; }
      }
      public static Guid DefaultSprachKennzeichen { get; internal set; }
      private static List<ubBoArbeitsgang> _Planungstellvertretermitglieder;
	  public static List<ubBoArbeitsgang> Planungstellvertretermitglieder
      {
         get
         {
            return _Planungstellvertretermitglieder ?? (_Planungstellvertretermitglieder = new List<ubBoArbeitsgang>());
         }
         set { _Planungstellvertretermitglieder = value; }
      }

      /// <summary>
      /// Template operations looked up by ArbgangNr in CreateBdeVersandArbeitsplan to copy
      /// description and piece times into the generated dispatch operations.
      /// </summary>
      public static List<ubBoArbeitsgang> BdeVersandArbeitsgangList { get; internal set; }
      public static List<ubBoArbeitsgang> BdeVersandArbeitsplan { get; internal set; }
      private static List<ubBoZustand> _Zustandsliste;

      public static List<ubBoZustand> Zustandsliste
      {
         get
         {
            return _Zustandsliste ?? (_Zustandsliste = new List<ubBoZustand>());
         }
         set { _Zustandsliste = value; }
      }

      /// <summary>
      /// Returns the article's alternative-unit conversion factor, or 1 whenever no conversion
      /// applies. That happens when the article number is empty, the conversion setting is off, or
      /// the article is not in ArtstDict. It also happens when the article has no alternative unit
      /// or a factor below 1, or when the caller's unit already equals the alternative unit
      /// (compared case-insensitively). Example: factor 12 with alternative unit "KAR" returns 12
      /// for xMeinheit null or "STK", and 1 for "kar".
      /// </summary>
      public static decimal GetUmrechfaktAltMengeneinheit(string xArtnr, string xMeinheit = null)
      {
         if (String.IsNullOrEmpty(xArtnr) || !Settings.SettingsHelper.ExtSetting.AlternativeMengeneinheitUmrechnen)
            return 1;
         if (!ArtstDict.TryGetValue(xArtnr, out ubBoArtikel artikelItem))
            return 1;
         if (String.IsNullOrEmpty(artikelItem.Alt_meinheit) || artikelItem.Alt_umrechfakt < 1)
            return 1;
         if (!String.IsNullOrEmpty(xMeinheit) && (artikelItem.Alt_meinheit.ToLower() == xMeinheit.ToLower()))
            return 1;

         return artikelItem.Alt_umrechfakt;

      }
      /// <summary>
      /// Copies capacities from staff shift calendars into cost-centre calendar positions. Only
      /// cost centres with a planning horizon above zero are handled, and only the one matching
      /// xKostst when it is given.
      /// </summary>
      public static void SetSchichtplanungsKapazitaet2Kalender(ubBoKostst xKostst = null)
      {
         var koststen = KostenstellenList;
         if (xKostst != null)
            koststen = koststen.FindAll(xF => xF.KoststID == xKostst.KoststID);
         foreach (var kostst in koststen.FindAll(x => x.Schichtplanungszeithorizont > 0))
         {
            var startDate = DateTime.Now.Date;
            // The end is the start of the week that lies the horizon's number of weeks ahead.
            // Example: horizon 2 on a Wednesday (DayOfWeek 3) gives now + 14 days - 3 days, which
            // is the Sunday eleven days later, truncated to midnight.
            var endDate = DateTime.Now.AddDays(kostst.Schichtplanungszeithorizont * 7).AddDays(0 - (int)DateTime.Now.DayOfWeek).Date;
            // Only positions that both begin and end inside the window, compared by date, are
            // changed.
            foreach (var kalenderPosition in kostst.KalenderItem.KalenderPos.FindAll(xF => xF.Beginn.Date >= startDate && xF.Ende.Date <= endDate))
            {
               // Positions without a shift, or with a shift that runs unmanned, keep their
               // capacity untouched.
               if (kalenderPosition.Schicht == null || kalenderPosition.Schicht.Mannlos)
                  continue;
               // With no person assigned in either slot, the position is closed by setting its
               // capacity to zero.
               if (kalenderPosition.Person1 == 0 && kalenderPosition.Person2 == 0)
               {
                  kalenderPosition.Kapazitaet = 0;
                  continue;
               }

               // Only Person1 is looked up; a position with just Person2 set finds no person and
               // is skipped at the null check below.
               var person = PersonalList.FirstOrDefault(xF => xF.Persnr == kalenderPosition.Person1);
               // Matches the person's own calendar entry for the same day and the same shift
               // number; without a match the cost-centre position is left as it is.
               var plankpos = person?.Kalender?.KalenderPos?.FirstOrDefault(xF =>
                    xF.Beginn.Date == kalenderPosition.Beginn.Date && xF.Schicht.Schichtnr == kalenderPosition.Schicht.Schichtnr);
               if (plankpos == null)
                  continue;
               // A person scheduled with zero hours for that shift makes the machine position zero
               // as well, regardless of the setting checked below.
               if (plankpos.Kapazitaet == 0)
               {
                  kalenderPosition.Kapazitaet = 0;
                  continue;
               }

               // An existing non-zero capacity is only overwritten when
               // PersonalKapazitaetSchichtplanerVerwenden is on; otherwise only empty positions
               // take the person's value.
               if (kalenderPosition.Kapazitaet != 0 &&
                   !Settings.SettingsHelper.ExtSetting
                       .PersonalKapazitaetSchichtplanerVerwenden)
                  continue;
               if (plankpos.Kapazitaet > 0)
                  kalenderPosition.Kapazitaet = plankpos.Kapazitaet;
            }

         }
      }

      /// <summary>
      /// Loads all data and brings running operations into a consistent schedule;
      /// xProgressIndicator may be null. Order matters: defaults must be set before loading, and
      /// order/operation links must exist before scheduling, which in turn must precede the status
      /// resets.
      /// </summary>
      public static void LoadData2DataStore(IProgress<string> xProgressIndicator)
      {
         var startTime = DateTime.Now;

         // Fills in missing scheduling and time-distance options so the later scheduling calls see
         // at least one option set.
         SetDefaultSettings();

         if (Settings.SettingsHelper.MainSetting.MajestyDotNetAktiv)
            MajestyDotNetDataStoreManager.LoadData2DataStoreByMajestyDotNet(xProgressIndicator);
         else
            MajestyVFPDataStoreManager.LoadData2DataStoreByMajestyVFP(xProgressIndicator);

         // Each order's operation list is cleared before it is rebuilt, so repeated loads do not
         // duplicate entries.
         foreach (var betaufItem in BetaufList)
            betaufItem.ArbgangListe.Clear();
         // Sorting by Arbposnr first means every order's ArbgangListe ends up in position order.
         foreach (var arbeitsgangItem in ArbeitsgangList.OrderBy(xF => xF.Arbposnr))
            arbeitsgangItem.BetaufItem.ArbgangListe.Add(arbeitsgangItem);
         xProgressIndicator?.Report(TextRessource.ArbeitsgaengeWerdenTerminiert);


         // IDs of operations already scheduled in this run; the main loop below skips them so that
         // operations pushed behind another one are not scheduled a second time.
         var terminierteKapplanungsPools = new List<Guid>();
         //Kapazitätsplanungspools neu terminieren
         foreach (var koststItem in KostenstellenList.FindAll(xF => xF.Palettenwechselsystem))
         {
            var arbgangList = ArbeitsgangList.FindAll(xF => xF.KoststItem.KoststID == koststItem.KoststID &&
                                                            xF.Zustand != ubEnumArbgangZustand.FertigenBeendet &&
                                                            xF.istIstArbgang());
            // A pallet-change cost centre without unfinished running steps has nothing
            // to schedule.
            if (arbgangList.Count < 1)
               continue;
            // Start for the next operation in the pool; MinValue means the first operation keeps
            // its own start.
            DateTime poolTerminierung = DateTime.MinValue;
            // Producing operations go first, then interrupted ones, then the rest, so the pool is
            // chained behind the work already on the machine. Each operation starts where the
            // previous one ended.
            foreach (var arbeitsgangItem in arbgangList.OrderByDescending(xF => xF.Zustand == ubEnumArbgangZustand.Produzieren)
                  .ThenByDescending(xF => xF.Zustand == ubEnumArbgangZustand.ProduzierenUnterbrochen))
            {
               // The state is saved before scheduling and written back afterwards, so that
               // scheduling does not leave a changed state on the operation.
               var arbeitsgangZustand = arbeitsgangItem.Zustand;
               if (poolTerminierung != DateTime.MinValue)
               {
                  arbeitsgangItem.StartTermin = poolTerminierung;
                  arbeitsgangItem.AktuellerStartTermin = poolTerminierung;
                  arbeitsgangItem.InitStartTermin = poolTerminierung;
               }
               var terminManager = new TerminierungsManagerLeitstand(arbeitsgangItem);
               terminManager.TerminierungsArt = ubEnumTerminierungsart.Vorwaerts;
               terminManager.AnschlussVariante.Anschluss = false;
               terminManager.StartTerminierung(true, false);
               arbeitsgangItem.Zustand = arbeitsgangZustand;
               poolTerminierung = arbeitsgangItem.EndeTermin;
            }
         }

         // Takes every unfinished operation that is running or stopped, earliest start first, so
         // that later operations are pushed behind earlier ones and not the other way round.
         foreach (var arbeitsgangItem in ArbeitsgangList
            .FindAll(xF => (xF.istIstArbgang() || xF.Zustand == ubEnumArbgangZustand.ArbeitsgangGestoppt) && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet)
            .OrderBy(xF => xF.StartTermin))
         {
            if (terminierteKapplanungsPools.Contains(arbeitsgangItem.ID))
               continue;
            // Pallet-change cost centres were already chained in the loop above.
            if (arbeitsgangItem.KoststItem.Palettenwechselsystem)
               continue;

            var arbeitsgangZustand = arbeitsgangItem.Zustand;
            var terminManager = new TerminierungsManagerLeitstand(arbeitsgangItem);
            terminManager.TerminierungsArt = ubEnumTerminierungsart.Vorwaerts;
            terminManager.AnschlussVariante.Anschluss = false;
            terminManager.StartTerminierung(true, false);
            terminierteKapplanungsPools.Add(arbeitsgangItem.ID);
            // Each scheduling failure for set times is reported as a message naming the operation
            // number and position.
            foreach (var item in terminManager.VorgabeZeitenFehler)
               MeldungsManager.AddMeldung(
                  $@"Bei Arbeitsgang {item.Item1} / Pos. {item.Item2} konnte keine gültige Durchlaufzeit berechnet werden. Bitte Vorgabezeiten (Rüstzeit, Stückzeit) sowie Mengen (Gutmenge, Restmenge) in Majesty prüfen." +
                  Environment.NewLine, null, ubEnumMeldungsArt.FehlerhafteVorgabezeiten);
            arbeitsgangItem.Zustand = arbeitsgangZustand;

            // Overlap resolution applies only to plain own-capacity cost centres: none with a
            // supplier, collective, external, group-planned, resource-type or parallel cost
            // centre. It also skips operations that are stopped, interrupted or resting.
            if (arbeitsgangItem.KoststItem.LieferantItem == null 
                && !arbeitsgangItem.KoststItem.IstSammelKostenstelle
                && !arbeitsgangItem.KoststItem.Extern
                && !arbeitsgangItem.KoststItem.Gruppenplanung
                && !arbeitsgangItem.KoststItem.Ressource
                && arbeitsgangItem.Zustand != ubEnumArbgangZustand.ArbeitsgangGestoppt
                && arbeitsgangItem.Zustand != ubEnumArbgangZustand.ProduzierenUnterbrochen
                && arbeitsgangItem.Zustand != ubEnumArbgangZustand.ProduzierenRuht
                && !arbeitsgangItem.KoststItem.ParalleleAbarbeitung
               )
            {
               // Finds other running operations on the same cost centre that are producing or
               // setting up and whose start or initial start lies between this operation's start
               // and end. Example: this operation runs from 08:00 to 12:00; another producing
               // operation starting at 10:00 is caught and moved to start at 12:00.
               var terminagList = ArbeitsgangList.FindAll(xF =>
                  (xF.KoststItem.KoststID == arbeitsgangItem.KoststItem.KoststID) &&
                  (xF.ID != arbeitsgangItem.ID) &&
                  xF.istIstArbgang() &&
                  (xF.Zustand != ubEnumArbgangZustand.FertigenBeendet) &&
                  (xF.Zustand.In(ubEnumArbgangZustand.Produzieren, ubEnumArbgangZustand.Ruesten)) &&
                  ((xF.StartTermin >= arbeitsgangItem.StartTermin ||
                    xF.InitStartTermin != DateTime.MinValue && xF.InitStartTermin >= arbeitsgangItem.StartTermin) &&
                   (xF.StartTermin <= arbeitsgangItem.EndeTermin ||
                    xF.InitStartTermin != DateTime.MinValue && xF.InitStartTermin <= arbeitsgangItem.EndeTermin)));
               var neueStartTermin = arbeitsgangItem.EndeTermin;
               // Caught operations are queued one after another: each starts at the previous end
               // and is marked as scheduled so the outer loop skips it.
               foreach (var terminagItem in terminagList)
               {
                  // An end of MinValue means no valid end was calculated, so no further operations
                  // are moved.
                  if (neueStartTermin == DateTime.MinValue)
                     break;
                  terminagItem.StartTermin = neueStartTermin;
                  terminagItem.InitStartTermin = neueStartTermin;
                  terminManager = new TerminierungsManagerLeitstand(terminagItem);
                  terminManager.TerminierungsArt = ubEnumTerminierungsart.Vorwaerts;
                  terminManager.AnschlussVariante.Anschluss = false;
                  terminManager.ConcurrentArbeitsgangTerminierung = true;
                  terminManager.StartTerminierung(true, false);
                  terminierteKapplanungsPools.Add(terminagItem.ID);
                  neueStartTermin = terminagItem.EndeTermin;
               }
            }
         }

         // Clears status marks and shift timestamps that the scheduling above may have set, so the
         // board starts with every operation in standard status.
         foreach (var arbeitsgangItem in ArbeitsgangList.FindAll(xF => xF.ArbeitsgangStatus != ubEnumArbgangStatus.Standard))
         {
            arbeitsgangItem.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
            arbeitsgangItem.RettArbeitsgangStatus = ubEnumArbgangStatus.Standard;
            arbeitsgangItem.ArbeitsgangVerschoben = DateTime.MinValue;
         }

         // Any unfinished operation that still ends before it starts is scheduled forward once
         // more to give it a valid time span.
         foreach (var arbeitsgangItem in
            ArbeitsgangList.FindAll(xF => xF.EndeTermin < xF.StartTermin && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet))
         {
            var terminManager = new TerminierungsManagerLeitstand(arbeitsgangItem);
            terminManager.TerminierungsArt = ubEnumTerminierungsart.Vorwaerts;
            terminManager.AnschlussVariante.Anschluss = false;
            terminManager.StartTerminierung(true, false);
            arbeitsgangItem.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
         }

         foreach (var arbeitsgangItem in Planungstellvertretermitglieder.FindAll(xF => xF.ArbeitsgangStatus != ubEnumArbgangStatus.Standard))
         {
            arbeitsgangItem.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
            arbeitsgangItem.RettArbeitsgangStatus = ubEnumArbgangStatus.Standard;
            arbeitsgangItem.ArbeitsgangVerschoben = DateTime.MinValue;
         }

         // Only when the permanent ledger setting is on; the parallel variant reads each order's
         // article ledger list concurrently instead of one order after another.
         if (Settings.SettingsHelper.ExtSetting.PermanentesSachkontoAktiv)
         {
            xProgressIndicator?.Report(TextRessource.SachkontenWerdenErstellt);

            if (!Settings.SettingsHelper.ExtSetting.PermanentesSachkontoParallelErstellen)
            {
               //Permanentes Sachkonto nach und nach erstellen
               foreach (var xBetauf in BetaufList)
               {
                  var sachkontoListe = xBetauf.ArtikelItem.Sachkonto.SachkontoListe;

               }
            }
            else
            {
               //Permanentes Sachkonto parallel erstellen
               Parallel.ForEach(BetaufList, xBetauf =>
               {
                  var sachkontoListe = xBetauf.ArtikelItem.Sachkonto.SachkontoListe;
               });
            }

         }

         // The fixing password and its time horizon come from company parameters; the horizon
         // defaults to "0" and is only stored when it parses as an integer.
         var fixiertPasswort = FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "PASSWORT", "FIXIERTPASSWORT");
         if (!String.IsNullOrEmpty(fixiertPasswort))
         {
            Settings.SettingsHelper.ExtSetting.FixiertPasswort = fixiertPasswort;
            if (Int32.TryParse(FirmParaManager.GetFirmParaWert2Ini("LEITSTAND", "ZEITHORIZONT", "FIXIERTPASSWORT", "0"),
                out var zeithorizont))
               Settings.SettingsHelper.ExtSetting.FixiertPasswortZeithorizont = zeithorizont;
         }

         DataLoadingTime = DateTime.Now - startTime;
      }

      /// <summary>
      /// Does nothing when the extended settings are missing. The scheduling options and the
      /// actual-adjustment options are each only defaulted when none of their six choices is set,
      /// so user choices are never overwritten.
      /// </summary>
      private static void SetDefaultSettings()
      {
         if (Settings.SettingsHelper.ExtSetting == null)
            return;
         if (!Settings.SettingsHelper.ExtSetting.TerminierOptionenNurDiesenAG &&
             !Settings.SettingsHelper.ExtSetting.TerminierOptionenAlleAnderenAG &&
             !Settings.SettingsHelper.ExtSetting.TerminierOptionenNurDieNachfolgendenAG &&
             !Settings.SettingsHelper.ExtSetting.TerminierOptionenNurDieVorherigenAG &&
             !Settings.SettingsHelper.ExtSetting.TerminierOptionenLinksNachfuellen &&
             !Settings.SettingsHelper.ExtSetting.TerminierOptionenPassiveAGMitschieben)
         {
            // Default scheduling option: this operation only, ignoring consistency within the work
            // plan.
            Settings.SettingsHelper.ExtSetting.TerminierOptionenNurDiesenAG = true;
            Settings.SettingsHelper.ExtSetting.TerminierOptionenKonistenzInnerhalbDesArbeitsplansNichtBeruecksichtigen = true;
         }
         if (!Settings.SettingsHelper.ExtSetting.IstanpassungOptionenNurDiesenAG &&
             !Settings.SettingsHelper.ExtSetting.IstanpassungOptionenAlleAnderenAG &&
             !Settings.SettingsHelper.ExtSetting.IstanpassungOptionenNurDieNachfolgendenAG &&
             !Settings.SettingsHelper.ExtSetting.IstanpassungOptionenNurDieVorherigenAG &&
             !Settings.SettingsHelper.ExtSetting.IstanpassungOptionenLinksNachfuellen &&
             !Settings.SettingsHelper.ExtSetting.IstanpassungOptionenPassiveAGMitschieben)
         {
            // Default actual-adjustment option: following operations only, keeping fixings in
            // place.
            Settings.SettingsHelper.ExtSetting.IstanpassungOptionenNurDieNachfolgendenAG = true;
            Settings.SettingsHelper.ExtSetting.IstanpassungFixierungNichtAufheben = true;
         }

         // The single TimeDistance value is copied into the day, week, month and year distances
         // only if it is positive and all four are still zero. Example: TimeDistance 5 with all
         // four at 0 sets each to 5; if any one is already set, nothing changes.
         if (Settings.SettingsHelper.IntSetting == null ||
             Settings.SettingsHelper.IntSetting.TimeDistance <= 0 ||
             Settings.SettingsHelper.IntSetting.TimeDistanceTag != 0 ||
             Settings.SettingsHelper.IntSetting.TimeDistanceWoche != 0 ||
             Settings.SettingsHelper.IntSetting.TimeDistanceMonat != 0 ||
             Settings.SettingsHelper.IntSetting.TimeDistanceJahr != 0)
            return;
         Settings.SettingsHelper.IntSetting.TimeDistanceTag = Settings.SettingsHelper.IntSetting.TimeDistance;
         Settings.SettingsHelper.IntSetting.TimeDistanceWoche = Settings.SettingsHelper.IntSetting.TimeDistance;
         Settings.SettingsHelper.IntSetting.TimeDistanceMonat = Settings.SettingsHelper.IntSetting.TimeDistance;
         Settings.SettingsHelper.IntSetting.TimeDistanceJahr = Settings.SettingsHelper.IntSetting.TimeDistance;
      }

      /// <summary>
      /// Builds dispatch operations from order positions that have dispatch log entries, for all
      /// positions or only for xAufpo's order and position. It needs a data handler version of at
      /// least 36.3; otherwise, or with no version, an empty list is returned.
      /// </summary>
      public static List<ubBoArbeitsgang> CreateBdeVersandArbeitsplan(ubBoAufpo xAufpo = null)
      {
         if (MajestyVfp.VfpDataHandler.MajestyVersion == null ||
             (MajestyVfp.VfpDataHandler.MajestyVersion.FileMajorPart < 36 ||
              (MajestyVfp.VfpDataHandler.MajestyVersion.FileMajorPart == 36 &&
               MajestyVfp.VfpDataHandler.MajestyVersion.FileMinorPart < 3)))
            return new List<ubBoArbeitsgang>();
         var returnValue = new List<ubBoArbeitsgang>();
         var bdeAufpoListe = AufpoList.FindAll(xF => xF.BdeVersandLogListe.Any());
         if (xAufpo != null)
            bdeAufpoListe = AufpoList.FindAll(xF =>
               xF.Aufnr == xAufpo.Aufnr && xF.Aufposnr == xAufpo.Aufposnr && xF.BdeVersandLogListe.Any());
         foreach (var aufpoItem in bdeAufpoListe)
         {
            // A new production order is created per position and appended to BetaufList. Its
            // number joins the order number with the position padded to four digits, e.g. order
            // 1234 position 5 gives 12340005.
            var betaufItem = new ubBoBetauf
            {
               ID = Guid.NewGuid(),
               Betaufnr = long.Parse($@"{aufpoItem.Aufnr}{aufpoItem.Aufposnr.ToString().PadLeft(4, '0')}"),
               ArtikelItem = aufpoItem.ArtikelItem,
               Menge = double.Parse(Math.Round(aufpoItem.Menge, 0).ToString(CultureInfo.InvariantCulture)),
               Restmenge = double.Parse(Math.Round(aufpoItem.Restmenge).ToString(CultureInfo.InvariantCulture)),
               BetaufKommListe = new List<ubBoBetaufKomm>()
            };
            var betaufKommItem = new ubBoBetaufKomm(betaufItem.Betaufnr) { Auftrag = aufpoItem };
            betaufItem.BetaufKommListe = new List<ubBoBetaufKomm> { betaufKommItem };
            BetaufList.Add(betaufItem);
            // Operation positions run 10, 20, 30 and so on per order; log entries without a
            // matching template are skipped without using up a number.
            var arbeitsgangNr = 10;
            foreach (var bdeVersandArbeitsgang in aufpoItem.BdeVersandLogListe)
            {
               var arbeitsgangItem = BdeVersandArbeitsgangList.FirstOrDefault(xF => xF.ArbgangNr == bdeVersandArbeitsgang.Arbgangnr);
               if (arbeitsgangItem == null)
                  continue;
               var bdeVersandArbeitsgangList = new ubBoArbeitsgang
               {
                  ID = Guid.NewGuid(),
                  BetaufItem = betaufItem,
                  Arbposnr = arbeitsgangNr,
                  ArbgangNr = bdeVersandArbeitsgang.Arbgangnr,
                  ArbBezeich1 = arbeitsgangItem.ArbBezeich1,
                  Stueckzeit = arbeitsgangItem.Stueckzeit,
                  Stzeitpro = arbeitsgangItem.Stzeitpro,
                  KoststItem = bdeVersandArbeitsgang.KoststItem,
                  Menge = betaufItem.Menge,
                  Restmenge = betaufItem.Menge,
                  Maschplan = true,
                  Versandarbeitsgang = true,
                  VersandarbeitsgangID = bdeVersandArbeitsgang.ID
               };
               // A target end of MinValue or in the year 1899 counts as not set, so the times are
               // derived from the position's dates instead.
               if (bdeVersandArbeitsgang.Sollende == DateTime.MinValue || bdeVersandArbeitsgang.Sollende.Year == 1899)
               {
                  // A delivery date today or later puts the operation in the last hour of that day
                  // (23:00 to 24:00 after the 23-hour offset). A set shipping date is checked
                  // afterwards and takes precedence.
                  if (aufpoItem.LieferDatum != DateTime.MinValue && aufpoItem.LieferDatum >= DateTime.Now)
                  {
                     bdeVersandArbeitsgangList.EndeTermin = aufpoItem.LieferDatum.AddHours(23);
                     bdeVersandArbeitsgangList.StartTermin = bdeVersandArbeitsgangList.EndeTermin.AddHours(-1);
                  }
                  if (aufpoItem.Versanddatum != DateTime.MinValue)
                  {
                     bdeVersandArbeitsgangList.EndeTermin = aufpoItem.Versanddatum.AddHours(23);
                     bdeVersandArbeitsgangList.StartTermin = bdeVersandArbeitsgangList.EndeTermin.AddHours(-1);
                  }

                  // Without any usable date the operation runs from now for one hour.
                  if (bdeVersandArbeitsgangList.StartTermin == DateTime.MinValue)
                  {
                     bdeVersandArbeitsgangList.StartTermin = DateTime.Now;
                     bdeVersandArbeitsgangList.EndeTermin = bdeVersandArbeitsgangList.StartTermin.AddHours(1);
                  }

                  var terminManager = new TerminierungsManagerLeitstand(bdeVersandArbeitsgangList);
                  terminManager.TerminierungsArt = ubEnumTerminierungsart.Vorwaerts;
                  terminManager.AnschlussVariante.Anschluss = false;
                  terminManager.StartTerminierung(true, false);
               }
               else
               {
                  // With a stored target end, the logged start, end, state, release and priority
                  // are taken over. The operation is only rescheduled forward when it is
                  // producing.
                  bdeVersandArbeitsgangList.StartTermin = bdeVersandArbeitsgang.Sollstart;
                  bdeVersandArbeitsgangList.EndeTermin = bdeVersandArbeitsgang.Sollende;
                  bdeVersandArbeitsgangList.Zustand = bdeVersandArbeitsgang.Zustand;
                  if (bdeVersandArbeitsgangList.Zustand == ubEnumArbgangZustand.Produzieren)
                  {
                     var terminManager = new TerminierungsManagerLeitstand(bdeVersandArbeitsgangList);
                     terminManager.TerminierungsArt = ubEnumTerminierungsart.Vorwaerts;
                     terminManager.AnschlussVariante.Anschluss = false;
                     terminManager.StartTerminierung(true, false);
                  }
                  bdeVersandArbeitsgangList.Freigegeben = bdeVersandArbeitsgang.Freigabe;
                  bdeVersandArbeitsgangList.Prioritaet = bdeVersandArbeitsgang.Prioritaet;
                  if (bdeVersandArbeitsgang.KoststItem != null && bdeVersandArbeitsgang.KoststItem.KoststID != bdeVersandArbeitsgangList.KoststItem.KoststID)
                     bdeVersandArbeitsgangList.KoststItem = bdeVersandArbeitsgang.KoststItem;
                  bdeVersandArbeitsgangList.ArbeitsgangStatus = ubEnumArbgangStatus.Standard;
               }

               returnValue.Add(bdeVersandArbeitsgangList);
               arbeitsgangNr += 10;
            }
         }
         // Marks the order's stock status from the first commission entry. For complete-delivery
         // orders it is set only when no position of the same order has more remaining quantity
         // than is stocked; otherwise it is set when this position's remaining quantity is covered
         // by stock.
         foreach (var arbeitsgangItem in returnValue)
         {
            if (arbeitsgangItem.BetaufItem.BetaufKommListe.Any())
               {
               var auftrag = arbeitsgangItem.BetaufItem.BetaufKommListe.ElementAt(0);
               if (auftrag.Auftrag.AuftragNurKomplettLieferung)
               {
                  if (AufpoList.FirstOrDefault(xF => xF.Aufnr == auftrag.Auftrag.Aufnr && xF.Restmenge > xF.Ablager) == null)
                     arbeitsgangItem.BetaufItem.Status_LG = true;
               }
               else
               {
                  if (auftrag.Auftrag.Restmenge <= auftrag.Auftrag.Ablager)
                     arbeitsgangItem.BetaufItem.Status_LG = true;
               }
            }

         }

         return returnValue;
      }

      /// <summary>
      /// Kostenstellengruppen, welche "Unterkostenstellen" besitzen, besitzen Poolkostenstellen.
      /// An jeder Poolkostenstelle muss ein Kalender hinterlegt werden, welcher die Summe aller Unterkostenstellen
      /// Kapazitäten zusammenfasst
      /// </summary>
      public static void SetPoolKalender()
      {
         // With a day-based horizon the window runs from ten days ago to the configured number of
         // days ahead. Otherwise it runs from now for that many months, reusing the same setting
         // value.
         DateTime startDate = DateTime.Now.Date.AddDays(-10);
         DateTime endDate = DateTime.Now.AddDays(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
         if (!Settings.SettingsHelper.ExtSetting.ZeitHorizontInTage)
         {
            startDate = DateTime.Now;
            endDate = DateTime.Now.AddMonths(Settings.SettingsHelper.ExtSetting.ZeitHorizontMonateZukunft);
         }

         // Pool cost centres are group-planned representatives; their children are cost centres
         // whose group ID equals the pool's cost-centre ID, excluding the pool itself.
         foreach (var poolKoststItem in KostenstellenList.FindAll(xF => xF.Gruppenplanung && xF.IstKostengruppenStellvertreter))
         {
            var childKoststItems = KostenstellenList.FindAll(xF => xF.KostgruItem.KostgruID == poolKoststItem.KoststID && xF.KoststID != poolKoststItem.KoststID);

            if (childKoststItems.Any())
            {
               // A pool without children keeps its existing calendar; one with children gets a new
               // calendar named after its ID with "_POOL" appended.
               string sKalenderName = poolKoststItem.KoststID + "_POOL";

               var kalender = new BOTerminierungKalender()
               {
                  ID = Guid.NewGuid(),
                  KalenderName = sKalenderName,
                  KalenderPos = new List<BOTerminierungKalenderPositionen>()
               };

               DateTime currentDate = startDate;
               while (currentDate <= endDate)
               {
                  var currentDateLocal = currentDate.Date;
                  // Collects every child calendar position that begins on the current day; days
                  // without any are left out of the pool calendar.
                  var kalenderPositionen = childKoststItems
                     .SelectMany(xF => xF.KalenderItem.KalenderPos)
                     .Where(pos => pos.Beginn.Date == currentDateLocal)
                     .ToList();

                  if (!kalenderPositionen.Any())
                  {
                     currentDate = currentDate.AddDays(1);
                     continue;
                  }

                  // Per day, the pool position starts at the earliest child start, lasts as many
                  // hours as the largest child capacity, and holds the sum of all child
                  // capacities. Example: children with 8 hours from 06:00 and 6 hours from 07:00
                  // give 06:00 to 14:00 with capacity 14.
                  DateTime beginn = kalenderPositionen.Select(pos => pos.Beginn).DefaultIfEmpty(currentDateLocal).Min();
                  double stunden = kalenderPositionen.Select(pos => pos.Kapazitaet).DefaultIfEmpty(0).Max();
                  double kapazitaet = kalenderPositionen.Sum(pos => pos.Kapazitaet);

                  var kalenderPosition = new BOTerminierungKalenderPositionen()
                  {
                     ID = Guid.NewGuid(),
                     Beginn = beginn,
                     Kapazitaet = kapazitaet,
                     Ende = beginn.AddHours(stunden),
                     AnzahlRessourcen = 1,
                     Tag = currentDate.Day.ToString()
                  };

                  kalender.KalenderPos.Add(kalenderPosition);
                  currentDate = currentDate.AddDays(1);
               }

               // The new calendar replaces the pool's calendar and is also added to KalenderList.
               poolKoststItem.KalenderItem = kalender;
               KalenderList.Add(kalender);
            }
         }
      }
   }
}
