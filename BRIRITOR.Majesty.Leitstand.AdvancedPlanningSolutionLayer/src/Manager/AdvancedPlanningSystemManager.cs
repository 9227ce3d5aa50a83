/*
 * Starts planning runs over the data store's operations and work orders by choosing, from call
 * flags and APS settings, between a semi-automatic and an automatic task manager. Both managers
 * are given the same core object. Each entry method resets the core's dictionaries of scheduled
 * operations and work orders, and its operation list, before dispatching, so the managers work on
 * shared state. A calendar problem raised by the core is re-raised from this class with the core's
 * sender. Progress from the permanent task is turned into BackgroundWorker percentages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;

namespace BRIRITOR.Majesty.Leitstand.AdvancedPlanningSolutionLayer.Manager
{
    /// <summary>
    /// Aggregates the rules for the task of the APS.
    /// </summary>
    // ReSharper disable once ClassNeverInstantiated.Global
    public class AdvancedPlanningSystemManager
    {
        readonly AdvancedPlanningSystemCore _ApsCore;

        /// <summary>
        /// The public automatic manager and the private semi-automatic manager are built on the
        /// same core instance in the constructor.
        /// </summary>
        readonly AdvancedPlanningSystemManagerApsSemiAutomaticTask _ApsSemiAutomaticTaskManager;
        public readonly AdvancedPlanningSystemManagerApsAutomaticTask ApsAutomaticTaskManager;

        public AdvancedPlanningSystemManager()
        {
            _ApsCore = new AdvancedPlanningSystemCore();
            // The handler reads OnApsKalenderProblem at raise time, so subscribers added after
            // construction still receive it; the core's sender is passed on, not this manager.
            _ApsCore.OnApsKalenderProblem += (xSender, xArgs) => OnApsKalenderProblem?.Invoke(xSender, xArgs);
            ApsAutomaticTaskManager = new AdvancedPlanningSystemManagerApsAutomaticTask(_ApsCore);
            _ApsSemiAutomaticTaskManager = new AdvancedPlanningSystemManagerApsSemiAutomaticTask(_ApsCore);
        }

        public event EventHandler OnApsKalenderProblem;

        /// <summary>
        /// The two flags are checked in order: xJustNewAps wins over xJustAps, and only when both
        /// are false do the settings decide.
        /// </summary>
        public void StartApsPermanentTask(BackgroundWorker xRefBackgroundWorker = null, bool xJustNewAps = false, bool xJustAps = false)
        {
            Progress<Tuple<double, ubBoBetauf, BackgroundWorker, string>> myApsProgress = null;

            // Without a worker no progress object is created, so the managers get null and nothing
            // reaches PermanentApsTaskProgress. Progress<T> posts callbacks to the synchronization
            // context captured here.
            if (xRefBackgroundWorker != null) myApsProgress = new Progress<Tuple<double, ubBoBetauf, BackgroundWorker, string>>(PermanentApsTaskProgress);

            // Fresh dictionaries drop the results of any earlier run; the managers fill them
            // through the shared core.
            _ApsCore.DictTerminierteArbeitsgaenge = new Dictionary<Guid, ubBoArbeitsgang>();
            _ApsCore.DictTerminierteBetriebsauftraege = new Dictionary<Guid, ubBoBetauf>();

            // Rejected operations are left out of the list the managers plan from.
            _ApsCore.RefArbgangListe = BusinessLayer.DataAccess.DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.Abgewiesen);

            if (xJustNewAps)
            {
                ApsAutomaticTaskManager.StartNewBaAps(default(CancellationToken), myApsProgress, xRefBackgroundWorker, false);
                return;
            }

            if (xJustAps)
            {
                _ApsSemiAutomaticTaskManager.StartApsTask(default(CancellationToken), myApsProgress, xRefBackgroundWorker, true);
                return;
            }

            // With both priority-list settings on, the semi-automatic run goes first and the
            // automatic run follows on the same core state.
            if (BusinessLayer.Settings.SettingsHelper.ExtSetting.ApsSettings.ApsPrioListeAlsApsBasisVerwenden && BusinessLayer.Settings.SettingsHelper.ExtSetting.ApsSettings.ApsPrioListeAlsApsBasisVerwendenBeiPoolkostenstellen)
            {
                _ApsSemiAutomaticTaskManager.StartApsTask(default(CancellationToken), myApsProgress, xRefBackgroundWorker, true);
                
                ApsAutomaticTaskManager.StartNewBaAps(default(CancellationToken), myApsProgress, xRefBackgroundWorker, true);

                return;
            }

            if (BusinessLayer.Settings.SettingsHelper.ExtSetting.ApsSettings.ApsPrioListeAlsApsBasisVerwenden)
            {
                // This branch passes no worker even when one was given.
                ApsAutomaticTaskManager.StartNewBaAps(default(CancellationToken), myApsProgress, null, false);
                return;
            }

            _ApsSemiAutomaticTaskManager.StartApsTask(default(CancellationToken), myApsProgress, xRefBackgroundWorker, true);        
        }

        public void StartApsTask(IProgress<Tuple<double, ubBoBetauf, BackgroundWorker, string>> xApsProgress, CancellationToken xCancellationToken)
        {
            _ApsCore.DictTerminierteArbeitsgaenge = new Dictionary<Guid, ubBoArbeitsgang>();
            _ApsCore.DictTerminierteBetriebsauftraege = new Dictionary<Guid, ubBoBetauf>();

            // Unlike the permanent task, this entry also clears each work order's
            // ApsInformationItem before planning.
            foreach (var myBa in BusinessLayer.DataAccess.DataStoreManager.BetaufList) myBa.ApsInformationItem = null;

            _ApsCore.RefArbgangListe = BusinessLayer.DataAccess.DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Zustand != ubEnumArbgangZustand.Abgewiesen);

            // Fixed operations are pre-seeded as scheduled only when FixierungAufheben is set and
            // explicitly false; a null setting skips them. They are added in StartTermin order.
            if (BusinessLayer.Settings.SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben != null && (bool)BusinessLayer.Settings.SettingsHelper.ExtSetting.ApsSettings.FixierungAufheben == false)
            {
                foreach (var myArbgang in BusinessLayer.DataAccess.DataStoreManager.ArbeitsgangList.FindAll(xF => xF.Fixiert == true).OrderBy(xF => xF.StartTermin))
                    _ApsCore.DictTerminierteArbeitsgaenge.Add(myArbgang.ID, myArbgang);
            }

            // APS-fixed operations are added afterwards; the ContainsKey check stops
            // Dictionary.Add from throwing on an operation that is both Fixiert and APSFixiert.
            foreach (var myArbgang in BusinessLayer.DataAccess.DataStoreManager.ArbeitsgangList.FindAll(xF => xF.APSFixiert == true).OrderBy(xF => xF.StartTermin))
                if (_ApsCore.DictTerminierteArbeitsgaenge.ContainsKey(myArbgang.ID) == false) _ApsCore.DictTerminierteArbeitsgaenge.Add(myArbgang.ID, myArbgang);

            // Cancellation is checked once seeding is done, before any manager starts.
            if (xCancellationToken.IsCancellationRequested) return;

            if (xCancellationToken.IsCancellationRequested) return;

            if (BusinessLayer.Settings.SettingsHelper.ExtSetting.ApsSettings.ApsPrioListeAlsApsBasisVerwenden && BusinessLayer.Settings.SettingsHelper.ExtSetting.ApsSettings.ApsPrioListeAlsApsBasisVerwendenBeiPoolkostenstellen)
            {
                _ApsSemiAutomaticTaskManager.StartApsTask(xCancellationToken, xApsProgress, null, true);

                ApsAutomaticTaskManager.StartNewBaAps(xCancellationToken, xApsProgress, null, true);

                return;
            }

            if (BusinessLayer.Settings.SettingsHelper.ExtSetting.ApsSettings.ApsPrioListeAlsApsBasisVerwenden)
            {
                ApsAutomaticTaskManager.StartNewBaAps(xCancellationToken, xApsProgress, null, false);
                return;
            }

            // Unlike the permanent task's fallback, this call passes false as the last argument.
            _ApsSemiAutomaticTaskManager.StartApsTask(xCancellationToken, xApsProgress, null, false);
        }

        static void PermanentApsTaskProgress(Tuple<double, ubBoBetauf, BackgroundWorker, string> xProgressObject)
        {
            // Reports without a work order are dropped.
            if (xProgressObject.Item2 == null) return;

            // Item1 is rounded by Convert.ToInt16, so 42.6 becomes 43. An overflow, or an error
            // from ReportProgress such as a worker not set to report progress, is swallowed.
            try { xProgressObject.Item3?.ReportProgress(Convert.ToInt16(xProgressObject.Item1)); }
            catch (Exception) {}
        }
    }
}
