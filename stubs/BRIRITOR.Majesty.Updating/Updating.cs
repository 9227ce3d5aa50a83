// Stand-in for the maker's auto-update client BRIRITOR.Majesty.Updating (MSI, AutoUpdaterProxy, IAutoUpdater):
// it answers from local state. An installation is valid when the installer's marker file "msi.installed" lies in
// the program folder; an update is available when the appSetting "AutoUpdate.AvailableVersion" names a version
// newer than the running program's, and "AutoUpdate.Package" may name the installer that Exit starts.
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using BRIRITOR.Majesty.Updating.Contract;
using BRIRITOR.Majesty.Updating.Enums;

namespace BRIRITOR.Majesty.Updating
{
    /// <summary>Installation written by the MSI setup.</summary>
    public static class MSI
    {
        public const string MarkerFile = "msi.installed";

        public static bool IsValidInstallation() => File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MarkerFile));
    }

    /// <summary>The running program's session with the updater.</summary>
    public sealed class UpdaterSession
    {
        public Guid Id { get; } = Guid.NewGuid();

        public Version RunningVersion { get; } = (Assembly.GetEntryAssembly() ?? typeof(UpdaterSession).Assembly).GetName().Version;

        public SessionState State { get; internal set; }
    }

    public static class AutoUpdaterProxy
    {
        private static UpdaterSession _Session;

        public static UpdaterSession CurrentSession => _Session ?? (_Session = new UpdaterSession());

        public static T Use<T>(Func<IAutoUpdater, T> xCall) => xCall(new LocalAutoUpdater());

        /// <summary>Ends the session; with an update pending, the configured installer is started to install it once the program has quit.</summary>
        public static void Exit()
        {
            var tSession = CurrentSession;
            tSession.State = SessionState.Ended;
            _Session = null;
            var tPackage = ConfigurationManager.AppSettings["AutoUpdate.Package"];
            if (new LocalAutoUpdater().IsNewer(tSession) && !string.IsNullOrEmpty(tPackage) && File.Exists(tPackage))
                Process.Start(tPackage);
        }

        private sealed class LocalAutoUpdater : IAutoUpdater
        {
            public bool IsUpdateAvailable(Guid xSessionId)
            {
                if (xSessionId != CurrentSession.Id)
                    throw new ArgumentException("Unbekannte Updater-Sitzung " + xSessionId, nameof(xSessionId));
                return IsNewer(CurrentSession);
            }

            internal bool IsNewer(UpdaterSession xSession) =>
                Version.TryParse(ConfigurationManager.AppSettings["AutoUpdate.AvailableVersion"], out var tAvailable) && tAvailable > xSession.RunningVersion;
        }
    }
}

namespace BRIRITOR.Majesty.Updating.Contract
{
    public interface IAutoUpdater
    {
        bool IsUpdateAvailable(Guid xSessionId);
    }
}

namespace BRIRITOR.Majesty.Updating.Enums
{
    public enum SessionState { Open, Ended }
}
