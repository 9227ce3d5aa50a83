using System;

namespace BRIRITOR.Definitions.TypeExtension
{
	/// <summary>Kalenderwoche nach ISO 8601; Text "WW/JJJJ", gleich bei gleicher Woche und gleichem Jahr.</summary>
	public class CalendarWeek
	{
		public CalendarWeek()
		{
		}

		public CalendarWeek(int xWeek, int xYear)
		{
			Week = xWeek;
			Year = xYear;
		}

		public int Week { get; set; }

		public int Year { get; set; }

		public override bool Equals(object xObj) => xObj is CalendarWeek lOther && lOther.Week == Week && lOther.Year == Year;

		public override int GetHashCode() => Year * 100 + Week;

		public override string ToString() => Week.ToString("00") + "/" + Year.ToString("0000");
	}

	public static class DateTimeExtensions
	{
		/// <summary>
		/// ISO-8601-Woche: Wochen beginnen am Montag, Woche 1 enthält den ersten Donnerstag; das Jahr
		/// ist das des Donnerstags der Woche (31.12.2024 liegt in 01/2025).
		/// </summary>
		public static CalendarWeek GetCalendarWeek(this DateTime xDate)
		{
			DateTime lThursday = xDate.Date.AddDays(3 - ((int)xDate.DayOfWeek + 6) % 7);
			return new CalendarWeek((lThursday.DayOfYear - 1) / 7 + 1, lThursday.Year);
		}
	}
}
