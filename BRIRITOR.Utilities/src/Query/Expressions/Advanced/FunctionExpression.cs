using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;
using BRIRITOR.Definitions.Query;
using BRIRITOR.Definitions.Query.Expressions;
using BRIRITOR.Utilities.Query;

namespace BRIRITOR.Definitions.Query.Expressions.Advanced
{
	/// <summary>
	/// SQL-Funktionsaufruf "NAME(arg, ...)": Ausdrücke als Argument werden eingesetzt, andere Werte
	/// gehen als Parameter hinein.
	/// </summary>
	public class FunctionExpression : QueryExpression, IColumnAlias
	{
		public enum EFunction
		{
			Count,
			Day,
			GetDate,
			IsNull,
			Max,
			Min,
			Month,
			Sum,
			Year
		}

		/// <summary>
		/// The upper-cased enum name is the SQL name. For example, EFunction.GetDate gives
		/// "GETDATE", so renaming a member changes the emitted SQL.
		/// </summary>
		public FunctionExpression(EFunction xFunction, params object[] xArguments) : this(xFunction.ToString().ToUpperInvariant(), xArguments)
		{
		}

		protected FunctionExpression(string xName, params object[] xArguments)
		{
			Name = xName;
			// A null argument array becomes empty, which gives for example "GETDATE()".
			Arguments = xArguments ?? new object[0];
		}

		public string Alias { get; set; }

		public object[] Arguments { get; }

		public string Name { get; }

		public override IEnumerable<TableJoin> GetJoins() => JoinsOf(Arguments);

		public void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder)
		{
			xStringBuilder.Append(Name + "(");
			for(int i = 0; i < Arguments.Length; i++)
			{
				if(i > 0)
					xStringBuilder.Append(", ");
				// Anything that is an IColumnReference is written in place. Every other value,
				// null included, goes in as a parameter.
				if(Arguments[i] is IColumnReference lReference)
					lReference.Prepare(xBaseQuery, xStringBuilder);
				else
					xStringBuilder.AppendParameter(xBaseQuery, Arguments[i]);
			}
			xStringBuilder.Append(")");
		}

		protected override string ToSql() => Name + "(" + string.Join(", ", Arguments.Select(ArgumentToSql)) + ")";

		private static string ArgumentToSql(object xArgument)
		{
			// The IQuery test comes first, so a query is parenthesized even if it is also a column
			// reference.
			if(xArgument is IQuery)
				return "(" + xArgument + ")";
			return xArgument is IColumnReference ? xArgument.ToString() : ConvertParameter(DbCommandExtensions.GetValue(xArgument));
		}
	}

	/// <summary>Datumsteil für DATEADD/DATEDIFF.</summary>
	public enum EDateAddPrecision
	{
		Year,
		Quarter,
		Month,
		Week,
		Day,
		Hour,
		Minute,
		Second
	}

	/// <summary>DATEADD(teil, anzahl, datum).</summary>
	public class DateAddExpression : FunctionExpression
	{
		/// <summary>
		/// The date part is lower-cased and passed as a bare symbol. For example, Week gives
		/// "DATEADD(week, ...)", so renaming an EDateAddPrecision member changes the SQL.
		/// </summary>
		public DateAddExpression(EDateAddPrecision xPrecision, IColumnReference xDifference, IColumnReference xField)
			: base("DATEADD", new SymbolExpression(xPrecision.ToString().ToLowerInvariant()), xDifference, xField)
		{
		}
	}

	/// <summary>DATEDIFF(teil, von, bis).</summary>
	public class DateDiffExpression : FunctionExpression
	{
		public DateDiffExpression(EDateAddPrecision xPrecision, IColumnReference xLeft, IColumnReference xRight)
			: base("DATEDIFF", new SymbolExpression(xPrecision.ToString().ToLowerInvariant()), xLeft, xRight)
		{
		}
	}

	/// <summary>"*" als Argument, z.B. COUNT(*).</summary>
	public class StarExpression : SymbolExpression
	{
		public StarExpression() : base("*")
		{
		}
	}
}
