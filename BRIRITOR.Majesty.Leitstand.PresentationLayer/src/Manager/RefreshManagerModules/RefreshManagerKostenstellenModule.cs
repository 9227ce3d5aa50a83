/*
 * Adds cost centers loaded from the active backend to DataStoreManager.KostenstellenList when
 * their KoststID is not yet stored. Stored cost centers are never updated. A new one is added only
 * if its cost group already exists in KostengruppenList, so the group list has to be filled before
 * this runs. A skipped cost center is treated as new again on the next refresh.
 */
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Notification;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.RefreshManagerModules
{
    public class RefreshManagerKostenstellenModule
    {
        public static void RefreshKostenstellen()
        {
            LoggingManager.ProgressLoggingRefresh("Start Kostenstellen laden");
            List<ubBoKostst> newKoststs = SettingsHelper.MainSetting.MajestyDotNetAktiv ? MajestyDotNetDataHandler.LoadKostst(true) : VfpDataHandler.LoadKostst(true);
            LoggingManager.ProgressLoggingRefresh($"Anzahl Kostenstellen: {newKoststs.Count}");
            foreach (ubBoKostst newKostst in newKoststs)
            {
                LoggingManager.ProgressLoggingRefresh($"Kostenstelle: {newKostst.KoststID}");

                // Matching uses only KoststID, and the lookup happens outside the lock taken for
                // Add.
                ubBoKostst dsKostst = DataStoreManager.KostenstellenList.FirstOrDefault(xF => xF.KoststID == newKostst.KoststID);
                if (dsKostst == null)
                {
                    LoggingManager.ProgressLoggingRefresh("K1");
                    // KostgruItem is dereferenced here, so every loaded cost center must carry
                    // one; a group missing from the store skips the entry without logging K2.
                    ubBoKostgru dskostgru = DataStoreManager.KostengruppenList.FirstOrDefault(xF => xF.KostgruID == newKostst.KostgruItem.KostgruID);
                    if (dskostgru != null)
                    {
                        LoggingManager.ProgressLoggingRefresh("K2");
                        lock (DataStoreManager.KostenstellenList)
                        {
                            DataStoreManager.KostenstellenList.Add(newKostst);
                        }
                        LoggingManager.ProgressLoggingRefresh("K3");
                    }
                }
            }
        }
    }
}
