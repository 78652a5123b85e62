using FluentValidation.Validators;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор BIC (Bank Identifier Code).<br />
    /// Validator - Bic
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    public class BicValidator<T> : PropertyValidator<T, string>
    {
        /// <summary>Паттерн RegEx проверки</summary>
        public const string RegExPattern = "^[A-Z]{6}[A-Z2-9][A-NP-Z0-9]([A-Z0-9]{3}){0,1}\\z";

        /// <summary>
        /// Конструктор
        /// </summary>
        public BicValidator()
        {
        }

        /// <summary>
        /// Имя валидатора
        /// </summary>
        public override string Name => nameof(BicValidator<T>);

        /// <summary>
        /// Валидация
        /// </summary>
        /// <param name="context">Контекст текущего исполнения</param>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>true - если проверка успешно пройдена, false - если проверка не пройдена</returns>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            // Six letters, then a letter or a digit from 2 to 9, then a letter other than 'O' or a
            // digit, then an optional block of three letters or digits. Lowercase letters do not
            // match.
            return value != null && Regex.IsMatch(value, RegExPattern);
        }
    }
}
