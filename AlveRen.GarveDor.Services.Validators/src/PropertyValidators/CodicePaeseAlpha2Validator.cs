using FluentValidation.Validators;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Validator of the CodicePaeseAlpha2 code.<br />
    /// Validator - CodicePaeseAlpha2
    /// </summary>    
    /// <typeparam name="T">Type of the validated object</typeparam>
    public class CodicePaeseAlpha2Validator<T> : PropertyValidator<T, string>
    {
        /// <summary>
        /// Two uppercase Latin letters. Lowercase country codes do not match.
        /// </summary>
        public const string RegExPattern = "^[A-Z]{2}$";

        public CodicePaeseAlpha2Validator()
        {
        }

        public override string Name => nameof(CodicePaeseAlpha2Validator<T>);

        /// <summary>
        /// A null value is rejected.
        /// </summary>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            return value != null && Regex.IsMatch(value, RegExPattern);
        }
    }
}
