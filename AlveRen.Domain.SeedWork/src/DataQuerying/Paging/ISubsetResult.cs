/*
 * Describes one slice of a larger result set: counts and first or last flags, with the items added
 * as a read-only list.
 */
using System.Collections.Generic;

namespace AlveRen.Domain.SeedWork.DataQuerying.Paging
{
    public interface ISubsetResultMetadata
    {
        int ResultCount { get; }
        int TotalResultCount { get; }
        int TotalCount { get; }
        bool IsFirst { get; }
        bool IsLast { get; }
    }

    /// <summary>
    /// The out modifier lets a result of a derived item type be used as a result of its base type.
    /// </summary>
    public interface ISubsetResult<out TSource> : ISubsetResultMetadata
    {
        IReadOnlyList<TSource> Results { get; }
    }
}
