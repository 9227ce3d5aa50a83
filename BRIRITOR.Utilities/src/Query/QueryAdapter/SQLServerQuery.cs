/*
 * Produces copies of a query at each select call, so a base query can be reused without being
 * changed. The copy constructor takes the parts of an existing query and duplicates every join
 * through CopyJoin. CopyQuery adds fresh order and select lists and a cloned where expression. The
 * primary-table list and the from and group-by strings are passed on as they are. Copying requires
 * the where stack to hold at most one expression.
 */
using System.Collections.Generic;

using BRIRITOR.Definitions.BusinessObject.PropertyInfo;
using BRIRITOR.Definitions.Query;
using BRIRITOR.Utilities.Query.Expressions;
using BRIRITOR.Utilities.Query.QueryAdapter.Base;

namespace BRIRITOR.Utilities.Query.QueryAdapter
{
    internal class SQLServerQuery : BaseQuery
    {
        internal SQLServerQuery(EQuery xType = EQuery.Select)
            : base(xType)
        {
        }

        /// <summary>
        /// Always builds a Select query, whatever the source's type was, because it chains to the
        /// Select constructor.
        /// </summary>
        internal SQLServerQuery(
    IList<string> xPrimaryTables,
            string xFrom,
            HashSet<TableJoin> xJoins,
            Stack<WhereExpression> xWhereExpression,
            string xGroupBy,
            IList<Order> xOrderBy,
            IList<IColumnReference> xSelect,
int xTop)
            : this(EQuery.Select)
        {
            _from = xFrom;
            _groupBy = xGroupBy;
            foreach (var join in xJoins)
                Joins.Add(join.CopyJoin());
            _orderBy = xOrderBy;
            _primaryTables = xPrimaryTables;
            _select = xSelect;

            // A top of 0 is not assigned, so the base default stays in place.
            if (xTop != 0)
                Top = xTop;

            _where = xWhereExpression;
        }

        public override IFluentQuery Select()
        {
            return (SQLServerQuery)CopyQuery();
        }

        public override IFluentQuery Select(params IColumnReference[] xFields)
        {
            var q = (SQLServerQuery)CopyQuery();
            // The caller's array becomes the copy's select list directly.
            q._select = xFields;
            return q;
        }

        public override IFluentQuery SelectTop(int xAnzahl)
        {
            // Works on the copy from Select, so setting Top never touches this query.
            var q = Select();
            ((IQueryFrom)q).Top = xAnzahl;
            return q;
        }

        public override IFluentQuery SelectTop(int xAnzahl, params IColumnReference[] xFields)
        {
            var q = Select(xFields);
            ((IQueryFrom)q).Top = xAnzahl;
            return q;
        }

        public override IFluentQuery CopyQuery()
        {

            var where = new Stack<WhereExpression>();
            var cnt = _where.Count;
            if (cnt != 0)
            {
                // One entry means every bracket is closed; a deeper stack holds open brackets and
                // cannot be cloned.
                if (cnt == 1)
                {
                    where.Push(_where.Peek().Clone());
                }
                else
                {
                    throw new System.InvalidOperationException("Cannot clone Query with open brackets");
                }
            }
            return new SQLServerQuery(
_primaryTables,
                _from,
                Joins,
                where,
                _groupBy,
                new List<Order>(_orderBy),
                new List<IColumnReference>(_select),
Top);
        }
    }
}
