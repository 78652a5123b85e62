/*
 * An offset-based subset get request that also names one field; it adds no members.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IGetFieldRequest<TSource> : IGetOffsetBasedSubsetRequest<TSource>, IFieldRequest<TSource>
    {
    }
}
