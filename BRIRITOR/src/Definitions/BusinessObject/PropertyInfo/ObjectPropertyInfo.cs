using System.Collections.Generic;
using System.Data;
using System.Text;
using BRIRITOR.Definitions.Query;
using BRIRITOR.Definitions.Query.Expressions;

namespace BRIRITOR.Definitions.BusinessObject.PropertyInfo
{
	/// <summary>Ein Ausdruck, der sich als SQL-Text (mit Parametern am Befehl) in eine Abfrage schreibt.</summary>
	public interface IColumnReference
	{
		void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder);
	}

	/// <summary>
	/// Die Spalte einer Eigenschaft in der Tabelle mit dem Alias TableAlias, als "[Alias].[Spalte]";
	/// Joins sind die Tabellen, die eine Abfrage für diese Spalte verbinden muss.
	/// </summary>
	public class ObjectPropertyInfo : QueryExpression, IColumnReference
	{
		public ObjectPropertyInfo(string xTableAlias, string xColumnName, params TableJoin[] xJoins)
		{
			TableAlias = xTableAlias;
			ColumnName = xColumnName;
			Joins = xJoins ?? new TableJoin[0];
		}

		public string ColumnName { get; }

		public TableJoin[] Joins { get; }

		public string TableAlias { get; }

		public override IEnumerable<TableJoin> GetJoins() => Joins;

		public void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder) => xStringBuilder.Append(ToSql());

		protected override string ToSql() => string.IsNullOrEmpty(TableAlias) ? "[" + ColumnName + "]" : "[" + TableAlias + "].[" + ColumnName + "]";

		public override bool Equals(object xObj) => xObj is ObjectPropertyInfo lOther && lOther.GetType() == GetType() && lOther.ToSql() == ToSql();

		public override int GetHashCode() => ToSql().GetHashCode();
	}

	/// <summary>Spalte mit dem Werttyp T; Rechnen mit Konstanten ergibt einen <see cref="BinaryConstExpression{T}"/>.</summary>
	public class ObjectPropertyInfo<T> : ObjectPropertyInfo
	{
		public ObjectPropertyInfo(string xTableAlias, string xColumnName, params TableJoin[] xJoins) : base(xTableAlias, xColumnName, xJoins)
		{
		}

		public static BinaryConstExpression<T> operator +(ObjectPropertyInfo<T> x, QueryConstant<T> xValue) =>
			new BinaryConstExpression<T>(x, xValue, BinaryExpressionBase.EOperator.Add);

		public static BinaryConstExpression<T> operator -(ObjectPropertyInfo<T> x, QueryConstant<T> xValue) =>
			new BinaryConstExpression<T>(x, xValue, BinaryExpressionBase.EOperator.Subtract);

		public static BinaryConstExpression<T> operator *(ObjectPropertyInfo<T> x, QueryConstant<T> xValue) =>
			new BinaryConstExpression<T>(x, xValue, BinaryExpressionBase.EOperator.Multiply);

		public static BinaryConstExpression<T> operator /(ObjectPropertyInfo<T> x, QueryConstant<T> xValue) =>
			new BinaryConstExpression<T>(x, xValue, BinaryExpressionBase.EOperator.Divide);
	}
}
