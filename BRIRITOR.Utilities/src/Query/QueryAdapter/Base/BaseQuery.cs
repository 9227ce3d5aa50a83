/*
 * Builds SQL SELECT and DELETE text through a fluent interface: From, Join, Where/And/Or/Not,
 * GroupBy, Having and OrderBy calls store clause fragments in the protected fields, and Prepare
 * later writes them in a fixed clause order into a StringBuilder while column and where
 * expressions add their parameters to the IDbCommand. Where conditions live on a stack whose
 * bottom entry is the root expression; OpenBracket, Not and the And/Or helpers push nested entries
 * that later conditions go into, and CloseBracket pops back out, so every bracket must be closed
 * before Prepare. Joins come from explicit Join calls and from any column reference implementing
 * IManageJoins. PreparedSQL and ToString render the same text with parameter values inlined.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Text;
using BRIRITOR.Definitions;
using BRIRITOR.Definitions.Annotations;
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;
using BRIRITOR.Definitions.Query;
using BRIRITOR.Definitions.TypeExtension;
using BRIRITOR.Utilities.Query.Expressions;

namespace BRIRITOR.Utilities.Query.QueryAdapter.Base
{
    public abstract partial class BaseQuery : IFluentQuery, IQueryFrom
    {
        /// <summary>
        /// Sort entries in output order; OrderBy replaces the entry for an equal expression instead
        /// of adding a second one.
        /// </summary>
        [NotNull]
        protected IList<Order> _orderBy = new List<Order>();

        /// <summary>
        /// Target written after DELETE; set only by the first From call, because later calls keep
        /// the existing value through ??.
        /// </summary>
        protected string _delete;
        /// <summary>
        /// Complete FROM clause text; each From call overwrites it.
        /// </summary>
        protected string _from;
        /// <summary>
        /// Comma-joined text of all GroupBy columns, accumulated across calls.
        /// </summary>
        protected string _groupBy;

        /// <summary>
        /// At most one HAVING expression; a second Having call throws.
        /// </summary>
        protected WhereExpression _having;

        /// <summary>
        /// Created on first access through Joins, so it stays null until a join is added or read.
        /// </summary>
        [CanBeNull]
        protected HashSet<TableJoin> _joins;

        /// <summary>
        /// One entry per From call; PrimaryTable reads the first, and PrepareSelect writes [name].*
        /// for each when no columns were selected.
        /// </summary>
        protected IList<string> _primaryTables = new List<string>(1);

        protected IList<IColumnReference> _select = new List<IColumnReference>();

        /// <summary>
        /// The bottom entry is the root where expression that PrepareWhere renders; entries above
        /// it are open nested expressions that receive new conditions.
        /// </summary>
        protected Stack<WhereExpression> _where = new Stack<WhereExpression>();

        protected BaseQuery( EQuery xType )
        {
            Type = xType;
        }

        public bool HasOrderClause
        {
            get { return _orderBy.Count > 0; }
        }

        public bool HasWhere
        {
            get { return _where.Count > 0; }
        }

        [NotNull]
        public HashSet<TableJoin> Joins
        {
            get { return _joins ?? ( _joins = new HashSet<TableJoin>() ); }
        }

        public string PreparedSQL
        {
            get
            {
                // Prepares into a throwaway command so the parameters are collected, then replaces
                // each @name with its literal value. Longest names go first: with @p1 and @p10,
                // replacing @p1 first would turn @p10 into p1's value followed by "0".
                SqlCommand lCommand = new SqlCommand();
                StringBuilder lText = new StringBuilder();

                Prepare( lCommand, lText );

                foreach( SqlParameter lParameter in ( from SqlParameter x in lCommand.Parameters select x ).OrderByDescending( x => x.ParameterName.Length ) )
                {
                    lText.Replace( "@" + lParameter.ParameterName, $"{QueryExpression.ConvertParameter( lParameter.Value )}" );
                }
                return lText.ToString();
            }
        }

        public string PrimaryTable
        {
            // Throws ArgumentOutOfRangeException from the list when From was never called.
            get { return _primaryTables[ 0 ]; }
        }

        public IQuery SQL
        {
            get { return this; }
        }

        /// <summary>
        /// Values above zero emit TOP n; zero or negative emits no TOP.
        /// </summary>
        public int Top { get; set; }

        public EQuery Type { get; set; }
        public abstract IFluentQuery CopyQuery();

        /// <summary>
        /// One ORDER BY item: the column reference and its sort direction.
        /// </summary>
        public struct Order
        {
            public Order( IColumnReference xExpression, ListSortDirection xDirection )
            {
                Expression = xExpression;
                Direction = xDirection;
            }

            public ListSortDirection Direction { get; }

            public IColumnReference Expression { get; }
        }

        /// <summary>
        /// A null sequence is ignored; joins equal to one already in the set are dropped by the
        /// HashSet.
        /// </summary>
        public void AddRange( IEnumerable<TableJoin> xJoins )
        {
            if( xJoins == null )
            {
                return;
            }

            foreach( TableJoin tableJoin in xJoins )
            {
                Joins.Add( tableJoin );
            }
        }

        /// <summary>
        /// Adds the joins reported by selected columns that implement IManageJoins to the explicit
        /// joins at render time; those column joins are not stored in Joins.
        /// </summary>
        public IEnumerable<TableJoin> GetJoins()
        {
            IEnumerable<TableJoin> lResult = Joins;
            foreach( IColumnReference lColumnReferences in _select )
            {
                lResult = lResult.UnionUnique( ( lColumnReferences as IManageJoins )?.GetJoins() );
            }
            return lResult;
        }

        public void Prepare( IDbCommand xBaseQuery, StringBuilder xStringBuilder )
        {
            // A non-empty builder means this query is embedded in outer SQL, so it is wrapped in
            // parentheses as a subquery.
            bool lBracket = xStringBuilder.Length != 0;
            if( lBracket )
            {
                xStringBuilder.Append( "(" );
            }
            switch( Type )
            {
                case EQuery.Select:
                    PrepareSelect( xBaseQuery, xStringBuilder );
                    break;
                case EQuery.Update:
                    throw new NotImplementedException( "Update is not implemented yet" );
                case EQuery.Delete:
                    // _delete holds the bracketed table name of the first From source.
                    xStringBuilder.Append( "DELETE " );
                    xStringBuilder.Append( _delete );
                    xStringBuilder.Append( " " );
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Clause order after the head is fixed: FROM, joins, WHERE, GROUP BY, HAVING, ORDER
            // BY.
            PrepareFrom( xStringBuilder );
            GetJoins().For( PrepareJoin, xStringBuilder );
            PrepareWhere( xBaseQuery, xStringBuilder );
            PrepareGroupBy( xStringBuilder );
            PrepareHaving( xBaseQuery, xStringBuilder );
            // Items are rendered by PrepareOrder, separated by ", ", after the ORDER BY keyword.
            _orderBy.For( PrepareOrder, xStringBuilder, "ORDER BY", ", " );
            if( lBracket )
            {
                xStringBuilder.Append( ")" );
            }
        }

        public void PrepareCommand( IDbCommand xResult )
        {
            StringBuilder lText = new StringBuilder();
            // Prepare adds the parameters to xResult; only then is the collected text assigned as
            // CommandText.
            Prepare( xResult, lText );
            xResult.CommandText = lText.ToString();
        }

        public abstract IFluentQuery Select( params IColumnReference[] xFields );

        public abstract IFluentQuery Select();

        public abstract IFluentQuery SelectTop( int xAnzahl );

        public abstract IFluentQuery SelectTop( int xAnzahl, params IColumnReference[] xFields );

        public override string ToString()
        {
            return PreparedSQL;
        }

        protected virtual void PrepareOrder( Order xOrder, StringBuilder xStringBuilder )
        {
            string direction = xOrder.Direction == ListSortDirection.Ascending ? "ASC" : "DESC";
            xStringBuilder.Append( "\t" );
            // Appends the expression through its ToString and not through Prepare, so ORDER BY
            // expressions add no parameters to the command.
            xStringBuilder.Append( xOrder.Expression );
            xStringBuilder.Append( " " );
            xStringBuilder.Append( direction );
        }

        protected virtual void PrepareSelect( IColumnReference x, IDbCommand xBaseQuery, StringBuilder xStringBuilder )
        {
            IColumnAlias lAlias = x as IColumnAlias;
            // The column writes itself and its parameters first; an alias follows only when the
            // column implements IColumnAlias and its Alias is non-empty.
            x.Prepare( xBaseQuery, xStringBuilder );
            if( string.IsNullOrEmpty( lAlias?.Alias ) )
            {
                return;
            }
            xStringBuilder.Append( " AS " );
            xStringBuilder.Append( lAlias.Alias );
        }

        private void PrepareGroupBy( StringBuilder xStringBuilder )
        {
            if( string.IsNullOrEmpty( _groupBy ) )
            {
                return;
            }

            xStringBuilder.AppendLine();
            xStringBuilder.Append( "GROUP BY " );
            xStringBuilder.Append( _groupBy );
        }

        private void PrepareHaving( IDbCommand xBaseQuery, StringBuilder xStringBuilder )
        {
            if( _having == null )
            {
                return;
            }

            xStringBuilder.AppendLine();
            xStringBuilder.Append( "HAVING " );
            _having.Prepare( xBaseQuery, xStringBuilder );
        }

        private void PrepareWhere( IDbCommand xBaseQuery, StringBuilder xStringBuilder )
        {
            if( HasWhere )
            {
                // A count above one means a bracket, Not or And/Or group opened above the root was
                // not closed, so the root alone would drop those conditions.
                if( _where.Count != 1 )
                {
                    throw new InvalidOperationException( "All Brackets have to be closed" );
                }

                xStringBuilder.AppendLine();
                xStringBuilder.Append( "WHERE " );
                _where.Peek()
                      .Prepare( xBaseQuery, xStringBuilder );
            }
        }

        protected virtual string PrepareWhere( IColumnReference xWhere )
        {
            // Tab-indented text of the column reference's ToString.
            return "\t" + xWhere;
        }

        private void PrepareFrom( StringBuilder xStringBuilder )
        {
            if( string.IsNullOrEmpty( _from ) )
            {
                return;
            }

            xStringBuilder.AppendLine();
            xStringBuilder.Append( "FROM " );
            xStringBuilder.Append( _from );
        }

        private void PrepareJoin( TableJoin xArg, StringBuilder xStringBuilder )
        {
            xStringBuilder.AppendLine();
            // A join type outside these four writes no join keyword.
            switch( xArg.JoinType )
            {
                case EJoinType.Left:
                    xStringBuilder.Append( "LEFT JOIN " );
                    break;
                case EJoinType.Right:
                    xStringBuilder.Append( "RIGHT JOIN " );
                    break;
                case EJoinType.FullOuter:
                    xStringBuilder.Append( "FULL OUTER JOIN " );
                    break;
                case EJoinType.Inner:
                    xStringBuilder.Append( "INNER JOIN " );
                    break;
            }
            xStringBuilder.Append( "[" );
            xStringBuilder.Append( xArg.TableName );
            xStringBuilder.Append( "] [" );
            xStringBuilder.Append( xArg.Alias );
            xStringBuilder.Append( "] ON " );

            // Join conditions are rendered by ToString and joined with AND, so they contribute no
            // command parameters.
            string[] lArray = xArg.Condition.Select( x => x.ToString() )
                                  .ToArray();
            xStringBuilder.Append( string.Join( " AND ", lArray ) );
        }

        private void PrepareSelect( IDbCommand xBaseQuery, StringBuilder xStringBuilder )
        {
            xStringBuilder.Append( "SELECT " );
            if( Top > 0 )
            {
                xStringBuilder.Append( "TOP " );
                xStringBuilder.Append( Top );
                xStringBuilder.Append( " " );
            }

            // With no selected columns, every primary table gets all its columns, e.g. a From<T>
            // whose TABLE_NAME is X gives "SELECT [X].*".
            if( _select.Count == 0 )
            {
                _primaryTables.For( ( x, xS ) => xS.Append( "[" + x + "].*" ), xStringBuilder, null, ", " );
            }
            else
            {
                _select.For( ( x, xB ) => PrepareSelect( x, xBaseQuery, xB ), xStringBuilder, null, ", " );
            }
        }

        public IList<Order> OrderByExpressions
        {
            get { return _orderBy; }

            // Null clears the current list in place; any other list replaces the reference, so
            // later OrderBy calls modify the caller's list.
            set
            {
                if( value == null )
                {
                    _orderBy.Clear();
                }
                else
                {
                    _orderBy = value;
                }
            }
        }

        public IFluentQuery From(params QuerySource[] xS)
        {
            // Null or empty input leaves the query unchanged.
            if( xS == null || xS.Length == 0 )
            {
                return this;
            }
            _delete = _delete ?? "[" + xS[ 0 ].TableName + "]";
            // Only the first source's alias becomes a primary table, while _from is rebuilt from
            // all sources.
            _primaryTables.Add( xS[ 0 ].Alias );
            _from = xS.ConvertToCommaSeparatedString();
            return this;
        }

        public IFluentQuery From<T>()
        {
            // Table name and alias are both taken from the type's TABLE_NAME field, so the FROM
            // text reads [name] [name].
            string lTableName = GetTableName<T>();
            _delete = _delete ?? "[" + lTableName + "]";
            _primaryTables.Add( lTableName );
            _from = "[" + lTableName + "] [" + lTableName + "]";
            return this;
        }

        public virtual IFluentQuery FullJoin<T>(params IColumnReference[] xQ)
        {
            string lTableName = GetTableName<T>();
            return Join( lTableName, lTableName, EJoinType.FullOuter, xQ );
        }

        public virtual IFluentQuery FullJoin(QuerySource xRightSource, params IColumnReference[] xQ)
        {
            return Join( xRightSource.Alias, xRightSource.TableName, EJoinType.FullOuter, xQ );
        }

        /// <summary>
        /// Collects joins required by each column; e.g. GroupBy(a) and then GroupBy(b) leaves
        /// "a,b".
        /// </summary>
        public virtual IFluentQuery GroupBy(params IColumnReference[] xQ)
        {
            foreach( IColumnReference lIColumnReference in xQ )
            {
                AddJoins( lIColumnReference );
                if( string.IsNullOrEmpty( _groupBy ) )
                {
                    _groupBy = lIColumnReference.ToString();
                }
                else
                {
                    _groupBy = _groupBy + "," + lIColumnReference;
                }
            }
            return this;
        }

        public IFluentQuery Having( IColumnReference xQ)
        {
            if( _having != null )
            {
                throw new NotSupportedException( "Only one having expression supported" );
            }
            // Wrapped as a PlainExpression and rendered by PrepareHaving after GROUP BY.
            _having = new PlainExpression( xQ );
            return this;
        }

        public virtual IFluentQuery InnerJoin(QuerySource xRightSource, params IColumnReference[] xQ)
        {
            return Join( xRightSource.Alias, xRightSource.TableName, EJoinType.Inner, xQ );
        }

        public virtual IFluentQuery InnerJoin<T>(params IColumnReference[] xQ)
        {
            string lTableName = GetTableName<T>();
            return Join( lTableName, lTableName, EJoinType.Inner, xQ );
        }

        public IFluentQuery Join(string xAlias, string xTableName, EJoinType xJoinType, params IColumnReference[] xQ)
        {
            // Joins needed by the condition columns are added before this join so their tables are
            // available; duplicates are dropped by the HashSet.
            AddJoins( xQ );
            Joins.Add( new TableJoin( xTableName, xAlias, xJoinType, xQ ) );
            return this;
        }

        public virtual IFluentQuery LeftJoin<T>(params IColumnReference[] xQ)
        {
            string lTableName = GetTableName<T>();
            return Join( lTableName, lTableName, EJoinType.Left, xQ );
        }

        public virtual IFluentQuery LeftJoin(QuerySource xRightSource, params IColumnReference[] xQ)
        {
            return Join( xRightSource.Alias, xRightSource.TableName, EJoinType.Left, xQ );
        }

        public virtual IFluentQuery OrderBy(IColumnReference xQ)
        {
            return OrderBy( xQ, false );
        }

        /// <summary>
        /// An equal expression keeps its position and only changes direction: OrderBy(x),
        /// OrderBy(y), OrderBy(x, true) renders x DESC, y ASC.
        /// </summary>
        public virtual IFluentQuery OrderBy(IColumnReference xQ, bool xDescending)
        {
            AddJoins( xQ );
            ListSortDirection lListSortDirection = xDescending ? ListSortDirection.Descending : ListSortDirection.Ascending;

            Order lOrder = new Order( xQ, lListSortDirection );
            for( int i = 0; i < _orderBy.Count; i++ )
            {
                if( _orderBy[ i ].Expression.Equals( xQ ) )
                {
                    _orderBy[ i ] = lOrder;
                    return this;
                }
            }

            _orderBy.Add( lOrder );
            return this;
        }

        public virtual IFluentQuery RightJoin(QuerySource xRightSource, params IColumnReference[] xQ)
        {
            return Join( xRightSource.Alias, xRightSource.TableName, EJoinType.Right, xQ );
        }

        public virtual IFluentQuery RightJoin<T>(params IColumnReference[] xQ)
        {
            string lTableName = GetTableName<T>();
            return Join( lTableName, lTableName, EJoinType.Right, xQ );
        }

        public virtual IFluentQuery And(IColumnReference xQ)
        {
            MultiExpression<AndExpression>( xQ );
            return this;
        }

        public virtual IFluentQuery And()
        {
            MultiExpression<AndExpression>();
            return this;
        }

        public virtual IFluentQuery AppendExpression(IColumnReference xQ)
        {
            PlainExpression lPlainExpression = new PlainExpression( xQ );
            return AppendExpression( lPlainExpression );
        }

        /// <summary>
        /// Pops entries until a BracketExpression is popped, discarding any And/Or/Not entries
        /// opened inside it; throws when the stack empties first.
        /// </summary>
        public virtual IFluentQuery CloseBracket()
        {
            BracketExpression lBracketExpression;
            do
            {
                if( !HasWhere )
                {
                    throw new InvalidOperationException( "Not in BracketExpression" );
                }
                lBracketExpression = _where.Pop() as BracketExpression;
            } while( lBracketExpression == null );

            return this;

        }

        /// <summary>
        /// Collects the joins the condition needs, then adds it to the group returned by the
        /// parameterless overload.
        /// </summary>
        public virtual void MultiExpression<T>(IColumnReference xQ) where T : MultiWhereExpression, new()
        {
            AddJoins( xQ );
            MultiExpression<T>()
                .Add( xQ );
        }

        /// <summary>
        /// Attaches the NotExpression to the current top entry and pushes it, so the following
        /// expression is placed inside it; requires an existing where expression.
        /// </summary>
        public IQueryOpenBracket<IFluentQuery> Not()
        {
            NotExpression lNotExpression = new NotExpression();
            if( !HasWhere )
            {
                throw new InvalidOperationException( "Not yet called And/Or" );
            }

            AppendExpression( lNotExpression );
            _where.Push( lNotExpression );
            return new QueryOpenBracket<IFluentQuery>( this );
        }

        /// <summary>
        /// The NotExpression is attached but not pushed, so following conditions return to the
        /// enclosing group.
        /// </summary>
        public IFluentQuery Not(IColumnReference xQ)
        {
            NotExpression lNotExpression = new NotExpression();
            lNotExpression.Expression = new PlainExpression( xQ );
            if( !HasWhere )
            {
                throw new InvalidOperationException( "Not yet called And/Or" );
            }

            return AppendExpression( lNotExpression );
        }

        /// <summary>
        /// Attaches a new bracket to the top entry according to its kind: added to an And/Or group
        /// or set as a single expression's content. With no where yet, a root AndExpression holding
        /// the bracket is created, so after CloseBracket exactly the root remains and PrepareWhere
        /// accepts it. The bracket is then pushed so that later conditions go inside it; any other
        /// top entry throws.
        /// </summary>
        public virtual IQueryOpenBracket<IFluentQuery> OpenBracket()
        {

            WhereExpression lPreviousExpression = HasWhere ? _where.Peek() : null;
            MultiWhereExpression lMultiWhereExpression = lPreviousExpression as MultiWhereExpression;
            SingleWhereExpression lSingleWhereExpression = lPreviousExpression as SingleWhereExpression;
            BracketExpression lBracketExpression = new BracketExpression( null );
            if( lMultiWhereExpression != null )
            {
                lMultiWhereExpression.Add( lBracketExpression );
            }
            else if( lSingleWhereExpression != null )
            {
                lSingleWhereExpression.Expression = lBracketExpression;
            }
            else if( !HasWhere )
            {
                _where.Push( new AndExpression { lBracketExpression } );
            }
            else
            {
                throw new InvalidOperationException( "Cannot open Bracket" );
            }
            _where.Push( lBracketExpression );
            return new QueryOpenBracket<IFluentQuery>( this );
        }

        public virtual IFluentQuery Or(IColumnReference xQ)
        {
            MultiExpression<OrExpression>( xQ );
            return this;
        }

        public virtual IFluentQuery Or()
        {
            MultiExpression<OrExpression>();
            return this;
        }

        /// <summary>
        /// Only one Where per query; the condition becomes the root entry as a PlainExpression.
        /// </summary>
        public virtual IFluentQuery Where(IColumnReference xQ)
        {
            AddJoins( xQ );
            if( HasWhere )
            {
                throw new InvalidOperationException( "Where was already called" );
            }

            _where.Push( new PlainExpression( xQ ) );
            return this;
        }

        /// <summary>
        /// Starts the root as an empty AndExpression that later And, Or or OpenBracket calls fill.
        /// </summary>
        public virtual IFluentQuery Where()
        {
            if( HasWhere )
            {
                throw new InvalidOperationException( "Where was already called" );
            }

            _where.Push( new AndExpression() );
            return this;
        }

        /// <summary>
        /// Reads the non-public static TABLE_NAME field by reflection; a type without it throws
        /// ArgumentException, and a non-string value fails at the cast.
        /// </summary>
        private static string GetTableName<T>()
        {
            FieldInfo lFieldInfo = typeof( T ).GetField( "TABLE_NAME", BindingFlags.NonPublic | BindingFlags.Static );
            if( lFieldInfo == null )
            {
                throw new ArgumentException( "T" );
            }
            return (string)lFieldInfo.GetValue( null );
        }

        /// <summary>
        /// Elements that do not implement IManageJoins, including null elements, are skipped.
        /// </summary>
        private void AddJoins(params IColumnReference[] xQe)
        {
            foreach( IColumnReference lIColumnReference in xQe )
            {
                IManageJoins lBaseQuery = lIColumnReference as IManageJoins;
                if( lBaseQuery == null )
                {
                    continue;
                }
                AddRange( lBaseQuery.GetJoins() );
            }
        }

        /// <summary>
        /// An And/Or group on top receives the expression as a new member; a bracket on top takes
        /// it as its content, replacing any earlier content; anything else throws, and an empty
        /// stack makes Peek throw.
        /// </summary>
        private IFluentQuery AppendExpression(WhereExpression xExpression)
        {
            WhereExpression lPeek = _where.Peek();
            MultiWhereExpression lMultiExpression = lPeek as MultiWhereExpression;
            if( lMultiExpression == null )
            {
                BracketExpression lBracketExpression = lPeek as BracketExpression;
                if( lPeek is BracketExpression )
                {
                    lBracketExpression.Expression = xExpression;
                    return this;
                }
                throw new InvalidOperationException( "Not yet called And/Or" );
            }

            lMultiExpression.Add( xExpression );
            return this;
        }

        /// <summary>
        /// An empty bracket takes the new group as its content; otherwise the existing content
        /// becomes the first member, e.g. a bracket holding a turns into Group(a). The group is
        /// pushed to receive later conditions.
        /// </summary>
        private T MultiExpressionInBracket<T>(BracketExpression xBracket) where T : MultiWhereExpression, new()
        {

            T lExpression = new T();
            if( xBracket.Expression == null )
            {
                xBracket.Expression = lExpression;
                _where.Push( lExpression );
                return lExpression;
            }
            lExpression.Add( xBracket.Expression );
            xBracket.Expression = lExpression;
            _where.Push( lExpression );
            return lExpression;
        }
        /// <summary>
        /// Replaces the top entry with a new group of type T. If the popped entry was the root or
        /// not a group, it becomes the new group's first member.
        /// </summary>
        private T MultiExpressionSpecial<T>() where T : MultiWhereExpression, new()
        {
            T lResult = new T();
            WhereExpression lPop = _where.Pop();
            MultiWhereExpression lMultiPop = lPop as MultiWhereExpression;
            if( _where.Count == 0 || lMultiPop == null )
            {
                lResult.Add( lPop );
                _where.Push( lResult );
                return lResult;
            }

            WhereExpression lPeek = _where.Peek();
            BracketExpression lBracketExpression = lPeek as BracketExpression;
            // Below is a bracket: an empty popped group is discarded, a single member moves into
            // the new group, and larger groups are nested whole, e.g. a bracket holding And(a, b)
            // followed by Or gives Or(And(a, b)).
            if( lBracketExpression != null )
            {
                switch( lMultiPop.Expressions.Count )
                {
                    case 0:
                        lBracketExpression.Expression = lResult;
                        break;
                    case 1:
                        lResult.Expressions.Add( lMultiPop.Expressions[ 0 ] );
                        lBracketExpression.Expression = lResult;
                        break;
                    default:
                        lResult.Add( lMultiPop );
                        lBracketExpression.Expression = lResult;
                        break;
                }
            }
            // If the entry below is a single-expression holder, the new group becomes its
            // Expression.
            SingleWhereExpression lSingle = lPeek as SingleWhereExpression;
            if( lSingle != null )
            {
                lSingle.Expression = lResult;
            }

            _where.Push( lResult );
            return lResult;
        }

        public override bool Equals( object obj )
        {
            if( ReferenceEquals( null, obj ) )
            {
                return false;
            }
            // Only queries of the exact same runtime type can be equal; the field comparison
            // follows.
            if( obj.GetType() != GetType() )
            {
                return false;
            }
            return Equals( (BaseQuery)obj );
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Lists, sets and stacks do not override GetHashCode, so the collections
                // contribute reference-based hashes.
                int hashCode = ( ( ( ( ( ( _from != null ? _from.GetHashCode() : 0 ) * 397 ) ^ (_groupBy != null ? _groupBy.GetHashCode() : 0) ) * 397 ) ^ ( _having != null ? _having.GetHashCode() : 0 ) ) * 397 ) ^ ( _joins != null ? _joins.GetHashCode() : 0 );
                hashCode = ( ( ( ( ( hashCode * 397 ) ^ _orderBy.GetHashCode() ) * 397 ) ^ ( _select != null ? _select.GetHashCode() : 0 ) ) * 397 ) ^ ( _where != null ? _where.GetHashCode() : 0 );
                hashCode = ( hashCode * 397 ) ^ Top;
                return hashCode;
            }
        }

        protected bool Equals( BaseQuery other )
        {
            // The collections are compared by reference, so two queries built separately with the
            // same content are not equal unless they share those instances.
            return string.Equals( _from, other._from ) && string.Equals( _groupBy, other._groupBy ) && Equals( _having, other._having ) && Equals( _joins, other._joins ) && _orderBy.Equals( other._orderBy ) && Equals( _select, other._select ) && Equals( _where, other._where ) && Top == other.Top;
        }
    }
}
