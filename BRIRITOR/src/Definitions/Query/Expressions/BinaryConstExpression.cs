/*
 * Builds SQL fragments for a column reference combined with a typed constant, and for raw symbol
 * text. Both classes write into a shared StringBuilder through Prepare. The constant's own Prepare
 * gets the same command, so it can register its parameter. BinaryConstExpression hands special
 * cases to IsNullExpression, NotNullExpression or TrueExpression, and otherwise writes a
 * parenthesised left, operator, right fragment.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Text;
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;
using BRIRITOR.Definitions.Query;

namespace BRIRITOR.Definitions.Query.Expressions
{
	public class SymbolExpression : QueryExpression, IColumnReference
	{
		public SymbolExpression(string xValue) => Value = xValue;

		private string Value { get; }

		public override IEnumerable<TableJoin> GetJoins() => System.Linq.Enumerable.Empty<TableJoin>();

		/// <summary>
		/// Appends the stored text as it is; no parameter is added to the command.
		/// </summary>
		public void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder) => xStringBuilder.Append(ToSql());

		protected override string ToSql() => Value;
	}

	public class BinaryConstExpression<T> : BinaryExpressionBase, IColumnReference
	{
		public BinaryConstExpression(IColumnReference xLeft,
			QueryConstant<T> xRight,
			EOperator xOperator)
		{
			Left = xLeft;
			Right = xRight;
			Operator = xOperator;
		}

		public IColumnReference Left { get; set; }

		public QueryConstant<T> Right { get; set; }

		/// <summary>
		/// Each arithmetic operator wraps the current expression as the new left side, so chained
		/// operators nest, e.g. (x + a) * b.
		/// </summary>
		public static BinaryConstExpression<T> operator -(BinaryConstExpression<T> x,
			QueryConstant<T> xValue) => new BinaryConstExpression<T>(x,
			xValue,
			EOperator.Subtract);

		public static BinaryConstExpression<T> operator *(BinaryConstExpression<T> x,
			QueryConstant<T> xValue) => new BinaryConstExpression<T>(x,
			xValue,
			EOperator.Multiply);

		public static BinaryConstExpression<T> operator /(BinaryConstExpression<T> x,
			QueryConstant<T> xValue) => new BinaryConstExpression<T>(x,
			xValue,
			EOperator.Divide);

		public static BinaryConstExpression<T> operator +(BinaryConstExpression<T> x,
			QueryConstant<T> xValue) => new BinaryConstExpression<T>(x,
			xValue,
			EOperator.Add);

		/// <summary>
		/// Only the left side can contribute joins; when it does not manage joins this returns null
		/// rather than an empty sequence.
		/// </summary>
		public override IEnumerable<TableJoin> GetJoins() => (Left as IManageJoins)?.GetJoins();

		public void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder)
		{
			// A null constant with Equal or NotEqual becomes a null test, because a SQL comparison
			// with NULL never matches; other operators fall through to the normal path.
			if(Right.DbValue == System.DBNull.Value)
			{
				switch(Operator)
				{
					case EOperator.Equal:
						new IsNullExpression(Left).Prepare(xBaseQuery, xStringBuilder);
						return;
					case EOperator.NotEqual:
						new NotNullExpression(Left).Prepare(xBaseQuery, xStringBuilder);
						return;
				}
			}
			var lStr = Right.Value as string;
			// A LIKE pattern made only of % signs, e.g. "%%", is replaced by 1=1 and adds no
			// parameter.
			if(lStr != null && Operator == EOperator.Like && lStr.Contains("%") && lStr.Replace("%", "") == "")
				new TrueExpression().Prepare(xBaseQuery, xStringBuilder);
			else
			{
				var lEmptyCheckNeeded = false;
				// Comparing with false also accepts NULL columns, so the output becomes "(left op
				// param OR null-test)".
				if(Right.Value is bool && Operator == EOperator.Equal)
				{
					if(!(bool)(object)Right.Value)
						lEmptyCheckNeeded = true;
				}
				xStringBuilder.Append("(");
				Left.Prepare(xBaseQuery, xStringBuilder);
				xStringBuilder.Append(" ");
				xStringBuilder.Append(StringOperator);
				xStringBuilder.Append(" ");
				Right.Prepare(xBaseQuery, xStringBuilder);
				if(lEmptyCheckNeeded)
				{
					xStringBuilder.Append(" OR ");
					new IsNullExpression(Left).Prepare(xBaseQuery, xStringBuilder);
				}
				xStringBuilder.Append(")");
			}
		}
		protected override string ToSql() => "(" + Left + " " + StringOperator + " " + Right + ")";
	}
}
