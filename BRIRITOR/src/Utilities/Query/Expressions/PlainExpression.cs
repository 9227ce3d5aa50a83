using System.Data;
using System.Text;
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;

namespace BRIRITOR.Utilities.Query.Expressions {
    /// <summary>Wrapper around a reference.</summary>
    public class PlainExpression : WhereExpression {
        /// <summary>Creates a new plain expression around a reference.</summary>
        public PlainExpression(IColumnReference xExpression) => Expression = xExpression;

        /// <summary>Wrapped reference.</summary>
        public IColumnReference Expression { get; set; }

        /// <inheritdoc/>
        public override WhereExpression Clone() => new PlainExpression(Expression);

        /// <inheritdoc/>
        public override void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder) =>
                Expression.Prepare(xBaseQuery, xStringBuilder);

        /// <inheritdoc/>
        protected override string ToSql() =>
            Expression.ToString();
    }
}
