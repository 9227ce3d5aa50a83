/*
 * Synchronises DataStoreManager.UngepruefteWareneingangsListe with goods receipts loaded from the
 * VFP handler, matching them by Wareneingangsnummer. Receipts whose check is booked are removed
 * from the store, and the rest are added or refreshed in place. Unlike the other refresh modules,
 * this one makes no MajestyDotNetAktiv check. The caller's list is stored in a static field, so
 * the CheckSachkontoEvent handler, subscribed only for the load call, adds to the same list as the
 * loop.
 */
using log4net;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.RefreshManagerModules
{
    /// <summary>
    /// 
    /// </summary>
    public class RefreshManagerWareneingaengeModuleWareneingaenge
    {
        /// <summary>
        /// Shares the caller's list with the event handler during a refresh.
        /// </summary>
        private static List<string> _list2CheckSachkontoUndLiefertermin;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="xList2CheckSachkontoUndLiefertermin"></param>
        public static void RefreshWareneingaenge(ref List<string> xList2CheckSachkontoUndLiefertermin)
        {
            _list2CheckSachkontoUndLiefertermin = xList2CheckSachkontoUndLiefertermin;

            VfpDataHandler.CheckSachkontoEvent += VfpDataHandler_CheckSachkontoEvent;
            var myList = VfpDataHandler.LoadUngepruefteWareneingaenge(true);
            VfpDataHandler.CheckSachkontoEvent -= VfpDataHandler_CheckSachkontoEvent;

            foreach (var newWE in myList)
            {
                // Wenn das WE geprüft ist, dann hier raus nehmen
                if (newWE.WEPruefungGebucht)
                {
                    // A booked receipt that is not in the store is simply skipped and never added.
                    var vorhandenerWE = DataStoreManager.UngepruefteWareneingangsListe.FirstOrDefault(xF => xF.Wareneingangsnummer == newWE.Wareneingangsnummer);

                    if (vorhandenerWE != null)
                    {
                        // im Datenstore löschen
                        lock (DataStoreManager.UngepruefteWareneingangsListe)
                        {
                            // Remove deletes the first match found above; any other entries with
                            // the same number stay in the list.
                            DataStoreManager.UngepruefteWareneingangsListe.Remove(vorhandenerWE);
                        }
                    }
                }
                else
                {
                    var vorhandenerEintrag = DataStoreManager.UngepruefteWareneingangsListe.FirstOrDefault(xF => xF.Wareneingangsnummer == newWE.Wareneingangsnummer);

                    // A receipt that is not yet stored is added; otherwise the stored object
                    // itself is refreshed, so existing references to it keep pointing at current
                    // data.
                    if (vorhandenerEintrag == null)
                    {
                        DataStoreManager.UngepruefteWareneingangsListe.Add(newWE);
                    }
                    else
                    {
                        vorhandenerEintrag.ubRefresh(newWE);
                    }
                }

                // This runs for booked and unbooked receipts alike and ignores
                // PermanentesSachkontoAktiv; only numbers not yet in the list are added.
                if (xList2CheckSachkontoUndLiefertermin.IndexOf(newWE.ArtikelItem.Artnr) == -1)
                {
                    xList2CheckSachkontoUndLiefertermin.Add(newWE.ArtikelItem.Artnr);
                }
            }
        }

        private static void VfpDataHandler_CheckSachkontoEvent(object sender, System.EventArgs e)
        {
            if (!(e is VfpDataHandler.CheckSachkontoEventArgs args))
            {
                return;
            }

            // The setting check applies only to numbers raised during loading, not to those the
            // loop above adds.
            if (SettingsHelper.ExtSetting.PermanentesSachkontoAktiv &&
                _list2CheckSachkontoUndLiefertermin.IndexOf(args.ArtikelItem.Artnr) == -1)
            {
                _list2CheckSachkontoUndLiefertermin.Add(args.ArtikelItem.Artnr);
            }
        }
    }
}
