/*
 * Fluent shortcuts that attach this project's custom property validators to a FluentValidation
 * rule, so rules read as RuleFor(x => x.Field).PropertyPath<TRequest, TEntity>(). Each method
 * creates a new validator instance and hands it to SetValidator. The string overloads differ only
 * in how many type arguments they forward to the PropertyPathValidator types. KeyNotNullOrDefault
 * works on any property type.
 */
using System.Linq.Dynamic.Core;
using FluentValidation;
using FluentValidation.Validators;

namespace AlveRen.Services.DataAccess.Validators.PropertyValidators
{
    public static class IRuleBuilderExtensions
    {
        /// <summary>
        /// T is the object being validated; TEntity is the type the filter text is parsed against.
        /// </summary>
        public static IRuleBuilderOptions<T, string> FilterExpression<T, TEntity>(this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new FilterExpressionValidator<T, TEntity>());
        }

        public static IRuleBuilderOptions<T, string> PropertyPath<T>(
            this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new PropertyPathValidator<T>());
        }

        public static IRuleBuilderOptions<T, string> PropertyPath<T, TEntity>(
            this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new PropertyPathValidator<T, TEntity>());
        }

        public static IRuleBuilderOptions<T, string> PropertyPath<T, TEntity, TProperty>(
            this IRuleBuilder<T, string> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new PropertyPathValidator<T, TEntity, TProperty>());
        }

        public static IRuleBuilderOptions<T, TProperty> KeyNotNullOrDefault<T, TProperty>(
            this IRuleBuilder<T, TProperty> ruleBuilder)
        {
            return ruleBuilder.SetValidator(new KeyNotNullOrDefaultValidator<T, TProperty>());
        }
    }
}
