/*
 * Copies the scheduling fields of a ubBoArbeitsgang into a new ubBoInitialArbeitsgang and stores
 * that copy in DataStoreManager.InitialArbeitsgangDict. Any earlier entry under the same key is
 * replaced. The key is BetaufItem.Betaufnr followed directly by Arbposnr, with no separator.
 */
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public static class InitialArbeitsgangManager
    {
        public static ubBoInitialArbeitsgang CreateInitialArbeitsgangItem(ubBoArbeitsgang xArbeitsgang)
        {
            // If KoststItem is null, KoststID stays null. The result holds only the values read
            // during this call.
            var xResult = new ubBoInitialArbeitsgang()
            {
                KoststID = xArbeitsgang.KoststItem?.KoststID,
                Startdatum = xArbeitsgang.StartTermin,
                Endedatum = xArbeitsgang.EndeTermin,
                Bemmem = xArbeitsgang.Bemmem,
                Kapfaktor = xArbeitsgang.Kapfaktor,
                Ruestzeit = xArbeitsgang.Ruestzeit,
                Stueckzeit = xArbeitsgang.Stueckzeit,
                Prioritaet = xArbeitsgang.Prioritaet,
                Ueberlappungsfaktor = xArbeitsgang.Ueberlappungsfaktor,
                Wartezeit = xArbeitsgang.Wartezeit,
                Liegezeit = xArbeitsgang.Liegezeit,
                Fixiert = xArbeitsgang.Fixiert,
                Freigegeben = xArbeitsgang.Freigegeben,
                Zustand = xArbeitsgang.Zustand
            };

            // Only the calendar's name is stored, and only when a calendar exists; otherwise
            // Kalender keeps its default.
            if (xArbeitsgang.Kalender != null)
                xResult.Kalender = xArbeitsgang.Kalender.KalenderName;

            return xResult;
        }

        public static void UpdateInitialArbeitsgangItem(ubBoArbeitsgang xArbeitsgang)
        {
            // The key joins the two values as text, so Betaufnr "A1" with Arbposnr 10 gives
            // "A110". BetaufItem must not be null. The removed entry is thrown away.
            DataStoreManager.InitialArbeitsgangDict.TryRemove($"{xArbeitsgang.BetaufItem.Betaufnr}{xArbeitsgang.Arbposnr}", out var xItem);
            DataStoreManager.InitialArbeitsgangDict.TryAdd($"{xArbeitsgang.BetaufItem.Betaufnr}{xArbeitsgang.Arbposnr}", CreateInitialArbeitsgangItem(xArbeitsgang));
        }
    }
}
