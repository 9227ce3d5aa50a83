namespace BRIRITOR.Utilities.Query.Expressions {
    /// <summary>Implementation of a single where expression.</summary>
    public abstract class SingleWhereExpression : WhereExpression {
        /// <summary>Creates a new expression around an expression child.</summary>
        /// <param name="xExpression">Child to use in the expression.</param>
        protected SingleWhereExpression(WhereExpression xExpression) => Expression = xExpression;

        /// <summary>Child to use in the expression.</summary>
        public WhereExpression Expression { get; set; }
    }
}
