namespace BRIRITOR.Utilities.Query.Expressions {
    /// <summary>Concrete implementation of the <c>AND</c> operator for where expression.</summary>
    public class AndExpression : MultiWhereExpression {
        /// <inheritdoc/>
        public override string Separator => " AND ";

        /// <inheritdoc/>
        public override WhereExpression Clone() {
            // Each child is cloned, so the copy shares no child with this expression and changing
            // one tree leaves the other alone.
            AndExpression xResult = new AndExpression();
            foreach (WhereExpression xExpression in Expressions) {
                xResult.Add(xExpression.Clone());
            }
            return xResult;
        }
    }
}
