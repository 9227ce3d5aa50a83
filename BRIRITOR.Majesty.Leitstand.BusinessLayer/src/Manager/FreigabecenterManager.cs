/*
 * Decides, for each open operation in the shared ArbeitsgangList, whether and why it may be
 * released, and pairs it with a release-reason enum value and that value's description text.
 * Operations that are finished, producing, interrupted or in setup are skipped, and so are those
 * whose order has child orders in its connected structure. For the rest, the first matching
 * condition in a chain picks the reason, mostly from the state of the predecessor operation, and
 * some candidates get no reason at all. On request, released operations that got no reason are
 * added as wrong releases, and the result is sorted by KoststID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.DataLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
   public static class FreigabecenterManager
   {
      /// <summary>
      /// Lädt die zur Verfügung stehenden Arbeitsgänge
      /// </summary>
      public static List<Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>> LoadFreigabeArbeitsgangListe(Boolean xWithFehlerhafteFreigaben)
      {
         var tmpFreigabeGrundListe = new List<Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>>();

         // Sorting by KoststID here only sets the insertion order. The final sort decides the
         // returned order, and because OrderBy is stable this order only settles ties that remain
         // there.
         foreach (var tmpArbeitsgang in DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.Zustand != ubEnumArbgangZustand.Produzieren && xF.Zustand != ubEnumArbgangZustand.ProduzierenUnterbrochen && xF.Zustand != ubEnumArbgangZustand.Ruesten).OrderBy(xF => xF.KoststItem.KoststID))
         {
            // Only operations whose order has no child orders in its connected structure go
            // through the reason chain; any other is skipped entirely.
            if (tmpArbeitsgang.BetaufItem.StrukturItemConnected.ChildrenBetaufs.Any() == false)
            {
               // The branches are tried in order and only the first match adds an entry, so
               // reordering them changes which reason an operation gets.
               if (tmpArbeitsgang.VorAfoItem != null && tmpArbeitsgang.VorAfoItem.Zustand == ubEnumArbgangZustand.FertigenBeendet)
               {
                  // True when any lower position of the same order is still unfinished. Example:
                  // positions 10, 20 and 30, current 30, predecessor 20 finished and 10 open gives
                  // true, so the "further open predecessors" reason is used instead of
                  // VorAfoErledigt.
                  Boolean tmpRestErledigt = tmpArbeitsgang.BetaufItem.ArbgangListe.FirstOrDefault(xF =>
                                                                                                   xF.Arbposnr < tmpArbeitsgang.Arbposnr &&
                                                                                                   xF.Zustand != ubEnumArbgangZustand.FertigenBeendet) != null;

                  tmpFreigabeGrundListe.Add(!tmpRestErledigt
                     ? new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.VorAfoErledigt, ubEnumFreigabeGrund.VorAfoErledigt.GetEnumDescription())
                     : new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.UnmittelbarerVorAfoErledigtAberWeitereOffenesVorAfos, ubEnumFreigabeGrund.UnmittelbarerVorAfoErledigtAberWeitereOffenesVorAfos.GetEnumDescription()));
               }

               else if (tmpArbeitsgang.VorAfoItem != null && tmpArbeitsgang.VorAfoItem.Zustand.In(ubEnumArbgangZustand.Produzieren, ubEnumArbgangZustand.ProduzierenUnterbrochen))
               {
                  // Reached when the predecessor is producing or interrupted rather than finished.
                  tmpFreigabeGrundListe.Add(new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.VorAfoLaeuft, ubEnumFreigabeGrund.VorAfoLaeuft.GetEnumDescription()));
               }

               else if (tmpArbeitsgang.VorAfoItem != null && tmpArbeitsgang.VorAfoItem.Zustand == ubEnumArbgangZustand.RuestenBeendet)
               {
                  // The predecessor has finished setup but has not started producing.
                  tmpFreigabeGrundListe.Add(new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.VorAfoRuestenBeendet, ubEnumFreigabeGrund.VorAfoRuestenBeendet.GetEnumDescription()));
               }

               else if (tmpArbeitsgang.VorAfoItem != null && tmpArbeitsgang.VorAfoItem.Zustand == ubEnumArbgangZustand.Ruesten)
               {
                  // The predecessor is still in setup.
                  tmpFreigabeGrundListe.Add(new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.VorAfoRuestenLaeuft, ubEnumFreigabeGrund.VorAfoRuestenLaeuft.GetEnumDescription()));
               }

               else if (tmpArbeitsgang.VorAfoItem == null && tmpArbeitsgang.BetaufItem.ZugeordneteChildBetriebsauftraege.Any() == true && tmpArbeitsgang.BetaufItem.KommissionierungsInfoItem.ChildsFertig == ChildZustand.ChildsFertig)
               {
                  // Reached only by a first operation with no predecessor whose order has assigned
                  // child orders that the picking info reports as all done.
                  tmpFreigabeGrundListe.Add(new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.ErsterArbeitgangUndAlleUnterbaugruppenErledigt, ubEnumFreigabeGrund.ErsterArbeitgangUndAlleUnterbaugruppenErledigt.GetEnumDescription()));
               }

               else if (tmpArbeitsgang.VorAfoItem == null && tmpArbeitsgang.BetaufItem.Status_LG == true)
               {
                  // This is checked before the no-child-orders branch, so a first operation with
                  // Status_LG set gets this reason even when its order has no child orders.
                  tmpFreigabeGrundListe.Add(new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.ErsterArbeitsgangMateriallagerUmgebucht, ubEnumFreigabeGrund.ErsterArbeitsgangMateriallagerUmgebucht.GetEnumDescription()));
               }

               else if (tmpArbeitsgang.VorAfoItem == null && tmpArbeitsgang.BetaufItem.ZugeordneteChildBetriebsauftraege.Any() == false)
               {
                  // A first operation of an order without assigned child orders, where neither
                  // earlier first-operation branch matched.
                  tmpFreigabeGrundListe.Add(new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.ErsterArbeitsgangKeineUnterbaugruppen, ubEnumFreigabeGrund.ErsterArbeitsgangKeineUnterbaugruppen.GetEnumDescription()));
               }

               else if (tmpArbeitsgang.AktiverGeplanterVorarbeitsgang == null)
               {
                  // Reached when the predecessor is in some other state, or when a first operation
                  // has unfinished child orders and no Status_LG; a missing
                  // AktiverGeplanterVorarbeitsgang then calls for a material check.
                  tmpFreigabeGrundListe.Add(new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.ErsterAktiverArbeitsgangMaterialPruefen, ubEnumFreigabeGrund.ErsterAktiverArbeitsgangMaterialPruefen.GetEnumDescription()));
               }

               else if (tmpArbeitsgang.VorAfoItem != null && tmpArbeitsgang.VorAfoItem.Freigegeben && tmpArbeitsgang.VorAfoItem.KoststItem.KoststID == tmpArbeitsgang.KoststItem.KoststID)
               {
                  // A released predecessor on the same KoststID lets this operation follow it
                  // directly.
                  tmpFreigabeGrundListe.Add(new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.VorAfoFreigegebenSelbeMaschine, ubEnumFreigabeGrund.VorAfoFreigegebenSelbeMaschine.GetEnumDescription()));
               }

               else
               {
                  // Searching in descending Arbposnr and taking the first match yields the nearest
                  // earlier unfinished operation whose KoststItem has FreieLueckenSuchen set. With
                  // positions 10, 20 and 30 and current 40, position 30 is checked first.
                  var tmpVorhergehenderAfo = tmpArbeitsgang.ArbeitsgangListe.OrderByDescending(xF => xF.Arbposnr).FirstOrDefault(xF => xF.Arbposnr < tmpArbeitsgang.Arbposnr && xF.KoststItem.FreieLueckenSuchen &&
                                                                                                                                             xF.Zustand != ubEnumArbgangZustand.FertigenBeendet);

                  // Only a released nearest match counts; if no such operation exists or it is
                  // unreleased, the setting-dependent branches below decide.
                  if (tmpVorhergehenderAfo != null && tmpVorhergehenderAfo.Freigegeben)
                  {
                     tmpFreigabeGrundListe.Add(new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.VorAfoFreigegeben, ubEnumFreigabeGrund.VorAfoFreigegeben.GetEnumDescription()));
                  }

                  else
                  {
                     // Only a first operation with child orders not all done and without Status_LG
                     // can reach this point with no predecessor. The PermanentesSachkontoAktiv
                     // setting picks the branch, and when neither branch matches no entry is
                     // added.
                     if (tmpArbeitsgang.VorAfoItem == null && SettingsHelper.ExtSetting.PermanentesSachkontoAktiv == false && tmpArbeitsgang.BetaufItem.StrukturItemConnected.ChildrenBetaufs.Any() == false)
                     {
                        tmpFreigabeGrundListe.Add(new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.ErsterArbeitsgangKeineUnterbaugruppen, ubEnumFreigabeGrund.ErsterArbeitsgangKeineUnterbaugruppen.GetEnumDescription()));
                     }

                     else if (tmpArbeitsgang.VorAfoItem == null && SettingsHelper.ExtSetting.PermanentesSachkontoAktiv && tmpArbeitsgang.BetaufItem.StrukturItemConnected.ChildrenBetaufs.Any() == false && ArtikelStammStrukturEinkaufartikel(tmpArbeitsgang.BetaufItem.ArtikelItem) == true && tmpArbeitsgang.BetaufItem.SachkontoMachbar == true)
                     {
                        // With PermanentesSachkontoAktiv set, the order's article must pass the
                        // structure check in the helper and the order must have SachkontoMachbar
                        // set.
                        tmpFreigabeGrundListe.Add(new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgang, ubEnumFreigabeGrund.ErsterArbeitsgangMaterialVerfuegbar, ubEnumFreigabeGrund.ErsterArbeitsgangMaterialVerfuegbar.GetEnumDescription()));
                     }
                  }
               }
            }
         }

         // This second pass reports released operations in the same allowed states that the first
         // pass gave no reason, for example because their order has child orders or no branch
         // matched.
         if (xWithFehlerhafteFreigaben)
         {
            foreach (var tmpArbeitsgangFreigegeben in DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Freigegeben && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet && xF.Zustand != ubEnumArbgangZustand.Produzieren && xF.Zustand != ubEnumArbgangZustand.ProduzierenUnterbrochen && xF.Zustand != ubEnumArbgangZustand.Ruesten).OrderBy(xF => xF.KoststItem.KoststID))
            {
               // Matching by ID keeps each operation in the result at most once.
               if (tmpFreigabeGrundListe.FirstOrDefault(xF => xF.Item1.ID == tmpArbeitsgangFreigegeben.ID) == null)
               {
                  // Flagged as FalscheFreigabe with its description text.
                  tmpFreigabeGrundListe.Add(new Tuple<ubBoArbeitsgang, ubEnumFreigabeGrund, string>(tmpArbeitsgangFreigegeben, ubEnumFreigabeGrund.FalscheFreigabe, ubEnumFreigabeGrund.FalscheFreigabe.GetEnumDescription()));
               }
            }
         }

         // Sorts by KoststID first, then released before unreleased because false sorts before
         // true, then by ascending Prioritaet, and last by the numeric value of the reason.
         return tmpFreigabeGrundListe.OrderBy(xF => xF.Item1.KoststItem.KoststID).ThenBy(xF => !xF.Item1.Freigegeben).ThenBy(xF => xF.Item1.Prioritaet).ThenBy(xF => (Int32)xF.Item2).ToList();
      }

      /// <summary>
      /// Returns true when every direct component of the article has no components of its own, so
      /// the structure is at most two levels deep. An article without components also yields true,
      /// because All is true on an empty sequence.
      /// </summary>
      private static Boolean ArtikelStammStrukturEinkaufartikel(ubBoArtikel xArtikel)
      {
         return xArtikel.StrukturItem.ChildrenArtikel.All(xStuecklistenArtikel => xStuecklistenArtikel.StrukturItem.ChildrenArtikel.Any() == false);
      }
   }
}
