using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.Manager
{
    /// <summary>
    /// Prüft das Sachkonto eines Betriebsauftrags: die Sachkonten der lagerpflichtigen Stücklistenartikel werden
    /// verworfen und nach dem aktuellen Plan neu gebildet, so dass SachkontoMachbar den aktuellen Stand zeigt.
    /// </summary>
    public class CheckSachkontoManager
    {
        public bool CheckSachkontoForBetriebsauftrag(ubBoBetauf xBetauf)
        {
            if (xBetauf == null) return false;
            lock (xBetauf.BetstuliListe)
                foreach (var xArtikel in xBetauf.BetstuliListe.Select(xF => xF.ArtikelItem).Where(xF => xF != null && xF.Lagerpflicht).Distinct())
                {
                    xArtikel.ReleaseSachkonto();
                    _ = xArtikel.Sachkonto;
                }
            return xBetauf.SachkontoMachbar;
        }
    }
}
