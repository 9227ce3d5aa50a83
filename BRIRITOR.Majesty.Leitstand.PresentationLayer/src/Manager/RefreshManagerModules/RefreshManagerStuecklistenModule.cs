/*
 * Merges bill of material positions from the active backend into DataStoreManager.BetstuliList,
 * keyed by Betaufnr and Posnr. Stored positions are refreshed in place and new ones appended. For
 * positions linked to an order, CheckLieferterminKonfliktManager runs once for each order article
 * not yet in the caller's check list. Both that article and the position's own article are then
 * recorded in the list. During a VFP load, CheckSachkontoEvent adds further articles while
 * PermanentesSachkontoAktiv is on, and LoadFinished is false until the merge ends.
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
    public class RefreshManagerStuecklistenModule
    {
        /// <summary>
        /// Points at the caller's list during a refresh so the static event handler adds to the
        /// same list object.
        /// </summary>
        private static List<string> _list2CheckSachkontoUndLiefertermin = null;

        public static void RefreshStuecklisten(ref List<string> xList2CheckSachkontoUndLiefertermin)
        {
            _list2CheckSachkontoUndLiefertermin = xList2CheckSachkontoUndLiefertermin;

            LoggingManager.ProgressLoggingRefresh("Start Stuecklisten laden");

            SettingsBusinessLayer.LoadFinished = false;

            if (SettingsHelper.MainSetting.MajestyDotNetAktiv == false)
            {
                // Subscribed only around the VFP load, during which the event fires, and removed
                // right after so handlers do not stack across refreshes.
                VfpDataHandler.CheckSachkontoEvent += new EventHandler(VfpDataHandler_CheckSachkontoEvent);
            }

            List<ubBoBetstuli> newBetstuliList = SettingsHelper.MainSetting.MajestyDotNetAktiv ? MajestyDotNetDataHandler.LoadBetstuli(true) : VfpDataHandler.LoadBetstuli(true);

            if (SettingsHelper.MainSetting.MajestyDotNetAktiv == false)
            {
                VfpDataHandler.CheckSachkontoEvent -= new EventHandler(VfpDataHandler_CheckSachkontoEvent);
            }

            LoggingManager.ProgressLoggingRefresh($"Anzahl Stücklisten: {newBetstuliList.Count}");
            foreach (ubBoBetstuli newBetstuli in newBetstuliList)
            {
                LoggingManager.ProgressLoggingRefresh($"Stücklistenposition: {newBetstuli.Betaufnr} / {newBetstuli.Posnr} ");

                // The lookup runs outside the lock that guards Add; the first stored position with
                // the key is used.
                ubBoBetstuli dsBetstuli = DataStoreManager.BetstuliList.FirstOrDefault(xF => xF.Betaufnr == newBetstuli.Betaufnr && xF.Posnr == newBetstuli.Posnr);

                if (dsBetstuli != null)
                {
                    LoggingManager.ProgressLoggingRefresh("S1");
                    dsBetstuli.ubRefresh(newBetstuli);
                    // Assigned separately after ubRefresh, so the stored position ends up
                    // referencing the loaded ArtikelItem object.
                    dsBetstuli.ArtikelItem = newBetstuli.ArtikelItem;
                    LoggingManager.ProgressLoggingRefresh("S2");
                }
                else
                {
                    LoggingManager.ProgressLoggingRefresh("S3");

                    lock (DataStoreManager.BetstuliList)
                    {
                        DataStoreManager.BetstuliList.Add(newBetstuli);
                    }
                    LoggingManager.ProgressLoggingRefresh("S4");
                }

                LoggingManager.ProgressLoggingRefresh("S6");

                // The check list may already hold entries added elsewhere or by an earlier
                // position, and those articles skip the conflict check here. The argument is the
                // first work step that is added to the graphic and not FertigenBeendet, or null if
                // there is none.
                if (newBetstuli.BetaufItem != null && xList2CheckSachkontoUndLiefertermin.IndexOf(newBetstuli.BetaufItem.ArtikelItem.Artnr) == -1)
                {
                    CheckLieferterminKonfliktManager.CheckLieferterminKonflikt(newBetstuli.BetaufItem.ArbgangListe.FirstOrDefault(xF => xF.DbiRefArbgangAddedToGraphic == true && xF.Zustand != ubEnumArbgangZustand.FertigenBeendet));
                    // Added after the check so later positions for the same order article do not
                    // repeat it.
                    xList2CheckSachkontoUndLiefertermin.Add(newBetstuli.BetaufItem.ArtikelItem.Artnr);
                }

                // The position's own article is recorded only when the position has an order; its
                // ArtikelItem is dereferenced, so it must be set then.
                if (newBetstuli.BetaufItem != null && xList2CheckSachkontoUndLiefertermin.IndexOf(newBetstuli.ArtikelItem.Artnr) == -1)
                {
                    xList2CheckSachkontoUndLiefertermin.Add(newBetstuli.ArtikelItem.Artnr);
                }

                LoggingManager.ProgressLoggingRefresh("S7");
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
