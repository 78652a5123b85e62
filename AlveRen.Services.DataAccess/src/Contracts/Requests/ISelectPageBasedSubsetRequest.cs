/*
 * IGetPageBasedSubsetRequest plus IHasSelect from TSource to TResult, with no members of its own.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface ISelectPageBasedSubsetRequest<TSource, TResult> : IGetPageBasedSubsetRequest<TSource>, IHasSelect<TSource, TResult>
    {
    }
}
