/*
 * Joins IFieldRequest<TSource> and IValueRequest into one request type, adding no members.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IFieldValuePairRequest<TSource> : IFieldRequest<TSource>, IValueRequest
    {
    }
}
