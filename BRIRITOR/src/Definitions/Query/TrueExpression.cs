/*
 * Supplies constant predicates, 1=1 which is always true and 0=1 which is always false, that take
 * no parameters and need no joins.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Text;
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;

namespace BRIRITOR.Definitions.Query
{
	/// <summary>
	/// Usage: <see cref="QueryExpression.TRUE"/>
	/// </summary>
	public class TrueExpression : QueryExpression, IColumnReference
	{
		/// <summary>
		/// The iterator yields nothing, so these expressions add no joins to a query.
		/// </summary>
		public override IEnumerable<TableJoin> GetJoins()
		{
			yield break;
		}

		/// <summary>
		/// Writes the literal directly and leaves the command untouched.
		/// </summary>
		public void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder) => xStringBuilder.Append("1=1");

		protected override string ToSql() => "1=1";
	}

	/// <summary>
	/// Usage: <see cref="QueryExpression.FALSE"/>
	/// </summary>
	public class FalseExpression : QueryExpression, IColumnReference
	{
		public override IEnumerable<TableJoin> GetJoins()
		{
			yield break;
		}

		public void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder) => xStringBuilder.Append("0=1");

		protected override string ToSql() => "0=1";
	}
}
