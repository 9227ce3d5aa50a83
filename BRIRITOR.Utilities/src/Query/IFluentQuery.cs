using System.Collections.Generic;
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;
using BRIRITOR.Definitions.Query;
using BRIRITOR.Utilities.Query.QueryAdapter.Base;

namespace BRIRITOR.Utilities.Query
{
	/// <summary>
	/// Abfrage, die schrittweise aufgebaut wird: Quelle, Joins, WHERE-Baum (And/Or/Klammern/Not),
	/// GROUP BY, HAVING, ORDER BY. Jeder Schritt gibt die Abfrage für den nächsten zurück.
	/// </summary>
	public interface IFluentQuery : IQuery, IQueryFrom, IQueryCanOpenBracket<IFluentQuery>
	{
		bool HasOrderClause { get; }
		bool HasWhere { get; }
		HashSet<TableJoin> Joins { get; }
		IList<BaseQuery.Order> OrderByExpressions { get; set; }
		string PrimaryTable { get; }

		IFluentQuery And();
		IFluentQuery And(IColumnReference xQ);
		IFluentQuery AppendExpression(IColumnReference xQ);
		IFluentQuery CloseBracket();
		IFluentQuery CopyQuery();
		IFluentQuery FullJoin<T>(params IColumnReference[] xQ);
		IFluentQuery FullJoin(QuerySource xRightSource, params IColumnReference[] xQ);
		IFluentQuery GroupBy(params IColumnReference[] xQ);
		IFluentQuery Having(IColumnReference xQ);
		IFluentQuery InnerJoin(QuerySource xRightSource, params IColumnReference[] xQ);
		IFluentQuery InnerJoin<T>(params IColumnReference[] xQ);
		IFluentQuery Join(string xAlias, string xTableName, EJoinType xJoinType, params IColumnReference[] xQ);
		IFluentQuery LeftJoin(QuerySource xRightSource, params IColumnReference[] xQ);
		IFluentQuery LeftJoin<T>(params IColumnReference[] xQ);
		/// <summary>Öffnet "NOT (...)"; CloseBracket schließt es.</summary>
		IQueryOpenBracket<IFluentQuery> Not();
		IFluentQuery Not(IColumnReference xQ);
		IFluentQuery Or();
		IFluentQuery Or(IColumnReference xQ);
		IFluentQuery OrderBy(IColumnReference xQ);
		IFluentQuery OrderBy(IColumnReference xQ, bool xDescending);
		IFluentQuery RightJoin(QuerySource xRightSource, params IColumnReference[] xQ);
		IFluentQuery RightJoin<T>(params IColumnReference[] xQ);
		IFluentQuery Select();
		IFluentQuery Select(params IColumnReference[] xFields);
		IFluentQuery SelectTop(int xAnzahl);
		IFluentQuery SelectTop(int xAnzahl, params IColumnReference[] xFields);
		IFluentQuery Where();
		IFluentQuery Where(IColumnReference xQ);
	}

	public interface IQueryCanCloseBracket<out T>
	{
		/// <summary>Schließt die Klammer und gibt den Zustand vor dem Öffnen zurück.</summary>
		T CloseBracket();
	}

	/// <summary>In einer Klammer nach And: nur weitere And-Bedingungen, Klammern oder Schließen.</summary>
	public interface IQueryAndOnly<out T> : IQueryCanCloseBracket<T>, IQueryCanOpenBracket<IQueryOpenBracket<T>>
	{
		IQueryAndOnly<T> And();
		IQueryAndOnly<T> And(IColumnReference xQ);
	}

	/// <summary>Eine offene Klammer über dem Zustand T; CloseBracket führt zu T zurück.</summary>
	public interface IQueryOpenBracket<out T> : IFluentQuery, IQueryAndOnly<T>, IQueryOrOnly<T>
	{
		new IQueryAndOnly<T> And();
		new IQueryAndOnly<T> And(IColumnReference xQ);
		new T CloseBracket();
		new IQueryOpenBracket<IQueryOpenBracket<T>> OpenBracket();
		new IQueryOrOnly<T> Or();
		new IQueryOrOnly<T> Or(IColumnReference xQ);
	}

	/// <summary>Ausdruck, der in der SELECT-Liste einen Spaltennamen ("AS Alias") bekommen kann.</summary>
	public interface IColumnAlias : IColumnReference
	{
		string Alias { get; set; }
	}
}

namespace BRIRITOR.Utilities.Query.QueryAdapter.Base
{
	public enum EQuery
	{
		Select,
		Update,
		Delete
	}
}
