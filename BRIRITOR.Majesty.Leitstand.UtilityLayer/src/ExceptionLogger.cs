/*
 * Writes an exception to the log4net error log with a numeric timestamp and
 * VersioninfoManager.Version, then passes it on to ErrorUploader. Failures in building the
 * timestamp and in logging are both contained, so the call never throws.
 */
using log4net;
using System;
using System.Reflection;

namespace BRIRITOR.Majesty.Leitstand.UtilityLayer
{
    public static class ExceptionLogger
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static void LogException(Exception xException)
        {
            string sDate;
            try
            {
                DateTime now = DateTime.Now;
                // Adding 2415018.5 to the OLE date gives the Julian date. Rounded and multiplied
                // by 100000, it leaves five digits for the seconds since midnight (at most 86400),
                // so day 2460000 at 3600 s becomes 246000003600.
                double dblTemp = Math.Round(now.ToOADate() + 2415018.5, 0);
                double dblJulian = (double.Parse(dblTemp.ToString()) * 100000);
                dblTemp = Math.Round((DateTime.Now - DateTime.Today).TotalSeconds);
                dblTemp = dblJulian + double.Parse(dblTemp.ToString());
                sDate = dblTemp.ToString();
            }
            catch (Exception)
            {
                // If the timestamp fails, TS is left empty but the entry is still written.
                sDate = string.Empty;
            }

            try
            {
                String szLog = $"(TS: {sDate}) ({VersioninfoManager.Version}) :\t {xException} {Environment.NewLine}";
                Logger.Error(szLog);
                ErrorUploader.UploadError(xException);
            }
            catch (Exception)
            {
                // So darf das nicht sein
            }
        }
    }
}
