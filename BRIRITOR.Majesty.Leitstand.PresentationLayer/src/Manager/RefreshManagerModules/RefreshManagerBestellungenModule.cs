/*
 * Merges purchase order lines from the active backend into DataStoreManager.BestpoList, matched by
 * Bestnr and Bestposnr. The backend is the .NET data handler when MajestyDotNetAktiv is set,
 * otherwise the VFP handler. Stored lines that are not flagged Veraendert are refreshed in place,
 * unknown lines are appended, and flagged lines are left as they are. While
 * PermanentesSachkontoAktiv is on, article numbers are collected into the caller's check list
 * without duplicates. They come both from the merge loop and from CheckSachkontoEvent raised
 * during a VFP load.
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
    public class RefreshManagerBestellungenModule
    {
        /// <summary>
        /// Holds the caller's list during a refresh so the static event handler, which only
        /// receives sender and event args, adds to the same list object.
        /// </summary>
        private static List<string> _list2CheckSachkontoUndLiefertermin = null;

        /// <summary>
        /// LoadFinished is false for the whole merge and set back to true at the end; the passed
        /// list must not be null and is extended in place, never replaced.
        /// </summary>
        public static void RefreshBestellungen(ref List<string> xList2CheckSachkontoUndLiefertermin)
        {
            _list2CheckSachkontoUndLiefertermin = xList2CheckSachkontoUndLiefertermin;

            LoggingManager.ProgressLoggingRefresh("Start Bestellungen laden");

            SettingsBusinessLayer.LoadFinished = false;

            if (SettingsHelper.MainSetting.MajestyDotNetAktiv == false)
            {
                // Subscribed only around the VFP load because the event is raised while LoadBestpo
                // runs; removing it afterwards keeps repeated refreshes from stacking handlers,
                // and removal with a new delegate works because delegates for the same static
                // method compare equal.
                VfpDataHandler.CheckSachkontoEvent += new EventHandler(VfpDataHandler_CheckSachkontoEvent);
            }

            List<ubBoBestpo> newBestposList = SettingsHelper.MainSetting.MajestyDotNetAktiv ? MajestyDotNetDataHandler.LoadBestpo(true) : VfpDataHandler.LoadBestpo(true);

            if (SettingsHelper.MainSetting.MajestyDotNetAktiv == false)
            {
                VfpDataHandler.CheckSachkontoEvent -= new EventHandler(VfpDataHandler_CheckSachkontoEvent);
            }
            LoggingManager.ProgressLoggingRefresh($"Anzahl Bestellungen: {newBestposList.Count}");

            foreach (ubBoBestpo newBestpo in newBestposList)
            {
                LoggingManager.ProgressLoggingRefresh($"Bestellposition: {newBestpo.Bestnr} / {newBestpo.Bestposnr} ");

                // The lookup runs outside the lock, which only covers the Add below; if several
                // stored lines share the key, the first one is used.
                ubBoBestpo dsBestpo = DataStoreManager.BestpoList.FirstOrDefault(xF => xF.Bestnr == newBestpo.Bestnr && xF.Bestposnr == newBestpo.Bestposnr);

                // A line changed locally (Veraendert) is neither overwritten nor added a second
                // time with the same order and position numbers.
                if (dsBestpo != null && !dsBestpo.Veraendert)
                {
                    LoggingManager.ProgressLoggingRefresh("B1");

                    // ubRefresh copies from newBestpo with Umrechfakt forced to 1, then the loaded
                    // factor is written onto the stored line directly: for a loaded 2.5 the stored
                    // line ends with 2.5 while newBestpo is left at 1.
                    var buffUmrechfakt = newBestpo.Umrechfakt;
                    newBestpo.Umrechfakt = 1m;
                    dsBestpo.ubRefresh(newBestpo);
                    dsBestpo.Umrechfakt = buffUmrechfakt;
                    // Set after ubRefresh so the stored line stays marked unchanged whatever the
                    // copy did.
                    dsBestpo.Veraendert = false;

                    // IndexOf keeps each article number at most once; the same check repeats in
                    // the add branch and in the event handler.
                    if (SettingsHelper.ExtSetting.PermanentesSachkontoAktiv == true && xList2CheckSachkontoUndLiefertermin.IndexOf(newBestpo.ArtikelItem.Artnr) == -1)
                    {
                        xList2CheckSachkontoUndLiefertermin.Add(newBestpo.ArtikelItem.Artnr);
                    }
                }
                else if (dsBestpo == null)
                {
                    LoggingManager.ProgressLoggingRefresh("B2");
                    lock (DataStoreManager.BestpoList)
                    {
                        DataStoreManager.BestpoList.Add(newBestpo);
                    }
                    LoggingManager.ProgressLoggingRefresh("B3");

                    if (SettingsHelper.ExtSetting.PermanentesSachkontoAktiv == true && xList2CheckSachkontoUndLiefertermin.IndexOf(newBestpo.ArtikelItem.Artnr) == -1)
                    {
                        xList2CheckSachkontoUndLiefertermin.Add(newBestpo.ArtikelItem.Artnr);
                    }
                }
            }

            SettingsBusinessLayer.LoadFinished = true;
        }

        private static void VfpDataHandler_CheckSachkontoEvent(object sender, EventArgs e)
        {
            VfpDataHandler.CheckSachkontoEventArgs checkSachkontoEventArgs = e as VfpDataHandler.CheckSachkontoEventArgs;
            if (checkSachkontoEventArgs == null)
            {
                return;
            }

            if (SettingsHelper.ExtSetting.PermanentesSachkontoAktiv == true && _list2CheckSachkontoUndLiefertermin.IndexOf(checkSachkontoEventArgs.ArtikelItem.Artnr) == -1)
            {
                _list2CheckSachkontoUndLiefertermin.Add(checkSachkontoEventArgs.ArtikelItem.Artnr);
            }
        }
    }
}
