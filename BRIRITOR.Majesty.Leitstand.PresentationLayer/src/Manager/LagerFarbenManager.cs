using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubEnumerations;
using BRIRITOR.Majesty.Leitstand.PresentationLayer.GrafManager;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// "Lagerbestand grafisch hervorheben": die Balken eines Betriebsauftrags, dessen Artikel die offene Menge
    /// schon am Lager verfügbar hat, bekommen die Startfarben, alle anderen die Stoppfarben (ohne eingestellte
    /// Aktionsfarben grün/schwarz und rot/schwarz). Ausschalten stellt die Zustandsfarben wieder her.
    /// </summary>
    public static class LagerFarbenManager
    {
        /// <summary>Ob der Lagerbestand des Artikels die offene Menge (sonst die ganze Menge) des Auftrags deckt.</summary>
        public static bool LagerbestandDecktBetauf(ubBoBetauf xBetauf)
        {
            if (xBetauf?.ArtikelItem == null) return false;
            var xMenge = xBetauf.Restmenge > 0 ? xBetauf.Restmenge : xBetauf.Menge;
            return xBetauf.ArtikelItem.LagerItem.AktuellVerfuegbarerLagerBestand >= (decimal) xMenge;
        }

        public static async void LagerBalkenFarbenAsync(bool xAktiv)
        {
            if (!xAktiv)
            {
                lock (DataStoreManager.ArbeitsgangList)
                    foreach (var xArbgang in DataStoreManager.ArbeitsgangList)
                        xArbgang.Zustand = xArbgang.Zustand;
                SchedGanttManager.ManageScheduleGantt.Refresh();
                return;
            }

            // The stock sums are built off the UI thread; the bars are coloured afterwards on it.
            var xGedeckt = await Task.Run(() =>
            {
                List<ubBoBetauf> xBetaufs;
                lock (DataStoreManager.BetaufList) xBetaufs = DataStoreManager.BetaufList.FindAll(xF => xF.ArbgangListe.Exists(xA => xA.DbiRefArbgangAddedToGraphic));
                return xBetaufs.ToDictionary(xF => xF, LagerbestandDecktBetauf);
            });

            var xFarben = new[]
            {
                ZustandsUndAktionsFarbenManager.GetAktionsFarbe(ubEnumAktion.Aktion1, false)?.Farbe ?? Color.Green,
                ZustandsUndAktionsFarbenManager.GetAktionsFarbe(ubEnumAktion.Aktion1, true)?.Farbe ?? Color.Black,
                ZustandsUndAktionsFarbenManager.GetAktionsFarbe(ubEnumAktion.NotAktion1, false)?.Farbe ?? Color.Red,
                ZustandsUndAktionsFarbenManager.GetAktionsFarbe(ubEnumAktion.NotAktion1, true)?.Farbe ?? Color.Black
            };
            foreach (var xPaar in xGedeckt)
                foreach (var xArbgang in xPaar.Key.ArbgangListe.FindAll(xF => xF.DbiRefArbgangAddedToGraphic))
                {
                    var xBalken = SchedGanttManager.GetDbiObject(xArbgang.dbiRefArbgang);
                    xBalken.BackgroundColor = xFarben[xPaar.Value ? 0 : 2];
                    xBalken.ForegroundColor = xFarben[xPaar.Value ? 1 : 3];
                }
            SchedGanttManager.ManageScheduleGantt.Refresh();
        }
    }
}
