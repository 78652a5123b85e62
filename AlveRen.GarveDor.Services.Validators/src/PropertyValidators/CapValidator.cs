using FluentValidation.Validators;
using System.Text.RegularExpressions;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор почтового индекса (CAP).<br />
    /// Validator - Cap
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    public class CapValidator<T> : PropertyValidator<T, string>
    {
        /// <summary>
        /// Паттерн RegEx проверки
        /// </summary>
        /// <example><![CDATA[Sequenza di cinque cifre numeriche.]]></example>
        public const string RegExPattern = "^[0-9]{5}$";

        /// <summary>
        /// Конструктор
        /// </summary>
        public CapValidator()
        {
        }

        /// <summary>
        /// Имя валидатора
        /// </summary>
        public override string Name => nameof(CapValidator<T>);

        /// <summary>
        /// Валидация
        /// </summary>
        /// <param name="context">Контекст текущего исполнения</param>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>true - если проверка успешно пройдена, false - если проверка не пройдена</returns>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            // A null value is rejected here, since Regex.IsMatch would throw on it.
            return value != null && Regex.IsMatch(value, RegExPattern);
        }
    }
}
