/*
 * Several primary-key values, each typed as TPrimaryKey.
 */
using System.Collections.Generic;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IPrimaryKeyValuesRequest2<TPrimaryKey>
    {
        IEnumerable<TPrimaryKey> PrimaryKeyValues { get; }
    }
}
