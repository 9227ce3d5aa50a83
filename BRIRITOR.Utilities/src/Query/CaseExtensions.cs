/*
 * Builds CASE expressions fluently. When, called on a property or on an existing CaseExpression,
 * pairs the expression with a pending When value in a WhenWrapper. Then or Column adds that value
 * and its result to the expression and returns the expression for the next When. Else adds a
 * branch with a null When value, so it belongs last.
 */
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;
using BRIRITOR.Definitions.Query.Expressions;

namespace BRIRITOR.Utilities.Query
{
	public static class CaseExtensions
	{
		/// <summary>
		/// Holds the expression together with the When value until a result is given; it adds
		/// nothing to the expression by itself.
		/// </summary>
		public struct WhenWrapper
		{
			public WhenWrapper(CaseExpression xCaseExpression, object xWhen)
			{
				this.CaseExpression = xCaseExpression;
				this.When = xWhen;
			}

			public CaseExpression CaseExpression { get; set; }

			public object When { get; set; }
		}

		public static CaseExpression Column(this WhenWrapper xWrapper, IColumnReference xThen)
		{
			CaseExpression xExpr = xWrapper.CaseExpression;
			xExpr.Add(xWrapper.When, xThen);

			return xExpr;
		}

		public static CaseExpression Else(this CaseExpression xExpression, IColumnReference xElse)
		{
			xExpression.Add(null, xElse);
			return xExpression;
		}

		public static CaseExpression Then<T>(this WhenWrapper xWrapper, T xValue) where T:struct
		{
			CaseExpression xExpr = xWrapper.CaseExpression;
			xExpr.Add(xWrapper.When, (QueryConstant<T>) xValue);

			return xExpr;
		}

		public static CaseExpression Then(this WhenWrapper xWrapper, string xValue)
		{
			CaseExpression xExpr = xWrapper.CaseExpression;
			xExpr.Add(xWrapper.When, (QueryConstant<string>)xValue);

			return xExpr;
		}

		public static WhenWrapper When<T>(this ObjectPropertyInfo<T> xExpression, T xValue)
		{
			return new WhenWrapper(new CaseExpression(xExpression), xValue);
		}

		public static WhenWrapper When(this CaseExpression xExpression, object xValue)
		{
			return new WhenWrapper(xExpression, xValue);
		}
	}
}
