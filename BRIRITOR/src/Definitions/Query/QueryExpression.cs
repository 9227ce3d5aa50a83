using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace BRIRITOR.Definitions.Query
{
	public enum EJoinType
	{
		Left,
		Right,
		FullOuter,
		Inner
	}

	/// <summary>Ein Ausdruck, der für seine Spalten Tabellen-Joins braucht.</summary>
	public interface IManageJoins
	{
		IEnumerable<TableJoin> GetJoins();
	}

	/// <summary>Basis der Abfrageausdrücke; ToString liefert den SQL-Text mit eingesetzten Werten.</summary>
	public abstract class QueryExpression : IManageJoins
	{
		public static readonly TrueExpression TRUE = new TrueExpression();

		public static readonly FalseExpression FALSE = new FalseExpression();

		public abstract IEnumerable<TableJoin> GetJoins();

		protected abstract string ToSql();

		public override string ToString() => ToSql();

		/// <summary>Die Joins aller Teile, die Joins verwalten; ein Teil ohne Joins (null) trägt nichts bei.</summary>
		protected static IEnumerable<TableJoin> JoinsOf(params object[] xParts) =>
			xParts.OfType<IManageJoins>().SelectMany(x => x.GetJoins() ?? Enumerable.Empty<TableJoin>());

		/// <summary>
		/// Ein Parameterwert als SQL-Literal: NULL, Zeichenketten in Hochkommas (verdoppelt),
		/// Datum als 'yyyy-MM-ddTHH:mm:ss.fff', bool als 1/0, Zahlen mit Punkt.
		/// </summary>
		public static string ConvertParameter(object xValue)
		{
			switch(xValue)
			{
				case null:
				case DBNull _:
					return "NULL";
				case bool lBool:
					return lBool ? "1" : "0";
				case DateTime lDate:
					return "'" + lDate.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
				case Enum lEnum:
					return Convert.ToInt64(lEnum).ToString(CultureInfo.InvariantCulture);
				case string _:
				case Guid _:
					break;
				case IFormattable lNumber:
					return lNumber.ToString(null, CultureInfo.InvariantCulture);
			}
			return "'" + xValue.ToString().Replace("'", "''") + "'";
		}
	}
}
