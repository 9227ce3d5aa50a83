/*
 * A covariant fluent-query step whose OpenBracket moves the query into a bracketed group.
 */
namespace BRIRITOR.Utilities.Query
{
    public interface IQueryCanOpenBracket<out T>
    {
        IQueryOpenBracket<T> OpenBracket();
    }
}
