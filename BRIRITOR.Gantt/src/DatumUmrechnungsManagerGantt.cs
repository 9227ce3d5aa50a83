using System;
using System.Globalization;

namespace BRIRITOR.Gantt
{
    /// <summary>
    /// Bietet Methoden zum Umrechnen von DateTime-Werten in andere Formate (inkl. Parsing)
    /// </summary>
    public static class DatumUmrechnungsManagerGantt
    {
        /// <summary>
        /// Gibt einen DateTime-Wert aufgrund einer übergebenen KW zurück
        /// </summary>
        /// <param name="xAnfang">Anfang oder Ende der KW-Woche?</param>
        /// <param name="xKW">Kalenderwoche, im Format WW/JJJJ</param>
        public static DateTime getDateTimeFromKW(bool xAnfang, string xKW)
        {
            // The fixed text "99/9999" maps to 31.12.2099 regardless of xAnfang.
            if (xKW == "99/9999") return new DateTime(2099, 12, 31);
            // These placeholder texts yield default(DateTime), the same value any parse failure
            // returns.
            if (xKW == string.Empty || xKW == "00/0000" || xKW == "1/1") return default(DateTime);

            int iWeek;
            DateTime dFirst;
            int iDaysFrom;
            DateTime dWeekStart;

            try
            {
                // The first two characters must be the week, so a one-digit week needs a leading
                // zero ("05/2024"). The year starts at index 3, after the separator.
                iWeek = int.Parse(xKW.Substring(0, 2));

                dFirst = new DateTime(int.Parse(xKW.Substring(3)), 1, 1);
                // This moves back from 1 January to the culture's first day of week on or before it.
                // For example, with Monday as the first day and 1 January a Thursday, 1 - 4 = -3,
                // so the week starts on 29 December.
                iDaysFrom = (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek - (int)dFirst.DayOfWeek;
                if (iDaysFrom > 0) iDaysFrom -= 7;
                dWeekStart = dFirst.AddDays(iDaysFrom);

                // If 1 January already lies in week 1 under the culture's rule, dWeekStart is week
                // 1 itself. The week number is then reduced so that iWeek * 7 lands on the
                // requested week.
                if (CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(
                    dFirst,
                    CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule,
                    CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek) <= 1)
                {
                    iWeek--;
                }

                // The end is the fifth day of the week at 23:59:59, not the seventh.
                if (xAnfang)
                     return dWeekStart.AddDays(iWeek * 7);
                else return dWeekStart.AddDays(iWeek * 7 + 4).AddHours(23).AddMinutes(59).AddSeconds(59);
            }
            catch (Exception)
            {
                // Any malformed text (too short, non-numeric, out-of-range year) ends here instead
                // of throwing.
                return default(DateTime);
            }
        }

        /// <summary>
        /// Repräsentiert die ISO-Kalenderwoche eines Datums an
        /// </summary>
        public class CalendarWeek
        {
            /// <summary>
            /// Die Nummer der ISO-Kalenderwoche (1-53)
            /// </summary>
            public int Week;
            /// <summary>
            /// Das Jahr der ISO-Kalenderwoche
            /// </summary>
            public int Year;

            /// <summary>
            /// Generiert einen neuen CalendarWeek-Typen aus den angegebenen Werten
            /// </summary>
            /// <param name="year">Jahr, z.B. 2053</param>
            /// <param name="week">Kalenderwoche, von 1-53</param>
            public CalendarWeek(int year, int week)
            {
                Year = year;
                Week = week;
            }
        }

        /// <summary>
        /// Ermittelt die ISO-Kalenderwoche (Stichtag: Montag) für das angegebene Datum
        /// </summary>
        /// <param name="date">Ein Datumswert</param>
        /// <returns>Das Jahr und die Kalenderwoche nach ISO-8601 für den Montag des Datumswertes</returns>
        public static CalendarWeek GetGermanCalendarWeek(DateTime date)
        {
            // Quelle (Englisch): http://en.wikipedia.org/wiki/ISO_week_date
            // Quelle (Deutsch): http://de.wikipedia.org/wiki/ISO_8601#W.C3.B6chentlich_.28auch_Kalenderwoche.29

            double a = Math.Floor((14 - date.Month)/12d);
            // These lines compute the Julian Day Number of the date with integer-valued doubles.
            // Math.Floor keeps the divisions whole.
            double y = date.Year + 4800 - a;
            double m = date.Month + 12d*a - 3;
            double jdn = date.Day 
                        + Math.Floor((153d*m + 2)/5d) 
                        + 365d*y 
                        + Math.Floor(y/4d) 
                        - Math.Floor(y/100d) 
                        + Math.Floor(y/400d) 
                        - 32045;

            // The week within the ISO year is derived from the Julian Day Number. The constants
            // are used as given.
            double d4 = (jdn + 31741 - (jdn%7))%146097%36524%1461;
            double L = Math.Floor(d4/1460d);
            double d1 = ((d4 - L)%365) + L;
            int week = (int)(Math.Floor(d1/7d)) + 1;
            int year = date.Year;

            // A late-December date in week 1 belongs to the next ISO year.
            if (week == 1 && date.Month == 12)
                year++;

            // An early-January date in week 52 or 53 belongs to the previous ISO year.
            if (week >= 52 && date.Month == 1)
                year--;

            return new CalendarWeek(year, week);
        }

        /// <summary>
        /// Gibt einen String-Wert aufgrund eines übergebenen DateTimeiWerteszurück
        /// </summary>
        /// <param name="xDateTime">Datum, aus welchem die Kalenderwoche abgelesen werden soll</param>
        /// <returns>KW, im Format WW/JJJJ</returns>
        public static string getKWFromDateTime(DateTime xDateTime)
        {
            // This is the long form "WW/JJJJ".
            return getKWFromDateTime(xDateTime, false);
        }

        /// <summary>
        /// Gibt einen String-Wert aufgrund eines übergebenen DateTimeiWerteszurück
        /// </summary>
        /// <param name="xDateTime">Datum, aus welchem die Kalenderwoche abgelesen werden soll</param>
        /// <param name="bKurzform">KW nur im Format WW zurückgeben?</param>
        /// <returns>KW, im Format WW/JJJJ</returns>
        public static string getKWFromDateTime(DateTime xDateTime, bool bKurzform)
        {
            var myDFI = CultureInfo.CurrentCulture;

            // Week and year are zero-padded, for example "03/2024". The short form returns only
            // "03".
            if (!bKurzform)
                return 
                    string.Format("{0}/{1}", 
                        myDFI.Calendar.GetWeekOfYear(
                            xDateTime, 
                            CalendarWeekRule.FirstFourDayWeek, 
                            DayOfWeek.Monday).ToString("D2"),
                        KWJahr(xDateTime, myDFI).ToString("D4"));
            else
                return
                    string.Format("{0}",
                        myDFI.Calendar.GetWeekOfYear(
                            xDateTime,
                            CalendarWeekRule.FirstFourDayWeek,
                            DayOfWeek.Monday).ToString("D2"));
        }

        private static int KWJahr(DateTime xDateTime, CultureInfo xCulture)
        {
            int iWeek = xCulture.Calendar.GetWeekOfYear(xDateTime, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
            if (iWeek == 1 && xDateTime.Month == 12) return xDateTime.Year + 1;
            if (iWeek >= 52 && xDateTime.Month == 1) return xDateTime.Year - 1;
            return xDateTime.Year;
        }

        /// <summary>
        /// Gibt einen String-Wert aufgrund eines übergebenen DateTimeiWerteszurück
        /// </summary>
        /// <param name="xDate">Datum, aus welchem das Quartal abgelesen werden soll</param>
        /// <returns>Quartal, als Zahl (1-4)</returns>
        public static int GetQuarter(DateTime xDate)
        {
            // Integer division groups the months three at a time: months 1-3 give 1, 4 gives 2,
            // and 12 gives 14 / 3 = 4.
            return (xDate.Month + 2)/3;
        }

        /// <summary>
        /// Gibt einen zurück, ob eine übergebene Kalenderwoche gültig ist
        /// </summary>
        /// <param name="xKW">KW, im Format WW/JJJJ</param>
        /// <returns>Besitzt eine gültige Kalenderwoche</returns>
        public static bool IsKWValid(string xKW)
        {
            // This checks only the known placeholder texts and the presence of a '/'. A text like
            // "ab/cdef" still counts as valid.
            if (xKW == string.Empty || xKW == "00/0000" || xKW == "1/1" || xKW.IndexOf('/') == -1)
                return false;
            else return true;
        }

        /// <summary>
        /// Gibt einen String mit einer menschenlesbaren Zeitangabe zurück. Beispiel: 1 Tag, 20 Stunden und 12 Sekunden
        /// </summary>
        public static string TimespanToReadableString(this TimeSpan xSpan)
        {
            // Duration() decides which parts appear, but the signed components are printed, so a
            // negative span shows negative numbers. Zero parts are left out, for example "1 Tag,
            // 12 Sekunden".
            string content = 
                  (xSpan.Duration().Days > 0 ? string.Format("{0:0} Tag{1}, ", xSpan.Days, xSpan.Days == 1 ? string.Empty : "e") : string.Empty)
                + (xSpan.Duration().Hours > 0 ? string.Format("{0:0} Stunde{1}, ", xSpan.Hours, xSpan.Hours == 1 ? string.Empty : "n") : string.Empty)
                + (xSpan.Duration().Minutes > 0 ? string.Format("{0:0} Minute{1}, ", xSpan.Minutes, xSpan.Minutes == 1 ? string.Empty : "n") : string.Empty)
                + (xSpan.Duration().Seconds > 0 ? string.Format("{0:0} Sekunde{1}", xSpan.Seconds, xSpan.Seconds == 1 ? string.Empty : "n") : string.Empty);

            // The trailing separator remains only when seconds are zero.
            if (content.EndsWith(", ")) content = content.Substring(0, content.Length - 2);

            // A span under one second, including zero, reads "0 Sekunden".
            if (string.IsNullOrEmpty(content)) content = "0 Sekunden";

            return content;
        }
    }
}
