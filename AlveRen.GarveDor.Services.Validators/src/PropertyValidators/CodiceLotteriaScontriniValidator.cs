using FluentValidation.Validators;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор кода лотереи чеков.<br />
    /// Validator - CodiceLotteriaScontrini
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    /// <example><![CDATA[HA89K23B]]></example>
    public class CodiceLotteriaScontriniValidator<T> : PropertyValidator<T, string>
    {
        /// <summary>
        /// Паттерн RegEx проверки
        /// </summary>
        /// <example><![CDATA[HA89K23B]]></example>
        public const string RegExPattern = "^[a-zA-Z0-9]{8}$";

        /// <summary>
        /// Конструктор
        /// </summary>
        public CodiceLotteriaScontriniValidator()
        {
        }

        /// <summary>
        /// Имя валидатора
        /// </summary>
        public override string Name => nameof(CodiceLotteriaScontriniValidator<T>);

        /// <summary>
        /// Валидация
        /// </summary>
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
