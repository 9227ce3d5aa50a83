using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;

namespace BRIRITOR.Utilities.Query.Expressions
{
	/// <summary>Ein Knoten der WHERE-Bedingung einer Abfrage.</summary>
	public abstract class WhereExpression
	{
		/// <summary>Tiefe Kopie des Teilbaums.</summary>
		public abstract WhereExpression Clone();

		public abstract void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder);

		protected abstract string ToSql();

		public override string ToString() => ToSql();
	}

	/// <summary>
	/// Bedingungen, verbunden mit Separator (" AND "/" OR "). Ein Kind, das selbst mehrere
	/// Bedingungen verbindet, steht in Klammern; ohne Bedingungen gilt "1=1".
	/// </summary>
	public abstract class MultiWhereExpression : WhereExpression, IEnumerable<WhereExpression>
	{
		public IList<WhereExpression> Expressions { get; } = new List<WhereExpression>();

		public abstract string Separator { get; }

		public void Add(WhereExpression xExpression) => Expressions.Add(xExpression);

		public void Add(IColumnReference xExpression) => Expressions.Add(new PlainExpression(xExpression));

		public override void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder)
		{
			// An empty group writes 1=1, which is always true, so an enclosing AND or a bare WHERE
			// stays valid. Inside an OR group, though, it makes the whole group true.
			if(Expressions.Count == 0)
				xStringBuilder.Append("1=1");
			for(int i = 0; i < Expressions.Count; i++)
			{
				if(i > 0)
					xStringBuilder.Append(Separator);
				// Only children holding two or more conditions get brackets. Without them, an OR
				// group inside an AND would bind wrongly; for example, a AND (b OR c) must not
				// become a AND b OR c.
				bool lBracket = NeedsBracket(Expressions[i]);
				if(lBracket)
					xStringBuilder.Append("(");
				Expressions[i].Prepare(xBaseQuery, xStringBuilder);
				if(lBracket)
					xStringBuilder.Append(")");
			}
		}

		protected override string ToSql()
		{
			if(Expressions.Count == 0)
				return "1=1";
			var lResult = new List<string>();
			foreach(WhereExpression lExpression in Expressions)
				lResult.Add(NeedsBracket(lExpression) ? "(" + lExpression + ")" : lExpression.ToString());
			return string.Join(Separator, lResult);
		}

		private static bool NeedsBracket(WhereExpression xExpression) => xExpression is MultiWhereExpression lMulti && lMulti.Expressions.Count > 1;

		public IEnumerator<WhereExpression> GetEnumerator() => Expressions.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
