/*
 * Supplies the members of an enum as boxed numbers of its underlying type, optionally led by an
 * empty entry chosen by the caller. GetValueOptions builds the ordered value list.
 * GetValueDisplayOptions reuses that list, looks up each member's display name through
 * ReflectionHelper, and inserts the empty entry first with its own label.
 */
using AlveRen.ReflectionHelpers;
using AlveRen.Services.DataAccess.Contracts.ValueOptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlveRen.Domain.SeedWork.ValueOptions
{
    public class EnumOptionsProvider<TEnum> : IValueDisplayOptionsProvider
        where TEnum : struct, Enum
    {
        #region Private Fields

        /// <summary>
        /// Null when the parameterless constructor is used; then no empty entry appears in either
        /// list.
        /// </summary>
        private readonly KeyValuePair<object, string>? emptyValueDisplay;

        #endregion Private Fields

        #region Public Constructors

        public EnumOptionsProvider() { }

        public EnumOptionsProvider(KeyValuePair<object, string> emptyValueDisplay)
        {
            this.emptyValueDisplay = emptyValueDisplay;
        }

        #endregion Public Constructors

        #region Public Methods

        public IDictionary<object, string> GetValueDisplayOptions()
        {
            var options = new Dictionary<object, string>();

            // Reuses GetValueOptions; the empty key, when set, is skipped here and labelled below.
            var values = GetValueOptions();

            foreach (var i in values)
            {
                if (emptyValueDisplay.HasValue && Equals(i, emptyValueDisplay.Value.Key))
                {
                    continue;
                }

                // Enum.ToObject turns the stored number, such as int 2, back into the TEnum member
                // whose display name is looked up.
                var v = (TEnum)Enum.ToObject(typeof(TEnum), i);

                if (!options.ContainsKey(i))
                {
                    options.Add(i, ReflectionHelper.DataAnnotations.GetEnumDisplayName(v));
                }
            }

            if (emptyValueDisplay.HasValue)
            {
                var emptyKeyExists = options.Keys.Contains(emptyValueDisplay.Value.Key);

                if (!emptyKeyExists)
                {
                    // Prepend rebuilds the dictionary with the empty entry inserted first, ahead
                    // of the enum labels.
                    options = ValueDisplayOptionsHelper.Prepend(emptyValueDisplay.Value.Key, emptyValueDisplay.Value.Value, options);
                }
            }

            return options;
        }

        public IEnumerable<object> GetValueOptions()
        {
            var options = new List<object>();

            if (emptyValueDisplay.HasValue)
            {
                // The empty key goes first. If it equals a converted enum value, the Contains
                // check below keeps that number from being added twice.
                options.Add(emptyValueDisplay.Value.Key);
            }

            // Values are converted to the underlying type, such as int, so they compare with
            // stored numbers rather than enum instances. Aliases like A = 1 and B = 1 yield a
            // single 1.
            var type = Enum.GetUnderlyingType(typeof(TEnum));

            foreach (var i in Enum.GetValues(typeof(TEnum)))
            {
                var value = Convert.ChangeType(i, type);

                if (!options.Contains(value))
                {
                    options.Add(value);
                }
            }

            return options;
        }

        #endregion Public Methods
    }
}
