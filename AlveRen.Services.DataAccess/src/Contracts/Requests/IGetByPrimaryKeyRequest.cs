/*
 * Joins IPrimaryKeyValuesRequest and IIncludeFieldsRequest for TSource and declares no further
 * members.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IGetByPrimaryKeyRequest<TSource> : IPrimaryKeyValuesRequest<TSource>, IIncludeFieldsRequest<TSource>
    {
    }
}
