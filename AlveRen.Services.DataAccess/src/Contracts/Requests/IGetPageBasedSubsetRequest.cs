/*
 * Adds the PageBased IPageBasedSubsetRequest contract to IGetRequest<TSource>; it declares no
 * members itself.
 */
using AlveRen.Domain.SeedWork.DataQuerying.Paging.PageBased;

namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IGetPageBasedSubsetRequest<TSource> : IGetRequest<TSource>, IPageBasedSubsetRequest
    {
    }
}
