/*
 * Turns a text condition into a compiled predicate and evaluates it against one grid row object,
 * next to thin wrappers that create dynamic classes through ClassFactory and parse strings into
 * expression trees through ExpressionParser. EvaluateBool calls Compile, which builds a lambda
 * whose single parameter has the row's runtime type. A failure at any step gives false instead of
 * an exception. The ParseLambda overloads all lead into the parameter-array version, which wraps
 * the parsed body in a lambda.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using BRIRITOR.Definitions.WinForms;

namespace BRIRITOR.Utilities.Linq
{
    public static class DynamicExpression {

        public static Type CreateClass(params DynamicProperty[] xProperties) {
            return ClassFactory.Instance.GetDynamicClass(xProperties);
        }

        public static Type CreateClass(IEnumerable<DynamicProperty> xProperties) {
            return ClassFactory.Instance.GetDynamicClass(xProperties);
        }

        public static bool EvaluateBool(object xItemRow, GridRowColor xColor) {
            // A new delegate is compiled on every call. If compiling fails, Compile hands back its
            // fallback delegate, which returns false.
            var exp = Compile(xItemRow, xColor);
            try
            {
                // A throwing expression, a null result and a non-bool result all end in the catch,
                // so a faulty expression simply never matches.
                return (bool)exp.DynamicInvoke(new object[] { xItemRow });
            }
            catch(System.Exception)
            {

            }
            return false;

        }

        public static Delegate Compile(object xItemRow, GridRowColor xColor) {
            Delegate lRetVal;
            try
            {
                // The row is passed as the only value. A null row or a null colour throws here and
                // lands in the fallback.
                Expression exp = ParseLambda(xItemRow.GetType(), typeof(bool), xColor.Expression, new Object[] { xItemRow });
                lRetVal = ((LambdaExpression)exp).Compile();
            }
            catch(System.Exception)
            {
                lRetVal = new Func<object, bool>(ex => false);
            }
            return lRetVal;
        }

        public static Expression Parse(Type xResultType, string xExpression, params object[] xValues) {

            var xParser = new ExpressionParser(null, xExpression, xValues);
            return xParser.Parse(xResultType);
        }


        public static LambdaExpression ParseLambda(Type xItType, Type xResultType, string xExpression, params object[] xValues) {
            // The single parameter gets an empty name.
            return ParseLambda(new[] { Expression.Parameter(xItType, "") }, xResultType, xExpression, xValues);
        }

        /// <summary>
        /// Both ParseLambda overloads above end here. The parsed body becomes the lambda's body
        /// over exactly these parameters.
        /// </summary>
        public static LambdaExpression ParseLambda(ParameterExpression[] xParameters, Type xResultType, string xExpression, params object[] xValues) {
            var xParser = new ExpressionParser(xParameters, xExpression, xValues);
            return Expression.Lambda(xParser.Parse(xResultType), xParameters);
        }

        public static Expression<Func<T, TS>> ParseLambda<T, TS>(string xExpression, params object[] xValues) {
            return (Expression<Func<T, TS>>)ParseLambda(typeof(T), typeof(TS), xExpression, xValues);
        }
    }
}
