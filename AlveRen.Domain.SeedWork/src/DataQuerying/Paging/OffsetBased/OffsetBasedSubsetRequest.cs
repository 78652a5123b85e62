using System.Text.Json.Serialization;

namespace AlveRen.Domain.SeedWork.DataQuerying.Paging.OffsetBased
{
    /// <summary>
    /// Represents a subset of data, selected by an offset and limit value.
    /// In other words: these parameters contain the index of the first item and the amount
    /// of items to select.
    /// </summary>
    public class OffsetBasedSubsetRequest : IOffsetBasedSubsetRequest
    {
        /// <inheritdoc />
        [JsonInclude]
        public int Offset { get; set; }

        /// <inheritdoc />
        [JsonInclude]
        public int Limit { get; set; }

        /// <summary>
        /// Create a new instance of <see cref="OffsetBasedSubsetRequest"/>.
        /// </summary>
        /// <param name="offset"> The index of the first data element to return. </param>
        /// <param name="limit"> The maximum amount of results to return. </param>
        [JsonConstructor]
        public OffsetBasedSubsetRequest(int offset, int limit)
        {
            // Offset is the zero-based index of the first item. Neither value is range checked.
            Offset = offset;
            // A limit of zero is accepted, and the results then report the end only once the total
            // fits within the offset.
            Limit = limit;
        }
    }
}
