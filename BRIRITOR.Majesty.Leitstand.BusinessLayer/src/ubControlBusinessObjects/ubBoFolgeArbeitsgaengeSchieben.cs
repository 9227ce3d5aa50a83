using System;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    /// <summary>
    /// Klasse wird für das Unterstützen der Folge-AG-Schiebe-Funktion benutzt.
    /// </summary>
    public class ubBoFolgeArbeitsgaengeSchieben
    {
        public int Anzahl { get; set; }

        /// <summary>
        /// When unset, this stays DateTime.MinValue. Nothing here ties it to Anzahl.
        /// </summary>
        public DateTime BisZuDatum { get; set; }

        public bool FolgeArbeitsgaengeSchieben { get; set; }

        public bool MaschWechselEigeneAG { get; set; }

        public bool ZustandVorDemVerschieben { get; set; }
    }
}
