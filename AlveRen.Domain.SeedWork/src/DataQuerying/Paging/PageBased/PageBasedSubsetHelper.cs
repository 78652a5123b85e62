using System;

namespace AlveRen.Domain.SeedWork.DataQuerying.Paging.PageBased
{
    /// <summary>
    /// Helper functions for page-based subset models.
    /// </summary>
    public static class PageBasedSubsetHelper
    {
        /// <summary>
        /// Calculates the amount of pages in a subset result having the given amount of total results and the given page size.
        /// </summary>
        public static int GetPageCount(int totalResults, int pageSize)
        {
            // Ceiling division without floating point, e.g. 25 results at 10 per page give (25 +
            // 9) / 10 = 3 pages. A page size of zero throws, and very large totals can overflow.
            return (totalResults + pageSize - 1) / pageSize;
        }

        /// <summary>
        /// Calculates the offset and limit values for a subset request or result with the given page index and page size.
        /// </summary>
        public static Tuple<int, int> GetOffsetAndLimit(int pageIndex, int pageSize)
        {
            // Item1 is the offset and Item2 the limit, e.g. page 2 at size 10 gives offset 20,
            // limit 10. The index is zero-based.
            return new Tuple<int, int>(pageIndex * pageSize, pageSize);
        }
    }
}
