/*
 * Contracts for offset paging: a request carries an offset and a limit, and constants give the
 * lowest value allowed for each.
 */
namespace AlveRen.Domain.SeedWork.DataQuerying.Paging.OffsetBased
{
    public interface IOffsetBasedSubsetRequest
    {
        int Offset { get; }
        int Limit { get; }
    }

    /// <summary>
    /// Inheriting the request lets every result report the offset and limit it was built from.
    /// </summary>
    public interface IOffsetBasedSubsetResult<out TSource> : ISubsetResult<TSource>, IOffsetBasedSubsetRequest { }

    public static class OffsetBasedSubsetConstants
    {
        public static class Limit
        {
            /// <summary>
            /// Zero is allowed here, unlike PageSize, whose minimum is 1.
            /// </summary>
            public const int Min = 0;
        }

        public static class Offset
        {
            public const int Min = 0;
        }
    }
}
