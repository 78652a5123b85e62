/*
 * Requires each entry in IncludeFields to be a property path on TSource. It builds the validator
 * directly with SetValidator, which has the same effect as the PropertyPath extension.
 */
using FluentValidation;

using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Validators.PropertyValidators;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IIncludeFieldsRequestValidator<TSource> : AbstractValidator<IIncludeFieldsRequest<TSource>>
    {
        public IIncludeFieldsRequestValidator()
        {
            RuleForEach(x => x.IncludeFields)
                .SetValidator(new PropertyPathValidator<IIncludeFieldsRequest<TSource>, TSource>());
        }
    }
}
