/*
 * Request for a single primary-key value, typed by the key's own type.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface IPrimaryKeyValueRequest<TPrimaryKey>
    {
        TPrimaryKey PrimaryKeyValue { get; }  
    }
}
