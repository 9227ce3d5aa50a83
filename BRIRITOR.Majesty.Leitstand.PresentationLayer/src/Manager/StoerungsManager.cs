/*
 * Frees machines whose fault downtime has ended. CheckStoerungen takes the maintenance entries
 * whose StillstandBis date lies before today and sets each faulted operation of that cost centre
 * back to set-up, both in memory and in the VFP data. It then deletes the cost centre's STOERUNG
 * row from KOSTWART.
 */
using System;
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    public static class StoerungsManager
    {
        /// <summary>
        /// Funktion checkt Störungsintervall und setzt Maschine ggf. wieder frei.
        /// </summary>
        public static void CheckStoerungen()
        {
            if (DataStoreManager.WartungsListe == null)
            {
                return;
            }

            var gecheckteWartungsKoststen = new List<string>();

            foreach (var stoerungsItem in DataStoreManager.WartungsListe.FindAll(xF => xF.StillstandBis.Date < DateTime.Now.Date))
            {
                if (stoerungsItem.StillstandBis == DateTime.Now.AddDays(9999)) { continue; }
                // The operation list stays locked while the states are changed.
                lock (DataStoreManager.ArbeitsgangList)
                {
                    foreach (var stoerungsArg in DataStoreManager.ArbeitsgangList.FindAll(xF => (xF.KoststItem.KoststID == stoerungsItem.KoststItem.KoststID) && xF.Zustand == ubEnumArbgangZustand.Stoerung))
                    {
                        // ArbeitsgangStatus is saved before Zustand is set and written back
                        // afterwards, so it keeps its earlier value whatever the Zustand setter
                        // does.
                        var ieStatus = stoerungsArg.ArbeitsgangStatus;
                        stoerungsArg.Zustand = ubEnumArbgangZustand.Ruesten;
                        stoerungsArg.ArbeitsgangStatus = ieStatus;

                        VfpDataHandler.UpdateArbgangZustand(stoerungsArg, ubEnumArbgangZustand.Ruesten, stoerungsArg.ZustandFixiert);

                        // Quotes in the ID are doubled for the SQL literal; the delete runs once
                        // for each operation freed.
                        VfpDataHandler.ManageWartungsEintrag("DELETE FROM KOSTWART WHERE kostst= '" + (stoerungsItem.KoststItem.KoststID ?? string.Empty).Replace("'", "''") + "' AND bemerkung='STOERUNG'");
                        // Only cost centres with a faulted operation are recorded; the RemoveAll
                        // after the loop drops every in-memory entry of such a cost centre, not
                        // only the expired one.
                        gecheckteWartungsKoststen.Add(stoerungsItem.KoststItem.KoststID);
                    }
                }
            }

            foreach (var kostst in gecheckteWartungsKoststen)
            {
                DataStoreManager.WartungsListe.RemoveAll(xF => (xF.KoststItem.KoststID == kostst));
            }

            gecheckteWartungsKoststen.Clear();
        }
    }
}
