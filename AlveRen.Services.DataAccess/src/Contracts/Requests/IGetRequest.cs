/*
 * Joins the include-fields, filter and sorting requests for TSource, so implementers supply all
 * three contracts.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IGetRequest<TSource> : IIncludeFieldsRequest<TSource>, IFilterRequest<TSource>, ISortingRequest<TSource>
    {
    }
}
