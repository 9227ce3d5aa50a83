using System;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.ExceptionTypes;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    public static class PlausibilitaetsManager
    {
        /// <summary>
        /// Returns true when the cost group may change without asking; false means the user must
        /// confirm the change.
        /// </summary>
        public static bool CheckKostengruppe(ubBoKostgru xAlteKostgru, ubBoKostgru xNeueKostgru,
            ubBoArbeitsgang xRefArbeitsgang)
        {
            // Wenn die Kostgruppe die gleiche bleibt, muss sie nicht weiter überprüft werden.
            if (xAlteKostgru.ID == xNeueKostgru.ID)
            {
                return true;
            }

            // Wenn Kostengruppenwechsel für den Arbeitsgang alle als Fähigkeiten hat, muss nichts weiter überprüft werden.
            if (xRefArbeitsgang.Koststwech == ubEnumKoststwech.Alle)
            {
                return true;
            }

            // Wenn die Firmenparameter es zulassen, dass die KST wechselt, können wir hier raus
            if (FirmParaManager.GetFirmParaWert1("KAPKSTWECH") == 1)
            {
                return true;
            }

            // an dieser Stelle kommen sind wir nicht sicher, ob der Wechsel der Kostenstelle sachlich möglich ist.
            // Darum stellen wir hier eine Rückfrage an den Anwender.
            return false;
        }

        /// <summary>
        /// Methom prüft die Zeiten bezüglich der Verschachtelung des übergebenen Arbeitsgangs mit Vorgänger und Nachfolger
        /// Rück gibt true, falls die Zeiten NICHT verletzt werden. andernfalls wird eine LeitstandPlausibilitaetsException ausgelöst
        /// </summary>
        /// <param name="xArbgangToCheck"></param>
        /// <returns></returns>
        public static bool CheckTermin(ubBoArbeitsgang xArbgangToCheck)
        {
            // With the plausibility check switched off every move is accepted.
            if (!Settings.SettingsHelper.IntSetting.PlausipruefungAktiv)
                return true;

            // Finished predecessors are not checked. With overlap, only the start order is
            // checked; without it, the operation may not start before the predecessor ends.
            if (xArbgangToCheck.VorAfoItem != null && xArbgangToCheck.VorAfoItem.Zustand != ubEnumArbgangZustand.FertigenBeendet)
            {
                if ((xArbgangToCheck.Ueberlappungsfaktor > 0 && xArbgangToCheck.StartTermin < xArbgangToCheck.VorAfoItem.StartTermin) ||
                     (xArbgangToCheck.Ueberlappungsfaktor <= 0 && xArbgangToCheck.VorAfoItem.EndeTermin > xArbgangToCheck.StartTermin))
                    throw new LeitstandPlausibilitaetsException(
                        $"Arbeitsgang {xArbgangToCheck.BetaufItem.Betaufnr} / {xArbgangToCheck.Arbposnr} beginnt vor seinem Vorgänger {xArbgangToCheck.VorAfoItem.BetaufItem.Betaufnr} / {xArbgangToCheck.VorAfoItem.Arbposnr}! {Environment.NewLine} Schiebeoperation wird rückgängig gemacht.");
            }

            //Wenn der abhängige Nachfolger vor dem Arbeitsgang beginnt
            if (xArbgangToCheck.NachAfoItem != null && xArbgangToCheck.NachAfoItem.Zustand != ubEnumArbgangZustand.FertigenBeendet)
            {
                if ((xArbgangToCheck.NachAfoItem.Ueberlappungsfaktor > 0 && xArbgangToCheck.NachAfoItem.StartTermin < xArbgangToCheck.StartTermin) ||
                (xArbgangToCheck.NachAfoItem.Ueberlappungsfaktor <= 0 && xArbgangToCheck.NachAfoItem.StartTermin < xArbgangToCheck.EndeTermin))
                    throw new LeitstandPlausibilitaetsException(
                        $"Arbeitsgang {xArbgangToCheck.BetaufItem.Betaufnr} / {xArbgangToCheck.Arbposnr} beginnt, nachdem sein Nachfolger {xArbgangToCheck.NachAfoItem.BetaufItem.Betaufnr} / {xArbgangToCheck.NachAfoItem.Arbposnr} bereits begonnen hat {Environment.NewLine} Schiebeoperation wird rückgängig gemacht.");
            }

            return true;
        }
    }
}
