/*
 * An offset-based subset get request that also carries a field collection; nothing is added.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IGetFieldsRequest<TSource> : IGetOffsetBasedSubsetRequest<TSource>, IFieldCollectionRequest<TSource>
    {
    }
}
