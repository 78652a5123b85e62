/*
 * IGetRequest<TSource> plus IHasSelect<TSource, TResult>, declaring no further members.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface ISelectRequest<TSource, TResult> : IGetRequest<TSource>, IHasSelect<TSource, TResult>
    {
    }
}
