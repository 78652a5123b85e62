/*
 * Request wrapping an untyped sequence of values, independent of any entity type.
 */
using System.Collections.Generic;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IValuesRequest
    {
        IEnumerable<object> Values { get; }
    }
}
