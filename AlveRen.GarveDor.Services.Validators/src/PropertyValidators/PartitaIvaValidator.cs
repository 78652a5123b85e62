using FluentValidation.Validators;

namespace AlveRen.GarveDor.Services.Validators.PropertyValidators
{
    /// <summary>
    /// Валидатор номера плательщика НДС (Partita IVA).<br />
    /// Validator - PartitaIva
    /// </summary>    
    /// <typeparam name="T">Тип проверяемого объекта</typeparam>
    public class PartitaIvaValidator<T> : PropertyValidator<T, string>
    {
        /// <summary>Конструктор</summary>
        public PartitaIvaValidator()
        {
        }

        /// <summary>Имя валидатора</summary>
        public override string Name => nameof(PartitaIvaValidator<T>);

        /// <summary>Валидация</summary>
        /// <param name="context">Контекст текущего исполнения</param>
        /// <param name="value">Проверяемое значение</param>
        /// <returns>true - если проверка успешно пройдена, false - если проверка не пройдена</returns>
        public override bool IsValid(FluentValidation.ValidationContext<T> context, string value)
        {
            return value != null && CodiceFiscaleValidator<T>.IsPartitaIva(value);
        }
    }
}
