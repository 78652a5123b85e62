/*
 * Supplies candidate values as untyped objects, without any display text.
 */
using System.Collections.Generic;

namespace AlveRen.Domain.SeedWork.ValueOptions
{
    public interface IValueOptionsProvider
    {
        IEnumerable<object> GetValueOptions();
    }
}
