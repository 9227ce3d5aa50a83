using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.Settings;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.Manager
{
    /// <summary>
    /// Firmenparameter: beim VFP-ERP aus KDPARAM (VfpDataHandler.LoadFirmPara), beim .NET-ERP aus
    /// tab_sys_Parameter (DataStoreManager.FirmParaDict, Namen in Großbuchstaben). Unbekannte
    /// Schlüssel ergeben false, 0 oder den leeren Text.
    /// </summary>
    public static class FirmParaManager
    {
        private static ubBoFirmPara HoleFirmPara(string xSchluessel)
        {
            if (SettingsHelper.MainSetting?.MajestyDotNetAktiv != true)
                return VfpDataHandler.GetFirmPara(xSchluessel);

            if (!DataStoreManager.FirmParaDict.TryGetValue(xSchluessel.Trim().ToUpper(), out var lWert)) return null;
            int.TryParse(lWert, out var lWert1);
            bool.TryParse(lWert, out var lParameter);
            return new ubBoFirmPara { Schluessel = xSchluessel, Parameter = lParameter || lWert1 != 0, Wert1 = lWert1, Wert2 = lWert };
        }

        public static bool GetFirmPara(string xSchluessel) => HoleFirmPara(xSchluessel)?.Parameter ?? false;

        public static int GetFirmParaWert1(string xSchluessel) => HoleFirmPara(xSchluessel)?.Wert1 ?? 0;

        public static string GetFirmParaWert2(string xSchluessel) => HoleFirmPara(xSchluessel)?.Wert2 ?? string.Empty;

        /// <summary>
        /// Liest einen Eintrag aus dem INI-Text in Wert2, z.B. Schlüssel LEITSTAND mit
        /// "[FIXIERTPASSWORT]\nPASSWORT = geheim". Eintrag und Sektion werden wie übergeben gesucht;
        /// der Wert kommt ohne die Leerzeichen um ihn ("geheim").
        /// </summary>
        public static string GetFirmParaWert2Ini(string xSchluessel, string xEintrag, string xSektion, string xDefault = "")
        {
            var lWert2 = HoleFirmPara(xSchluessel)?.Wert2;
            return string.IsNullOrEmpty(lWert2) ? xDefault : new IniReader(lWert2).GetValue(xEintrag, xSektion, xDefault).Trim();
        }
    }
}
