using System.Drawing;
using System.Linq;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    /// <summary>
    /// Farben der ERP-Farbtabelle (KAPFARB) nach ihrer Nummer, z.B. 19 für die Tooltipfarbe verlässlicher
    /// Liefertermine (Status_LG).
    /// </summary>
    public static class FarbenManager
    {
        /// <summary>Die Hintergrundfarbe mit dieser Nummer, Color.Empty wenn keine geladen ist.</summary>
        public static Color GetFarbe(int xNummer) =>
            DataStoreManager.KapFarbList?.FirstOrDefault(xF => xF.KapfarbNummer == xNummer && !xF.IsForeColor)?.Farbe ?? Color.Empty;
    }
}
