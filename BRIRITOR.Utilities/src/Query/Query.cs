/*
 * Static entry point for building queries and SQL functions. Select, SelectTop and Delete each
 * start a new SQLServerQuery of the matching kind. The function helpers wrap a column in a
 * FunctionExpression, and the overloads that take a name also give it that alias through As. Plain
 * wraps raw SQL text as an IQuery without any building.
 */
using System.ComponentModel;

using BRIRITOR.Definitions.BusinessObject.PropertyInfo;
using BRIRITOR.Definitions.Query;
using BRIRITOR.Definitions.Query.Expressions;
using BRIRITOR.Definitions.Query.Expressions.Advanced;

using BRIRITOR.Utilities.Query.QueryAdapter.Base;
using BRIRITOR.Utilities.Query.QueryAdapter;

using System;

namespace BRIRITOR.Utilities.Query
{
	public class Query
	{
		public static FunctionExpression Count(IColumnReference xField)
		{
			return new FunctionExpression(FunctionExpression.EFunction.Count, xField);
		}

		public static FunctionExpression Countstar()
		{
			// COUNT over a StarExpression rather than a column, i.e. COUNT(*), a count of rows.
			return new FunctionExpression(FunctionExpression.EFunction.Count, new StarExpression());
		}

		public static FunctionExpression DateAdd(ObjectPropertyInfo<DateTime> xField, EDateAddPrecision xPrecision, IColumnReference xDifference)
		{
			// The constructor takes precision, difference and field in that order, so the
			// arguments are reordered here from the method's field-first order.
			return new DateAddExpression(xPrecision, xDifference, xField);
		}

		public static FunctionExpression DateDiff(IColumnReference xLeft,EDateAddPrecision xPrecision, IColumnReference xRight)
		{
			return new DateDiffExpression(xPrecision, xLeft, xRight);
		}

		public static FunctionExpression Day(IColumnReference xField, [Localizable(false)] string xName)
		{
			return new FunctionExpression(FunctionExpression.EFunction.Day, xField).As(xName);
		}

		public static FunctionExpression Day(IColumnReference xField)
		{
			return new FunctionExpression(FunctionExpression.EFunction.Day, xField);
		}

		public static IFluentQuery Delete(QuerySource xDelete)
		{
			IFluentQuery xQ = new SQLServerQuery(EQuery.Delete);
			// The delete target is passed through From, so the returned query already names its
			// source.
			xQ.From(xDelete);

			return xQ;
		}

		public static FunctionExpression GetDate()
		{
			return new FunctionExpression(FunctionExpression.EFunction.GetDate);
		}

		public static FunctionExpression IsNull(IQuery xQ, object xReplacement)
		{
			// Both IsNull overloads pass the replacement through untouched as the second argument;
			// one takes a subquery, the other a column.
			return new FunctionExpression(FunctionExpression.EFunction.IsNull, xQ, xReplacement);
		}

		public static FunctionExpression IsNull(IColumnReference xQ, object xReplacement)
		{
			return new FunctionExpression(FunctionExpression.EFunction.IsNull, xQ, xReplacement);
		}

		public static FunctionExpression Max(IColumnReference xField, [Localizable(false)] string xName)
		{
			return new FunctionExpression(FunctionExpression.EFunction.Max, xField).As(xName);
		}

		public static FunctionExpression Min(IColumnReference xField, [Localizable(false)] string xName)
		{
			return new FunctionExpression(FunctionExpression.EFunction.Min, xField).As(xName);
		}

		public static FunctionExpression Month(IColumnReference xField, [Localizable(false)] string xName)
		{
			return new FunctionExpression(FunctionExpression.EFunction.Month, xField).As(xName);
		}

		public static FunctionExpression Month(IColumnReference xField)
		{
			return new FunctionExpression(FunctionExpression.EFunction.Month, xField);
		}

		public static IQuery Plain(string xSql)
		{
			return new PlainQuery(xSql);
		}

		public static IQueryFrom Select()
		{
			return new SQLServerQuery(EQuery.Select);
		}

		public static IQueryFrom Select(params IColumnReference[] xFields)
		{
			// SQLServerQuery is usable as an IQueryFrom, and the cast to IFluentQuery reaches its
			// Select, which takes the column list.
			return ((IFluentQuery) new SQLServerQuery(EQuery.Select)).Select(xFields);
		}

		public static IQueryFrom SelectTop(int xAnzahl)
		{
			IQueryFrom q = Query.Select();
			// Top is set after the query is created, so the row limit is added to an otherwise
			// plain select.
			q.Top = xAnzahl;
			return q;
		}

		public static IQueryFrom SelectTop(int xAnzahl, params IColumnReference[] xFields)
		{
			IQueryFrom q = Query.Select(xFields);
			q.Top = xAnzahl;
			return q;
		}

		public static IQueryFrom SelectTopIf(int xI, bool xB)
		{
			// When xB is false, xI is ignored and a select with no row limit is returned; for
			// example (10, true) limits the result to 10 rows and (10, false) does not.
			return xB ? Query.SelectTop(xI) : Query.Select();
		}

		public static FunctionExpression Sum(IColumnReference xField, [Localizable(false)] string xName)
		{
			return new FunctionExpression(FunctionExpression.EFunction.Sum, xField).As(xName);
		}

		public static FunctionExpression Sum(IColumnReference xField)
		{
			return new FunctionExpression(FunctionExpression.EFunction.Sum, xField);
		}

		public static FunctionExpression Year(IColumnReference xField, [Localizable(false)] string xName)
		{
			return new FunctionExpression(FunctionExpression.EFunction.Year, xField).As(xName);
		}

		public static FunctionExpression Year(IColumnReference xField)
		{
			return new FunctionExpression(FunctionExpression.EFunction.Year, xField);
		}
	}
}
