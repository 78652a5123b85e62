using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace AlveRen.Domain.SeedWork.DataQuerying.Paging.PageBased
{
    /// <summary>
    /// Represents a subset of data, selected by the page index and amount of results per page.
    /// </summary>
    /// <typeparam name="TSource">
    /// The type of the selected result objects.
    /// This can be a type that was selected directly from a database, or a type that was
    /// obtained through a select phase.
    /// </typeparam>
    public class PageBasedSubsetResult<TSource>
        : IPageBasedSubsetResult<TSource>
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
        public int PageIndex { get; }

        /// <inheritdoc />
        [JsonInclude]
        public int PageSize { get; }

        /// <inheritdoc />
        public int PageCount => (TotalResultCount + PageSize - 1) / PageSize;

        /// <inheritdoc />
        public bool IsFirst => PageIndex == 0;

        /// <inheritdoc />
        public bool IsLast => PageIndex >= PageCount - 1;

        /// <summary>
        /// Creates an instance of <see cref="PageBasedSubsetResult{TSource}"/> with the given
        /// collection of results, the page index and page size, and the total amounts of results.
        /// </summary>
        [JsonConstructor]
        public PageBasedSubsetResult(
            IReadOnlyList<TSource> results,
            int pageIndex,
            int pageSize,
            int totalResultCount,
            int totalCount)
        {
            // The list is kept as given, not copied, so later changes to a mutable list show
            // through.
            Results = results;
            PageIndex = pageIndex;
            PageSize = pageSize;
            TotalResultCount = totalResultCount;
            // TotalResultCount drives the page arithmetic, while TotalCount is only stored and
            // serialized.
            TotalCount = totalCount;
        }

        /// <summary>
        /// Creates an instance of <see cref="PageBasedSubsetResult{TSource}"/> with the given
        /// collection of results, the page index and page size, and the total amounts of results.
        /// </summary>
        public PageBasedSubsetResult(
            IEnumerable<TSource> results,
            int pageIndex,
            int pageSize,
            int totalResultCount,
            int totalCount)
            : this(results.ToList().AsReadOnly(), pageIndex, pageSize, totalResultCount, totalCount)
        {
        }

        /// <summary>
        /// Copy constructor for <see cref="PageBasedSubsetResult{TSource}"/> from
        /// <see cref="IPageBasedSubsetResult{TSource}"/>.
        /// </summary>
        public PageBasedSubsetResult(IPageBasedSubsetResult<TSource> result)
            : this(result.Results, result.PageIndex, result.PageSize, result.TotalResultCount, result.TotalCount)
        {
        }

        /// <summary>
        /// Return an empty instance of <see cref="PageBasedSubsetResult{TSource}"/> for the
        /// first page with page size <c>pageSize</c>.
        /// </summary>
        [NotNull]
        public static PageBasedSubsetResult<TSource> Empty(int pageSize)
        {
            // Empty results use page index 0, so IsFirst is true. PageCount is 0, so IsLast is
            // true as well, since 0 >= -1.
            return new PageBasedSubsetResult<TSource>(Array.Empty<TSource>(), 0, pageSize, 0, 0);
        }

        /// <summary>
        /// Return an empty instance of <see cref="PageBasedSubsetResult{TSource}"/> with
        /// page index <c>pageIndex</c> and page size <c>pageSize</c>.
        /// </summary>
        [NotNull]
        public static PageBasedSubsetResult<TSource> Empty(int pageIndex, int pageSize)
        {
            // With any page index and no results, IsLast still holds, because PageCount - 1 is -1.
            return new PageBasedSubsetResult<TSource>(Array.Empty<TSource>(), pageIndex, pageSize, 0, 0);
        }
    }
}
