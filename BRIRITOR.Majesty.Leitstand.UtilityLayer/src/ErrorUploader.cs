/*
 * Reports an exception to Application Insights through a new TelemetryClient on each call. The
 * report is tagged with the licensed customer name, the OS, SettingsUtilityLayer.Version and the
 * caller's extra text, and any failure is swallowed so that reporting never throws.
 */
using Microsoft.ApplicationInsights;
using System;
using System.Collections.Generic;

namespace BRIRITOR.Majesty.Leitstand.UtilityLayer
{
    public static class ErrorUploader
    {
        public static void UploadError(Exception xException, string xAdditiveInformation = "")
        {
            try
            {
                TelemetryClient tc = new TelemetryClient
                {
                    InstrumentationKey = "<instrumentation-key>",
                    Context = { User = { AccountId = SettingsUtilityLayer.LicensedCustomername } }
                };
                // A fresh GUID on each call gives every report its own session id.
                tc.Context.Session.Id = Guid.NewGuid().ToString();
                tc.Context.Device.OperatingSystem = Environment.OSVersion.ToString();
                tc.Context.Component.Version = SettingsUtilityLayer.Version;

                var props = new Dictionary<string, string>
                {
                    {"AdditiveInformation", xAdditiveInformation}
                };

                tc.TrackException(xException, props);
                // Flush sends the buffered item now, because the client is dropped when this call
                // ends.
                tc.Flush();
            }
            catch (Exception)
            {
                // Achtung! Keine Fehler anzeigen, um eine Fehlerkaskade zu verhindern
            }
        }
    }
}
