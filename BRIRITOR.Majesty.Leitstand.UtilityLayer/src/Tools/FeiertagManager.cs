/*
 * Tells whether a date is a German nationwide holiday. Five fixed dates are matched on day and
 * month, and the movable feasts are found as offsets from Easter Sunday of the date's year. Only
 * whether a holiday name was found is returned.
 */
using System;

namespace BRIRITOR.Majesty.Leitstand.UtilityLayer.Tools
{
    public static class FeiertagManager
    {
        public static bool IstFeiertag(DateTime xDatum)
        {
            string sTest;
            // Day and month are written without leading zeros, so 3 October gives "3/10".
            var strDayMonth = xDatum.Day + "/" + xDatum.Month;
            switch (strDayMonth)
            {
                case "25/12":
                    sTest = "1. Weihnachtstag";
                    break;
                case "26/12":
                    sTest = "2. Weihnachtstag";
                    break;
                case "1/5":
                    sTest = "Tag der Arbeit";
                    break;
                case "1/1":
                    sTest = "Neujahr";
                    break;
                case "3/10":
                    sTest = "Tag der Deutschen Einheit";
                    break;
                default:
                    sTest =  GetMovFeierTag(xDatum);
                    break;
            }
            return (!String.IsNullOrEmpty(sTest));
        }

        private static String GetMovFeierTag(DateTime xDatum)
        {
            var sonntag = GetOstersonntag(xDatum.Year);

            // Only the date part is compared, so the time of day is ignored.
            xDatum = xDatum.Date;
            if (xDatum == sonntag.AddDays(0))
            {
                return "OsterSonntag";
            }
            if (xDatum == sonntag.AddDays(-2))
            {
                return "Karfreitag";
            }
            if (xDatum == sonntag.AddDays(1))
            {
                return "Ostermontag";
            }
            if (xDatum == sonntag.AddDays(39))
            {
                return "Christi Himmelfahrt";
            }
            if (xDatum == sonntag.AddDays(49))
            {
                return "Pfingstsonntag";
            }
            if (xDatum == sonntag.AddDays(50))
            {
                return "Pfingstmontag";
            }
            // An empty string tells IstFeiertag that the date is not a holiday.
            return "";
        }

        private static DateTime GetOstersonntag(int xJahr)
        {
            // Computes Easter Sunday for the Gregorian calendar using integer arithmetic only; M
            // is the month (3 or 4) and T is the day. For 2024, B = 10, D = 4, E = 1 and F = 3, so
            // M = 3 and T = 31, giving 31 March 2024.
            var A = xJahr / 100;
            var B = xJahr - 19 * (xJahr / 19);
            var C = (A - 17) / 25;
            var D = A - (A / 4) - (A - C) / 3 + 19 * B + 15;
            D -= 30 * (D / 30);
            D -= (D / 28) * ((1 - D / 28) * (29 / (D + 1)) * ((21 - B) / 11));

            var E = xJahr + xJahr / 4 + D + 2 - A + A / 4;
            E -= 7 * (E / 7);

            var F = D - E;

            // (F + 40) / 44 becomes 1 once F reaches 4, which moves the date to April, and T then
            // subtracts 31.
            var M = 3 + (F + 40) / 44;

            var T = F + 28 - 31 * (M / 4);

            return new DateTime(xJahr, M, T);
        }
    }
}
