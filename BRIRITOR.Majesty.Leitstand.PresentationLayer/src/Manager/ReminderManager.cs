/*
 * Raises production reminders that are due today for the current profile. CheckRemindersAsync
 * first runs CheckRemindersDoWork on the thread pool, which merges newly loaded reminders into the
 * shared DataStoreManager.ReminderList. It then continues on the caller's context, where it adds a
 * ProdErinnerungen message and opens a reminder form for each matching reminder. A reminder whose
 * Betaufnr already has such a message is skipped, so calling the method again does not raise it
 * twice.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    public class ReminderManager
    {
        /// <summary>
        /// Being async void, the method cannot be awaited by its caller, which gets control back at
        /// the first await.
        /// </summary>
        public async void CheckRemindersAsync()
        {
            await Task.Run(CheckRemindersDoWork);
            foreach (var newReminderItem in DataStoreManager.ReminderList)
            {
                // Looks for an existing ProdErinnerungen message whose step belongs to the same
                // Betaufnr; only a reminder with no such message goes on.
                if (MeldungsManager.Meldungen.FirstOrDefault(xF => xF.MeldungsArt == ubEnumMeldungsArt.ProdErinnerungen &&
                                                                   xF.RefArbgang != null && xF.RefArbgang.BetaufItem.Betaufnr == newReminderItem.BetaufItem.Betaufnr) == null)
                {
                    // Only the date part is compared, so a reminder set for any time today
                    // qualifies.
                    if (newReminderItem.MeldeDatum.Date != DateTime.Now.Date) continue;
                    // MeldeUser must equal the checksum that SchedMainManager.GetPruefSumme
                    // computes from the absolute hash code of the current profile, written as a
                    // string.
                    if (newReminderItem.MeldeUser != SchedMainManager.GetPruefSumme(Math.Abs(SchedMainManager.CurrentProfile.GetHashCode())).ToString()) continue;
                    // The message is linked to the first step in ArbeitsgangList with the same
                    // Betaufnr, or to null if that order has no step loaded.
                    MeldungsManager.AddMeldung($"Produktionserinnerung {newReminderItem.BetaufItem.Betaufnr}", DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.BetaufItem.Betaufnr == newReminderItem.BetaufItem.Betaufnr),
                        ubEnumMeldungsArt.ProdErinnerungen);
                    new lanveNiaProdmeldReminder(newReminderItem) { Owner = SchedMainManager.HandleForm }.Show();
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and only adds entries to ReminderList; it never removes or
        /// replaces existing ones.
        /// </summary>
        private static void CheckRemindersDoWork()
        {
            var remindersVfp = new System.Collections.Generic.List<ubBoReminder>();
            // Reminders are loaded only when the .NET backend is inactive; otherwise the list
            // stays empty and nothing is merged.
            if (!SettingsHelper.MainSetting.MajestyDotNetAktiv)
            {
                remindersVfp = VfpDataHandler.LoadReminders(true);
            }

            foreach (var newReminder in remindersVfp)
            {
                // Entries are matched by Lfdnr, so a reminder that is already in the list keeps
                // its existing object and any newer loaded data is ignored.
                if (DataStoreManager.ReminderList.FirstOrDefault(xF => xF.Lfdnr == newReminder.Lfdnr) == null)
                {
                    DataStoreManager.ReminderList.Add(newReminder);
                }
            }
        }
    }
}
