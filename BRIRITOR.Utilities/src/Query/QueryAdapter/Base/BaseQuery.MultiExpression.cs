using BRIRITOR.Utilities.Query.Expressions;

namespace BRIRITOR.Utilities.Query.QueryAdapter.Base
{
	public abstract partial class BaseQuery
	{
		/// <summary>
		/// Der And/Or-Knoten vom Typ T, an den die nächste Bedingung angehängt wird: der oberste
		/// Knoten, wenn er schon vom Typ T ist; in einer leeren oder gefüllten Klammer ein neuer
		/// Knoten in ihr; sonst ein neuer Knoten, der den bisherigen als erstes Glied übernimmt.
		/// Ohne Where wird ein Wurzelknoten T angelegt.
		/// </summary>
		public virtual T MultiExpression<T>() where T : MultiWhereExpression, new()
		{
			if( !HasWhere )
			{
				T lRoot = new T();
				_where.Push( lRoot );
				return lRoot;
			}

			WhereExpression lPeek = _where.Peek();
			if( lPeek is T lSame )
			{
				return lSame;
			}
			if( lPeek is BracketExpression lBracket )
			{
				return MultiExpressionInBracket<T>( lBracket );
			}
			return MultiExpressionSpecial<T>();
		}
	}
}
