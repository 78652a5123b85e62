using FluentValidation.Validators;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор кода ABI.<br />
    /// Validator - Abi
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    public class AbiValidator<T> : PropertyValidator<T, string>
    {
        /// <summary>Паттерн RegEx проверки</summary>
        public const string RegExPattern = "^[0-9]{5}$";

        /// <summary>
        /// Конструктор
        /// </summary>
        public AbiValidator()
        {
        }

        /// <summary>
        /// Имя валидатора
        /// </summary>
        public override string Name => nameof(AbiValidator<T>);

        /// <summary>
        /// Валидация
        /// </summary>
        /// <param name="context">Контекст текущего исполнения</param>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>true - если проверка успешно пройдена, false - если проверка не пройдена</returns>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            // Checks the value against the five-digit pattern; a null value is rejected.
            return value != null && Regex.IsMatch(value, RegExPattern);
        }
    }
}
