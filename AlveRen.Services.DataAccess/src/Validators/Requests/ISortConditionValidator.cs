/*
 * Requires a sort condition's Field to be a property path on TSource; the condition's other
 * members get no rule here.
 */
using System.Linq.Expressions;
using FluentValidation;
using FluentValidation.Validators;

using AlveRen.Services.DataAccess.Contracts.Requests;
using AlveRen.Services.DataAccess.Validators.PropertyValidators;

using AlveRen.Domain.SeedWork.DataQuerying.Sorting;

namespace AlveRen.Services.DataAccess.Validators.Requests
{
    public class ISortConditionValidator<TSource> : AbstractValidator<ISortCondition<TSource>>
    {
        public ISortConditionValidator()
        {
            RuleFor(x => x.Field)
                .PropertyPath<ISortCondition<TSource>, TSource>();
        }
    }
}
