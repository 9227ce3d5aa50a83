/*
 * Holds the shared static state of VfpDataHandler. This includes MajestyVersion, which
 * UpdateBetaufPriozone checks before writing, the refresh timestamps and an article filter. It
 * also holds MaskVfpStringLiteral, which query builders use for embedded text, and a lookup in
 * DataStoreManager.InitialArbeitsgangDict.
 */
using System;
using System.Diagnostics;
using BRIRITOR.Majesty.Leitstand.BusinessLayer.ubBusinessObjects;
using BRIRITOR.Majesty.Leitstand.UtilityLayer;

namespace BRIRITOR.Majesty.Leitstand.BusinessLayer.DataAccess.MajestyVfp
{
    public static partial class VfpDataHandler
    {
        #region members
        public static string LogFehlerhafteArbeitsgaenge;

        #endregion
        #region Properties
        public static FileVersionInfo MajestyVersion = null;
        public static string ArtikelFilterExternal { get; set; }

        #region events
        public static event EventHandler CheckSachkontoEvent;
        #endregion
        #endregion

        #region Hilfsmethoden
        private static string _TimeStampLastRefresh;
        private static string _TimeStampLastRefreshMde;
        private static string _TimeStampLastRefreshArbeitsgangstellvertreterMitglieder;
        private static bool _SetBetriebsauftragTermineByArbeitsplan;

        /// <summary>
        /// Splits each single quote out of the literal as a CHR(39) concatenation, so O'Neil inside
        /// quotes becomes 'O'+CHR(39)+'Neil'. Null or empty text is returned unchanged.
        /// </summary>
        private static string MaskVfpStringLiteral(object xValue)
        {
            string text = xValue == null ? null : xValue.ToString();
            if (string.IsNullOrEmpty(text))
                return text;
            return text.Replace("'", "'+CHR(39)+'");
        }
        #endregion Hilfsmethoden

        #region Initial Arbeitsgang Zuordnung
        public static ubBoInitialArbeitsgang GetArbgangAusInitZuordnung(string xArbgang)
        {
            ubBoInitialArbeitsgang result;
            DataStoreManager.InitialArbeitsgangDict.TryGetValue(xArbgang, out result);
            return result;
        }
        #endregion
    }

}
