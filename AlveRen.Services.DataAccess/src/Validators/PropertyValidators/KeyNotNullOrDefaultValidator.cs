using FluentValidation.Validators;

using AlveRen.Services.DataAccess.Resources;

using AlveRen.Domain.SeedWork.Helpers;

namespace AlveRen.Services.DataAccess.Validators.PropertyValidators
{
    /// <summary>
    /// Fails for a key that is null, equals its type's default value, or is an empty string.
    /// </summary>
    public class KeyNotNullOrDefaultValidator<T, TProperty>
        : PropertyValidator<T, TProperty>
    {
        // Parameters.
        public override string Name { get { return "KeyNotNullOrDefaultValidator"; } }

        // Constructor.
        public KeyNotNullOrDefaultValidator()
        {
        }

        // Methods.
        protected override string GetDefaultMessageTemplate(string errorCode)
        {
            // The invalid-key message is used unless a rule sets its own.
            return StringResources.format_validation_error_template_invalid_key_value;
        }

        /// <summary>
        /// The checks run in order: null, then the type's default value, then an empty string. The
        /// null check comes first so GetType never gets a null value.
        /// </summary>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, TProperty value)
        {
            // Verify if value is not null.
            if (value == null)
                return false;

            // Verify if value is not the default value for the type.
            if (TypeHelper.IsNullOrDefaultValue(value))
                return false;

            // Verify if strings are not null or empty.
            if ((value.GetType() == typeof(string)) && string.IsNullOrEmpty(value.ToString()))
                return false;

            // If all verifications are done, return true.
            return true;
        }
    }
}
