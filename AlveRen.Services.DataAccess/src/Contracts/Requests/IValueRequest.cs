/*
 * Request wrapping a single untyped value, with no entity type parameter.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IValueRequest
    {
        object Value { get; }
    }
}
