/*
 * Joins IFieldValuePairCollectionRequest and IIncludeFieldsRequest for TSource and declares
 * nothing further.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IGetByKeyRequest<TSource> : IFieldValuePairCollectionRequest<TSource>, IIncludeFieldsRequest<TSource>
    {
    }
}
