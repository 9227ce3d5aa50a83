/*
 * Merges stock records loaded from the active backend into DataStoreManager.LagerList, keyed by
 * Artnr, Lagerplatz and Lagerort. Matching records are refreshed in place and unknown ones
 * appended; no change flag protects stored records from being overwritten. Every loaded article
 * number is added once to the caller's check list regardless of PermanentesSachkontoAktiv.
 * Articles reported through CheckSachkontoEvent during a VFP load are added only while that
 * setting is on.
 */
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using System.Collections.Generic;
using System;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Notification;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.RefreshManagerModules
{
    public class RefreshManagerLagerdatenModule
    {
        /// <summary>
        /// Points at the caller's list during a refresh so the static event handler adds to the
        /// same list object.
        /// </summary>
        private static List<string> _list2CheckSachkontoUndLiefertermin = null;

        public static void RefreshManagerLagerdaten(ref List<string> xList2CheckSachkontoUndLiefertermin)
        {
            _list2CheckSachkontoUndLiefertermin = xList2CheckSachkontoUndLiefertermin;

            LoggingManager.ProgressLoggingRefresh("Start Lagerdaten laden");

            if (SettingsHelper.MainSetting.MajestyDotNetAktiv == false)
            {
                // Subscribed only around the VFP load, during which the event fires, and removed
                // right after so handlers do not pile up across refreshes.
                VfpDataHandler.CheckSachkontoEvent += new EventHandler(VfpDataHandler_CheckSachkontoEvent);
            }

            List<ubBoLager> newLagerDatenList = SettingsHelper.MainSetting.MajestyDotNetAktiv ? MajestyDotNetDataHandler.LoadLager(true) : VfpDataHandler.LoadLager(true);

            if (SettingsHelper.MainSetting.MajestyDotNetAktiv == false)
            {
                VfpDataHandler.CheckSachkontoEvent -= new EventHandler(VfpDataHandler_CheckSachkontoEvent);
            }

            LoggingManager.ProgressLoggingRefresh($"Anzahl Lagerdaten: {newLagerDatenList.Count}");
            foreach (ubBoLager newLagerItem in newLagerDatenList)
            {
                LoggingManager.ProgressLoggingRefresh($"Lager: {newLagerItem.Artnr}");
                // All three fields must match, so the same Artnr at another Lagerort is stored as
                // a separate record; the lookup itself is not locked.
                ubBoLager dsLagerItem = DataStoreManager.LagerList.FirstOrDefault(xF => xF.Artnr == newLagerItem.Artnr && xF.Lagerplatz == newLagerItem.Lagerplatz && xF.Lagerort == newLagerItem.Lagerort);
                if (dsLagerItem != null)
                {
                    LoggingManager.ProgressLoggingRefresh("L1");
                    dsLagerItem.ubRefresh(newLagerItem);
                }
                else
                {
                    LoggingManager.ProgressLoggingRefresh("L2");
                    lock (DataStoreManager.LagerList)
                    {
                        DataStoreManager.LagerList.Add(newLagerItem);
                    }
                    LoggingManager.ProgressLoggingRefresh("L3");
                }

                // Runs after either branch, so an article stocked at three places is still added
                // only once.
                if (xList2CheckSachkontoUndLiefertermin.IndexOf(newLagerItem.Artnr) == -1)
                {
                    xList2CheckSachkontoUndLiefertermin.Add(newLagerItem.Artnr);
                }
            }
        }

        private static void VfpDataHandler_CheckSachkontoEvent(object sender, EventArgs e)
        {
            VfpDataHandler.CheckSachkontoEventArgs checkSachkontoEventArgs = e as VfpDataHandler.CheckSachkontoEventArgs;
            if (checkSachkontoEventArgs == null)
            {
                return;
            }

            // The setting check applies only to articles raised by the event; the loop above adds
            // loaded articles without it.
            if (SettingsHelper.ExtSetting.PermanentesSachkontoAktiv == true && _list2CheckSachkontoUndLiefertermin.IndexOf(checkSachkontoEventArgs.ArtikelItem.Artnr) == -1)
            {
                _list2CheckSachkontoUndLiefertermin.Add(checkSachkontoEventArgs.ArtikelItem.Artnr);
            }
        }
    }
}
