/*
 * Turns pending messages from MeldungsManager.Meldungen into notifications and marks each one
 * shown so that later calls skip it. Five message kinds are handled in a fixed order: production
 * running, production interrupted, setup running, new production orders and faulty target times.
 * Each kind is gated by its own Hide setting, except that HideRuestenInformation gates both the
 * production-running and the setup-running blocks. The first four create one tray form per
 * message, with text built by ToolTipHelper from a template setting. Faulty target times are
 * gathered into a single notification.
 */
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using System.Text;
using System.Collections.Generic;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Forms.Notification;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager.ToolTip;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.RefreshManagerModules
{
    public static class RefreshManagerMeldungenModule
    {
        public static void ShowMeldungen()
        {
            if (SettingsHelper.ExtSetting.HideRuestenInformation == false)
            {
                // The whole message list is filtered on each call; messages of a hidden kind stay
                // unshown and are picked up once the setting is cleared.
                foreach (ubBoMeldung pausierungsMeldung in MeldungsManager.Meldungen.FindAll(xF => xF.MeldungNotificationShowed == false && xF.MeldungsArt == ubEnumMeldungsArt.BDEProduzierenLaeuft))
                {
                    new lanveNiaTrayRTFNotificationForm("BDE-Meldung", ToolTipHelper.GetLogicalExpression(pausierungsMeldung.RefArbgang, SettingsHelper.ExtSetting.ProdHinweisProdLaeuftText), pausierungsMeldung, true);
                    pausierungsMeldung.MeldungNotificationShowed = true;
                }
            }

            if (SettingsHelper.ExtSetting.HideProdUnterbrechnungInformation == false)
            {
                foreach (ubBoMeldung unterbrechungsMeldung in MeldungsManager.Meldungen.FindAll(xF => xF.MeldungNotificationShowed == false && xF.MeldungsArt == ubEnumMeldungsArt.BDEProduzierenUnterbrochen))
                {
                    new lanveNiaTrayRTFNotificationForm("BDE-Meldung", ToolTipHelper.GetLogicalExpression(unterbrechungsMeldung.RefArbgang, SettingsHelper.ExtSetting.ProdHinweisProdUnterbrochenText), unterbrechungsMeldung, true);
                    unterbrechungsMeldung.MeldungNotificationShowed = true;
                }
            }

            if (SettingsHelper.ExtSetting.HideRuestenInformation == false)
            {
                foreach (ubBoMeldung pausierungsMeldung in MeldungsManager.Meldungen.FindAll(xF => xF.MeldungNotificationShowed == false && xF.MeldungsArt == ubEnumMeldungsArt.BDERuestenLaeuft))
                {
                    new lanveNiaTrayRTFNotificationForm("BDE-Meldung", ToolTipHelper.GetLogicalExpression(pausierungsMeldung.RefArbgang, SettingsHelper.ExtSetting.ProdHinweisRuestenLaeuftText), pausierungsMeldung, true);
                    pausierungsMeldung.MeldungNotificationShowed = true;
                }
            }

            // Works as a set of order numbers handled in this call: the counter key only keeps
            // entries distinct and lookups use ContainsValue. For messages on orders 10, 10 and
            // 12, order 10 is notified once, its second message is marked shown silently, then 12
            // is notified.
            Dictionary<int, long> betaufnrList = new Dictionary<int, long>();
            int counter = 0;
            // RefArbgang and its BetaufItem are dereferenced, so both must be set on every message
            // of this kind.
            foreach (ubBoMeldung neueBAMeldung in MeldungsManager.Meldungen.FindAll(xF => xF.MeldungNotificationShowed == false && xF.MeldungsArt == ubEnumMeldungsArt.NeueBetriebsauftraege))
            {
                if (betaufnrList.ContainsValue(neueBAMeldung.RefArbgang.BetaufItem.Betaufnr) == true)
                {
                    neueBAMeldung.MeldungNotificationShowed = true;
                    continue;
                }

                betaufnrList.Add(counter, neueBAMeldung.RefArbgang.BetaufItem.Betaufnr);
                counter = counter + 1;

                // When new-order notifications are hidden, the first message per order stays
                // unshown and pending, while later messages for the same order in this call are
                // still marked shown.
                if (SettingsHelper.ExtSetting.HideNeueBAInformation == false)
                {
                    new lanveNiaTrayRTFNotificationForm("Neuer Betriebsauftrag", ToolTipHelper.GetLogicalExpression(neueBAMeldung.RefArbgang.BetaufItem, SettingsHelper.ExtSetting.ProdHinweisNeueBAText), neueBAMeldung, true);
                    neueBAMeldung.MeldungNotificationShowed = true;
                }
            }

            if (SettingsHelper.ExtSetting.HideFehlerhafteVorgabezeitenInformation == false)
            {
                // Texts are joined one per line; AppendLine adds a line break even for a null
                // text, so one notification appears whenever at least one matching message exists.
                StringBuilder sbFehlerhaftVorgabezeit = new StringBuilder();
                foreach (ubBoMeldung fehlerhaftVorgabezeitenBA in MeldungsManager.Meldungen.FindAll(xF => xF.MeldungsArt == ubEnumMeldungsArt.FehlerhafteVorgabezeiten && xF.MeldungNotificationShowed == false))
                {
                    sbFehlerhaftVorgabezeit.AppendLine(fehlerhaftVorgabezeitenBA.Text);
                    fehlerhaftVorgabezeitenBA.MeldungNotificationShowed = true;
                }

                if (!string.IsNullOrEmpty(sbFehlerhaftVorgabezeit.ToString()))
                {
                    NotificationManager.ShowNotification(sbFehlerhaftVorgabezeit.ToString(), ubEnumHinweisArt.NeueWarnungen, false);
                }
            }
        }
    }
}
