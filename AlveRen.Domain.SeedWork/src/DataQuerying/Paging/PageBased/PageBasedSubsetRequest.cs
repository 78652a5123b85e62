using System.Text.Json.Serialization;

namespace AlveRen.Domain.SeedWork.DataQuerying.Paging.PageBased
{
    /// <summary>
    /// Represents a subset of data, selected by the page index and amount of results per page.
    /// </summary>
    public class PageBasedSubsetRequest : IPageBasedSubsetRequest
    {
        /// <inheritdoc />
        [JsonInclude]
        public int PageIndex { get; set; }

        /// <inheritdoc />
        [JsonInclude]
        public int PageSize { get; set; }

        /// <summary>
        /// Create a new instance of <see cref="PageBasedSubsetRequest"/>.
        /// </summary>
        /// <param name="pageIndex"> The index of the page. </param>
        /// <param name="pageSize"> The amount of results per page. </param>
        [JsonConstructor]
        public PageBasedSubsetRequest(int pageIndex, int pageSize)
        {
            // Values are stored unchecked, so negative or zero values reach the helpers as given.
            PageIndex = pageIndex;
            // A zero page size later makes page counting divide by zero.
            PageSize = pageSize;
        }
    }
}
