using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;
using BRIRITOR.Definitions.Query;

namespace BRIRITOR.Utilities.Query
{
	/// <summary>
	/// "CASE ausdruck WHEN wert THEN ergebnis ... ELSE ergebnis END"; die When-Werte gehen als
	/// Parameter hinein, ein Zweig mit When null ist der ELSE-Zweig.
	/// </summary>
	public class CaseExpression : QueryExpression, IColumnAlias
	{
		/// <summary>
		/// Branches keep insertion order, and a null key marks an ELSE branch.
		/// </summary>
		private readonly List<KeyValuePair<object, IColumnReference>> _Cases = new List<KeyValuePair<object, IColumnReference>>();

		public CaseExpression(IColumnReference xExpression) => Expression = xExpression;

		public string Alias { get; set; }

		public IColumnReference Expression { get; }

		/// <summary>
		/// Several null-key branches may be added, but only the last one is emitted as ELSE.
		/// </summary>
		public void Add(object xWhen, IColumnReference xThen) => _Cases.Add(new KeyValuePair<object, IColumnReference>(xWhen, xThen));

		/// <summary>
		/// Joins are collected from every THEN result, including ELSE branches that are not
		/// emitted.
		/// </summary>
		public override IEnumerable<TableJoin> GetJoins() => JoinsOf(new[] { Expression }.Concat(_Cases.Select(x => x.Value)).ToArray());

		public void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder)
		{
			// With no branches this still writes "CASE expr END".
			xStringBuilder.Append("CASE ");
			Expression.Prepare(xBaseQuery, xStringBuilder);
			foreach(var lCase in Branches())
			{
				if(lCase.Key == null)
					xStringBuilder.Append(" ELSE ");
				else
				{
					xStringBuilder.Append(" WHEN ");
					// WHEN values become command parameters and are not written into the SQL text.
					xStringBuilder.AppendParameter(xBaseQuery, lCase.Key);
					xStringBuilder.Append(" THEN ");
				}
				lCase.Value.Prepare(xBaseQuery, xStringBuilder);
			}
			xStringBuilder.Append(" END");
		}

		/// <summary>
		/// Same branch order as Prepare, but the values are written inline instead of as
		/// parameters.
		/// </summary>
		protected override string ToSql() =>
			"CASE " + Expression + string.Concat(Branches().Select(x => x.Key == null
				? " ELSE " + x.Value
				: " WHEN " + ConvertParameter(DbCommandExtensions.GetValue(x.Key)) + " THEN " + x.Value)) + " END";

		/// <summary>Die When-Zweige in ihrer Reihenfolge, der ELSE-Zweig (der letzte) am Ende.</summary>
		private IEnumerable<KeyValuePair<object, IColumnReference>> Branches() =>
			_Cases.Where(x => x.Key != null).Concat(_Cases.Where(x => x.Key == null).Reverse().Take(1));
	}
}
