/*
 * Fails a string property unless Assertions.IsPropertyPath accepts it, and reports the
 * invalid-property-path resource template. The check uses only the string itself, with no entity
 * type involved.
 */
using FluentValidation.Validators;

using AlveRen.Services.DataAccess.Resources;

using AlveRen.Domain.SeedWork.Helpers;
using AlveRen.Domain.SeedWork.Guards;

namespace AlveRen.Services.DataAccess.Validators.PropertyValidators
{
    public class PropertyPathValidator<T>
        : PropertyValidator<T, string>
    {
        // Parameters.
        public override string Name { get { return "PropertyPathValidator"; } }
        protected const string PathSeparator = ".";

        // Constructor.
        public PropertyPathValidator()
        {
        }

        // Methods.
        protected override string GetDefaultMessageTemplate(string errorCode)
        {
            // The wording lives in the resource file, so change it there rather than here.
            return StringResources.format_validation_error_template_invalid_property_path;
        }

        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            return Assertions.IsPropertyPath(value);
        }
    }
}
