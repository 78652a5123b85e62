/*
 * Validates page-paged select requests with the page-paged get rules for TSource; TResult takes
 * part in no rule.
 */
using FluentValidation;

using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class ISelectPageBasedSubsetRequestValidator<TSource, TResult>
        : AbstractValidator<ISelectPageBasedSubsetRequest<TSource, TResult>>
    {
        public ISelectPageBasedSubsetRequestValidator()
        {
            Include(new IGetPageBasedSubsetRequestValidator<TSource>());
        }
    }
}
