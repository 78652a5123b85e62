/*
 * Joins IFieldRequest<TSource> and IValuesRequest into one request type, adding no members.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IFieldValuesPairRequest<TSource> : IFieldRequest<TSource>, IValuesRequest
    {
    }
}
