using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;

namespace BRIRITOR.Definitions.Query.Expressions
{
	/// <summary>Vergleich oder Rechnung zweier Ausdrücke.</summary>
	public abstract class BinaryExpressionBase : QueryExpression
	{
		/// <summary>
		/// Only the values listed in StringOperator get their own text; any other value falls to
		/// the default branch.
		/// </summary>
		public enum EOperator
		{
			Equal,
			NotEqual,
			Greater,
			Smaller,
			Like,
			NotLike,
			Add,
			Subtract,
			Multiply,
			Divide
		}

		public EOperator Operator { get; set; }

		/// <summary>Der SQL-Operator, z.B. "&lt;&gt;" für NotEqual.</summary>
		public string StringOperator
		{
			get
			{
				switch(Operator)
				{
					case EOperator.Equal: return "=";
					case EOperator.NotEqual: return "<>";
					case EOperator.Greater: return ">";
					case EOperator.Smaller: return "<";
					case EOperator.Like: return "LIKE";
					case EOperator.NotLike: return "NOT LIKE";
					case EOperator.Add: return "+";
					case EOperator.Subtract: return "-";
					case EOperator.Multiply: return "*";
					// Divide and any value outside the declared members both give "/".
					default: return "/";
				}
			}
		}
	}

	/// <summary>Zwei Spalten oder Ausdrücke, z.B. "([A].[X] = [B].[Y])".</summary>
	public class BinaryExpression : BinaryExpressionBase, IColumnReference
	{
		public BinaryExpression(IColumnReference xLeft, IColumnReference xRight, EOperator xOperator)
		{
			Left = xLeft;
			Right = xRight;
			Operator = xOperator;
		}

		public IColumnReference Left { get; set; }

		public IColumnReference Right { get; set; }

		/// <summary>
		/// Operands that do not implement IManageJoins, or that return null joins, add nothing.
		/// </summary>
		public override IEnumerable<TableJoin> GetJoins() => JoinsOf(Left, Right);

		public void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder)
		{
			// Each binary expression is wrapped in its own parentheses, so nesting keeps its
			// grouping whatever the SQL precedence, e.g. "((A + B) * C)".
			xStringBuilder.Append("(");
			Left.Prepare(xBaseQuery, xStringBuilder);
			xStringBuilder.Append(" " + StringOperator + " ");
			Right.Prepare(xBaseQuery, xStringBuilder);
			xStringBuilder.Append(")");
		}

		/// <summary>
		/// Unlike Prepare, this builds the text from the operands' ToString, so constants appear as
		/// inlined literals instead of command parameters.
		/// </summary>
		protected override string ToSql() => "(" + Left + " " + StringOperator + " " + Right + ")";
	}

	/// <summary>Ein Wert, der als Befehlsparameter in die Abfrage geht.</summary>
	public class QueryConstant<T> : QueryExpression, IColumnReference
	{
		public QueryConstant(T xValue) => Value = xValue;

		public T Value { get; }

		/// <summary>Der Wert wie er in den Parameter geht (null und DateTime.MinValue als DBNull, Enum als int).</summary>
		public object DbValue => DbCommandExtensions.GetValue(Value);

		/// <summary>
		/// Lets a plain value stand where a QueryConstant&lt;T&gt; is expected, e.g. 5 for
		/// QueryConstant&lt;int&gt;.
		/// </summary>
		public static implicit operator QueryConstant<T>(T xValue) => new QueryConstant<T>(xValue);

		public override IEnumerable<TableJoin> GetJoins() => Enumerable.Empty<TableJoin>();

		/// <summary>
		/// Prepare hands the raw Value to AppendParameter, while ToSql renders DbValue as a
		/// literal.
		/// </summary>
		public void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder) => xStringBuilder.AppendParameter(xBaseQuery, Value);

		protected override string ToSql() => ConvertParameter(DbValue);
	}

	/// <summary>"(Spalte IS NULL)".</summary>
	public class IsNullExpression : QueryExpression, IColumnReference
	{
		public IsNullExpression(IColumnReference xColumn) => Column = xColumn;

		public IColumnReference Column { get; }

		/// <summary>
		/// The leading space separates the test from the column text, giving "([X] IS NULL)".
		/// </summary>
		protected virtual string Test => " IS NULL";

		public override IEnumerable<TableJoin> GetJoins() => JoinsOf(Column);

		public void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder)
		{
			xStringBuilder.Append("(");
			Column.Prepare(xBaseQuery, xStringBuilder);
			xStringBuilder.Append(Test + ")");
		}

		protected override string ToSql() => "(" + Column + Test + ")";
	}

	/// <summary>"(Spalte IS NOT NULL)".</summary>
	public class NotNullExpression : IsNullExpression
	{
		public NotNullExpression(IColumnReference xColumn) : base(xColumn)
		{
		}

		protected override string Test => " IS NOT NULL";
	}
}
