/*
 * Merges order positions into DataStoreManager.AufpoList, loading them from the MajestyDotNet
 * handler when MajestyDotNetAktiv is set and from the VFP handler otherwise. CheckSachkontoEvent
 * is handled only on the VFP path and only during the load call, and its handler writes into the
 * caller's list through a static field. Existing positions, matched by order number and position
 * number, are refreshed in place and keep their BDE dispatch log. New positions are added together
 * with the work steps built from their log. Every processed article number is collected for the
 * later Sachkonto and delivery date check.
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
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.RefreshManagerModules
{
    /// <summary>
    /// 
    /// </summary>
    public class RefreshManagerAuftraegeModule
    {
        /// <summary>
        /// Holds the caller's list for the duration of a refresh, so the static event handler can
        /// add to it.
        /// </summary>
        private static List<string> _list2CheckSachkontoUndLiefertermin;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="xList2CheckSachkontoUndLiefertermin"></param>
        public static void RefreshAuftraege(ref List<string> xList2CheckSachkontoUndLiefertermin)
        {
            _list2CheckSachkontoUndLiefertermin = xList2CheckSachkontoUndLiefertermin;

            LoggingManager.ProgressLoggingRefresh("Start Auftraege laden");

            // Majestyrealease 2.28.15 Integration T73
            // Bindung an Sachkontoevent wird später wieder entfernt
            if (!SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                VfpDataHandler.CheckSachkontoEvent += VfpDataHandler_CheckSachkontoEvent;
            }

            var myList = SettingsHelper.MainSetting.MajestyDotNetAktiv ? MajestyDotNetDataHandler.LoadAufpo(true) : VfpDataHandler.LoadAufpo(true);

            if (!SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                // Removing the handler straight after the load means the next refresh starts from
                // a single subscription again.
                VfpDataHandler.CheckSachkontoEvent -= VfpDataHandler_CheckSachkontoEvent;
            }

            LoggingManager.ProgressLoggingRefresh($"Anzahl Aufträge: {myList.Count}");

            foreach (var newAufpo in myList)
            {
                LoggingManager.ProgressLoggingRefresh($"Auftragsposition: {newAufpo.Aufnr} / {newAufpo.Aufposnr} ");

                // Majestyrealease 2.28.15 Neu:
                // Holen des betreffenden ubBoAufpo
                var vorhandenerAufpo = DataStoreManager.AufpoList.FirstOrDefault(xF => xF.Aufnr == newAufpo.Aufnr && xF.Aufposnr == newAufpo.Aufposnr);

                // wenn vorhanden
                if (vorhandenerAufpo != null)
                {
                    // Erst wird auf der ursprünglichen BDE BDE-Versand zwischengespeichert
                    var memBdeVersandLog = vorhandenerAufpo.BdeVersandLogListe;

                    // "A1" marks in the progress log that an existing position is refreshed; "A2"
                    // below marks that a new one is added.
                    LoggingManager.ProgressLoggingRefresh("A1");

                    // ubRefresh receives the freshly loaded position. The saved log reference is
                    // reassigned afterwards only if it was non-null, so a stored position that had
                    // no log keeps whatever the refresh leaves.
                    vorhandenerAufpo.ubRefresh(newAufpo);

                    // Dann wird auf der neuen BDE die Info übertragen
                    if (memBdeVersandLog != null)
                    {
                        // The saved log is written back onto the refreshed existing entry.
                        vorhandenerAufpo.BdeVersandLogListe = memBdeVersandLog;
                    }
                }
                else
                {
                    LoggingManager.ProgressLoggingRefresh("A2");

                    // The lock on AufpoList also covers adding the BDE work steps to
                    // ArbeitsgangList, so both additions happen inside one locked block.
                    lock (DataStoreManager.AufpoList)
                    {
                        DataStoreManager.AufpoList.Add(newAufpo);

                        // wenn von BDE Daten vorhanden sind. Einlesen der von der BDE initiierten BDE-Versand Arbeitsgänge
                        if (newAufpo.BdeVersandLogListe.Any())
                        {
                            // Work steps are built only for positions added here; existing
                            // positions never reach this line, so a refresh does not add their
                            // steps a second time.
                            DataStoreManager.ArbeitsgangList.AddRange(DataStoreManager.CreateBdeVersandArbeitsplan(newAufpo));
                        }
                    }
                }

                // Unlike the event handler, this adds the article number whether or not
                // PermanentesSachkontoAktiv is set. Duplicates are skipped, so positions 10 and 20
                // of one article add its Artnr once.
                if (xList2CheckSachkontoUndLiefertermin.IndexOf(newAufpo.ArtikelItem.Artnr) == -1)
                {
                    xList2CheckSachkontoUndLiefertermin.Add(newAufpo.ArtikelItem.Artnr);
                }
            }
        }

        // Majestyrealease 2.28.15 Integration T73
        private static void VfpDataHandler_CheckSachkontoEvent(object sender, System.EventArgs e)
        {
            // This is called only while the VFP load runs; arguments of another type leave the
            // list unchanged.
            if (!(e is VfpDataHandler.CheckSachkontoEventArgs args))
            {
                return;
            }

            // The raised article number is added only when PermanentesSachkontoAktiv is set and
            // the number is not yet listed.
            if (SettingsHelper.ExtSetting.PermanentesSachkontoAktiv &&
                _list2CheckSachkontoUndLiefertermin.IndexOf(args.ArtikelItem.Artnr) == -1)
            {
                _list2CheckSachkontoUndLiefertermin.Add(args.ArtikelItem.Artnr);
            }
        }
    }
}
