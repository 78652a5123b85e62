/*
 * IGetOffsetBasedSubsetRequest plus IHasSelect from TSource to TResult, with no members of its
 * own.
 */
namespace AlveRen.Services.DataAccess.Contracts.Requests
{
    public interface ISelectOffsetBasedSubsetRequest<TSource, TResult> : IGetOffsetBasedSubsetRequest<TSource>, IHasSelect<TSource, TResult>
    {
    }
}
