/*
 * Converts between dates and week labels of the form "WW/YYYY", using ISO-style weeks that start
 * on Monday and count as week 1 the first week holding four days of the year. It also provides
 * helpers for the quarter, for checking a label and for German duration text. getKWFromDateTime
 * produces the labels that getDateTimeFromKW parses.
 */
using System;
using System.Globalization;
using BRIRITOR.Definitions.TypeExtension;

namespace BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools
{
    public  static class DatumUmrechnungsManager
    {


        public static DateTime getDateTimeFromKW(bool xAnfang, string xKW,bool xSundayAsEnd =false)
        {
          
            // "99/9999" is a sentinel mapped to 31.12.2099. The empty labels below map to
            // DateTime.MinValue, and so does any label that fails to parse.
            if (xKW == "99/9999")
            {
                return new DateTime(2099, 12, 31);
            }


            if (xKW.In("", "00/0000", "1/1"))
            {
                return new DateTime();
            }
            try
            {
                // The year is read from index 3 and the week from the first two characters, so the
                // week must have two digits, as in "05/2024".
                DateTime dtJan1 = new DateTime(int.Parse(xKW.Substring(3)), 1, 1);
                // DayOfWeek counts Sunday as 0, so this moves January 1 to a nearby Thursday,
                // possibly one in late December; a Sunday moves forward 4 days.
                int dayOfWeek = 4 - (int)dtJan1.DayOfWeek; 
                DateTime firstThursday = dtJan1.AddDays(dayOfWeek);

                
                Calendar cal = CultureInfo.CurrentCulture.Calendar;

                int firstWeek = cal.GetWeekOfYear(firstThursday, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                int weekNumber = int.Parse(xKW.Substring(0, 2));
                if (firstWeek <= 1)
                {
                    weekNumber--;
                }

                // For "10/2024", January 1 is a Monday, so the Thursday is 4 January in week 1.
                // The week count drops to 9, and 9 weeks later is Thursday 7 March. The start is
                // Monday 4 March 00:00, and the end is Friday 8 March 23:59:59, or Sunday 10 March
                // with xSundayAsEnd.
                DateTime result = firstThursday.AddDays(weekNumber * 7);

                
                if (xAnfang)
                {
                    // Minus 3 gives Monday 00:00, the start of the week.
                    return result.AddDays(-3);
                }
                else if (xSundayAsEnd)
                {
                    return result.AddDays(-3).AddDays(6).AddHours(23).AddMinutes(59).AddSeconds(59);
                }
                else
                {
                    return result.AddDays(-3).AddDays(4).AddHours(23).AddMinutes(59).AddSeconds(59);
                }
                
            }
            catch (Exception)
            {
                return  new DateTime();
            }
        }
        public class CalendarWeek
        {
            public int Week;
            public int Year;

            public CalendarWeek(int year, int week)
            {
                Year = year;
                Week = week;
            }
        }

        public static CalendarWeek GetGermanCalendarWeek(DateTime date)
        {
            // Standard conversion from a Gregorian date to a Julian day number; 1 January 2000
            // gives 2451545.
            double a = Math.Floor((14d - date.Month) / 12d);
            double y = date.Year + 4800d - a;
            double m = (date.Month + (12d * a)) - 3d;

            double jdn = date.Day + Math.Floor(((153d * m + 2d) / 5d)) + (365d * y) + Math.Floor((y / 4)) - Math.Floor((y / 100)) + Math.Floor((y / 400)) - 32045d;

            double d4 = (jdn + 31741d - (jdn % 7d)) % 146097 % 36524 % 1461;
            double L = Math.Floor(d4 / 1460);
            double d1 = ((d4 - L) % 365d) + L;
            int weekNumber = (int)Math.Floor(d1 / 7d) + 1;
            int year = date.Year;

            // Week 1 found in December counts toward the next year, and week 52 or 53 found in
            // January toward the previous year.
            if (weekNumber == 1 && date.Month == 12)
            {
                year++;
            }

            if (weekNumber >= 52 && date.Month == 1)
            {
                year--;
            }

            return new CalendarWeek(year, weekNumber);
        }


        public static string getKWFromDateTime(DateTime xDateTime)
        {
            return getKWFromDateTime(xDateTime, false);
        }

        /// <summary>
        /// The year is the calendar year of the date, except for early-January days in week 52 or
        /// 53, which belong to the previous year's week, so getDateTimeFromKW reads the label back
        /// to the same week.
        /// </summary>
        public static string getKWFromDateTime(DateTime xDateTime, bool bKurzform)
        {
            var pDTI = CultureInfo.CurrentCulture.Calendar;
            if (!bKurzform)
            {
                var kw = pDTI.GetWeekOfYear(xDateTime, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                // Friday 1 January 2021 falls in week 53, so it gives "53/2020".
                return string.Format("{0}/{1}", kw.ToString("D2"), (kw >= 52 && xDateTime.Month == 1 ? xDateTime.Year - 1 : xDateTime.Year).ToString("D4"));
            }
            else
            {
                return string.Format("{0}", pDTI.GetWeekOfYear(xDateTime, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday).ToString("D2"));
            }

        }

        public static int GetQuarter(DateTime xDate)
        {
            // Integer division maps months 1–3 to 1 and 4–6 to 2, and December gives (12 + 2) / 3
            // = 4.
            return ((xDate.Month + 2) / 3);
        }

        public static bool IsKWValid(string xKW)
        {
            // Only the shape is checked: the sentinel labels and text without a slash are
            // rejected, the digits are not parsed, and a null label throws.
            if (xKW == string.Empty || xKW == "00/0000" || xKW == "1/1" || xKW.IndexOf('/') == -1)
            {
                return false;
            }
            return true;
        }

        public static string TimespanToReadableString(this TimeSpan xSpan)
        {
            // Duration() tests the absolute value of each part, but the printed numbers keep their
            // sign, and anything below one second is dropped.
            var sDescription =
            (xSpan.Duration().Days > 0 ? string.Format("{0:0} Tag{1}, ", xSpan.Days, xSpan.Days == 1 ? String.Empty : "e") : string.Empty) +
            (xSpan.Duration().Hours > 0 ? string.Format("{0:0} Stunde{1}, ", xSpan.Hours, xSpan.Hours == 1 ? String.Empty : "n") : string.Empty) +
            (xSpan.Duration().Minutes > 0 ? string.Format("{0:0} Minute{1}, ", xSpan.Minutes, xSpan.Minutes == 1 ? String.Empty : "n") : string.Empty) +
            (xSpan.Duration().Seconds > 0 ? string.Format("{0:0} Sekunde{1}", xSpan.Seconds, xSpan.Seconds == 1 ? String.Empty : "n") : string.Empty);

            // Removes the separator left when the seconds part is zero, so 1 h 30 min reads "1
            // Stunde, 30 Minuten".
            if (sDescription.EndsWith(", ")) sDescription = sDescription.Substring(0, sDescription.Length - 2);

            if (string.IsNullOrEmpty(sDescription)) sDescription = "0 Sekunden";

            return sDescription;
        }
    }
}
