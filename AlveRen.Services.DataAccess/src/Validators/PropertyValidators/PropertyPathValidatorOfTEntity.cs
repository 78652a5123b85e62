/*
 * FluentValidation property validators that accept a string only when it is a property path of
 * TEntity. The three-parameter form also requires the property to be of type TProperty, except
 * that TProperty set to object accepts any valid path. Both forms report under the same name and
 * the same invalid-path message template.
 */
using FluentValidation;
using FluentValidation.Validators;
using AlveRen.Domain.SeedWork.Guards;
using AlveRen.Services.DataAccess.Resources;
using System.Linq.Dynamic.Core;

namespace AlveRen.Services.DataAccess.Validators.PropertyValidators
{
    public class PropertyPathValidator<T, TEntity, TProperty> : PropertyPathValidator<T>
    {
        protected const string ParameterExpressionNameDefault = "o";

        public override string Name
        {
            get => "PropertyPathValidator";
        }

        public PropertyPathValidator()
        {
        }

        protected override string GetDefaultMessageTemplate(string errorCode) => StringResources.format_validation_error_template_invalid_property_path;

        public override bool IsValid(ValidationContext<T> context, string value)
        {
            if (!Assertions.IsPropertyPath<TEntity>(value))
                return false;

            // With TProperty as object the type test is skipped, so any existing path passes;
            // otherwise the path check above ensures IsPropertyOfType only sees paths that exist.
            return typeof(TProperty) == typeof(object) ? true : Assertions.IsPropertyOfType<TEntity, TProperty>(value);
        }
    }

    public class PropertyPathValidator<T, TEntity> : PropertyPathValidator<T>
    {
        public override string Name
        {
            get => "PropertyPathValidator";
        }

        public PropertyPathValidator()
        {
        }

        protected override string GetDefaultMessageTemplate(string errorCode) => StringResources.format_validation_error_template_invalid_property_path;

        public override bool IsValid(ValidationContext<T> context, string value)
        {
            return Assertions.IsPropertyPath<TEntity>(value);
        }
    }
}
