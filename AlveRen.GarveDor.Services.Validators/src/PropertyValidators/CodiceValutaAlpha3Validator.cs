using FluentValidation.Validators;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор ISO 4217 Alpha3 Code. В нашей системе CodiceValutaAlpha3<br />
    /// Validator - CodiceValutaAlpha3
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    public class CodiceValutaAlpha3Validator<T> : PropertyValidator<T, string>
    {
        /// <summary>Паттерн RegEx проверки</summary>
        public const string RegExPattern = "^[A-Z]{3}$";

        /// <summary>Конструктор</summary>
        public CodiceValutaAlpha3Validator()
        {
        }

        /// <summary>Имя валидатора</summary>
        public override string Name => nameof(CodiceValutaAlpha3Validator<T>);

        /// <summary>Валидация</summary>
        /// <param name="context">Контекст текущего исполнения</param>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>true - если проверка успешно пройдена, false - если проверка не пройдена</returns>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            // A null value is rejected.
            return value != null && Regex.IsMatch(value, RegExPattern);
        }
    }
}
