/*
 * Negated where expression. It reuses BracketExpression's parentheses and puts NOT in front, so a
 * child that renders x = 1 becomes NOT (x = 1) in both Prepare and ToSql.
 */
using System.Data;
using System.Text;

namespace BRIRITOR.Utilities.Query.Expressions {
    /// <summary>Concrete implementation of the <c>NOT</c> operator for where expression.</summary>
    public class NotExpression : BracketExpression {
        /// <inheritdoc/>
        public override WhereExpression Clone() {
            WhereExpression xChild = Expression?.Clone();
            return new NotExpression {Expression = xChild};
        }

        /// <inheritdoc/>
        public override void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder) {
            // Must come before the base call, which writes the parentheses and the child's text.
            xStringBuilder.Append("NOT ");
            base.Prepare(xBaseQuery, xStringBuilder);
        }

        /// <inheritdoc/>
        protected override string ToSql() => "NOT " + base.ToSql();
    }
}
