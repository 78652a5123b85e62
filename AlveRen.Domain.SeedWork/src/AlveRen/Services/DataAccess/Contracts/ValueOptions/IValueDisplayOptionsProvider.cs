/*
 * Adds to the plain option list a dictionary that maps each option value, as an object, to a
 * string.
 */
using AlveRen.Domain.SeedWork.ValueOptions;
using System.Collections.Generic;

namespace AlveRen.Services.DataAccess.Contracts.ValueOptions
{
    public interface IValueDisplayOptionsProvider : IValueOptionsProvider
    {
        IDictionary<object, string> GetValueDisplayOptions();
    }
}
