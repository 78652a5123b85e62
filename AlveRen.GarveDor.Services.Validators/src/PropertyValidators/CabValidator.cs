using FluentValidation.Validators;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор кода CAB.<br />
    /// Validator - Cab
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    public class CabValidator<T> : PropertyValidator<T, string>
    {
        /// <summary>
        /// Паттерн RegEx проверки
        /// </summary>
        /// <example><![CDATA[Accettabili"12058", non accettabili "AB082" e "0AB38".]]></example>
        public const string RegExPattern = "^[0-9]{5}$";

        /// <summary>
        /// Конструктор
        /// </summary>
        public CabValidator()
        {
        }

        /// <summary>
        /// Имя валидатора
        /// </summary>
        public override string Name => nameof(CabValidator<T>);

        /// <summary>
        /// Валидация
        /// </summary>
        /// <param name="context">Контекст текущего исполнения</param>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>true - если проверка успешно пройдена, false - если проверка не пройдена</returns>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            // Uses the same five-digit pattern as AbiValidator and CapValidator.
            return value != null && Regex.IsMatch(value, RegExPattern);
        }
    }
}
