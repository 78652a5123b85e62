/*
 * Adds the OffsetBased IOffsetBasedSubsetRequest contract to IGetRequest<TSource>; it declares no
 * members itself.
 */
using AlveRen.Domain.SeedWork.DataQuerying.Paging.OffsetBased;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IGetOffsetBasedSubsetRequest<TSource> : IGetRequest<TSource>, IOffsetBasedSubsetRequest
    {
    }
}
