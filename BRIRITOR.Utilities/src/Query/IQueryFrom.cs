/*
 * Query entry point where From takes sources either as values or as a type parameter and returns
 * an IFluentQuery.
 */
using BRIRITOR.Definitions.Query;

namespace BRIRITOR.Utilities.Query
{
    public interface IQueryFrom
    {
        int Top { get; set; }
        IFluentQuery From(params QuerySource[] xS);
        IFluentQuery From<T>();
    }
}
