/*
 * Primary-key values as untyped objects; TEntity appears in no member.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IPrimaryKeyValuesRequest<TEntity>
    {
        IEnumerable<object> KeyValues { get; }
    }
}
