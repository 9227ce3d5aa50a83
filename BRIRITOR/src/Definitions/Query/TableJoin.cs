/*
 * Describes one joined table by its name, its alias, its join type and the column references that
 * form its condition.
 */
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;

namespace BRIRITOR.Definitions.Query
{
	public class TableJoin
	{
		public TableJoin(
			string xTableName,
			string xAlias,
			params IColumnReference[] xQ)
		{
			TableName = xTableName;
			Alias = xAlias;
			Condition = xQ;
			// A join is a left join unless the second constructor passes another type.
			JoinType = EJoinType.Left;
		}

		public TableJoin(
			string xTableName,
			string xAlias,
			EJoinType xJoinType,
			params IColumnReference[] xQ) : this(xTableName, xAlias, xQ) =>
			JoinType = xJoinType;

		public string Alias
		{
			get; set;
		}

		public IColumnReference[] Condition
		{
			get; set;
		}

		public EJoinType JoinType
		{
			get; set;
		}

		public string TableName
		{
			get; set;
		}

		/// <summary>
		/// The copy shares the same Condition array instance.
		/// </summary>
		public TableJoin CopyJoin() => new TableJoin(TableName,
			Alias,
			JoinType,
			Condition);

		/// <summary>
		/// Equality and the hash code depend only on Alias, so joins with the same alias count as
		/// equal even if their tables or conditions differ.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(!(obj is TableJoin lOtherJoin))
				return false;
			return Equals(lOtherJoin);
		}
		public bool Equals(TableJoin xOtherJoin) => Alias == xOtherJoin.Alias;

		public override int GetHashCode() => Alias.GetHashCode();
	}
}
