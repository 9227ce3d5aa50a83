/*
 * The nested Ausgabe type only carries two conflict counts, old and new, as settable integers that
 * start at zero.
 */
namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.ubControlBusinessObjects
{
    internal class ubSimulationsAusgabe
    {
        #region Variables

        public class Ausgabe
        {
            public int AnzLieferterminKonflikteAlt { get; set; }
            public int AnzLieferterminKonflikteNeu { get; set; }
        }

        #endregion
    }
}
