using FluentValidation.Validators;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор печатаемого символа ASCII.<br />
    /// Validator - CharAsciiPrintable
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    public class CharAsciiPrintableValidator<T> : PropertyValidator<T, char>
    {
        /// <summary>Конструктор</summary>
        public CharAsciiPrintableValidator()
        {
        }

        /// <summary>Имя валидатора</summary>
        public override string Name => nameof(CharAsciiPrintableValidator<T>);

        /// <summary>Валидация</summary>
        /// <param name="context">Контекст текущего исполнения</param>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>true - если проверка успешно пройдена, false - если проверка не пройдена</returns>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, char value)
        {
            // Passes only for characters from ' ' to 'z', so '~' and '\t' fail.
            return Assertions.IsAsciiPrintable(value);
        }
    }
}
