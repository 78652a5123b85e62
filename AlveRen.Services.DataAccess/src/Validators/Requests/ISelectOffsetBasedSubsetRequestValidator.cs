/*
 * Validates offset-paged select requests with the offset-paged get rules for TSource; TResult
 * takes part in no rule.
 */
using FluentValidation;
using FluentValidation.Validators;

using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class ISelectOffsetBasedSubsetRequestValidator<TSource, TResult>
        : AbstractValidator<ISelectOffsetBasedSubsetRequest<TSource, TResult>>
    {
        public ISelectOffsetBasedSubsetRequestValidator()
        {
            Include(new IGetOffsetBasedSubsetRequestValidator<TSource>());
        }
    }
}
