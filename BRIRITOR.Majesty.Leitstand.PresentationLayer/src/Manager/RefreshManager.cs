using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyDotNet;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager.RefreshManagerModules;
using BRIRITOR.Majesty.Leitstand.ResourcesLayer.Properties;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Holt die seit dem letzten Abruf geänderten ERP- und MDE/BDE-Daten in den Datenspeicher
    /// (Aufträge, Bestellungen, Lager, Stücklisten, Kostenstellen, Wareneingänge, Mengen und
    /// Zustände der Arbeitsgänge) und zeigt das Ergebnis in der Planungstafel.
    /// </summary>
    public class RefreshManager
    {
        /// <summary>
        /// Läuft synchron, damit ein anschließendes Speichern auf den neuen Daten arbeitet. Die
        /// Schaltfläche zeigt solange die Ladeanimation; der MDE/BDE-Timer läuft danach wieder,
        /// wenn er eingeschaltet ist. Mit xOhneMeldungen erscheinen keine BDE-Meldungen.
        /// </summary>
        public void RefreshMdebde(ToolStripItem xSchaltflaeche = null, bool xOhneMeldungen = false)
        {
            if (SettingsBusinessLayer.InRefreshAll) return;
            var xBild = xSchaltflaeche?.Image;
            if (xSchaltflaeche != null)
            {
                xSchaltflaeche.Image = Resources.loaderGif;
                xSchaltflaeche.Enabled = false;
                xSchaltflaeche.Owner?.Refresh();
            }
            Cursor.Current = Cursors.WaitCursor;
            var xArtikel = new List<string>();
            try
            {
                LoggingManager.ProgressLoggingRefresh("Start MDE/BDE-Aktualisierung");
                RefreshManagerKostenstellenModule.RefreshKostenstellen();
                RefreshManagerAuftraegeModule.RefreshAuftraege(ref xArtikel);
                RefreshManagerBestellungenModule.RefreshBestellungen(ref xArtikel);
                RefreshManagerAnkuendBestellModule.RefreshAnkuendBestell(ref xArtikel);
                RefreshManagerLagerdatenModule.RefreshManagerLagerdaten(ref xArtikel);
                RefreshManagerStuecklistenModule.RefreshStuecklisten(ref xArtikel);
                RefreshManagerWareneingaengeModuleWareneingaenge.RefreshWareneingaenge(ref xArtikel);
                RefreshArbeitsgaenge();

                if (SchedGanttManager.ManageScheduleGantt != null)
                {
                    SchedGanttManager.RefreshStati(SettingsHelper.ExtSetting.PermanentesSachkontoAktiv && xArtikel.Count > 0);
                    SchedGanttManager.ManageScheduleGantt.Refresh();
                }
                if (!xOhneMeldungen) SchedMainManager.RefreshMeldungen();
                SchedMainManager.RefreshToolstripItems();
                SchedMainManager.RefreshKonfliktauswertung();
                LoggingManager.ProgressLoggingRefresh("Ende MDE/BDE-Aktualisierung");
            }
            finally
            {
                if (xSchaltflaeche != null)
                {
                    xSchaltflaeche.Image = xBild;
                    xSchaltflaeche.Enabled = true;
                }
                Cursor.Current = Cursors.Default;
                if (SchedMainManager.RefMdebdeRefreshTimer != null)
                    SchedMainManager.RefMdebdeRefreshTimer.Enabled = SettingsHelper.IntSetting.MDEBDETimerAktiv;
            }
        }

        /// <summary>
        /// Übernimmt gemeldete Mengen und Zustände in die geladenen Arbeitsgänge. Der Planungsstatus
        /// bleibt, denn eine Rückmeldung ist keine Planänderung.
        /// </summary>
        private static void RefreshArbeitsgaenge()
        {
            var xGeaendert = SettingsHelper.MainSetting.MajestyDotNetAktiv
                ? MajestyDotNetDataHandler.LoadArbeitsplanBa(true, true)
                    .Select(xF => (xF.BetaufItem.Betaufnr, xF.Arbposnr, xF.Gutmenge, xF.Ausschuss, xF.Zustand))
                : VfpDataHandler.LoadArbeitsgaengeMdeMenge()
                    .Select(xF => ((long)xF.Betaufnr, xF.Arbposnr, xF.Gutmenge, xF.Ausschuss, xF.Zustand));
            LoggingManager.ProgressLoggingRefresh("Start Arbeitsgänge aktualisieren");
            lock (DataStoreManager.ArbeitsgangList)
            {
                foreach (var (xBetaufnr, xArbposnr, xGutmenge, xAusschuss, xZustand) in xGeaendert.ToList())
                {
                    var xArbgang = DataStoreManager.ArbeitsgangList.FirstOrDefault(xF => xF.BetaufItem.Betaufnr == xBetaufnr && xF.Arbposnr == xArbposnr);
                    if (xArbgang == null) continue;
                    LoggingManager.ProgressLoggingRefresh($"Arbeitsgang: {xBetaufnr} / {xArbposnr}");
                    // Gutmenge can switch a Terminiert step to ArbeitsgangGestoppt, so the status is taken first.
                    var xStatus = xArbgang.ArbeitsgangStatus;
                    xArbgang.Gutmenge = xGutmenge;
                    xArbgang.Ausschuss = xAusschuss;
                    if (xArbgang.Zustand != xZustand) xArbgang.Zustand = xZustand;
                    if (xArbgang.ArbeitsgangStatus != xStatus) xArbgang.ArbeitsgangStatus = xStatus;
                }
            }
        }
    }
}
