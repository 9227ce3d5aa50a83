using System.Data;
using System.Text;

namespace BRIRITOR.Utilities.Query.Expressions {
    /// <summary>Wrapper around an expression that surrounds the expression with parentheses.</summary>
    public class BracketExpression : SingleWhereExpression {
        /// <summary>Creates a new bracket expression</summary>
        /// <param name="xChild">Expression to surround with parentheses.</param>
        public BracketExpression(WhereExpression xChild = null) : base(xChild) { }

        /// <inheritdoc/>
        public override WhereExpression Clone() =>
            new BracketExpression(Expression?.Clone());

        /// <inheritdoc/>
        public override void Prepare(IDbCommand xBaseQuery, StringBuilder xStringBuilder) {
            // Prepare does not check for null the way ToSql does, so a bracket without a child
            // throws here.
            xStringBuilder.Append("(");
            Expression.Prepare(xBaseQuery, xStringBuilder);
            xStringBuilder.Append(")");
        }

        /// <inheritdoc/>
        protected override string ToSql() => "(" + Expression?.ToString() + ")";
    }
}
