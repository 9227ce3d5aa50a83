/*
 * Decides whether a production operation will miss the delivery dates of its customer orders or
 * its desired date, and marks the Gantt bars of its operation list with a configured colour and
 * hatch pattern. CheckLieferterminKonflikt walks the open commissions in delivery-date order and
 * writes the possible date and the "JA"/"NEIN" result onto each order. When configured, it first
 * gets a quantity-based end date from GetBaEndeDatumByKdMenge, which forward-schedules clones of
 * the machine-planned operations. Conflicts are handed to SetzeArbeitsgangSchraffuren; without a
 * conflict the delivery hatching is reset, keeping Sachkonto conflicts. GetLieferterminKonfliktArt
 * classifies the conflict from the stored end date alone.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;

using BRIRITOR.Definitions.TypeExtension;

using BRIRITOR.Majesty.Leitstand.BusinessLayer;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Terminierung;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.ubDbiObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
  /// <summary>
  /// Klasse zur Prüfung auf einen Kundenliefertermin-Konflikt.
  /// </summary>
  public static class CheckLieferterminKonfliktManager
  {
    /// <summary>
    /// Methode prüft den Arbeitsgang auf einen Kundenliefertermin-Konflikt und triggert die Schraffur.
    /// </summary>
    /// <param name="xArbeitsgang">Arbeitsgang</param>
    public static void CheckLieferterminKonflikt(ubBoArbeitsgang xArbeitsgang)
    {
      // Without a BetaufItem there is no end date and no commission list, so nothing is checked
      // and existing hatching is left as it is.
      if (xArbeitsgang?.BetaufItem == null)
      {
        return;
      }

      bool xKonflikt = false;

      // Date-only start value. It is used for every order unless the quantity-based calculation
      // replaces it, and afterwards for the desired-date check.
      DateTime xMoeglicherLiefertermin = xArbeitsgang.BetaufItem.EndeDat.Date;

      // Finished operations skip the order check but still go through the desired-date check and
      // the reset at the end.
      if (xArbeitsgang.Zustand != ubEnumArbgangZustand.FertigenBeendet)
      {
        if (xArbeitsgang.BetaufItem?.BetaufKommListeNichtBereitgestellte != null)
        {
          int xCount = 0;
          // Cumulative quantity: orders are served in delivery-date order, so an order can only
          // ship once it and all earlier matched orders are produced. Example: remaining
          // quantities 10, 20 and 5 are scheduled as 10, 30 and 35.
          decimal xRestmengeBisher = 0;
          foreach (ubBoBetaufKomm xaufKommission in xArbeitsgang.BetaufItem.BetaufKommListeNichtBereitgestellte.OrderBy(xF => xF.Auftrag.LieferDatum))
          {
            xCount++;
            // Aufpo kann nur gefunden werden, wenn
            // BetAufZu erstellt wurde (also gefertigt wird - setze Datum)
            // ODER
            // wenn der Terminobjekthandler initialisiert wurde und den Aufpo hinzugefügt hat
            if (DataStoreManager.AufpoList.FirstOrDefault(
              xF => xF.Aufnr == xaufKommission.Auftrag.Aufnr && xF.Aufposnr == xaufKommission.Auftrag.Aufposnr) != null)
            {
              if (SettingsHelper.ExtSetting.LiefermkonfliktAuftragsmengeVerwenden)
              {
                xRestmengeBisher += xaufKommission.Auftrag.Restmenge;

                // A MinValue result means no schedule was possible, and the previous date is kept:
                // the BA end date for the first order, otherwise the date found for an earlier
                // order.
                DateTime xAgEndeTermin = GetBaEndeDatumByKdMenge(xArbeitsgang, xRestmengeBisher);

                if (xAgEndeTermin != DateTime.MinValue)
                {
                  xMoeglicherLiefertermin = xAgEndeTermin.Date;
                }
              }

              // Written before the delivery-date test, so orders without a delivery date still
              // receive a possible date.
              xaufKommission.Auftrag.MoeglicherLiefertermin = xMoeglicherLiefertermin;
              // Vergleiche nur, wenn ein Lieferdatum bekannt ist
              if (xaufKommission.Auftrag.LieferDatum == DateTime.MinValue)
              {
                continue;
              }
              // Vergleiche Enddatum (Berechnung für die konkrete Menge des Auftrages)
              // mit dem Lieferdatum
              if (xMoeglicherLiefertermin <= xaufKommission.Auftrag.LieferDatum)
              {
                xaufKommission.Auftrag.LieferterminKonflikt = "NEIN";
              }
              else
              {
                // Remembers whether an earlier order already conflicted. The first conflicting
                // order always triggers hatching. Without the "all commissions" setting, the
                // second conflicting order is still marked "JA" and then the loop stops, so later
                // orders are not evaluated.
                bool xKonfliktBisher = xKonflikt;
                if (!xKonflikt)
                {
                  xKonflikt = true;
                }

                xaufKommission.Auftrag.LieferterminKonflikt = "JA";

                if (xKonfliktBisher 
                  && !SettingsHelper.ExtSetting.LieferkonfliktAuftragsmengeVerwendenAlleKommissionen)
                {
                  break;
                }

                // Prio2 when available stock exceeds this order's remaining quantity or the order
                // is a standard order, the same rule GetLieferterminKonfliktArt uses. With all
                // commissions evaluated, each later call overwrites the hatching with its own
                // priority.
                SetzeArbeitsgangSchraffuren(xArbeitsgang,  xArbeitsgang.BetaufItem.ArtikelItem.LagerItem.AktuellVerfuegbarerLagerBestand 
                  > xaufKommission.Auftrag.Restmenge || xaufKommission.Auftrag.Aufart == ubEnumAufart.StandardAuftrag);
              } 
            }
          }
        }
      }

      // The desired-date check runs only when no order conflict was found, the setting does not
      // switch it off and a desired date is set.
      if (!xKonflikt  // keine Überprüfung, wenn Liefertermin-Konflikt bereits vorhanden ist 
        && !SettingsHelper.ExtSetting.IgnoreBaWunschtermLiefertermKonflikt
        && xArbeitsgang.BetaufItem.Wunschtermin != DateTime.MinValue)
      {
        // Desired dates in the years 2099 and 9999 are not compared.
        if (!xArbeitsgang.BetaufItem.Wunschtermin.Year.In(2099, 9999))
        {
          // Überspringe Arbeitsgänge mit KD-Kommissionen,
          if (!SettingsHelper.ExtSetting.IgnoreBaWunschtermLiefertermKonfliktBeiKDKommissionen 
            || (xArbeitsgang.BetaufItem.BetaufKommListeNichtBereitgestellte != null 
            && !xArbeitsgang.BetaufItem.BetaufKommListeNichtBereitgestellte.Any()))
          {
            // Vergleiche Enddatum (Berechnung für die konkrete Menge des Auftrages)
            // mit dem Wunschtermin
            if (xArbeitsgang.BetaufItem != null 
              && xMoeglicherLiefertermin > xArbeitsgang.BetaufItem.Wunschtermin.Date)
            {
              xKonflikt = true;

              // Here Prio2 depends on the BA's own remaining quantity, converted to decimal for
              // the stock comparison.
              SetzeArbeitsgangSchraffuren(xArbeitsgang, 
                xArbeitsgang.BetaufItem.ArtikelItem.LagerItem.AktuellVerfuegbarerLagerBestand > Convert.ToDecimal(xArbeitsgang.BetaufItem.Restmenge));
            }
          }
        }
      }

      // Reached only without any conflict. With hatching disabled, nothing is reset either.
      if (xKonflikt
        || xArbeitsgang.BetaufItem == null
        || SettingsHelper.ExtSetting.SchraffurenDeaktiviert)
      {
        return;
      }

      // Resets every operation of the list. A Sachkonto conflict gets its own colour back, and any
      // other state becomes Normal.
      foreach (ubBoArbeitsgang xz in xArbeitsgang.ArbeitsgangListe)
      {
        ubDbiArbgang dbiAbgangItem = SchedGanttManager.GetDbiObject(xz.dbiRefArbgang);
        
        if (dbiAbgangItem != null)
        {
          if (dbiAbgangItem.ArbeitsgangKonflikte.In(
            ubEnumArbeitsgangKonflikte.LieferterminUndSachkontoKonflikt,
            ubEnumArbeitsgangKonflikte.Sachkontokonflikt))
          {
            Color xColor = ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.SachkontoKonfliktSchraffurFarbe);
            HatchStyle xHatchStyle = ubHatchStyleConverter.GetHatchStyleByName(SettingsHelper.ExtSetting.SachkontoKonfliktHatchStyle);

            // Colour and hatch are only assigned when they differ from the target values.
            if (dbiAbgangItem.BackgroundColorTo != xColor || dbiAbgangItem.HatchStyle != xHatchStyle)
            {
              dbiAbgangItem.BackgroundColorTo = xColor;
              dbiAbgangItem.HatchStyle = xHatchStyle;
            }

            dbiAbgangItem.ArbeitsgangKonflikte = ubEnumArbeitsgangKonflikte.Sachkontokonflikt; // löscht den LieferterminKonflikt :-(
          }
          else
          {
            // A Cross hatch is kept; every other hatch style is cleared.
            if (dbiAbgangItem.HatchStyle != HatchStyle.Cross)
            {
              dbiAbgangItem.HatchStyle = null;
            }

            dbiAbgangItem.ArbeitsgangKonflikte = ubEnumArbeitsgangKonflikte.Normal;
          }
        }
      }
    }

    /// <summary>
    /// Methode zur Ermittlung der Konfliktart.
    /// </summary>
    /// <param name="xRefArbeitsgang">Arbeitsgang</param>
    /// <returns>ubEnumArbeitsgangKonflikte</returns>
    public static ubEnumArbeitsgangKonflikte GetLieferterminKonfliktArt(ubBoArbeitsgang xRefArbeitsgang)
    {
      // Unlike the check above, this uses the stored BA end date without quantity-based
      // scheduling, compares dates on both sides and changes no hatching.
      if (xRefArbeitsgang?.BetaufItem?.BetaufKommListeNichtBereitgestellte == null)
      {
        return ubEnumArbeitsgangKonflikte.Normal;
      }

      // Finished steps (this includes split-off ones) never report a conflict, the same as above.
      if (xRefArbeitsgang.Zustand == ubEnumArbgangZustand.FertigenBeendet)
      {
        return ubEnumArbeitsgangKonflikte.Normal;
      }

      if (xRefArbeitsgang.BetaufItem.BetaufKommListeNichtBereitgestellte.Count <= 0)
      {
        return ubEnumArbeitsgangKonflikte.Normal;
      }

      // Example: EndeDat 15.03. 10:00 against delivery 14.03. is a conflict; against 15.03. it is
      // not. Orders without a delivery date never count.
      if (xRefArbeitsgang.BetaufItem.BetaufKommListeNichtBereitgestellte
        .FirstOrDefault(xF => xF.Auftrag.LieferDatum != DateTime.MinValue
          && xRefArbeitsgang.BetaufItem.EndeDat.Date > xF.Auftrag.LieferDatum.Date) == null)
      {
        return ubEnumArbeitsgangKonflikte.Normal;
      }

      // Takes the first conflicting commission in list order, which is not sorted by delivery date
      // here.
      ubBoBetaufKomm xBetaufKomm = xRefArbeitsgang.BetaufItem.BetaufKommListeNichtBereitgestellte
        .FirstOrDefault(xF => xF.Auftrag.LieferDatum != DateTime.MinValue
          && xRefArbeitsgang.BetaufItem.EndeDat.Date > xF.Auftrag.LieferDatum.Date);

      if (xBetaufKomm != null)
      {
        // Prio2 when stock exceeds the order's remaining quantity or it is a standard order;
        // otherwise it is a full delivery conflict.
        if (xRefArbeitsgang.BetaufItem.ArtikelItem.LagerItem.AktuellVerfuegbarerLagerBestand >
          xBetaufKomm.Auftrag.Restmenge || xBetaufKomm.Auftrag.Aufart == ubEnumAufart.StandardAuftrag)
        {
          return ubEnumArbeitsgangKonflikte.LieferterminkonfliktPrio2;
        }
      }

      return ubEnumArbeitsgangKonflikte.Lieferterminkonflikt;
    }

    #region Private Methoden

    /// <summary>
    /// Methode zur Berechnung des Enddatums eines Arbeitsgangs in Bezug auf die erfasste Menge
    /// </summary>
    /// <param name="xRefArbgang">Arbeitsgang</param>
    /// <param name="xRefMenge">Menge</param>
    /// <returns>DateTime</returns>
    private static DateTime GetBaEndeDatumByKdMenge(ubBoArbeitsgang xRefArbgang, decimal xRefMenge)
    { 
      // A default DateTime equals DateTime.MinValue, which the caller treats as "no result".
      // BetaufItem must be non-null further down; the caller checks this.
      DateTime xDate = new DateTime();

      if (xRefArbgang == null)
      {
        return xDate;
      }

      var xArbeitsgangList = new System.Collections.Generic.List<ubBoArbeitsgang>();

      // Only machine-planned steps that are not finished are used, in Arbposnr order, so each clone
      // can start after the one before it.
      foreach (ubBoArbeitsgang xz in xRefArbgang.BetaufItem.ArbgangListe.FindAll(xF =>
        xF.Maschplan && !(xF.Zustand == ubEnumArbgangZustand.FertigenBeendet)).OrderBy(xF => xF.Arbposnr))
      {
        // Each clone gets new IDs, is marked as not added to the graphic and loses its
        // SchedGanttManager handlers, so scheduling the clones is not reported as a change of
        // displayed operations.
        if (xz.Clone() is ubBoArbeitsgang xNewAg)
        {
          xNewAg.ID = Guid.NewGuid();
          xNewAg.dbiRefArbgang = Guid.NewGuid();

          xNewAg.DbiRefArbgangAddedToGraphic = false;
          xNewAg.EndDatumChangedEvent -= SchedGanttManager.ArbeitsgangEndDatumChangedEvent;
          xNewAg.APSFixiertChangedEvent -= SchedGanttManager.ArbeitsgangAPSFixiertChangedEvent;
          xNewAg.FixiertChangedEvent -= SchedGanttManager.ArbeitsgangFixiertChangedEvent;
          xNewAg.FreigegebenChangedEvent -= SchedGanttManager.ArbeitsgangFreigegebenChangedEvent;
          xNewAg.GestopptChangedEvent -= SchedGanttManager.ArbeitsgangGestopptChangedEvent;
          xNewAg.KoststChangedEvent -= SchedGanttManager.ArbeitsgangKoststChanged;
          xNewAg.StartDatumChangedEvent -= SchedGanttManager.ArbeitsgangStartDatumChangedEvent;
          xNewAg.BetaufItem.BAEndDatumChangedEvent -= SchedGanttManager.BetaufItemBaEndDatumChangedEvent;
          xNewAg.StatusAenderungEvent -= SchedGanttManager.ArbeitsgangStatusAenderungEvent;
          xNewAg.ZustandsAenderungEvent -= SchedGanttManager.ArbeitsgangZustandsAenderungEvent;

          // Each clone is planned for the cumulative order quantity, not for the BA quantity.
          xNewAg.Menge = Convert.ToDouble(xRefMenge);
          xNewAg.Restmenge = Convert.ToDouble(xRefMenge);

          xNewAg.ZustandsAenderungEvent -= SchedGanttManager.ArbeitsgangZustandsAenderungEvent;

          xArbeitsgangList.Add(xNewAg);
        }
      }

      // Keine Auswertung möglich
      if (xArbeitsgangList.Count == 0)
      {
        return xDate;
      }

      // Holds the previously scheduled clone, which sets the start of the next one.
      ubBoArbeitsgang xLastRooted = null;

      foreach (ubBoArbeitsgang xag in xArbeitsgangList)
      {
        // Overlap counts only when the setting is on and the clone has a positive factor.
        bool xUeberlappungBeruecksichtigen = SettingsHelper.ExtSetting.UeberlappungsfaktorBeruecksichtigen && xag.Ueberlappungsfaktor > 0;

        // Nachfolger baue hinter dem Vorgänger auf
        if (xLastRooted != null)
        {
          DateTime xPrevAgEndeTermin = xLastRooted.EndeTermin;

          // With overlap, the successor may start before the predecessor ends, and no lay or wait
          // time is added.
          if (xUeberlappungBeruecksichtigen && xag.Ueberlappungsfaktor > 0)
          {
            xPrevAgEndeTermin = xLastRooted.EndeTerminInklusiveUeberlappungsfaktor(xag.Ueberlappungsfaktor);
          }

          // Ohne Überlappungsfaktor, kein Überlappen der Termine, Liege- und Wartezeit berücksichtigen
          if (!xUeberlappungBeruecksichtigen)
          {
            // Without overlap, the predecessor's Liegezeit and the clone's Wartezeit are added
            // when the cost centre changes, or always if the setting says so. Example: end 10:00,
            // Liegezeit 1 h, Wartezeit 30 min gives a start at 11:30.
            if (xag.KoststItem.KoststID != xLastRooted.KoststItem.KoststID
              || SettingsHelper.ExtSetting.WarteLiegezeitInnerhalbSelbenMaschineBeruecksichtigen)
            {
              xPrevAgEndeTermin = xPrevAgEndeTermin.AddTicks(xLastRooted.Liegezeit.Ticks).AddTicks(xag.Wartezeit.Ticks);
            }
          }

          xag.StartTermin = xPrevAgEndeTermin;
        }

        // Vergangenheitstermin -> Start ist JETZT
        if (xag.StartTermin <= DateTime.Now)
        {
          xag.StartTermin = DateTime.Now;
        }

        // Forward scheduling for the quantity still missing. Example: cumulative 30 with 12 good
        // pieces already made schedules 18.
        TerminierungsManagerLeitstand xTermManager = new TerminierungsManagerLeitstand(xag)
        {
          TerminierungsArt = BRIRITOR.Majesty.Terminierung.Enums.ubEnumTerminierungsart.Vorwaerts,
          AnschlussVariante = { Anschluss = false },
          Restmenge = Convert.ToDouble(xRefMenge) - xag.Gutmenge,
        };

        xTermManager.StartTerminierung(blnAllgemeinSenden: true, blnAgPlanblattbildung: false);

        xLastRooted = xag;
      }

      // The latest end among all clones plus its Liegezeit is the result. Example: 20.03. 14:00
      // plus one day gives 21.03. 14:00, and the caller keeps only the date.
      ubBoArbeitsgang xNextAgNachLetztemFertigemAg = xArbeitsgangList.OrderByDescending(xF => xF.EndeTermin).ElementAt(0);

      xDate = xNextAgNachLetztemFertigemAg.EndeTermin.AddTicks(xNextAgNachLetztemFertigemAg.Liegezeit.Ticks);

      return xDate;
    }

    /// <summary>
    /// Methode zur Schraffurdarstellung des Arbeitsgang.
    /// </summary>
    /// <param name="xArbeitsgang">Arbeitsgang</param>
    /// <param name="xIsPrio2">Prio2 Flag</param>
    private static void SetzeArbeitsgangSchraffuren(ubBoArbeitsgang xArbeitsgang, bool xIsPrio2)
    {
      // With hatching disabled, neither colours nor conflict states change.
      if (SettingsHelper.ExtSetting.SchraffurenDeaktiviert)
      {
        return;
      }

      foreach (ubBoArbeitsgang xz in xArbeitsgang.ArbeitsgangListe)
      {
        ubDbiArbgang dbiAbgangItemToChange = SchedGanttManager.GetDbiObject(xz.dbiRefArbgang);

        // Stops at the first operation without a Gantt object; later operations in the list are
        // not hatched.
        if (dbiAbgangItemToChange == null)
        {
          return;
        }

        switch (dbiAbgangItemToChange.ArbeitsgangKonflikte)
        {
          // An existing Sachkonto conflict is combined with the delivery conflict and gets the
          // combined colour and hatch.
          case ubEnumArbeitsgangKonflikte.Sachkontokonflikt:
            Color xColorLiefertermin_Sachkonto_Konflikt = ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.LieferterminUndSachkontoKonfliktSchraffurFarbe);
            HatchStyle xHatchStyleLiefertermin_Sachkonto_Konflikt = ubHatchStyleConverter.GetHatchStyleByName(SettingsHelper.ExtSetting.LieferterminUndSachkontoKonfliktHatchStyle);

            if (dbiAbgangItemToChange.BackgroundColorTo != xColorLiefertermin_Sachkonto_Konflikt || dbiAbgangItemToChange.HatchStyle != xHatchStyleLiefertermin_Sachkonto_Konflikt)
            {
              dbiAbgangItemToChange.BackgroundColorTo = xColorLiefertermin_Sachkonto_Konflikt;
              dbiAbgangItemToChange.HatchStyle = xHatchStyleLiefertermin_Sachkonto_Konflikt;
            }

            dbiAbgangItemToChange.ArbeitsgangKonflikte = ubEnumArbeitsgangKonflikte.LieferterminUndSachkontoKonflikt;
            break;

          default:
            // Prio2 conflicts and full delivery conflicts have separate colours and hatch styles
            // in ExtSetting.
            if (xIsPrio2)
            {
              Color xColorPrio2 = ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.LieferterminKonfliktSchraffurFarbePrio2);
              HatchStyle xHatchStylePrio2 = ubHatchStyleConverter.GetHatchStyleByName(SettingsHelper.ExtSetting.LieferterminKonfliktHatchStylePrio2);

              if (dbiAbgangItemToChange.BackgroundColorTo != xColorPrio2 || dbiAbgangItemToChange.HatchStyle != xHatchStylePrio2)
              {
                dbiAbgangItemToChange.BackgroundColorTo = xColorPrio2;
                dbiAbgangItemToChange.HatchStyle = xHatchStylePrio2;
              }

              dbiAbgangItemToChange.ArbeitsgangKonflikte = ubEnumArbeitsgangKonflikte.LieferterminkonfliktPrio2;
            }
            else
            {
              Color xColor = ubColorConverter.ubColorAsColor(SettingsHelper.ExtSetting.LieferterminKonfliktSchraffurFarbe);
              HatchStyle xHatchStyle = ubHatchStyleConverter.GetHatchStyleByName(SettingsHelper.ExtSetting.LieferterminKonfliktHatchStyle);

              if (dbiAbgangItemToChange.BackgroundColorTo != xColor || dbiAbgangItemToChange.HatchStyle != xHatchStyle)
              {
                dbiAbgangItemToChange.BackgroundColorTo = xColor;
                dbiAbgangItemToChange.HatchStyle = xHatchStyle;
              }

              dbiAbgangItemToChange.ArbeitsgangKonflikte = ubEnumArbeitsgangKonflikte.Lieferterminkonflikt;
            }

            break;
        }
      }
    }
    #endregion
  }
}
