/*
 * Checks a request's Filter text by parsing it as a predicate on TSource. A null or empty filter
 * skips the check, because the When condition applies only to that validator. On failure, the
 * message is built from a resource template with the filter text and the display path of the
 * Filter property, whose parts are joined by " > ".
 */
using System.Linq.Expressions;
using FluentValidation;

using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Resources;
using AlveRen.Services.DataAccess.Validators.PropertyValidators;

using AlveRen.ReflectionHelpers;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class IFilterRequestValidator<TSource> : AbstractValidator<IFilterRequest<TSource>>
    {
        public IFilterRequestValidator()
        {
            RuleFor(x => x.Filter)
                .FilterExpression<IFilterRequest<TSource>, TSource>()
                    .WithMessage(
                        x => string.Format(
                            StringResources.format_validation_error_invalid_filter_expression,
                            x.Filter,
                            ReflectionHelper.DataAnnotations.GetPropertyDisplayPath<IFilterRequest<TSource>>(x => x.Filter, " > ")))
                .When(x => !string.IsNullOrEmpty(x.Filter), ApplyConditionTo.CurrentValidator);
        }
    }
}
