/*
 * Validates select requests with the get request rules for TSource; TResult takes part in no rule.
 */
using FluentValidation;

using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class ISelectRequestValidator<TSource, TResult> : AbstractValidator<ISelectRequest<TSource, TResult>>
    {
        public ISelectRequestValidator()
        {
            Include(new IGetRequestValidator<TSource>());
        }
    }
}
