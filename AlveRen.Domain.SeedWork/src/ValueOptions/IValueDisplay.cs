/*
 * Pairs a typed value with a settable display string.
 */
namespace AlveRen.Domain.SeedWork.ValueOptions
{
    public interface IValueDisplay<TValue>
    {
        TValue Value { get; set; }
        string Display { get; set; }
    }
}
