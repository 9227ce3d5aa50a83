using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BRIRITOR.Definitions.TypeExtension
{
	public static class ListExtension
	{
		/// <summary>True, wenn xValue einem der Werte gleicht (Equals), z.B. <c>Jahr.In(2099, 9999)</c>.</summary>
		public static bool In<T>(this T xValue, params T[] xValues)
		{
			return xValues != null && xValues.Contains(xValue);
		}

		/// <summary>
		/// Schreibt alle Einträge mit xAction in xBuilder, getrennt durch xSeparator. Gibt es Einträge
		/// und ein xPrefix, beginnt eine neue Zeile mit dem Prefix; ohne Einträge wird nichts geschrieben.
		/// </summary>
		public static void For<T>(this IEnumerable<T> xItems, Action<T, StringBuilder> xAction, StringBuilder xBuilder, string xPrefix = null, string xSeparator = null)
		{
			bool lFirst = true;
			foreach(T lItem in xItems)
			{
				if(lFirst)
				{
					if(xPrefix != null)
					{
						xBuilder.AppendLine();
						xBuilder.Append(xPrefix);
					}
				}
				else if(xSeparator != null)
					xBuilder.Append(xSeparator);
				lFirst = false;
				xAction(lItem, xBuilder);
			}
		}

		/// <summary>Vereinigung ohne Doppelte (nach Equals); eine fehlende zweite Folge ändert nichts.</summary>
		public static IEnumerable<T> UnionUnique<T>(this IEnumerable<T> xFirst, IEnumerable<T> xSecond)
		{
			return xSecond == null ? xFirst : xFirst.Union(xSecond);
		}

		public static string ConvertToCommaSeparatedString<T>(this IEnumerable<T> xItems)
		{
			return string.Join(", ", xItems.Select(x => Convert.ToString(x)));
		}

		/// <summary>
		/// Elementtyp einer Liste: der Typ eines Arrays oder einer IList&lt;T&gt;, sonst der Typ des
		/// ersten Eintrags; null für null oder eine leere untypisierte Liste.
		/// </summary>
		public static Type GetElementType(this IList xList)
		{
			if(xList == null)
				return null;
			Type lType = xList.GetType();
			if(lType.IsArray)
				return lType.GetElementType();
			Type lGeneric = new[] { lType }.Concat(lType.GetInterfaces())
				.FirstOrDefault(x => x.IsGenericType && x.GetGenericTypeDefinition() == typeof(IList<>));
			if(lGeneric != null)
				return lGeneric.GetGenericArguments()[0];
			return xList.Count > 0 ? xList[0]?.GetType() : null;
		}
	}
}
