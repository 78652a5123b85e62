/*
 * Mutable pair of a value and its display text, with data-annotation display names on both
 * properties for use as labels.
 */
using System.ComponentModel.DataAnnotations;

namespace AlveRen.Domain.SeedWork.ValueOptions
{
    public struct ValueDisplay<TValue> : IValueDisplay<TValue>
    {
        public ValueDisplay(TValue value, string display)
        {
            Value = value;
            Display = display;
        }

        [Display(Name = "Valore")]
        public TValue Value
        {
            get;
            set;
        }

        [Display(Name = "Nome")]
        public string Display
        {
            get;
            set;
        }
    }
}
