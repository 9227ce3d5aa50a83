/*
 * The step reached after Or. It can chain another Or, optionally with a column, close the current
 * bracket, or open a nested one.
 */
using BRIRITOR.Definitions.BusinessObject.PropertyInfo;

namespace BRIRITOR.Utilities.Query
{
    public interface IQueryOrOnly<out T> : IQueryCanCloseBracket<T>, IQueryCanOpenBracket<IQueryOpenBracket<T>>
    {
        IQueryOrOnly<T> Or();
        IQueryOrOnly<T> Or(IColumnReference xQ);
    }
}
