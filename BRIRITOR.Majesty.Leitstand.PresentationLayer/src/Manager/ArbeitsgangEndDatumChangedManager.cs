using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Folgen eines neuen Endtermins in der Planungstafel: der Betriebsauftrag (dessen Ende der Arbeitsgang schon
    /// nachgezogen hat) wird gegen seine Kundenliefertermine geprüft und seine Balken entsprechend schraffiert.
    /// </summary>
    public class ArbeitsgangEndDatumChangedManager
    {
        private readonly ubBoArbeitsgang _Arbeitsgang;

        public ArbeitsgangEndDatumChangedManager(ubBoArbeitsgang xArbeitsgang)
        {
            _Arbeitsgang = xArbeitsgang;
        }

        /// <summary>Während des Ladens nicht; dann prüft RefreshStati alle Aufträge zusammen.</summary>
        public void ArbeitsgangEndDatumChanged()
        {
            if (!SettingsBusinessLayer.LoadFinished) return;
            CheckLieferterminKonfliktManager.CheckLieferterminKonflikt(_Arbeitsgang);
        }
    }
}
