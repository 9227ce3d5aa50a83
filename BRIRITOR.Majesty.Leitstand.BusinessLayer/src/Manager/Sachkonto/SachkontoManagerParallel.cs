/*
 * Builds a stock ledger for one article: incoming and outgoing movements are collected from the
 * lists in DataStoreManager, sorted chronologically, and walked once to compute a running balance.
 * GetZugaenge and GetAbgaenge filter every source list by the article number and turn each
 * matching document line into a ubBoSachkontoItem, partly with Parallel.ForEach into a
 * ConcurrentBag. BuildSachkonto merges and sorts both sets, derives the opening balance from the
 * article's stock figures, then passes each entry to CalcSaldo and StoreSaldoSameDate in list
 * order. The settings object decides which document kinds are included and whether quantities
 * already provided are deducted.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;


namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.Sachkonto
{
  /// <summary>
  ///   Klasse zur Verwaltung des Sachkontos (parallele Verarbeitung)
  /// </summary>
  public class SachkontoManagerParallel
  {
    #region Felder

    /// <summary>
    /// Article whose Artnr selects the movements and whose LagerItem supplies the opening balance.
    /// </summary>
    private readonly ubBoArtikel _RefArtikel;
    private readonly ubBoSachkontoSettings _SachkontoSettings;
    /// <summary>
    /// Result object created once per manager; every read of Sachkonto refills and returns this
    /// same instance.
    /// </summary>
    private readonly ubBoSachkonto _SachKto;

    #endregion Felder

    #region Konstruktoren


    /// <summary>
    /// The settings object is both stored for the filtering and calculation rules and attached to
    /// the result object.
    /// </summary>
    public SachkontoManagerParallel(ubBoArtikel xArtikel, ubBoSachkontoSettings xSettings)
    {
      this._SachKto = new ubBoSachkonto {SachkontoSettings = xSettings};
      _RefArtikel = xArtikel;
      _SachkontoSettings = xSettings;
    }

    #endregion Konstruktoren

    #region Eigenschaften

    /// <summary>
    ///   Gibt das gefüllte Sachkonto zurück
    /// </summary>
    public ubBoSachkonto Sachkonto
    {
      get
      {
        // Each access rebuilds the whole ledger from the current DataStoreManager lists, so
        // repeated reads repeat all work and overwrite the previous list and Aufsetzbestand.
        _SachKto.BuildDatum = DateTime.Now;
        _SachKto.SachkontoListe = BuildSachkonto();
        return _SachKto;
      }
    }

    #endregion Eigenschaften

    #region private Methoden

    /// <summary>
    ///   Erzeugung des Sachkono
    /// </summary>
    /// <returns></returns>
    private List<ubBoSachkontoItem> BuildSachkonto()
    {
      var xSachkontoListe = new List<ubBoSachkontoItem>();

      xSachkontoListe.AddRange(GetZugaenge());
      xSachkontoListe.AddRange(GetAbgaenge());

      // The bags come back in unspecified order, so this sort fixes the sequence the running
      // balance depends on; entries equal in date, document number and position keep whatever
      // order the bags produced.
      xSachkontoListe = xSachkontoListe.OrderBy(xF => xF.Datum).ThenBy(xF => xF.Belegnummer)
        .ThenBy(xF => xF.Belegposnummer).ToList();

      // Opening balance, e.g. stock 100 minus 10 hidden stock without PL gives 90; with both
      // options on, PLBest 5 and Bereitgest 3 reduce it to 82.
      var xRettAufsetzbestand = _RefArtikel.LagerItem.NurLagerBestandVerdecktUndNichtVerdeckt - _RefArtikel.LagerItem.LagbestVerdecktOhnePL;

      if (_SachkontoSettings.BereitgestMatBerueck)
      {
        xRettAufsetzbestand = xRettAufsetzbestand - _RefArtikel.LagerItem.PLBest;
      }

      if (_SachkontoSettings.BereitgestWareBerueck)
      {
        xRettAufsetzbestand = xRettAufsetzbestand - _RefArtikel.LagerItem.Bereitgest;
      }

      _SachKto.Aufsetzbestand = xRettAufsetzbestand;

      // Single pass in sorted order: each entry's Saldo is the running balance after it, and that
      // balance is carried into the next entry.
      for (var i = 0; i < xSachkontoListe.Count; i++)
      {
        var xSachKtoItem = xSachkontoListe[i];
        CalcSaldo(ref xSachKtoItem, ref xRettAufsetzbestand);
        StoreSaldoSameDate(xRettAufsetzbestand, i, ref xSachkontoListe, xSachkontoListe[i]);
      }

      return xSachkontoListe;
    }

    /// <summary>
    ///   Berechnung des Saldos für einen Sachkontoeintrag
    /// </summary>
    /// <param name="xRefSachkontoItem"></param>
    /// <param name="xRettSaldo"></param>
    private void CalcSaldo(ref ubBoSachkontoItem xRefSachkontoItem, ref decimal xRettSaldo)
    {
      // AH entries leave both their own Saldo and the running balance untouched, so they are
      // listed but do not count.
      if (xRefSachkontoItem.Belegtype == "AH")
      {
        return;
      }

      if (xRefSachkontoItem.KontoArt == SachkontoArt.Zugang)
      {
        if (xRefSachkontoItem.Belegtype == "BA")
        {
          // Production orders add their MachbareMenge instead of the remaining quantity.
          xRefSachkontoItem.Saldo = xRettSaldo + xRefSachkontoItem.MachbareMenge;
        }
        else
        {
          xRefSachkontoItem.Saldo = xRettSaldo + xRefSachkontoItem.Menge;
        }
      }

      if (xRefSachkontoItem.KontoArt == SachkontoArt.Abgang)
      {
        var xDataRecalced = false;
        // When provided goods are already deducted from the opening balance, only the part not yet
        // provided is taken off: Menge 10, Bereitgestellt 4 lowers the balance by 6;
        // Bereitgestellt 12 lowers it by nothing.
        if (xRefSachkontoItem.Belegtyp == typeof(ubBoAufpo) &&
            _SachkontoSettings.BereitgestWareBerueck)
        {
          if (xRefSachkontoItem.Bereitgestellt > xRefSachkontoItem.Menge)
          {
            xRefSachkontoItem.Saldo = xRettSaldo - 0;
            xDataRecalced = true;
          }
          else
          {
            xRefSachkontoItem.Saldo = xRettSaldo - (xRefSachkontoItem.Menge - xRefSachkontoItem.Bereitgestellt);
            xDataRecalced = true;
          }
        }

        if (xRefSachkontoItem.Belegtyp == typeof(ubBoBetauf) &&
            _SachkontoSettings.BereitgestMatBerueck)
        {
          if (xRefSachkontoItem.Bereitgestellt > xRefSachkontoItem.Menge)
          {
            xRefSachkontoItem.Saldo = xRettSaldo - 0;
            xDataRecalced = true;
          }
          else
          {
            xRefSachkontoItem.Saldo = xRettSaldo - (xRefSachkontoItem.Menge - xRefSachkontoItem.Bereitgestellt);
            xDataRecalced = true;
          }
        }

        // Used for every outgoing entry not covered by the two cases above, deducting the full
        // quantity.
        if (!xDataRecalced)
        {
          xRefSachkontoItem.Saldo = xRettSaldo - xRefSachkontoItem.Menge;
        }
      }

      // The running balance becomes this entry's Saldo, which the next call starts from.
      xRettSaldo = xRefSachkontoItem.Saldo;
    }

    /// <summary>
    ///   Liste der Abgänge (parallel)
    /// </summary>
    /// <returns></returns>
    private IEnumerable<ubBoSachkontoItem> GetAbgaenge()
    {
      var sachkontoListeAbgaenge = new ConcurrentBag<ubBoSachkontoItem>();

      //*** Aufträge (AP und AH)
      Parallel.ForEach(DataStoreManager.AufpoList, xAufpoItem =>
      {
        // Inside Parallel.ForEach a return only skips the current order line.
        if (xAufpoItem.ArtikelItem.Artnr != _RefArtikel.Artnr)
        {
          return;
        }

        //1. Umlagerungen, die nach einem bestimmten Status verschwinden
        if (xAufpoItem.Ablager >= xAufpoItem.Restmenge)
        {
          return;
        }

        //2. AP ohne Liefertermin
        if (xAufpoItem.LieferDatum == DateTime.MinValue)
        {
          return;
        }

        // The date is pushed to 23:59:59 of the delivery day so that, in the sort, customer demand
        // comes after incoming entries dated earlier that day.
        var xSachkontoItem = new ubBoSachkontoItem
        {
          ID = Guid.NewGuid(),
          Datum = DateTime.Parse(xAufpoItem.LieferDatum.ToShortDateString() + " 23:59:59"),
          Belegnummer = xAufpoItem.Aufnr,
          Belegposnummer = xAufpoItem.Aufposnr,
          KontoArt = SachkontoArt.Abgang,
          Menge = xAufpoItem.Restmenge,
          Bereitgestellt = xAufpoItem.Ablager,
          Belegtyp = typeof(ubBoAufpo),
          Belegtype = "KA",
          BelegArtikel = xAufpoItem.ArtikelItem
        };

        // The Belegtype is set before the setting check; frame orders are dropped entirely when
        // they are not to be shown.
        if (xAufpoItem.Aufart == ubEnumAufart.RahmenAuftrag)
        {
          xSachkontoItem.Belegtype = "KAR";
          if (!SettingsHelper.ExtSetting.PermSachkontoSettings.MitRahmenauftraegen)
          {
            return;
          }
        }

        if (xAufpoItem.Aufart == ubEnumAufart.AbrufAuftrag)
        {
          xSachkontoItem.Belegtype = "KAA";
        }
        if (xAufpoItem.Aufart == ubEnumAufart.ReparaturAuftrag)
        {
          xSachkontoItem.Belegtype = "KARE";
        }

        // Repair orders are only excluded after the type has been assigned above.
        if (xSachkontoItem.Belegtype == "KARE" && !SettingsHelper.ExtSetting.PermSachkontoSettings.MitReparaturauftraegen)
        {
          return;
        }

        xSachkontoItem.KundenItem = xAufpoItem.Kunde;

        sachkontoListeAbgaenge.Add(xSachkontoItem);
      });

      //* Entnahmebedarf aus Betriebskalender
      var xBetstuListe = DataStoreManager.BetstuliList.FindAll(xF => xF.ArtikelItem.Artnr == _RefArtikel.Artnr);
      // Material demand of production orders from their parts lists.
      Parallel.ForEach(xBetstuListe, aBetstuliItem =>
      {
        var xBetstuliItem = aBetstuliItem;
        if (xBetstuliItem == null)
        {
          return;
        }

        if(xBetstuliItem.BetaufItem == null)
        {
          return;
        }

        if(xBetstuliItem.ArtikelItem == null)
        {
          return;
        }

        // Demand equals remaining order quantity times usage weight, rounded to two places, e.g.
        // 50 × 0.25 = 12.5; the date is the order start unless a first operation provides a start
        // date.
        var xSachkontoItem = new ubBoSachkontoItem
        {
          ID = Guid.NewGuid(),
          Belegnummer = xBetstuliItem.BetaufItem.Betaufnr,
          Belegposnummer = 0,
          KontoArt = SachkontoArt.Abgang,
          Menge = Math.Round(decimal.Parse(xBetstuliItem.BetaufItem.Restmenge.ToString()) * xBetstuliItem.EinsatzGewicht, 2),
          Bereitgestellt = xBetstuliItem.Umbuchmeng,
          Datum = xBetstuliItem.BetaufItem.StartDat
        };

        if (xBetstuliItem.BetaufItem.ArbgangListe.Count > 0)
        {
          xSachkontoItem.Datum = xBetstuliItem.BetaufItem.ArbgangListe.First().StartTermin;
        }

        // For partly finished orders with status 80 or higher, material already consumed is
        // removed from the provided quantity: order 100, remaining 60, weight 0.5, Umbuchmeng 30
        // gives 30 − (50 − 30) = 10, clamped at 0.
        if (xBetstuliItem.BetaufItem.Restmenge < xBetstuliItem.BetaufItem.Menge
                                   && xBetstuliItem.BetaufItem.BAStatusNummer >= 80)
        {
          xSachkontoItem.Bereitgestellt = xBetstuliItem.Umbuchmeng - ((Convert.ToDecimal(xBetstuliItem.BetaufItem.Menge) * xBetstuliItem.EinsatzGewicht) -
            (Convert.ToDecimal(xBetstuliItem.BetaufItem.Restmenge) * xBetstuliItem.EinsatzGewicht));
          if (xSachkontoItem.Bereitgestellt < 0)
          {
            xSachkontoItem.Bereitgestellt = 0;
          }
        }

        if (xSachkontoItem.Menge < 0)
        {
          xSachkontoItem.Menge = 0;
        }

        // Belegtyp ubBoBetauf makes CalcSaldo use the BereitgestMatBerueck rule for this entry.
        xSachkontoItem.Belegtyp = typeof(ubBoBetauf);
        xSachkontoItem.Belegtype = "BA";
        xSachkontoItem.VerursacherArtikelItem = xBetstuliItem.BetaufItem.ArtikelItem;
        xSachkontoItem.BelegArtikel = xBetstuliItem.BetaufItem.ArtikelItem;
        sachkontoListeAbgaenge.Add(xSachkontoItem);
      });

      return sachkontoListeAbgaenge;
    }

    /// <summary>
    ///   Liste der Zugänge (parallel)
    /// </summary>
    /// <returns></returns>
    private IEnumerable<ubBoSachkontoItem> GetZugaenge()
    {
      var sachkontoListeZugaenge = new ConcurrentBag<ubBoSachkontoItem>();

      //* Bestellungen
      Parallel.ForEach(DataStoreManager.BestpoList, xBestpoItem =>
      {
        if (xBestpoItem.ArtikelItem.Artnr != _RefArtikel.Artnr)
        {
          return;
        }

        // Purchase lines default to midnight of the delivery date, placing them before same-day
        // customer orders.
        var xSachkontoItem = new ubBoSachkontoItem
        {
          ID = Guid.NewGuid(),
          Datum = DateTime.Parse(xBestpoItem.LieferDatum.ToShortDateString() + " 00:00:00")
        };

        //*** Ankunftsdatum
        if (xBestpoItem.Ankuendigungen.Count>0)
        {
          // With announcements present, the latest arrival date among them replaces the delivery
          // date.
          xSachkontoItem.Datum = xBestpoItem.Ankuendigungen.OrderByDescending(xF => xF.AnkunftDatum).ElementAt(0).AnkunftDatum;
        }

        xSachkontoItem.Belegnummer = xBestpoItem.Bestnr;
        xSachkontoItem.Belegposnummer = xBestpoItem.Bestposnr;
        xSachkontoItem.KontoArt = SachkontoArt.Zugang;
        xSachkontoItem.Menge = xBestpoItem.Restmenge;
        //*** Bestellungen in der Vergangenheit mit Menge NULL behandeln
        if (xSachkontoItem.Datum.Date < DateTime.Now.Date && SettingsHelper.ExtSetting.SachkontoBestellungenInVergangenheitMitMengeNullBetrachten)
        {
          xSachkontoItem.Menge = 0;
        }

        xSachkontoItem.BelegArtikel = xBestpoItem.ArtikelItem;

        // Purchase lines linked to a production order position become AH entries, which CalcSaldo
        // ignores for the balance.
        if (xBestpoItem.Betaufnr > 0 && xBestpoItem.Betaufposnr > 0)
        {
          xSachkontoItem.Belegtype = "AH";
          if (!_SachkontoSettings.MitAHBestellung)
          {
            return;
          }
        }
        else
        {
          xSachkontoItem.Belegtype = "BE";

          if (!_SachkontoSettings.MitMaterialbestellungen)
          {
            return;
          }

          // Rahmen and Abruf lines are only reached when material purchases are included at all;
          // frame orders additionally need their own setting.
          if (xBestpoItem.Bestart == ubEnumBestart.Rahmen)
          {
            xSachkontoItem.Belegtype = "BER";
            if (!_SachkontoSettings.MitRahmenbestellungen)
            {
              return;
            }
          }

          if (xBestpoItem.Bestart == ubEnumBestart.Abruf)
          {
            xSachkontoItem.Belegtype = "BEA";
          }
        }

        xSachkontoItem.Belegtyp = typeof(ubBoBestpo);
        xSachkontoItem.LieferantenItem = xBestpoItem.Lieferant;
        sachkontoListeZugaenge.Add(xSachkontoItem);
      });
     
      // Unchecked goods receipts are added sequentially as WP entries with their own date and no
      // position number.
      if (SettingsHelper.ExtSetting.PermSachkontoSettings.UngepruefteWareneingaengeBeruecksichtigen)
      {
        // ungeprüfte Wareneingäge/Wareneingangsnummer  LBWA
        for (var i = 0; i < DataStoreManager.UngepruefteWareneingangsListe.Count; i++)
        {
          if (DataStoreManager.UngepruefteWareneingangsListe[i].ArtikelItem.Artnr != _RefArtikel.Artnr)
          {
            continue;
          }

          var xSachkontoItem = new ubBoSachkontoItem
          {
            ID = Guid.NewGuid(),
            Belegnummer = DataStoreManager.UngepruefteWareneingangsListe[i].Wareneingangsnummer,
            Belegposnummer = 0,
            KontoArt = SachkontoArt.Zugang,
            Menge = decimal.Parse(DataStoreManager.UngepruefteWareneingangsListe[i].Menge.ToString()),
            Belegtyp = typeof(ubBoWareneingang),
            BelegArtikel = DataStoreManager.UngepruefteWareneingangsListe[i].ArtikelItem,
            Belegtype = "WP",
            Datum = DataStoreManager.UngepruefteWareneingangsListe[i].Datum
          };
          sachkontoListeZugaenge.Add(xSachkontoItem);
        }
      }

      //*** Betriebsauftrag
      for (var k = 0; k < DataStoreManager.BetaufList.Count; k++)
      {
        var aBetaufItem = DataStoreManager.BetaufList[k];
        if (aBetaufItem.ArtikelItem.Artnr != _RefArtikel.Artnr)
        {
          continue;
        }

        var xSachkontoItem = new ubBoSachkontoItem
        {
          ID = Guid.NewGuid(),
          Belegnummer = aBetaufItem.Betaufnr,
          Belegposnummer = 0,
          KontoArt = SachkontoArt.Zugang,
          Menge = decimal.Parse(aBetaufItem.Restmenge.ToString()),
          Belegtyp = typeof(ubBoBetauf),
          BelegArtikel = aBetaufItem.ArtikelItem,
          Belegtype = "BA",
          Datum = aBetaufItem.EndeDat
        };

        // The end date of the last operation, when any exist, replaces the order's end date.
        if (aBetaufItem.ArbgangListe.Count > 0)
        {
          xSachkontoItem.Datum = aBetaufItem.ArbgangListe.Last().EndeTermin;
        }

        sachkontoListeZugaenge.Add(xSachkontoItem);
      }

      return sachkontoListeZugaenge;
    }

    /// <summary>
    ///   Saldo für Sachkontoeinträge mit gleichem Datum speichern (rekursiv)
    /// </summary>
    /// <param name="xSaldo"></param>
    /// <param name="xIndex"></param>
    /// <param name="xSachkontoListe"></param>
    /// <param name="xSachkontoItem"></param>
    private void StoreSaldoSameDate(decimal xSaldo, int xIndex, ref List<ubBoSachkontoItem> xSachkontoListe, ubBoSachkontoItem xSachkontoItem)
    {
      // Walks backward from an entry and copies its balance onto directly preceding entries with
      // exactly the same Datum, including time.
      if (xIndex == 0)
      {
        return;
      }

      if (xSachkontoListe[xIndex - 1].Datum != xSachkontoItem.Datum)
      {
        return;
      }

      // Stops at the first neighbour of the same KontoArt; each step compares with the entry just
      // updated, so only an alternating chain of incoming and outgoing entries is overwritten.
      // Example: an incoming entry with balance 15 followed at the same timestamp by an outgoing
      // one with balance 12 ends up showing 12.
      if (xSachkontoListe[xIndex - 1].KontoArt == xSachkontoItem.KontoArt)
      {
        return;
      }

      xSachkontoListe[xIndex - 1].Saldo = xSaldo;
      StoreSaldoSameDate(xSaldo, xIndex - 1, ref xSachkontoListe, xSachkontoListe[xIndex - 1]);
    }

    #endregion private Methoden
  }
}
