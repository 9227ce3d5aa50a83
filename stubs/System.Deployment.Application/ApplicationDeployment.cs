// Stand-in for ClickOnce's System.Deployment.Application (ApplicationDeployment, CheckForUpdateCompletedEventArgs):
// Mono's System.Deployment.dll has no types. A program counts as network-deployed only when it was activated with
// a ClickOnce activation context, which never happens under Mono; there is no deployment server here, so the update
// calls report that no update is available.
using System.ComponentModel;
using System.Reflection;

namespace System.Deployment.Application
{
    public sealed class ApplicationDeployment
    {
        private static ApplicationDeployment _Current;

        private ApplicationDeployment() { }

        public static bool IsNetworkDeployed => AppDomain.CurrentDomain.SetupInformation.ActivationArguments?.ActivationContext != null;

        public static ApplicationDeployment CurrentDeployment
        {
            get
            {
                if (!IsNetworkDeployed)
                    throw new InvalidDeploymentException("Die Anwendung wurde nicht über ClickOnce gestartet.");
                return _Current ?? (_Current = new ApplicationDeployment());
            }
        }

        public Version CurrentVersion => (Assembly.GetEntryAssembly() ?? typeof(ApplicationDeployment).Assembly).GetName().Version;

        /// <summary>The data folder ClickOnce hands the program through the AppDomain.</summary>
        public string DataDirectory => AppDomain.CurrentDomain.GetData("DataDirectory") as string;

        /// <summary>True only on the first start after ClickOnce installed or updated the program; no update is ever installed here.</summary>
        public bool IsFirstRun => false;

        public event EventHandler<CheckForUpdateCompletedEventArgs> CheckForUpdateCompleted;

        public event AsyncCompletedEventHandler UpdateCompleted;

        public bool CheckForUpdate() => false;

        public bool Update() => false;

        public void CheckForUpdateAsync()
        {
            var tOperation = AsyncOperationManager.CreateOperation(null);
            tOperation.PostOperationCompleted(x => CheckForUpdateCompleted?.Invoke(this, new CheckForUpdateCompletedEventArgs(CheckForUpdate(), CurrentVersion, 0)), null);
        }

        public void UpdateAsync()
        {
            var tOperation = AsyncOperationManager.CreateOperation(null);
            tOperation.PostOperationCompleted(x => UpdateCompleted?.Invoke(this, new AsyncCompletedEventArgs(null, false, null)), null);
        }
    }

    public class CheckForUpdateCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal CheckForUpdateCompletedEventArgs(bool xUpdateAvailable, Version xAvailableVersion, long xUpdateSizeBytes) : base(null, false, null)
        {
            UpdateAvailable = xUpdateAvailable;
            AvailableVersion = xAvailableVersion;
            UpdateSizeBytes = xUpdateSizeBytes;
        }

        public bool UpdateAvailable { get; }

        public Version AvailableVersion { get; }

        public long UpdateSizeBytes { get; }
    }

    public class InvalidDeploymentException : InvalidOperationException
    {
        public InvalidDeploymentException(string xMessage) : base(xMessage) { }
    }
}
