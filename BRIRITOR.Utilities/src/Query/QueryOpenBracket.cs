/*
 * Keeps a fluent query inside a parenthesized where group so that condition calls stay typed to
 * the group until it is closed. Each wrapper holds the query it was opened on. The public And and
 * Or call the query and return the wrapper itself. CloseBracket closes the group on the query and
 * hands back the wrapped object, and OpenBracket nests a new wrapper around this one, so each
 * CloseBracket unwinds one level. Most other members forward to the wrapped query and return its
 * result, which leaves the bracket typing.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;

using BRIRITOR.Definitions.BusinessObject.PropertyInfo;
using BRIRITOR.Definitions.Query;
using BRIRITOR.Utilities.Query.QueryAdapter.Base;

namespace BRIRITOR.Utilities.Query
{
    /// <summary>
    /// T is the type handed back by CloseBracket, which for nested groups is the enclosing wrapper.
    /// </summary>
    public class QueryOpenBracket<T> : IQueryOpenBracket<T> where T : IFluentQuery
    {
        public QueryOpenBracket(T xQuery)
        {
            Query = xQuery;
        }

        /// <summary>
        /// Settable, so the query that the group forwards to can be replaced after construction.
        /// </summary>
        public T Query { get; set; }

        public IQuery SQL
        {
            get
            {
                return Query.SQL;
            }
        }

        /// <summary>
        /// The query's return value is ignored, so this relies on the call changing Query in place;
        /// returning this keeps the caller restricted to IQueryAndOnly.
        /// </summary>
        public IQueryAndOnly<T> And(IColumnReference xQ)
        {
            Query.And(xQ);
            return this;
        }

        public IQueryAndOnly<T> And()
        {
            Query.And();
            return this;
        }

        /// <summary>
        /// Returns the wrapped object typed as T: closing a group nested once returns the outer
        /// wrapper, whose own CloseBracket then returns the query.
        /// </summary>
        public T CloseBracket()
        {
            Query.CloseBracket();
            return Query;
        }

        /// <summary>
        /// Returns the query's result directly, so after Not the caller is no longer typed to the
        /// bracket.
        /// </summary>
        public IFluentQuery Not(IColumnReference xQ)
        {
            return Query.Not(xQ);
        }

        public IQueryOpenBracket<IQueryOpenBracket<T>> OpenBracket()
        {
            // The query opens the group first, then the new wrapper is built around this one, so
            // that closing the inner group returns this wrapper.
            Query.OpenBracket();
            return new QueryOpenBracket<QueryOpenBracket<T>>(this);
        }

        public IQueryOrOnly<T> Or()
        {
            Query.Or();
            return this;
        }

        public IQueryOrOnly<T> Or(IColumnReference xQ)
        {
            Query.Or(xQ);
            return this;
        }

        /// <summary>
        /// This and the explicit members below pass straight through to Query and are reached only
        /// when the wrapper is used as IFluentQuery or IQueryFrom.
        /// </summary>
        bool IFluentQuery.HasOrderClause
        {
            get
            {
                return Query.HasOrderClause;
            }
        }

        bool IFluentQuery.HasWhere
        {
            get
            {
                return Query.HasWhere;
            }
        }

        HashSet<TableJoin> IFluentQuery.Joins
        {
            get
            {
                return Query.Joins;
            }
        }

        IList<BaseQuery.Order> IFluentQuery.OrderByExpressions
        {
            get
            {
                return Query.OrderByExpressions;
            }
            set
            {
                // Replaces the query's order list, so reading and writing through the wrapper
                // affect the same query.
                Query.OrderByExpressions = value;
            }
        }

        public string PreparedSQL
        {
            get
            {
                return Query.PreparedSQL;
            }
        }

        string IFluentQuery.PrimaryTable
        {
            get
            {
                return Query.PrimaryTable;
            }
        }

        int IQueryFrom.Top
        {
            get
            {
                return Query.Top;
            }
            set
            {
                Query.Top = value;
            }
        }

        /// <summary>
        /// Unlike the public And, this returns the query's result instead of the wrapper, so the
        /// bracket typing is dropped.
        /// </summary>
        IFluentQuery IFluentQuery.And()
        {
            return Query.And();
        }

        IFluentQuery IFluentQuery.And(IColumnReference xQ)
        {
            return Query.And(xQ);
        }

        IFluentQuery IFluentQuery.AppendExpression(IColumnReference xQ)
        {
            return Query.AppendExpression(xQ);
        }

        IFluentQuery IFluentQuery.CloseBracket()
        {
            return Query.CloseBracket();
        }

        IFluentQuery IFluentQuery.CopyQuery()
        {
            return Query.CopyQuery();
        }

        IFluentQuery IQueryFrom.From(params QuerySource[] xS)
        {
            return Query.From(xS);
        }

        IFluentQuery IQueryFrom.From<T1>()
        {
            return Query.From<T1>();
        }

        public IFluentQuery FullJoin<T1>(params IColumnReference[] xQ)
        {
            return Query.FullJoin<T1>(xQ);
        }

        public IFluentQuery FullJoin(QuerySource xRightSource, params IColumnReference[] xQ)
        {
            return Query.FullJoin(xRightSource, xQ);
        }

        IFluentQuery IFluentQuery.GroupBy(params IColumnReference[] xQ)
        {
            return Query.GroupBy(xQ);
        }

        public IFluentQuery Having(IColumnReference xQ)
        {
            return Query.Having(xQ);
        }

        IFluentQuery IFluentQuery.InnerJoin(QuerySource xRightSource, params IColumnReference[] xQ)
        {
            return Query.InnerJoin(xRightSource, xQ);
        }

        public IFluentQuery InnerJoin<T1>(params IColumnReference[] xQ)
        {
            return Query.InnerJoin<T1>(xQ);
        }

        public IFluentQuery Join(string xAlias, string xTableName, EJoinType xJoinType, params IColumnReference[] xQ)
        {
            return Query.Join(xAlias, xTableName, xJoinType, xQ);
        }

        IFluentQuery IFluentQuery.LeftJoin(QuerySource xRightSource, params IColumnReference[] xQ)
        {
            return Query.LeftJoin(xRightSource, xQ);
        }

        IFluentQuery IFluentQuery.LeftJoin<T1>(params IColumnReference[] xQ)
        {
            return Query.LeftJoin<T1>(xQ);
        }

        IQueryOpenBracket<IFluentQuery> IFluentQuery.Not()
        {
            return Query.Not();
        }

        /// <summary>
        /// Reached through IQueryCanOpenBracket&lt;IFluentQuery&gt;, this opens a group on the
        /// query itself instead of nesting a wrapper around this one.
        /// </summary>
        IQueryOpenBracket<IFluentQuery> IQueryCanOpenBracket<IFluentQuery>.OpenBracket()
        {
            return Query.OpenBracket();
        }

        IFluentQuery IFluentQuery.Or()
        {
            return Query.Or();
        }

        IFluentQuery IFluentQuery.Or(IColumnReference xQ)
        {
            return Query.Or(xQ);
        }

        IFluentQuery IFluentQuery.OrderBy(IColumnReference xQ)
        {
            return Query.OrderBy(xQ);
        }

        IFluentQuery IFluentQuery.OrderBy(IColumnReference xQ, bool xDescending)
        {
            return Query.OrderBy(xQ, xDescending);
        }

        public void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder)
        {
            Query.Prepare(xBaseQuery, xStringBuilder);
        }

        public void PrepareCommand(IDbCommand xResult)
        {
            Query.PrepareCommand(xResult);
        }

        public IFluentQuery RightJoin(QuerySource xRightSource, params IColumnReference[] xQ)
        {
            return Query.RightJoin(xRightSource, xQ);
        }

        public IFluentQuery RightJoin<T1>(params IColumnReference[] xQ)
        {
            return Query.RightJoin<T1>(xQ);
        }

        /// <summary>
        /// On SQLServerQuery these select calls return copies, so the wrapper keeps pointing at the
        /// query it was opened on, not at the copy.
        /// </summary>
        IFluentQuery IFluentQuery.Select()
        {
            return Query.Select();
        }

        IFluentQuery IFluentQuery.Select(params IColumnReference[] xFields)
        {
            return Query.Select(xFields);
        }

        IFluentQuery IFluentQuery.SelectTop(int xAnzahl)
        {
            return Query.SelectTop(xAnzahl);
        }

        IFluentQuery IFluentQuery.SelectTop(int xAnzahl, params IColumnReference[] xFields)
        {
            return Query.SelectTop(xAnzahl, xFields);
        }

        IFluentQuery IFluentQuery.Where(IColumnReference xQ)
        {
            return Query.Where(xQ);
        }

        public IFluentQuery Where()
        {
            return Query.Where();
        }
    }
}
