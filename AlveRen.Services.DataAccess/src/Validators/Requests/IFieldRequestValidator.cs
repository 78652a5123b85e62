/*
 * Requires the Field of a field request to be a property path on TSource, using the
 * two-type-argument PropertyPath extension.
 */
using FluentValidation;
using FluentValidation.Validators;

using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Validators.PropertyValidators;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IFieldRequestValidator<TSource> : AbstractValidator<IFieldRequest<TSource>>
    {
        public IFieldRequestValidator()
        {
            RuleFor(x => x.Field)
                .PropertyPath<IFieldRequest<TSource>, TSource>();
        }
    }
}
