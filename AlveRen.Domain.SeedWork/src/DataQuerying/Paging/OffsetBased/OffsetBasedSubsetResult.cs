using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace AlveRen.Domain.SeedWork.DataQuerying.Paging.OffsetBased
{
    /// <summary>
    /// Represents a subset of data, selected by an offset and limit value.
    /// In other words: these parameters contain the index of the first item and the amount
    /// of items to select.
    /// </summary>
    /// <typeparam name="TSource"> The type of results in the collection. </typeparam>
    public class OffsetBasedSubsetResult<TSource>
        : IOffsetBasedSubsetResult<TSource>
    {
        /// <inheritdoc />
        [JsonInclude]
        [JsonPropertyOrder(-1)]
        public IReadOnlyList<TSource> Results { get; }

        /// <inheritdoc />
        public int ResultCount => Results.Count();

        /// <inheritdoc />
        [JsonInclude]
        public int TotalResultCount { get; }

        /// <inheritdoc />
        [JsonInclude]
        public int TotalCount { get; }

        /// <inheritdoc />
        [JsonInclude]
        public int Offset { get; }

        /// <inheritdoc />
        [JsonInclude]
        public int Limit { get; }

        /// <inheritdoc />
        public bool IsFirst => Offset == 0;

        /// <inheritdoc />
        public bool IsLast => TotalResultCount <= Offset + Limit;

        /// <summary>
        /// Creates an instance of <see cref="OffsetBasedSubsetResult{TSource}"/> with the given
        /// collection of results, the total amount of results, and the offset and limit.
        /// </summary>
        [JsonConstructor]
        public OffsetBasedSubsetResult(
            IReadOnlyList<TSource> results,
            int offset,
            int limit,
            int totalResultCount,
            int totalCount)
        {
            // The list is kept as given, not copied. Its length may be below Limit on the last
            // subset.
            Results = results;
            Offset = offset;
            Limit = limit;
            TotalResultCount = totalResultCount;
            // Only TotalResultCount affects IsLast, e.g. 25 results with offset 20 and limit 10
            // give 25 <= 30, so this is the last subset.
            TotalCount = totalCount;
        }

        /// <summary>
        /// Creates an instance of <see cref="OffsetBasedSubsetResult{TSource}"/> with the given
        /// collection of results, the total amount of results, and the offset and limit.
        /// </summary>
        public OffsetBasedSubsetResult(
            IEnumerable<TSource> results,
            int offset,
            int limit,
            int totalResultCount,
            int totalCount)
            : this(results.ToList().AsReadOnly(), offset, limit, totalResultCount, totalCount)
        {
        }

        /// <summary>
        /// Copy constructor for <see cref="OffsetBasedSubsetResult{TSource}"/> from
        /// <see cref="IOffsetBasedSubsetResult{TSource}"/>.
        /// </summary>
        public OffsetBasedSubsetResult(IOffsetBasedSubsetResult<TSource> result)
            : this(result.Results, result.Offset, result.Limit, result.TotalResultCount, result.TotalCount)
        {
        }

        /// <summary>
        /// Return an empty instance of <see cref="OffsetBasedSubsetResult{TSource}"/>.
        /// </summary>
        /// <param name="offset"> The offset of the subset. </param>
        /// <param name="limit"> The limit of results in the subset. </param>
        /// <param name="totalCount"> The total number of results of objects of type <typeparamref name="TSource"/>. </param>
        [NotNull]
        public static OffsetBasedSubsetResult<TSource> Empty(int offset = 0, int limit = 0, int totalCount = 0)
        {
            // The result count is fixed at zero, while totalCount is kept. With the defaults,
            // IsFirst and IsLast are both true.
            return new OffsetBasedSubsetResult<TSource>(Array.Empty<TSource>(), offset, limit, 0, totalCount);
        }
   }
}
