/*
 * Applies the sort condition validator to each entry of Sorting, so every listed condition must
 * name a valid property path.
 */
using FluentValidation;

using AlveRen.Services.DataAccess.Contracts.Requests;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class ISortingRequestValidator<TSource> : AbstractValidator<ISortingRequest<TSource>>
    {
        public ISortingRequestValidator()
        {
            RuleForEach(x => x.Sorting)
                .SetValidator(new ISortConditionValidator<TSource>());
        }
    }
}
