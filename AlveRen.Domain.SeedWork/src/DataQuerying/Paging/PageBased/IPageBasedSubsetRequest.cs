/*
 * Contracts for page paging: a request names a page index and a page size, and result metadata
 * adds a page count to the shared subset counts.
 */
namespace AlveRen.Domain.SeedWork.DataQuerying.Paging.PageBased
{
    public interface IPageBasedSubsetRequest
    {
        int PageIndex { get; }
        int PageSize { get; }
    }

    public interface IPageBasedSubsetResultMetadata : ISubsetResultMetadata, IPageBasedSubsetRequest
    {
        int PageCount { get; }
    }

    public interface IPageBasedSubsetResult<out TSource> : ISubsetResult<TSource>, IPageBasedSubsetResultMetadata { }

    public static class PageBasedSubsetConstants
    {
        public static class PageSize
        {
            /// <summary>
            /// A page must hold at least one item.
            /// </summary>
            public const int Min = 1;
        }

        public static class PageIndex
        {
            /// <summary>
            /// The lowest page index is zero.
            /// </summary>
            public const int Min = 0;
        }
    }
}
