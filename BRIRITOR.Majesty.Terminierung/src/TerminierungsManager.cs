/*
 * Schedules the operations of a production order one after another through TerminierungCore,
 * either forward or backward. Each operation is chained to the one scheduled just before it. Each
 * result is stored in the start/end dictionary and in ArbgangList, and is reported through the
 * success event. An operation without a calendar raises the error event and ends the run with
 * false. Calendar errors from the core are turned into KalenderFehlerException. HoleStartdatum and
 * HoleEndedatum read the order stored by StartTerminierung, so they need a prior call to it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using BRIRITOR.Majesty.Terminierung.BusinessObjects;
using BRIRITOR.Majesty.Terminierung.Enums;

namespace BRIRITOR.Majesty.Terminierung
{
  public partial class TerminierungsManager : ITerminierungsManager, ITerminierungsManagerEvent
  {
    #region EventHandler

    /// <summary>
    /// These are public delegate fields, and every invocation uses ?., so having no subscriber is
    /// fine.
    /// </summary>
    public EventHandler TerminierungErrorEventHandler;
    public EventHandler TerminierungSuccessEventHandler;

    #endregion EventHandler

    #region Privat

    /// <summary>
    /// Set at the start of StartTerminierung. Both Hole methods dereference it.
    /// </summary>
    private BOTerminierungBetriebsauftrag _betriebsauftrag;

    private Dictionary<Guid, Tuple<DateTime, DateTime>> _arbeitsgangStartEndeTerminDictionary;

    #endregion Privat

    #region Funktionen

    /// <summary>
    /// Holt das Endedatum des BA aus dem AG mit der höchsten Posnr
    /// </summary>
    public DateTime HoleEndedatum()
    {
      // With equal Arbposnr values, the stable sort keeps list order, so the earlier entry wins.
      // An empty list gives DateTime.MinValue.
      var mLetzterArbgang = _betriebsauftrag.ArbgangList.OrderByDescending(xF => xF.Arbposnr).FirstOrDefault();
      if (mLetzterArbgang != null)
        return mLetzterArbgang.EndeTermin;
      else
        return DateTime.MinValue;
    }

    /// <summary>
    /// Holt das Startdatum des BA aus dem AG mit der niedrigsten Posnr
    /// </summary>
    public DateTime HoleStartdatum()
    {
      // Mirrors HoleEndedatum, but with the lowest Arbposnr, and returns that operation's
      // StartTermin.
      var mErsterArbgang = _betriebsauftrag.ArbgangList.OrderBy(xF => xF.Arbposnr).FirstOrDefault();
      if (mErsterArbgang != null)
        return mErsterArbgang.StartTermin;
      else
        return DateTime.MinValue;
    }
    
    public Dictionary<Guid, Tuple<DateTime, DateTime>> ArbeitsgangStartEndeTerminDictionary
    {
      // Created on first read, so the getter never returns null.
      get { return _arbeitsgangStartEndeTerminDictionary ?? (_arbeitsgangStartEndeTerminDictionary = new Dictionary<Guid, Tuple<DateTime, DateTime>>()); }
      set { _arbeitsgangStartEndeTerminDictionary = value; }
    }

    /// <exception cref="KalenderFehlerException">Dieser Fehler wird geworfen falls Kapazitäten falsch gegeben sind</exception>
    [SuppressMessage("ReSharper", "RedundantArgumentDefaultValue")]
    public bool StartTerminierung(BOTerminierungBetriebsauftrag xBetriebsauftrag, ubEnumTerminierungsart xTerminierungsart, bool xAnzRessourcenBeachten = false, DateTime xWunschTermin = new DateTime())
    {
      //ggf leeren
      ArbeitsgangStartEndeTerminDictionary.Clear();
      _betriebsauftrag = xBetriebsauftrag;

      var mVerPositionVorwaerts = default(BOTerminierungArbeitsgang);
      var mVerPositionRueckwaerts = default(BOTerminierungArbeitsgang);

      // Forward runs go by ascending Arbposnr and backward runs by descending Arbposnr, so each
      // operation meets its already scheduled neighbour first.
      var mArbeitsgaenge = xTerminierungsart == ubEnumTerminierungsart.Vorwaerts
        ? _betriebsauftrag.ArbgangList.OrderBy(xF => xF.Arbposnr).ToList()
        : _betriebsauftrag.ArbgangList.OrderByDescending(xF => xF.Arbposnr).ToList();

      foreach (var mVerPosition in mArbeitsgaenge)
      {
        if (mVerPosition != null)
        {
          var mKalender = default(BOTerminierungKalender);

          if (mVerPosition.Kalender != null)
            mKalender = mVerPosition.Kalender;

          // The run stops here. Operations already scheduled keep their new dates and stay in the
          // dictionary and in ArbgangList.
          if (mKalender == null)
          {
            TerminierungErrorEventHandler?.Invoke(this,
              new TerminierungErrorEventArgs
              {
                IDArbeitsplanBA = mVerPosition.ID,
                Errortext = "Es konnte kein gültiger Kalender ermittelt werden",
              });
            return false;
          }

          if (xTerminierungsart == ubEnumTerminierungsart.Vorwaerts)
          {
            // The first operation starts at the order start, and later ones start at the end of
            // the previous operation. For example, if operation 10 ends at 12:00, operation 20
            // starts at 12:00.
            mVerPosition.StartTermin = mVerPositionVorwaerts != null ? mVerPositionVorwaerts.EndeTermin : _betriebsauftrag.StartTermin;
            var mTerminCoreFVorwaerts = new TerminierungCore(mVerPosition, mKalender, ubEnumTerminierungsart.Vorwaerts, 0, "3", xAnzRessourcenBeachten);
            // The handlers attached here throw KalenderFehlerException for any calendar error.
            mTerminCoreFVorwaerts.KalenderFehler += TerminierungVorwaerts_KalenderFehler;
            mTerminCoreFVorwaerts.TerminierungCoreErrorEventHandler += TerminierungErrorEvent;
            mTerminCoreFVorwaerts.StartTerminierung();

            // Dictionary.Add throws on a duplicate operation ID. The dictionary was cleared at the
            // start of the run, so only duplicates within this run clash.
            _arbeitsgangStartEndeTerminDictionary.Add(mVerPosition.ID, new Tuple<DateTime, DateTime>(mVerPosition.StartTermin, mVerPosition.EndeTermin));

            mVerPositionVorwaerts = mVerPosition;
          }
          else
          {
            // The first operation ends at xWunschTermin, or at the order end when xWunschTermin is
            // left at its default. Later operations end where the next-higher operation starts.
            mVerPosition.EndeTermin = mVerPositionRueckwaerts != null ? mVerPositionRueckwaerts.StartTermin : xWunschTermin == new DateTime() ? _betriebsauftrag.EndeTermin : xWunschTermin;
            var mTerminCoreFRueckwaerts = new TerminierungCore(mVerPosition, mKalender, ubEnumTerminierungsart.Rueckwaerts, 0, "3", xAnzRessourcenBeachten);
            mTerminCoreFRueckwaerts.KalenderFehler += TerminierungRueckwaerts_KalenderFehler;
            mTerminCoreFRueckwaerts.TerminierungCoreErrorEventHandler += TerminierungErrorEvent;
            mTerminCoreFRueckwaerts.StartTerminierung();

            _arbeitsgangStartEndeTerminDictionary.Add(mVerPosition.ID, new Tuple<DateTime, DateTime>(mVerPosition.StartTermin, mVerPosition.EndeTermin));

            mVerPositionRueckwaerts = mVerPosition;
          }

          // Entries are appended in scheduling order, so a backward run lists them by descending
          // Arbposnr.
          ArbgangList.Add(mVerPosition);

          TerminierungSuccessEventHandler?.Invoke(this,
            new TerminierungSuccessEventArgs
            {
              IDArbeitsplanBA = mVerPosition.ID,
              StartTermin = mVerPosition.StartTermin,
              EndeTermin = mVerPosition.EndeTermin,
            });
        }
      }

      //gibt es eine Erfolgreiche Terminierung?
      if (HoleStartdatum() != HoleEndedatum())
        return true;

      // Reached only when the first operation's start equals the last operation's end, which
      // includes an empty list where both are MinValue. The missing date then comes from
      // DispoTage. For example, a forward run with start day D and DispoTage 5 gives end D+5.
      if (xTerminierungsart == ubEnumTerminierungsart.Vorwaerts)
        _betriebsauftrag.EndeTermin = _betriebsauftrag.StartTermin.AddDays(_betriebsauftrag.DispoTage);
      else
        _betriebsauftrag.StartTermin = _betriebsauftrag.EndeTermin.AddDays(_betriebsauftrag.DispoTage * -1);

      // Every operation gets the whole order window.
      foreach (var mVerPosition in mArbeitsgaenge)
      {
        if (mVerPosition != null)
        {
          mVerPosition.StartTermin = _betriebsauftrag.StartTermin;
          mVerPosition.EndeTermin = _betriebsauftrag.EndeTermin;
        }
      }
      // Always true here. False comes only from a missing calendar.
      return true;
    }

    #endregion Funktionen

    #region Fehlerhandling

    private void TerminierungErrorEvent(object xSender, EventArgs xE)
    {
      // Only TerminierungCoreErrorEventArgs are forwarded, and other argument types are ignored.
      var mErrorArgs = xE as TerminierungCore.TerminierungCoreErrorEventArgs;

      if (mErrorArgs == null) return;

      // Eigenen Errorhandler aufrufen
      TerminierungErrorEventHandler?.Invoke(xSender,
        new TerminierungErrorEventArgs { IDArbeitsplanBA = mErrorArgs.IDArbeitsplanBA, Errortext = mErrorArgs.Errortext });
    }

    /// <summary>
    /// Eventhandler für Kalenderberechnung Aktueller Position
    /// Termine
    /// </summary>
    private static void TerminierungRueckwaerts_KalenderFehler(object xSource, TerminierungCore.KalenderFehlerArgs xE)
    {
      // Raised inside the event handler, so the exception leaves through the core's
      // StartTerminierung call.
      throw new KalenderFehlerException("Terminierung kann nicht durchgeführt werden, da Kalender fehlerhaft oder nicht (vollständig) angelegt ist");
    }

    private static void TerminierungVorwaerts_KalenderFehler(object xSource, TerminierungCore.KalenderFehlerArgs xE)
    {
      throw new KalenderFehlerException("Terminierung kann nicht durchgeführt werden, da Kalender fehlerhaft oder nicht (vollständig) angelegt ist");
    }

    #endregion Fehlerhandling

    /// <summary>
    /// readonly protects only the reference, so the list contents can still grow.
    /// </summary>
    public readonly List<BOTerminierungArbeitsgang> ArbgangList = new List<BOTerminierungArbeitsgang>();

    #region Nested type: TerminierungErrorEventArgs

    /// <summary>
    /// IDArbeitsplanBA carries the ID of the operation that failed.
    /// </summary>
    public class TerminierungErrorEventArgs : EventArgs
    {
      public string Errortext { get; set; }

      public Guid IDArbeitsplanBA { get; set; }
    }

    #endregion Nested type: TerminierungErrorEventArgs

    #region Nested type: TerminierungSuccessEventArgs

    /// <summary>
    /// Carries the dates of one scheduled operation as they stood when it was reported.
    /// </summary>
    public class TerminierungSuccessEventArgs : EventArgs
    {
      public Guid IDArbeitsplanBA { get; set; }

      public DateTime StartTermin { get; set; }

      public DateTime EndeTermin { get; set; }
    }

    #endregion Nested type: TerminierungSuccessEventArgs
  }
}
