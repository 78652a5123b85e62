/*
 * Joins the filter and sorting request contracts for TSource, adding no members of its own.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IFilterSortingRequest<TSource> : IFilterRequest<TSource>, ISortingRequest<TSource>
    {
    }
}
