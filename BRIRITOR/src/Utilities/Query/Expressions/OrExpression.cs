namespace BRIRITOR.Utilities.Query.Expressions {
    /// <summary>Concrete implementation of the <c>OR</c> operator for where expression.</summary>
    public class OrExpression : MultiWhereExpression {
        /// <inheritdoc/>
        public override string Separator => " OR ";

        /// <inheritdoc/>
        public override WhereExpression Clone() {
            // Each child is cloned, so the copy shares no child with this expression and changing
            // one tree leaves the other alone.
            OrExpression xResult = new OrExpression();
            foreach (WhereExpression xExpression in Expressions) {
                xResult.Add(xExpression.Clone());
            }
            return xResult;
        }
    }
}
