/*
 * Merges announced purchase orders, loaded from the VFP data source, into
 * DataStoreManager.AnkuendBestellList and collects the article numbers whose Sachkonto and
 * delivery date need checking. The caller's list is also kept in a static field, so the
 * CheckSachkontoEvent handler can add to the same list that the merge loop fills. That handler is
 * subscribed only while LoadAnkuendBestell runs. SettingsBusinessLayer.LoadFinished stays false
 * for the whole refresh.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.RefreshManagerModules
{
    /// <summary>
    /// 
    /// </summary>
    public class RefreshManagerAnkuendBestellModule
    {
        /// <summary>
        /// During a refresh this is the same list object as the caller's argument; the event
        /// handler writes through it because it cannot receive the parameter.
        /// </summary>
        private static List<string> _list2CheckSachkontoUndLiefertermin;

        /// <summary>
        /// Referenz auf die einzelnen Bestellanforderungen und Bestellungen
        /// </summary>
        /// <param name="xList2CheckSachkontoUndLiefertermin"></param>
        public static void RefreshAnkuendBestell(ref List<string> xList2CheckSachkontoUndLiefertermin)
        {
            LoggingManager.ProgressLoggingRefresh("Start angek. Bestellungen laden");

            _list2CheckSachkontoUndLiefertermin = xList2CheckSachkontoUndLiefertermin;

            // This is set back to true only after the whole merge loop has run.
            SettingsBusinessLayer.LoadFinished = false;
            List<ubBoAnkuendBestell> myList = new List<ubBoAnkuendBestell>();
            // With MajestyDotNetAktiv set, nothing is loaded and myList stays empty, so the
            // refresh only toggles LoadFinished.
            if (!SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                VfpDataHandler.CheckSachkontoEvent += VfpDataHandler_CheckSachkontoEvent;
                myList = VfpDataHandler.LoadAnkuendBestell(true);
                VfpDataHandler.CheckSachkontoEvent -= VfpDataHandler_CheckSachkontoEvent;
            }

            LoggingManager.ProgressLoggingRefresh($"Anzahl angek. Bestellungen: {myList.Count}");

            foreach (var newAnkuendBestpo in myList)
            {
                // Entries are matched by Ankuendnr alone; if the store holds several with the same
                // number, only the first one is refreshed.
                var vorhandenerAnkuendBestpo = DataStoreManager.AnkuendBestellList.FirstOrDefault(xF => xF.Ankuendnr == newAnkuendBestpo.Ankuendnr);

                if (vorhandenerAnkuendBestpo != null)
                {
                    decimal factor = vorhandenerAnkuendBestpo.Umrechfakt; //Originalwert sichern

                    newAnkuendBestpo.Umrechfakt = 1;//Der Originalwert wird bei aktualisierung überschrieben, also erst mal auf 1 stellen.
                    vorhandenerAnkuendBestpo.ubRefresh(newAnkuendBestpo);

                    // Restoring the saved factor lets the stored entry keep its own Umrechfakt
                    // across refreshes, whatever ubRefresh does with the value of 1 set above.
                    vorhandenerAnkuendBestpo.Umrechfakt = factor;

                    // IndexOf returns -1 only for a number that is not yet in the list, so each
                    // Artnr is listed once; for example, two announcements for the same article
                    // add it on the first pass only.
                    if (SettingsHelper.ExtSetting.PermanentesSachkontoAktiv &&
                        xList2CheckSachkontoUndLiefertermin.IndexOf(newAnkuendBestpo.ArtikelItem.Artnr) == -1)
                    {
                        xList2CheckSachkontoUndLiefertermin.Add(newAnkuendBestpo.ArtikelItem.Artnr);
                    }
                }
                else
                {
                    // Only the Add is locked; the lookup above reads the list without the lock.
                    lock (DataStoreManager.AnkuendBestellList)
                    {
                        DataStoreManager.AnkuendBestellList.Add(newAnkuendBestpo);
                    }

                    if (SettingsHelper.ExtSetting.PermanentesSachkontoAktiv &&
                        xList2CheckSachkontoUndLiefertermin.IndexOf(newAnkuendBestpo.ArtikelItem.Artnr) == -1)
                    {
                        xList2CheckSachkontoUndLiefertermin.Add(newAnkuendBestpo.ArtikelItem.Artnr);
                    }
                }
            }

            SettingsBusinessLayer.LoadFinished = true;
        }

        /// <summary>
        /// This runs while the VFP load is in progress. Event args of another type are ignored, and
        /// the raised article number is added under the same setting and duplicate rules as in the
        /// merge loop.
        /// </summary>
        private static void VfpDataHandler_CheckSachkontoEvent(object sender, System.EventArgs e)
        {
            if (!(e is VfpDataHandler.CheckSachkontoEventArgs args))
            {
                return;
            }

            if (SettingsHelper.ExtSetting.PermanentesSachkontoAktiv &&
                _list2CheckSachkontoUndLiefertermin.IndexOf(args.ArtikelItem.Artnr) == -1)
            {
                _list2CheckSachkontoUndLiefertermin.Add(args.ArtikelItem.Artnr);
            }
        }
    }
}
