/*
 * Builds filter and arithmetic expressions for the fluent query through short extension calls. The
 * two And overloads add a condition only when the input is usable, and otherwise return the query
 * untouched, so optional filter values can be chained without checks at the call site. The other
 * helpers each wrap a column in a BinaryConstExpression, a BinaryExpression or a null test with a
 * fixed operator. The text helpers build LIKE patterns by placing % before, after or around the
 * value.
 */
using System;
using System.ComponentModel;

using BRIRITOR.Definitions.BusinessObject.PropertyInfo;
using BRIRITOR.Definitions.Query.Expressions;
using BRIRITOR.Utilities.Query.Expressions;

namespace BRIRITOR.Utilities.Query
{
    public static class QueryExtensions
    {
        /// <summary>
        /// A null object skips the selector entirely, so the selector may dereference it freely;
        /// passing null leaves the query as it was.
        /// </summary>
        public static IFluentQuery And<T>(this IFluentQuery xQuery, T xObject, Func<T, IColumnReference> xSelector) where T : class
        {
            if (xObject == null)
            {
                return xQuery;
            }

            return xQuery.And(xSelector(xObject));
        }

        public static IFluentQuery And(this IFluentQuery xQuery, DateTime xObject, Func<DateTime, IColumnReference> xSelector)
        {
            // Dates whose year is below 1753 or above 9998 are ignored; DateTime.MinValue, year 1,
            // returns the query unchanged, while a date in 2020 adds the condition.
            if(xObject.Year< 1753 || xObject.Year > 9998)
            {
                return xQuery;
            }
            return xQuery.And(xSelector(xObject));
        }

        #region Exp extensions
        /// <summary>
        /// Sets the alias on the expression itself and returns that same instance typed as T, so
        /// further calls keep the concrete type.
        /// </summary>
        public static T As<T>(this T xExpression, [Localizable(false)] string xAlias) where T : IColumnAlias
        {
            xExpression.Alias = xAlias;
            return xExpression;
        }

        public static T As<T>(this T xExpression, ObjectPropertyInfo xAlias) where T : IColumnAlias
        {
            // Uses the property's column name as the alias.
            xExpression.Alias = xAlias.ColumnName;
            return xExpression;
        }

        public static BinaryConstExpression<string> Contains(this IColumnReference xProperty, string xValue)
        {
            // For "abc" the pattern is "%abc%", which matches the value anywhere; the value is
            // inserted as given.
            return new BinaryConstExpression<string>(xProperty, string.Format("%{0}%", xValue), BinaryExpressionBase.EOperator.Like);
        }

        public static BinaryConstExpression<string> DoesNotContain(this IColumnReference xProperty, string xValue)
        {
            return new BinaryConstExpression<string>(xProperty, string.Format("%{0}%", xValue), BinaryExpressionBase.EOperator.NotLike);
        }

        public static BinaryConstExpression<string> DoesNotEndWith(this IColumnReference xProperty, string xValue)
        {
            // For "abc" the pattern is "%abc", and NOT LIKE excludes values ending in abc.
            return new BinaryConstExpression<string>(xProperty, string.Format("%{0}", xValue), BinaryExpressionBase.EOperator.NotLike);
        }

        public static BinaryConstExpression<string> DoesNotStartWith(this IColumnReference xProperty, string xValue)
        {
            return new BinaryConstExpression<string>(xProperty, string.Format("{0}%", xValue), BinaryExpressionBase.EOperator.NotLike);
        }

        public static BinaryConstExpression<string> EndsWith(this IColumnReference xProperty, string xValue)
        {
            return new BinaryConstExpression<string>(xProperty, string.Format("%{0}", xValue), BinaryExpressionBase.EOperator.Like);
        }

        public static BinaryConstExpression<object> EqualTo(this IColumnReference xRef, object xValue)
        {
            return new BinaryConstExpression<object>(xRef, xValue, BinaryExpressionBase.EOperator.Equal);
        }

        public static BinaryExpression EqualTo(this IColumnReference xRef, IColumnReference xValue)
        {
            return new BinaryExpression(xRef, xValue, BinaryExpressionBase.EOperator.Equal);
        }

        /// <summary>
        /// Only int constants are accepted here and in SmallerThan; the value is boxed as object.
        /// </summary>
        public static BinaryConstExpression<object> GreaterThan(this IColumnReference xRef, int xValue)
        {
            return new BinaryConstExpression<object>(xRef, xValue, BinaryExpressionBase.EOperator.Greater);
        }

        public static BinaryExpression GreaterThan(this IColumnReference xRef, IColumnReference xValue)
        {
            return new BinaryExpression(xRef, xValue, BinaryExpressionBase.EOperator.Greater);
        }

        /// <summary>
        /// The query itself is the left operand, compared with a constant by whichever operator is
        /// passed.
        /// </summary>
        public static BinaryConstExpression<T> Is<T>(this IQuery xQuery, BinaryExpressionBase.EOperator xOperator, T xValue)
        {
            return new BinaryConstExpression<T>(xQuery, xValue, xOperator);
        }
        
        public static IsNullExpression IsNull<T>(this ObjectPropertyInfo<T> xProperty)
        {
            return new IsNullExpression(xProperty);
        }
        
        /// <summary>
        /// Typed as IsNullExpression because NotNullExpression derives from it.
        /// </summary>
        public static IsNullExpression NotNull<T>(this ObjectPropertyInfo<T> xProperty)
        {
            return new NotNullExpression(xProperty);
        }
        
        public static BinaryExpression Per(this IColumnReference xLeft, IColumnReference xRight)
        {
            // Divides the left column by the right one; Times below multiplies them the same way.
            return new BinaryExpression(xLeft, xRight, BinaryExpressionBase.EOperator.Divide);
        }
        
        public static BinaryConstExpression<decimal> Percent(this ObjectPropertyInfo<decimal> xProperty)
        {
            // The Decimal constructor with low part 1 and scale 2 gives 0.01, so a stored 15
            // yields 15 × 0.01 = 0.15.
            return xProperty * new Decimal(1, 0, 0, false, 2);
        }
        
        public static BinaryConstExpression<object> SmallerThan(this IColumnReference xRef, int xValue)
        {
            return new BinaryConstExpression<object>(xRef, xValue, BinaryExpressionBase.EOperator.Smaller);
        }

        public static BinaryConstExpression<string> StartsWith<T>(this ObjectPropertyInfo<T> xProperty, string xValue)
        {
            // Unlike the other text helpers, this takes a typed property rather than any column
            // reference.
            return new BinaryConstExpression<string>(xProperty, string.Format("{0}%", xValue), BinaryExpressionBase.EOperator.Like);
        }

        public static BinaryExpression Times(this IColumnReference xLeft, IColumnReference xRight)
        {
            return new BinaryExpression(xLeft, xRight, BinaryExpressionBase.EOperator.Multiply);
        }
        #endregion
    }
}
